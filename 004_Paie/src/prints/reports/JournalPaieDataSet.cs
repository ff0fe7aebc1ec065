using System.ComponentModel;
using System.Data;

namespace Paie.prints.reports
{
    /// <summary>
    /// The typed data set the report window binds to. Its report definition and columns are not
    /// part of the sources: it holds the table the window names, filled by the window itself.
    /// </summary>
    public class JournalPaieDataSet : DataSet
    {
        public JournalPaieDataSet()
        {
            DataSetName = "JournalPaieDataSet";
            Tables.Add("v_journal_paie");
        }
    }
}

namespace Paie.prints.reports.JournalPaieDataSetTableAdapters
{
    /// <summary>The adapter of the v_journal_paie table; the window fills the table itself, so it only keeps
    /// its setting.</summary>
    public class v_journal_paieTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
