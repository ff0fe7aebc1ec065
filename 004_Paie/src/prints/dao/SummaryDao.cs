using System;
using System.Collections.Generic;
using System.Data;

namespace Paie.prints.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class SummaryDao
    {
        public DataTable ieh(Dictionary<int, int> mois)
        {
            throw new NotSupportedException("SummaryDao.ieh");
        }

        public DataTable iei(Dictionary<int, int> mois)
        {
            throw new NotSupportedException("SummaryDao.iei");
        }
    }
}
