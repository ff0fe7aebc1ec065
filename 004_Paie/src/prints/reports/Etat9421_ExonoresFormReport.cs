/*
 * Shows a report form: on load it fetches rows for the given year and site, binds them to the
 * binding source behind the embedded local report, sets print and export buttons from VersionPaie
 * settings, then renders. The constructor stores the parameters before the load handler reads
 * them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Paie.Outils;
using Paie.prints.dao;
using Paie.personnalisation;
using Paie.paie;
namespace Paie.prints.reports
{
    public partial class Etat9421_ExonoresFormReport : Form
    {
        etat9421DataSetTableAdapters.v_etat9421TableAdapter v_etat9421TableAdapter;
        private DataTable vMedecinSansPrestationDataTable;
        private int annee;
        /// <summary>
        /// The initializer of 1 is always replaced by the constructor argument.
        /// </summary>
        private int idsite = 1;
        public Etat9421_ExonoresFormReport(int annee,int idsite)
        {
            this.annee = annee;
            this.idsite = idsite;
            InitializeComponent();
            Personnaliser_ReportForm.personnaliser(this);
        }

        private void Etat9421_ExonoresFormReport_Load(object sender, EventArgs e)
        {
            try
            {
                
                vMedecinSansPrestationDataTable = new ReportDataQuery().GetReportRows(annee, idsite);
                // The report data source still points at this binding source, so swapping its
                // DataSource feeds the fetched rows to the report.
                v_medecinSansPrestationBindingSource.DataSource = vMedecinSansPrestationDataTable;
                // If reading the setting throws, the viewer keeps its current button visibility.
                try { if (VersionPaie.is_ShowPrintButton_AllReports() == true) { reportViewer1.ShowPrintButton = true; } else { reportViewer1.ShowPrintButton = false; } } 
                  catch (Exception ex4) { }
                try { if (VersionPaie.is_ShowExportButton_AllReports() == true) { reportViewer1.ShowExportButton = true; } else { reportViewer1.ShowExportButton = false; } } 
                  catch (Exception ex4) { }
                // Rendering after binding makes the report show the fetched rows; any failure
                // above is logged instead.
                this.reportViewer1.RefreshReport();
              
            }
            catch (Exception ex) { Outils.SYS_LOG_Modele.tracerException(ex); }
        }

        private void reportViewer1_Load(object sender, EventArgs e)
        {

        }

        
    }
}
