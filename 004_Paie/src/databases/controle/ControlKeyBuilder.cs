/*
 * Builds one key string by joining five shared constants in a fixed order, so changing the order
 * or any of the five constants changes the key.
 */
using Paie.Core.paie;

namespace Paie.databases.controle
{
    internal class ControlKeyBuilder
    {
        internal static string BuildControlKey()
        {
            string key;
            object[] parts = new object[]
            {
                global::UiConstants.Xa5,
                global::UiConstants.Ya5,
                global::UiConstants.Za5,
                global::UiConstants.mya,
                global::UiConstants.myb
            };
            key = string.Concat(parts);
            return key;
        }
    }
}
