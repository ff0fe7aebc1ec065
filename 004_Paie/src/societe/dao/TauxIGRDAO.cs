using System;
using System.Data;

namespace Paie.societe.dao
{
    /// <summary>
    /// The income-tax brackets. Their table is not part of the sources, so every member refuses.
    /// </summary>
    public class TauxIGRDAO
    {
        public DataSet getAllDataSet()
        {
            throw new NotSupportedException("TauxIGRDAO.getAllDataSet");
        }

        public void updateDataSet(DataSet ds, string mode)
        {
            throw new NotSupportedException("TauxIGRDAO.updateDataSet");
        }
    }
}
