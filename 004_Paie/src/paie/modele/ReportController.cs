/*
 * Holds the inputs of a payroll print or export request and routes each request to the matching
 * printer or exporter. A caller first sets the fields (tables, forms, period, year, month,
 * reference, mode, report name and the integer dictionaries), then calls one dispatch method with
 * a report code. Each method creates a new printer, compares the code with one or more UiConstants
 * values in an if/else chain, and passes the relevant fields to the selected call. Nothing is
 * cached between calls, so the field values at call time decide the output.
 */
using System.Collections.Generic;
using Paie.sql;
using System.Data;
using Paie.Outils;
using Paie.prints.modele;
using Paie.importExport.modele;
using Paie.traitement.fichiers;


namespace Paie.paie.modele
{
    /// <summary>
    /// One instance can serve several requests in a row, because each dispatch method reads the
    /// fields afresh and builds its own printer; changing a field between calls affects only later
    /// calls.
    /// </summary>
    internal class ReportController
    {
        internal const int ReportCodeGeneral = 100;
        internal const int ReportCodeEmployee = 210;
        internal const int ReportCodeSalary = 220;
        internal const int ReportCodeTax = 230;
        internal const int ReportCodeSocial = 240;
        internal const int ReportCodeLeave = 250;
        internal const int ReportCodeBalance = 260;
        internal const int ReportCodeAnnual = 311;
        internal const int ReportCodeAnnualDetail = 312;
        internal const int ReportCodeAnnualSummary = 321;
        internal const int ReportCodeMonthly = 411;
        internal const int ReportCodeMonthlyDetail = 412;
        internal const int ReportCodeMonthlySummary = 413;
        internal const int ReportCodeQuarterly = 511;
        internal const int ReportCodeQuarterlyDetail = 512;
        internal const int ReportCodeYearEnd = 611;
        internal const int ReportCodeDeclaration = 711;
        internal const int ReportCodeExport = 810;
        internal const int ReportCodeReconciliation = 911;
        internal const int ReportCodeReconciliationDetail = 912;
        internal const int ReportCodeReconciliationSummary = 913;
        internal const int ReportCodeReconciliationTotal = 914;
        internal const int ReportCodeReconciliationAudit = 915;
        internal const int ReportCodeAccountingExport = 931;
        internal const int ReportCodeAccountingSummary = 932;
        internal const int ReportCodeFiling = 1110;
        internal const int ReportCodeFilingDetail = 1120;
        internal const int ReportCodeFilingSummary = 1130;
        internal const int ReportCodeDeclarationSocial = 1210;
        internal const int ReportCodeDeclarationSocialDetail = 1220;
        internal const int ReportCodeDeclarationSocialSummary = 1230;
        internal const int ReportCodeDeclarationSocialTotal = 1240;
        internal const int ReportCodeCertificate = 1310;
        internal const int ReportCodeCertificateDetail = 1320;
        internal const int ReportCodeCertificateSummary = 1330;
        internal const int ReportCodeArchive = 2998;

        /// <summary>
        /// ExportPayroll hands these to ExcelImporter as its variable, constant and element tables.
        /// Only the references are assigned, so the importer sees whatever the tables hold when
        /// ImportIntoExcelSheets runs.
        /// </summary>
        internal DataTable BulletinTable;
        internal DataTable DetailTable;
        internal DataTable SummaryTable;

        /// <summary>
        /// Only PrintFormReport reads these forms. It copies them into the FormPrinter's gjk and
        /// gjl members before any branch is tested.
        /// </summary>
        internal System.Windows.Forms.Form MainForm; 
        internal System.Windows.Forms.Form SecondaryForm;

        /// <summary>
        /// PrimaryValues and SecondaryValues are passed to several printers as the selection for
        /// the request. The dictionaries are passed by reference, so a printer receives the same
        /// instances the caller filled.
        /// </summary>
        internal Dictionary<int, int> PrimaryValues = new Dictionary<int, int>();
        internal Dictionary<int, int> SecondaryValues = new Dictionary<int, int>();
        internal Dictionary<int, int> TertiaryValues = new Dictionary<int, int>();

        /// <summary>
        /// Period is sent as ExcelImporter.EntityId, while Year, Month and Reference feed the
        /// numbered print calls. For example, PrintDetailReport passes Reference and Year. All of
        /// them start at 0, and a printer receives 0 if the caller never sets them.
        /// </summary>
        internal int Period = 0;
        internal int Year = 0;
        internal int Month = 0;
        internal long Reference = 0;
        internal int Step = 0;
        /// <summary>
        /// Mode starts at 1 and is forwarded unchanged to each FormPrinter call in PrintFormReport.
        /// </summary>
        internal int Mode = 1;

        /// <summary>
        /// ReportName starts as UiConstants.ney. The ?? fallbacks in the two summary methods apply
        /// only if the name has been set to null, not when it is an empty string.
        /// </summary>
        internal string ReportName = UiConstants.ney;

        internal ReportController()
        {
        }

