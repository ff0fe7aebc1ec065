/*
 * Concatenates two fixed leading fragments, one type-specific fragment that db_type chooses
 * through two private getters, and a closing fragment.
 */
using Paie.Core.paie;
namespace Paie.databases.views
{
    internal class ViewSqlFragments
    {
        internal static string GetViewSqlFragment()
        {
            string text = UiConstants.Az1;
            text += UiConstants.Bz1;
            // With db_type 2 the result is Az1+Bz1+Ez1+Cz1, with 1 it is Az1+Bz1+Dz1+Cz1, and
            // otherwise it is Az1+Bz1+Cz1.
            if (CoreConstantes.db_type == 2)
            {
                text += GetType2Fragment();
            }
            else if (CoreConstantes.db_type == 1)
            {
                text += GetType1Fragment();
            }
            return text + UiConstants.Cz1;
        }

        private static string GetType1Fragment()
        {
            string result = UiConstants.Dz1;
            return result;
        }

        private static string GetType2Fragment()
        {
            string result = UiConstants.Ez1;
            return result;
        }
    }
}
