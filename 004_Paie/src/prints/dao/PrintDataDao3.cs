using System;
using System.Collections.Generic;
using System.Data;

namespace Paie.prints.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class PrintDataDao3
    {
        public DataTable GetReportData(int sortOrder, int structureFilter, Dictionary<int, int> mois, Dictionary<int, int> annee, string label)
        {
            throw new NotSupportedException("PrintDataDao3.GetReportData");
        }
    }
}