        /// <summary>
        /// Copies the three tables and Period into a new ExcelImporter, then starts the import. The
        /// assignments come first so the importer holds them when ImportIntoExcelSheets runs. No
        /// report code is checked here.
        /// </summary>
        internal void ExportPayroll()
        {
            ExcelImporter l = new ExcelImporter(); l.VariableTable = BulletinTable;  l.ConstantTable = DetailTable;  l.ElementTable = SummaryTable;  l.EntityId = Period;  l.ImportIntoExcelSheets(); 
        }

        /// <summary>
        /// Selects one of three AccountingReportPrinter outputs by code, and each receives both
        /// dictionaries. The chain is tested top to bottom, so if two UiConstants values were
        /// equal, only the first matching branch would run.
        /// </summary>
        internal void PrintMainReport(int reportCode)
        {
            AccountingReportPrinter l = new AccountingReportPrinter();

            if (reportCode == UiConstants.as5)
            {
                l.PrintJournalReport(PrimaryValues, SecondaryValues); 
            }
            else if (reportCode == UiConstants.bs5)
            {
                l.PrintSummaryReport(PrimaryValues, SecondaryValues); 
            }
            else if (reportCode == UiConstants.cs5)
            {
                l.PrintAccountingJournalReport(PrimaryValues, SecondaryValues); 
            }
        }

        /// <summary>
        /// Calls PrintModel3.hcr with Reference, Year and a title, but only when the code equals
        /// UiConstants.ds5; any other code does nothing.
        /// </summary>
        internal void PrintSummaryReport(int reportCode)
        {
            PrintModel3 al = new PrintModel3();
            if (reportCode == UiConstants.ds5)
            {
                // ?? substitutes UiConstants.es5 only when ReportName is null; an empty name is
                // passed through as it is.
                string LeTextLibre = this.ReportName ?? UiConstants.es5;
                al.hcr(Reference, Year, LeTextLibre); 
            }
        }

        /// <summary>
        /// Same shape as PrintSummaryReport, but it goes through NamedSummaryPrinter.hse and uses
        /// UiConstants.gs5 as its null fallback for the title.
        /// </summary>
        internal void PrintSummaryReportWithName(int reportCode)
        {
            NamedSummaryPrinter al = new NamedSummaryPrinter();
            if (reportCode == UiConstants.fs5)
            {
                string LeTextLibre = this.ReportName ?? UiConstants.gs5;
                al.hse(Reference, Year, LeTextLibre); 
            }
        }

        /// <summary>
        /// Uses Reference and Year only; no dictionary is passed to PrintModel2.ggu.
        /// </summary>
        internal void PrintDetailReport(int reportCode)
        {
            PrintModel2 printer = new PrintModel2();
            if (reportCode == UiConstants.hs5)
            {
                printer.ggu(Reference, Year);
            }
        }

        /// <summary>
        /// Passes Reference and Month, not Year, to EmployeePrinter.iee, so Month must be set
        /// before calling with this code.
        /// </summary>
        internal void PrintEmployeeReport(int reportCode)
        {
            EmployeePrinter lm = new EmployeePrinter();
            if (reportCode == UiConstants.is5)
            {
                lm.iee(Reference, Month); 
            }
        }

        /// <summary>
        /// PrintSalaryReport and PrintSalaryReportAlt both call
        /// SingleReportPrinter.PrintReportByIds with Year and SecondaryValues. They differ only in
        /// the code they accept: js5 here and ms5 in the alternate.
        /// </summary>
        internal void PrintSalaryReport(int reportCode)
        {
            SingleReportPrinter m = new SingleReportPrinter();
            if (reportCode == UiConstants.js5)
            {
                m.PrintReportByIds(Year, SecondaryValues); 
            }
        }

        /// <summary>
        /// Two codes share one SummaryReportPrinter: ks5 prints the summary and ls5 the detail,
        /// both built from SecondaryValues alone.
        /// </summary>
        internal void PrintLeaveReport(int reportCode)
        {
            SummaryReportPrinter printer = new SummaryReportPrinter();
            if (reportCode == UiConstants.ks5)
            {
                printer.PrintSummaryReport(SecondaryValues);
            }
            else if (reportCode == UiConstants.ls5)
            {
                printer.PrintDetailReport(SecondaryValues);
            }
        }

        internal void PrintSalaryReportAlt(int reportCode)
        {
            SingleReportPrinter printer = new SingleReportPrinter();
            if (reportCode == UiConstants.ms5)
            {
                printer.PrintReportByIds(Year, SecondaryValues); 
            }
        }

        /// <summary>
        /// For UiConstants.os5, both dictionaries are handed to
        /// PrintReportLauncher.ShowPrintReport.
        /// </summary>
        internal void PrintTaxReport(int reportCode)
        {
            PrintReportLauncher ym = new PrintReportLauncher();
            
            if (reportCode == UiConstants.ns5)
            {
               
            }
            else if (reportCode == UiConstants.os5)
            {
                ym.ShowPrintReport(PrimaryValues, SecondaryValues); 
            }
        }

