/*
 * Reads and saves list data scoped to the current company through one DB instance. GetListTable
 * and GetListDataSet concatenate PaieCoreGlobal.ident_Societe into their query text and return a
 * DataTable or a DataSet. UpdateListDataSet writes that identifier into each row of the first
 * table and then saves the DataSet. BuildBaseQuery and the static BuildLatestQuery only compose
 * SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.Outils;
using Paie.databases;

namespace Paie.societe.dao
{
    class SocieteListDao
    {
        private DB db = new DB();
        private Fonctions_SQL sql = new Fonctions_SQL();

        private string BuildBaseQuery()
        {
            #region select order forfait
            // Two CONCAT expressions, each starting with a value converted by TO_VARCHAR, form the
            // select list; the FROM part comes last so GetListDataSet can append its filter
            // directly after it.
            String params_showSelect = UiConstants.Ph8
                + sql.CONCAT(sql.TO_VARCHAR(UiConstants.Qh8), UiConstants.Rh8, UiConstants.Sh8, UiConstants.Th8, UiConstants.Uh8, UiConstants.Vh8, UiConstants.Wh8, UiConstants.Xh8, UiConstants.Yh8, UiConstants.Zh8)
                + UiConstants.pum
                + sql.CONCAT(sql.TO_VARCHAR(UiConstants.pun), UiConstants.puo, UiConstants.pup, UiConstants.puq, UiConstants.pur, UiConstants.pus, UiConstants.put, UiConstants.puu, UiConstants.puv, UiConstants.ai8)
                + UiConstants.bi8;
            String tableName = d4.icy + UiConstants.ci8;
            return params_showSelect + tableName;
            #endregion
        }//BuildBaseQuery


        internal DataTable GetListTable()
        {
            // This query does not use BuildBaseQuery; the company identifier is part of the text,
            // and the parameter dictionary stays empty.
            String qry = UiConstants.di8 + PaieCoreGlobal.ident_Societe + UiConstants.ei8;
            String params_order = UiConstants.fi8;
            #region exectute local

            DataTable tDT = this.db.getResults(qry, params_order, new Dictionary<int, DBParametre>());
            #endregion

            return tDT;
        }//GetListTable


        internal DataSet GetListDataSet()
        {
            String qry = BuildBaseQuery() + UiConstants.gi8 + PaieCoreGlobal.ident_Societe + UiConstants.hi8;
            String params_order = UiConstants.ii8;

            DataSet tDS = this.db.getResults_DataSet(qry, params_order, new Dictionary<int, DBParametre>());

            return tDS;
        }//GetListDataSet


        internal void UpdateListDataSet(DataSet objToSaveDS, string smodule)
        {

            // smodule must not be null, since ToString is called on it; when it equals ji8 the
            // rows are saved as they are, and any other value overwrites the company column of
            // each row first.
            if ((!smodule.ToString().Equals(UiConstants.ji8)))
            {
                // Only Tables[0] is stamped, so the DataSet must contain at least one table.
                for (int i = 0; (i < objToSaveDS.Tables[0].Rows.Count); i++)
                {
                    // A row that fails is logged and skipped, so the remaining rows are still
                    // stamped and the save still runs.
                    try
                    {
                        objToSaveDS.Tables[0].Rows[i][UiConstants.ki8] = PaieCoreGlobal.ident_Societe;
                    }
                    catch (Exception ex)
                    {
                        Paie.Outils.SYS_LOG_Modele.tracerException(ex);
                    }
                }
            }

            db.updateDataSet(objToSaveDS, UiConstants.li8, UiConstants.mi8);
        }//UpdateListDataSet


        internal static string BuildLatestQuery()
        {
            Fonctions_SQL tSQL = new Fonctions_SQL();
            // Literal numbers 1, 3, 4, 5 and 6 and one cast constant are spliced into the text,
            // and the helper's TOP(1) and LIMIT(1) are placed at two positions to request a single
            // row.
            string qry = UiConstants.oi8 + 1 + UiConstants.pi8 + (int)UiConstants.qi8
                + UiConstants.ri8 + 3 + UiConstants.si8 + UiConstants.ti8
                + UiConstants.ui8 + 4 + UiConstants.xi8 + UiConstants.zi8
                + UiConstants.Bi8 + 5 + UiConstants.Ei8 + UiConstants.Gi8
                + UiConstants.Ii8 + 6 + UiConstants.Li8 + UiConstants.Ni8
                + UiConstants.Pi8 + tSQL.TOP(1) + UiConstants.Si8 + tSQL.LIMIT(1) + UiConstants.Vi8;
            return qry;
        }//BuildLatestQuery

    }//SocieteListDao
}
