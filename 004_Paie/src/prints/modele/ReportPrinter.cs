/*
 * Opens payroll reports. Each method checks that the month and year selections are present,
 * fetches rows through a new PrintDataDao3 using a report-specific sort order and structure filter
 * from UiConstants, and shows them in a PrintReportForm with that report's file, form name and
 * title. The methods differ only in which constants they pick, except the transfer report, which
 * also gives the form a separate report path under the transfer reports directory. Nothing is
 * returned, and an empty selection does nothing.
 */
using System.Collections.Generic;
using System.Data;
using Paie.Core.paie;
using Paie.prints.dao;
using Paie.prints.reports;

namespace Paie.prints.modele {
  class ReportPrinter {
    /// <summary>
    /// mois, annee and label go to GetReportData unchanged. If either dictionary is null or has no
    /// entries, the method returns without fetching or showing anything and gives no message.
    /// </summary>
    internal void PrintFirstReport(
      Dictionary<int, int> mois,
      Dictionary<int, int> annee,
      string label) {
      if (!(
        mois == null || mois.Count <= 0 ||
        annee == null || annee.Count <= 0)) {
        string tableauFormName = UiConstants.FirstReportFormName;
        string rptFichierName = UiConstants.FirstReportFileName;
        // Sort direction and structure filter are fixed for this report by constants; they are the
        // first two arguments of GetReportData, ahead of the selections.
        int ascendanDescendant = UiConstants.FirstReportSortOrder;
        int filtreStructure = UiConstants.FirstReportStructureFilter;
        //
        PrintDataDao3 daoRapport = new PrintDataDao3();
        DataTable dtResRequest = daoRapport.GetReportData(
          ascendanDescendant, filtreStructure, mois, annee, label);
        //
        PrintReportForm rpt =
          new PrintReportForm(rptFichierName, dtResRequest, tableauFormName);
        // The title is assigned after construction and before Show, so the form already carries it
        // when it is displayed.
        rpt.Text = UiConstants.FirstReportTitle;
        rpt.Show();
      }
    }
    /// <summary>
    /// Same flow as PrintFirstReport with the Second constants; only the form name, file, sort
    /// order, filter and title differ.
    /// </summary>
    internal void PrintSecondReport(
      Dictionary<int, int> mois,
      Dictionary<int, int> annee,
      string label) {
      if (!(
        mois == null || mois.Count <= 0 ||
        annee == null || annee.Count <= 0)) {
        string tableauFormName = UiConstants.SecondReportFormName;
        string rptFichierName = UiConstants.SecondReportFileName;
        int ascendanDescendant = UiConstants.SecondReportSortOrder;
        int filtreStructure = UiConstants.SecondReportStructureFilter;
        //
        PrintDataDao3 daoRapport = new PrintDataDao3();
        DataTable dtResRequest = daoRapport.GetReportData(
          ascendanDescendant, filtreStructure, mois, annee, label);
        //
        PrintReportForm rpt =
          new PrintReportForm(rptFichierName, dtResRequest, tableauFormName);
        rpt.Text = UiConstants.SecondReportTitle;
        rpt.Show();
      }
    }
    /// <summary>
    /// Same flow as PrintFirstReport with the Third constants.
    /// </summary>
    internal void PrintThirdReport(
      Dictionary<int, int> mois,
      Dictionary<int, int> annee,
      string label) {
      if (!(
        mois == null || mois.Count <= 0 ||
        annee == null || annee.Count <= 0)) {
        string tableauFormName = UiConstants.ThirdReportFormName;
        string rptFichierName = UiConstants.ThirdReportFileName;
        int ascendanDescendant = UiConstants.ThirdReportSortOrder;
        int filtreStructure = UiConstants.ThirdReportStructureFilter;
        //
        PrintDataDao3 daoRapport = new PrintDataDao3();
        DataTable dtResRequest = daoRapport.GetReportData(
          ascendanDescendant, filtreStructure, mois, annee, label);
        //
        PrintReportForm rpt =
          new PrintReportForm(rptFichierName, dtResRequest, tableauFormName);
        rpt.Text =
          UiConstants.ThirdReportTitle;
        rpt.Show();
      }
    }
    /// <summary>
    /// Same flow as PrintFirstReport with the Fourth constants.
    /// </summary>
    internal void PrintFourthReport(
    Dictionary<int, int> mois,
    Dictionary<int, int> annee,
    string label) {
      if (!(
        mois == null || mois.Count <= 0 ||
        annee == null || annee.Count <= 0)) {
        string tableauFormName = UiConstants.FourthReportFormName;
        string rptFichierName = UiConstants.FourthReportFileName;
        int ascendanDescendant = UiConstants.FourthReportSortOrder;
        int filtreStructure = UiConstants.FourthReportStructureFilter;
        //
        PrintDataDao3 daoRapport = new PrintDataDao3();
        DataTable dtResRequest = daoRapport.GetReportData(
          ascendanDescendant, filtreStructure, mois, annee, label);
        //
        PrintReportForm rpt =
          new PrintReportForm(rptFichierName, dtResRequest, tableauFormName);
        rpt.Text = UiConstants.FourthReportTitle;
        rpt.Show();
      }
    }
    /// <summary>
    /// Same guard and data fetch as the other reports, but the form also receives
    /// reportFilePath_SPE, built from the transfer reports directory and a fixed file name.
    /// </summary>
    internal void PrintTransferReport(
      Dictionary<int, int> mois,
      Dictionary<int, int> annee,
      string label) {
      if (!(
        mois == null || mois.Count <= 0 ||
        annee == null || annee.Count <= 0)) {
        string tableauFormName = UiConstants.TransferReportFormName;
        //
        string rptFichierName = UiConstants.TransferReportFileName;
        // The directory from CoreConstantes.get_Directory_Reports_virement() and
        // TransferReportFile are joined as they are, so a separator between them must already be
        // in one of the two values.
        string Spe_paiement_Report_File =
          CoreConstantes.get_Directory_Reports_virement() +
          UiConstants.TransferReportFile;
        PrintDataDao3 daoRapport = new PrintDataDao3();
        int ascendanDescendant = UiConstants.TransferReportSortOrder;
        int filtreStructure = UiConstants.TransferReportStructureFilter;
        //
        DataTable dtResRequest = daoRapport.GetReportData(
          ascendanDescendant, filtreStructure, mois, annee, label);
        //
        PrintReportForm rpt =
          new PrintReportForm(rptFichierName, dtResRequest, tableauFormName);
        // Trim strips leading and trailing whitespace from the joined path before the form gets
        // it; the ordinary report file name still goes through the constructor.
        rpt.reportFilePath_SPE =
          (Spe_paiement_Report_File ?? UiConstants.TransferReportFileFallback).Trim();
        rpt.Text = UiConstants.TransferReportTitle;
        rpt.Show();
      }
    }
    /// <summary>
    /// Same flow as PrintFirstReport with the Annual constants.
    /// </summary>
    internal void PrintAnnualReport(
      Dictionary<int, int> mois,
      Dictionary<int, int> annee,
      string label) {
      if (!(
        mois == null || mois.Count <= 0 ||
        annee == null || annee.Count <= 0)) {
        string tableauFormName = UiConstants.AnnualReportFormName;
        string rptFichierName = UiConstants.AnnualReportFileName;
        int ascendanDescendant = UiConstants.AnnualReportSortOrder;
        int filtreStructure = UiConstants.AnnualReportStructureFilter;
        //
        PrintDataDao3 daoRapport = new PrintDataDao3();
        DataTable dtResRequest = daoRapport.GetReportData(
          ascendanDescendant, filtreStructure, mois, annee, label);
        //
        PrintReportForm rpt =
          new PrintReportForm(rptFichierName, dtResRequest, tableauFormName);
        rpt.Text = UiConstants.AnnualReportTitle;
        rpt.Show();
      }
    }
  }
}
