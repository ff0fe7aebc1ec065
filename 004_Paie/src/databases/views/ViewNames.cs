/*
 * Returns the fixed view name string held in UiConstants.Lz3.
 */
using System;

namespace Paie.databases.views
{
    class ViewNames
    {
        internal static String GetViewName()
        {
            String SQL = UiConstants.Lz3;
            return SQL;
        }
    }
}
