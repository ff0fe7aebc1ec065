/*
 * Returns the primary and secondary table names, each read straight from a UiConstants value and
 * passed back unchanged.
 */
using Paie.Core.paie;
namespace Paie.databases.tables {
  class TableNames {
    internal static string GetPrimaryTableName() {
      string sql = UiConstants.PrimaryTableName;
      return sql;
    }
    internal static string GetSecondaryTableName() {
      string sql =
       UiConstants.SecondaryTableName;
      return sql;
    }
  }
}
