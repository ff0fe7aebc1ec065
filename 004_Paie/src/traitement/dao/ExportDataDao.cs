using System;
using System.Data;

namespace Paie.traitement.dao
{
    /// <summary>
    /// The CIMR declaration rows of a quarter. Their SQL is not part of the sources, so it refuses.
    /// </summary>
    public class ExportDataDao
    {
        public DataTable hsg(int idEmployeur, int idTrimestre)
        {
            throw new NotSupportedException("ExportDataDao.hsg");
        }
    }
}
