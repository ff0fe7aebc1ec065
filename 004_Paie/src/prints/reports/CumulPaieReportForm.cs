/*
 * Shows a payroll cumulative report for one year and a month range. The constructor stores the
 * range, and on load the form asks the DAO for a matching table and binds it to the report viewer.
 * It then sets the viewer's print and export buttons from version checks and renders the report.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Paie.prints.reports
{
    public partial class CumulPaieReportForm : Form
    {
        System.Tools.dao.EtatCumulPaieDAO etatCumulPaieDAO = new System.Tools.dao.EtatCumulPaieDAO();
        int moisDebut = 0;
        int moisFin = 0;
        int annee = 0;

        DataSet dataset;
        DataTable v_EtatCumul;

        public CumulPaieReportForm(int _annee, int _moisDebut, int _moisFin)
        {
            moisDebut = _moisDebut;
            moisFin = _moisFin;
            annee = _annee;

            InitializeComponent();
            Paie.personnalisation.Personnaliser_ReportForm.personnaliser(this);
        }

        private void DecembreReportForm_Load(object sender, System.EventArgs e)
        {
            // The DAO call uses the values stored by the constructor, so they must be set before
            // the form loads.
            v_EtatCumul = etatCumulPaieDAO.getAllDataTable(annee, moisDebut, moisFin);
            // The designer links the report's "v_etatCumul" data source to this binding source, so
            // swapping its DataSource makes the report read the DAO table.
            v_etatCumulBindingSource.DataSource = v_EtatCumul;

            #region Boutons

            // If a version check throws, the exception is discarded and the button keeps its
            // current visibility.
            try
            {
                if (Paie.paie.VersionPaie.is_ShowPrintButton_AllReports())
                    this.decembreReportViewer.ShowPrintButton = true;
                else
                    this.decembreReportViewer.ShowPrintButton = false;
            }
            catch (Exception ex) { }
            try
            {
                if (Paie.paie.VersionPaie.is_ShowExportButton_AllReports())
                    this.decembreReportViewer.ShowExportButton = true;
                else
                    this.decembreReportViewer.ShowExportButton = false;
            }
            catch (Exception ex) { }

            try
            {
                if (Paie.paie.VersionPaie.is_ShowPrintButton_AllReports())
                    this.decembreReportViewer.ShowPrintButton = true;
                else
                    this.decembreReportViewer.ShowPrintButton = false;
            }
            catch (Exception ex) { }
            try
            {
                if (Paie.paie.VersionPaie.is_ShowExportButton_AllReports())
                    this.decembreReportViewer.ShowExportButton = true;
                else
                    this.decembreReportViewer.ShowExportButton = false;
            }
            catch (Exception ex) { }
            #endregion Boutons

            // Rendering comes last, so the report shows the bound data and the button settings.
            this.decembreReportViewer.RefreshReport();
        }
    }
}
