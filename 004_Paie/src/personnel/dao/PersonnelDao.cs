/*
 * Reads and writes one personnel table scoped to the current company,
 * PaieCoreGlobal.ident_Societe, through a DB instance owned by each PersonnelDao. Both read
 * methods splice the company id directly into the query text and pass an empty parameter map.
 * UpdateDataSet stamps that id onto the rows, then hands the DataSet to DB.updateDataSet under the
 * same table name used for reading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.databases;

namespace Paie.personnel.dao
{
    class PersonnelDao
    {
        DB bd = new DB();

        #region Private_atttributes

        /// <summary>
        /// This table name is shared by GetPersonnelDataSet and UpdateDataSet, so the DataSet that
        /// is read and the one written back refer to the same table.
        /// </summary>
        String V_IPAY_TABLE_NAME_NO_SOCID = UiConstants.Sq2;
        #endregion

        #region Public_methods

        internal DataTable GetPersonnelTable()
        {
            String sql_ = UiConstants.Jq2 + PaieCoreGlobal.ident_Societe + UiConstants.Kq2;
            String sql_Oracle_ = UiConstants.Lq2;
            Dictionary<Int32, DBParametre> parameters = new Dictionary<Int32, DBParametre>();
            DataTable table_ = bd.getResults(sql_, sql_Oracle_, parameters);
            return table_;
        }

        internal DataSet GetPersonnelDataSet()
        {
            String query = V_IPAY_TABLE_NAME_NO_SOCID + UiConstants.Mq2 + PaieCoreGlobal.ident_Societe + UiConstants.Nq2;
            String query_ORACLE = UiConstants.Oq2;
            Dictionary<Int32, DBParametre> parameters = new Dictionary<Int32, DBParametre>();
            DataSet dataset = bd.getResults_DataSet(query, query_ORACLE, parameters);
            return dataset;
        }

        internal void UpdateDataSet(DataSet dataSet, string query)
        {
            // For any query other than UiConstants.Pq2, every row of the first table gets the
            // current company id. A row that rejects the write is logged and skipped, so one
            // failure does not stop the loop.
            if (!query.ToString().Equals(UiConstants.Pq2))
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        dataSet.Tables[0].Rows[i][UiConstants.Qq2] = PaieCoreGlobal.ident_Societe;
                    }
                    catch (Exception e)
                    {
                        Paie.Outils.SYS_LOG_Modele.tracerException(e);
                    }
                }
            }
            bd.updateDataSet(dataSet, V_IPAY_TABLE_NAME_NO_SOCID, UiConstants.Rq2);
        }

        #endregion
    }
}
