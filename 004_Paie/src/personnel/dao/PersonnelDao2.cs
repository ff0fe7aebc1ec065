using System;
using System.Data;

namespace Paie.personnel.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class PersonnelDao2
    {
        public static void a(int id)
        {
            throw new NotSupportedException("PersonnelDao2.a");
        }

        public void execute_after_insert_update_personnel()
        {
            throw new NotSupportedException("PersonnelDao2.execute_after_insert_update_personnel");
        }

        public DataTable get_periodeMAX(int id)
        {
            throw new NotSupportedException("PersonnelDao2.get_periodeMAX");
        }
    }
}
