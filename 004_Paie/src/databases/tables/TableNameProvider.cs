/*
 * Returns two fixed table-name strings held in UiConstants, with no database access and no state.
 */
using Paie.Outils;

namespace Paie.databases.tables
{
    internal class TableNameProvider
    {
        internal static string GetPrimaryTableName()
        {
            string query = UiConstants.nfm;
            return query;
        }

        internal static string GetSecondaryTableName()
        {
            string query = UiConstants.nfn;
            return query;
        }

    }

}
