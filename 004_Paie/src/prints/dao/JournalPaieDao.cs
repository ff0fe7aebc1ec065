using System;
using System.Collections.Generic;
using System.Data;

namespace Paie.prints.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class JournalPaieDao
    {
        public DataTable hmx(int debAnnee, int debMois, Dictionary<int, int> mois, Dictionary<int, int> annee)
        {
            throw new NotSupportedException("JournalPaieDao.hmx");
        }
    }
}
