/*
 * Builds one SQL statement that limits its result to a single row. A db_type-specific fragment
 * follows the opening constant, and the rest of the text is shared by all types.
 */
using Paie.Core.paie;
using Paie.Outils;
namespace Paie.databases.views
{
    internal class TopLimitViewSql
    {
        internal static string GetTopLimitSql()
        {
            Fonctions_SQL fonctions_SQL = new Fonctions_SQL();
            string text = UiConstants.kdo;
            if (CoreConstantes.db_type == 2)
            {
                text += UiConstants.kdp;
                text += UiConstants.a82;
            }
            else if (CoreConstantes.db_type == 1)
            {
                text += UiConstants.b82;
            }
            text += UiConstants.c82;
            // TOP and LIMIT are both called with 1 and placed at separate positions in the text,
            // each emitted by Fonctions_SQL.
            text += fonctions_SQL.TOP(1L);
            text += UiConstants.d82;
            text += fonctions_SQL.LIMIT(1L);
            text += UiConstants.e82;
            return text + UiConstants.f82;
        }
    }
}
