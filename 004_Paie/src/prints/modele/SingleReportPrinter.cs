/*
 * Opens one report preview for a company and a set of identifiers, loading its data through
 * PrintDataAccess.GetPeriodData and showing it in a non-modal PrintReportForm.
 */
using Paie.databases;
using Paie.Outils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Paie.prints.modele
{
    internal class SingleReportPrinter
    {
        internal void PrintReportByIds(int soc_tbl_ident,Dictionary<int, int> c01_tbl_idents)
        {
            // A non-positive company id, or a null or empty map, returns without a query or a
            // window.
            if (soc_tbl_ident <= 0 || c01_tbl_idents == null || c01_tbl_idents.Count <= 0)
            {
                return;
            }

            string reportFilePath = UiConstants.mu5;
            string report_key = UiConstants.nu5;
            prints.dao.PrintDataAccess fx = new prints.dao.PrintDataAccess();
            System.Data.DataTable dt = fx.GetPeriodData(soc_tbl_ident,  c01_tbl_idents);

            Paie.prints.reports.PrintReportForm f = new prints.reports.PrintReportForm(report_key, dt, reportFilePath);
            f.Text = UiConstants.ou5;
            f.Show();

        }
    }

}
