using System;

namespace Paie.societe.dao
{
    /// <summary>
    /// The name of the companies table. It is not part of the sources, so reading it refuses.
    /// </summary>
    public static class d4
    {
        public static string icy
        {
            get { throw new NotSupportedException("d4.icy"); }
        }
    }
}
