/*
 * Builds and runs payroll queries for the current company. Each method starts from a default
 * filter clause. When a dictionary of ids is non-empty, it replaces that clause with one that
 * appends each dictionary value after a separator; the keys are used only to look up the values.
 * The assembled text is wrapped in fixed fragments, some with expressions from Fonctions_SQL. It
 * runs through DB with one bound parameter holding PaieCoreGlobal.ident_Societe.
 */
namespace Paie.traitement.dao
{
    using Paie;
    using Paie.databases;
    using Paie.Outils;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    internal class PayrollDataAccess
    {
        private DB db = new DB();
        private Fonctions_SQL sqlFunctions = new Fonctions_SQL();

        /// <summary>
        /// There are two independent filters. A null dictionary is replaced with an empty one,
        /// which leaves that filter's default clause in place.
        /// </summary>
        internal DataSet GetPayrollDataSet(Dictionary<int, int> primaryIds, Dictionary<int, int> secondaryIds)
        {
            string secondaryClause = UiConstants.iS3;
            if (!((primaryIds != null) && !primaryIds.Equals(null)))
            {
                primaryIds = new Dictionary<int, int>();
            }
            if (!((secondaryIds != null) && !secondaryIds.Equals(null)))
            {
                secondaryIds = new Dictionary<int, int>();
            }
            if ((secondaryIds != null) && (secondaryIds.Count > 0))
            {
                secondaryClause = UiConstants.jS3 + UiConstants.kS3 + UiConstants.lS3;
                // For example, values 3 and 7 give head + sep + 3 + sep + 7 + tail, in the order
                // the dictionary enumerates them.
                foreach (int id in secondaryIds.Keys)
                {
                    int filterValue = secondaryIds[id];
                    secondaryClause = secondaryClause + UiConstants.mS3 + filterValue;
                }
                secondaryClause = secondaryClause + UiConstants.nS3;
            }
            string primaryClause = UiConstants.oS3;
            if ((primaryIds != null) && (primaryIds.Count > 0))
            {
                primaryClause = UiConstants.pS3 + UiConstants.qS3 + UiConstants.rS3;
                foreach (int id in primaryIds.Keys)
                {
                    int filterValue = primaryIds[id];
                    primaryClause = primaryClause + UiConstants.sS3 + filterValue;
                }
                primaryClause = primaryClause + UiConstants.tS3;
            }
            // The primary clause always comes before the secondary clause in the final text.
            string sQL = UiConstants.uS3 + primaryClause + UiConstants.vS3 + secondaryClause + UiConstants.wS3;
            string HinS = UiConstants.xS3;
            Dictionary<int, DBParametre> hQStat = new Dictionary<int, DBParametre>();
            int key = 1;
            // Parameter keys start at 1. The company id is the only value bound as a parameter;
            // the filter values are written into the SQL text itself.
            hQStat.Add(key++, new DBParametre(UiConstants.yS3, Paie.PaieCoreGlobal.ident_Societe));
            return this.db.getResults_DataSet(sQL, HinS, hQStat);
        }

        internal DataSet GetMonthlyDataSet(Dictionary<int, int> ids)
        {
            string sQL = UiConstants.zS3;
            if ((ids != null) && (ids.Count > 0))
            {
                sQL = UiConstants.AS3 + UiConstants.BS3 + UiConstants.CS3;
                foreach (int id in ids.Keys)
                {
                    int filterValue = ids[id];
                    sQL = sQL + UiConstants.DS3 + filterValue;
                }
                sQL = sQL + UiConstants.ES3;
            }
            // The day, month and year expressions built by Fonctions_SQL come before the filter
            // clause, which is followed by a closing fragment.
            sQL = string.Concat(new string[] { UiConstants.GS3, sqlFunctions.DAY(UiConstants.HS3), UiConstants.IS3, sqlFunctions.MONTH(UiConstants.JS3), UiConstants.KS3, sqlFunctions.YEAR(UiConstants.LS3), UiConstants.MS3, sQL, UiConstants.NS3 });
            string HinS = UiConstants.OS3;
            Dictionary<int, DBParametre> hQStat = new Dictionary<int, DBParametre>();
            int key = 1;
            hQStat.Add(key++, new DBParametre(UiConstants.PS3, Paie.PaieCoreGlobal.ident_Societe));
            return this.db.getResults_DataSet(sQL, HinS, hQStat);
        }

        internal DataSet GetPeriodDataSet(Dictionary<int, int> ids)
        {
            string sQL = UiConstants.QS3;
            if ((ids != null) && (ids.Count > 0))
            {
                sQL = UiConstants.RS3 + UiConstants.SS3 + UiConstants.TS3;
                foreach (int id in ids.Keys)
                {
                    int filterValue = ids[id];
                    sQL = sQL + UiConstants.US3 + filterValue;
                }
                sQL = sQL + UiConstants.VS3;
            }
            // A column is converted to text, concatenated with a fixed fragment, and cut to its
            // first six characters with SUBSTRING starting at position 1.
            sQL = string.Concat(new string[] { UiConstants.WS3, sqlFunctions.SUBSTRING(sqlFunctions.CONCAT(new string[] { sqlFunctions.TO_VARCHAR(UiConstants.XS3), UiConstants.YS3 }).ToString(), 1, 6), UiConstants.ZS3, sQL, UiConstants.ltf });
            string HinS = UiConstants.ltg;
            Dictionary<int, DBParametre> hQStat = new Dictionary<int, DBParametre>();
            int key = 1;
            hQStat.Add(key++, new DBParametre(UiConstants.lth, Paie.PaieCoreGlobal.ident_Societe));
            return this.db.getResults_DataSet(sQL, HinS, hQStat);
        }

        /// <summary>
        /// Runs a statement and returns nothing. A null ids dictionary is treated as empty, so the
        /// default clause is used.
        /// </summary>
        internal void ExecutePayrollUpdate(Dictionary<int, int> ids, int parameterValue)
        {
            string sQL = UiConstants.lti;
            if (!((ids != null) && !ids.Equals(null)))
            {
                ids = new Dictionary<int, int>();
            }
            if ((ids != null) && (ids.Count > 0))
            {
                sQL = UiConstants.ltj + UiConstants.ltk + UiConstants.ltl;
                foreach (int id in ids.Keys)
                {
                    int filterValue = ids[id];
                    sQL = sQL + UiConstants.ltm + filterValue;
                }
                sQL = sQL + UiConstants.ltn;
            }
            // parameterValue is written into the SQL as its decimal text; for example, 5 gives the
            // opening fragment followed by "5".
            sQL = string.Concat(new object[] { UiConstants.lto, parameterValue, UiConstants.aT3, sQL, UiConstants.bT3 });
            string HinS = UiConstants.cT3;
            Dictionary<int, DBParametre> hQStat = new Dictionary<int, DBParametre>();
            int key = 1;
            hQStat.Add(key++, new DBParametre(UiConstants.dT3, Paie.PaieCoreGlobal.ident_Societe));
            this.db.executeNonQuery(sQL, hQStat, HinS, 0);
        }
    }
}
