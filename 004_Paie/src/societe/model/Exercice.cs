using System;

namespace Paie.societe.model
{
    /// <summary>
    /// The columns of the financial-year list. Their names are not part of the sources, so reading
    /// them refuses.
    /// </summary>
    public static class Exercice
    {
        public static string DESCRIPTION
        {
            get { throw new NotSupportedException("Exercice.DESCRIPTION"); }
        }

        public static string IDENT_EXERCICE
        {
            get { throw new NotSupportedException("Exercice.IDENT_EXERCICE"); }
        }
    }
}
