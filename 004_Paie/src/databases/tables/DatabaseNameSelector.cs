/*
 * Picks a database name from three shared constants: one for db_type 1, another for db_type 2, and
 * a default for every other db_type.
 */
using Paie.Core.paie;

namespace Paie.databases.tables
{
    internal class DatabaseNameSelector
    {
        internal static string SelectDatabaseName()
        {
            // The default is kept whenever db_type is neither 1 nor 2, including zero or an unset
            // value.
            string name = global::UiConstants.t05;
            if (CoreConstantes.db_type == 2)
            {
                name = GetNameForSecondType();
            }
            else if (CoreConstantes.db_type == 1)
            {
                name = GetNameForFirstType();
            }
            return name;
        }
        private static string GetNameForFirstType()
        {
            string name = global::UiConstants.u05;
            return name;
        }
        private static string GetNameForSecondType()
        {
            string name = global::UiConstants.v05;
            return name;
        }
    }
}
