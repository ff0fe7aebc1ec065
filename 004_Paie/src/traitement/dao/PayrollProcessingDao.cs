/*
 * Loads payroll rows for an exercice, writes edited rows back, and opens the payroll period of an
 * exercice that is not closed; the class extends PETDAO. GetPayrollData builds a nested SELECT
 * that reuses ProcessingQueryDao.queryText, caps rows with LicenseState.nbrSalaries and binds a
 * cleaned filter as its one parameter. ProcessPayroll checks PeriodeInfos and hands off to
 * OpenPayrollPeriod. That method shows a loading form and prepares one shared parameter
 * dictionary. It then runs a fixed sequence of base updates and statements, some gated by
 * PaieCoreGlobal flags, and ends with a status check before closing the form.
 */
using Paie.Outils;
using Paie.databases;
using Paie.Core.paie;
using Paie.Core.paie.utils;
using Paie.prints.jobs;
using Paie.personnel.dao;
using Paie.societe.modele;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Tools.dao;
using Paie;
using Paie.statistics;

namespace Paie.traitement.dao
{

	internal class PayrollProcessingDao : PETDAO
	{
		internal DataSet GetPayrollData(int _idExercice, string calculTous)
		{
			// A null filter becomes TR1. It is then trimmed, passed through two replacements in
			// turn and wrapped in YR1 and ZR1 before being bound as the single parameter jxp.
			calculTous = (calculTous ?? UiConstants.TR1);
			calculTous = calculTous.Trim().Replace(UiConstants.UR1, UiConstants.VR1).Replace(UiConstants.WR1, UiConstants.XR1);
			calculTous = UiConstants.YR1 + calculTous + UiConstants.ZR1;
			string text2 = UiConstants.jxd + this.sqlFunctions.CONCAT(UiConstants.jxe, UiConstants.jxf, UiConstants.jxg, UiConstants.jxh, UiConstants.jxi, UiConstants.jxj, UiConstants.jxk, UiConstants.jxl, UiConstants.aS1, UiConstants.bS1) + UiConstants.cS1;
			text2 += this.sqlFunctions.CONCAT(UiConstants.dS1, UiConstants.eS1, UiConstants.fS1, UiConstants.gS1, UiConstants.hS1, UiConstants.iS1, UiConstants.jS1, UiConstants.kS1, UiConstants.lS1, UiConstants.mS1) + UiConstants.nS1;
			text2 = text2 + this.sqlFunctions.CONCAT(UiConstants.oS1, UiConstants.pS1, UiConstants.qS1, UiConstants.rS1, UiConstants.sS1, UiConstants.tS1, UiConstants.uS1, UiConstants.vS1, UiConstants.wS1, UiConstants.xS1) + UiConstants.yS1;
			// queryText is a static field filled by ProcessingQueryDao's static constructor, and
			// accessing the field runs that constructor first, so the text is ready when read
			// here.
			text2 = text2 + ProcessingQueryDao.queryText + UiConstants.zS1;
			// _idExercice appears twice in this segment, and its TOP and LIMIT both use
			// LicenseState.nbrSalaries; text4 adds one more LIMIT with the same count.
			string text3 = UiConstants.DS1 + _idExercice + UiConstants.ES1 + this.sqlFunctions.TOP(LicenseState.nbrSalaries) + UiConstants.FS1 + _idExercice + UiConstants.IS1 + this.sqlFunctions.LIMIT(LicenseState.nbrSalaries) + UiConstants.LS1;
			string text4 = this.sqlFunctions.CONCAT(UiConstants.NS1, UiConstants.OS1, UiConstants.PS1, UiConstants.QS1, UiConstants.RS1, UiConstants.SS1, UiConstants.TS1, UiConstants.US1, UiConstants.VS1, UiConstants.WS1) + UiConstants.YS1;
			text4 = text4 + this.sqlFunctions.LIMIT(LicenseState.nbrSalaries) + UiConstants.jxn;
			// The final order is BS1, a TOP with nbrSalaries, CS1, then the select (text2), the
			// exercice-filtered part (text3) and the tail (text4).
			string text5 = UiConstants.BS1 + this.sqlFunctions.TOP(LicenseState.nbrSalaries) + UiConstants.CS1 + text2 + text3 + text4;
			string text6 = UiConstants.jxo;
			Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
			int num = 1;
			dictionary.Add(num++, new DBParametre(UiConstants.jxp, calculTous));
			return this.db.getResults_DataSet(text5, text6, dictionary);
		}

		internal void SetSocieteRows(DataSet _ds, string calculTous)
		{
			// When calculTous does not equal jxq, every row of the first table gets the current
			// ident_Societe in column jxr. A failure on one row is logged, and the loop goes on to
			// the next row. calculTous must not be null, because ToString is called on it.
			if (!calculTous.ToString().Equals(UiConstants.jxq))
			{
				int i = 0;
				while (i < _ds.Tables[0].Rows.Count)
				{
					try
					{
						_ds.Tables[0].Rows[i][UiConstants.jxr] = PaieCoreGlobal.ident_Societe;
					}
					catch (Exception ex)
					{
						SYS_LOG_Modele.tracerException(ex);
					}
					i++;
				}
			}
			// The update runs in both cases, so rows are saved even when no identifier was
			// assigned.
			this.db.updateDataSet(_ds, this.tableName, UiConstants.jxs);
		}

