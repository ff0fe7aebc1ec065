/*
 * Runs the full état update for a month and year through EtatSqlRunner, then reads print rows. The
 * query appends the current société identifier and the month to a base query.
 */
using Paie;
using Paie.databases;
using Paie.sql;
using System.Collections.Generic;
using System.Data;

namespace Paie.prints.dao
{
	internal class PrintReportDao2
	{
		internal DataTable GetPrintData(int _mois, int _annee)
		{
			// The update runs before the select, so the rows returned reflect it.
			EtatSqlRunner.ExecuteFullEtatUpdate(_mois, _annee);
			string text = this.baseQuery + UiConstants.ivz + PaieCoreGlobal.ident_Societe + UiConstants.iwa + _mois + UiConstants.iwb;
			string qUERY_SELECT_CHANGE_LOG = UiConstants.iwc;
			Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
			return this.db.getResults(text, qUERY_SELECT_CHANGE_LOG, dictionary);
		}

		private DB db = new DB();

		private string baseQuery = UiConstants.iwd;
	}
}
