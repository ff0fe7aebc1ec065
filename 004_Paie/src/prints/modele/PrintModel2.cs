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
    }
}
