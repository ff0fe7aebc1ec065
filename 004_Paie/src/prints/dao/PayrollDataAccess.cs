/*
 * Builds and runs read queries for payroll printing, then reshapes the result in memory.
 * GetPayrollTable normalizes its id dictionaries, turns them into filter fragments with
 * BuildInClause and assembles a query; the first block of that query appears only when db_type is
 * 1, and the second block embeds BuildDetailQuery's text. After running the query, MergeDetails
 * overwrites columns of the returned rows with values from a per-id detail query. Column-level
 * failures are swallowed throughout, so a missing column or an unparsable value leaves the cell as
 * it was instead of aborting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.databases;
using Paie.Outils;
using Paie.paie.dao;
using Paie.societe.dao;

namespace Paie.prints.dao
{
    class PayrollDataAccess
    {
        #region Private_atttributes

        /// <summary>
        /// Each instance owns its own DB, which runs the queries, and its own Fonctions_SQL, which
        /// supplies dialect fragments such as TOP, LIMIT, CONCAT and TO_VARCHAR.
        /// </summary>
        DB bd = new DB();
        Fonctions_SQL ftsql = new Fonctions_SQL();

        #endregion

        #region Public_methods

        internal DataTable GetAllRecords()
        {
            // Joins thirteen fragments without separators. No parameters are bound, so the
            // resulting statement must be complete on its own.
            String sql = String.Concat(new Object[] {
                UiConstants.tb2,
                UiConstants.ub2,
                UiConstants.vb2,
                UiConstants.wb2,
                UiConstants.xb2,
                UiConstants.yb2,
                UiConstants.zb2,
                UiConstants.Ab2,
                UiConstants.Bb2,
                UiConstants.Db2,
                UiConstants.Fb2,
                UiConstants.Hb2,
                UiConstants.Jb2
            });
            String sql_Oracle = UiConstants.Kb2;
            Dictionary<Int32, DBParametre> parameters = new Dictionary<Int32, DBParametre>();
            DataTable table = bd.getResults(sql, sql_Oracle, parameters);
            return table;
        }

        internal Int32 GetTopCount(Int64 key, Int64 otherKey)
        {
            Int32 count = 0;
            // The key is written into the text between Pc2 and Qc2 rather than bound as a
            // parameter. Both the TOP(1) and LIMIT(1) fragments are placed in the text.
            String sql = String.Concat(new Object[] {
                UiConstants.Oc2,
                ftsql.TOP(1L),
                UiConstants.Pc2,
                key,
                UiConstants.Qc2,
                ftsql.LIMIT(1L),
                UiConstants.Rc2
            });
            String sql_Oracle = UiConstants.Sc2;
            Dictionary<Int32, DBParametre> parameters = new Dictionary<Int32, DBParametre>();
            DataTable table = bd.getResults(sql, sql_Oracle, parameters);
            try
            {
                // String.Concat turns a DBNull or null cell into an empty string, which int.Parse
                // rejects, so such a cell yields the initial 0. An empty table throws on Rows[0]
                // and is caught the same way.
                count = int.Parse(String.Concat(table.Rows[0][UiConstants.Tc2]));
            }
            catch (Exception)
            {
            }
            return count;
        }

        internal DataTable GetPayrollTable(Int32 mainId, Int32 groupId, Dictionary<Int32, Int32> mainIds, Dictionary<Int32, Int32> groupIds, Boolean allRows, Int32 detailId)
        {
            // Null dictionaries become empty ones, and mainId and groupId are then always added,
            // so both sets are non-empty from here on. Dictionaries passed in by the caller are
            // modified in place; for example, mainIds {3:3} with mainId 5 becomes {3:3, 5:5}.
            if (mainIds == null)
            {
                mainIds = new Dictionary<Int32, Int32>();
            }
            if (groupIds == null)
            {
                groupIds = new Dictionary<Int32, Int32>();
            }
            if (!mainIds.ContainsKey(mainId))
            {
                mainIds.Add(mainId, mainId);
            }
            if (!groupIds.ContainsKey(groupId))
            {
                groupIds.Add(groupId, groupId);
            }

            // With groupIds {4:4, 9:9}, the result is the opening (Vc2+Wc2+Xc2), then Yc2 followed
            // by 4, Yc2 followed by 9, then Zc2. Keys are iterated, but values are written.
            String groupFilter = BuildInClause(groupIds, UiConstants.Uc2, String.Concat(UiConstants.Vc2, UiConstants.Wc2, UiConstants.Xc2), UiConstants.Yc2, UiConstants.Zc2);
            String mainFilter = BuildInClause(mainIds, UiConstants.kfe, String.Concat(UiConstants.kff, UiConstants.kfg, UiConstants.kfh), UiConstants.kfi, UiConstants.kfj);

            String limitClause = UiConstants.kfk;
            // When allRows is false, the default limit fragment kfk is replaced by one built
            // around the literal 7; when it is true, kfk is kept.
            if (!allRows)
            {
                limitClause = String.Concat(UiConstants.kfl, 7, UiConstants.kfm);
            }

            String sql = UiConstants.kfn;
            // The block from bd2 to gd2 is added only when db_type is 1. The block carrying the
            // detail subquery is added for every db_type, and rd2 closes the statement.
            if (Paie.Core.paie.CoreConstantes.db_type == 1)
            {
                sql = String.Concat(new Object[] {
                    sql,
                    UiConstants.bd2,
                    PaieCoreGlobal.ident_Societe,
                    UiConstants.cd2,
                    mainFilter,
                    UiConstants.dd2,
                    groupFilter,
                    UiConstants.ed2,
                    limitClause,
                    UiConstants.gd2
                });
            }
            sql = String.Concat(new Object[] {
                sql,
                UiConstants.id2,
                BuildDetailQuery(detailId),
                UiConstants.jd2,
                PaieCoreGlobal.ident_Societe,
                UiConstants.kd2,
                mainFilter,
                UiConstants.ld2,
                groupFilter,
                UiConstants.nd2,
                limitClause,
                UiConstants.qd2
            });
            sql += UiConstants.rd2;
            String sql_Oracle = UiConstants.sd2;
            Dictionary<Int32, DBParametre> parameters = new Dictionary<Int32, DBParametre>();
            // The parameter map is empty because the company id and filters are already in the
            // text. MergeDetails then receives the same mainIds and groupIds, now enlarged by
            // mainId and groupId.
            DataTable table = bd.getResults(sql, sql_Oracle, parameters);
            MergeDetails(mainIds, groupIds, table);
            return table;
        }

        #endregion

        #region Private_methods

        /// <summary>
        /// Builds the detail subquery that GetPayrollTable embeds. dbSpecific is Mb2 for db_type 1
        /// and Nb2 otherwise, and it is inserted twice. The company part comes from
        /// SocieteCodeLookup.BuildSocieteQuery, and detailId appears both through
        /// PaieRepository.hnq and as a literal.
        /// </summary>
        private String BuildDetailQuery(Int32 detailId)
        {
            String dbSpecific;
            if (Paie.Core.paie.CoreConstantes.db_type == 1)
            {
                dbSpecific = UiConstants.Mb2;
            }
            else
            {
                dbSpecific = UiConstants.Nb2;
            }

            String header = UiConstants.Pb2;
            // Concatenates the label fragments into one SQL expression; the Ub2 and nc2 parts are
            // first converted with TO_VARCHAR.
            String label = ftsql.CONCAT(new String[] {
                UiConstants.Rb2,
                UiConstants.Sb2,
                UiConstants.Tb2,
                ftsql.TO_VARCHAR(UiConstants.Ub2),
                UiConstants.Vb2,
                UiConstants.Wb2,
                UiConstants.Xb2,
                UiConstants.Yb2,
                UiConstants.Zb2,
                UiConstants.kev,
                UiConstants.kex,
                UiConstants.kez,
                UiConstants.kfb,
                UiConstants.kfd,
                UiConstants.bc2,
                UiConstants.dc2,
                UiConstants.fc2,
                UiConstants.hc2,
                UiConstants.jc2,
                UiConstants.lc2,
                ftsql.TO_VARCHAR(UiConstants.nc2)
            });

            // The literal 2 between zc2 and Ac2 is written into the SQL text as-is.
            String query = String.Concat(new Object[] {
                header,
                label,
                UiConstants.oc2,
                ftsql.CONCAT(ftsql.TO_VARCHAR(UiConstants.pc2), UiConstants.qc2, ftsql.TO_VARCHAR(UiConstants.rc2), UiConstants.sc2, ftsql.TO_VARCHAR(UiConstants.tc2), UiConstants.uc2, UiConstants.vc2, UiConstants.wc2, UiConstants.xc2, UiConstants.yc2),
                UiConstants.zc2,
                2,
                UiConstants.Ac2,
                dbSpecific,
                UiConstants.Bc2,
                dbSpecific,
                UiConstants.Ec2,
                SocieteCodeLookup.BuildSocieteQuery(),
                UiConstants.Hc2,
                PaieRepository.hnq(detailId),
                UiConstants.Kc2,
                detailId,
                UiConstants.Nc2
            });
            return query;
        }

        /// <summary>
        /// For each id in mainIds, runs one detail query with the company id and that id bound as
        /// parameters 1 and 2. Detail columns are then copied into every table row whose Rd2 value
        /// equals the id and whose Pd2 value equals the detail's Md2 key.
        /// </summary>
        private void MergeDetails(Dictionary<Int32, Int32> mainIds, Dictionary<Int32, Int32> groupIds, DataTable table)
        {
            String groupFilter = BuildInClause(groupIds, UiConstants.td2, String.Concat(UiConstants.ud2, UiConstants.vd2, UiConstants.wd2), UiConstants.xd2, UiConstants.yd2);

            String sql = String.Concat(new String[] {
                UiConstants.Ad2,
                ftsql.TOP(1L),
                UiConstants.Bd2,
                ftsql.LIMIT(1L),
                UiConstants.Cd2,
                ftsql.TOP(1L),
                UiConstants.Dd2,
                ftsql.LIMIT(1L),
                UiConstants.Ed2,
                groupFilter,
                UiConstants.Hd2
            });
            String sql_Oracle = UiConstants.Id2;
            Dictionary<Int32, DBParametre> parameters = new Dictionary<Int32, DBParametre>();

            // Returns before any query when there are no ids. With n ids the detail query runs n
            // times, and each pass compares every detail row against every table row.
            if (mainIds == null || mainIds.Count <= 0)
            {
                return;
            }

            foreach (Int32 key in mainIds.Keys)
            {
                Int32 id = mainIds[key];
                // The map is cleared and refilled on each pass so only the current id is bound;
                // keys 1 and 2 fix the binding order.
                parameters.Clear();
                parameters.Add(1, new DBParametre(UiConstants.Jd2, PaieCoreGlobal.ident_Societe));
                parameters.Add(2, new DBParametre(UiConstants.Kd2, id));
                DataTable details = bd.getResults(sql, sql_Oracle, parameters);

                // An empty detail result or an empty target table skips this id without touching
                // the table.
                if (details == null || details.Rows.Count <= 0 || table == null || table.Rows.Count <= 0)
                {
                    continue;
                }

                for (int l = 0; l < details.Rows.Count; l++)
                {
                    DataRow detail = details.Rows[l];
                    // A key cell that cannot be parsed takes its fallback constant (Ld2, Od2 or
                    // Qd2), and threshold falls back to 0.
                    Int32 detailKey = ParseIntOrDefault(detail, UiConstants.Md2, UiConstants.Ld2);
                    Int32 threshold = ParseIntOrDefault(detail, UiConstants.Nd2, 0);

                    for (int p = 0; p < table.Rows.Count; p++)
                    {
                        DataRow row = table.Rows[p];
                        Int32 rowKey = ParseIntOrDefault(row, UiConstants.Pd2, UiConstants.Od2);
                        Int32 rowId = ParseIntOrDefault(row, UiConstants.Rd2, UiConstants.Qd2);

                        // On each pass, every row except the first has its Sd2 cell set to DBNull,
                        // whether or not it matches; row 0 keeps its value.
                        if (p > 0)
                        {
                            try
                            {
                                row[UiConstants.Sd2] = DBNull.Value;
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // Only rows matching both the id and the detail key receive values. If two
                        // detail rows share a key, the later one overwrites the earlier.
                        if (rowId == id && rowKey == detailKey)
                        {
                            CopyValue(row, UiConstants.Td2, detail, UiConstants.Ud2);
                            try
                            {
                                // The detail value is converted with str_to_double and rounded up,
                                // so 12.1 becomes 13. A conversion error leaves the cell
                                // unchanged.
                                row[UiConstants.Vd2] = Math.Ceiling(Fonctions_Numeriques.str_to_double(String.Concat(detail[UiConstants.Wd2])));
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                // threshold picks the target: at or above Xd2, the Zd2 value goes
                                // into Yd2; below it, the kfp value goes into kfo. A missing Nd2
                                // gives a threshold of 0.
                                if (threshold >= UiConstants.Xd2)
                                {
                                    row[UiConstants.Yd2] = detail[UiConstants.Zd2];
                                }
                                else
                                {
                                    row[UiConstants.kfo] = detail[UiConstants.kfp];
                                }
                            }
                            catch (Exception)
                            {
                            }
                            CopyValue(row, UiConstants.kfq, detail, UiConstants.kfr);
                            CopyValue(row, UiConstants.kfs, detail, UiConstants.kft);
                            CopyValue(row, UiConstants.kfu, detail, UiConstants.kfv);
                            CopyValue(row, UiConstants.kfw, detail, UiConstants.kfx);
                            CopyValue(row, UiConstants.ae2, detail, UiConstants.be2);
                            CopyValue(row, UiConstants.ce2, detail, UiConstants.de2);
                            CopyValue(row, UiConstants.ee2, detail, UiConstants.fe2);
                            CopyValue(row, UiConstants.ge2, detail, UiConstants.he2);
                            CopyValue(row, UiConstants.ie2, detail, UiConstants.je2);
                            CopyValue(row, UiConstants.ke2, detail, UiConstants.le2);
                            CopyValue(row, UiConstants.me2, detail, UiConstants.ne2);
                            CopyValue(row, UiConstants.oe2, detail, UiConstants.pe2);
                            try
                            {
                                // A count of zero or less, such as -1, is replaced by 1; an
                                // unparsable value leaves the cell alone.
                                Int32 count = int.Parse(String.Concat(row[UiConstants.qe2]));
                                if (count <= 0)
                                {
                                    row[UiConstants.re2] = 1;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// String.Concat turns DBNull and null into an empty string, which fails to parse and
        /// returns defaultValue. A missing column also returns defaultValue.
        /// </summary>
        private static Int32 ParseIntOrDefault(DataRow row, String column, Int32 defaultValue)
        {
            try
            {
                return int.Parse(String.Concat(row[column]));
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Any failure, such as a missing column on either row or a rejected type on assignment, is
        /// ignored and the target keeps its value.
        /// </summary>
        private static void CopyValue(DataRow target, String targetColumn, DataRow source, String sourceColumn)
        {
            try
            {
                target[targetColumn] = source[sourceColumn];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns whenEmpty for null or empty input. Otherwise it writes opening, then separator
        /// before each value, then closing: {1:1, 2:2} gives opening, separator, 1, separator, 2,
        /// closing, so a separator precedes even the first value.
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
