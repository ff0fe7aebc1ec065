/*
 * Computes one employee's monthly payroll figures using fields inherited from PCLSS plus this
 * class's own public fields. The figures run from days and hours counted for the month, through
 * base salary, leave amounts, seniority and gross pay, to professional fees, taxable base, a
 * bracket-based contribution, income tax and net pay. Apart from GetNetSalary, the methods return
 * nothing and instead read and write shared fields, so their call order matters:
 * ComputeYearsOfService sets mopencr for ComputeSalaryBase, ComputeMonthlyHours sets
 * TaxableDaysMonth, ComputeProfessionalFees sets e9mtBimp and e9mtFP for the tax steps, and
 * ComputeTaxBase sets BImpo and BImpoYr for ComputeIncomeTax. Fields ending in K, or starting with
 * k, carry running totals from earlier periods of the year. The table-driven steps read DataTable
 * columns whose names come from ResourceLoader.
 */
using System;
using System.Data;
using System.Tools;
using System.Tools.clc;
using System.Windows.Forms;
using Paie.Outils;

namespace Paie.sytatix
{
	public class PCss00 : PCLSS
	{
		/// <summary>
		/// Employee-side social amounts. ComputeGrossPay sets mtSal_Reel_CNSS and
		/// CnssSalaryCeiling. CnssSalaryAmount, mtCIMR_Sal, MutualSalaryAmount and
		/// RetirementComplementSalary are subtracted in ComputeNetTaxBase and passed to clc_snt in
		/// ComputeFinalNetSalary. The savings pair is capped against net taxable pay before it is
		/// deducted.
		/// </summary>
		public double
			mtSal_Reel_CNSS = ResourceLoader.NumberValue185,
			CnssSalaryCeiling = ResourceLoader.NumberValue186,
			CnssSalaryBase = ResourceLoader.NumberValue187,
			CnssSalaryAmount = ResourceLoader.NumberValue188,
			mtCIMR_Sal = ResourceLoader.NumberValue189,
			RetirementComplementSalary = ResourceLoader.NumberValue190, RetirementComplementCorrection = ResourceLoader.NumberValue191, SavingsRetirementSalary = ResourceLoader.NumberValue192, SavingsRetirementCorrection = ResourceLoader.NumberValue193, MutualSalaryAmount = ResourceLoader.NumberValue194;
		/// <summary>
		/// ComputeProfessionalFees picks ProfessionalFeesRate and ProfessionalFeesCeiling from a
		/// bracket row, annualises and caps ProfessionalFeesYear, then passes these fields with
		/// ProfessionalFeesCumulative and ProfessionalFeesK by ref to e9mtFPf.
		/// </summary>
		public double
			ProfessionalFees = ResourceLoader.NumberValue195,
			ProfessionalFeesYear = ResourceLoader.NumberValue196,
			ProfessionalFeesRate = ResourceLoader.NumberValue197,  //Taux proportionel forfaitaire
			ProfessionalFeesCumulative = ResourceLoader.NumberValue198,
			ProfessionalFeesCeiling = ResourceLoader.NumberValue199;//Plafond Anuel des frais Protionnel
		/// <summary>
		/// Tous les montant des deductions Pour 01 Personne EN Cours Mois . 
		/// Pour un Col Deduction Donnée BM (BufferMemoire) [Ded x MtParPers]
		/// </summary>
		public double
			MonthlyDeductions = ResourceLoader.NumberValue200,
			mtDedParPers_Mon = ResourceLoader.NumberValue201,//Montant Deduction Par Personnes par mois
			mtDedParPers_Ann = ResourceLoader.NumberValue202,//Montant Deduction Par Personnes par Ann
			DeductionAnnual = ResourceLoader.NumberValue203;        // Montant des Deduction ann au prorata des jours travaillés
		/// <summary>
		/// Count of persons multiplied by mtDedParPers_Mon in both ComputeMonthlyDeductions and
		/// ComputeIncomeTax; zero yields no deduction.
		/// </summary>
		public int nDeds = 0;
		//*donnees concernat le salarié
		public int isCalcAnc = 0;
		/// <summary>
		/// Copied in ComputeCsContribution. A value above zero selects the month-only contribution
		/// base, unless the period end falls in the FlagValue016 month or in the exit month.
		/// </summary>
		public int isSalNetImpo_fixe = 0;
		public int id_TypePersDeclarIRCNSS = 0;
		public double
			CnssSalaryExemptionCeiling = ResourceLoader.NumberValue204,        //Plafond Net Exonoré taux Accident de Travail CNSS Sal
			CnssEmployerExemptionCeiling = ResourceLoader.NumberValue205;       //Plafond Net Exonoré Cotisation Patronales CNSS
		/// <summary>
		/// Subtracted from mtSBrut_IR in ComputeProfessionalFees, and the result is floored, so a
		/// ceiling larger than the IR gross gives the floor value rather than a negative base.
		/// </summary>
		public double IncomeTaxExemptionCeiling = ResourceLoader.NumberValue206;
		/// <summary>
		/// Selects the tax mode. FlagValue017 makes ComputeIncomeTax apply a flat rate to BImpo;
		/// FlagValue018 makes ComputeTaxBase start from gross pay instead of net taxable pay.
		/// </summary>
		public int id_TypetxIR = 0;
		public double tx_SPECIFIQUE_IR = ResourceLoader.NumberValue207;
		// Données de travail sur le mois concernant le salarié
		public double nHMin_DclrDernJ = ResourceLoader.NumberValue208;  // Heures trav en Mois pour être Dernier jour du mois
		/// <summary>
		/// Month counters. The caller supplies inputs such as nJAbsMEn, FreeDaysMonth and
		/// nH_compens_CPMEn. ComputeMonthlyHours adds leave days from presence rows and derives
		/// TaxableDaysMonth and TaxableHoursMonth. ComputeEmployerCharges turns day counts into the
		/// mt_ amounts by prorating persalbas over nbJMen.
		/// </summary>
		public double
			HoursWorkedMonth = ResourceLoader.NumberValue209,
			nHTrvMEncr_TrfS25 = ResourceLoader.NumberValue210,
			HoursSupplementMonth = ResourceLoader.NumberValue211,
			nJAbsMEn = ResourceLoader.NumberValue212,
			ChargeDaysMonth = ResourceLoader.NumberValue213,
			ChargeHoursMonth = ResourceLoader.NumberValue214,
			ChargeDaysPaidMonth = ResourceLoader.NumberValue215,
			ChargeDaysNonPaidMonth = ResourceLoader.NumberValue216,// Jours conges non payé dans le mois en cour
			nJRecpMEn = ResourceLoader.NumberValue217,
			FreeDaysMonth = ResourceLoader.NumberValue218,
			nJCompens_CPMEn = ResourceLoader.NumberValue219,
			nH_compens_CPMEn = ResourceLoader.NumberValue220,
			nJImpMEn_Virg = ResourceLoader.NumberValue221,
			nJIndemMEn_Virg = ResourceLoader.NumberValue222,
			TaxableDaysMonth = ResourceLoader.NumberValue223,
			TaxableHoursMonth = ResourceLoader.NumberValue224,
			nJImp_FromHS_MEncour = ResourceLoader.NumberValue225,
			mt_JsAbsMEn = ResourceLoader.NumberValue226,
			ChargeAmountPaid = ResourceLoader.NumberValue227,
			ChargeAmountNonPaid = ResourceLoader.NumberValue228,
			mt_JsRecpMEn = ResourceLoader.NumberValue229,
			FreeAmountMonth = ResourceLoader.NumberValue230,
			mbadhs = ResourceLoader.NumberValue231,
			mt_JCompensCPMEncr = ResourceLoader.NumberValue232,
			mt_HCompensCPMEncr = ResourceLoader.NumberValue233,
			nJ_declarMnlMEn = ResourceLoader.NumberValue234;
		/// <summary>
		/// Set by ComputeBaseSalary: persalbas for the tBClc_SB and tBClc_H bases, DailyRate for
		/// tBClc_J; any other basis leaves it as it was.
		/// </summary>
		public double mt_SalDeBInitial = ResourceLoader.NumberValue235;
		/// <summary>
		/// Compared with the PCLSS constants tBClc_SB, tBClc_J and tBClc_H. A value matching none
		/// of them leaves persalbas and mtSalB unchanged apart from rounding.
		/// </summary>
		public int type_B_Ccsal = 0;
		/// <summary>
		/// HourlyRate and DailyRate build persalbas in ComputeSalaryBase. ct1HSupl25 multiplies the
		/// 25% hours returned by the hour check in ComputeBaseSalary.
		/// </summary>
		public double HourlyRate = ResourceLoader.NumberValue236,		// cout horaire de base du salarié
			ct1HSupl25 = ResourceLoader.NumberValue237,	// cout horaire de base du salarié a '25% supplémentaires
			DailyRate = ResourceLoader.NumberValue238;

