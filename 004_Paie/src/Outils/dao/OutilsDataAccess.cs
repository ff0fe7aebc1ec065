using System;

namespace Paie.Outils.dao
{
    /// <summary>
    /// Copies a company's settings to another company. The tables it copies are not part of the
    /// sources, so every member refuses.
    /// </summary>
    public class OutilsDataAccess
    {
        public void copieCodeReference(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieCodeReference");
        }

        public void copieCodeMotifRg(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieCodeMotifRg");
        }

        public void copieAccidentDeTravail(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieAccidentDeTravail");
        }

        public void copieContratAssurance(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieContratAssurance");
        }

        public void copieOrganismeSocial(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieOrganismeSocial");
        }

        public void copieRegroupement(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieRegroupement");
        }

        public void copieTauxBon_Urssaf_AT(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieTauxBon_Urssaf_AT");
        }

        public void copieCheminDonneReference(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieCheminDonneReference");
        }

        public void copieCheminRep(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieCheminRep");
        }

        public void copieRefDeCatPCourse(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieRefDeCatPCourse");
        }

        public void majRetGe(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.majRetGe");
        }

        public void copieRnfAtMp(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieRnfAtMp");
        }

        public void copieUrssafOfficiel(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieUrssafOfficiel");
        }

        public void copieCodeNaf(int idSocieteSource, int idSocieteCible)
        {
            throw new NotSupportedException("OutilsDataAccess.copieCodeNaf");
        }

        public void copieParamDsn(int idSocieteSource, int idSocieteCible, int type)
        {
            throw new NotSupportedException("OutilsDataAccess.copieParamDsn");
        }
    }
}
