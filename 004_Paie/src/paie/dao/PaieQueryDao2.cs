/*
 * Fetches rows for the current société. A numeric request code chooses one of two query texts, and
 * the chosen query runs through DB with two bound values: PaieCoreGlobal.ident_Societe and a
 * cleaned filter string.
 */
using System.Collections.Generic;
using System.Data;
using Paie.Outils;
using Paie.databases;
using Paie.sql;
using Paie.statistics;

namespace Paie.paie.dao
{

	internal class PaieQueryDao2
	{
		/// <summary>
		/// Maps _req to a query: kcf and g52 each select a built query, and any other code returns
		/// the default kce unchanged.
		/// </summary>
		private string BuildQuery(int _req)
		{
			string text = UiConstants.kce;
			if (_req == UiConstants.kcf)
			{
				text = UiConstants.kcg + this.sqlFunctions.CONCAT(this.sqlFunctions.TO_VARCHAR(UiConstants.kch), UiConstants.kci, UiConstants.kcj, UiConstants.kck, UiConstants.kcl, UiConstants.a52, UiConstants.b52, UiConstants.c52, UiConstants.d52, UiConstants.e52) + UiConstants.f52;
			}
			else if (_req == UiConstants.g52)
			{
				string text2 = UiConstants.h52;
				// This query caps its rows at LicenseState.nbrSocietes through both a TOP and a
				// LIMIT fragment, and reads the count when the text is built.
				text2 += this.sqlFunctions.TOP(LicenseState.nbrSocietes);
				text2 += UiConstants.i52;
				string text3 = text2 + this.sqlFunctions.CONCAT(this.sqlFunctions.TO_VARCHAR(UiConstants.j52), UiConstants.k52, UiConstants.l52, UiConstants.m52, UiConstants.n52, UiConstants.o52, UiConstants.p52, UiConstants.q52, UiConstants.r52, UiConstants.s52) + UiConstants.t52;
				text = text3 + this.sqlFunctions.LIMIT(LicenseState.nbrSocietes) + UiConstants.u52;
			}
			return text;
		}

		internal DataTable GetSocieteData(int _ord_car, string sqlClauseWhere)
		{
			// A null filter becomes v52, so Trim and Replace below never receive null.
			sqlClauseWhere = (sqlClauseWhere ?? UiConstants.v52);
			sqlClauseWhere = sqlClauseWhere.Trim().Replace(UiConstants.w52, UiConstants.x52).Replace(UiConstants.y52, UiConstants.z52);
			// After trimming and the two replacements in sequence, the filter is wrapped between
			// A52 and B52 and then bound as the second parameter.
			sqlClauseWhere = UiConstants.A52 + sqlClauseWhere + UiConstants.B52;
			string text = this.BuildQuery(_ord_car);
			string query_SELECT_IDENT_SOCIETE_LIB = UiConstants.C52;
			Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
			// Parameters are keyed by position: num++ gives 1 to the société identifier and 2 to
			// the filter.
			int num = 1;
			dictionary.Add(num++, new DBParametre(UiConstants.D52, PaieCoreGlobal.ident_Societe));
			dictionary.Add(num++, new DBParametre(UiConstants.E52, sqlClauseWhere));
			return this.db.getResults(text, query_SELECT_IDENT_SOCIETE_LIB, dictionary);
		}

		private DB db = new DB();

		private Fonctions_SQL sqlFunctions = new Fonctions_SQL();
	}
}
