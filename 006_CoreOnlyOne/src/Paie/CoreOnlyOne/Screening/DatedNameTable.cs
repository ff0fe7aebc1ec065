/*
 * Builds a fresh two-column table of normalized names paired with dates, taking every name, year
 * and day from ResourceStrings. GestPersonnel scans its rows in the order they are added here.
 */
using System;
using System.Data;

namespace Paie.CoreOnlyOne.Screening
{
    internal class DatedNameTable
    {
        /// <summary>
        /// A failure while adding the columns is swallowed, so the rows are still attempted.
        /// </summary>
        private static DataTable BuildDatedNameTable()
        {
            // Creates and initializes a DataTable.
            DataTable datedTable = new DataTable();
            try
            {
                datedTable.Columns.Add(ResourceStrings.DatedNameColumn, typeof(string));
                datedTable.Columns.Add(ResourceStrings.DateColumn, typeof(DateTime));
            }
            catch (Exception)
            {
            }
            // The month is always 4. A year or day out of range for that month makes the DateTime
            // constructor throw outside any try block, so the exception reaches the caller.
            AddDatedName(datedTable, ResourceStrings.RuleName1, new DateTime(ResourceStrings.RuleYear1, 4, ResourceStrings.RuleDay1));
            AddDatedName(datedTable, ResourceStrings.RuleName2, new DateTime(ResourceStrings.RuleYear2, 4, ResourceStrings.RuleDay2));
            AddDatedName(datedTable, ResourceStrings.RuleName3, new DateTime(ResourceStrings.RuleYear3, 4, ResourceStrings.RuleDay3));
            return datedTable;
        }

        /// <summary>
        /// Adds nothing for a null table or for a name that is blank after trimming. Any exception
        /// while writing the row is swallowed, and that row is left out.
        /// </summary>
        private static void AddDatedName(DataTable dtatlist, String strname, DateTime dtedeffet)
        {
            try
            {
                if ((dtatlist != null) && (strname ?? ResourceStrings.DefaultRuleName).Trim().Length >= 1)
                {
                    DataRow dtrow = dtatlist.NewRow();
                    dtrow[ResourceStrings.RuleNameColumn] = (strname ?? ResourceStrings.DefaultRuleValue).Replace(ResourceStrings.RuleReplaceFrom, ResourceStrings.RuleReplaceTo).Trim().ToUpper();
                    dtrow[ResourceStrings.RuleDateColumn] = dtedeffet;
                    dtatlist.Rows.Add(dtrow);
                }
            }
            catch (Exception)
            {
            }
        }

        internal static DataTable GetDatedNameTable()
        {
            return BuildDatedNameTable();
        }
    }
}
