/*
 * Runs the company-scoped SQL steps of a payroll import or export through the DB wrapper: a bulk
 * insert of a DataTable, purges, figure and cumulative updates, archiving, and reads of company
 * settings and rows. Every statement text comes from UiConstants, often spliced with the
 * Fonctions_SQL helpers TOP, LIMIT and CONCAT so that one template carries several dialect forms.
 * Most write methods bind PaieCoreGlobal.ident_Societe as a parameter and run their statements in
 * a fixed sequence over one parameter dictionary. The reads go through the shared db field, and
 * three of them put the company id directly into the SQL text.
 */
using Paie.Core.paie;
using Paie.Outils;
using Paie.databases;
using System;
using System.Collections.Generic;
using System.Data;
namespace Paie.importExport.dao {
  class ImportExportDao {
    /// <summary>
    /// Shared DB wrapper and SQL-fragment helper. Every write method from ExecuteForSociete to
    /// ArchiveYearlyRecords declares its own local DB, so only InsertTable, the read methods and
    /// StampDataSetSociete use this field. sqlFunctions is used by each method that splices TOP,
    /// LIMIT or CONCAT.
    /// </summary>
    DB db = new DB(); Fonctions_SQL sqlFunctions = new Fonctions_SQL();
    /// <summary>
    /// Hands the whole DataTable to db.insert under the fixed import table name; the target company
    /// is the idSoc argument, not PaieCoreGlobal.ident_Societe as in the other methods.
    /// </summary>
    internal void InsertTable(DataTable dt, int idSoc) {
      string tableName = UiConstants.ImportTableName; db.insert(dt, tableName, idSoc);
    }
    /// <summary>
    /// Runs one fixed statement with an empty parameter dictionary, so the SQL text cannot rely on
    /// any bound value.
    /// </summary>
    internal void ExecuteForSociete() {
      string sql = UiConstants.ExecuteForSocieteSql;
      DB db = new DB();
      string query = UiConstants.ExecuteForSocieteQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      db.executeNonQuery(sql, parameters, query, 0);
    }
    /// <summary>
    /// Three statements run in order: the plain first one, the plain second one, then the
    /// TOP/LIMIT-built one, all bound to the company id through one shared dictionary.
    /// </summary>
    internal void PurgeSocieteData() {
      string sqlFirst =
        UiConstants.PurgeSocieteFirstSql;
      string sqlSecond =
        UiConstants.PurgeSocieteSecondSql;
      // Both TOP(1) and LIMIT(1) are spliced in, each at its own point between the fragments, and
      // whatever the helper returns is pasted verbatim; the same pattern recurs in the builders
      // below.
      string sql =
        UiConstants.PurgeSocieteSqlStart
        + sqlFunctions.TOP(1) + UiConstants.PurgeSocieteSqlMiddle +
        sqlFunctions.LIMIT(1) + UiConstants.PurgeSocieteSqlEnd;
      DB db = new DB();
      string query = UiConstants.PurgeSocieteQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      // Only key 2 is filled, with the company id read at call time; the same dictionary serves
      // all three statements.
      parameters.Add(2, new DBParametre(
        UiConstants.PurgeSocieteParameter, PaieCoreGlobal.ident_Societe));
      // Each statement is a separate executeNonQuery call in this fixed order, so if one call
      // throws, the calls after it are not reached.
      db.executeNonQuery(sqlFirst, parameters, query, 0);
      db.executeNonQuery(sqlSecond, parameters, query, 0);
      db.executeNonQuery(sql, parameters, query, 0);
    }
    internal void UpdateMainFigures() {
      // A single statement is built from the start fragment, TOP(1), a ten-argument CONCAT over
      // MainFiguresConcat1 to 10, LIMIT(1) and the end fragment. CONCAT receives the fragments in
      // the order 1 to 10, so reordering them changes the combined expression.
      string sql =
        UiConstants.MainFiguresSqlStart
        + sqlFunctions.TOP(1) + UiConstants.MainFiguresBeforeConcat
        + sqlFunctions.CONCAT(
          UiConstants.MainFiguresConcat1, UiConstants.MainFiguresConcat2,
          UiConstants.MainFiguresConcat3, UiConstants.MainFiguresConcat4,
          UiConstants.MainFiguresConcat5, UiConstants.MainFiguresConcat6,
          UiConstants.MainFiguresConcat7, UiConstants.MainFiguresConcat8,
          UiConstants.MainFiguresConcat9, UiConstants.MainFiguresConcat10)
        + UiConstants.MainFiguresAfterConcat
        + sqlFunctions.LIMIT(1) + UiConstants.MainFiguresSqlEnd;
      DB db = new DB();
      string query = UiConstants.MainFiguresQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      parameters.Add(2, new DBParametre(
        UiConstants.MainFiguresParameter, PaieCoreGlobal.ident_Societe));
      db.executeNonQuery(sql, parameters, query, 0);
    }
    internal void UpdateSecondaryFigures() {
      // Same shape as UpdateMainFigures, with the SecondaryFigures fragments and parameter name;
      // the company id again sits at key 2.
      string sql =
        UiConstants.SecondaryFiguresSqlStart
        + sqlFunctions.TOP(1) + UiConstants.SecondaryFiguresBeforeConcat
        + sqlFunctions.CONCAT(
          UiConstants.SecondaryFiguresConcat1, UiConstants.SecondaryFiguresConcat2,
          UiConstants.SecondaryFiguresConcat3, UiConstants.SecondaryFiguresConcat4,
          UiConstants.SecondaryFiguresConcat5, UiConstants.SecondaryFiguresConcat6,
          UiConstants.SecondaryFiguresConcat7, UiConstants.SecondaryFiguresConcat8,
          UiConstants.SecondaryFiguresConcat9, UiConstants.SecondaryFiguresConcat10)
        + UiConstants.SecondaryFiguresAfterConcat
        + sqlFunctions.LIMIT(1) + UiConstants.SecondaryFiguresSqlEnd;
      DB db = new DB();
      string query = UiConstants.SecondaryFiguresQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      parameters.Add(2, new DBParametre(
        UiConstants.SecondaryFiguresParameter, PaieCoreGlobal.ident_Societe));
      db.executeNonQuery(sql, parameters, query, 0);
    }
    /// <summary>
    /// Two statements run in order: the plain first one, then the TOP/LIMIT-built one. Both are
    /// bound to the company id at key 2.
    /// </summary>
    internal void DeleteOldRecords() {
      string sqlFirst =
        UiConstants.DeleteOldFirstSql;
      string sql =
        UiConstants.DeleteOldSqlStart
        + sqlFunctions.TOP(1) + UiConstants.DeleteOldSqlMiddle +
        sqlFunctions.LIMIT(1) + UiConstants.DeleteOldSqlEnd;
      DB db = new DB();
      string query = UiConstants.DeleteOldQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      parameters.Add(2, new DBParametre(
        UiConstants.DeleteOldParameter, PaieCoreGlobal.ident_Societe));
      db.executeNonQuery(sqlFirst, parameters, query, 0);
      db.executeNonQuery(sql, parameters, query, 0);
    }
    /// <summary>
    /// Same two-step pattern as DeleteOldRecords, with the DeleteArchived fragments: the plain
    /// statement first, then the TOP/LIMIT-built one.
    /// </summary>
    internal void DeleteArchivedRecords() {
      string sqlFirst =
        UiConstants.DeleteArchivedFirstSql;
      string sql =
        UiConstants.DeleteArchivedSqlStart
        + sqlFunctions.TOP(1) + UiConstants.DeleteArchivedSqlMiddle +
        sqlFunctions.LIMIT(1) + UiConstants.DeleteArchivedSqlEnd;
      DB db = new DB();
      string query = UiConstants.DeleteArchivedQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      parameters.Add(2, new DBParametre(
        UiConstants.DeleteArchivedParameter, PaieCoreGlobal.ident_Societe));
      db.executeNonQuery(sqlFirst, parameters, query, 0);
      db.executeNonQuery(sql, parameters, query, 0);
    }
    /// <summary>
    /// Runs the plain first statement before the CONCAT-built one, which uses the same TOP,
    /// ten-part CONCAT and LIMIT layout as UpdateMainFigures; both share the company id at key 2.
    /// </summary>
    internal void RefreshCumulatives() {
      string sqlFirst =
        UiConstants.CumulativesFirstSql;
      string sql =
        UiConstants.CumulativesSqlStart
        + sqlFunctions.TOP(1) + UiConstants.CumulativesBeforeConcat
        + sqlFunctions.CONCAT(
          UiConstants.CumulativesConcat1, UiConstants.CumulativesConcat2,
          UiConstants.CumulativesConcat3, UiConstants.CumulativesConcat4,
          UiConstants.CumulativesConcat5, UiConstants.CumulativesConcat6,
          UiConstants.CumulativesConcat7, UiConstants.CumulativesConcat8,
          UiConstants.CumulativesConcat9, UiConstants.CumulativesConcat10)
        + UiConstants.CumulativesAfterConcat
        + sqlFunctions.LIMIT(1) + UiConstants.CumulativesSqlEnd;
      DB db = new DB();
      string query = UiConstants.CumulativesQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      parameters.Add(2, new DBParametre(
        UiConstants.CumulativesParameter, PaieCoreGlobal.ident_Societe));
      db.executeNonQuery(sqlFirst, parameters, query, 0);
      db.executeNonQuery(sql, parameters, query, 0);
    }
    internal void UpdateRateSettings() {
      // Unlike the other builders, this one uses no TOP or LIMIT. Two separate ten-part CONCAT
      // calls sit between the start, middle and end fragments, giving one statement with two
      // combined expressions.
      string sql =
        UiConstants.RateSettingsSqlStart
        + sqlFunctions.CONCAT(
          UiConstants.RateSettingsFirstConcat1, UiConstants.RateSettingsFirstConcat2,
          UiConstants.RateSettingsFirstConcat3, UiConstants.RateSettingsFirstConcat4,
          UiConstants.RateSettingsFirstConcat5, UiConstants.RateSettingsFirstConcat6,
          UiConstants.RateSettingsFirstConcat7, UiConstants.RateSettingsFirstConcat8,
          UiConstants.RateSettingsFirstConcat9, UiConstants.RateSettingsFirstConcat10)
        + UiConstants.RateSettingsSqlMiddle
        + sqlFunctions.CONCAT(
          UiConstants.RateSettingsSecondConcat1, UiConstants.RateSettingsSecondConcat2,
          UiConstants.RateSettingsSecondConcat3, UiConstants.RateSettingsSecondConcat4,
          UiConstants.RateSettingsSecondConcat5, UiConstants.RateSettingsSecondConcat6,
          UiConstants.RateSettingsSecondConcat7, UiConstants.RateSettingsSecondConcat8,
          UiConstants.RateSettingsSecondConcat9, UiConstants.RateSettingsSecondConcat10)
        + UiConstants.RateSettingsSqlEnd;
      DB db = new DB();
      string query = UiConstants.RateSettingsQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      parameters.Add(2, new DBParametre(
        UiConstants.RateSettingsParameter, PaieCoreGlobal.ident_Societe));
      db.executeNonQuery(sql, parameters, query, 0);
    }
    internal void ResetSocieteFlags() {
      // A single statement with the company id bound at key 2.
      string sql = UiConstants.ResetFlagsSql;
      DB db = new DB();
      string query = UiConstants.ResetFlagsQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      parameters.Add(2, new DBParametre(
        UiConstants.ResetFlagsParameter, PaieCoreGlobal.ident_Societe));
      db.executeNonQuery(sql, parameters, query, 0);
    }
    /// <summary>
    /// Binds sixteen values and runs two statements over them, first then second, both receiving
    /// the same dictionary.
    /// </summary>
    internal void InsertPayrollRecord(
      long idLigne, string codeRubrique, int nombrePeriode,
      int valeur1, int valeur2, int valeur3, int valeur4,
      double seuil, DateTime dateDebut, DateTime dateFin, int ordre,
      DateTime dateCreation, double baseMajoree,
      double tauxCalcul, DateTime dateEffet) {
      string sqlFirst =
        UiConstants.InsertPayrollFirstSql;
      string sqlSecond =
        UiConstants.InsertPayrollSecondSql;
      DB db = new DB();
      string query = UiConstants.InsertPayrollQuery;
      // Keys count up from 1 in the order of the Add calls below, not the order of the method's
      // parameters: societe 1, codeRubrique 2, idLigne 3, nombrePeriode 4, valeur2 5, valeur1 6,
      // valeur3 7, valeur4 8, seuil 9, dateDebut 10, dateEffet 11, dateFin 12, ordre 13,
      // dateCreation 14, tauxCalcul 15, baseMajoree 16.
      int index = 1;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollSocieteParameter,
        PaieCoreGlobal.ident_Societe));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollCodeParameter,
        codeRubrique));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollIdParameter,
        idLigne));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollPeriodParameter,
        nombrePeriode));
      // valeur2 is added before valeur1, so it takes key 5 and valeur1 takes key 6; moving any Add
      // shifts the key of every Add after it.
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollValue2Parameter,
        valeur2));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollValue1Parameter,
        valeur1));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollValue3Parameter,
        valeur3));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollValue4Parameter,
        valeur4));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollThresholdParameter,
        seuil));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollStartDateParameter,
        dateDebut));
      // dateEffet takes key 11, ahead of dateFin at key 12, even though dateFin comes first in the
      // method signature.
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollEffectiveDateParameter,
        dateEffet));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollEndDateParameter,
        dateFin));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollOrderParameter,
        ordre));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollCreationDateParameter,
        dateCreation));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollRateParameter,
        tauxCalcul));
      parameters.Add(index++, new DBParametre(UiConstants.InsertPayrollBaseParameter,
        baseMajoree));
      // The first statement completes before the second starts; if it throws, the second is never
      // run.
      db.executeNonQuery(
        sqlFirst, parameters, query, 0);
      db.executeNonQuery(
        sqlSecond, parameters, query, 0);
    }
    internal void SetDefaultDaysCount() {
      // Binds the company id at key 1 and PaieCoreGlobal.s_nbJrCgM_dflt at key 2, both read at
      // call time, then runs one statement.
      string sql = UiConstants.DefaultDaysSql;
      DB db = new DB();
      string query = UiConstants.DefaultDaysQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      int index = 1;
      parameters.Add(index++, new DBParametre(UiConstants.DefaultDaysSocieteParameter,
        PaieCoreGlobal.ident_Societe));
      parameters.Add(index++, new DBParametre(UiConstants.DefaultDaysCountParameter,
        PaieCoreGlobal.s_nbJrCgM_dflt));
      db.executeNonQuery(sql, parameters, query, 0);
    }
    /// <summary>
    /// Four statements run in order: first, second, third, then the combined one. All share the
    /// company id at key 2 and a cutoff date at key 3.
    /// </summary>
    internal void PurgeOlderRecords() {
      string sqlFirst = UiConstants.PurgeOlderFirstSql;
      string sqlSecond =
        UiConstants.PurgeOlderSecondSqlStart
        + sqlFunctions.TOP(1) + UiConstants.PurgeOlderSecondSqlMiddle +
        sqlFunctions.LIMIT(1) + UiConstants.PurgeOlderSecondSqlEnd;
      string sqlThird =
        UiConstants.PurgeOlderThirdSqlStart
        + sqlFunctions.TOP(1) + UiConstants.PurgeOlderThirdSqlMiddle +
        sqlFunctions.LIMIT(1) + UiConstants.PurgeOlderThirdSqlEnd;
      // Six TOP(1)/LIMIT(1) pairs alternate between thirteen fragments, with each TOP placed
      // before its LIMIT. Adding or removing a fragment must keep that alternation, or a limit
      // lands in the wrong place.
      string sql =
        UiConstants.PurgeOlderCombinedSql1
        + sqlFunctions.TOP(1) + UiConstants.PurgeOlderCombinedSql2
        + sqlFunctions.LIMIT(1) + UiConstants.PurgeOlderCombinedSql3
        + sqlFunctions.TOP(1) + UiConstants.PurgeOlderCombinedSql4
        + sqlFunctions.LIMIT(1) + UiConstants.PurgeOlderCombinedSql5
        + sqlFunctions.TOP(1) + UiConstants.PurgeOlderCombinedSql6
        + sqlFunctions.LIMIT(1) + UiConstants.PurgeOlderCombinedSql7
        + sqlFunctions.TOP(1) + UiConstants.PurgeOlderCombinedSql8
        + sqlFunctions.LIMIT(1) + UiConstants.PurgeOlderCombinedSql9
        + sqlFunctions.TOP(1) + UiConstants.PurgeOlderCombinedSql10
        + sqlFunctions.LIMIT(1) + UiConstants.PurgeOlderCombinedSql11
        + sqlFunctions.TOP(1) + UiConstants.PurgeOlderCombinedSql12
        + sqlFunctions.LIMIT(1) + UiConstants.PurgeOlderCombinedSql13;
      DB db = new DB();
      string query = UiConstants.PurgeOlderQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      parameters.Add(2, new DBParametre(
        UiConstants.PurgeOlderSocieteParameter, PaieCoreGlobal.ident_Societe));
      // The cutoff is midnight on 1 January of UiConstants.PurgeOlderYear: a year value Y gives
      // new DateTime(Y, 1, 1). A year outside 1 to 9999 makes the constructor throw
      // ArgumentOutOfRangeException before any statement runs.
      parameters.Add(3, new DBParametre(
        UiConstants.PurgeOlderDateParameter,
        new DateTime(UiConstants.PurgeOlderYear, 1, 1)));
      db.executeNonQuery(sqlFirst, parameters, query, 0);
      db.executeNonQuery(sqlSecond, parameters, query, 0);
      db.executeNonQuery(sqlThird, parameters, query, 0);
      db.executeNonQuery(sql, parameters, query, 0);
    }
    internal void ArchiveYearlyRecords() {
      // The TOP/LIMIT-built statement runs before the plain second one, which is the reverse of
      // the order used by the other two-step methods.
      string sql =
        UiConstants.ArchiveYearlySqlStart
        + sqlFunctions.TOP(1) + UiConstants.ArchiveYearlySqlMiddle +
        sqlFunctions.LIMIT(1) + UiConstants.ArchiveYearlySqlEnd;
      string sqlSecond = UiConstants.ArchiveYearlySecondSql;
      DB db = new DB();
      string query = UiConstants.ArchiveYearlyQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      // Key 1 is the company id, and keys 2 to 6 are 1 January of ArchiveYearlyYear1 to
      // ArchiveYearlyYear5, in that order; both statements receive all six.
      int index = 1;
      parameters.Add(index++, new DBParametre(UiConstants.ArchiveYearlySocieteParameter,
        PaieCoreGlobal.ident_Societe));
      parameters.Add(index++, new DBParametre(UiConstants.ArchiveYearlyDateParameter1,
        new DateTime(UiConstants.ArchiveYearlyYear1, 1, 1)));
      parameters.Add(index++, new DBParametre(UiConstants.ArchiveYearlyDateParameter2,
        new DateTime(UiConstants.ArchiveYearlyYear2, 1, 1)));
      parameters.Add(index++, new DBParametre(UiConstants.ArchiveYearlyDateParameter3,
        new DateTime(UiConstants.ArchiveYearlyYear3, 1, 1)));
      parameters.Add(index++, new DBParametre(UiConstants.ArchiveYearlyDateParameter4,
        new DateTime(UiConstants.ArchiveYearlyYear4, 1, 1)));
      parameters.Add(index++, new DBParametre(UiConstants.ArchiveYearlyDateParameter5,
        new DateTime(UiConstants.ArchiveYearlyYear5, 1, 1)));
      db.executeNonQuery(sql, parameters, query, 0);
      db.executeNonQuery(sqlSecond, parameters, query, 0);
    }
    internal string GetSocieteSettingValue() {
      // Returns this default when the query gives no table or no rows. Otherwise it returns the
      // first row's column value, turned into text by string.Concat, which yields an empty string
      // for null and for DBNull.
      string date = UiConstants.SocieteSettingDefault;
      string sql_select = UiConstants.SocieteSettingSql;
      string query = UiConstants.SocieteSettingQuery;
      Dictionary<int,DBParametre> parameters = new Dictionary<int,DBParametre>();
      // The company id is bound at key 1 here, unlike the key 2 used by most write methods.
      parameters.Add(1, new DBParametre(
        UiConstants.SocieteSettingParameter, PaieCoreGlobal.ident_Societe));
      // getResults sits outside the try, so a failure there propagates to the caller. Only errors
      // while reading the row, such as a missing column, are swallowed and leave the default in
      // place.
      DataTable dt = db.getResults(sql_select, query, parameters);
      try {
        if (!(dt == null || dt.Rows.Count <= 0)) {
          date = string.Concat(dt.Rows[0][UiConstants.SocieteSettingColumn]);
        }
      }
      catch (Exception) {
      }
      return date;
    }
    internal DataTable GetSocieteRows() {
      // The company id is concatenated into the SQL text between two fragments rather than bound,
      // so the parameter dictionary passed along stays empty.
      string sql_select = UiConstants.SocieteRowsSqlStart
        + PaieCoreGlobal.ident_Societe +
      UiConstants.SocieteRowsSqlEnd;
      string query = UiConstants.SocieteRowsQuery;
      Dictionary<int,DBParametre> parameters = new Dictionary<int,DBParametre>();
      DataTable dt = db.getResults(sql_select, query, parameters);
      return dt;
    }
    internal DataTable GetRowsByKey(long idBulletin) {
      // The company id goes into the SQL text, while idBulletin is bound at the key held by
      // UiConstants.RowsByKeyParameterIndex, cast to int.
      string sql_select = UiConstants.RowsByKeySqlStart
        + PaieCoreGlobal.ident_Societe +
      UiConstants.RowsByKeySqlEnd;
      string query = UiConstants.RowsByKeyQuery;
      Dictionary<int,DBParametre> parameters = new Dictionary<int,DBParametre>();
      parameters.Add((int)UiConstants.RowsByKeyParameterIndex, new DBParametre(
        UiConstants.RowsByKeyParameter, idBulletin));
      DataTable dt = db.getResults(sql_select, query, parameters);
      return dt;
    }
    internal System.Data.DataSet GetSocieteDataSet() {
      // Uses the same text-built company filter as GetSocieteRows, but reads through
      // getResults_DataSet and returns a whole DataSet.
      string sql_select = UiConstants.SocieteDataSetSqlStart
        + PaieCoreGlobal.ident_Societe +
      UiConstants.SocieteDataSetSqlEnd;
      string query = UiConstants.SocieteDataSetQuery;
      Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
      DataSet dt = db.getResults_DataSet(sql_select, query, parameters);
      return dt;
    }
    /// <summary>
    /// Writes the current company id into StampSocieteColumn of every row of the first table,
    /// unless tableName equals StampSkippedTableName. It then calls updateDataSet in both cases, so
    /// the skip case still goes through the save.
    /// </summary>
    internal void StampDataSetSociete(
      DataSet dsModelesImpressionFicheSalaire, string tableName) {
      // Calling ToString on a null tableName throws before any row is touched or saved.
      bool isNotEmptyDb = !tableName.ToString().Equals(
        UiConstants.StampSkippedTableName);
      if (isNotEmptyDb) {
        for (int i = 0; i < dsModelesImpressionFicheSalaire.Tables[0].Rows.Count; i++) {
          // A failure on one row is logged through SYS_LOG_Modele.tracerException and the loop
          // moves on, so that row stays unstamped but the save still happens.
          try {
            dsModelesImpressionFicheSalaire.Tables[0].Rows[i][
              UiConstants.StampSocieteColumn] = PaieCoreGlobal.ident_Societe;
          }
          catch (Exception ex) {
            Outils.SYS_LOG_Modele.tracerException(ex);
          }
        }
      }
      db.updateDataSet(dsModelesImpressionFicheSalaire, UiConstants.StampUpdateTableName,
        UiConstants.StampUpdateSql);
    }
  }
}
