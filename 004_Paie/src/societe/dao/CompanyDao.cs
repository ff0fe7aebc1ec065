using System;
using System.Data;

namespace Paie.societe.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class CompanyDao
    {
        public DataTable hmi()
        {
            throw new NotSupportedException("CompanyDao.hmi");
        }

        public void n(long id)
        {
            throw new NotSupportedException("CompanyDao.n");
        }

        public DataTable getCode_with_id(int id)
        {
            throw new NotSupportedException("CompanyDao.getCode_with_id");
        }

        public DataTable getRubriqueForCombox(int a, int b)
        {
            throw new NotSupportedException("CompanyDao.getRubriqueForCombox");
        }
    }
}
