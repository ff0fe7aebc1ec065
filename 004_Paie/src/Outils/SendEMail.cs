using System;

namespace Paie.Outils
{
    /// <summary>
    /// The mail to the support. Its recipient and mail server are not part of the sources, so it
    /// refuses.
    /// </summary>
    public class SendEMail
    {
        public void Send(string subject, string body)
        {
            throw new NotSupportedException("SendEMail.Send");
        }
    }
}
