/*
 * Returns a view fragment whose middle depends on CoreConstantes.db_type: two pieces for 2, one
 * for 1 and none otherwise. A fixed column list comes separately from GetViewColumns.
 */
using Paie.Core.paie;
namespace Paie.databases.views
{
    internal class ViewNameFragments
    {
        internal static string GetViewFragment()
        {
            string text = UiConstants.kdh;
            if (CoreConstantes.db_type == 2)
            {
                text += UiConstants.kdi;
                text += UiConstants.kdj;
            }
            else if (CoreConstantes.db_type == 1)
            {
                text += UiConstants.kdk;
            }
            // kdl and kdm are appended for every db_type.
            text += UiConstants.kdl;
            return text + UiConstants.kdm;
        }

        internal static string GetViewColumns()
        {
            string result = UiConstants.kdn;
            return result;
        }
    }
}
