/*
 * Reads and writes company link data through its own DB instance. GetSocieteDataSet first runs
 * DeleteSocieteLinks for the current company and then selects rows for the given type, so each
 * read is preceded by that delete. GetSocieteRowsFiltered binds three parameters but queries only
 * when state is 1. SaveDataSet writes a DataSet back to the table named by MA5, and
 * ExecuteSocieteUpdate runs one bound statement and reports its outcome as a DBAction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.databases;
using Paie.Outils;

namespace Paie.societe.dao
{
    internal class SocieteSqlDao
    {
       
        private string getActiveSocieteQuery()
        {
            // Shared select prefix; callers append their own WHERE fragments.
            string query = UiConstants.Vz5
                     + fsql.CONCAT(fsql.TO_VARCHAR(UiConstants.Wz5), UiConstants.Xz5, UiConstants.Yz5, UiConstants.Zz5, UiConstants.nhr, UiConstants.nhs, UiConstants.nht, UiConstants.nhu, UiConstants.nhv, UiConstants.nhw)
                     + UiConstants.nhx;

            return query;
        }

        internal DataSet GetSocieteDataSet(int type_societe)
        {
            // Runs before the select, so the rows returned are read after the current company's
            // links are deleted.
            DeleteSocieteLinks();

            // type_societe and the company id are written into the text rather than bound.
            string query = getActiveSocieteQuery() + UiConstants.nhy + type_societe + UiConstants.nhz + PaieCoreGlobal.ident_Societe + UiConstants.nia;
            string connectionString = UiConstants.aA5;

            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();
            
            DataSet ds = db.getResults_DataSet(query, connectionString, toSet);

            return ds;
        }

        internal System.Data.DataTable GetSocieteRowsFiltered(int state, long soc_tbl_ident)
        {
            System.Data.DataTable dt = null;
            string connectionString = UiConstants.bA5;

            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            // Parameters are numbered 1 to 3: current company, state, target company.
            int n = 1;
            toSet.Add(n++, new DBParametre(UiConstants.cA5, PaieCoreGlobal.ident_Societe));
            toSet.Add(n++, new DBParametre(UiConstants.dA5, state));
            toSet.Add(n++, new DBParametre(UiConstants.eA5, soc_tbl_ident));

            // Any state other than 1 returns null without a query, so callers must check for null.
            if (state == 1)
            {
                string query = UiConstants.fA5
                    + fsql.CONCAT(fsql.TO_VARCHAR(UiConstants.gA5), UiConstants.hA5, UiConstants.iA5, UiConstants.jA5, UiConstants.kA5, UiConstants.lA5, UiConstants.mA5, UiConstants.nA5, UiConstants.oA5, UiConstants.pA5)
                    + UiConstants.qA5
                    + fsql.CONCAT(fsql.TO_VARCHAR(UiConstants.rA5), UiConstants.sA5, UiConstants.tA5, UiConstants.uA5, UiConstants.vA5, UiConstants.wA5, UiConstants.xA5, UiConstants.yA5, UiConstants.zA5, UiConstants.AA5)
                    + UiConstants.BA5;

                dt = db.getResults(query, connectionString, toSet);
            }

            return dt;
        }

        internal void SaveDataSet(DataSet ds, string actionLog)
        {
            db.updateDataSet(ds, tableName, UiConstants.DA5);
        }

        internal void DeleteSocieteLinks()
        {
            string query = UiConstants.EA5;

            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            // One parameter at index 1, the current company.
            toSet.Add(1, new DBParametre(UiConstants.FA5, PaieCoreGlobal.ident_Societe));

            string actionName = UiConstants.GA5;

            db.executeNonQuery(query, toSet, actionName, 0);
        }

        internal DBAction ExecuteSocieteUpdate(long soc_tbl_ident, int typeCode)
        {
            // Uses a local DB rather than the class field.
            DB db = new DB();

            string actionName = UiConstants.HA5;

            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();
            int j = 1;
            toSet.Add(j++, new DBParametre(UiConstants.IA5, PaieCoreGlobal.ident_Societe));
            toSet.Add(j++, new DBParametre(UiConstants.JA5, soc_tbl_ident));
            toSet.Add(j++, new DBParametre(UiConstants.KA5, typeCode));

            // Starts from a fresh DBAction and copies the update's outcome into it; if
            // executeNonQuery returns null, the empty DBAction is returned.
            DBAction result = new DBAction();

            string query = UiConstants.LA5;
            DBAction result_update = db.executeNonQuery(query, toSet, actionName, 0);

            if (result != null && result_update != null)
            {
                // With a fresh result the sum equals the update's own count, e.g. 0 + 3 = 3.
                result.nbrLignesAffecte = result.nbrLignesAffecte + result_update.nbrLignesAffecte;
                result.err_msg = result_update.err_msg;
                result.isExceptionOccured = result_update.isExceptionOccured;
            }

            return result;
        }

        DB db = new DB();
        String tableName = UiConstants.MA5;
        Fonctions_SQL fsql = new Fonctions_SQL();
    }
}
