/*
 * Data access for company records: it reads through ParamTableDAO or DB with query text assembled
 * from UiConstants fragments, saves edited DataSets, inserts or updates one record per company,
 * and runs a checked update from ProcessSocieteLabel. db and fsql are not declared here and come
 * from SceteDAO. GetSocietesPaged caps its rows at LicenseState.nbrSocietes. SaveSocietes writes
 * the DataSet back and then runs three follow-up statements in a fixed order. InsertOrUpdateRecord
 * catches and discards exceptions, so the caller learns nothing of a failure.
 */
using Paie.databases;
using Paie.Outils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Tools.dao;
using Paie.paie.dao;

namespace Paie.societe.dao
{
    internal class SocieteDataDao : SceteDAO
    {

        internal System.Data.DataTable GetDataForExtraction(int soc_tbl_ident)
        {
            ParamTableDAO dt01DAO = new ParamTableDAO();

            // Same ParamTableDAO lookup as InsertOrUpdateRecord, but with type kI5 instead of DI5.
            System.Data.DataTable dt = dt01DAO.getDataTable_ForExtractDataOrInsertOrUpdate_By_c01_tbl_ident_c02_tbl_type(soc_tbl_ident, UiConstants.kI5);

            return dt;
        }

        internal DataSet GetSocietesPaged()
        {
            // The row cap is the licensed company count, passed to both TOP and LIMIT.
            string query = UiConstants.lI5
                     + fsql.TOP(Paie.statistics.LicenseState.nbrSocietes)
                     + UiConstants.mI5
                     + tableName_for_reject
                     + UiConstants.nI5
                     + fsql.LIMIT(Paie.statistics.LicenseState.nbrSocietes)
                     + UiConstants.oI5;

            string connectionString = UiConstants.pI5;

            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();
            
            DataSet ds = db.getResults_DataSet(query, connectionString, toSet);

            return ds;
        }

        internal DataSet GetAllSocietes()
        {
            DataSet ds = new DataSet();

            // No row cap here, unlike GetSocietesPaged.
            string query = UiConstants.qI5 + tableName_for_reject;

            string connectionString = UiConstants.rI5;

            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();
            
            ds = db.getResults_DataSet(query, connectionString, toSet);

            return ds;
        }

        internal DataTable GetSocieteTableById(int soc_tbl_ident)
        {
            System.Data.DataTable result = null;
            // sessionQuery already carries the session id; the company id is appended after it.
            string query = sessionQuery + UiConstants.sI5 + soc_tbl_ident + UiConstants.tI5;

            string connectionString = UiConstants.uI5;

            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            result = db.getResults(query, connectionString, toSet);

            return result;
        }

        internal void SaveSocietes(DataSet ds, string actionLog)
        {
            string tableName = UiConstants.vI5;
            // The DataSet is written back first; the three statements that follow run with an
            // empty parameter map, each under its own action name.
            db.updateDataSet(ds, tableName, UiConstants.wI5);
            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            string query = UiConstants.xI5;
            db.executeNonQuery(query, toSet, UiConstants.yI5, 0);
            query = UiConstants.zI5;
            db.executeNonQuery(query, toSet, UiConstants.AI5, 0);
            query = UiConstants.BI5;
            db.executeNonQuery(query, toSet, UiConstants.CI5, 0);
        }

