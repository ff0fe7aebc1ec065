using System;
using System.Data;

namespace Paie.statistics
{
    /// <summary>
    /// The global settings row. Its table is not part of the sources, so it refuses.
    /// </summary>
    public class SYS_GOLBAL_DAO
    {
        public DataSet getAllDataSet()
        {
            throw new NotSupportedException("SYS_GOLBAL_DAO.getAllDataSet");
        }
    }
}
