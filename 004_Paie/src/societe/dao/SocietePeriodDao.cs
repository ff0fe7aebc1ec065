/*
 * Reads société, period and exercice data for one exercice and writes edited DataSets back,
 * extending PERDAO. Three of the four readers first call InitPeriods, which loads the exercice's
 * rows through ExerciceDao and passes them to init_per with the société's first period day.
 * ClosePeriods runs payroll processing for the exercice before the base closing routine. Each
 * reader builds its SELECT from constants plus a ten-part CONCAT, puts _idExercice into the text
 * and passes an empty parameter dictionary.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Paie.Outils;
using Paie.databases;
using Paie;
using Paie.Core.paie;
using Paie.traitement.dao;
using System.Tools.dao;

namespace Paie.societe.dao
{
	internal class SocietePeriodDao : PERDAO
	{
		/// <summary>
		/// InitPeriods runs first, so for a positive id the periods are set up before the query;
		/// for zero or a negative id no set-up occurs, but the query still executes.
		/// </summary>
		internal DataSet GetSocieteDataSet(int _idExercice)
		{
			this.InitPeriods(_idExercice);
			string text = UiConstants.Dt1 + this.sqlFunctions.CONCAT(UiConstants.Et1, UiConstants.Ft1, UiConstants.Gt1, UiConstants.Ht1, UiConstants.It1, UiConstants.Jt1, UiConstants.Kt1, UiConstants.Lt1, UiConstants.Mt1, UiConstants.Nt1) + UiConstants.Ot1;
			string text2 = text + UiConstants.Pt1 + _idExercice + UiConstants.Qt1;
			string qUERY_SELECT_CHANGE_LOG = UiConstants.Rt1;
			Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
			// Returns a DataSet, which is the form that SaveDataSet and SaveTableRows take for
			// writing back.
			return this.db.getResults_DataSet(text2, qUERY_SELECT_CHANGE_LOG, dictionary);
		}

		internal DataTable GetSocieteTable(int _idExercice)
		{
			this.InitPeriods(_idExercice);
			string str = UiConstants.St1 + this.sqlFunctions.CONCAT(UiConstants.Tt1, UiConstants.Ut1, UiConstants.Vt1, UiConstants.Wt1, UiConstants.Xt1, UiConstants.Yt1, UiConstants.Zt1, UiConstants.jnw, UiConstants.jnx, UiConstants.jny) + UiConstants.jnz;
			string text = str + UiConstants.joa + _idExercice + UiConstants.job;
			string qUERY_SELECT_CHANGE_LOG = UiConstants.joc;
			Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
			return this.db.getResults(text, qUERY_SELECT_CHANGE_LOG, dictionary);
		}

		internal DataSet GetPeriodDataSet(int _idExercice)
		{
			this.InitPeriods(_idExercice);
			string text = UiConstants.jod + this.sqlFunctions.CONCAT(UiConstants.joe, UiConstants.jof, UiConstants.au1, UiConstants.bu1, UiConstants.cu1, UiConstants.du1, UiConstants.eu1, UiConstants.fu1, UiConstants.gu1, UiConstants.hu1) + UiConstants.iu1;
			string text2 = text + UiConstants.ju1 + _idExercice + UiConstants.ku1;
			string qUERY_SELECT_CHANGE_LOG = UiConstants.lu1;
			Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
			return this.db.getResults_DataSet(text2, qUERY_SELECT_CHANGE_LOG, dictionary);
		}

		/// <summary>
		/// Unlike the other readers, this one skips InitPeriods, so it reads exercice data without
		/// setting up periods.
		/// </summary>
		internal DataSet GetExerciceDataSet(int _idExercice)
		{
			string str = UiConstants.mu1 + this.sqlFunctions.CONCAT(UiConstants.nu1, UiConstants.ou1, UiConstants.pu1, UiConstants.qu1, UiConstants.ru1, UiConstants.su1, UiConstants.tu1, UiConstants.uu1, UiConstants.vu1, UiConstants.wu1) + UiConstants.xu1;
			string text = str + UiConstants.yu1 + _idExercice + UiConstants.zu1;
			string qUERY_SELECT_CHANGE_LOG = UiConstants.Au1;
			Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
			return this.db.getResults_DataSet(text, qUERY_SELECT_CHANGE_LOG, dictionary);
		}

		/// <summary>
		/// ProcessPayroll acts only while PeriodeInfos reports the exercice as not closed, so it is
		/// called before the base closing routine cloturPer.
		/// </summary>
		internal void ClosePeriods(int _idExercice)
		{
			PayrollProcessingDao payrollProcessingDao = new PayrollProcessingDao();
			payrollProcessingDao.ProcessPayroll(_idExercice);
			base.cloturPer(_idExercice);
		}

		/// <summary>
		/// Both save methods write to this.tableName and differ only in the constant passed as the
		/// third argument to updateDataSet.
		/// </summary>
		internal void SaveDataSet(DataSet _DS)
		{
			this.db.updateDataSet(_DS, this.tableName, UiConstants.Bu1);
		}

		internal void SaveTableRows(DataSet _DS, string _periodeDate)
		{
			this.db.updateDataSet(_DS, this.tableName, UiConstants.Du1);
		}

		internal void InitPeriods(int _idExercice)
		{
			// Ids of zero or below skip both the ExerciceDao lookup and init_per.
			if (_idExercice > 0)
			{
				ExerciceDao exerciceDao = new ExerciceDao();
				DataTable dataTable_ByIdExerice_ForInitPeriodes = exerciceDao.getDataTable_ByIdExerice_ForInitPeriodes(_idExercice);
				// PaieCoreGlobal.SOCIETE_periodeFirstDay is read at call time, so the value
				// current at that moment is used.
				base.init_per(_idExercice, dataTable_ByIdExerice_ForInitPeriodes, PaieCoreGlobal.SOCIETE_periodeFirstDay);
			}
		}

		private DB db = new DB();

		private Fonctions_SQL sqlFunctions = new Fonctions_SQL();

		private string tableName = UiConstants.Eu1;
	}
}