        internal void InsertOrUpdateRecord(long soc_tbl_ident, string actionLog)
        {
            try
            {
                if (soc_tbl_ident > 0)
                {
                    ParamTableDAO dt01DAO = new ParamTableDAO();
                    long idt01 = soc_tbl_ident;
                    System.Data.DataTable dt = dt01DAO.getDataTable_ForExtractDataOrInsertOrUpdate_By_c01_tbl_ident_c02_tbl_type(idt01, UiConstants.DI5);
                    // An empty table gets one new row, so the column writes below have a row 0 to
                    // fill.
                    if (dt != null && dt.Rows.Count <= 0)
                    {
                        dt.Rows.Add(dt.NewRow());
                    }

                    try
                    {
                        // Each column write has its own try, so a failure on one does not skip the
                        // other.
                        dt.Rows[0][UiConstants.EI5] = idt01;
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        // A null actionLog is stored as GI5.
                        dt.Rows[0][UiConstants.FI5] = actionLog != null ? actionLog : UiConstants.GI5;
                    }
                    catch (Exception e)
                    {
                    }

                    dt01DAO.insertOrUpdate(UiConstants.HI5, dt);
                }

            }
            catch (Exception e)
            {

            }
        }

        internal string ProcessSocieteLabel(long soc_tbl_ident)
        {
            // message starts as II5 and is compared after Fonctions_String.getString_toCompare;
            // the checks below may replace it, and its final value decides between running the
            // update and showing a warning.
            string message = UiConstants.II5;

            if (Fonctions_String.getString_toCompare(message).Equals(UiConstants.JI5) && soc_tbl_ident == PaieCoreGlobal.ident_Societe)
            {
                message = UiConstants.KI5;
            }

            string actionName = UiConstants.LI5;

            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            // Parameters are numbered from 1: the target company id first, then the current
            // company id.
            int j = 1;
            toSet.Add(j++, new DBParametre(UiConstants.MI5, soc_tbl_ident));
            toSet.Add(j++, new DBParametre(UiConstants.NI5, PaieCoreGlobal.ident_Societe));

            string query = UiConstants.OI5;
            string connectionString = UiConstants.PI5;

            System.Data.DataTable dt = db.getResults(query, connectionString, toSet);

            // count keeps QI5 when the query returns no row or the value does not parse as a long.
            long count = UiConstants.QI5;

            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    count = long.Parse(dt.Rows[0][UiConstants.RI5] + "");
                }
                catch (Exception)
                {
                }
            }

            // message is replaced unless count is both non-positive and equal to TI5.
            if (Fonctions_String.getString_toCompare(message).Equals(UiConstants.SI5) && !(count <= 0 && count == UiConstants.TI5))
            {
                message = UiConstants.UI5;
            }

            if (Fonctions_String.getString_toCompare(message).Equals(UiConstants.VI5))
            {
                // Seven TOP(1)/LIMIT(1) pairs, each around its own fragment, are spliced into the
                // statement, which reuses the same two bound parameters.
                string updateQuery = UiConstants.XI5
                    + fsql.TOP(1) + UiConstants.YI5 + fsql.LIMIT(1) + UiConstants.ZI5
                    + fsql.TOP(1) + UiConstants.nld + fsql.LIMIT(1) + UiConstants.nle
                    + fsql.TOP(1) + UiConstants.nlh + fsql.LIMIT(1) + UiConstants.nlk
                    + fsql.TOP(1) + UiConstants.aJ5 + fsql.LIMIT(1) + UiConstants.dJ5
                    + fsql.TOP(1) + UiConstants.gJ5 + fsql.LIMIT(1) + UiConstants.jJ5
                    + fsql.TOP(1) + UiConstants.mJ5 + fsql.LIMIT(1) + UiConstants.pJ5
                    + fsql.TOP(1) + UiConstants.sJ5 + fsql.LIMIT(1) + UiConstants.vJ5;

                db.executeNonQuery(updateQuery, toSet, actionName, 0);
            }
            else
            {
                // Any other message is shown as a warning and nothing runs; the message is
                // returned in both cases.
                Fonctions_Dialogues.display_msg_Attention(message);
            }

            return message;
        }

        private string tableName_for_reject = UiConstants.wJ5;
        /// <summary>
        /// Built once per instance, so a later change to StartupSettings.sessionId is not seen by
        /// an existing instance.
        /// </summary>
        private string sessionQuery = UiConstants.xJ5 + StartupSettings.sessionId + UiConstants.yJ5;
    }
}
