using System;
using System.Data;

namespace Paie.traitement.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class PaytimeImportDao
    {
        public DataTable getColonne_Champsup_Bloc1(int id)
        {
            throw new NotSupportedException("PaytimeImportDao.getColonne_Champsup_Bloc1");
        }

        public DataTable getColonne_Champsup_Bloc2(int id)
        {
            throw new NotSupportedException("PaytimeImportDao.getColonne_Champsup_Bloc2");
        }

        public DataSet getDataTable_Val_Var_By_IdPersonnePub(int idModele, int idPers)
        {
            throw new NotSupportedException("PaytimeImportDao.getDataTable_Val_Var_By_IdPersonnePub");
        }

        public void Save(DataSet ds, string mode)
        {
            throw new NotSupportedException("PaytimeImportDao.Save");
        }
    }
}
