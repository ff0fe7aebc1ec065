using System;
using System.Data;

namespace Paie.traitement.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class EntiteDAO
    {
        public DataTable getDataTableBy_IdEntite(int idEntite)
        {
            throw new NotSupportedException("EntiteDAO.getDataTableBy_IdEntite");
        }
    }
}
