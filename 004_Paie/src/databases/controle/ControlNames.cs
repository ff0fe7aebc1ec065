/*
 * Returns the fixed control name held in UiConstants.Qz3.
 */
namespace Paie.databases.controle
{
    class ControlNames
    {
        internal static string GetControlName()
        {
            return UiConstants.Qz3;
        }
    }
}
