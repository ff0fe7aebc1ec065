/*
 * Plain data holder for one person's record; it has no validation or behavior.
 */
using System.Windows.Forms;
using System.Net.Mail;
using System.Text.RegularExpressions;


namespace WindowsFormsApplication1
{
    public class SendEmail
    {
        public string idBP { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// The only numeric field; it defaults to zero, while the string properties default to
        /// null.
        /// </summary>
        public int Site { get; set; }
        public string Group { get; set; }
        public string Email { get; set; }
        public string Status { get; set; }
    }
}
