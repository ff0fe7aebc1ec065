/*
 * Runs two print queries through a per-instance DB and Fonctions_SQL. GetDataByKey writes a key
 * and CompanyDao2.gjt directly into its text. GetPeriodData turns a set of company ids into a
 * filter fragment and binds the current company id and the year as parameters. On the rows
 * returned, it then clears the rb2 cell wherever pb2 falls in one specific year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.databases;
using Paie.Outils;
using Paie.societe.dao;

namespace Paie.prints.dao
{
    class PrintDataAccess
    {
        #region Private_atttributes

        DB bd = new DB();
        Fonctions_SQL ftsql = new Fonctions_SQL();

        #endregion

        #region Public_methods

        internal DataTable GetDataByKey(Int64 key)
        {
            // The key and CompanyDao2.gjt are concatenated into the text, so the parameter map
            // stays empty.
            String sql = String.Concat(new Object[] {
                UiConstants.Ka2,
                ftsql.CONCAT(UiConstants.La2, UiConstants.Ma2, UiConstants.Na2, UiConstants.Oa2, UiConstants.Pa2, UiConstants.Qa2, UiConstants.Ra2, UiConstants.Sa2, UiConstants.Ta2, UiConstants.Ua2),
                UiConstants.Va2,
                CompanyDao2.gjt,
                UiConstants.Wa2,
                key,
                UiConstants.Xa2
            });
            String sql_Oracle = UiConstants.Ya2;
            Dictionary<Int32, DBParametre> parameters = new Dictionary<Int32, DBParametre>();
            DataTable table = bd.getResults(sql, sql_Oracle, parameters);
            return table;
        }

        internal DataTable GetPeriodData(Int32 annee, Dictionary<Int32, Int32> listSoc)
        {
            // With listSoc null or empty, the fragment is UiConstants.Za2 alone. With {2:2, 5:5}
            // it is kek+kel+kem, then ken followed by 2, ken followed by 5, then keo.
            String filter = BuildInClause(listSoc, UiConstants.Za2, String.Concat(UiConstants.kek, UiConstants.kel, UiConstants.kem), UiConstants.ken, UiConstants.keo);

            String sql = String.Concat(new String[] {
                UiConstants.keq,
                ftsql.TO_DECIMAL(UiConstants.ker, 2),
                UiConstants.kes,
                filter,
                UiConstants.ket,
                ftsql.YEAR(UiConstants.ab2),
                UiConstants.bb2,
                ftsql.YEAR(UiConstants.cb2),
                UiConstants.db2,
                ftsql.YEAR(UiConstants.fb2),
                UiConstants.hb2,
                ftsql.YEAR(UiConstants.jb2),
                UiConstants.lb2
            });
            String sql_Oracle = UiConstants.mb2;
            Dictionary<Int32, DBParametre> parameters = new Dictionary<Int32, DBParametre>();
            // Only the current company id and the year are bound, as parameters 1 and 2; the
            // listSoc ids are already in the text.
            parameters.Add(1, new DBParametre(UiConstants.nb2, PaieCoreGlobal.ident_Societe));
            parameters.Add(2, new DBParametre(UiConstants.ob2, annee));
            DataTable table = bd.getResults(sql, sql_Oracle, parameters);
            ClearDefaultDates(table);
            return table;
        }

        #endregion

        #region Private_methods

        /// <summary>
        /// For each row, parses the pb2 cell as a date and clears rb2 when the year equals
        /// UiConstants.qb2. Null or unparsable cells throw inside the try and are skipped, so those
        /// rows keep their values.
        /// </summary>
        private void ClearDefaultDates(DataTable table)
        {
            if (table != null && table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    try
                    {
                        DateTime date = DateTime.Parse(String.Concat(table.Rows[i][UiConstants.pb2]));
                        if (date.Year == UiConstants.qb2)
                        {
                            table.Rows[i][UiConstants.rb2] = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Writes the separator before every value, including the first, iterates keys and writes
        /// values, and returns whenEmpty for null or empty input.
        /// </summary>
        private static String BuildInClause(Dictionary<Int32, Int32> ids, String whenEmpty, String opening, String separator, String closing)
        {
            if (ids == null || ids.Count <= 0)
            {
                return whenEmpty;
            }
            String clause = opening;
            foreach (Int32 key in ids.Keys)
            {
                clause = String.Concat(clause, separator, ids[key]);
            }
            clause += closing;
            return clause;
        }

        #endregion
    }
}
