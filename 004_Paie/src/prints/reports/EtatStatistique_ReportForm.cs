/*
 * Displays a payroll statistics report in an embedded report viewer. The constructor stores the
 * source table, fiscal-year id, start and end month and year, criteria and title. On Load, the DAO
 * builds the statistics table from these values. The table is bound to the binding source that
 * feeds the report's data source, the print and export buttons are set, and the report is
 * rendered.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Paie.personnalisation;
using Paie.prints.dao;

namespace Paie.prints.reports
{
    public partial class EtatStatistique_ReportForm : Form
    {
        /// <summary>
        /// DAO that turns the source table and period parameters into the rows the report displays.
        /// </summary>
        StatistReportDao jour = new StatistReportDao();

        int n_mois_debut = 0;
        int n_mois_fin = 0;
        int n_annee_debut = 0;
        int n_annee_fin = 0;
        int id_exercice = 0;
        string critere = "";
        DataTable dtDonnees;
        DataTable _DataTable_EtatStatistique;
        public string titre_etat = "";

        
        public EtatStatistique_ReportForm(DataTable p_dt,int  p_id_exercice, int p_n_mois_debut, int p_n_mois_fin, int p_n_annee_debut, int p_n_annee_fin, string p_critere,string p_titre)
        {
            n_mois_debut = p_n_mois_debut;
            n_mois_fin = p_n_mois_fin;
            n_annee_debut = p_n_annee_debut;
            n_annee_fin = p_n_annee_fin;
            critere = p_critere;
            titre_etat = p_titre;
            id_exercice = p_id_exercice;
            dtDonnees = p_dt;
            InitializeComponent();
            // Runs after InitializeComponent so the customization reaches the form once its
            // controls exist.
            Personnaliser_ReportForm.personnaliser(this);
        }

        private void EtatStatistique_ReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                _DataTable_EtatStatistique = jour.GetStatistReport(dtDonnees, id_exercice, n_mois_debut, n_mois_fin, n_annee_debut, n_annee_fin, critere, titre_etat);
                // Swapping the binding source's DataSource puts the built table behind the report
                // data source that the designer registered on this binding source.
                EtatStatisticBindingSource.DataSource = _DataTable_EtatStatistique;

                try
                {
                    // Any exception while reading this setting is swallowed, leaving the button at
                    // the viewer's existing visibility.
                    if (Paie.paie.VersionPaie.is_ShowPrintButton_AllReports())
                    { 
                        reportViewer1.ShowPrintButton = true;
                    }
                    else
                    {
                        reportViewer1.ShowPrintButton = false;
                    }
                }
                catch (Exception ex) { }

                try
                {
                    if (Paie.paie.VersionPaie.is_ShowExportButton_AllReports())
                    {
                        reportViewer1.ShowExportButton = true;
                    }
                    else
                    {
                        reportViewer1.ShowExportButton = false;
                    }
                }
                catch (Exception ex) { }

                // Rendering comes last, after the data and buttons are set; any exception thrown
                // earlier shows only its message and skips this refresh.
                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
