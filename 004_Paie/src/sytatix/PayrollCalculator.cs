/*
 * Turns a person's period entry rows (dPDTPerEn) into payroll totals and rubric values. Initialize
 * stores the identifiers and the two tables, then runs LoadAmounts at once; LoadAmounts sums
 * groups of gains and retentions and captures single amounts by rubric code, and the getters read
 * those fields. Each Compute method resets one running total, rescans the same rows with its own
 * filter, prorates where a row asks for it, writes rubric values through
 * PayrollCalculator.SetRubriqueValue and returns the total. UpdateSalaryRecords splits matching
 * gains into exempt and taxable parts and adds them into the PCss00 contract. Each cell is parsed
 * inside its own try/catch, so a missing or unparsable cell falls back to a default and does not
 * stop the scan.
 */
using Paie;
using System.Windows.Forms;
using System;
using System.Data;
using System.Tools;
using System.Tools.calendar;
using System.Tools.clc;
using System.Tools.cp;
using System.Tools.countries;
using System.Tools.data;
using System.Tools.directories;
using System.Tools.drawing;
using System.Tools.dt;
using System.Tools.espionage;
using System.Tools.fn;
using System.Tools.fso;
using System.Tools.ip;
using System.Tools.js;
using System.Tools.logins;
using System.Tools.mail;
using System.Tools.messenger;
using System.Tools.messenger.dao;
using System.Tools.messenger.popup;
using System.Tools.mssql;
using System.Tools.mws;
using System.Tools.openoffice;
using System.Tools.oracle;
using System.Tools.pdf;
using System.Tools.printers;
using System.Tools.rdlc;
using System.Tools.streams;
using System.Tools.utils;
using System.Tools.windows;
using System.Tools.xml;
using System.Tools.Income;
using Paie.dao;
using Paie.modele;
using Paie.sequences;
using Paie.servicesmetier;
using Paie.sql;
using Paie.Outils;
using Paie.prints;
using Paie.databases.elements;
using Paie.databases.tables;
using Paie.databases.controle;
using Paie.Etats.elements;
using Paie.Etats;
using Paie.Etats.rubrique;
using Paie.Etats.elements.dao;
using Paie.Etats.ddd;
using Paie.Core.paie;
using Paie.panels;
using Paie.sms.dao;
using Paie.diff;
using Paie.personnes;
using Paie.societe;
using Paie.livreDePaie;
using Paie.fiches;
using Paie.paramStandard.modele;
using Paie.prints.dao;
using Paie.ProcEdi.CIMRGenerator;
using Paie.Corba;
using Paie.country;
using System.Windows.Forms.DataVisualization.Charting;
using Fichiers;
using Cotisations;
using Paie.idmdp;
 
namespace Paie.sytatix
{
	/// <summary>
	/// The entry table and the total fields such as prmImp, prmNImp and mtAvnArgN live on the base
	/// class PDT; this class adds the per-code amounts below. Initialize must run first, because
	/// every other method reads dPDTPerEn.
	/// </summary>
	public class PayrollCalcTable : System.Tools.clc.PDT
	{
		/// <summary>
		/// LoadAmounts is called last because it scans the dPDTPerEn and flagTable just assigned.
		/// Calling Initialize again on the same instance reloads the amounts from the new tables.
		/// </summary>
		internal void Initialize(int personId, int periodId, DataTable periodEntries, DataTable flagTable)
		{
            this.id_prs = personId;
            this.idper = periodId;
            this.dPDTPerEn = periodEntries;
            this.flagTable = flagTable;
            this.LoadAmounts();
		}
		 
