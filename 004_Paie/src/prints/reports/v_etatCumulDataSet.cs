using System.ComponentModel;
using System.Data;

namespace Paie.prints.reports
{
    /// <summary>
    /// The typed data set the report window binds to. Its report definition and columns are not
    /// part of the sources: it holds the table the window names, filled by the window itself.
    /// </summary>
    public class v_etatCumulDataSet : DataSet
    {
        public v_etatCumulDataSet()
        {
            DataSetName = "v_etatCumulDataSet";
            Tables.Add("v_etatCumul");
        }
    }
}

namespace Paie.prints.reports.v_etatCumulDataSetTableAdapters
{
    /// <summary>The adapter of the v_etatCumul table; the window fills the table itself, so it only keeps
    /// its setting.</summary>
    public class v_etatCumulTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
