using System;
using System.Data;

namespace Paie.societe.dao
{
    /// <summary>
    /// The financial years. Their table is not part of the sources, so every member refuses.
    /// </summary>
    public class ExerciceDao
    {
        public DataSet getAllDataSet()
        {
            throw new NotSupportedException("ExerciceDao.getAllDataSet");
        }

        public DataTable getDataTable_ByIdExerice_ForInitPeriodes(int idExercice)
        {
            throw new NotSupportedException("ExerciceDao.getDataTable_ByIdExerice_ForInitPeriodes");
        }
    }
}
