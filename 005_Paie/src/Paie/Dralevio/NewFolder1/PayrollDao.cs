/*
 * Reads payroll, staff, company and leave data and runs the SQL batches that surround a payroll
 * calculation. Each method builds SQL text from ResourceLoader fragments, sometimes splicing in
 * the current company id (PaieCoreGlobal.ident_Societe) or numeric arguments. It fills a
 * dictionary of DBParametre keyed 1, 2, 3… and hands both to the shared DB instance. finclc and
 * exec_prc_avant_calcPaie fill one parameter set, then pass that same set and one batch label to
 * every statement and to the inherited prc… phases. Their order of steps is fixed, and pMode picks
 * the optional ones. A few getters only forward the company id to inherited base-class queries.
 */
namespace Paie.Dralevio.NewFolder1
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Tools.clc;
	using System.Tools.dao;

	using Paie.databases;
	using Paie.Outils;
	using Paie.paie.controle;
	using Paie.statistics;
	using Paie.traitement.dao;

	/// <summary>
	/// Data-access class for payroll; it inherits the prc… phase methods and the tanc, bax, bcb and
	/// ddpt queries from PCLSSDAO.
	/// </summary>
	public class PayrollDao : PCLSSDAO
	{
		/// <summary>
		/// Each PayrollDao instance owns one DB and one Fonctions_SQL; every query and statement in
		/// this class goes through this DB instance.
		/// </summary>
		private DB database = new DB();
		private Fonctions_SQL sqlFunctions = new Fonctions_SQL();

		/// <summary>
		/// Runs a filtered query for one code and then drops duplicate year rows for two categories
		/// (3 and 4) before returning the table.
		/// </summary>
		internal DataTable getFilteredResults(int pCode, double pValue1, double pValue2, int pOption)
		{
			// The company id and the fixed integers 1, 2, 5, 6, 3, 4 and the two flag values are
			// written into the SQL text itself; the company id and the code are also bound as
			// parameters below.
			string text = ResourceLoader.TextValue312 + pCode
				+ ResourceLoader.TextValue313 + PaieCoreGlobal.ident_Societe
				+ ResourceLoader.TextValue314 + 1
				+ ResourceLoader.TextValue315 + 2
				+ ResourceLoader.TextValue316 + 5
				+ ResourceLoader.TextValue317 + 6
				+ ResourceLoader.TextValue318 + 3
				+ ResourceLoader.TextValue319 + 4
				+ ResourceLoader.TextValue320 + (int)ResourceLoader.FlagValue061
				+ ResourceLoader.TextValue321 + (int)ResourceLoader.FlagValue064
				+ ResourceLoader.TextValue322;

			string idt = ResourceLoader.TextValue323;

			// Parameter keys run 1, 2, 3… in the order they are added, via the post-incremented
			// iD.
			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			int iD = 1;
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue324, PaieCoreGlobal.ident_Societe));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue325, pCode));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue326, pValue1));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue327, pValue2));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue328, pOption));

			DataTable dt = this.database.getResults(text, idt, dBParams);

			// A null or empty result is returned unchanged without any filtering.
			if (dt != null && dt.Rows.Count > 0)
			{
				// flag tracks category 3 and flag2 tracks category 4; each is set once by the
				// first row whose year matches the first year constant of its category.
				bool flag = false;
				bool flag2 = false;

				for (int i = 0; i < dt.Rows.Count; i++)
				{
					int iVar = 0;
					try
					{
						// If the cell is empty or not an integer, iVar stays 0, which matches
						// neither 3 nor 4, so the row is kept.
						iVar = int.Parse(dt.Rows[i][ResourceLoader.TextValue329] + "");
					}
					catch (Exception ex)
					{
					}

					int anneeDeb = 0;
					try
					{
						anneeDeb = int.Parse(dt.Rows[i][ResourceLoader.TextValue330] + "");
					}
					catch (Exception ex)
					{
					}

					// Example: rows in order (3, CountValue053), (3, CountValue052), (3,
					// CountValue053). The first is kept because flag is still false, the second
					// sets flag, and the third is deleted. Only rows after the marker row are
					// removed.
					if (iVar == 3 && anneeDeb == ResourceLoader.CountValue052 && !flag)
					{
						flag = true;
					}
					else if (iVar == 3 && anneeDeb == ResourceLoader.CountValue053 && flag)
					{
						dt.Rows[i].Delete();
					}

					if (iVar == 4 && anneeDeb == ResourceLoader.CountValue054 && !flag2)
					{
						flag2 = true;
					}
					else if (iVar == 4 && anneeDeb == ResourceLoader.CountValue055 && flag2)
					{
						dt.Rows[i].Delete();
					}
				}

				try
				{
					// AcceptChanges commits the Delete calls so the deleted rows leave the table;
					// if it throws, the exception is logged and the table is returned as it
					// stands.
					dt.AcceptChanges();
				}
				catch (Exception ex)
				{
					SYS_LOG_Modele.tracerException(ex);
				}
			}
			return dt;
		}

		/// <summary>
		/// Returns every staff row for one pFsoID, bound as the only parameter.
		/// </summary>
		public DataTable getAllPersonnel(int pFsoID)
		{
			string text = ResourceLoader.TextValue331;
			string idt = ResourceLoader.TextValue332;

			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			dBParams.Add(1, new DBParametre(ResourceLoader.TextValue333, pFsoID));
			DataTable dt = this.database.getResults(text, idt, dBParams);
			return dt;
		}

		public DataTable getPersonnel(int pFsoID, int pPsoID)
		{
			string text = ResourceLoader.TextValue334;
			string idt = ResourceLoader.TextValue335;

			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			dBParams.Add(1, new DBParametre(ResourceLoader.TextValue336, pFsoID));
			dBParams.Add(2, new DBParametre(ResourceLoader.TextValue337, pPsoID));
			DataTable dt = this.database.getResults(text, idt, dBParams);
			return dt;
		}

		/// <summary>
		/// Has no bound parameters; the company id is spliced into the SQL text.
		/// </summary>
		public DataTable getDataTable_Entites()
		{
			string text = ResourceLoader.TextValue338
				+ ResourceLoader.TextValue339
				+ PaieCoreGlobal.ident_Societe
				+ ResourceLoader.TextValue340;

			string idt = ResourceLoader.TextValue341;


			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			DataTable dt = this.database.getResults(text, idt, dBParams);
			return dt;
		}

		internal DataTable getSocieteTable()
		{
			string text = ResourceLoader.TextValue342
				+ PaieCoreGlobal.ident_Societe
				+ ResourceLoader.TextValue343;

			string idt = ResourceLoader.TextValue344;

			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			DataTable dt = this.database.getResults(text, idt, dBParams);
			return dt;
		}

		/// <summary>
		/// Builds a code-to-label map for the current company from a two-column query.
		/// </summary>
		internal Dictionary<string, string> getCodeLabelMap()
		{
			string text = ResourceLoader.TextValue345
				+ PaieCoreGlobal.ident_Societe
				+ ResourceLoader.TextValue346;

			string idt = ResourceLoader.TextValue347;

			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			DataTable dt = this.database.getResults(text, idt, dBParams);
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			try
			{
				if (dt != null)
				{
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						// The key is checked for existence before Add; values are converted with +
						// "" and trimmed, so a DBNull cell becomes an empty string.
						if (dictionary != null && !dictionary.ContainsKey((dt.Rows[i][ResourceLoader.TextValue348] + "").Trim()))
						{
							dictionary.Add((dt.Rows[i][ResourceLoader.TextValue349] + "").Trim(), (dt.Rows[i][ResourceLoader.TextValue350] + "").Trim());
						}
					}
				}
			}
			catch
			{
			}

			return dictionary;
		}

		/// <summary>
		/// Searches staff by a free-text filter, with the row count capped by
		/// LicenseState.nbrSalaries.
		/// </summary>
		public DataTable getAllDataTable_Personnels(int pFsoID, int pPSO_ID, string pFilterText)
		{
			// A null filter takes a default; the filter is then trimmed, has two replacements
			// applied, and is wrapped in a prefix and suffix before being bound as a parameter.
			pFilterText = pFilterText ?? ResourceLoader.TextValue351;
			pFilterText = pFilterText.Trim().Replace(ResourceLoader.TextValue352, ResourceLoader.TextValue353).Replace(ResourceLoader.TextValue354, ResourceLoader.TextValue355);
			pFilterText = ResourceLoader.TextValue356 + pFilterText + ResourceLoader.TextValue357;


			string text2 = ResourceLoader.TextValue358;
			// The pFsoID restriction fragment is only used for positive ids; otherwise text2 keeps
			// its default fragment.
			if (pFsoID > 0)
			{
				text2 = ResourceLoader.TextValue359 + pFsoID + ResourceLoader.TextValue360;
			}

			// The row cap is applied twice, once to each part of the query, through both TOP and
			// LIMIT. Fonctions_SQL supplies the text for each; pPSO_ID and the company id are
			// spliced into the SQL text.
			string text = ResourceLoader.TextValue361
				+ this.sqlFunctions.TOP(LicenseState.nbrSalaries) + ResourceLoader.TextValue362
				+ this.sqlFunctions.CONCAT(ResourceLoader.TextValue363, ResourceLoader.TextValue364, ResourceLoader.TextValue365, ResourceLoader.TextValue366, ResourceLoader.TextValue367, ResourceLoader.TextValue368, ResourceLoader.TextValue369, ResourceLoader.TextValue370, ResourceLoader.TextValue371, ResourceLoader.TextValue372) + ResourceLoader.TextValue373
				+ PaieCoreGlobal.ident_Societe
				+ ResourceLoader.TextValue374
				+ text2 + ResourceLoader.TextValue375
				+ this.sqlFunctions.TOP(LicenseState.nbrSalaries) + ResourceLoader.TextValue376 + pPSO_ID + ResourceLoader.TextValue377
				+ this.sqlFunctions.LIMIT(LicenseState.nbrSalaries) + ResourceLoader.TextValue378
				+ this.sqlFunctions.CONCAT(ResourceLoader.TextValue379, ResourceLoader.TextValue380, ResourceLoader.TextValue381, ResourceLoader.TextValue382, ResourceLoader.TextValue383, ResourceLoader.TextValue384, ResourceLoader.TextValue385, ResourceLoader.TextValue386, ResourceLoader.TextValue387, ResourceLoader.TextValue388) + ResourceLoader.TextValue389
				+ this.sqlFunctions.LIMIT(LicenseState.nbrSalaries) + ResourceLoader.TextValue390;

			string idt = ResourceLoader.TextValue391;


			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			int iD = 1;

			// The prepared filter is the only bound parameter.
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue392, pFilterText));

			DataTable dt = this.database.getResults(text, idt, dBParams);

			return dt;
		}

		public DataTable getAllIPerTypTPP(int pPayID, int pTppID)
		{
			string text = ResourceLoader.TextValue393;
			string idt = ResourceLoader.TextValue394;

			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			dBParams.Add(1, new DBParametre(ResourceLoader.TextValue395, pPayID));
			dBParams.Add(2, new DBParametre(ResourceLoader.TextValue396, pTppID));
			DataTable dt = this.database.getResults(text, idt, dBParams);
			return dt;
		}

		/// <summary>
		/// Forwards the current company id to the inherited tanc query.
		/// </summary>
		internal DataTable getTancTable()
		{
			return tanc(PaieCoreGlobal.ident_Societe);
		}

		/// <summary>
		/// Also passes the device id from SInfos.get_Device_ID().
		/// </summary>
		internal DataTable getDeviceTable()
		{
			return bax(PaieCoreGlobal.ident_Societe, SInfos.get_Device_ID());
		}

		internal DataTable getBcbTable()
		{
			return bcb(PaieCoreGlobal.ident_Societe);
		}

		internal DataTable getDdptTable(int pFsoID, int pUasID)
		{
			return this.ddpt(pFsoID, pUasID, PaieCoreGlobal.ident_Societe);
		}

		/// <summary>
		/// Lists leave payroll rows for one month-and-year text and one pFsoID.
		/// </summary>
		public DataTable listPaieDTConge(int pFsoID, string pPaieMoisEtAnnee)
		{
			// Single quotes are doubled so that the period text sits inside a SQL string literal;
			// null becomes an empty string.
			string text = ResourceLoader.TextValue397
				+ (pPaieMoisEtAnnee ?? "").Replace("'", "''") + ResourceLoader.TextValue398;

			string idt = ResourceLoader.TextValue399;


			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			int iD = 1;
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue400, PaieCoreGlobal.ident_Societe));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue401, pFsoID));
			DataTable dt = this.database.getResults(text, idt, dBParams);
			return dt;
		}

		public DataTable getAllDTvr()
		{
			string text = ResourceLoader.TextValue402
				+ PaieCoreGlobal.ident_Societe
				+ ResourceLoader.TextValue403;

			string idt = ResourceLoader.TextValue404;


			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			DataTable dt = this.database.getResults(text, idt, dBParams);
			return dt;
		}

		/// <summary>
		/// Runs the after-calculation batch for one payroll entry. Order: phase P0, the optional
		/// mode block, phase P1, one control statement, phase P2, the installation-specific query,
		/// and finally phase P3.
		/// </summary>
		public void finclc(int pMode, int pPsoID, string pPai_DT_DEBUT)
		{
			string game = ResourceLoader.TextValue405;

			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			int iD = 1;
			// Every statement in this method reads from this one parameter set, so its keys and
			// values must cover all of them.
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue406, pPsoID));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue407, 1));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue408, (int)ResourceLoader.FlagValue077));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue409, ResourceLoader.CountValue056));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue410, ResourceLoader.CountValue057));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue411, ResourceLoader.CountValue058));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue412, ResourceLoader.CountValue059));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue413, ResourceLoader.CountValue060));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue414, ResourceLoader.CountValue061));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue415, ResourceLoader.CountValue062));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue416, ResourceLoader.CountValue063));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue417, ResourceLoader.CountValue064));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue418, ResourceLoader.CountValue065));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue419, ResourceLoader.CountValue066));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue420, ResourceLoader.CountValue067));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue421, ResourceLoader.CountValue068));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue422, ResourceLoader.CountValue069));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue423, PaieCoreGlobal.ident_Societe));

			// The ControlValues pairs are bound alongside the payroll constants.
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue424, ControlValues.val_x));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue425, ControlValues.val_xx));

			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue426, ControlValues.val_y));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue427, ControlValues.val_yy));

			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue428, ControlValues.val_z));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue429, ControlValues.val_zz));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue430, ControlValues.val_xyz));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue431, ControlValues.val_xxyyzz));


			prcapr_clP0(pPsoID, pPai_DT_DEBUT, dBParams, game);

			// Only in this mode is the leave entitlement reinitialised and the leave situation
			// updated for pPsoID, before the four extra statements run.
			if (pMode == ResourceLoader.FlagValue078)
			{
				CongeDroitDAO congeDroitDAO = new CongeDroitDAO();
				congeDroitDAO.init_CongeDroit(pPsoID);
				congeDroitDAO.mettre_a_jour_SituationConge(pPsoID);

				string text = ResourceLoader.TextValue432;
				this.database.executeNonQuery(text, dBParams, game);

				string text2 = ResourceLoader.TextValue433;
				this.database.executeNonQuery(text2, dBParams, game);

				string text3 = ResourceLoader.TextValue434;
				this.database.executeNonQuery(text3, dBParams, game);

				string text4 = ResourceLoader.TextValue435;
				this.database.executeNonQuery(text4, dBParams, game);
			}

			prcapr_clcP1(pPsoID, pPai_DT_DEBUT, dBParams, game);

			string prc_controlee3 = ResourceLoader.TextValue436;
			this.database.executeNonQuery(prc_controlee3, dBParams, game);

			prcapr_clP2(pPsoID, pPai_DT_DEBUT, dBParams, game);

			// The installation query from InstallControlService runs only if its trimmed text
			// reaches FlagValue079 characters. It goes through executeNonQuery_Sans_Err, and any
			// exception from fetching or running it is ignored so that phase P3 still runs.
			try
			{
				string req_utilisateur = InstallControlService.get_req_ap_calcp_install_cntrl();
				if (req_utilisateur.Trim().Length >= ResourceLoader.FlagValue079)
				{
					this.database.executeNonQuery_Sans_Err(req_utilisateur, dBParams, game);
				}
			}
			catch (Exception e)
			{
			}

			prcapr_clP3(pPsoID, pPai_DT_DEBUT, dBParams, game);
		}

		/// <summary>
		/// Applies a leave adjustment in a single UPDATE-style statement, only when pMode equals
		/// FlagValue080; any other mode does nothing.
		/// </summary>
		internal void applyAdjustment(int pMode, long pMtID_psalbase, long pPDTID, int pJoursConges, double pLsp_CP_SPCP_BRUT,
			double pLsp_CP_SPCP_NET)
		{
			string game = ResourceLoader.TextValue437;

			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			int iD = 1;

			// The gross and net amounts are bound as parameters, while the day count and both ids
			// are spliced into the SQL text.
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue438, pLsp_CP_SPCP_BRUT));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue439, pLsp_CP_SPCP_NET));

			if (pMode == ResourceLoader.FlagValue080)
			{
				string text = ResourceLoader.TextValue440
					+ pJoursConges + ResourceLoader.TextValue441
					+ pPDTID + ResourceLoader.TextValue442
					+ pMtID_psalbase + ResourceLoader.TextValue443;
				
				this.database.executeNonQuery(text, dBParams, game);
			}
		}

		/// <summary>
		/// Runs the before-calculation batch for one payroll entry, with steps in fixed order and
		/// pMode turning individual steps on.
		/// </summary>
		public void exec_prc_avant_calcPaie(int pMode, int pPsoID, string pPai_DT_DEBUT)
		{
			string game = ResourceLoader.TextValue444;

			Dictionary<int, DBParametre> dBParams = new Dictionary<int, DBParametre>();
			int iD = 1;
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue445, pPsoID));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue446, 1));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue447, 3));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue448, 2));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue449, ResourceLoader.CountValue070));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue450, ResourceLoader.CountValue071));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue451, ResourceLoader.CountValue072));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue452, ResourceLoader.CountValue073));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue453, ResourceLoader.CountValue074));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue454, PaieCoreGlobal.ident_Societe));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue455, PaieCoreGlobal.NbJMen));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue456, PaieCoreGlobal.NbHMen));

			// The hourly rate defaults to RatioValue006 and is only computed as monthly hours over
			// monthly days when the day count exceeds RatioValue007, which keeps the division away
			// from a zero day count.
			float pTauxHoraire = ResourceLoader.RatioValue006;
			if (PaieCoreGlobal.NbJMen > ResourceLoader.RatioValue007)
			{
				pTauxHoraire = PaieCoreGlobal.NbHMen / PaieCoreGlobal.NbJMen;
			}
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue457, pTauxHoraire));

			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue458, 1));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue459, ResourceLoader.CountValue075));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue460, ResourceLoader.CountValue076));
			dBParams.Add(iD++, new DBParametre(ResourceLoader.TextValue461, ResourceLoader.CountValue077));

			// Before any SQL statement runs, reprMt_reven_bImp_From_BrutImp is called with
			// PaieCoreGlobal.eact.
			PaieDTResultCalcDAO paieDTResultCalcDAO = new PaieDTResultCalcDAO();
			paieDTResultCalcDAO.reprMt_reven_bImp_From_BrutImp(PaieCoreGlobal.eact);

			Fonctions_SQL fonctions_SQL = new Fonctions_SQL();


			prcav_clcP0(pPsoID, pPai_DT_DEBUT, dBParams, game);


			string text = ResourceLoader.TextValue462;
			this.database.executeNonQuery(text, dBParams, game);

			string text2 = ResourceLoader.TextValue463;
			this.database.executeNonQuery(text2, dBParams, game);

			prcav_clcP1(pPsoID, pPai_DT_DEBUT, dBParams, game);

			// Each pMode check is independent; if several Flag values are equal, one mode enables
			// all their steps in the order written.
			if (pMode == ResourceLoader.FlagValue081)
			{
				string text3 = ResourceLoader.TextValue464;
				this.database.executeNonQuery(text3, dBParams, game);
			}

			prcav_clcP2(pPsoID, pPai_DT_DEBUT, dBParams, game);

			if (pMode == ResourceLoader.FlagValue082)
			{
				string text4 = ResourceLoader.TextValue465;
				this.database.executeNonQuery(text4, dBParams, game);
			}

			if (pMode == ResourceLoader.FlagValue083)
			{
				prcav_clcP9_rH(pPsoID, pPai_DT_DEBUT, dBParams, game);
			}

			if (pMode == ResourceLoader.FlagValue084)
			{
				string text5 = ResourceLoader.TextValue466;
				this.database.executeNonQuery(text5, dBParams, game);
			}

			// As in finclc, the leave entitlement is reinitialised and the leave situation updated
			// before the expression step and its statement.
			if (pMode == ResourceLoader.FlagValue085)
			{
				CongeDroitDAO congeDroitDAO = new CongeDroitDAO();
				congeDroitDAO.init_CongeDroit(pPsoID);
				congeDroitDAO.mettre_a_jour_SituationConge(pPsoID);

				prcav_clcP9_idExpre(pPsoID, pPai_DT_DEBUT, dBParams, game);

				string text6 = ResourceLoader.TextValue467;
				this.database.executeNonQuery(text6, dBParams, game);
			}

			// Both TOP(1) and LIMIT(1) are placed in the text, so the statement gets its
			// single-row limit from whichever form Fonctions_SQL emits.
			string text7 = ResourceLoader.TextValue468 + fonctions_SQL.TOP(1) + ResourceLoader.TextValue469 + fonctions_SQL.LIMIT(1) + ResourceLoader.TextValue470;
			this.database.executeNonQuery(text7, dBParams, game);

			string text8 = ResourceLoader.TextValue471 + fonctions_SQL.TOP(1) + ResourceLoader.TextValue472 + fonctions_SQL.LIMIT(1) + ResourceLoader.TextValue473;
			this.database.executeNonQuery(text8, dBParams, game);

			prcav_clcP9lNJM(pPsoID, pPai_DT_DEBUT, dBParams, game);

			// This statement is skipped when PaieCoreGlobal.s_isYrTmpTr is set.
			if (!PaieCoreGlobal.s_isYrTmpTr)
			{
				string text9 = ResourceLoader.TextValue474;
				this.database.executeNonQuery(text9, dBParams, game);
			}

			string text10 = ResourceLoader.TextValue475 + fonctions_SQL.TOP(1) + ResourceLoader.TextValue476 + fonctions_SQL.LIMIT(1) + ResourceLoader.TextValue477;
			this.database.executeNonQuery(text10, dBParams, game);

			string text11 = ResourceLoader.TextValue478 + fonctions_SQL.TOP(1) + ResourceLoader.TextValue479 + fonctions_SQL.LIMIT(1) + ResourceLoader.TextValue480;
			this.database.executeNonQuery(text11, dBParams, game);

			if (pMode == ResourceLoader.FlagValue087)
			{
				prcav_clcP9_PDTRclc(pPsoID, pPai_DT_DEBUT, dBParams, game);
			}

			// As in finclc, the installation query runs only if long enough, and failures are
			// ignored; it is the last step here.
			try
			{
				string req_utilisateur = InstallControlService.get_req_av_calcp_install_cntrl();
				if (req_utilisateur.Trim().Length >= ResourceLoader.FlagValue088)
				{
					this.database.executeNonQuery_Sans_Err(req_utilisateur, dBParams, game);
				}
			}
			catch (Exception e)
			{
			}
		}
	}
}
