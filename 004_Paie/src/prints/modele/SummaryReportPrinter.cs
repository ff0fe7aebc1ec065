/*
 * Each of the two methods, when listSoc holds at least one entry, fetches a table from a new
 * SummaryDao and opens it in a non-blocking PrintReportForm with its own report name, title and
 * window text. Null or empty input does nothing.
 */
using System;
using System.Collections.Generic;
using Paie.prints.dao;
using Paie.prints.reports;

namespace Paie.prints.modele
{
    class SummaryReportPrinter
    {
        internal void PrintSummaryReport(Dictionary<Int32, Int32> listSoc)
        {
            if (listSoc != null && listSoc.Count > 0)
            {
                String reportName = UiConstants.Ea2;
                String titre = UiConstants.Fa2;
                SummaryDao dao = new SummaryDao();
                System.Data.DataTable dt = dao.ieh(listSoc);
                PrintReportForm frm = new PrintReportForm(titre, dt, reportName);
                frm.Text = UiConstants.Ga2;
                frm.Show();
            }
        }

        internal void PrintDetailReport(Dictionary<Int32, Int32> listSoc)
        {
            if (listSoc != null && listSoc.Count > 0)
            {
                String reportName = UiConstants.Ha2;
                String titre = UiConstants.Ia2;
                SummaryDao dao = new SummaryDao();
                // Differs from PrintSummaryReport only in the DAO method it calls (iei instead of
                // ieh) and in its three constants.
                System.Data.DataTable dt = dao.iei(listSoc);
                PrintReportForm frm = new PrintReportForm(titre, dt, reportName);
                frm.Text = UiConstants.Ja2;
                frm.Show();
            }
        }
    }
}