        /// <summary>
        /// Maps seven UiConstants codes one to one onto seven ReportDispatcher calls, all taking
        /// PrimaryValues and SecondaryValues. The dispatcher is created even when no code matches.
        /// </summary>
        internal void PrintReportByCode(int reportCode)
        {
            ReportDispatcher ab = new ReportDispatcher();
            if (reportCode == UiConstants.ps5)
            {
                ab.gex(PrimaryValues, SecondaryValues); 
            }
            else if (reportCode == UiConstants.qs5)
            {
                ab.gey(PrimaryValues, SecondaryValues); 
            }
            else if (reportCode == UiConstants.rs5)
            {
                ab.gfd(PrimaryValues, SecondaryValues); 
            }
            else if (reportCode == UiConstants.ss5)
            {
                ab.gfc(PrimaryValues, SecondaryValues); 
            }
            else if (reportCode == UiConstants.ts5)
            {
                ab.gfb(PrimaryValues, SecondaryValues); 
            }
            else if (reportCode == UiConstants.us5)
            {
                ab.gfa(PrimaryValues, SecondaryValues); 
            }
            else if (reportCode == UiConstants.vs5)
            {
                ab.gez(PrimaryValues, SecondaryValues); 
            }
        }

        /// <summary>
        /// Each of the six accepted codes pairs a ReportPrinter call with its own UiConstants third
        /// argument; for example, ws5 selects PrintTransferReport with xs5. Adding a code means
        /// adding both the test and its matching argument.
        /// </summary>
        internal void PrintFilingByCode(int reportCode)
        {
            ReportPrinter printer = new ReportPrinter();
            if (reportCode == UiConstants.ws5)
            {
                printer.PrintTransferReport(PrimaryValues, SecondaryValues, UiConstants.xs5); 
            }
            else if (reportCode == UiConstants.ys5)
            {
                printer.PrintFourthReport(PrimaryValues, SecondaryValues, UiConstants.zs5); 
            }
            else if (reportCode == UiConstants.As5)
            {
                printer.PrintThirdReport(PrimaryValues, SecondaryValues, UiConstants.Bs5); 
            }
            else if (reportCode == UiConstants.Cs5)
            {
                printer.PrintSecondReport(PrimaryValues, SecondaryValues, UiConstants.Ds5); 
            }
            else if (reportCode == UiConstants.Es5)
            {
                printer.PrintFirstReport(PrimaryValues, SecondaryValues, UiConstants.Fs5); 
            }
            else if (reportCode == UiConstants.Gs5)
            {
                printer.PrintAnnualReport(PrimaryValues, SecondaryValues, UiConstants.Hs5); 
            }
        }

        /// <summary>
        /// Unlike the print methods, this one builds the FixedWidthFileExporter only when the code
        /// equals UiConstants.Is5. The exporter receives both dictionaries.
        /// </summary>
        internal void RunFilingImport(int reportCode)
        {
            if (reportCode == UiConstants.Is5)
            {
                FixedWidthFileExporter exporter = new FixedWidthFileExporter();
                exporter.ExportRecords(PrimaryValues, SecondaryValues); 
            }
        }

        /// <summary>
        /// The two forms are attached to the FormPrinter before the code is tested, so they are set
        /// even if no branch runs. Mode and isMonthly are forwarded unchanged to whichever of the
        /// three calls matches.
        /// </summary>
        internal void PrintFormReport(int reportCode, bool isMonthly)
        {
            FormPrinter printer = new FormPrinter();
            printer.gjk = MainForm;
            printer.gjl = SecondaryForm;
           
            if (reportCode == UiConstants.Js5)
            {
                printer.gjm(PrimaryValues, SecondaryValues, this.Mode, isMonthly);
            }
            else if (reportCode == UiConstants.Ks5)
            {
                printer.gjn(PrimaryValues, SecondaryValues, this.Mode, isMonthly);
            }
            else if (reportCode == UiConstants.Ls5)
            {
                printer.gjo(PrimaryValues, SecondaryValues, this.Mode, isMonthly);
            } 
        }

        /// <summary>
        /// Single-code dispatch to PrimeReportPrinter.PrintPrimeReport, with both dictionaries.
        /// </summary>
        internal void PrintDeclarationReport(int reportCode)
        {
            PrimeReportPrinter printer = new PrimeReportPrinter();
            if (reportCode == UiConstants.Ms5)
            {
                printer.PrintPrimeReport(PrimaryValues, SecondaryValues);
            }
        }

        /// <summary>
        /// JournalPrinter.gje receives only PrimaryValues; SecondaryValues plays no part here.
        /// </summary>
        internal void PrintJournalReport(int reportCode)
        {
            JournalPrinter ee = new JournalPrinter();
            if (reportCode == UiConstants.Ns5)
            {
                ee.gje(PrimaryValues);
            }
        }
    
    }
}
