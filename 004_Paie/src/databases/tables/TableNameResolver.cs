/*
 * Resolves a table name from CoreConstantes.db_type in the same pattern as the database name and
 * prefix resolvers: 2 and 1 each map to their own constant.
 */
using Paie.Core.paie;
namespace Paie.databases.tables
{
    internal class TableNameResolver
    {
        internal static string GetTableName()
        {
            // This value is kept when db_type is neither 2 nor 1.
            string text = UiConstants.RL1;
            if (CoreConstantes.db_type == 2)
            {
                text = GetType2Name();
            }
            else if (CoreConstantes.db_type == 1)
            {
                text = GetType1Name();
            }
            return text;
        }

        private static string GetType1Name()
        {
            string result = UiConstants.SL1;
            return result;
        }

        private static string GetType2Name()
        {
            string result = UiConstants.TL1;
            return result;
        }
    }
}