		/// <summary>
		/// BaseSalaryOvertime25 feeds both the seniority base and gross pay, while mt_AddToBAnc is
		/// added to the seniority base alone. mtSBrut_IR and GrossSalaryTotal are outputs of
		/// ComputeGrossPay.
		/// </summary>
		public double
			BaseSalaryOvertime25 = ResourceLoader.NumberValue239,        //Salaire de base Taux Majoré ouvriers 
			mt_AddToBAnc = ResourceLoader.NumberValue240,//Montant a ajouter a la base ancienté
			mtSBrut_IR = ResourceLoader.NumberValue241, //Salaire brut pour les IR
			GrossSalaryTotal = ResourceLoader.NumberValue242;
		/// <summary>
		/// Clamped to the range 0 to 6 by ComputeFamilyAllowance before the amount is computed.
		/// </summary>
		public int n_AlloFam = 0;
		public double mt_AlloFam = ResourceLoader.NumberValue243;
		// Anciennte
		public double
			SeniorityYears = ResourceLoader.NumberValue244,
			nYr_ResteACourirJusqu60Ans = ResourceLoader.NumberValue245,
			SeniorityBase = ResourceLoader.NumberValue246,
			SeniorityAmount = ResourceLoader.NumberValue247,
			SeniorityRate = ResourceLoader.NumberValue248;
		//**Donnees pour suportcnt les primes 
		public double InterestAmount = ResourceLoader.NumberValue249, InterestCumulative = ResourceLoader.NumberValue250, plfndIntLog = ResourceLoader.NumberValue251;
		/// <summary>
		/// Bonus split. TaxableBonus goes into mtSBrut, and mtSBrut_IR swaps it for IncomeTaxBonus
		/// while mtSal_Reel_CNSS swaps it for CnssTaxableBonus. NonTaxableBonus reaches
		/// GrossSalaryTotal and the net through clc_snt but not mtSBrut.
		/// </summary>
		public double TaxableBonus = ResourceLoader.NumberValue252,
			CnssTaxableBonus = ResourceLoader.NumberValue253,
			IncomeTaxBonus = ResourceLoader.NumberValue254,
			NonTaxableBonus = ResourceLoader.NumberValue255;//Primes Imposables et Non imposables du moins enCours
		/// <summary>
		/// Added into mtSBrut by ComputeGrossPay and removed again from the net in
		/// ComputeFinalNetSalary. Together with k_mtAvnArgN, it is also subtracted before
		/// professional fees are annualised.
		/// </summary>
		public double mtAvnArgN = ResourceLoader.NumberValue256;
		//**Donnees pour calculer l'IGR
		public double BImpo = ResourceLoader.NumberValue257, BImpoYr = ResourceLoader.NumberValue258, BImpo_CS = ResourceLoader.NumberValue259, BImpoYr_IR_CS = ResourceLoader.NumberValue260;
		/// <summary>
		/// BIGR is reassigned from BImpo at the end of ComputeIncomeTax in both modes.
		/// IncomeTaxRate is read there but supplied by the caller; this class only clears it when
		/// there are no taxable days.
		/// </summary>
		public double BIGR = ResourceLoader.NumberValue261, IncomeTaxRate = ResourceLoader.NumberValue262;
		/// <summary>
		/// mtDeductIGRYr is subtracted from the annual tax in the progressive mode of
		/// ComputeIncomeTax.
		/// </summary>
		public double mtMinIGRYr = ResourceLoader.NumberValue263, mtMaxIGRYr = ResourceLoader.NumberValue264, mtDeductIGRYr = ResourceLoader.NumberValue265;
		public double mtMinIGRYr_CS = ResourceLoader.NumberValue266, mtMaxIGRYr_CS = ResourceLoader.NumberValue267, mtDeductIGRYr_CS = ResourceLoader.NumberValue268;
		/// <summary>
		/// IncomeTaxContribution, the contribution-linked tax, is also subtracted from the month
		/// base in ComputeCsContribution. The value used there therefore depends on whether
		/// ComputeIncomeTax ran first.
		/// </summary>
		public double IncomeGrossBaseYear = ResourceLoader.NumberValue269, IncomeTaxYear = ResourceLoader.NumberValue270, IncomeTaxMonth = ResourceLoader.NumberValue271, IncomeTaxContribution = ResourceLoader.NumberValue272;
		/// <summary>
		/// Passed by ref to clc_snt together with the other net-pay inputs.
		/// </summary>
		public double mtDvReten = ResourceLoader.NumberValue273; //Montant Dette Non Retenue
		//Variable Net a payé
		public double
			mtSalNetAPr = ResourceLoader.NumberValue274, mtSalNetAPr_Calcule = ResourceLoader.NumberValue275, kSalNetAnn = ResourceLoader.NumberValue276;
		//Donnees pour calculer la la CS
		public double ContributionRate = ResourceLoader.NumberValue277, ContributionAmount = ResourceLoader.NumberValue278, mtRegular_CS = ResourceLoader.NumberValue279;
		//Variables de Stockage des kumuls
		public double ContributionBase = ResourceLoader.NumberValue280, ContributionBase9421 = ResourceLoader.NumberValue281;
		/// <summary>
		/// Year-to-date totals. PrepareValues rounds most of them and, when mopencr equals
		/// FlagValue013, replaces the listed ones with ResourceLoader values. ContributionK,
		/// k_reglarCS and TaxableBaseContributionK's partner ContributionBase9421 are handled apart
		/// from that reset.
		/// </summary>
		public double
			WorkDaysAnnualK = ResourceLoader.NumberValue288,
			ImportDaysK = ResourceLoader.NumberValue282,
			ChargeDaysK = ResourceLoader.NumberValue283,
			kSalBrut = ResourceLoader.NumberValue284,
			kSalBrut_IR = ResourceLoader.NumberValue285,
			GrossSalaryTotalK = ResourceLoader.NumberValue286,
			k_mt_AlloFam = ResourceLoader.NumberValue287,
			TaxableBaseK = ResourceLoader.NumberValue289, TaxableBaseContributionK = ResourceLoader.NumberValue290,
			kMontCIMR = ResourceLoader.NumberValue291,
			kMontMUT = ResourceLoader.NumberValue292,
			kMontCNSSAnn = ResourceLoader.NumberValue293,
			DeductionK = ResourceLoader.NumberValue294,InterestK = ResourceLoader.NumberValue295,
			NonTaxableBonusK = ResourceLoader.NumberValue296, TaxableBonusK = ResourceLoader.NumberValue297, IncomeTaxBonusK = ResourceLoader.NumberValue298,
			k_mtAvnArgN = ResourceLoader.NumberValue299,
			IncomeTaxK = ResourceLoader.NumberValue300,IncomeTaxContributionK = ResourceLoader.NumberValue301,IncomeGrossBaseYearContribution = ResourceLoader.NumberValue302,
			BIGR_CS = ResourceLoader.NumberValue303, IncomeTaxRateContribution = ResourceLoader.NumberValue304,
			IncomeTaxYearContribution = ResourceLoader.NumberValue305,
			mt_OS_Excl_BCS_Sal = ResourceLoader.NumberValue306, k_mtOS_Excl_BCSS_Sal = ResourceLoader.NumberValue307,
			ProfessionalFeesK = ResourceLoader.NumberValue308,
			ContributionK = ResourceLoader.NumberValue309, k_reglarCS = ResourceLoader.NumberValue310, k_mt_plafEx_IR = ResourceLoader.NumberValue311, RevenueBaseK = ResourceLoader.NumberValue312;
		//Compteurs de jours Travaillés
		public int PeriodTransfer = 0, PeriodTransferCumulative = 0, PeriodYear = 0;
		/// <summary>
		/// nJAtrvailerYr is the annual day count: it caps nJTrvACeJr and is the multiplier when
		/// month figures are annualised. When it equals NumberValue064, ComputeIncomeTax skips
		/// proration and zeroes the tax.
		/// </summary>
		public double nJAtrvailerYr = ResourceLoader.NumberValue315, SupplementHoursK = ResourceLoader.NumberValue313, HoursWorkedK = ResourceLoader.NumberValue314;
		/// <summary>
		/// Manual overrides. A value above its threshold replaces the computed amount.
		/// PrepareValues first rounds each one to the decimal count given by FlagValue010 to
		/// FlagValue012.
		/// </summary>
		public double
			IncomeTaxManual = ResourceLoader.NumberValue316, IncomeTaxContributionManual = ResourceLoader.NumberValue317, ContributionManual = ResourceLoader.NumberValue318;
		/// <summary>
		/// PeriodEndDate's month and year-month decide the special-month and exit-month modes.
		/// PeriodStartDate's year chooses the professional-fee branch.
		/// </summary>
		public DateTime
			PeriodStartDate = new DateTime(ResourceLoader.CountValue016, 1, 1),
			PeriodEndDate = new DateTime(ResourceLoader.CountValue017, 1, 1);
		//Dates
		public int PeriodOrder = 0;
		/// <summary>
		/// prsDtNais feeds nYr_ResteACourirJusqu60Ans, and SeniorityStartDate feeds SeniorityYears,
		/// both in ComputeYearsOfService.
		/// </summary>
		public DateTime
			prsDtNais = new DateTime(ResourceLoader.CountValue018, 1, 1),
			PersonExitDate = new DateTime(ResourceLoader.CountValue019, 1, 1),
			SeniorityStartDate = new DateTime(ResourceLoader.CountValue020, 1, 1);
		/// <summary>
		/// Captured once at construction, so the age-based figure is measured from object creation
		/// rather than from the pay period.
		/// </summary>
		public DateTime CurrentDateMorocco = Fonctions_Date.getDateTime_Maroc_Now();
		internal int CompanyId = PaieCoreGlobal.idcsoc;
		
		/// <summary>
		/// Intermediate prorated annual contribution-linked tax before reductions and the amount
		/// already withheld are removed.
		/// </summary>
		private double proratedIncomeTaxContribution = ResourceLoader.NumberValue319;
		/// <summary>
		/// Contribution-side counterparts set in ComputeNetTaxBase. e9mtNetImp_IR_CS removes only
		/// the excluded items, so it keeps more of the base than e9mtNetImp.
		/// </summary>
		protected double e9mtAutRetn_CS = ResourceLoader.NumberValue320, e9mtNetImp_IR_CS = ResourceLoader.NumberValue321;
		#region Calcul Paie Prive Act Privé

