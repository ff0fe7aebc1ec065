/*
 * Reads and saves company rows through one SELECT statement built from UiConstants pieces.
 * GetSocieteTable uses it to load a DataTable, and SaveSocieteDataSet reuses it for the update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.databases;
using Paie.Outils;
using System.Data.SqlClient;

namespace Paie.societe.dao
{
    class SocieteDao
    {
        /// <summary>
        /// Built once when the type initialises, so the update runs against the same statement the
        /// data was read with.
        /// </summary>
        internal static string SelectSql = UiConstants.ndr + (int)UiConstants.nds + UiConstants.ndt + (int)UiConstants.ap5 + UiConstants.bp5 + UiConstants.cp5 + UiConstants.dp5;

        private DB db = new DB();

        internal DataTable GetSocieteTable()
        {
            string sq = SelectSql;
            string tableName = UiConstants.ndn;
            Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
            
            return db.getResults(sq, tableName, parameters);
        }

        /// <summary>
        /// Unless s equals UiConstants.ndo, every row of the first table gets
        /// PaieCoreGlobal.ident_Societe in column ndp. A row that throws is traced and the loop
        /// continues, and the update runs in either case.
        /// </summary>
        internal void SaveSocieteDataSet(DataSet rd, string s)
        {
            bool IdPerSelect = s.ToString().Equals(UiConstants.ndo);

            if (!IdPerSelect)
            {
                for (int i = 0; i < rd.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        rd.Tables[0].Rows[i][UiConstants.ndp] = PaieCoreGlobal.ident_Societe;
                    }
                    catch (Exception t)
                    { SYS_LOG_Modele.tracerException(t); }
                }
            }

            db.updateDataSet(rd, SelectSql, UiConstants.ndq);
           
        }
    }
}
