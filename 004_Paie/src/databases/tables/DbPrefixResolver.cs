/*
 * Returns a prefix string chosen by CoreConstantes.db_type. The field is read on every call, so a
 * change to db_type is picked up at the next call.
 */
using Paie.Core.paie;
namespace Paie.databases.tables
{

    internal class DbPrefixResolver
    {
        internal static string GetDbPrefix()
        {
            // Fallback for any db_type other than 1 or 2; for example, db_type 3 returns
            // UiConstants.ivw unchanged.
            string text = UiConstants.ivw;
            if (CoreConstantes.db_type == 2)
            {
                text = GetType2Prefix();
                return text;
            }
            if (CoreConstantes.db_type == 1)
            {
                text = GetType1Prefix();
            }
            return text;
        }

        private static string GetType1Prefix()
        {
            string result = UiConstants.ivx;
            return result;
        }

        private static string GetType2Prefix()
        {
            string result = UiConstants.ivy;
            return result;
        }
    }
}
