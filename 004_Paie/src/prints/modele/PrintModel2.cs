using Paie.Outils;
using Paie.prints.dao;
using Paie.societe.modele;

namespace Paie.prints.modele
{
    /// <summary>
    /// Only creates its data access object and exposes no members.
    /// </summary>
    class PrintModel2
    {
        Paie.prints.dao.PrintDataDao2 DAO = new Paie.prints.dao.PrintDataDao2();

        /// <summary>Prints the report of a reference and year; its data and layout are not part of the sources, so it refuses.</summary>
        internal void ggu(long reference, int annee)
        {
            throw new System.NotSupportedException("PrintModel2.ggu");
        }
    }
}
