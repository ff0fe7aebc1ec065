using System;

namespace Paie.societe.dao
{
    /// <summary>
    /// The columns of the income-tax brackets. Their names are not part of the sources, so reading
    /// them refuses.
    /// </summary>
    public static class TauxIGR
    {
        public static string IDENT_TAUX_IGR
        {
            get { throw new NotSupportedException("TauxIGR.IDENT_TAUX_IGR"); }
        }

        public static string TRANCHE_INF
        {
            get { throw new NotSupportedException("TauxIGR.TRANCHE_INF"); }
        }

        public static string TRANCHE_SUP
        {
            get { throw new NotSupportedException("TauxIGR.TRANCHE_SUP"); }
        }

        public static string TAUX
        {
            get { throw new NotSupportedException("TauxIGR.TAUX"); }
        }

        public static string DEDUCTION_CREDIT_IMPOT
        {
            get { throw new NotSupportedException("TauxIGR.DEDUCTION_CREDIT_IMPOT"); }
        }

        public static string NOM_PC_CREATE
        {
            get { throw new NotSupportedException("TauxIGR.NOM_PC_CREATE"); }
        }

        public static string DATE_CREATE
        {
            get { throw new NotSupportedException("TauxIGR.DATE_CREATE"); }
        }

        public static string NOM_PC_LAST_UPDATE
        {
            get { throw new NotSupportedException("TauxIGR.NOM_PC_LAST_UPDATE"); }
        }

        public static string DATE_LAST_UPDATE
        {
            get { throw new NotSupportedException("TauxIGR.DATE_LAST_UPDATE"); }
        }

        public static string TIMES_TAMP
        {
            get { throw new NotSupportedException("TauxIGR.TIMES_TAMP"); }
        }
    }
}
