/*
 * Builds and runs SQL queries for printing. PrintDataQueries assembles one shared clause from
 * constant fragments, expressions produced by Fonctions_SQL, the company identifier and optional
 * selection and filter values. It then wraps that clause in two different query shells and runs
 * each through DB.getResults, binding the company identifier as the first parameter.
 * ReportDataQuery2 appends two integers to a fixed base query and runs it without bound
 * parameters. Each instance creates its own DB, and PrintDataQueries also creates its own
 * Fonctions_SQL.
 */
using Paie.Outils;
using System.Collections.Generic;
using System.Data;

namespace Paie.prints.dao
{
    internal class PrintDataQueries
    {
        private Paie.databases.DB db = new Paie.databases.DB();
        private Paie.Outils.Fonctions_SQL sqlFunctions = new Paie.Outils.Fonctions_SQL();
        /// <summary>
        /// Null dictionaries are replaced with empty ones, so each clause falls back to its default
        /// constant. Only the dictionary values are written into the SQL; the keys only drive the
        /// loops, and the values come out in the Dictionary's enumeration order.
        /// </summary>
        private string BuildFilter(System.Collections.Generic.Dictionary<int, int> selection, System.Collections.Generic.Dictionary<int, int> filters)
        {
            if (selection == null)
            {
                selection = new System.Collections.Generic.Dictionary<int, int>();
            }
            if (filters == null)
            {
                filters = new System.Collections.Generic.Dictionary<int, int>();
            }
            string filterClause = global::UiConstants.mza;
            // With filters present, the clause is an opening fragment, then each value preceded by
            // ad5, then bd5. For example, values 4 and 9 give the opening + ad5 + 4 + ad5 + 9 +
            // bd5.
            if (filters.Count > 0)
            {
                filterClause = string.Concat(global::UiConstants.mzb, global::UiConstants.mzc, global::UiConstants.mzd);
                foreach (int key in filters.Keys)
                {
                    filterClause = string.Concat(filterClause, global::UiConstants.ad5, filters[key]);
                }
                filterClause += global::UiConstants.bd5;
            }
            string selectionClause = global::UiConstants.cd5;
            // Selection values are handled the same way, with their own opening, separator and
            // closing fragments.
            if (selection.Count > 0)
            {
                selectionClause = string.Concat(global::UiConstants.dd5, global::UiConstants.ed5, global::UiConstants.fd5);
                foreach (int key in selection.Keys)
                {
                    selectionClause = string.Concat(selectionClause, global::UiConstants.gd5, selection[key]);
                }
                selectionClause += global::UiConstants.hd5;
            }
            // The array size and most slot indexes are constants, so adding or moving a slot means
            // keeping id5 and each index constant in step. Any slot left unset is null and adds
            // nothing, because string.Concat treats null as empty.
            object[] parts = new object[(int)global::UiConstants.id5];
            parts[0] = global::UiConstants.jd5;
            parts[1] = sqlFunctions.CONCAT(global::UiConstants.kd5, global::UiConstants.ld5, global::UiConstants.md5, global::UiConstants.nd5, global::UiConstants.od5, global::UiConstants.pd5, global::UiConstants.qd5, global::UiConstants.rd5, global::UiConstants.sd5, global::UiConstants.td5);
            parts[2] = global::UiConstants.ud5;
            // The month expression is turned to text and left-padded to a width of 2 with the wd5
            // pad string.
            parts[3] = sqlFunctions.LPAD(sqlFunctions.TO_VARCHAR(sqlFunctions.MONTH(global::UiConstants.vd5)), global::UiConstants.wd5, 2);
            parts[4] = global::UiConstants.xd5;
            // Takes a two-character piece of the year text starting at position 3.
            parts[5] = sqlFunctions.SUBSTRING(sqlFunctions.TO_VARCHAR(sqlFunctions.YEAR(global::UiConstants.yd5)), 3, 2);
            parts[6] = global::UiConstants.zd5;
            // Takes up to four characters of the year text starting at position 1.
            parts[7] = sqlFunctions.SUBSTRING(sqlFunctions.TO_VARCHAR(sqlFunctions.YEAR(global::UiConstants.Ad5)), 1, 4);
            parts[8] = global::UiConstants.Bd5;
            parts[(int)global::UiConstants.Cd5] = sqlFunctions.CONCAT(new string[]
            {
                global::UiConstants.Dd5,
                global::UiConstants.Ed5,
                global::UiConstants.Fd5
            });
            parts[(int)global::UiConstants.Gd5] = global::UiConstants.Hd5;
            parts[(int)global::UiConstants.Id5] = sqlFunctions.TO_VARCHAR(global::UiConstants.Jd5);
            parts[(int)global::UiConstants.Kd5] = global::UiConstants.Ld5;
            // The company identifier is written directly into the SQL text here and in four later
            // slots. The query methods also bind it separately as a parameter.
            parts[(int)global::UiConstants.Md5] = PaieCoreGlobal.ident_Societe;
            parts[(int)global::UiConstants.Nd5] = global::UiConstants.Od5;
            parts[(int)global::UiConstants.Pd5] = sqlFunctions.TO_VARCHAR(global::UiConstants.Qd5);
            parts[(int)global::UiConstants.Rd5] = global::UiConstants.Sd5;
            parts[(int)global::UiConstants.Td5] = PaieCoreGlobal.ident_Societe;
            parts[(int)global::UiConstants.Ud5] = global::UiConstants.Vd5;
            parts[(int)global::UiConstants.Wd5] = sqlFunctions.TO_VARCHAR(global::UiConstants.Xd5);
            parts[(int)global::UiConstants.Yd5] = global::UiConstants.Zd5;
            parts[(int)global::UiConstants.mze] = PaieCoreGlobal.ident_Societe;
            parts[(int)global::UiConstants.mzf] = global::UiConstants.mzg;
            parts[(int)global::UiConstants.mzh] = sqlFunctions.TO_VARCHAR(global::UiConstants.mzi);
            parts[(int)global::UiConstants.mzj] = global::UiConstants.mzk;
            parts[(int)global::UiConstants.mzl] = PaieCoreGlobal.ident_Societe;
            parts[(int)global::UiConstants.mzm] = global::UiConstants.mzn;
            // The selection and filter clauses each have their own slot, so their place in the
            // final SQL is fixed by ae5 and de5.
            parts[(int)global::UiConstants.ae5] = selectionClause;
            parts[(int)global::UiConstants.be5] = global::UiConstants.ce5;
            parts[(int)global::UiConstants.de5] = filterClause;
            parts[(int)global::UiConstants.ee5] = global::UiConstants.fe5;
            parts[(int)global::UiConstants.ge5] = PaieCoreGlobal.ident_Societe;
            parts[(int)global::UiConstants.he5] = global::UiConstants.ie5;
            return string.Concat(parts);
        }
        /// <summary>
        /// Wraps the shared clause between je5 and ke5 and runs it. The one parameter is stored
        /// under key 1; the counter starts at 1, so any further parameters would take keys 2, 3 and
        /// so on.
        /// </summary>
        internal System.Data.DataTable GetFirstDataTable(System.Collections.Generic.Dictionary<int, int> selection, System.Collections.Generic.Dictionary<int, int> filters)
        {
            string filter = BuildFilter(selection, filters);
            string query = global::UiConstants.je5 + filter + global::UiConstants.ke5;
            string tableName = global::UiConstants.le5;
            System.Collections.Generic.Dictionary<int, Paie.databases.DBParametre> parameters = new System.Collections.Generic.Dictionary<int, Paie.databases.DBParametre>();
            int index = 1;
            parameters.Add(index++, new Paie.databases.DBParametre(global::UiConstants.me5, PaieCoreGlobal.ident_Societe));
            // The table is named with le5, and whatever getResults returns is passed back
            // unchanged.
            System.Data.DataTable result = db.getResults(query, tableName, parameters);
            return result;
        }
        /// <summary>
        /// Same flow as GetFirstDataTable, but with the ne5/oe5 shell, the pe5 table name and the
        /// qe5 parameter name. Both queries therefore share a clause built from the same arguments.
        /// </summary>
        internal System.Data.DataTable GetSecondDataTable(System.Collections.Generic.Dictionary<int, int> selection, System.Collections.Generic.Dictionary<int, int> filters)
        {
            string filter = BuildFilter(selection, filters);
            string query = global::UiConstants.ne5 + filter + global::UiConstants.oe5;
            string tableName = global::UiConstants.pe5;
            System.Collections.Generic.Dictionary<int, Paie.databases.DBParametre> parameters = new System.Collections.Generic.Dictionary<int, Paie.databases.DBParametre>();
            int index = 1;
            parameters.Add(index++, new Paie.databases.DBParametre(global::UiConstants.qe5, PaieCoreGlobal.ident_Societe));
            System.Data.DataTable result = db.getResults(query, tableName, parameters);
            return result;
        }
    }
    /// <summary>
    /// Does not use Fonctions_SQL. Both integers are written into the SQL text directly.
    /// </summary>
    internal class ReportDataQuery2
    {
        private Paie.databases.DB db = new Paie.databases.DB();
        private string baseQuery = global::UiConstants.ze5;
        internal System.Data.DataTable QueryTable(int first, int second)
        {
            // The second argument goes in before the first. For example, QueryTable(5, 8) gives
            // baseQuery + ve5 + 8 + we5 + 5 + xe5.
            string query = baseQuery + global::UiConstants.ve5 + second + global::UiConstants.we5 + first + global::UiConstants.xe5;
            string tableName = global::UiConstants.ye5;
            System.Collections.Generic.Dictionary<int, Paie.databases.DBParametre> parameters = new System.Collections.Generic.Dictionary<int, Paie.databases.DBParametre>();
            // The parameter dictionary is empty because every value is already part of the query
            // text.
            System.Data.DataTable result = db.getResults(query, tableName, parameters);
            return result;
        }
    }
}
