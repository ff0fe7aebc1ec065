using System.ComponentModel;
using System.Data;

namespace Paie.prints.reports
{
    /// <summary>
    /// The typed data set the report window binds to. Its report definition and columns are not
    /// part of the sources: it holds the table the window names, filled by the window itself.
    /// </summary>
    public class DataSet_EtatStatistique : DataSet
    {
        public DataSet_EtatStatistique()
        {
            DataSetName = "DataSet_EtatStatistique";
            Tables.Add("EtatStatistic");
        }
    }
}
