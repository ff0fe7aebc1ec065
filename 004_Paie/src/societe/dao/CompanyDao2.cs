using System;
using System.Data;

namespace Paie.societe.dao
{
    /// <summary>
    /// The leave types. Their table is not part of the sources, so every member refuses.
    /// </summary>
    public class CompanyDao2
    {
        public static string gjt
        {
            get { throw new NotSupportedException("CompanyDao2.gjt"); }
        }

        public DataSet getAllDataSet()
        {
            throw new NotSupportedException("CompanyDao2.getAllDataSet");
        }

        public void updateDataSet(DataSet ds, string mode)
        {
            throw new NotSupportedException("CompanyDao2.updateDataSet");
        }
    }
}
