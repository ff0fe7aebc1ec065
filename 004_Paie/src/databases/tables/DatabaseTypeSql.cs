/*
 * Returns the SQL text for the configured database: CoreConstantes.db_type 2 and 1 each select
 * their own UiConstants string, and any other value keeps the default.
 */
using Paie.Core.paie;
using System;
namespace Paie.databases.tables {
 class DatabaseTypeSql  {
  internal static string GetSqlForDatabaseType() {
   string sql = UiConstants.DefaultDatabaseSql;
   if (CoreConstantes.db_type == 2) {
    sql = GetTypeTwoSql();
   } else if (CoreConstantes.db_type == 1) {
    sql = GetTypeOneSql();
   }
   return sql;
  }
  private static string GetTypeOneSql() {
    String sql = UiConstants.DatabaseTypeOneSql;
    return sql;
  }
  private static string GetTypeTwoSql() {
    String sql = UiConstants.DatabaseTypeTwoSql;
    return sql;
  }
 }
}
