using System.ComponentModel;
using System.Data;

namespace Paie.prints.reports
{
    /// <summary>
    /// The typed data set the report window binds to. Its report definition and columns are not
    /// part of the sources: it holds the table the window names, filled by the window itself.
    /// </summary>
    public class etat9421DataSet : DataSet
    {
        public etat9421DataSet()
        {
            DataSetName = "etat9421DataSet";
            Tables.Add("v_etat9421");
        }
    }
}

namespace Paie.prints.reports.etat9421DataSetTableAdapters
{
    /// <summary>The adapter of the v_etat9421 table; the window fills the table itself, so it only keeps
    /// its setting.</summary>
    public class v_etat9421TableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
