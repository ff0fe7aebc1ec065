using System;

namespace Paie.societe.entities
{
    /// <summary>
    /// The columns of the period rows. Their names are not part of the sources, so they refuse.
    /// </summary>
    public static class Periode
    {
        public static string getChpLibelle()
        {
            throw new NotSupportedException("Periode.getChpLibelle");
        }

        public static string getChpIdpay()
        {
            throw new NotSupportedException("Periode.getChpIdpay");
        }

        public static string getChpIdexo()
        {
            throw new NotSupportedException("Periode.getChpIdexo");
        }
    }
}
