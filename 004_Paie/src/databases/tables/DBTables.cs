/*
 * Two static helpers return fixed name strings from UiConstants, and
 * DbTypeNameProvider.GetDbSpecificName picks one of three of them based on the global db_type
 * setting.
 */
using System;

namespace Paie.databases.tables
{
    class TableNameProvider2
    {
        internal static string GetSchemaName()
        {
            String name = UiConstants.ua2;
            return name;
        }

        internal static string GetOwnerName()
        {
            String name = UiConstants.va2;
            return name;
        }
    }

    class DbTypeNameProvider
    {
        internal static string GetDbSpecificName()
        {
            String name = UiConstants.wa2;
            // A db_type of 2 returns GetMySqlName's value and 1 returns GetSqlServerName's value.
            // Any other value, such as 0, keeps the default read from UiConstants.wa2.
            if (Paie.Core.paie.CoreConstantes.db_type == 2)
            {
                name = GetMySqlName();
            }
            else if (Paie.Core.paie.CoreConstantes.db_type == 1)
            {
                name = GetSqlServerName();
            }
            return name;
        }

        private static string GetSqlServerName()
        {
            String name = UiConstants.xa2;
            return name;
        }

        private static string GetMySqlName()
        {
            String name = UiConstants.ya2;
            return name;
        }
    }
}
