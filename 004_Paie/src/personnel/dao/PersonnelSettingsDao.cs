using System;
using System.Data;

namespace Paie.personnel.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class PersonnelSettingsDao
    {
        public DataTable hzq(int type, int idSalarie)
        {
            throw new NotSupportedException("PersonnelSettingsDao.hzq");
        }
    }
}
