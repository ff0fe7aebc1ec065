/*
 * Builds a fresh one-column table of uppercase reference values taken from ResourceStrings.
 * GestPersonnel.LookupName scans its rows for an exact match with a normalized input. Each call
 * returns a new table, so a caller may change it without affecting later lookups.
 */
using System;
using System.Data;

namespace Paie.CoreOnlyOne.Screening
{
    internal class NameReferenceTable
    {
        private static DataTable BuildNameTable()
        {
            // Creates and initializes a DataTable.
            DataTable nameTable = new DataTable();
            // A failure to add the column is swallowed. Every later row write then fails on the
            // unknown column and is dropped by AddReferenceName, which leaves an empty table.
            try
            {
                nameTable.Columns.Add(ResourceStrings.ReferenceIdColumn, typeof(string));
            }
            catch (Exception)
            {
            }
            // Rows keep this call order, which is the scan order in LookupName. A null or blank
            // value adds no row, so the table can hold fewer than thirty-one rows.
            AddReferenceName(nameTable, ResourceStrings.ReferenceName01);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName02);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName03);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName04);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName05);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName06);
            // The ReferenceNameColumn value is added as an ordinary row, seventh in order.
            AddReferenceName(nameTable, ResourceStrings.ReferenceNameColumn);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName07);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName08);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName09);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName10);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName11);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName12);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName13);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName14);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName15);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName16);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName17);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName18);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName19);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName20);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName21);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName22);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName23);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName24);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName25);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName26);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName27);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName28);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName29);
            AddReferenceName(nameTable, ResourceStrings.ReferenceName30);
            return nameTable;
        }

        /// <summary>
        /// Adds one normalized value per call. A null table, or a name that is blank after
        /// trimming, adds nothing, and any exception from the row write is swallowed.
        /// </summary>
        private static void AddReferenceName(DataTable dtatlist, String strname)
        {
            try
            {
                if ((dtatlist != null) && (strname ?? ResourceStrings.DefaultReferenceName).Trim().Length >= 1)
                {
                    DataRow dtrow = dtatlist.NewRow();
                    // Replace runs before Trim, so whitespace produced by the replacement is
                    // trimmed as well. Uppercasing gives the form that LookupName compares
                    // against.
                    dtrow[ResourceStrings.ReferenceValueColumn] = (strname ?? ResourceStrings.DefaultReferenceValue).Replace(ResourceStrings.ReferenceReplaceFrom, ResourceStrings.ReferenceReplaceTo).Trim().ToUpper();
                    dtatlist.Rows.Add(dtrow);
                }
            }
            catch (Exception)
            {
            }
        }

        internal static DataTable GetNameTable()
        {
            return BuildNameTable();
        }
    }
}
