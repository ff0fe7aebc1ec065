using System;

namespace Paie.prints.view
{
    /// <summary>
    /// The titles of the reports of the home screen. They are not part of the sources, so reading
    /// them refuses.
    /// </summary>
    public static class PaieEtatsFrm
    {
        public static string ETAT_ALLOCATION_FAM
        {
            get { throw new NotSupportedException("PaieEtatsFrm.ETAT_ALLOCATION_FAM"); }
        }

        public static string ETAT_AVANCE_SUR_SAL
        {
            get { throw new NotSupportedException("PaieEtatsFrm.ETAT_AVANCE_SUR_SAL"); }
        }

        public static string ETAT_BORDEREAU_COTISATION
        {
            get { throw new NotSupportedException("PaieEtatsFrm.ETAT_BORDEREAU_COTISATION"); }
        }

        public static string ETAT_BORDEREAU_COTISATION_2
        {
            get { throw new NotSupportedException("PaieEtatsFrm.ETAT_BORDEREAU_COTISATION_2"); }
        }

        public static string ETAT_LIVRE_PAIE
        {
            get { throw new NotSupportedException("PaieEtatsFrm.ETAT_LIVRE_PAIE"); }
        }

        public static string ETAT_PREV_POSTE_PAIE
        {
            get { throw new NotSupportedException("PaieEtatsFrm.ETAT_PREV_POSTE_PAIE"); }
        }

        public static string ETAT_PREV_POSTE_PAIE_2
        {
            get { throw new NotSupportedException("PaieEtatsFrm.ETAT_PREV_POSTE_PAIE_2"); }
        }

        public static string ETAT_VIREMENT_BANCAIRE
        {
            get { throw new NotSupportedException("PaieEtatsFrm.ETAT_VIREMENT_BANCAIRE"); }
        }

        public static string ETAT_VIREMENT_BANCAIRE_2
        {
            get { throw new NotSupportedException("PaieEtatsFrm.ETAT_VIREMENT_BANCAIRE_2"); }
        }
    }
}
