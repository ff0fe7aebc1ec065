/*
 * Produces the SQL text for a view and, separately, its name. The text is tz1, then a
 * db_type-dependent middle, then xz1 and yz1.
 */
using Paie.Core.paie;
using Paie.Outils;
namespace Paie.databases.views
{
    internal class ViewSqlBuilder
    {
        internal static string GetViewSql()
        {
            Fonctions_SQL fonctions_SQL = new Fonctions_SQL();
            string text = UiConstants.tz1;
            // For db_type values other than 1 or 2 the middle is empty, and only the shared
            // opening and ending remain.
            if (CoreConstantes.db_type == 2)
            {
                text += UiConstants.uz1;
                text += UiConstants.vz1;
            }
            else if (CoreConstantes.db_type == 1)
            {
                text += UiConstants.wz1;
            }
            text += UiConstants.xz1;
            return text + UiConstants.yz1;
        }

        internal static string GetViewName()
        {
            string result = UiConstants.zz1;
            return result;
        }
    }
}
