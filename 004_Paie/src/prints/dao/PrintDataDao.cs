/*
 * Fetches the rows for one print by first running an update through EtatSqlRunner for ident and
 * etatIdent, then selecting rows filtered by the current company and ident.
 */
using Paie.databases;
using Paie.Outils;
using System.Collections.Generic;
using System.Data;

namespace Paie.prints.dao
{
    internal class PrintDataDao
    {

        internal DataTable GetPrintData(int ident, int etatIdent)
        {
            // The update runs before the select, so the rows read reflect its changes.
            Paie.sql.EtatSqlRunner.ExecuteShortEtatUpdate(ident, etatIdent);
            string query = baseQuery + UiConstants.pu5 + PaieCoreGlobal.ident_Societe + UiConstants.qu5 + ident + UiConstants.ru5;

            string connectionString = UiConstants.su5;
            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            DataTable dt = db.getResults(query, connectionString, toSet);

            return dt;
        }

        private DB db = new DB();
        private string baseQuery = UiConstants.tu5;
    }

}
