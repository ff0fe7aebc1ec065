using System.ComponentModel;
using System.Data;

namespace Paie.prints.reports
{
    /// <summary>
    /// The typed data set the report window binds to. Its report definition and columns are not
    /// part of the sources: it holds the table the window names, filled by the window itself.
    /// </summary>
    public class db_paieDataSet_IGR : DataSet
    {
        public db_paieDataSet_IGR()
        {
            DataSetName = "db_paieDataSet_IGR";
            Tables.Add("v_IGR_ETATIGR");
        }
    }
}

namespace Paie.prints.reports.db_paieDataSet_IGRTableAdapters
{
    /// <summary>The adapter of the v_IGR_ETATIGR table; the window fills the table itself, so it only keeps
    /// its setting.</summary>
    public class v_IGR_ETATIGRTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