		/// <summary>
		/// Normalises inputs through PrepareValues, rounds TaxableDaysMonth to a whole day based on
		/// leftover hours, derives the cumulative day count nJTrvACeJr, and sets persalbas from the
		/// salary basis. It reads TaxableDaysMonth and mopencr, so ComputeMonthlyHours and
		/// ComputeYearsOfService must have run first.
		/// </summary>
		public void ComputeSalaryBase()
		{
			PrepareValues();
			// ComputeCsContribution computes nothing unless this is above zero. With
			// PeriodTransfer at its default 0, this gives 1.
			PeriodTransferCumulative = PeriodTransfer + 1;
			double fractionHours = ResourceLoader.NumberValue005;
			// Converts the fractional day into hours using the month's hours per day. For example,
			// 21.5 days with 191 h over 26 days gives 0.5 × 7.35 = 3.67 h; against a minimum of 3
			// h, the count rounds up to 22.
			if (nbJMen > ResourceLoader.NumberValue006)
			{
				fractionHours = (TaxableDaysMonth - System.Math.Floor(TaxableDaysMonth)) * (nbHMen / nbJMen);
			}
			if (fractionHours >= nHMin_DclrDernJ)
			{
				TaxableDaysMonth = System.Math.Ceiling(TaxableDaysMonth);
			}
			else
			{
				TaxableDaysMonth = System.Math.Floor(TaxableDaysMonth);
			}

			// Days counted so far this year: this month's days plus days carried in ImportDaysK
			// plus a loaded offset. The cap keeps the prorating ratio nJTrvACeJr / nJAtrvailerYr
			// at or below one.
			nJTrvACeJr = TaxableDaysMonth + ImportDaysK + ResourceLoader.NumberValue007;
			if (nJTrvACeJr > nJAtrvailerYr)
			{
				nJTrvACeJr = nJAtrvailerYr;
			}
			// Rebuilds persalbas for the month from the basis. A daily rate of 120 over 26 days
			// gives 3120; an hourly rate of 20 over 191 h gives 3820.
			if (type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_SB)
			{
				persalbas = persalbas;
			}
			else if (type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_J)
			{
				persalbas = DailyRate * nbJMen;
			}
			else if (type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
			{
				persalbas = HourlyRate * nbHMen;
			}
			persalbas = System.Math.Round(persalbas, 2);
		}

		/// <summary>
		/// Rounds stored amounts to two decimals, derives ContributionBase9421 from the
		/// cumulatives, then resets the cumulatives when mopencr equals FlagValue013.
		/// </summary>
		private void PrepareValues()
		{
			try
			{
				mtSalB = System.Math.Round(mtSalB, 2);
				BaseSalaryOvertime25 = System.Math.Round(BaseSalaryOvertime25, 2);
				persalbas = System.Math.Round(persalbas, 2);
				HourlyRate = System.Math.Round(HourlyRate, 2);
				ct1HSupl25 = System.Math.Round(ct1HSupl25, 2);
				DailyRate = System.Math.Round(DailyRate, 2);
				mt_SalDeBInitial = System.Math.Round(mt_SalDeBInitial, 2);
				CnssSalaryExemptionCeiling = System.Math.Round(CnssSalaryExemptionCeiling, 2);
				CnssEmployerExemptionCeiling = System.Math.Round(CnssEmployerExemptionCeiling, 2);
				IncomeTaxExemptionCeiling = System.Math.Round(IncomeTaxExemptionCeiling, 2);
				kSalBrut = System.Math.Round(kSalBrut, 2);
				kSalBrut_IR = System.Math.Round(kSalBrut_IR, 2);
				WorkDaysAnnualK = System.Math.Round(WorkDaysAnnualK, 2);
				TaxableBaseK = System.Math.Round(TaxableBaseK, 2);
				kMontCIMR = System.Math.Round(kMontCIMR, 2);
				RetirementComplementCorrection = System.Math.Round(RetirementComplementCorrection, 2);
				SavingsRetirementCorrection = System.Math.Round(SavingsRetirementCorrection, 2);
				kMontMUT = System.Math.Round(kMontMUT, 2);
				kMontCNSSAnn = System.Math.Round(kMontCNSSAnn, 2);
				DeductionK = System.Math.Round(DeductionK, 2);
				InterestK = System.Math.Round(InterestK, 2);
				NonTaxableBonusK = System.Math.Round(NonTaxableBonusK, 2);
				TaxableBonusK = System.Math.Round(TaxableBonusK, 2);
				IncomeTaxBonusK = System.Math.Round(IncomeTaxBonusK, 2);
				k_mtAvnArgN = System.Math.Round(k_mtAvnArgN, 2);
				IncomeTaxK = System.Math.Round(IncomeTaxK, 2);
				ProfessionalFeesK = System.Math.Round(ProfessionalFeesK, 2);
				kSalNetAnn = System.Math.Round(kSalNetAnn, 2);
				k_mt_plafEx_IR = System.Math.Round(k_mt_plafEx_IR, 2);
				RevenueBaseK = System.Math.Round(RevenueBaseK, 2);
				mtDedParPers_Mon = System.Math.Round(mtDedParPers_Mon, 2);
				mtDedParPers_Ann = System.Math.Round(mtDedParPers_Ann, 2);
				TaxableBonus = System.Math.Round(TaxableBonus, 2);
				CnssTaxableBonus = System.Math.Round(CnssTaxableBonus, 2);
				IncomeTaxBonus = System.Math.Round(IncomeTaxBonus, 2);
				NonTaxableBonus = System.Math.Round(NonTaxableBonus, 2);
				InterestAmount = System.Math.Round(InterestAmount, 2);
				plfndIntLog = System.Math.Round(plfndIntLog, 2);
				mtDvReten = System.Math.Round(mtDvReten, 2);
				ContributionK = System.Math.Round(ContributionK, 2);
				k_reglarCS = System.Math.Round(k_reglarCS, 2);
				// gestion des parametres speciaux
				mt_Ard_PPre = System.Math.Round(mt_Ard_PPre, 2);
				SeniorityRate = System.Math.Round(SeniorityRate, 2);
				// The manual values are rounded here with loaded decimal counts and rounded again
				// to two places where they are applied.
				IncomeTaxManual = System.Math.Round(IncomeTaxManual, (int)ResourceLoader.FlagValue010);
				IncomeTaxContributionManual = System.Math.Round(IncomeTaxContributionManual, (int)ResourceLoader.FlagValue011);
				ContributionManual = System.Math.Round(ContributionManual, (int)ResourceLoader.FlagValue012);
			}
			catch (Exception)
			{
			}
			// Computed before the reset block below, so it reflects the cumulatives as passed in.
			// ComputeCsContribution adds it to the month base in cumulative mode. For example,
			// 30000 − 500 − 800 gives 28700.
			ContributionBase9421 = GrossSalaryTotalK - k_mtOS_Excl_BCSS_Sal - IncomeTaxContributionK;
			ContributionBase9421 = System.Math.Round(ContributionBase9421, 2);
			try
			{
				// mopencr is set by ComputeYearsOfService. ContributionK, k_reglarCS, ChargeDaysK
				// aside, the contribution totals used in ComputeCsContribution are not in this
				// reset list.
				if (mopencr == ResourceLoader.FlagValue013)
				{
					WorkDaysAnnualK = ResourceLoader.NumberValue008;
					ImportDaysK = ResourceLoader.NumberValue009;
					ChargeDaysK = ResourceLoader.NumberValue010;
					kSalBrut = ResourceLoader.NumberValue011;
					GrossSalaryTotalK = ResourceLoader.NumberValue012;
					kSalBrut_IR = ResourceLoader.NumberValue013;
					TaxableBaseK = ResourceLoader.NumberValue014;
					TaxableBaseContributionK = ResourceLoader.NumberValue015;
					kMontCIMR = ResourceLoader.NumberValue016;
					RetirementComplementCorrection = ResourceLoader.NumberValue017;
					SavingsRetirementCorrection = ResourceLoader.NumberValue018;
					kMontMUT = ResourceLoader.NumberValue019;
					kMontCNSSAnn = ResourceLoader.NumberValue020;
					DeductionK = ResourceLoader.NumberValue021;
					InterestK = ResourceLoader.NumberValue022;
					NonTaxableBonusK = ResourceLoader.NumberValue023;
					TaxableBonusK = ResourceLoader.NumberValue024;
					IncomeTaxBonusK = ResourceLoader.NumberValue025;
					k_mtAvnArgN = ResourceLoader.NumberValue026;
					IncomeTaxK = ResourceLoader.NumberValue027;
					IncomeTaxContributionK = ResourceLoader.NumberValue028;
					ProfessionalFeesK = ResourceLoader.NumberValue029;
					kSalNetAnn = ResourceLoader.NumberValue030;
					k_mt_plafEx_IR = ResourceLoader.NumberValue031;
					RevenueBaseK = ResourceLoader.NumberValue032;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Methode qui sert au renseignement des variables du presence
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="lc_prs"></param>
		internal void ComputeMonthlyHours(System.Data.DataTable dt, PayrollCalculator lc_prs)
		{
			// Scans presence rows for this person (column TextValue075 equal to id_prs) and adds
			// each row's day count to paid or unpaid leave days by category. lc_prs only gates the
			// scan. The method then converts overtime hours to days, builds TaxableDaysMonth, caps
			// it at nbJMen and derives TaxableHoursMonth. It adds to ChargeDaysPaidMonth and
			// ChargeDaysNonPaidMonth rather than resetting them, so they must hold their starting
			// values before the call.
			int i;
			if (dt != null && dt.Rows.Count > 0 && lc_prs != null)
			{
				for (i = 0; i < dt.Rows.Count; i++)
				{
					int id_prs_en_memoire = ResourceLoader.CountValue003;
					try
					{
						// A cell that fails to parse keeps the ResourceLoader default, and the row
						// is used only if that default equals id_prs.
						id_prs_en_memoire = int.Parse("" + dt.Rows[i][ResourceLoader.TextValue075]);
					}
					catch
					{
					}
					if (id_prs_en_memoire == id_prs)
					{
						int clpr_id = ResourceLoader.CountValue004;
						try
						{
							clpr_id = int.Parse(dt.Rows[i][ResourceLoader.TextValue076] + "");
						}
						catch
						{
						}
						int clpr_ordAff = 0;
						try
						{
							clpr_ordAff = int.Parse(dt.Rows[i][ResourceLoader.TextValue077] + "");
						}
						catch
						{
						}
						int ordo_aff = 0;
						try
						{
							ordo_aff = int.Parse(dt.Rows[i][ResourceLoader.TextValue078] + "");
						}
						catch
						{
						}
						double montant = ResourceLoader.NumberValue033;
						try
						{
							montant = double.Parse(dt.Rows[i][ResourceLoader.TextValue079] + "");
						}
						catch
						{
						}
						// Categories FlagValue014 and FlagValue015 count as paid leave days, and
						// CountValue005 and CountValue006 as unpaid; rows of other categories are
						// ignored.
						if (clpr_id == ResourceLoader.FlagValue014 || clpr_id == ResourceLoader.FlagValue015)
						{
							ChargeDaysPaidMonth += montant;
						}
						else if (clpr_id == ResourceLoader.CountValue005 || clpr_id == ResourceLoader.CountValue006)
						{
							ChargeDaysNonPaidMonth += montant;
						}
					}
				}
			}
			
			// Overtime hours become days at the month's ratio: 8 h with 26 days over 191 h gives
			// 1.09 days. Under the hourly basis, compensatory-leave hours are converted the same
			// way.
			if (nbHMen > ResourceLoader.NumberValue034)
			{
				nJImp_FromHS_MEncour = System.Math.Round(HoursSupplementMonth / nbHMen * nbJMen, 2);
				nJImp_FromHS_MEncour = System.Math.Round(nJImp_FromHS_MEncour, 2);
				if (type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
				{
					nJCompens_CPMEn = nH_compens_CPMEn / nbHMen * nbJMen;
					nJCompens_CPMEn = System.Math.Round(nJCompens_CPMEn, 2);
				}
			}
			// A manually declared day count above the threshold replaces the whole computed sum
			// below.
			if (nJ_declarMnlMEn > ResourceLoader.NumberValue035)
			{
				TaxableDaysMonth = nJ_declarMnlMEn;
			}
			else
			{
				// Adds worked, leave, paid-leave, recovered, free, compensatory and
				// overtime-derived days, then removes absences and unpaid leave. For example, 20 +
				// 1 + 2 + 0 + 0 + 0 + 1.09 − 2 − 1 gives 21.09.
				TaxableDaysMonth = nJTrvMEncr + ChargeDaysMonth + ChargeDaysPaidMonth + nJRecpMEn + FreeDaysMonth + nJCompens_CPMEn + nJImp_FromHS_MEncour - nJAbsMEn - ChargeDaysNonPaidMonth;
			}
			// The count is capped at the month's days, then floored at the loaded minimum when it
			// is at or below NumberValue036.
			if (TaxableDaysMonth > nbJMen)
			{
				TaxableDaysMonth = nbJMen;
			}
			if (TaxableDaysMonth <= ResourceLoader.NumberValue036)
			{
				TaxableDaysMonth = ResourceLoader.NumberValue037;
			}
			// Keeps the fractional day count, plus an offset, for the hours figure. With 21.5
			// days, 26 days and 191 h, TaxableHoursMonth is 21.5 / 26 × 191 = 157.9.
			nJImpMEn_Virg = TaxableDaysMonth + ResourceLoader.NumberValue038;
			// calcul des heures dws jours travaillés du mois
			if (nbJMen >= ResourceLoader.NumberValue039)
			{
				TaxableHoursMonth = nJImpMEn_Virg / nbJMen * nbHMen;
			}
			else
			{
				TaxableHoursMonth = ResourceLoader.NumberValue040;
			}
			// The ceiling is applied after the hours are computed, so TaxableDaysMonth becomes
			// whole while TaxableHoursMonth keeps the fraction.
			TaxableDaysMonth = System.Math.Ceiling(TaxableDaysMonth);
		}
		/// <summary>
		/// Persons times the monthly amount per person, rounded: 3 × 30 = 90.
		/// </summary>
		internal void ComputeMonthlyDeductions()
		{
			MonthlyDeductions = nDeds * mtDedParPers_Mon;
			MonthlyDeductions = System.Math.Round(MonthlyDeductions, 2);
		}
		/// <summary>
		/// Passes the global rounding switches and the net-pay fields by ref to the inherited
		/// clc_snt_arnd. ComputeFinalNetSalary rewrites mtSalNetAPr and mtSalNetAPr_Calcule, so the
		/// order of these two calls decides which values survive.
		/// </summary>
		internal void RoundSalaryAmount()
		{
			clc_snt_arnd(ref PaieCoreGlobal.is_Arrondi_Report_Reliquat, ref PaieCoreGlobal.is_Arrondi_Sup, ref PaieCoreGlobal.is_Arrondi_Inf, ref mt_Ard_PPre, ref mtSalNetAPr, ref PaieCoreGlobal.id_Arrondi_New, ref arndSNetRprt, ref mt_Ard_Tt, ref mtSalNetAPr_Calcule);
		}
		/// <summary>
		/// Chooses month-only or cumulative mode, takes the rate from the bracket row containing
		/// the base, and computes the contribution. A non-positive cumulative result becomes a
		/// regularisation amount. Rate, lower bound and upper bound come from columns TextValue080,
		/// TextValue081 and TextValue082.
		/// </summary>
		internal void ComputeCsContribution(System.Data.DataTable dt)
		{
			// Starts from the employee's fixed-base setting. A failure in the date conversion is
			// logged, and the setting is kept.
			int lc_ind_SalToutImp = isSalNetImpo_fixe;
			try
			{
				long w_dtlong;
				long dtlong_sort;
				w_dtlong = Fonctions_Date.DateTime_ToLong_YEAR_MONTH(PeriodEndDate);
				dtlong_sort = Fonctions_Date.DateTime_ToLong_YEAR_MONTH(PersonExitDate);
				// In the FlagValue016 month or the exit month, the mode is forced to cumulative,
				// so the year's total base is rated and the amount already paid is subtracted.
				if (PeriodEndDate.Month == ResourceLoader.FlagValue016 || w_dtlong == dtlong_sort)
				{
					lc_ind_SalToutImp = 0;
				}
			}
			catch (Exception e)
			{
				Paie.Outils.SYS_LOG_Modele.tracerException(e);
			}


			int i;
			ContributionRate = ResourceLoader.NumberValue041;
			ContributionBase = ResourceLoader.NumberValue042;
			// Month base is gross total minus excluded items minus the contribution-linked tax.
			// For example, 8000 − 300 − 200 = 7500; adding a ContributionBase9421 of 28700 gives a
			// cumulative base of 36200.
			double
				mtSBG_M = (GrossSalaryTotal - mt_OS_Excl_BCS_Sal - IncomeTaxContribution),
				mtSBG_A = ResourceLoader.NumberValue043;
			mtSBG_M = System.Math.Round(mtSBG_M, 2);
			mtSBG_A = mtSBG_M + ContributionBase9421;
			mtSBG_A = System.Math.Round(mtSBG_A, 2);
			// When PeriodTransferCumulative is zero or less, neither branch runs, and
			// ContributionBase keeps its loaded start value.
			if (PeriodTransferCumulative > 0 && lc_ind_SalToutImp > 0)
			{
				ContributionBase = mtSBG_M;
			}
			else if (PeriodTransferCumulative > 0 && lc_ind_SalToutImp <= 0)
			{
				ContributionBase = mtSBG_A;
			}

			if (dt != null && dt.Rows.Count > 0)
			{
				// Each row whose range [min, max) contains the base sets the rate, so a later
				// matching row overrides an earlier one. In month-only mode, the bounds are first
				// divided by loaded divisors. Double.Parse uses the current culture, and a row
				// that fails to parse is logged and skipped.
				for (i = 0; i < dt.Rows.Count; i++)
				{
					try
					{
						double
							txItsCs_M = System.Double.Parse("" + dt.Rows[i][ResourceLoader.TextValue080]),
							baseMinImp_M = System.Double.Parse("" + dt.Rows[i][ResourceLoader.TextValue081]),
							baseMaxImp = System.Double.Parse("" + dt.Rows[i][ResourceLoader.TextValue082]);
						if (PeriodTransferCumulative > 0 && lc_ind_SalToutImp > 0)
						{
							baseMinImp_M = baseMinImp_M / ResourceLoader.NumberValue044;
							baseMaxImp = baseMaxImp / ResourceLoader.NumberValue045;
						}
						else if (PeriodTransferCumulative > 0 && lc_ind_SalToutImp <= 0)
						{
							baseMinImp_M = baseMinImp_M;
							baseMaxImp = baseMaxImp;
						}
						if (ContributionBase >= baseMinImp_M && ContributionBase < baseMaxImp)
						{
							ContributionRate = txItsCs_M;
						}
					}
					catch (Exception e)
					{
						Paie.Outils.SYS_LOG_Modele.tracerException(e);
					}
				}
			}
			double w_mtCs = ResourceLoader.NumberValue046;
			// Month-only mode rates the month base directly. Cumulative mode rates the year base
			// and subtracts ContributionK already paid. For example, 36200 × 0.02 = 724, minus 600
			// paid, gives 124.
			if (PeriodTransferCumulative > 0 && lc_ind_SalToutImp > 0)
			{
				w_mtCs = ContributionBase * (ContributionRate / ResourceLoader.NumberValue047);
			}
			else if (PeriodTransferCumulative > 0 && lc_ind_SalToutImp <= 0)
			{
				w_mtCs = ContributionBase * (ContributionRate / ResourceLoader.NumberValue048) - ContributionK;
			}
			// A positive result becomes the contribution. Otherwise the contribution is set to the
			// loaded value, and the regularisation is the surplus over k_reglarCS, floored.
			if (w_mtCs > ResourceLoader.NumberValue049)
			{
				ContributionAmount = System.Math.Abs(w_mtCs);
				mtRegular_CS = ResourceLoader.NumberValue050;
			}
			else
			{
				ContributionAmount = ResourceLoader.NumberValue051;
				mtRegular_CS = System.Math.Abs(w_mtCs) - System.Math.Abs(k_reglarCS);
				if (mtRegular_CS <= ResourceLoader.NumberValue052)
				{
					mtRegular_CS = ResourceLoader.NumberValue053;
				}
			}
			// A manual contribution above the threshold replaces the computed amount before
			// rounding.
			if (ContributionManual > ResourceLoader.NumberValue054)
			{
				ContributionAmount = ContributionManual;
			}
			ContributionAmount = System.Math.Round(ContributionAmount, 2);
			mtRegular_CS = System.Math.Round(mtRegular_CS, 2);
			mtRegular_CS = ResourceLoader.NumberValue055;
			try
			{
				// Recomputes the base from the final amount and rate. The stored ContributionBase
				// therefore matches ContributionAmount, including a manual override, rather than
				// the bracket base.
				if (ContributionRate != ResourceLoader.NumberValue056)
				{
					ContributionBase = System.Math.Round(ContributionAmount / ContributionRate * ResourceLoader.NumberValue057, 2);
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Needs e9mtBimp and e9mtFP from ComputeProfessionalFees. Other withholdings are this
		/// month's CNSS, CIMR, mutual and complementary retirement amounts plus their cumulatives;
		/// they are subtracted with e9mtFP and the inherited e9mtAsRet from e9mtBimp. Because
		/// e9mtBimp includes RevenueBaseK, the result is a year-to-date figure.
		/// </summary>
		internal void ComputeNetTaxBase()
		{
			// ========================================================================
			// *********ELEMENT 9 ********** autretenues du mois*************************			
			// ========================================================================
			e9mtAutRetn = CnssSalaryAmount + kMontCNSSAnn + (mtCIMR_Sal + kMontCIMR) + (MutualSalaryAmount + kMontMUT) + (RetirementComplementSalary + RetirementComplementCorrection);
			e9mtAutRetn = System.Math.Round(e9mtAutRetn, 2);
			// The contribution side removes only the excluded items and their cumulative, not the
			// social contributions above.
			e9mtAutRetn_CS = mt_OS_Excl_BCS_Sal +  k_mtOS_Excl_BCSS_Sal;
			// ========================================================================
			// *********ELEMENT 9 ********** *****Net Imposable du mois*************			
			// ========================================================================
			e9mtNetImp = e9mtBimp - e9mtFP - e9mtAsRet - e9mtAutRetn;
			e9mtNetImp = System.Math.Round(e9mtNetImp, 2);
			// Unlike e9mtNetImp, this is not rounded here and is not reduced by the
			// retirement-savings amount below.
			e9mtNetImp_IR_CS =  e9mtBimp - e9mtFP  - e9mtAutRetn_CS;

			// Savings plus the correction are capped at e9mtNetImp divided by a loaded value; the
			// capped amount then moves from net taxable pay into other withholdings.
			double mtEpargneRetraite = SavingsRetirementSalary + SavingsRetirementCorrection;
			if (mtEpargneRetraite > e9mtNetImp / ResourceLoader.NumberValue058)
			{
				mtEpargneRetraite = System.Math.Round(e9mtNetImp / ResourceLoader.NumberValue059, 2);
			}
			e9mtAutRetn = e9mtAutRetn + mtEpargneRetraite;
			e9mtAutRetn = System.Math.Round(e9mtAutRetn, 2);
			e9mtNetImp = e9mtNetImp - mtEpargneRetraite;
			e9mtNetImp = System.Math.Round(e9mtNetImp, 2);
		}

		/// <summary>
		/// In the FlagValue017 mode, a flat rate applies to the month bases. Otherwise the tax is
		/// annual: base × rate − mtDeductIGRYr, prorated by nJTrvACeJr / nJAtrvailerYr, minus
		/// reductions, minus IncomeTaxK withheld. For example, 120000 × 0.34 − 17200 = 23600; over
		/// 90 of 360 days that is 5900; minus reductions of 180 gives 5720; minus 4200 withheld
		/// gives 1520.
		/// </summary>
		internal void ComputeIncomeTax()
		{
			if (id_TypetxIR == ResourceLoader.FlagValue017)
			{
				BIGR = BImpo;
				BIGR_CS = BImpo_CS;
				IncomeTaxMonth = BIGR * (IncomeTaxRate / ResourceLoader.NumberValue060);
				IncomeTaxContribution = BIGR_CS * (IncomeTaxRateContribution / ResourceLoader.NumberValue061);
			}
			else
			{
				DeductionAnnual = System.Math.Round(nDeds * mtDedParPers_Mon / nJTrvACeJr * nJTrvACeJr, 2);
				e9mtRed = nDeds * mtDedParPers_Mon + DeductionK;
				e9mtRed = System.Math.Round(e9mtRed, 2);
				IncomeGrossBaseYear = BImpoYr;
				IncomeGrossBaseYear = System.Math.Round(IncomeGrossBaseYear, 2);
				IncomeGrossBaseYearContribution = BImpoYr_IR_CS;
				IncomeGrossBaseYearContribution = System.Math.Round(IncomeGrossBaseYearContribution, 2);
				// IncomeTaxRate, mtDeductIGRYr and their _CS partners come from the caller; they
				// are not derived in this class.
				IncomeTaxYear = IncomeGrossBaseYear * (IncomeTaxRate / ResourceLoader.NumberValue062) - mtDeductIGRYr;
				IncomeTaxYear = System.Math.Round(IncomeTaxYear, 2);
				IncomeTaxYearContribution = IncomeGrossBaseYearContribution * (IncomeTaxRateContribution / ResourceLoader.NumberValue063) - mtDeductIGRYr_CS;
				IncomeTaxYearContribution = System.Math.Round(IncomeTaxYearContribution, 2);
				// When the year day count equals NumberValue064, proration is skipped and all four
				// results take loaded values.
				if (nJAtrvailerYr != ResourceLoader.NumberValue064)
				{
					e9mtIRPrel = IncomeTaxYear / nJAtrvailerYr * nJTrvACeJr;
					e9mtIRPrel = System.Math.Round(e9mtIRPrel, 2);
					e9mtIRPrel = System.Math.Round(e9mtIRPrel - e9mtRed, 2);
					IncomeTaxMonth = e9mtIRPrel - IncomeTaxK;
					IncomeTaxMonth = System.Math.Round(IncomeTaxMonth, 2);
					proratedIncomeTaxContribution = IncomeTaxYearContribution / nJAtrvailerYr * nJTrvACeJr;
					proratedIncomeTaxContribution = System.Math.Round(proratedIncomeTaxContribution, 2);
					proratedIncomeTaxContribution = System.Math.Round(proratedIncomeTaxContribution - e9mtRed, 2);
					IncomeTaxContribution = proratedIncomeTaxContribution - IncomeTaxContributionK;
					IncomeTaxContribution = System.Math.Round(IncomeTaxContribution, 2);
				}
				else
				{
					e9mtIRPrel = ResourceLoader.NumberValue065;
					proratedIncomeTaxContribution = ResourceLoader.NumberValue066;
					IncomeTaxMonth = ResourceLoader.NumberValue067;
					IncomeTaxContribution = ResourceLoader.NumberValue068;
				}
				// si l'IR < 0 alors IR = 0
				if (IncomeTaxMonth < ResourceLoader.NumberValue069)
				{
					// A negative regular tax also clears the contribution-linked tax, even when
					// that one was positive.
					IncomeTaxMonth = ResourceLoader.NumberValue070;
					IncomeTaxContribution = ResourceLoader.NumberValue071;
				}
			}
			// In both modes, BIGR ends as the rounded BImpo produced by ComputeTaxBase.
			BIGR = BImpo;
			BIGR = System.Math.Round(BIGR, 2);
			IncomeTaxMonth = System.Math.Round(IncomeTaxMonth, 2);
			// A manual tax above NumberValue072 replaces the computed one. Values in
			// (NumberValue073, NumberValue074] map to NumberValue075 instead of themselves.
			if (IncomeTaxManual > ResourceLoader.NumberValue072)
			{
				if (IncomeTaxManual > ResourceLoader.NumberValue073 && IncomeTaxManual <= ResourceLoader.NumberValue074)
				{
					IncomeTaxMonth = ResourceLoader.NumberValue075;
				}
				else
				{
					IncomeTaxMonth = System.Math.Round(IncomeTaxManual, 2);
				}
			}
			if (IncomeTaxContributionManual > ResourceLoader.NumberValue076)
			{
				IncomeTaxContribution = System.Math.Round(IncomeTaxContributionManual, 2);
			}
			BIGR_CS = BImpo_CS;
			BIGR_CS = System.Math.Round(BIGR_CS, 2);
			// Petite vérification ********************
			if (TaxableDaysMonth <= ResourceLoader.NumberValue077)
			{
				// With no taxable days, tax, bases and rates are cleared. IncomeTaxRate and
				// IncomeTaxRateContribution stay cleared until the caller sets them again.
				IncomeTaxMonth = ResourceLoader.NumberValue078;
				BIGR = ResourceLoader.NumberValue079;
				IncomeTaxRate = ResourceLoader.NumberValue080;
				IncomeTaxContribution = ResourceLoader.NumberValue081;
				BIGR_CS =  ResourceLoader.NumberValue082;
				IncomeTaxRateContribution = ResourceLoader.NumberValue083;
			}
		}

		/// <summary>
		/// Derives the month taxable base BImpo and its annualised form BImpoYr from e9mtNetImp. It
		/// reads e9mtEch, which ComputeInterestAmounts passes to e9mtEchf, and the cumulatives
		/// TaxableBaseK and TaxableBaseContributionK.
		/// </summary>
		internal void ComputeTaxBase()
		{
			// In the FlagValue018 mode, net taxable pay restarts from gross e9mtBimp. The BImpo
			// values set here are recomputed from e9mtNetImp a few lines later.
			if (id_TypetxIR == ResourceLoader.FlagValue018)
			{
				// en cas de taux séparé pour les brut IGR 
				e9mtNetImp = e9mtBimp;
				e9mtNetImp_IR_CS = e9mtBimp;
				e9mtNetImp = System.Math.Round(e9mtNetImp, 2);
				BImpo = mtSBrut_IR;
				BImpo = System.Math.Round(BImpo, 2);
				BImpo_CS = mtSBrut_IR;
				BImpo_CS = System.Math.Round(mtSBrut_IR, 2);
			}
			// Removes the e9mtEch amount before the base is split into this month's part and
			// annualised.
			e9mtNetImp  = e9mtNetImp - e9mtEch;
			e9mtNetImp = System.Math.Round(e9mtNetImp, 2);

			BImpo = e9mtNetImp - TaxableBaseK;
			BImpo = System.Math.Round(BImpo, 2);

			e9mtNetImp_IR_CS +=  ResourceLoader.NumberValue084;
			BImpo_CS = e9mtNetImp_IR_CS - TaxableBaseContributionK;
			BImpo_CS = System.Math.Round(BImpo_CS, 2);
			// Scales the year-to-date net by days in the year over days so far. For example, 30000
			// over 90 days with 360 days gives 120000. With a zero day count, both annual bases
			// take loaded values.
			if (nJTrvACeJr != ResourceLoader.NumberValue085)
			{
				BImpoYr =
					e9mtNetImp / nJTrvACeJr * nJAtrvailerYr;

				BImpoYr = System.Math.Round(BImpoYr, 2);

				BImpoYr_IR_CS =
					e9mtNetImp_IR_CS / nJTrvACeJr * nJAtrvailerYr;

			}
			else
			{
				BImpoYr = ResourceLoader.NumberValue086;
				BImpoYr_IR_CS = ResourceLoader.NumberValue087;
			}
			BImpoYr = System.Math.Round(BImpoYr, 2);
			BImpoYr_IR_CS = System.Math.Round(BImpoYr_IR_CS, 2);
			// Each floor clears the regular value and its contribution-side partner together.
			if (e9mtNetImp < ResourceLoader.NumberValue088)
			{
				e9mtNetImp =  ResourceLoader.NumberValue089;
				e9mtNetImp_IR_CS = ResourceLoader.NumberValue090;
			}
			if (BImpo < ResourceLoader.NumberValue091)
			{
				BImpo =  ResourceLoader.NumberValue092;
				BImpo_CS = ResourceLoader.NumberValue093;
			}
			if (BImpoYr < ResourceLoader.NumberValue094)
			{
				BImpoYr= ResourceLoader.NumberValue095;
				BImpoYr_IR_CS = ResourceLoader.NumberValue096;
			}
		}

		/// <summary>
		/// Builds the IR gross for the year so far: month IR gross minus the exemption ceiling,
		/// floored, plus RevenueBaseK. It then annualises that gross without benefits in kind,
		/// picks a fee rate and ceiling from bracket rows, caps the annual fees, and passes
		/// everything to e9mtFPf. ComputeNetTaxBase later subtracts e9mtFP.
		/// </summary>
		internal void ComputeProfessionalFees(System.Data.DataTable dt)
		{
			//===========================ELEMENT 8 ELEMENT8 -->Variables igr ==========================
			// Primes et indemnités Exonorées non Imposable de l'IR
			e9mtElmntEx = (NonTaxableBonus + NonTaxableBonusK);
			e9mtElmtImp = (IncomeTaxBonus + IncomeTaxBonusK);
			// Avantage en Nature
			e9mtAvtgArgN = (mtAvnArgN + k_mtAvnArgN);
			// montant Brut sur le mois en Cours Inclus les primes et indemnité habituelles => Salaire brut pour l'IR
			e9mtBImpPerEn = mtSBrut_IR - IncomeTaxExemptionCeiling;
			// The floor keeps an exemption ceiling larger than the IR gross from giving a negative
			// base.
			if (e9mtBImpPerEn < ResourceLoader.NumberValue097)
			{
				e9mtBImpPerEn = ResourceLoader.NumberValue098;
			}

			// e9mtBimp is the year-to-date gross that ComputeNetTaxBase and ComputeTaxBase work
			// from.
			e9mtBimp = (e9mtBImpPerEn + RevenueBaseK);
			// ELEMENT8.1 -->Determination du FP
			if (nJTrvACeJr != ResourceLoader.NumberValue099)
			{
				double lc_mtFPYr_MonencourtSurLanee_Anterieur;
				// For example, (30000 − 600) / 90 × 360 = 117600.
				lc_mtFPYr_MonencourtSurLanee_Anterieur = (e9mtBimp - e9mtAvtgArgN) / nJTrvACeJr * nJAtrvailerYr;// Sans ARC
				// If no row is taken, ProfessionalFeesRate and ProfessionalFeesCeiling keep the
				// values they held before the call.
				if (dt != null && dt.Rows.Count > 0)
				{
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						double leVmin = ResourceLoader.NumberValue100;
						double leVmax = ResourceLoader.NumberValue101;
						double fptxsp_V = ResourceLoader.NumberValue102;
						double fpPlf_Mn_V = ResourceLoader.NumberValue103;
						double fptxgn_V = ResourceLoader.NumberValue104;
						double fpPlf_An_V = ResourceLoader.NumberValue105;
						try
						{
							leVmin = Fonctions_Numeriques.str_to_double("" + dt.Rows[i][ResourceLoader.TextValue083]);
							leVmax = Fonctions_Numeriques.str_to_double("" + dt.Rows[i][ResourceLoader.TextValue084]);
							fptxsp_V = Fonctions_Numeriques.str_to_double("" + dt.Rows[i][ResourceLoader.TextValue085]);
							fpPlf_Mn_V = Fonctions_Numeriques.str_to_double("" + dt.Rows[i][ResourceLoader.TextValue086]);
							fptxgn_V = Fonctions_Numeriques.str_to_double("" + dt.Rows[i][ResourceLoader.TextValue087]);
							fpPlf_An_V = Fonctions_Numeriques.str_to_double("" + dt.Rows[i][ResourceLoader.TextValue088]);
						}
						catch
						{

						}
						// When the start year lies within CountValue007 to CountValue008, the
						// first row's general rate and annual ceiling are taken whatever the base.
						// Otherwise the first row whose range (min, max] contains the annualised
						// base supplies its special rate and ceiling.
						if (PeriodStartDate.Year >= ResourceLoader.CountValue007 && PeriodStartDate.Year <= ResourceLoader.CountValue008)
						{
							ProfessionalFeesRate = fptxgn_V + ResourceLoader.NumberValue106;
							ProfessionalFeesCeiling = fpPlf_An_V + ResourceLoader.NumberValue107;
							break;
						}
						else if (lc_mtFPYr_MonencourtSurLanee_Anterieur > leVmin && lc_mtFPYr_MonencourtSurLanee_Anterieur <= leVmax)
						{
							ProfessionalFeesRate = fptxsp_V + ResourceLoader.NumberValue108;
							ProfessionalFeesCeiling = fpPlf_Mn_V + ResourceLoader.NumberValue109;
							break;
						}
					}
				}

				// For example, 117600 × 0.2 = 23520, which is then capped at a ceiling of 20000.
				ProfessionalFeesYear = lc_mtFPYr_MonencourtSurLanee_Anterieur * (ProfessionalFeesRate / ResourceLoader.NumberValue110);
			}
			else
			{
				ProfessionalFeesYear = ResourceLoader.NumberValue111;
			}
			// The cap also holds when no row matched, since ProfessionalFeesCeiling keeps its
			// earlier value.
			if (ProfessionalFeesYear >= ProfessionalFeesCeiling)
			{
				ProfessionalFeesYear = ProfessionalFeesCeiling;
			}
			// All seven values go by ref to the inherited e9mtFPf, which produces e9mtFP from the
			// annual fees and the day counts.
			e9mtFPf(ref nJAtrvailerYr, ref ProfessionalFeesCumulative, ref ProfessionalFeesYear, ref nJTrvACeJr, ref ProfessionalFees, ref ProfessionalFeesK, ref e9mtFP);


		}
		/// <summary>
		/// Clamps the number of children to 0–6. When the global switch is on, 1 to 3 children give
		/// count × CountValue010, and 4 to 6 give CountValue009 plus CountValue019-sized steps per
		/// child above 3. With the switch off, or with 0 children, the amount is NumberValue112.
		/// </summary>
		internal void ComputeFamilyAllowance()
		{
			int w_nbrEnft;
			if (n_AlloFam <= 0)
			{
				n_AlloFam = 0;
			}
			if (n_AlloFam > 6)
			{
				n_AlloFam = 6;
			}
			mt_AlloFam = ResourceLoader.NumberValue112;
			// For example, 5 children give CountValue009 + 2 × FlagValue019; 2 children give 2 ×
			// CountValue010.
			if (PaieCoreGlobal.sisClAlocsFam)
			{
				w_nbrEnft = n_AlloFam;
				if (w_nbrEnft > 6)
				{
					mt_AlloFam = ResourceLoader.NumberValue113;
				}
				else if(w_nbrEnft > 3 && w_nbrEnft <= 6)
				{
					mt_AlloFam = ResourceLoader.CountValue009 + (w_nbrEnft - 3) * ResourceLoader.FlagValue019;
				}
				else if(w_nbrEnft >= 1 && w_nbrEnft <= 3)
				{
					mt_AlloFam = w_nbrEnft * ResourceLoader.CountValue010;
				}
			}

			mt_AlloFam = System.Math.Round(mt_AlloFam, 2);
		}
		/// <summary>
		/// When seniority applies, a bracket table supplies the rate, and the rate is applied to a
		/// base built from the month's salary components. It reads SeniorityYears from
		/// ComputeYearsOfService and the leave amounts from ComputeEmployerCharges.
		/// </summary>
		internal void ComputeSeniority(System.Data.DataTable dt)
		{
			if (isCalcAnc >= 1)
			{
				if (dt != null && dt.Rows.Count > 0)
				{
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						int n_v = 0;
						try
						{
							n_v = System.Int32.Parse("" + dt.Rows[i][ResourceLoader.TextValue089]);
						}
						catch (System.Exception) { }
						int m_v = 0;
						try
						{
							m_v = System.Int32.Parse("" + dt.Rows[i][ResourceLoader.TextValue090]);
						}
						catch (System.Exception) { }
						// Rows cover [n_v, m_v) years, and a later matching row overrides an
						// earlier one. A bound that fails to parse becomes 0, so such a row
						// matches nothing when its upper bound is 0. With no match, SeniorityRate
						// keeps its prior value.
						if (SeniorityYears >= n_v && SeniorityYears < m_v)
						{
							try
							{
								SeniorityRate = System.Double.Parse("" + dt.Rows[i][ResourceLoader.TextValue091]);
							}
							catch (System.Exception) { }
						}
					}
				}
				SeniorityRate = System.Math.Round(SeniorityRate, 2);
				// Calcul de l'anncienté
				SeniorityBase = (mtSalB + BaseSalaryOvertime25 - mt_JsAbsMEn + mt_CgMEn + ChargeAmountPaid - ChargeAmountNonPaid + FreeAmountMonth + mt_JsRecpMEn + mt_JCompensCPMEncr + mt_HCompensCPMEncr + mt_HSup + mt_AddToBAnc);
				// The base excludes bonuses, benefits and family allowance. For example, 3000 of
				// base plus 200 of overtime at a rate of 0.05 gives 160.
				SeniorityAmount = SeniorityBase * (SeniorityRate / ResourceLoader.NumberValue114);
				SeniorityAmount = System.Math.Round(SeniorityAmount, 2);
			}
			else
			{
				SeniorityBase = ResourceLoader.NumberValue115;
				SeniorityAmount = ResourceLoader.NumberValue116;
				SeniorityRate = ResourceLoader.NumberValue117;
				mt_AddToBAnc = ResourceLoader.NumberValue118;
			}
			// With no taxable days, seniority is cleared even when it was computed above.
			if (TaxableDaysMonth <= ResourceLoader.NumberValue119)
			{
				SeniorityBase = ResourceLoader.NumberValue120;
				SeniorityAmount = ResourceLoader.NumberValue121;
				SeniorityRate = ResourceLoader.NumberValue122;
				mt_AddToBAnc = ResourceLoader.NumberValue123;
			}
		}

		/// <summary>
		/// Public entry point that forwards unchanged to ComputeGrossPay.
		/// </summary>
		public void ComputeGrossPayWithBonus(bool w_b_ana4, double w_mt_oS4)
		{
			ComputeGrossPay(w_b_ana4, w_mt_oS4);
		}
		/// <summary>
		/// Sums base, leave, seniority, overtime, taxable bonus and benefits into mtSBrut.
		/// GrossSalaryTotal adds the non-taxable bonus and family allowance. It then derives the IR
		/// gross, the CNSS real salary and the CNSS ceiling base.
		/// </summary>
		internal void ComputeGrossPay(bool w_b_ana4, double w_mt_oS4)
		{
			mtSBrut = (mtSalB + BaseSalaryOvertime25 - mt_JsAbsMEn + mt_CgMEn + ChargeAmountPaid - ChargeAmountNonPaid + mt_JsRecpMEn + FreeAmountMonth
				+ mt_JCompensCPMEncr + mt_HCompensCPMEncr + SeniorityAmount + mt_HSup + TaxableBonus + mtAvnArgN);
			mtSBrut = System.Math.Round(mtSBrut, 2);

			// When the flag is set, the extra amount is added to mtSBrut, so it reaches gross
			// total, IR gross and CNSS salary.
			if (w_b_ana4 != false)
			{
				mtSBrut = mtSBrut + w_mt_oS4;
			}
			// Computed before the zero-day check, and cleared by that check as well.
			GrossSalaryTotal = System.Math.Round(mtSBrut + NonTaxableBonus + mt_AlloFam + ResourceLoader.NumberValue124, 2);
			if (TaxableDaysMonth <= ResourceLoader.NumberValue125)
			{
				mtSBrut = ResourceLoader.NumberValue126;
				GrossSalaryTotal = ResourceLoader.NumberValue127;
				mt_CgMEn = ResourceLoader.NumberValue128;
				ChargeAmountPaid = ResourceLoader.NumberValue129;
				ChargeAmountNonPaid = ResourceLoader.NumberValue130;
				mt_JsRecpMEn = ResourceLoader.NumberValue131;
				FreeAmountMonth = ResourceLoader.NumberValue132;
				mt_JCompensCPMEncr = ResourceLoader.NumberValue133;
				mt_HCompensCPMEncr = ResourceLoader.NumberValue134;
				SeniorityAmount = ResourceLoader.NumberValue135;
				mt_HSup = ResourceLoader.NumberValue136;
				TaxableBonus = ResourceLoader.NumberValue137;
				mtAvnArgN = ResourceLoader.NumberValue138;
				mt_AlloFam = ResourceLoader.NumberValue139;
			}
			// Swaps the taxable bonus for its IR-taxable part: 9000 − 500 + 300 = 8800. This runs
			// after the zero-day clearing, so cleared fields give zero here.
			mtSBrut_IR =  (mtSBrut - TaxableBonus + IncomeTaxBonus + ResourceLoader.NumberValue140);
			mtSal_Reel_CNSS = (mtSBrut - TaxableBonus + CnssTaxableBonus + ResourceLoader.NumberValue141);
			// Up to NumberValue142, the ceiling base follows the real salary plus an offset; above
			// it, the ceiling base is fixed at NumberValue144.
			if (mtSal_Reel_CNSS <= ResourceLoader.NumberValue142)
			{
				CnssSalaryCeiling = mtSal_Reel_CNSS + ResourceLoader.NumberValue143;
			}
			else
			{
				CnssSalaryCeiling = ResourceLoader.NumberValue144;
			}
		}
		/// <summary>
		/// Overtime base is persalbas plus mbadhs, each rounded to two decimals before the sum.
		/// </summary>
		internal void ComputeHourlySupplement()
		{
			B_HSup = persalbas;
			B_HSup = System.Math.Round(B_HSup, 2) + System.Math.Round(mbadhs, 2);
		}

		/// <summary>
		/// Scans presence rows for this person; each paid or unpaid leave row becomes an amount
		/// persalbas × days / nbJMen, and both days and amount are written to lc_prs slots. It then
		/// prorates charge, recovered, free, absence and compensatory days into amounts. With
		/// nbJMen or nbHMen at or below its threshold, every amount is cleared. The row amounts are
		/// added onto ChargeAmountPaid and ChargeAmountNonPaid rather than replacing them.
		/// </summary>
		internal void ComputeEmployerCharges(System.Data.DataTable dt, PayrollCalculator lc_prs)
		{
			int i;
			if (dt != null && dt.Rows.Count > 0 && lc_prs != null &&  nbJMen > ResourceLoader.NumberValue145 && nbHMen > ResourceLoader.NumberValue146)
			{
				for (i = 0; i < dt.Rows.Count; i++)
				{
					int id_prs_en_memoire =  ResourceLoader.CountValue011;
					try
					{
						id_prs_en_memoire = int.Parse("" + dt.Rows[i][ResourceLoader.TextValue092]);
					}
					catch
					{
					}
					// Column TextValue092 must match id_prs, and a cell that fails to parse keeps
					// the ResourceLoader default.
					if (id_prs_en_memoire == id_prs)
					{
						int clpr_id = ResourceLoader.CountValue012;
						try
						{
							clpr_id = int.Parse(dt.Rows[i][ResourceLoader.TextValue093] + "");
						}
						catch
						{
						}
						int clpr_ordAff = 0;
						try
						{
							clpr_ordAff = int.Parse(dt.Rows[i][ResourceLoader.TextValue094] + "");
						}
						catch
						{
						}
						int ordo_aff = 0;
						try
						{
							ordo_aff = int.Parse(dt.Rows[i][ResourceLoader.TextValue095] + "");
						}
						catch
						{
						}
						double montant = ResourceLoader.NumberValue147;
						try
						{
							montant = double.Parse(dt.Rows[i][ResourceLoader.TextValue096] + "");
						}
						catch
						{
						}
						// Rows are used only when the day count exceeds its threshold. For
						// example, 3000 × 2 / 26 = 230.77 goes into ChargeAmountPaid and into the
						// slot named by ordo_aff.
						if (montant > ResourceLoader.NumberValue148 && (clpr_id == ResourceLoader.FlagValue020 || clpr_id == ResourceLoader.FlagValue021))
						{
							double mt_cg_p = System.Math.Round(persalbas * (montant / nbJMen), 2);
							ChargeAmountPaid = ChargeAmountPaid + mt_cg_p;
							lc_prs.SetRubriqueValue(idet, clpr_ordAff, montant);
							lc_prs.SetRubriqueValue(idet, ordo_aff, mt_cg_p);
						}
						else if (montant > ResourceLoader.NumberValue149 && (clpr_id == ResourceLoader.CountValue013 || clpr_id == ResourceLoader.CountValue014))
						{
							double mt_cg_nConvPayé = System.Math.Round(persalbas * (montant / nbJMen), 2);
							ChargeAmountNonPaid = ChargeAmountNonPaid + mt_cg_nConvPayé;
							lc_prs.SetRubriqueValue(idet, clpr_ordAff, montant);
							lc_prs.SetRubriqueValue(idet, ordo_aff, mt_cg_nConvPayé);
						}
					}
				}
				ChargeAmountPaid = System.Math.Round(ChargeAmountPaid, 2);
				ChargeAmountNonPaid = System.Math.Round(ChargeAmountNonPaid, 2);
			}
			// Each amount is persalbas prorated by its day count over the month's days: 3000 × 1 /
			// 26 = 115.38.
			if (nbJMen > ResourceLoader.NumberValue150 &&  nbHMen > ResourceLoader.NumberValue151)
			{
				mt_CgMEn = persalbas * (ChargeDaysMonth / nbJMen);
				mt_CgMEn = System.Math.Round(mt_CgMEn, 2);
				// When presence rows already produced paid leave, the ChargeDaysMonth amount is
				// replaced, so the two sources are not added together.
				if (ChargeAmountPaid > ResourceLoader.NumberValue152)
				{
					mt_CgMEn = ResourceLoader.NumberValue153;
				}
				mt_JsRecpMEn = persalbas * (nJRecpMEn / nbJMen);
				mt_JsRecpMEn = System.Math.Round(mt_JsRecpMEn, 2);
				FreeAmountMonth = persalbas * (FreeDaysMonth / nbJMen);
				FreeAmountMonth = System.Math.Round(FreeAmountMonth, 2);
				mt_JsAbsMEn = persalbas * (nJAbsMEn / nbJMen);
				mt_JsAbsMEn = System.Math.Round(mt_JsAbsMEn, 2);

				// Under the hourly basis, compensatory leave is paid per hour at HourlyRate;
				// otherwise it is paid per day, and the other amount is cleared.
				if (type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
				{
					mt_HCompensCPMEncr = HourlyRate * nH_compens_CPMEn;
					mt_HCompensCPMEncr = System.Math.Round(mt_HCompensCPMEncr, 2);
					mt_JCompensCPMEncr = ResourceLoader.NumberValue154;
				}
				else
				{
					mt_JCompensCPMEncr = persalbas * (nJCompens_CPMEn / nbJMen);
					mt_JCompensCPMEncr = System.Math.Round(mt_JCompensCPMEncr, 2);
					mt_HCompensCPMEncr = ResourceLoader.NumberValue155;
				}
			}
			else
			{
				mt_CgMEn = ResourceLoader.NumberValue156;
				ChargeAmountPaid = ResourceLoader.NumberValue157;
				ChargeAmountNonPaid = ResourceLoader.NumberValue158;
				mt_JsRecpMEn = ResourceLoader.NumberValue159;
				FreeAmountMonth = ResourceLoader.NumberValue160;
				mt_JsAbsMEn = ResourceLoader.NumberValue161;
				mt_JCompensCPMEncr = ResourceLoader.NumberValue162;
				mt_HCompensCPMEncr = ResourceLoader.NumberValue163;
			}
		}

		/// <summary>
		/// Prorates persalbas into mtSalB for the days or hours actually worked, and records the
		/// initial salary figure. It reads persalbas from ComputeSalaryBase and the hour fields set
		/// by the caller.
		/// </summary>
		internal void ComputeBaseSalary()
		{
			// Too many taxable days only raises a MessageBox, which blocks until closed; the count
			// is not capped here.
			if (TaxableDaysMonth > nbJMen)
			{
				MessageBox.Show("" + ResourceLoader.TextValue097 + perMat + ResourceLoader.TextValue098 + nbJMen + ResourceLoader.TextValue099);
			}
			else if (TaxableDaysMonth <= ResourceLoader.NumberValue164)
			{
				TaxableDaysMonth = ResourceLoader.NumberValue165;
			}


			// Monthly and daily bases prorate by days worked: 3000 × 22 / 26 = 2538.46. A zero day
			// count gives the loaded value instead.
			if (type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_SB || type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_J)
			{

				if (nbJMen != ResourceLoader.NumberValue166)
				{
					mtSalB = persalbas * (nJTrvMEncr / nbJMen);
				}
				else
				{
					mtSalB = ResourceLoader.NumberValue167;
				}

			}
			else if (type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
			{
				double hs = HoursWorkedMonth + ResourceLoader.NumberValue168;
				double nHsTrMEnc_V = ResourceLoader.NumberValue169;
				double nHTrvMEncr_TrfS25_V = ResourceLoader.NumberValue170;
				double nHS_TO_JImpMEn_V = HoursWorkedK + ResourceLoader.NumberValue171;
				double nbHMen_V = PaieCoreGlobal.NbHAnn_MAX + ResourceLoader.RatioValue001;
				double nbHsPrm_V = PaieCoreGlobal.NbHSupAnn_MAX + ResourceLoader.RatioValue002;
				// The hour check fills two ref values from the month's hours, the yearly hours so
				// far and the yearly hour limit. They become normal hours and hours paid at
				// ct1HSupl25, and both are stored back in HoursWorkedMonth and nHTrvMEncr_TrfS25.
				System.Tools.control.Controle_Variables.controler_Nb_HTr_MoisEncours(hs, ref nHsTrMEnc_V, ref nHTrvMEncr_TrfS25_V, nHS_TO_JImpMEn_V, nbHMen_V);
				HoursWorkedMonth = nHsTrMEnc_V + ResourceLoader.NumberValue172;
				nHTrvMEncr_TrfS25 = nHTrvMEncr_TrfS25_V + ResourceLoader.NumberValue173;
				if (nbHMen != ResourceLoader.NumberValue174)
				{
					// Only the normal hours prorate persalbas: 3820 × 160 / 191 = 3200. The extra
					// hours are priced separately through ct1HSupl25.
					mtSalB = persalbas * (nHsTrMEnc_V / nbHMen);
					BaseSalaryOvertime25 = ct1HSupl25 * nHTrvMEncr_TrfS25_V;
				}
				else
				{
					mtSalB = ResourceLoader.NumberValue175;
					BaseSalaryOvertime25 = ResourceLoader.NumberValue176;
				}
			}

			mtSalB = System.Math.Round(mtSalB, 2);
			BaseSalaryOvertime25 = System.Math.Round(BaseSalaryOvertime25, 2);

			// The initial figure is the monthly amount for the tBClc_SB and tBClc_H bases but the
			// daily rate for tBClc_J.
			if (type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_SB)
			{
				mt_SalDeBInitial = persalbas;
			}
			else if(type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_J)
			{
				mt_SalDeBInitial = DailyRate;
			}
			else if (type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
			{
				mt_SalDeBInitial = persalbas;
			}
			mt_SalDeBInitial = System.Math.Round(mt_SalDeBInitial, 2);
			mtSalB = System.Math.Round(mtSalB, 2);
			BaseSalaryOvertime25 = System.Math.Round(BaseSalaryOvertime25, 2);
			mt_SalDeBInitial = System.Math.Round(mt_SalDeBInitial, 2);
		}

		/// <summary>
		/// Sets mopencr from the global IR mode, switching it to CountValue015 in the FlagValue022
		/// month or the exit month; PrepareValues reads it. It then derives SeniorityYears and
		/// nYr_ResteACourirJusqu60Ans, flooring both at loaded values. It must run before
		/// ComputeSalaryBase and ComputeSeniority.
		/// </summary>
		internal void ComputeYearsOfService()
		{
			mopencr = PaieCoreGlobal.id_mode_calcIR;
			long w_dtlong;
			long dtlong_sort;
			try
			{
				w_dtlong = Fonctions_Date.DateTime_ToLong_YEAR_MONTH(PeriodEndDate);
				dtlong_sort = Fonctions_Date.DateTime_ToLong_YEAR_MONTH(PersonExitDate);
				// A date conversion failure is swallowed, leaving mopencr at the global mode.
				if (PeriodEndDate.Month == ResourceLoader.FlagValue022 || w_dtlong == dtlong_sort)
				{
					mopencr = ResourceLoader.CountValue015;
				}
			}
			catch
			{
			}
			// Ancienneté
			System.TimeSpan s_tm;
			// Math.Abs makes the day count positive, so a start date after the period end still
			// yields positive years before the floor.
			s_tm = PeriodEndDate - SeniorityStartDate;
			SeniorityYears = System.Math.Abs(s_tm.Days) / ResourceLoader.NumberValue178;
			System.TimeSpan d_tm_;
			d_tm_ = CurrentDateMorocco - prsDtNais;
			// Measured from CurrentDateMorocco, captured at construction, rather than from the
			// period dates.
			nYr_ResteACourirJusqu60Ans = ResourceLoader.NumberValue179 - System.Math.Abs(d_tm_.Days) / ResourceLoader.NumberValue180;
			if (nYr_ResteACourirJusqu60Ans <= ResourceLoader.NumberValue181)
			{
				nYr_ResteACourirJusqu60Ans = ResourceLoader.NumberValue182;
			}
			// Years at or below NumberValue183 are raised to NumberValue184, so the seniority
			// table is looked up with at least that value.
			if (SeniorityYears <= ResourceLoader.NumberValue183)
			{
				SeniorityYears = ResourceLoader.NumberValue184; // Pas de  Moins d'anncienté
			}
		}
		/// <summary>
		/// Adds this month's interest to the cumulative and passes e9mtEch, the interest values and
		/// e9mtNetImp by ref to e9mtEchf. ComputeTaxBase later subtracts e9mtEch, so this call
		/// should come first.
		/// </summary>
		internal void ComputeInterestAmounts()
		{
			InterestCumulative = System.Math.Round(InterestK + InterestAmount, 2);
			e9mtEchf(ref e9mtEch, ref InterestK, ref InterestAmount, ref e9mtNetImp);
		}
		/// <summary>
		/// Returns mtSalNetAPr as last left by ComputeFinalNetSalary or RoundSalaryAmount.
		/// </summary>
		internal double GetNetSalary()
		{
			return mtSalNetAPr;
		}
		/// <summary>
		/// Gross, employee contributions, monthly tax, bonuses and mtDvReten go by ref to the
		/// inherited clc_snt, which sets mtSalNetAPr. The method then adds family allowance,
		/// removes benefits in kind and the contribution, and adds the regularisation.
		/// </summary>
		internal void ComputeFinalNetSalary()
		{
			// separer la methode, car le calcul final du salaire net  et bien important.
			// les bulletins de paie sont calculé a partir de cette méthode. Toute modif il faut la tester.
			clc_snt(ref mtSalNetAPr, ref mtSBrut, ref CnssSalaryAmount, ref mtCIMR_Sal, ref RetirementComplementSalary, ref MutualSalaryAmount, ref IncomeTaxMonth, ref TaxableBonus, ref NonTaxableBonus, ref mtDvReten);
			// For example, 7000 + 300 − 200 − 124 + 0 = 6976. The copy in mtSalNetAPr_Calcule
			// holds the same figure before any rounding step changes mtSalNetAPr.
			mtSalNetAPr = mtSalNetAPr + mt_AlloFam - mtAvnArgN - ContributionAmount + mtRegular_CS;
			mtSalNetAPr = System.Math.Round(mtSalNetAPr, 2);
			mtSalNetAPr_Calcule = System.Math.Round(mtSalNetAPr, 2);
		}
		#endregion
	}
}
