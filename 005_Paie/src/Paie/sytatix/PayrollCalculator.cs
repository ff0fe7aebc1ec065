/*
 * Computes one employee's pay for a period in stages that share state through this calculator's
 * fields and a PCss00 object. LoadTables fills the reference tables. rowvA parses the employee row
 * into pcss, reloads resultTable for that employee and sets tpfrOsTable. ApplyPayrollDeductions,
 * ApplyCnssRubriques, ApplyIgrRubriques and ApplyRubriqueTotals then run pcss calculations and
 * record each amount, base and rate as a rubric value through SetRubriqueValue. Formula texts are
 * evaluated by replacing rubric tokens with known values before Calculeur runs them. The staged
 * methods catch and log their own exceptions, so a failure ends only that stage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Tools;
using System.Tools.clc;
using System.Tools.dao;
using Paie.Cl.Fn;
using Paie.Outils;
using Paie.Dralevio.NewFolder1;

namespace Paie.sytatix
{
    public class PayrollCalculator : System.Tools.clc.Pc
    {
        /// <summary>
        /// Row set used only by SetTmpRubriqueValue, which passes it to the inherited call in place
        /// of resultTable.
        /// </summary>
        public DataTable pdtTmpTable;
        public DataSet pdtTmpDataSet;

        /// <summary>
        /// Replaced in rowvA by the stored results of the current pay record. Every
        /// SetRubriqueValue call and every formula evaluation reads this field, and
        /// ApplyRubriqueTotals can save it. It therefore has to belong to the employee being
        /// calculated before any of those calls run.
        /// </summary>
        public DataTable resultTable;
        /// <summary>
        /// Holds the data set returned by the result DAO; resultTable is its first table.
        /// </summary>
        public DataSet resultDataSet;

        /// <summary>
        /// Contribution rule rows, reassigned at the end of rowvA from the employee's seniority
        /// years and remaining years. ApplyCnssRubriques reads it, so rowvA must run first for the
        /// same employee.
        /// </summary>
        public DataTable tpfrOsTable;
        /// <summary>
        /// Overtime rows for several pay records. rowvA keeps only the rows whose record id equals
        /// pcss.idet. No method shown assigns this field, so it has to be filled before rowvA runs.
        /// </summary>
        public DataTable tpfrHsTable;

        /// <summary>
        /// Loaded by LoadTables and handed to pcss.ComputeProfessionalFees in ApplyIgrRubriques.
        /// </summary>
        public DataTable fpTable;

        /// <summary>
        /// Loaded by LoadTables and passed to pcss.ComputeSeniority in ApplyPayrollDeductions.
        /// </summary>
        public DataTable d_tancien;

        /// <summary>
        /// Loaded by LoadTables and passed to pcss.ComputeCsContribution in ApplyRubriqueTotals.
        /// </summary>
        public DataTable d_bar_contrib;

        /// <summary>
        /// Per-person deduction rows read by the second loop of ApplyCnssRubriques. Only rows whose
        /// person id equals pcss.id_prs are used. No method shown assigns it.
        /// </summary>
        public DataTable dpersreteprSal;
        //Parametres contenus dans le formule (Nom Elément et le Code formule)
        protected Dictionary<string, string> formulas =
            new Dictionary<string, string>();


        /// <summary>
        /// Reassigned in rowvA for the current person and period. It feeds oCl00dt.Initialize and
        /// supplies the values that evaluateFormula substitutes into formula texts.
        /// </summary>
        protected DataTable dListPaieDT_PerEn = new DataTable(); //liste paie pour periode encours 


        /// <summary>
        /// Target of the optional save of resultTable at the end of ApplyRubriqueTotals.
        /// </summary>
        PaieDTCalc_TmpDAO _PaieDTCalc_TmpDAO = new PaieDTCalc_TmpDAO();
        /// <summary>
        /// Source of resultTable, which rowvA reloads for each pay record.
        /// </summary>
        PaieDTResultCalcDAO _paieResultCalcDAO = new PaieDTResultCalcDAO();


        /// <summary>
        /// Data access used for the reference tables, the period list, the contribution rules and
        /// the adjustment made in rowvX.
        /// </summary>
        protected Dralevio.NewFolder1.PayrollDao payrollData = new Dralevio.NewFolder1.PayrollDao();

        //initialiser les types de base de calcul
        protected void InitConstants()
        {
            // These three values are what ApplyPayrollDeductions compares pcss.type_B_Ccsal
            // against, so this method must run before it. Forcing the type to 1 there picks the
            // same branch as tBClc_SB.
            PCLSS.tBClc_SB = 1;
            PCLSS.tBClc_H = 2;
            PCLSS.tBClc_J = 3;

            // Six distinct codes, 1 to 6, stored on PDT so that later comparisons see fixed
            // values.
            PDT.tr_Base = 1; PDT.tr_Taux = 2; PDT.tr_Gain = 3; PDT.tr_Rtn = 4; PDT.tr_Autres = 5; PDT.tr_Plf = 6;
        }

        protected void LoadTables(int nJMn)
        {
            // The bracket table that ApplyIgrRubriques scans. If this returns null, that scan is
            // skipped and the bracket fields on pcss keep their previous values.
            dirannuel = payrollData.getDeviceTable();
            d_tancien = payrollData.getTancTable();
            fpTable = payrollData.getSocieteTable();

            // Replaces the whole map instead of merging into it, so keys from an earlier load do
            // not carry over.
            formulas = payrollData.getCodeLabelMap();

            d_bar_contrib = payrollData.getBcbTable();
        }

        protected void rowvA( DataRow rw, PCss00 pcss, int idpEnCours, PayrollCalcTable oCl00dt)
        {


            try
            {
                // The values are built by string concatenation before parsing, and DBNull turns
                // into an empty string that way. An empty or malformed cell therefore throws, the
                // outer catch logs it, and every later assignment in this method is skipped.
                long idET = long.Parse("" + rw[ResourceLoader.TextValue718]);
                pcss.idet = idET;

                // rw must come from the table whose columns are looked up here, because a DataRow
                // indexer throws when given a DataColumn of another table.
                pcss.id_prs = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue719]]);
                pcss.id_Societe = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue720]]);
                pcss.idperAct = idpEnCours;

                // The fields are cleared before the load, so a failed load leaves them null
                // instead of holding the previous employee's results.
                resultDataSet = null;
                resultTable = null;
                resultDataSet = _paieResultCalcDAO.getAllDataSetById_PaieET(pcss.idet);
                resultTable = resultDataSet.Tables[0];


                pcss.perMat = "" + rw[d1.Columns[ResourceLoader.TextValue721]];

                pcss.persalbas = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue722]]);

                double perMtSAnc = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue723]]) + ResourceLoader.NumberValue385;

                pcss.type_B_Ccsal = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue724]]);

                pcss.HourlyRate = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue725]]);
                // Equals HourlyRate·(1 + f), where f is the resource factor. For example,
                // HourlyRate 40 with f 0.25 gives 50.
                pcss.ct1HSupl25 = pcss.HourlyRate + (pcss.HourlyRate * ResourceLoader.NumberValue386);

                pcss.DailyRate = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue726]]);

                pcss.isCalcAnc = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue727]]);

                 pcss.isSalNetImpo_fixe = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue728]]);

                 pcss.id_TypePersDeclarIRCNSS = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue729]]);


                pcss.CnssSalaryExemptionCeiling = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue730]]);
                pcss.CnssEmployerExemptionCeiling = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue731]]);
                pcss.IncomeTaxExemptionCeiling = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue732]]);

                pcss.k_mt_plafEx_IR = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue733]]);

                pcss.id_TypetxIR = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue734]]);
                pcss.tx_SPECIFIQUE_IR = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue735]]);

                // Math.Round with two digits rounds a midpoint to the even neighbour, so 0.125
                // becomes 0.12, not 0.13. The same applies to every two-digit rounding in this
                // class.
                pcss.RevenueBaseK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue736]]), 2);

                pcss.kSalBrut = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue737]]), 2);
                pcss.kSalBrut_IR = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue738]]), 2);


                pcss.GrossSalaryTotalK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue739]]), 2);

                pcss.k_mt_AlloFam = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue740]]), 2);

                pcss.WorkDaysAnnualK = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue741]]);

                pcss.TaxableBaseK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue742]]), 2);
                pcss.TaxableBaseContributionK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue743]]), 2);
                pcss.k_mtOS_Excl_BCSS_Sal = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue744]]), 2);

                pcss.kMontCIMR = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue745]]), 2);
                pcss.RetirementComplementCorrection = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue746]]), 2);
                pcss.SavingsRetirementCorrection = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue747]]), 2);
                pcss.kMontMUT = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue748]]), 2);

                pcss.kMontCNSSAnn = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue749]]), 2);
                pcss.DeductionK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue750]]), 2);
                pcss.InterestK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue751]]), 2);
                pcss.NonTaxableBonusK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue752]]), 2);
                pcss.TaxableBonusK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue753]]), 2);
                pcss.IncomeTaxBonusK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue754]]), 2);

                pcss.k_mtAvnArgN = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue755]]), 2);

                pcss.IncomeTaxK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue756]]), 2);
                pcss.IncomeTaxContributionK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue757]]), 2);

                pcss.ProfessionalFeesK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue758]]), 2);

                pcss.ContributionK = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue759]]), 2);

                pcss.k_reglarCS = ResourceLoader.NumberValue387;

                pcss.mtDedParPers_Mon = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue760]]);
                pcss.mtDedParPers_Ann = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue761]]);
                pcss.nDeds = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue762]]);

                pcss.n_AlloFam = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue763]]);
                pcss.plfndIntLog = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue764]]);

                pcss.kSalNetAnn = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue765]]), 2);
                pcss.ImportDaysK = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue766]]);

                pcss.mt_Ard_PPre = Math.Round(double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue767]]), 2);

                pcss.nbHMen = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue768]]);
                pcss.nbJMen = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue769]]);
                pcss.nHMin_DclrDernJ = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue770]]);

                pcss.PeriodTransfer = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue771]]);
                pcss.PeriodYear = int.Parse("" + rw[d1.Columns[ResourceLoader.TextValue772]]);

                pcss.nJAtrvailerYr = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue773]]);

                pcss.ChargeDaysK = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue774]]);

                pcss.HoursWorkedK = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue775]]);

                pcss.SupplementHoursK = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue776]]);


                // DateTime.Parse uses the current culture, so the stored text has to match that
                // culture's date format.
                pcss.PeriodStartDate = DateTime.Parse("" + rw[ResourceLoader.TextValue777]);
                pcss.PeriodEndDate = DateTime.Parse("" + rw[ResourceLoader.TextValue778]);

                pcss.PeriodOrder = int.Parse("" + rw[ResourceLoader.TextValue779]);


                pcss.CurrentDateMorocco = DateTime.Parse("" + rw[ResourceLoader.TextValue780]);

                pcss.prsDtNais = DateTime.Parse("" + rw[ResourceLoader.TextValue781]);
                pcss.PersonExitDate = DateTime.Parse("" + rw[ResourceLoader.TextValue782]);
                pcss.SeniorityStartDate = DateTime.Parse("" + rw[ResourceLoader.NumberValue388]);


                // The line set receives the record id before Initialize, which reads the
                // per-period list passed here.
                oCl00dt.id_PaieET = pcss.idet;
                //obtenir les prorogations
                dListPaieDT_PerEn = payrollData.getDdptTable( pcss.id_prs,  pcss.idperAct);


                // The getter calls that follow are read only after Initialize has received this
                // person's list for idpEnCours, so they must stay below it.
                oCl00dt.Initialize(pcss.id_prs, pcss.idperAct , dListPaieDT_PerEn , dRub);

                pcss.nJTrvMEncr = oCl00dt.GetNjTrainingAmount();
                pcss.HoursWorkedMonth = oCl00dt.GetNhsTrainingAmount();

                pcss.ChargeDaysMonth = oCl00dt.GetNjCgAmount();
                pcss.ChargeHoursMonth = oCl00dt.GetNhCgAmount();

                pcss.nJRecpMEn = oCl00dt.GetAmountFour();
                pcss.FreeDaysMonth = oCl00dt.GetAmountFive();
                pcss.nJAbsMEn = oCl00dt.GetAmountSeven();
                pcss.nJCompens_CPMEn = oCl00dt.GetAmountThree();
                pcss.nH_compens_CPMEn = oCl00dt.GetAmountSix();

                pcss.nJ_declarMnlMEn = oCl00dt.GetAmountEight();

                pcss.IncomeTaxManual = oCl00dt.GetAmountTwelve();
                pcss.IncomeTaxContributionManual = oCl00dt.GetAmountThirteen();
                pcss.ContributionManual = oCl00dt.GetAmountFourteen();

                pcss.mbadhs = oCl00dt.GetTrainingBase();

                // Runs before the overtime loop, which reads pcss.B_HSup. This method never
                // assigns B_HSup, so its value is whatever pcss holds after this call.
                pcss.ComputeHourlySupplement();

                //heures supplementaires
                double mt_HSup = ResourceLoader.NumberValue389;
                // The whole row is parsed before its record id is compared. A malformed row that
                // belongs to another employee therefore still throws and ends the method through
                // the outer catch.
                for (int i = 0; i < tpfrHsTable.Rows.Count; i++)
                {
                    DataRow rwtpfr = tpfrHsTable.Rows[i];
                    int p_id_ET = int.Parse("" + rwtpfr[ResourceLoader.TextValue783]);
                    double tx_HS = double.Parse("" + rwtpfr[ResourceLoader.TextValue784]);
                    double nbh = double.Parse("" + rwtpfr[ResourceLoader.TextValue785]);
                    double nbh5 = double.Parse("" + rwtpfr[ResourceLoader.TextValue786]);
                    int idRubr = int.Parse("" + rwtpfr[ResourceLoader.TextValue787]);
                    bool isCHS = Fonctions_Numeriques.str_to_bool("" + rwtpfr[ResourceLoader.TextValue788]);

                    double bas = ResourceLoader.NumberValue390;

                    if (p_id_ET == pcss.idet)
                    {
                        // The division by nbHMen happens only when nbHMen differs from the
                        // resource value. Otherwise bas keeps its starting resource value, which
                        // still gets added to the total and written.
                        if (pcss.nbHMen != ResourceLoader.NumberValue391)
                        {
                            // Amount = hours × (B_HSup ÷ nbHMen) × (rate ÷ resource divisor). For
                            // example, 10 hours with B_HSup 5200, nbHMen 208, rate 25 and divisor
                            // 100 gives 10 × 25 × 0.25 = 62.5.
                            bas = nbh5 * (pcss.B_HSup / pcss.nbHMen) * (tx_HS / ResourceLoader.NumberValue392);
                        }
                        bas = Math.Round(bas, 2);

                        // The running total is rounded after each addition, so it is the sum of
                        // amounts already rounded to two digits.
                        mt_HSup = mt_HSup + bas;
                        mt_HSup = Math.Round(mt_HSup, 2);

                        // Each overtime rubric gets three values: the amount under its own id,
                        // B_HSup under its base companion id, and nbh5 under its rate companion
                        // id. The rate slot holds the hour count, not tx_HS.
                        SetRubriqueValue(pcss.idet, idRubr, bas);
                        SetRubriqueValue(pcss.idet, get_codeRubBase(idRubr), pcss.B_HSup);
                        SetRubriqueValue(pcss.idet, get_codeRubTaux(idRubr), nbh5);
                        if (isCHS)
                        {
                            // Only rows flagged by this column add their hours. The sum builds on
                            // whatever HoursSupplementMonth already held.
                            pcss.HoursSupplementMonth = pcss.HoursSupplementMonth + nbh5;
                        }
                    }
                }

                pcss.mt_HSup = mt_HSup;

                // Must follow the overtime loop. The taxable days and hours written just below are
                // read from pcss after this call.
                pcss.ComputeMonthlyHours(d_PdtC, this);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue105, pcss.TaxableDaysMonth);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue106, pcss.TaxableHoursMonth);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue107, pcss.nJImp_FromHS_MEncour);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue108, pcss.nJCompens_CPMEn);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue109, pcss.nH_compens_CPMEn);

                // Receives the taxable days computed by ComputeMonthlyHours above, so these two
                // calls keep this order.
                oCl00dt.ApplyValue(pcss.TaxableDaysMonth);


                try
                {
                    // The key tested and the key read differ. A lookup or evaluation failure is
                    // swallowed, and nJIndemMEn_Virg keeps its previous value before the FnCalc
                    // adjustment below.
                    if (formulas.ContainsKey(ResourceLoader.TextValue789))
                        pcss.nJIndemMEn_Virg = getResultatCalcFormule( pcss.idet , pcss, formulas[ResourceLoader.TextValue790], pcss.id_prs);
                }
                catch (System.Exception) 
                {
                }

                pcss.nJIndemMEn_Virg = FnCalc.clc_NbrJnJIndM_V(pcss.nJIndemMEn_Virg, pcss.nJImpMEn_Virg, pcss.nbJMen);


                // GetGainTaxableA and GetGainTaxableB are read right after ComputeGainsWithBase,
                // so any new gain step must not be placed between them.
                pcss.TaxableBonus = oCl00dt.ComputeGainsWithBase(this,pcss);
                pcss.CnssTaxableBonus = oCl00dt.GetGainTaxableA();
                pcss.IncomeTaxBonus = oCl00dt.GetGainTaxableB();

                pcss.NonTaxableBonus = oCl00dt.ComputeGainsNonImposable(this, pcss);

                pcss.mtAvnArgN = oCl00dt.ComputeGainsWithRate(this, pcss);

                pcss.mtDvReten = oCl00dt.GetMiscReturns();
                pcss.InterestAmount = oCl00dt.GetInterestAmount();


                pcss.mt_AddToBAnc = oCl00dt.GetTotalOtherGains();

                // Sets SeniorityYears and the remaining-years value that the next query and the
                // eligibility test in ApplyCnssRubriques use.
                pcss.ComputeYearsOfService();

                // Replaces the rule table for this person and period, so rules from the previous
                // employee never reach ApplyCnssRubriques.
                tpfrOsTable = payrollData.getFilteredResults( pcss.id_prs, pcss.SeniorityYears, pcss.nYr_ResteACourirJusqu60Ans, idpEnCours);


            }
            catch (Exception e)
            {
                // The exception is logged and the method returns normally. The caller gets no
                // signal, and pcss is only partly filled.
                SYS_LOG_Modele.tracerException(e);
            }
        }

        protected void ApplyPayrollDeductions(int nJMn, DataRow rw, PCss00 pcss, int idpEnCours, PayrollCalcTable oCl00dt, int associationEtabliss)
        {

            try
            {
                // When nJMn equals this flag, the base type is forced to 1, which is the value
                // InitConstants gives to tBClc_SB. This overrides the type loaded from the row.
                if (nJMn == ResourceLoader.FlagValue095)
                {
                    pcss.type_B_Ccsal = 1;
                }

                // ComputeSalaryBase comes before the family allowance and the employer charges,
                // which are written right after their own compute calls.
                pcss.ComputeSalaryBase();

                //montant allocation familiale
                pcss.ComputeFamilyAllowance();

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue110, pcss.mt_AlloFam);
                // The allowance count goes into the rate companion of the allowance rubric, next
                // to the amount.
                SetRubriqueValue(pcss.idet, get_codeRubTaux(ResourceLoader.CountValue111), pcss.n_AlloFam);

                pcss.ComputeEmployerCharges(d_PdtC, this);

                // Each of these six amounts is written only when it exceeds its own resource
                // threshold. Otherwise its rubric is left as resultTable held it after the load.
                if (pcss.mt_CgMEn > ResourceLoader.NumberValue393)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue112, pcss.mt_CgMEn);
                }
                if (pcss.mt_JsRecpMEn > ResourceLoader.NumberValue394)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue113, pcss.mt_JsRecpMEn);
                }
                if (pcss.FreeAmountMonth > ResourceLoader.NumberValue395)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue114, pcss.FreeAmountMonth);
                }
                if (pcss.mt_JsAbsMEn > ResourceLoader.NumberValue396)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue115, pcss.mt_JsAbsMEn);
                }
                if (pcss.mt_JCompensCPMEncr > ResourceLoader.NumberValue397)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue116, pcss.mt_JCompensCPMEncr);
                }
                if (pcss.mt_HCompensCPMEncr > ResourceLoader.NumberValue398)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue117, pcss.mt_HCompensCPMEncr);
                }



                // The gross base is computed after the charge and absence amounts above. mtSalB
                // and the initial base are then written for every base type.
                pcss.ComputeBaseSalary();


                //SalB;
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue118, pcss.mtSalB);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue119, pcss.mt_SalDeBInitial);

                // The second rubric depends on the base type. The whole-salary type records
                // mtSalB, the daily type records DailyRate and the hourly type records HourlyRate.
                // Any other type value writes nothing here.
                if (pcss.type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_SB)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue120, pcss.mtSalB);
                }

                else if (pcss.type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_J)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue121, pcss.DailyRate);
                }
                else if (pcss.type_B_Ccsal == System.Tools.clc.PCLSS.tBClc_H)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue122, pcss.HourlyRate);
                }


                //anciennete
                if (associationEtabliss == 0)
                {
                    oCl00dt.UpdateSalaryRecords(this, pcss);
                }
                pcss.ComputeSeniority(d_tancien);
                // Seniority follows the amount, base and rate pattern: the amount under its own id
                // and the base and rate under the companion ids from get_codeRubBase and
                // get_codeRubTaux.
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue123, pcss.SeniorityAmount);
                SetRubriqueValue(pcss.idet, get_codeRubBase(ResourceLoader.CountValue124), pcss.SeniorityBase);
                SetRubriqueValue(pcss.idet, get_codeRubTaux(ResourceLoader.CountValue125), pcss.SeniorityRate);
                //Hsup
                pcss.ComputeGrossPay( false , ResourceLoader.NumberValue399);

            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
        }

        protected void ApplyCnssRubriques(int nJMn, DataRow rw, PCss00 pcss, int idpEnCours, PayrollCalcTable oCl00dt, int associationEtab)
        {

            try
            {
                // These writes read the gross amounts that ComputeGrossPay produced in
                // ApplyPayrollDeductions, so that stage must run first.
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue126, pcss.mtSBrut_IR);

                //SBrut;
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue127, pcss.GrossSalaryTotal);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue128, pcss.mtSal_Reel_CNSS);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue129, pcss.CnssSalaryCeiling);

                // The three row flags are turned into 0 or 1 because they are used as multipliers.
                // With a flag of 0, the matching deductions compute as zero but their rubrics are
                // still written.
                int isCotCg_1 = 0;
                if (Fonctions_Numeriques.str_to_bool("" + rw[ResourceLoader.TextValue791]))
                {
                    isCotCg_1 = 1;
                }
                int isCotJRecp_1 = 0;
                if (Fonctions_Numeriques.str_to_bool("" + rw[ResourceLoader.TextValue792]))
                {
                    isCotJRecp_1 = 1;
                }
                int isCotJFrc_1 = 0;
                if (Fonctions_Numeriques.str_to_bool("" + rw[ResourceLoader.TextValue793]))
                {
                    isCotJFrc_1 = 1;
                }

                // Per-category totals for this employee. Each starts from a resource value, and
                // each matching rule row adds to one of them.
                double mtCNSS_Sal = ResourceLoader.NumberValue401;
                double txCNSS_Sal = ResourceLoader.NumberValue402;
                double mtCIMR_Sal = ResourceLoader.NumberValue403;
                double mt_MutSal = ResourceLoader.NumberValue404;
                double mtRtrCmpl_Sal = ResourceLoader.NumberValue405;

                //Prorogation
                if (pcss.TaxableDaysMonth > ResourceLoader.NumberValue406 && tpfrOsTable != null && tpfrOsTable.Rows.Count > 0)
                {
                    for (int y = 0; y < tpfrOsTable.Rows.Count; y++)
                    {
                        DataRow rwtpfr_OS = tpfrOsTable.Rows[y];

                        int typeValeur = int.Parse("" + rwtpfr_OS[ResourceLoader.TextValue794]);

                        bool iSpecial_excl = false;
                        // The cell text is trimmed and one text is replaced inside it. Anything
                        // other than the plain marker text is treated as a formula for the base.
                        string opCode = ("" + rwtpfr_OS[ResourceLoader.TextValue795]).Trim().Replace(ResourceLoader.all, ResourceLoader.TextValue797);
                        if (!opCode.Equals(ResourceLoader.TextValue798))
                        {
                            iSpecial_excl = true;
                        }

                        // An unreadable exclusion cell leaves this true, which means the deduction
                        // counts toward mt_OS_Excl_BCS_Sal.
                        bool is_incluCalcBase_new = true;
                        try
                        {
                            is_incluCalcBase_new = !Fonctions_Numeriques.str_to_bool("" + rwtpfr_OS[ResourceLoader.TextValue799]);
                        }
                        catch (System.Exception) { }

                        double mt_fixe = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue800]);

                        double tx_Corig = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue801]);

                        double amax = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue802]);

                        double tx_SPECIFIQUE_PRO_Orig = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue803]);

                        double msal_plfg_orig = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue804]);
                        double msal_plfd_orig = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue805]);

                        double mt_deduit = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue806]);

                        int typeFP_Orig = int.Parse("" + rwtpfr_OS[ResourceLoader.TextValue807]);

                        //anciennete
                        double nannc_mini = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue808]);
                        double nannc_maxi = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue809]);

                        double nmAgeRest_mini = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue810]);
                        double nmAgeRest_maxi = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue811]);

                        //prorata
                        bool is_prorat_Orig = false;
                        try
                        {
                            is_prorat_Orig = Fonctions_Numeriques.str_to_bool("" + rwtpfr_OS[ResourceLoader.TextValue812]);
                        }
                        catch (Exception) { }

                        int idtpfrbase = int.Parse("" + rwtpfr_OS[ResourceLoader.TextValue813]);
                        string formuleTxt = "" + rwtpfr_OS[ResourceLoader.TextValue814];

                        int codeTypeRetenue = int.Parse("" + rwtpfr_OS[ResourceLoader.TextValue815]);

                        int idtpfrbase2 = int.Parse("" + rwtpfr_OS[ResourceLoader.TextValue816]);
                        int iss_patronale = int.Parse("" + rwtpfr_OS[ResourceLoader.TextValue817]);

                        double mtICNSS = ResourceLoader.NumberValue407, bCNSS_Orig = ResourceLoader.NumberValue408;

                        // The two tests keep the specific rate within resource bounds. A value
                        // below the first bound is raised and a value above the second is lowered.
                        if (tx_SPECIFIQUE_PRO_Orig <= ResourceLoader.NumberValue409)
                        {
                            tx_SPECIFIQUE_PRO_Orig = ResourceLoader.NumberValue410;
                        }
                        if (tx_SPECIFIQUE_PRO_Orig > ResourceLoader.NumberValue411)
                        {
                            tx_SPECIFIQUE_PRO_Orig = ResourceLoader.NumberValue412;
                        }

                        // A prorated ceiling scales by taxable days over monthly days. For
                        // example, a ceiling of 6000 with 13 taxable days out of 26 becomes 3000.
                        if (is_prorat_Orig && pcss.nbJMen > ResourceLoader.NumberValue413)
                        {
                            amax = amax * pcss.TaxableDaysMonth / pcss.nbJMen;
                        }


                        double mtBrutImpProrati = ResourceLoader.NumberValue414;

                        // Rules with the employer marker start from the real contribution salary;
                        // all other rules start from mtSBrut. A resource amount is added to either
                        // one.
                        if (iss_patronale == ResourceLoader.CountValue130)
                        {
                            mtBrutImpProrati = pcss.mtSal_Reel_CNSS + ResourceLoader.NumberValue415;
                        }
                        else
                        {
                            mtBrutImpProrati = pcss.mtSBrut + ResourceLoader.NumberValue416;
                        }
                        // A formula base is evaluated against the current rubric values. Otherwise
                        // the base is the chosen salary times the specific rate over a resource
                        // divisor.
                        if (iSpecial_excl)
                        {
                            bCNSS_Orig = getResultatCalcFormule(pcss.idet, pcss, opCode, pcss.id_prs);
                        }
                        else
                        {
                            bCNSS_Orig = mtBrutImpProrati * (tx_SPECIFIQUE_PRO_Orig / ResourceLoader.NumberValue417);
                        }

                        // The base never exceeds the possibly prorated ceiling.
                        if (bCNSS_Orig >= amax)
                        {
                            bCNSS_Orig = amax;
                        }

                        bool isEligibleAnc_Orig = false;

                        // A row is eligible when the capped base lies between its two salary
                        // bounds, inclusive, and either the seniority or the remaining years falls
                        // within the row's range. For example, 7 years with a range of 5 to 10 is
                        // eligible even when the age range fails.
                        if (bCNSS_Orig >= msal_plfg_orig && bCNSS_Orig <= msal_plfd_orig)
                        {
                            if (
                                (pcss.SeniorityYears >= nannc_mini && pcss.SeniorityYears <= nannc_maxi)
                                 ||
                                    (pcss.nYr_ResteACourirJusqu60Ans >= nmAgeRest_mini && pcss.nYr_ResteACourirJusqu60Ans <= nmAgeRest_maxi)
                                )
                            {
                                isEligibleAnc_Orig = true;
                            }
                        }
                        // Rows that fail eligibility write no rubric and add nothing to any total.
                        if (isEligibleAnc_Orig)
                        {
                            // The row's fixed deduction comes off the base before any
                            // type-specific step. Only the branches that clamp the base afterwards
                            // keep it from going below their floor.
                            bCNSS_Orig -= mt_deduit;

                            // Type 1 removes the salary exemption ceiling, clamps, applies the
                            // fixed amount or the rate, and scales by the third flag. It is the
                            // only type that adds to the contribution total, the summed rate and
                            // CnssSalaryBase.
                            if (codeTypeRetenue == 1)
                            {
                                bCNSS_Orig -= pcss.CnssSalaryExemptionCeiling;
                                if (bCNSS_Orig < ResourceLoader.NumberValue418)
                                {
                                    bCNSS_Orig = ResourceLoader.NumberValue419;
                                }

                                if (typeValeur == 1)
                                {
                                    mtICNSS = mt_fixe;
                                }
                                else
                                {
                                    mtICNSS = bCNSS_Orig * tx_Corig / ResourceLoader.NumberValue420;
                                }

                                mtICNSS = mtICNSS * isCotJFrc_1;
                                mtICNSS = Math.Round(mtICNSS, 2);

                                mtCNSS_Sal = mtCNSS_Sal + mtICNSS;

                                txCNSS_Sal = txCNSS_Sal + (tx_Corig * isCotJFrc_1);

                                // With several type 1 rows, CnssSalaryBase keeps the base of the
                                // last eligible row, while the amount and rate are summed over all
                                // of them.
                                pcss.CnssSalaryBase = bCNSS_Orig;

                                if (is_incluCalcBase_new)
                                {
                                    pcss.mt_OS_Excl_BCS_Sal = pcss.mt_OS_Excl_BCS_Sal + mtICNSS;
                                }
                            }
                            else if (codeTypeRetenue == 2)
                            {
                                // Type 2 mirrors type 1 with the employer ceiling. Its amount is
                                // written as a rubric but not added to any total or to the
                                // excluded amount.
                                bCNSS_Orig = bCNSS_Orig - pcss.CnssEmployerExemptionCeiling;
                                if (bCNSS_Orig < ResourceLoader.NumberValue421)
                                {
                                    bCNSS_Orig = ResourceLoader.NumberValue422;
                                }
                                if (typeValeur == 1)
                                {
                                    mtICNSS = mt_fixe;
                                }
                                else
                                {
                                    mtICNSS = bCNSS_Orig * tx_Corig / ResourceLoader.NumberValue423;
                                }

                                mtICNSS = mtICNSS * isCotJFrc_1;
                                mtICNSS = Math.Round(mtICNSS, 2);
                            }
                            else if (codeTypeRetenue == 3 || codeTypeRetenue == ResourceLoader.FlagValue096)
                            {
                                if (typeValeur == 1)
                                {
                                    mtICNSS = mt_fixe;
                                }
                                else
                                {
                                    mtICNSS = bCNSS_Orig * tx_Corig / ResourceLoader.NumberValue424;
                                }

                                mtICNSS = mtICNSS * isCotCg_1;
                                mtICNSS = Math.Round(mtICNSS, 2);

                                if (codeTypeRetenue == ResourceLoader.FlagValue097)
                                {
                                    mtRtrCmpl_Sal = mtRtrCmpl_Sal + mtICNSS;
                                }
                                else
                                {
                                    mtCIMR_Sal = mtCIMR_Sal + mtICNSS;
                                }

                                if (is_incluCalcBase_new)
                                {
                                    pcss.mt_OS_Excl_BCS_Sal = pcss.mt_OS_Excl_BCS_Sal + mtICNSS;
                                }

                            }
                            else if (codeTypeRetenue == 4 || codeTypeRetenue == ResourceLoader.FlagValue098)
                            {
                                if (bCNSS_Orig < ResourceLoader.NumberValue425)
                                {
                                    bCNSS_Orig = ResourceLoader.NumberValue426;
                                }
                                if (typeValeur == 1)
                                {
                                    mtICNSS = mt_fixe;
                                }
                                else
                                {
                                    mtICNSS = bCNSS_Orig * tx_Corig / ResourceLoader.NumberValue427;
                                }

                                mtICNSS = mtICNSS * isCotCg_1;
                                mtICNSS = Math.Round(mtICNSS, 2);
                            }
                            else if (codeTypeRetenue == 5)
                            {
                                // The salary ceiling is subtracted only when the normalized
                                // formula text contains the marker. The amount is scaled by the
                                // second flag and added to the mutual total.
                                if (Fonctions_String.getString_toCompare(formuleTxt).Contains(ResourceLoader.TextValue818))
                                {
                                    bCNSS_Orig -= pcss.CnssSalaryExemptionCeiling;
                                }
                                if (bCNSS_Orig < ResourceLoader.NumberValue428)
                                {
                                    bCNSS_Orig = ResourceLoader.NumberValue429;
                                }
                                if (typeValeur == 1)
                                {
                                    mtICNSS = mt_fixe;
                                }
                                else
                                {
                                    mtICNSS = bCNSS_Orig * tx_Corig / ResourceLoader.NumberValue430;
                                }
                                mtICNSS = mtICNSS * isCotJRecp_1;
                                mtICNSS = Math.Round(mtICNSS, 2);

                                mt_MutSal = mt_MutSal + mtICNSS;

                                if (is_incluCalcBase_new)
                                {
                                    pcss.mt_OS_Excl_BCS_Sal = pcss.mt_OS_Excl_BCS_Sal + mtICNSS;
                                }
                            }
                            else if (codeTypeRetenue == 6)
                            {
                                // Same as type 5 but with the employer ceiling. The amount is
                                // written but not added to any total.
                                if (Fonctions_String.getString_toCompare(formuleTxt).Contains(ResourceLoader.TextValue819))
                                {
                                    bCNSS_Orig -= pcss.CnssEmployerExemptionCeiling;
                                }
                                if (bCNSS_Orig < ResourceLoader.NumberValue431)
                                {
                                    bCNSS_Orig = ResourceLoader.NumberValue432;
                                }
                                if (typeValeur == 1)
                                {
                                    mtICNSS = mt_fixe;
                                }
                                else
                                {
                                    mtICNSS = bCNSS_Orig * tx_Corig / ResourceLoader.NumberValue433;
                                }

                                mtICNSS = mtICNSS * isCotJRecp_1;
                                mtICNSS = Math.Round(mtICNSS, 2);
                            }
                            else
                            {
                                // Any other code clamps the base and takes the fixed amount or the
                                // rate. No row flag scales it.
                                if (bCNSS_Orig < ResourceLoader.NumberValue434)
                                {
                                    bCNSS_Orig = ResourceLoader.NumberValue435;
                                }

                                if (typeValeur == 1)
                                {
                                    mtICNSS = mt_fixe;
                                }
                                else
                                {
                                    mtICNSS = bCNSS_Orig * tx_Corig / ResourceLoader.NumberValue436;
                                }

                                mtICNSS = Math.Round(mtICNSS, 2);
                            }

                            // The amount and the base are always written for an eligible row. The
                            // rate companion is written only for rate-based rows, since a fixed
                            // amount has no rate.
                            SetRubriqueValue(pcss.idet, idtpfrbase, mtICNSS);
                            SetRubriqueValue(pcss.idet, get_codeRubBase(idtpfrbase), bCNSS_Orig);
                            if (typeValeur != 1)
                            {
                                SetRubriqueValue(pcss.idet, get_codeRubTaux(idtpfrbase), tx_Corig);
                            }
                        }

                    }

                }

                // The totals are rounded once here, after being built from amounts that were
                // already rounded per row.
                pcss.CnssSalaryAmount = Math.Round(mtCNSS_Sal, 2);
                pcss.mtCIMR_Sal = Math.Round(mtCIMR_Sal, 2);
                pcss.MutualSalaryAmount = Math.Round(mt_MutSal, 2);
                pcss.RetirementComplementSalary = Math.Round(mtRtrCmpl_Sal, 2);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue131, pcss.CnssSalaryAmount);

                SetRubriqueValue(pcss.idet, get_codeRubBase(ResourceLoader.CountValue132), pcss.CnssSalaryBase);
                SetRubriqueValue(pcss.idet, get_codeRubTaux(ResourceLoader.CountValue133), txCNSS_Sal);

                double mtRtrEnepPers_Sal = ResourceLoader.NumberValue437;

                // Same day threshold as the rule loop. Each row whose person id matches adds its
                // stored amount, rounded, to the savings retirement total.
                if (pcss.TaxableDaysMonth > ResourceLoader.NumberValue438 && dpersreteprSal != null && dpersreteprSal.Rows.Count > 0)
                {
                    for (int y = 0; y < dpersreteprSal.Rows.Count; y++)
                    {
                        DataRow rwtpfr_OS = dpersreteprSal.Rows[y];

                        int id_ = 0;
                        // An unreadable id stays 0 and matches no person, so that row is skipped.
                        try { id_ = int.Parse("" + rwtpfr_OS[ResourceLoader.TextValue820]); } catch (System.Exception) { }

                        if (id_ == pcss.id_prs)
                        {
                            int idRub = 0;
                            try { idRub = int.Parse("" + rwtpfr_OS[ResourceLoader.TextValue822]); } catch (System.Exception) { }

                            bool is_incluCalcBase_new = true;
                            try
                            {
                                // If this flag cannot be read, a message box is shown and the
                                // default of true is kept.
                                is_incluCalcBase_new = !Fonctions_Numeriques.str_to_bool("" + rwtpfr_OS[ResourceLoader.TextValue823]);
                            }
                            catch (System.Exception) { System.Windows.Forms.MessageBox.Show(ResourceLoader.TextValue824); }

                            double tx_Corig9 = ResourceLoader.NumberValue439;
                            try { tx_Corig9 = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue825]); } catch (System.Exception) { }

                            double msal_plfd_orig9 = ResourceLoader.NumberValue440;
                            try { msal_plfd_orig9 = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue826]); } catch (System.Exception) { }

                            double mtRet9 = ResourceLoader.NumberValue441;
                            try { mtRet9 = double.Parse("" + rwtpfr_OS[ResourceLoader.TextValue827]); } catch (System.Exception) { }

                            // The base shown is mtSBrut capped at the row's upper bound. The
                            // amount comes from the row's stored value, not from the base times
                            // the rate.
                            double bCNSS_Orig9 = pcss.mtSBrut;
                            if (bCNSS_Orig9 >= msal_plfd_orig9)
                            {
                                bCNSS_Orig9 = msal_plfd_orig9;
                            }

                            double mtICNSS = Math.Round(mtRet9, 2);

                            mtRtrEnepPers_Sal = mtRtrEnepPers_Sal + mtICNSS;

                            SetRubriqueValue(pcss.idet, idRub, mtICNSS);
                            SetRubriqueValue(pcss.idet, get_codeRubBase(idRub), bCNSS_Orig9);
                            SetRubriqueValue(pcss.idet, get_codeRubTaux(idRub), tx_Corig9);
                            if (is_incluCalcBase_new)
                            {
                                pcss.mt_OS_Excl_BCS_Sal = pcss.mt_OS_Excl_BCS_Sal + mtICNSS;
                            }
                        }

                    }

                }

                pcss.SavingsRetirementSalary = Math.Round(mtRtrEnepPers_Sal, 2);
            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
        }

        protected void ApplyIgrRubriques(int nJMn, DataRow rw, PCss00 pcss, int idpEnCours, PayrollCalcTable oCl00dt, int associationEtab)
        {

            try
            {
                // These two values are read from the row here, so rowvX, which passes them to
                // applyAdjustment, needs this stage to have run first.
                pcss.ProfessionalFeesCeiling = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue828]]);

                pcss.ProfessionalFeesRate = double.Parse("" + rw[d1.Columns[ResourceLoader.TextValue829]]);


                pcss.ComputeProfessionalFees(fpTable);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue134, pcss.ProfessionalFees);
                SetRubriqueValue(pcss.idet, get_codeRubTaux(ResourceLoader.CountValue135), pcss.ProfessionalFeesRate);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue136, pcss.e9mtBImpPerEn);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue137, pcss.IncomeTaxExemptionCeiling);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue138, pcss.CnssSalaryExemptionCeiling);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue139, pcss.CnssEmployerExemptionCeiling);

                // The deductions, net base, interest and taxable base are computed in this order.
                // Each result is written before the next call, except the net base, which is not
                // written.
                pcss.ComputeMonthlyDeductions();

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue140, pcss.MonthlyDeductions);
                pcss.ComputeNetTaxBase();

                pcss.ComputeInterestAmounts();
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue141, pcss.InterestAmount);


                pcss.ComputeTaxBase();

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue142, pcss.BImpo);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue143, pcss.BImpo_CS);

                //IGR
                pcss.IncomeGrossBaseYear = pcss.BImpoYr;
                pcss.IncomeGrossBaseYearContribution = pcss.BImpoYr_IR_CS;

                // With this type, the person's specific rate is used for both taxes and the
                // bracket bounds come from resource values. The bracket table is then not read.
                if (pcss.id_TypetxIR== ResourceLoader.FlagValue099)
                {
                    pcss.IncomeTaxRate = pcss.tx_SPECIFIQUE_IR;
                    pcss.mtMinIGRYr = ResourceLoader.NumberValue444;
                    pcss.mtMaxIGRYr = ResourceLoader.NumberValue445;
                    pcss.mtDeductIGRYr = ResourceLoader.NumberValue446;

                    pcss.IncomeTaxRateContribution = pcss.tx_SPECIFIQUE_IR;
                    pcss.mtMinIGRYr_CS = ResourceLoader.NumberValue447;
                    pcss.mtMaxIGRYr_CS = ResourceLoader.NumberValue448;
                    pcss.mtDeductIGRYr_CS = ResourceLoader.NumberValue449;
                }
                else
                {
                    if (dirannuel != null)
                    {
                        // A row matches when the base is above its minimum and at most its
                        // maximum. For example, with rows 0 to 30000 and 30000 to 50000, a base of
                        // 30000 matches only the first. If several rows match, the last one wins.
                        // If none matches, the fields keep their earlier values.
                        for (int i = 0; i < dirannuel.Rows.Count; i++)
                        {
                            DataRow rwirannuel = dirannuel.Rows[i];

                            double txRetenu = ResourceLoader.NumberValue450;
                            // Unreadable cells fall back to resource values, so a damaged row can
                            // still match through those defaults.
                            try { txRetenu = double.Parse("" + rwirannuel[dirannuel.Columns[ResourceLoader.TextValue830]]); } catch (Exception) { }


                            double mtMinIGRYr = ResourceLoader.NumberValue451;
                            try { mtMinIGRYr = double.Parse("" + rwirannuel[dirannuel.Columns[ResourceLoader.TextValue831]]); } catch (System.Exception) { }



                            double mtMaxIGRYr = ResourceLoader.NumberValue452;
                            try { mtMaxIGRYr = double.Parse("" + rwirannuel[dirannuel.Columns[ResourceLoader.TextValue832]]); } catch (System.Exception) { }

                            double mtDeductIGRYr = ResourceLoader.NumberValue453;
                            try { mtDeductIGRYr = double.Parse("" + rwirannuel[dirannuel.Columns[ResourceLoader.TextValue833]]); } catch (System.Exception) { }


                            if (pcss.IncomeGrossBaseYear > mtMinIGRYr && pcss.IncomeGrossBaseYear <= mtMaxIGRYr)
                            {
                                pcss.IncomeTaxRate = txRetenu;
                                pcss.mtMinIGRYr = mtMinIGRYr;
                                pcss.mtMaxIGRYr = mtMaxIGRYr;
                                pcss.mtDeductIGRYr = mtDeductIGRYr;
                            }

                            //CS
                            if (pcss.IncomeGrossBaseYearContribution > mtMinIGRYr && pcss.IncomeGrossBaseYearContribution <= mtMaxIGRYr)
                            {
                                pcss.IncomeTaxRateContribution = txRetenu;
                                pcss.mtMinIGRYr_CS = mtMinIGRYr;
                                pcss.mtMaxIGRYr_CS = mtMaxIGRYr;
                                pcss.mtDeductIGRYr_CS = mtDeductIGRYr;
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
        }

        protected void ApplyRubriqueTotals(int nJMn, DataRow rw, PCss00 pcss, int idpEnCours, PayrollCalcTable oCl00dt, int associationEtab, ref double sbt_Net_Reel_abase, ref double sbt_Net_Reel_my_soum, ref double sbt_Net_Reel_mt_soum)
        {

            try
            {
                // This stage writes pcss.IncomeTaxRate and the contribution rate that
                // ApplyIgrRubriques selected, so it must run after that stage.
                pcss.ComputeIncomeTax();


                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue144, pcss.IncomeTaxMonth);
                SetRubriqueValue(pcss.idet, get_codeRubBase(ResourceLoader.CountValue145), pcss.BIGR);
                SetRubriqueValue(pcss.idet, get_codeRubTaux(ResourceLoader.CountValue146), pcss.IncomeTaxRate);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue147, pcss.IncomeTaxContribution);
                SetRubriqueValue(pcss.idet, get_codeRubBase(ResourceLoader.CountValue148), pcss.BIGR_CS);
                SetRubriqueValue(pcss.idet, get_codeRubTaux(ResourceLoader.CountValue149), pcss.IncomeTaxRateContribution);

                //CS
                pcss.ComputeCsContribution(d_bar_contrib);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue150, pcss.ContributionAmount);
                SetRubriqueValue(pcss.idet, get_codeRubBase(ResourceLoader.CountValue151), pcss.ContributionBase);
                SetRubriqueValue(pcss.idet, get_codeRubTaux(ResourceLoader.CountValue152), pcss.ContributionRate);

                // The regularisation amount is written with the same base and rate as the main
                // contribution.
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue153, pcss.mtRegular_CS);
                SetRubriqueValue(pcss.idet, get_codeRubBase(ResourceLoader.CountValue154), pcss.ContributionBase);
                SetRubriqueValue(pcss.idet, get_codeRubTaux(ResourceLoader.CountValue155), pcss.ContributionRate);

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue156, pcss.HoursWorkedMonth);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue157, pcss.BaseSalaryOvertime25);
                SetRubriqueValue(pcss.idet, get_codeRubBase(ResourceLoader.CountValue158), pcss.ct1HSupl25);
                // Records the overtime hours under the rate companion and the raised hourly rate
                // from rowvA under the base companion.
                SetRubriqueValue(pcss.idet, get_codeRubTaux(ResourceLoader.CountValue159), pcss.nHTrvMEncr_TrfS25);

                pcss.ComputeFinalNetSalary();

                // The net value is written before rounding, and written again after
                // RoundSalaryAmount. The rubric set at this line keeps the value from before
                // rounding.
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue160, pcss.GetNetSalary());

                pcss.RoundSalaryAmount();

                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue161, pcss.arndSNetRprt);
                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue162, pcss.GetNetSalary());


                SetRubriqueValue(pcss.idet, ResourceLoader.CountValue163, pcss.nJTrvMEncr);

                // When the rounding amount is above the first threshold, its absolute value goes
                // to one rubric and a resource value to its partner. Below the second threshold
                // the roles swap. Between them neither rubric is written.
                if (pcss.mt_Ard_Tt > ResourceLoader.NumberValue454)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue164, Math.Abs(pcss.mt_Ard_Tt));

                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue165, ResourceLoader.NumberValue455);
                }
                else if (pcss.mt_Ard_Tt < ResourceLoader.NumberValue456)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue166, ResourceLoader.NumberValue457);
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue167, Math.Abs(pcss.mt_Ard_Tt));
                }

                // The earlier-period rounding amount loaded in rowvA uses the same two-rubric
                // pattern with its own pair.
                if (pcss.mt_Ard_PPre > ResourceLoader.NumberValue458)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue168, Math.Abs(pcss.mt_Ard_PPre));
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue169, ResourceLoader.NumberValue459);
                }
                else if (pcss.mt_Ard_PPre < ResourceLoader.NumberValue460)
                {
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue170, ResourceLoader.NumberValue461);
                    SetRubriqueValue(pcss.idet, ResourceLoader.CountValue171, Math.Abs(pcss.mt_Ard_PPre));
                }

                if (tc == ResourceLoader.FlagValue100)
                {
                    // resultTable is saved through _PaieDTCalc_TmpDAO only when this flag check
                    // holds. Otherwise the values stay in memory only.
                    _PaieDTCalc_TmpDAO.insert_dataTable(resultTable);
                }

                // The first ref total is overwritten with the computed net and rounded. The other
                // two are only rounded and keep the caller's values.
                sbt_Net_Reel_abase = pcss.mtSalNetAPr_Calcule;

                sbt_Net_Reel_abase = Math.Round(sbt_Net_Reel_abase, 2);
                sbt_Net_Reel_my_soum = Math.Round(sbt_Net_Reel_my_soum, 2);
                sbt_Net_Reel_mt_soum = Math.Round(sbt_Net_Reel_mt_soum, 2);

            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
        }

        protected void ComputeRoundingDeduction(ref double msal_plfd, ref double msal_plfg, ref double mtSal_Reel_CNSS)
        {

            try
            {
                // Only the first comparison that holds subtracts its amount, so the order of these
                // thresholds decides the result. If none holds, mtSal_Reel_CNSS is unchanged. The
                // two bounds are passed by ref but never modified.
                if (msal_plfd > msal_plfg + ResourceLoader.NumberValue462)
                {
                    mtSal_Reel_CNSS = mtSal_Reel_CNSS - ResourceLoader.NumberValue463;
                }
                else if (msal_plfd > msal_plfg + ResourceLoader.NumberValue464)
                {
                    mtSal_Reel_CNSS = mtSal_Reel_CNSS - ResourceLoader.NumberValue465;
                }
                else if (msal_plfd > msal_plfg + ResourceLoader.NumberValue466)
                {
                    mtSal_Reel_CNSS = mtSal_Reel_CNSS - ResourceLoader.NumberValue467;
                }
                else if (msal_plfd > msal_plfg + ResourceLoader.NumberValue468)
                {
                    mtSal_Reel_CNSS = mtSal_Reel_CNSS - ResourceLoader.NumberValue469;
                }
                else if (msal_plfd > msal_plfg + ResourceLoader.NumberValue470)
                {
                    mtSal_Reel_CNSS = mtSal_Reel_CNSS - ResourceLoader.NumberValue471;
                }
                else if (msal_plfd > msal_plfg + ResourceLoader.NumberValue472)
                {
                    mtSal_Reel_CNSS = mtSal_Reel_CNSS - ResourceLoader.NumberValue473;
                }
                else if (msal_plfd > msal_plfg + ResourceLoader.NumberValue474)
                {
                    mtSal_Reel_CNSS = mtSal_Reel_CNSS - ResourceLoader.NumberValue475;
                }
                else if (msal_plfd >= msal_plfg + ResourceLoader.NumberValue476)
                {
                    mtSal_Reel_CNSS = mtSal_Reel_CNSS - ResourceLoader.NumberValue477;
                }

            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
        }

        protected void BuildPayslipText(PCss00 pcss, ref double msal_plfd_, ref double mtCNSS_Sal, ref double mtCIMR_Sal, ref String bpmnN, int nItem, String nItemName)
        {

            try
            {

                double mt_ikrama;

                // One item value adds a line with the upper bound, another adds nothing, and every
                // other value adds a line with mtSalB.
                if (nItem == ResourceLoader.CountValue172)
                {
                    bpmnN = bpmnN + "" + Environment.NewLine + ResourceLoader.TextValue834 + msal_plfd_;
                }
                else if (nItem != ResourceLoader.CountValue173)
                {
                    bpmnN = bpmnN + "" + Environment.NewLine + ResourceLoader.TextValue835 + pcss.mtSalB;
                }
                // Each optional section appears only when its amount differs from its resource
                // value. Amounts are appended with default double formatting.
                if (pcss.mt_CgMEn != ResourceLoader.NumberValue478)
                {
                    bpmnN = bpmnN + "" + Environment.NewLine + ResourceLoader.TextValue836 + Environment.NewLine + ResourceLoader.TextValue837 + pcss.mt_CgMEn;
                }
                if (pcss.SeniorityAmount != ResourceLoader.NumberValue479)
                {
                    bpmnN = bpmnN + "" + Environment.NewLine + ResourceLoader.TextValue838 + Environment.NewLine + ResourceLoader.TextValue839 + pcss.SeniorityAmount;
                }
                if (pcss.mt_HSup != ResourceLoader.NumberValue480)
                {
                    bpmnN = bpmnN + "" + Environment.NewLine + ResourceLoader.TextValue840 + Environment.NewLine + ResourceLoader.TextValue841 + pcss.mt_HSup;
                }

                bpmnN = bpmnN + Environment.NewLine + ResourceLoader.TextValue842;
                // The item section is skipped for one value. Otherwise it shows nItemName with
                // msal_plfd_ as its amount.
                if (nItem != ResourceLoader.CountValue174)
                {
                    mt_ikrama = msal_plfd_;
                    bpmnN = bpmnN + "" + Environment.NewLine + ResourceLoader.TextValue843 + nItemName + ResourceLoader.TextValue844 + mt_ikrama + Environment.NewLine + ResourceLoader.TextValue845;
                }
                // The closing block always lists mtSBrut and the two deduction amounts passed by
                // the caller. If any step throws, bpmnN keeps the text built so far.
                bpmnN = bpmnN + "" + Environment.NewLine + ResourceLoader.TextValue846 + pcss.mtSBrut + Environment.NewLine + ResourceLoader.TextValue847 + Environment.NewLine + ResourceLoader.TextValue848 + mtCIMR_Sal + Environment.NewLine + ResourceLoader.TextValue849 + Environment.NewLine + ResourceLoader.TextValue850 + mtCNSS_Sal + Environment.NewLine + ResourceLoader.TextValue851;
            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
        }

        protected void rowvX(PCss00 pcss, int idpEnCours, int isy78)
        {
            try
            {
                // This step uses the professional fee rate and ceiling that ApplyIgrRubriques
                // stores on pcss, so it belongs after that stage.
                payrollData.applyAdjustment(isy78, pcss.idet, pcss.id_prs, idpEnCours, pcss.ProfessionalFeesRate, pcss.ProfessionalFeesCeiling);

            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
        }

        public int get_codeRubTaux(int rub_id)
        {
            // Maps a rubric id to the companion id that holds its rate, using dRub. Every amount,
            // base and rate triple in this class goes through this method and get_codeRubBase.
            return get_codeRubTaux(false, rub_id, dRub); ;
        }

        public int get_codeRubBase(int rub_id)
        {
            // Maps a rubric id to the companion id that holds its base, through the inherited
            // lookup with true and dRub.
            return getCRBase(true, rub_id, dRub); ;
        }

        public void SetRubriqueValue(long idET, int idRub, double montant)
        {
            // Every rubric write in this class goes through this call with the shared resultTable,
            // so the stored value depends on which employee's table rowvA last loaded.
            rc(true, idET, idRub, montant, resultTable, dRub);
        }

        public double getResultatCalcFormule(long idPaieET, PCss00 pcss, string formuleTxt, int idPrs)
        {
            // A null formula is replaced by fallback text, then one text is replaced and the
            // result is trimmed and upper-cased. Tokens are upper-cased before matching below for
            // that reason.
            formuleTxt = (formuleTxt != null ? formuleTxt : ResourceLoader.TextValue852).Replace(ResourceLoader.TextValue853, ResourceLoader.TextValue854).Trim().ToUpper();

            // Returns a resource value without evaluating when there is no pay record id, no pcss
            // or the formula equals the marker text.
            if (idPaieET <= 0 || pcss == null || (formuleTxt != null ? formuleTxt : ResourceLoader.TextValue855).Equals(ResourceLoader.TextValue856))
            {
                return ResourceLoader.NumberValue481;
            }

            // The pcss.nbHMen and pcss.nbJMen values are substituted first, before the rubric
            // values that evaluateFormula fills in.
            formuleTxt = formuleTxt.Replace(ResourceLoader.TextValue857.ToUpper(), "" + pcss.nbHMen);
            formuleTxt = formuleTxt.Replace(ResourceLoader.TextValue858.ToUpper(), "" + pcss.nbJMen);

            return evaluateFormula(true, idPaieET, formuleTxt, dListPaieDT_PerEn, resultTable, dRub, d_PdtC, idPrs);

        }

        private double evaluateFormula(bool logic_Conv_to_RubBulletin, long idPaieET, String formuleTxt, DataTable dListPaieDT_PerEn, DataTable resultTable, DataTable dRub, DataTable d_PdtC, int idPrs)
        {
            double rsl = ResourceLoader.NumberValue482;

            String tmp_RsPlacement = ResourceLoader.TextValue859;
            // Works on a trimmed copy, so the untouched formula text can still appear in the error
            // message.
            tmp_RsPlacement = (formuleTxt != null ? formuleTxt : ResourceLoader.TextValue860).Trim();

            //valeurs deja calculees de la fiche
            if (resultTable != null && resultTable.Rows.Count > 0)
            {
                // Pass one takes values already computed for this pay record. Its rows are mapped
                // through dRub, and rows whose mapped id is not positive are skipped.
                for (int i = 0; i < resultTable.Rows.Count; i++)
                {
                    // This parse is not guarded, so a malformed record id throws out of the
                    // method. The later parses fall back to defaults instead.
                    if (int.Parse("" + resultTable.Rows[i][ResourceLoader.TextValue861]) == idPaieET)
                    {

                        int idRubBulletin = 0;
                        try
                        {
                            idRubBulletin = int.Parse("" + resultTable.Rows[i][ResourceLoader.TextValue862]);
                        }
                        catch (Exception)
                        {
                        }
                        int idRub = getCR_IdR(false, idRubBulletin, dRub);
                        if (idRub > 0)
                        {
                            double nbH = ResourceLoader.NumberValue483;
                            try
                            {
                                nbH = double.Parse("" + resultTable.Rows[i][ResourceLoader.TextValue863]);
                            }
                            catch (Exception)
                            {
                            }
                            // After a token is replaced it no longer appears in the text. Values
                            // from earlier passes therefore take priority over later ones for the
                            // same rubric.
                            tmp_RsPlacement = tmp_RsPlacement.Replace(ResourceLoader.TextValue864 + idRub + ResourceLoader.TextValue865, "" + nbH);
                        }


                    }
                }

            }

            // Pass two takes each period entry. Each value is written into both token forms for
            // its rubric id.
            if (dListPaieDT_PerEn != null && dListPaieDT_PerEn.Rows.Count > 0)
            {
                for (int i = 0; i < dListPaieDT_PerEn.Rows.Count; i++)
                {
                    int idRub = 0;
                    try
                    {
                        idRub = int.Parse("" + dListPaieDT_PerEn.Rows[i][ResourceLoader.TextValue866]);
                    }
                    catch (Exception)
                    {
                    }

                    double nbHJ = ResourceLoader.NumberValue484;
                    try
                    {
                        nbHJ = double.Parse("" + dListPaieDT_PerEn.Rows[i][ResourceLoader.TextValue867]);
                    }
                    catch (Exception)
                    {
                    }
                    tmp_RsPlacement = tmp_RsPlacement.Replace(ResourceLoader.TextValue868 + idRub + ResourceLoader.TextValue869, "" + nbHJ);
                    tmp_RsPlacement = tmp_RsPlacement.Replace(ResourceLoader.TextValue870 + idRub + ResourceLoader.TextValue871, "" + nbHJ);
                }

            }

            // Pass three uses only the rows of d_PdtC whose person id equals idPrs.
            if (d_PdtC != null && d_PdtC.Rows.Count > 0)
            {
                for (int i = 0; i < d_PdtC.Rows.Count; i++)
                {
                    int id_Cl = ResourceLoader.CountValue175;
                    try
                    {
                        id_Cl = int.Parse("" + d_PdtC.Rows[i][ResourceLoader.TextValue872]);
                    }
                    catch (Exception)
                    {
                    }

                    if (id_Cl == idPrs)
                    {
                        int idRub = 0;
                        try
                        {
                            idRub = int.Parse("" + d_PdtC.Rows[i][ResourceLoader.TextValue873]);
                        }
                        catch (Exception)
                        {
                        }
                        double nbH = ResourceLoader.NumberValue485;
                        try
                        {
                            nbH = double.Parse("" + d_PdtC.Rows[i][ResourceLoader.TextValue874]);
                        }
                        catch (Exception)
                        {
                        }

                        tmp_RsPlacement = tmp_RsPlacement.Replace(ResourceLoader.TextValue875 + idRub + ResourceLoader.TextValue876, "" + nbH);
                        tmp_RsPlacement = tmp_RsPlacement.Replace(ResourceLoader.TextValue877 + idRub + ResourceLoader.TextValue878, "" + nbH);
                    }
                }
            }
            // Pass four replaces every token left for any positive rubric id in dRub with 0, so
            // rubrics without a value evaluate as zero.
            if (dRub != null && dRub.Rows.Count > 0)
            {
                for (int i = 0; i < dRub.Rows.Count; i++)
                {
                    int idRub = 0;
                    try
                    {
                        idRub = int.Parse("" + dRub.Rows[i][ResourceLoader.TextValue879]);
                    }
                    catch (Exception)
                    {
                    }


                    if (idRub > 0)
                    {
                        tmp_RsPlacement = tmp_RsPlacement.Replace(ResourceLoader.TextValue880 + idRub + ResourceLoader.TextValue881, "0");
                        tmp_RsPlacement = tmp_RsPlacement.Replace(ResourceLoader.TextValue882 + idRub + ResourceLoader.TextValue883, "0");

                    }

                }
            }

            // A final replacement on the whole text before evaluation.
            tmp_RsPlacement = tmp_RsPlacement.Replace(ResourceLoader.TextValue884, ResourceLoader.TextValue885);

            //extraire le résultat
            try
            {
                // A null result from ExecuterFormule falls back to resource text before
                // conversion. If evaluation throws, a fatal error dialog shows the original and
                // substituted formulas, and rsl keeps its starting resource value.
                rsl = Fonctions_Numeriques.str_to_double(Calculeur.ExecuterFormule(tmp_RsPlacement) ?? ResourceLoader.TextValue886);
            }
            catch (Exception)
            {
                Fonctions_Dialogues.display_fatal_error(ResourceLoader.TextValue887 + formuleTxt + ResourceLoader.TextValue888 + tmp_RsPlacement);
            }

            return rsl;
        }

        protected int get_idRubrique(int id_Cl_rub)
        {
            // Maps a rubric id through dRub using the inherited lookup with false.
            return getIr(false, id_Cl_rub, dRub);
        }

        protected void SetTmpRubriqueValue(long idET, int sy28, double amt_up)
        {
            // Uses pdtTmpTable where SetRubriqueValue uses resultTable.
            rt(true, idET, sy28, amt_up, pdtTmpTable, dRub);
        }

        /// <summary>
        /// The calculation driver of the occasional-pay screen. The data loads and the order of the
        /// rules it runs are not part of the sources, so it refuses.
        /// </summary>
        public void calculerSytatixPaie(string path, SytatixPaieForm form, Sytatix_O_Form sytatixForm, int periode, DataTable periodes, DateTime date, OperationEncoursForm progress)
        {
            // Every call throws NotSupportedException with this method's name, and none of the
            // parameters is read.
            throw new NotSupportedException("PayrollCalculator.calculerSytatixPaie");
        }
    }
}