		/// <summary>
		/// Sums taxable gains whose code starts with sY7, skipping rows marked excluded. prmImp is
		/// reset here, so this replaces the total LoadAmounts built. gainTaxableA, gainTaxableB and
		/// totalOtherGains are not reset, so each call adds to them again. With no rows, or a null
		/// report or contract, it returns the reset value.
		/// </summary>
		internal double ComputeGainsWithBase(PayrollCalculator report, PCss00 contract)
		{
            this.prmImp = UiConstants.kY7;
            bool skip = this.dPDTPerEn == null || this.dPDTPerEn.Rows.Count <= 0 || report == null || contract == null;
			if (!skip)
            {
                for (int row = 0; row < this.dPDTPerEn.Rows.Count; row++)
                {
                    int calcMode = UiConstants.lY7;
                    // string.Concat turns DBNull into an empty string, so int.Parse throws and the
                    // default from UiConstants is kept. Every later try/catch read behaves the
                    // same way.
                    try { calcMode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.mY7])); } catch (Exception) { }
                    int rubricType = UiConstants.nY7;
                    try { rubricType = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.oY7])); } catch (Exception) { }
                    int rubricCode = 0;
                    try { rubricCode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.pY7])); } catch (Exception) { }
                    // The code text is built from the parsed integer. A cell that cannot be parsed
                    // therefore gives "0", and the first-digit test compares that character.
                    string codeText = string.Concat(rubricCode);
                    bool isTaxable = false;
                    try { isTaxable = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.qY7])); } catch (Exception) { }
                    bool isExcluded = false;
                    try { isExcluded = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.rY7])); } catch (Exception) { }

                    // Four conditions must all hold: the rubric type is tr_Gain, the taxable flag
                    // parsed true, the code text is not empty and its first character equals sY7.
                    bool matches = rubricType == System.Tools.clc.PDT.tr_Gain && isTaxable && codeText.Length > 0 && codeText.Substring(0, 1).Equals(UiConstants.sY7);
                    if (matches && !isExcluded)
                    {
                        // Missing flag cells default differently: both taxable bases default to
                        // included, while the other-gains flag defaults to excluded.
                        bool addToTaxableA = true;
                        try { addToTaxableA = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.tY7])); } catch (Exception) { }
                        bool addToTaxableB = true;
                        try { addToTaxableB = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.uY7])); } catch (Exception) { }
                        bool addToOtherGains = false;
                        try { addToOtherGains = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.vY7])); } catch (Exception) { }
                        bool isProrated = false;
                        try { isProrated = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.wY7])); } catch (Exception) { }
                        double amount = UiConstants.xY7;
                        try { amount = double.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.yY7])); } catch (Exception) { }

                        // Proration applies only in calc mode 0, with the prorate flag set and
                        // nbJMen above zY7; the last test also keeps the division from running on
                        // a zero day count. The full amount is recorded under the base code before
                        // it is scaled. For example, if the day ratio evaluates to 0.5, an amount
                        // of 1000 becomes 500.
                        if (calcMode == 0 && isProrated && contract.nbJMen > UiConstants.zY7)
                        {
                            report.SetRubriqueValue(contract.idet, report.get_codeRubBase(rubricCode), amount);
                            amount *= contract.nJIndemMEn_Virg / contract.nbJMen;
                            // The rate rubric gets the day ratio times nbHMen for the hourly type
                            // tBClc_H, and the prorated day count nJIndemMEn_Virg otherwise.
                            if (contract.type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
                            {
                                report.SetRubriqueValue(contract.idet, report.get_codeRubTaux(rubricCode), contract.nJIndemMEn_Virg / contract.nbJMen * contract.nbHMen);
                            }
                            else
                            {
                                report.SetRubriqueValue(contract.idet, report.get_codeRubTaux(rubricCode), contract.nJIndemMEn_Virg);
                            }
                        }
                        // The prorated amount is recorded against id_PaieET, while the base and
                        // rate above are recorded against contract.idet.
                        report.SetRubriqueValue(this.id_PaieET, rubricCode, amount);
                        this.prmImp += amount;
                        if (addToTaxableA)
                        {
                            this.gainTaxableA += amount;
                        }
                        if (addToTaxableB)
                        {
                            this.gainTaxableB += amount;
                        }
                        if (addToOtherGains)
                        {
                            // AY7 is added together with each amount, so the constant is counted
                            // once per matching row.
                            this.totalOtherGains = this.totalOtherGains + amount + UiConstants.AY7;
                        }
                    }
                }
			}
			return this.prmImp;
		}
		 
		/// <summary>
		/// Selects the same taxable gains with a first digit of JY7, but keeps only rows whose GY7
		/// flag parses true; there is no exclusion test here. mtAvnArgN is reset at the start and
		/// returned after the scan.
		/// </summary>
		internal double ComputeGainsWithRate(PayrollCalculator report, PCss00 contract)
		{
            this.mtAvnArgN = UiConstants.BY7;
            bool skip = this.dPDTPerEn == null || this.dPDTPerEn.Rows.Count <= 0 || report == null || contract == null;
			if (!skip)
            {
                for (int row = 0; row < this.dPDTPerEn.Rows.Count; row++)
                {
                    int calcMode = UiConstants.CY7;
                    try { calcMode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.DY7])); } catch (Exception) { }
                    int rubricType = UiConstants.EY7;
                    try { rubricType = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.FY7])); } catch (Exception) { }
                    bool isAdvance = false;
                    // A missing or unparsable advance flag stays false, which leaves the row out
                    // of the total.
                    try { isAdvance = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.GY7])); } catch (Exception) { }
                    int rubricCode = 0;
                    try { rubricCode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.HY7])); } catch (Exception) { }
                    string codeText = string.Concat(rubricCode);
                    bool isTaxable = false;
                    try { isTaxable = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.IY7])); } catch (Exception) { }

                    bool matches = rubricType == System.Tools.clc.PDT.tr_Gain && isTaxable && codeText.Length > 0 && codeText.Substring(0, 1).Equals(UiConstants.JY7);
                    if (matches && isAdvance)
                    {
                        bool isProrated = false;
                        try { isProrated = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.KY7])); } catch (Exception) { }
                        double amount = UiConstants.LY7;
                        try { amount = double.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.MY7])); } catch (Exception) { }

                        // The proration rule is the same as in ComputeGainsWithBase. Its guard
                        // constant is NY7, and the base and rate rubrics go to contract.idet.
                        if (calcMode == 0 && isProrated && contract.nbJMen > UiConstants.NY7)
                        {
                            report.SetRubriqueValue(contract.idet, report.get_codeRubBase(rubricCode), amount);
                            amount *= contract.nJIndemMEn_Virg / contract.nbJMen;
                            if (contract.type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
                            {
                                report.SetRubriqueValue(contract.idet, report.get_codeRubTaux(rubricCode), contract.nJIndemMEn_Virg / contract.nbJMen * contract.nbHMen);
                            }
                            else
                            {
                                report.SetRubriqueValue(contract.idet, report.get_codeRubTaux(rubricCode), contract.nJIndemMEn_Virg);
                            }
                        }
                        report.SetRubriqueValue(this.id_PaieET, rubricCode, amount);
                        this.mtAvnArgN += amount;
                    }
                }
			}
			return this.mtAvnArgN;
		}
		 
		/// <summary>
		/// Sums gains whose taxable flag is false and whose code starts with VY7. prmNImp is reset
		/// first, so the value LoadAmounts built is replaced. Rows are not split or capped here.
		/// </summary>
		internal double ComputeGainsNonImposable(PayrollCalculator report, PCss00 contract)
		{
            this.prmNImp = UiConstants.OY7;
            bool skip = this.dPDTPerEn == null || this.dPDTPerEn.Rows.Count <= 0 || report == null || contract == null;
			if (!skip)
            {
                for (int row = 0; row < this.dPDTPerEn.Rows.Count; row++)
                {
                    int calcMode = UiConstants.PY7;
                    try { calcMode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.QY7])); } catch (Exception) { }
                    int rubricType = UiConstants.RY7;
                    try { rubricType = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.SY7])); } catch (Exception) { }
                    int rubricCode = 0;
                    try { rubricCode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.TY7])); } catch (Exception) { }
                    string codeText = string.Concat(rubricCode);
                    bool isTaxable = false;
                    try { isTaxable = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.UY7])); } catch (Exception) { }

                    // A missing taxable cell parses to false, so such a row counts as non-taxable
                    // here.
                    if (rubricType == System.Tools.clc.PDT.tr_Gain && !isTaxable && codeText.Length > 0 && codeText.Substring(0, 1).Equals(UiConstants.VY7))
                    {
                        bool isProrated = false;
                        try { isProrated = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.WY7])); } catch (Exception) { }
                        double amount = UiConstants.XY7;
                        try { amount = double.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.YY7])); } catch (Exception) { }

                        // Proration works as in the other Compute methods, with ZY7 as the
                        // day-count guard.
                        if (calcMode == 0 && isProrated && contract.nbJMen > UiConstants.ZY7)
                        {
                            report.SetRubriqueValue(contract.idet, report.get_codeRubBase(rubricCode), amount);
                            amount *= contract.nJIndemMEn_Virg / contract.nbJMen;
                            if (contract.type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
                            {
                                report.SetRubriqueValue(contract.idet, report.get_codeRubTaux(rubricCode), contract.nJIndemMEn_Virg / contract.nbJMen * contract.nbHMen);
                            }
                            else
                            {
                                report.SetRubriqueValue(contract.idet, report.get_codeRubTaux(rubricCode), contract.nJIndemMEn_Virg);
                            }
                        }
                        report.SetRubriqueValue(this.id_PaieET, rubricCode, amount);
                        this.prmNImp += amount;
                    }
                }
			}
			return this.prmNImp;
		}
		 
		/// <summary>
		/// For each gain whose code starts with pnk, whatever its taxable flag, this prorates the
		/// amount, computes an exempt part from the row's cap mode and adds the remaining taxable
		/// part to the contract totals. Contract fields are added to, not reset, so each call adds
		/// the same rows again.
		/// </summary>
		internal void UpdateSalaryRecords(PayrollCalculator report, PCss00 contract)
		{
			// The method also does nothing when contract.TaxableDaysMonth is at or below the pne limit.
			bool skip = this.dPDTPerEn == null || this.dPDTPerEn.Rows.Count <= 0 || report == null || contract == null || contract.TaxableDaysMonth <= UiConstants.pne;
			if (!skip)
            {
                for (int row = 0; row < this.dPDTPerEn.Rows.Count; row++)
                {
                    int calcMode = UiConstants.pnf;
                    try { calcMode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.png])); } catch (Exception) { }
                    int rubricCode = 0;
                    try { rubricCode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.pnh])); } catch (Exception) { }
                    string codeText = string.Concat(rubricCode);
                    int rubricType = UiConstants.pni;
                    try { rubricType = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.pnj])); } catch (Exception) { }

                    // Rows of other types, or codes with another first digit, are skipped.
                    if (rubricType == System.Tools.clc.PDT.tr_Gain && codeText.Length > 0 && codeText.Substring(0, 1).Equals(UiConstants.pnk))
                    {
                        // baseCode chooses the base for the rate cap. taxableCode and exemptCode
                        // are the rubrics that receive the two parts; if their cells are missing,
                        // both stay 0.
                        int baseCode = 0;
                        try { baseCode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.pnl])); } catch (Exception) { }
                        int taxableCode = 0;
                        try { taxableCode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.pnm])); } catch (Exception) { }
                        int exemptCode = 0;
                        try { exemptCode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.pnn])); } catch (Exception) { }
                        bool addToE1 = true;
                        try { addToE1 = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.aZ7])); } catch (Exception) { }
                        bool addToF1 = true;
                        try { addToF1 = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.bZ7])); } catch (Exception) { }
                        bool addToOther = false;
                        try { addToOther = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.cZ7])); } catch (Exception) { }
                        int capMode = 0;
                        try { capMode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.dZ7])); } catch (Exception) { }
                        bool isProrated = false;
                        try { isProrated = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.eZ7])); } catch (Exception) { }
                        double amount = UiConstants.fZ7;
                        try { amount = double.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.gZ7])); } catch (Exception) { }

                        if (calcMode == 0 && isProrated && contract.nbJMen > UiConstants.hZ7)
                        {
                            report.SetRubriqueValue(contract.idet, report.get_codeRubBase(rubricCode), amount);
                            amount *= contract.nJIndemMEn_Virg / contract.nbJMen;
                            if (contract.type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
                            {
                                report.SetRubriqueValue(contract.idet, report.get_codeRubTaux(rubricCode), contract.nJIndemMEn_Virg / contract.nbJMen * contract.nbHMen);
                            }
                            else
                            {
                                report.SetRubriqueValue(contract.idet, report.get_codeRubTaux(rubricCode), contract.nJIndemMEn_Virg);
                            }
                        }

                        // The rate is held inside the band the constants define before the
                        // cap-mode 2 calculation below uses it.
                        double rate = UiConstants.iZ7;
                        try { rate = double.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.jZ7])); } catch (Exception) { }
                        if (rate < UiConstants.kZ7)
                        {
                            rate = UiConstants.lZ7;
                        }
                        if (rate > UiConstants.mZ7)
                        {
                            rate = UiConstants.nZ7;
                        }
                        double ceiling = UiConstants.oZ7;
                        try { ceiling = double.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.pZ7])); } catch (Exception) { }

                        // capMode 1 makes the exempt part the lesser of amount and ceiling, plus
                        // the added constant. For example, 1200 against a ceiling of 1000 leaves
                        // 1000 exempt and 200 taxable, not counting the constant. Any capMode
                        // other than 1 or 2 leaves the exempt part at rZ7.
                        double exemptPart = UiConstants.rZ7;
                        if (capMode == 1)
                        {
                            if (amount <= ceiling)
                            {
                                exemptPart = amount + UiConstants.sZ7;
                            }
                            else
                            {
                                exemptPart = ceiling + UiConstants.tZ7;
                            }
                        }
                        else if (capMode == 2)
                        {
                            // In capMode 2 the cap is a rate share of one of three bases: the
                            // row's own amount when baseCode equals rubricCode, contract.mtSalB
                            // for wZ7, or contract.persalbas for zZ7. Any other baseCode keeps uZ7
                            // as the cap.
                            double rateCap = UiConstants.uZ7;
                            if (baseCode == rubricCode)
                            {
                                rateCap = amount * (rate / UiConstants.vZ7);
                            }
                            else if (baseCode == UiConstants.wZ7)
                            {
                                double baseAmount = contract.mtSalB + UiConstants.xZ7;
                                rateCap = baseAmount * (rate / UiConstants.yZ7);
                            }
                            else if (baseCode == UiConstants.zZ7)
                            {
                                double baseAmount = contract.persalbas + UiConstants.AZ7;
                                rateCap = baseAmount * (rate / UiConstants.BZ7);
                            }
                            if (amount <= rateCap)
                            {
                                exemptPart = amount + UiConstants.CZ7;
                            }
                            else
                            {
                                exemptPart = rateCap + UiConstants.DZ7;
                            }
                        }

                        // taxablePart plus exemptPart equals amount. The taxable part always goes
                        // to TaxableBonus; the income-tax, CNSS and other totals receive it only
                        // when their flags allow.
                        double taxablePart = amount - exemptPart;
                        contract.TaxableBonus = contract.TaxableBonus + taxablePart;
                        if (addToF1)
                        {
                            contract.IncomeTaxBonus = contract.IncomeTaxBonus + taxablePart;
                        }
                        if (addToE1)
                        {
                            contract.CnssTaxableBonus = contract.CnssTaxableBonus + taxablePart;
                        }
                        if (addToOther)
                        {
                            contract.mt_AddToBAnc = contract.mt_AddToBAnc + taxablePart + UiConstants.EZ7;
                        }
                        contract.NonTaxableBonus = contract.NonTaxableBonus + exemptPart;
                        // Three values are recorded: the full amount under the rubric itself, and
                        // each part under its own code. If a part code is 0, that value is written
                        // under code 0.
                        report.SetRubriqueValue(this.id_PaieET, rubricCode, taxablePart + exemptPart);
                        report.SetRubriqueValue(this.id_PaieET, taxableCode, taxablePart);
                        report.SetRubriqueValue(this.id_PaieET, exemptCode, exemptPart);
                    }
                }
				// Marks every row of the entry table as unchanged. Any failure is ignored, so the
				// totals already added stay in place.
				try
                {
                    this.dPDTPerEn.AcceptChanges();
                }
                catch (Exception)
                {
                }
			}
		}
		 
		/// <summary>
		/// Set only by ComputeGainsWithBase and never reset there. Until that method runs, this
		/// returns the field's initial value m08.
		/// </summary>
		internal double GetGainTaxableA()
		{
			return this.gainTaxableA;
		}
		 
		internal double GetGainTaxableB()
		{
			return this.gainTaxableB;
		}
		 
		/// <summary>
		/// This amount and the next two are reset in LoadAmounts and then set from the last row
		/// whose code text equals b08, c08 or d08 respectively.
		/// </summary>
		internal double GetAmountTwelve()
		{
			return this.amountTwelve;
		}
		 
		internal double GetAmountThirteen()
		{
			return this.amountThirteen;
		}
		 
		internal double GetAmountFourteen()
		{
			return this.amountFourteen;
		}
		 
		internal double GetTotalOtherGains()
		{
			return this.totalOtherGains;
		}
		 
		/// <summary>
		/// LoadAmounts adds to trainingBase without resetting it, so a second Initialize on the
		/// same instance adds the new rows on top.
		/// </summary>
		internal double GetTrainingBase()
		{
			return this.trainingBase;
		}
		 
		internal double GetMiscReturns()
		{
			return this.mtDiversRtns;
		}
		 
		internal double GetNjTrainingAmount()
		{
			return this.nJTrMEn;
		}
		 
		internal double GetNhsTrainingAmount()
		{
			return this.nHsTrMEn;
		}
		 
		internal double GetAmountEight()
		{
			return this.amountEight;
		}
		 
		internal double GetNjCgAmount()
		{
			return this.nJCg_MEn;
		}
		 
		internal double GetNhCgAmount()
		{
			return this.nHCg_MEn;
		}
		 
		/// <summary>
		/// The amount getters from here to GetAmountSeven return the value of the last row whose
		/// code matched the paired constant in LoadAmounts. Without such a row they keep their
		/// field initialiser.
		/// </summary>
		internal double GetAmountFour()
		{
			return this.amountFour;
		}
		 
		internal double GetAmountThree()
		{
			return this.amountThree;
		}
		 
		internal double GetAmountSix()
		{
			return this.amountSix;
		}
		 
		internal double GetAmountFive()
		{
			return this.amountFive;
		}
		 
		internal double GetAmountSeven()
		{
			return this.amountSeven;
		}
		 
		internal double GetInterestAmount()
		{
			return this.mt_intL;
		}
		 
		/// <summary>
		/// Forwards the value unchanged to the base class's nrf.
		/// </summary>
		internal void ApplyValue(double value)
		{
			base.nrf(value);
		}
		 
		/// <summary>
		/// Resets the group totals and a few per-code fields, then scans every row once. The first
		/// branch adds flagged taxable gains to trainingBase. It is a separate if, so such a row
		/// also reaches the else-if chain below. In that chain a row lands in one branch only, and
		/// the group tests come before the exact code matches.
		/// </summary>
		private void LoadAmounts()
		{
            this.nHsTrMEn = UiConstants.FZ7;
            this.nJCg_MEn = UiConstants.GZ7;
            this.prmImp = UiConstants.HZ7;
            this.prmNImp = UiConstants.IZ7;
            this.prmNImp = UiConstants.JZ7;
            this.mtDiversRtns = UiConstants.KZ7;
            this.amountTwelve = UiConstants.LZ7;
            this.amountThirteen = UiConstants.MZ7;
            this.amountFourteen = UiConstants.NZ7;
            bool empty = this.dPDTPerEn == null || this.dPDTPerEn.Rows.Count <= 0;
			if (!empty)
            {
                for (int row = 0; row < this.dPDTPerEn.Rows.Count; row++)
                {
                    int rubricType = UiConstants.OZ7;
                    try { rubricType = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.PZ7])); } catch (Exception) { }
                    int rubricCode = 0;
                    try { rubricCode = int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.QZ7])); } catch (Exception) { }
                    string codeText = string.Concat(rubricCode);
                    bool isTaxable = false;
                    try { isTaxable = bool.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.RZ7])); } catch (Exception) { }
                    bool isFlagged = false;
                    // The SZ7 cell is parsed as an integer and looked up in flagTable. A parse
                    // failure or a missing lookup leaves the row unflagged.
                    try { isFlagged = this.IsFlagged(int.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.SZ7]))); } catch (Exception) { }
                    double amount = UiConstants.TZ7;
                    try { amount = double.Parse(string.Concat(this.dPDTPerEn.Rows[row][UiConstants.UZ7])); } catch (Exception) { }

                    if (rubricType == System.Tools.clc.PDT.tr_Gain && isTaxable && codeText.Length > 0 && codeText.Substring(0, 1).Equals(UiConstants.VZ7) && isFlagged)
                    {
                        this.trainingBase = this.trainingBase + amount + UiConstants.WZ7;
                    }

                    // The two gain groups differ only in the taxable flag, while the retention
                    // group uses tr_Rtn. The three groups are compared with VZ7's siblings XZ7,
                    // YZ7 and ZZ7 as the first digit.
                    if (rubricType == System.Tools.clc.PDT.tr_Gain && !isTaxable && codeText.Length > 0 && codeText.Substring(0, 1).Equals(UiConstants.XZ7))
                    {
                        this.prmNImp += amount;
                    }
                    else if (rubricType == System.Tools.clc.PDT.tr_Gain && isTaxable && codeText.Length > 0 && codeText.Substring(0, 1).Equals(UiConstants.YZ7))
                    {
                        this.prmImp += amount;
                    }
                    else if (rubricType == System.Tools.clc.PDT.tr_Rtn && codeText.Length > 0 && codeText.Substring(0, 1).Equals(UiConstants.ZZ7))
                    {
                        this.mtDiversRtns += amount;
                    }
                    else if (codeText.Equals(UiConstants.pno))
                    {
                        this.nJTrMEn = amount;
                    }
                    else if (codeText.Equals(UiConstants.pnp))
                    {
                        this.nHsTrMEn = amount;
                    }
                    else if (codeText.Equals(UiConstants.pnq))
                    {
                        this.amountEight = amount;
                    }
                    else if (codeText.Equals(UiConstants.pnr))
                    {
                        this.nJCg_MEn = amount;
                    }
                    else if (codeText.Equals(UiConstants.pns))
                    {
                        this.nHCg_MEn = amount;
                    }
                    else if (codeText.Equals(UiConstants.pnt))
                    {
                        this.amountFour = amount;
                    }
                    else if (codeText.Equals(UiConstants.pnu))
                    {
                        this.amountFive = amount;
                    }
                    else if (codeText.Equals(UiConstants.pnv))
                    {
                        this.amountSeven = amount;
                    }
                    else if (codeText.Equals(UiConstants.pnw))
                    {
                        this.amountThree = amount;
                    }
                    else if (codeText.Equals(UiConstants.pnx))
                    {
                        this.amountSix = amount;
                    }
                    else if (codeText.Equals(UiConstants.a08))
                    {
                        this.mt_intL = amount;
                    }
                    else if (codeText.Equals(UiConstants.b08))
                    {
                        this.amountTwelve = amount;
                    }
                    else if (codeText.Equals(UiConstants.c08))
                    {
                        this.amountThirteen = amount;
                    }
                    else if (codeText.Equals(UiConstants.d08))
                    {
                        this.amountFourteen = amount;
                    }
                }
			}
		}
		 
		/// <summary>
		/// Scans flagTable for the first row whose e08 cell equals id and returns that row's f08
		/// cell as a bool. A null table or no match gives false. If the matching row's f08 cell
		/// cannot be parsed, the exception skips the break and the scan goes on to later rows.
		/// </summary>
		private bool IsFlagged(int id)
		{
            bool result = false;
            try
            {
				if (this.flagTable != null)
                {
                    for (int row = 0; row < this.flagTable.Rows.Count; row++)
                    {
                        try
                        {
                            if (id == int.Parse(string.Concat(this.flagTable.Rows[row][UiConstants.e08])))
                            {
                                result = bool.Parse(string.Concat(this.flagTable.Rows[row][UiConstants.f08]));
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
				}
			}
			catch
			{
			}
			return result;
		}
		 
		private double amountFive = UiConstants.g08;
		 
		private double amountFour = UiConstants.h08;
		 
		private double amountThree = UiConstants.i08;
		 
		private double amountSix = UiConstants.j08;
		 
		private double amountSeven = UiConstants.k08;
		 
		private double amountEight = UiConstants.l08;
		 
		/// <summary>
		/// Running total filled by ComputeGainsWithBase for rows whose first taxable flag applies.
		/// gainTaxableB below does the same for the second flag.
		/// </summary>
		private double gainTaxableA = UiConstants.m08;
		 
		private double gainTaxableB = UiConstants.n08;
		 
		private double totalOtherGains = UiConstants.o08;
		 
		/// <summary>
		/// Accumulated by LoadAmounts from taxable gains whose id is flagged true in flagTable.
		/// </summary>
		private double trainingBase = UiConstants.p08;
		 
		private double amountTwelve = UiConstants.q08;
		 
		private double amountThirteen = UiConstants.r08;
		 
		private double amountFourteen = UiConstants.s08;
		 
		/// <summary>
		/// Starts as an empty table so that IsFlagged returns false before Initialize runs.
		/// Initialize replaces it with the caller's table, which may be null; IsFlagged also
		/// returns false in that case.
		/// </summary>
		private DataTable flagTable = new DataTable();
	}
}
