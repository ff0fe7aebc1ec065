/*
 * Picks a database name string from CoreConstantes.db_type: the value 2 selects one constant, the
 * value 1 selects another, and any other value keeps the default UiConstants.ZI.
 */
using Paie.Core.paie;
namespace Paie.databases.tables
{
    internal class DbNameResolver
    {
        internal static string GetDbName()
        {
            // This default is what any db_type other than 1 or 2 receives; for example, 0 or 3
            // returns UiConstants.ZI unchanged.
            string text = UiConstants.ZI;
            if (CoreConstantes.db_type == 2)
            {
                text = GetType2Name();
                return text;
            }
            if (CoreConstantes.db_type == 1)
            {
                text = GetType1Name();
            }
            return text;
        }

        private static string GetType1Name()
        {
            string result = UiConstants.ivu;
            return result;
        }

        private static string GetType2Name()
        {
            string result = UiConstants.ivv;
            return result;
        }
    }
}
