/*
 * Opens preview windows for three accounting reports. Each method returns silently unless both
 * identifier dictionaries are non-null and non-empty, then loads a DataTable through
 * PrintDataQueries and hands it, with a report key and file path, to PrintReportForm, sets the
 * title and shows the window. The summary and accounting journal reports load the same
 * GetSecondDataTable data and differ in file, key and title. Only the accounting journal also sets
 * reportFilePath_SPE from the reports directory.
 */
using Paie.Core.paie;
using Paie.databases;
using Paie.Outils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Paie.prints.modele
{
    internal class AccountingReportPrinter
    {

        internal void PrintJournalReport(Dictionary<int, int> d2_tbl_idents,Dictionary<int, int> prtl_tbl_idents)
        {
            // Both maps must hold entries; an empty d2 or prtl map returns before any query runs
            // or window opens.
            if (d2_tbl_idents == null || d2_tbl_idents.Count <= 0)
            {
                return;
            }
            if (prtl_tbl_idents == null || prtl_tbl_idents.Count <= 0)
            {
                return;
            }

            string reportFilePath = UiConstants.nfr;
            string report_key = UiConstants.nfs;
            prints.dao.PrintDataQueries fx = new prints.dao.PrintDataQueries();
            // The journal report is the only one that loads its data through GetFirstDataTable.
            System.Data.DataTable dt = fx.GetFirstDataTable(d2_tbl_idents, prtl_tbl_idents);

            Paie.prints.reports.PrintReportForm f = new prints.reports.PrintReportForm(report_key, dt, reportFilePath);
            f.Text = UiConstants.bu5;
            // Show rather than ShowDialog, so the method returns while the window stays open.
            f.Show();

        }

        internal void PrintSummaryReport(Dictionary<int, int> d2_tbl_idents,Dictionary<int, int> prtl_tbl_idents)
        {
            if (d2_tbl_idents == null || d2_tbl_idents.Count <= 0)
            {
                return;
            }
            if (prtl_tbl_idents == null || prtl_tbl_idents.Count <= 0)
            {
                return;
            }

            string reportFilePath = UiConstants.cu5;
            string report_key = UiConstants.du5;
            prints.dao.PrintDataQueries fx = new prints.dao.PrintDataQueries();
            System.Data.DataTable dt = fx.GetSecondDataTable(d2_tbl_idents, prtl_tbl_idents);

            Paie.prints.reports.PrintReportForm f = new prints.reports.PrintReportForm(report_key, dt, reportFilePath);
            f.Text = UiConstants.fu5;
            f.Show();

        }

        internal void PrintAccountingJournalReport(Dictionary<int, int> d2_tbl_idents,Dictionary<int, int> prtl_tbl_idents)
        {
            if (d2_tbl_idents == null || d2_tbl_idents.Count <= 0)
            {
                return;
            }
            if (prtl_tbl_idents == null || prtl_tbl_idents.Count <= 0)
            {
                return;
            }

            string reportFilePath = UiConstants.gu5;
            string report_key = UiConstants.hu5;

            // Reports directory from CoreConstantes joined with a fixed file suffix.
            string filePath = CoreConstantes.get_Directory_Reports_jrn_compta() + UiConstants.iu5;
            prints.dao.PrintDataQueries fx = new prints.dao.PrintDataQueries();
            System.Data.DataTable dt = fx.GetSecondDataTable(d2_tbl_idents, prtl_tbl_idents);

            Paie.prints.reports.PrintReportForm f = new prints.reports.PrintReportForm(report_key, dt, reportFilePath);
            // A null path falls back to ku5, and the value is trimmed before the form uses it.
            f.reportFilePath_SPE = (filePath != null ? filePath : UiConstants.ku5).Trim();
            f.Text = UiConstants.lu5;
            f.Show();

        }
    }

}
