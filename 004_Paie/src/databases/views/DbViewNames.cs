/*
 * Supplies the fixed SQL text placed before and after a view definition. The prefix adds different
 * fragments when CoreConstantes.db_type is 2 or 1, and adds nothing extra for any other value.
 */
namespace Paie.databases.views
{
    using Paie.Core.paie;

    internal class DbViewNames
    {
        internal static string GetViewSqlPrefix()
        {
            string sql = UiConstants.z04;
            if ((CoreConstantes.db_type == 2))
            {
                sql = sql + UiConstants.A04;
                sql = sql + UiConstants.B04;
            }
            else if ((CoreConstantes.db_type == 1))
            {
                sql = sql + UiConstants.C04;
            }
            return (sql + UiConstants.D04 + UiConstants.E04);
        }

        internal static string GetViewSqlSuffix()
        {
            return UiConstants.F04;
        }
    }
}
