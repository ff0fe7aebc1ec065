using System;
using System.Data;

namespace Paie.traitement.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class v_trimestreDAO
    {
        public DataSet getAllDataSet()
        {
            throw new NotSupportedException("v_trimestreDAO.getAllDataSet");
        }
    }
}