		internal void ProcessPayroll(int _idExercice)
		{
			// PeriodeInfos is built from the id, and for a closed exercice the call has no effect.
			PeriodeInfos exercice = new PeriodeInfos(_idExercice);
			if (exercice != null && !exercice.IsClosed)
			{
				this.OpenPayrollPeriod(_idExercice, exercice);
			}
		}

		private void OpenPayrollPeriod(int _idExercice, PeriodeInfos exercice)
		{
			LoadingForm loadingForm = new LoadingForm();
			loadingForm.mod_formulaire = UiConstants.jxt;
			loadingForm.Show();
			loadingForm.startProcess();
			PersonnelDao2.a(_idExercice);
			Fonctions_SQL fonctions_SQL = new Fonctions_SQL();
			ParameterCatalog catalog = new ParameterCatalog();
			ParameterItem item = catalog.CreateItemEleven();
			ParameterItem item2 = catalog.CreateItemSeventeen();
			ParameterItem item3 = catalog.CreateItemEighteen();
			Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
			// One dictionary holds fifteen parameters keyed 1 to 15 in insertion order, and every
			// statement below receives the same set. Key 3 is either aT1 with 1 or bT1 with 0, so
			// later keys do not shift. Since ProcessPayroll calls this method only for an exercice
			// that is not closed, on that path key 3 carries bT1 with 0.
			int num = 1;
			dictionary.Add(num++, new DBParametre(UiConstants.jxu, PaieCoreGlobal.ident_Societe));
			dictionary.Add(num++, new DBParametre(UiConstants.jxv, _idExercice));
			if (exercice != null && exercice.IsClosed)
			{
				dictionary.Add(num++, new DBParametre(UiConstants.aT1, 1));
			}
			else
			{
				dictionary.Add(num++, new DBParametre(UiConstants.bT1, 0));
			}
			dictionary.Add(num++, new DBParametre(UiConstants.cT1, UiConstants.dT1));
			dictionary.Add(num++, new DBParametre(UiConstants.eT1, UiConstants.fT1));
			dictionary.Add(num++, new DBParametre(UiConstants.gT1, 1));
			dictionary.Add(num++, new DBParametre(UiConstants.hT1, item.Id));
			dictionary.Add(num++, new DBParametre(UiConstants.iT1, item2.Id));
			dictionary.Add(num++, new DBParametre(UiConstants.jT1, item3.Id));
			dictionary.Add(num++, new DBParametre(UiConstants.kT1, 1));
			dictionary.Add(num++, new DBParametre(UiConstants.lT1, 3));
			dictionary.Add(num++, new DBParametre(UiConstants.mT1, 2));
			dictionary.Add(num++, new DBParametre(UiConstants.nT1, (int)UiConstants.oT1));
			dictionary.Add(num++, new DBParametre(UiConstants.pT1, UiConstants.qT1));
			dictionary.Add(num++, new DBParametre(UiConstants.rT1, UiConstants.sT1));
			string sqlUpdateVarSsi_ONE_ONE_backup = UiConstants.tT1;
			// PaieCoreGlobal.sisUMGCong is passed into this base update and also gates the extra
			// uT1 statement right after it.
			base.updPET_OnOpenSsiVar0(_idExercice, dictionary, sqlUpdateVarSsi_ONE_ONE_backup, PaieCoreGlobal.sisUMGCong);
			if (PaieCoreGlobal.sisUMGCong)
			{
				string text = UiConstants.uT1;
				this.db.executeNonQuery(text, dictionary, sqlUpdateVarSsi_ONE_ONE_backup, 0);
			}
			base.updPET_OnOpenSsiVarINTLOG1(_idExercice, dictionary, sqlUpdateVarSsi_ONE_ONE_backup);
			base.updPET_OnOpenSsiVar2(_idExercice, dictionary, sqlUpdateVarSsi_ONE_ONE_backup);
			// When s_MGPrt is true, vT1, xT1 and yT1 run in that order; when it is false, only wT1
			// runs in their place.
			if (PaieCoreGlobal.s_MGPrt)
			{
				string text = UiConstants.vT1;
				this.db.executeNonQuery(text, dictionary, sqlUpdateVarSsi_ONE_ONE_backup, 0);
			}
			else
			{
				string text = UiConstants.wT1;
				this.db.executeNonQuery(text, dictionary, sqlUpdateVarSsi_ONE_ONE_backup, 0);
			}
			if (PaieCoreGlobal.s_MGPrt)
			{
				string text = UiConstants.xT1;
				this.db.executeNonQuery(text, dictionary, sqlUpdateVarSsi_ONE_ONE_backup, 0);
			}
			if (PaieCoreGlobal.s_MGPrt)
			{
				string text = UiConstants.yT1;
				this.db.executeNonQuery(text, dictionary, sqlUpdateVarSsi_ONE_ONE_backup, 0);
			}
			// Five constants are joined into one statement, which runs unconditionally after the
			// flag-gated ones.
			string text2 = UiConstants.zT1 + UiConstants.AT1 + UiConstants.BT1 + UiConstants.CT1 + UiConstants.DT1;
			this.db.executeNonQuery(text2, dictionary, sqlUpdateVarSsi_ONE_ONE_backup, 0);
			long lid_MGPOi = 0L;
			int lIDMGPEX = _idExercice;
			// The status check runs after all updates, with 0 as its first argument and the
			// exercice id as its second.
			base.controle_PaieET_statut(lid_MGPOi, lIDMGPEX);
			loadingForm.Close();
		}

		private DB db = new DB();

		private Fonctions_SQL sqlFunctions = new Fonctions_SQL();

		private string tableName = UiConstants.ET1;
	}
}
