using System;
using System.Data;

namespace Paie.Rapports.dao
{
    /// <summary>
    /// The report settings. Their table is not part of the sources, so every member refuses.
    /// </summary>
    public class RcDAO
    {
        public DataSet GetReportsDataSet()
        {
            throw new NotSupportedException("RcDAO.GetReportsDataSet");
        }

        public void SaveReportsDataSet(DataSet ds, string mode)
        {
            throw new NotSupportedException("RcDAO.SaveReportsDataSet");
        }
    }
}
