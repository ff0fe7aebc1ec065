/*
 * Picks a database-dependent string from UiConstants according to CoreConstantes.db_type, with one
 * fallback value for every other type.
 */
using Paie.Core.paie;
using Paie.Outils;

namespace Paie.databases.tables
{
    internal class DbSpecificNameProvider
    {

        internal static string GetDbSpecificName()
        {
            // db_type 2 is tested before 1; any other value, such as 0 or a negative, yields nfo.
            string query = CoreConstantes.db_type == 2 ? GetNameForDbType2() : CoreConstantes.db_type == 1 ? GetNameForDbType1() : UiConstants.nfo;
            return query;
        }

        private static string GetNameForDbType1()
        {
            string query1 = UiConstants.nfp;
            return query1;
        }

        private static string GetNameForDbType2()
        {
            string query1 = UiConstants.nfq;
            return query1;
        }

    }

}
