using System;
using System.Collections.Generic;
using System.Data;

namespace Paie.prints.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class PrintReportDao3
    {
        public DataTable htm(Dictionary<int, int> mois, Dictionary<int, int> annee, string sort)
        {
            throw new NotSupportedException("PrintReportDao3.htm");
        }
    }
}
