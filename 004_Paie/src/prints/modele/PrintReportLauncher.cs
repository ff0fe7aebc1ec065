/*
 * Opens a print report for a set of employees. When both dictionaries hold entries, it asks
 * PrintReportDao3 for a DataTable and shows that table in a report form with a preset title,
 * caption and window text.
 */
using System.Data;
using System.Collections.Generic;
using Paie.prints.dao;

namespace Paie.prints.modele
{
    class PrintReportLauncher
    {
        internal void ShowPrintReport(Dictionary<int, int> ListIDSalarie, Dictionary<int, int> ListIDSalarie_Model)
        {
            // If either dictionary is null or empty, nothing is queried and no form opens.
            if (ListIDSalarie != null
               && ListIDSalarie.Count > 0
               && ListIDSalarie_Model != null
               && ListIDSalarie_Model.Count > 0)
            {
                string printTitle = UiConstants.Sj8;
                string printLibelle = UiConstants.Tj8;
                PrintReportDao3 prtDao = new PrintReportDao3();

                string bDefaultSorty = UiConstants.Uj8;

                // The default sort is passed to the DAO as a string constant, together with both
                // dictionaries unchanged.
                DataTable tDTRazReport = prtDao.htm(ListIDSalarie, ListIDSalarie_Model, bDefaultSorty);

                Paie.prints.reports.PrintReportForm frmTmp = new Paie.prints.reports.PrintReportForm(printLibelle, tDTRazReport, printTitle);
                frmTmp.Text = UiConstants.Vj8;
                frmTmp.Show();
            }//if parcoursIdSalaries
        }//ShowPrintReport
    }//PrintReportLauncher
}
