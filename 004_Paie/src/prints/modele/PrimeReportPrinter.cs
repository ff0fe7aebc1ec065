/*
 * Opens a report window for a fixed start year and month, but only when both id sets hold at least
 * one entry; if either is null or empty, nothing is queried and no window opens.
 */
using System;
using System.Collections.Generic;
using Paie.prints.dao;
using Paie.prints.reports;

namespace Paie.prints.modele
{
    class PrimeReportPrinter
    {
        internal void PrintPrimeReport(Dictionary<Int32, Int32> listUts, Dictionary<Int32, Int32> listSoc)
        {
            if (listUts != null && listUts.Count>0 && listSoc != null && listSoc.Count>0)
            {
                String reportName = UiConstants.za2;
                String titre = UiConstants.Aa2;
                Int32 debAnnee = UiConstants.Ba2;
                Int32 debMois = UiConstants.Ca2;
                JournalPaieDao dao = new JournalPaieDao();
                // The data comes from JournalPaieDao.hmx using the constants above, and the form
                // is shown without blocking the caller.
                System.Data.DataTable dt = dao.hmx(debAnnee, debMois, listUts, listSoc);
                PrintReportForm frm = new PrintReportForm(titre, dt, reportName);
                frm.Text = UiConstants.Da2;
                frm.Show();
            }
        }
    }
}
