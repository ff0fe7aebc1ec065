/*
 * Shows a local RDLC report of payroll cumulative totals for the year, idOrg and idSag passed to
 * the constructor. The constructor stores these three values before building the controls, and the
 * Load handler later uses them. On Load, EtatCumulPaieDAO fills a table with them, and the table
 * becomes the data source of the BindingSource. The report's data source "v_etatCumulDataSet"
 * holds that BindingSource, so the report reads the new rows. The print and export buttons follow
 * version flags, and the report is then rendered.
 */
namespace Paie.prints.reports
{
    using Microsoft.Reporting.WinForms;
    using Paie.personnalisation;
    using Paie.prints.reports.v_etatCumulDataSetTableAdapters;
    using Paie.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Tools.dao;
    using System.Windows.Forms;

    public class CumulPaieReportTestForm : Form
    {
        /// <summary>
        /// Table that the DAO returns when the form loads, and the rows the report shows.
        /// </summary>
        private DataTable cumulTable;
        private Paie.prints.reports.v_etatCumulDataSet etatCumulDataSet;
        private BindingSource cumulBindingSource;
        private ReportViewer reportViewer;
        private IContainer components = null;
        private v_etatCumulTableAdapter etatCumulTableAdapter;
        private Button traiterButton;
        private Button quitterButton;
        private ComboBox duComboBox;
        private Label duLabel;
        private ComboBox auComboBox;
        private Label auLabel;
        private ComboBox exerciceComboBox;
        private Label exerciceLabel;
        private GroupBox rechercheGroupBox;
        private SplitContainer splitContainer;
        private EtatCumulPaieDAO etatCumulDao = new EtatCumulPaieDAO();
        private int idOrg = 0;
        private int idSag = 0;
        private int anneeEnCours = 0;

        /// <summary>
        /// The fields are set before InitializeComponent, so they are ready when the Load handler
        /// reads them.
        /// </summary>
        public CumulPaieReportTestForm(int anneeEnCours, int idOrg, int idSag)
        {
            this.idOrg = idOrg;
            this.idSag = idSag;
            this.anneeEnCours = anneeEnCours;
            this.InitializeComponent();
            Personnaliser_ReportForm.personnaliser(this);
        }

        private void CumulPaieReportTestForm_Load(object sender, EventArgs e)
        {
            // The query runs on Load, so the controls already exist, and it runs only once for
            // each form instance.
            this.cumulTable = this.etatCumulDao.getAllDataTable(this.anneeEnCours, this.idOrg, this.idSag);
            this.cumulBindingSource.DataSource = this.cumulTable;
            // If the version check throws, the exception is ignored and the print button keeps its
            // current setting.
            try
            {
                if (Paie.paie.VersionPaie.is_ShowPrintButton_AllReports())
                {
                    this.reportViewer.ShowPrintButton = true;
                }
                else
                {
                    this.reportViewer.ShowPrintButton = false;
                }
            }
            catch (Exception)
            {
            }
            // The export button follows the same rule: any failure of the flag check leaves its
            // setting as it was.
            try
            {
                if (Paie.paie.VersionPaie.is_ShowExportButton_AllReports())
                {
                    this.reportViewer.ShowExportButton = true;
                }
                else
                {
                    this.reportViewer.ShowExportButton = false;
                }
            }
            catch (Exception)
            {
            }
            // Rendering runs after the data and toolbar are set, so the first display uses both.
            this.reportViewer.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ReportDataSource dataSource = new ReportDataSource();
            this.cumulBindingSource = new BindingSource(this.components);
            this.etatCumulDataSet = new Paie.prints.reports.v_etatCumulDataSet();
            this.reportViewer = new ReportViewer();
            this.etatCumulTableAdapter = new Paie.prints.reports.v_etatCumulDataSetTableAdapters.v_etatCumulTableAdapter();
            this.rechercheGroupBox = new GroupBox();
            this.duLabel = new Label();
            this.duComboBox = new ComboBox();
            this.traiterButton = new Button();
            this.quitterButton = new Button();
            this.auComboBox = new ComboBox();
            this.auLabel = new Label();
            this.exerciceComboBox = new ComboBox();
            this.exerciceLabel = new Label();
            this.splitContainer = new SplitContainer();
            ((ISupportInitialize) this.cumulBindingSource).BeginInit();
            ((ISupportInitialize) this.etatCumulDataSet).BeginInit();
            this.rechercheGroupBox.SuspendLayout();
            ((ISupportInitialize) this.splitContainer).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            base.SuspendLayout();
            this.cumulBindingSource.DataMember = "v_etatCumul";
            this.cumulBindingSource.DataSource = this.etatCumulDataSet;
            this.etatCumulDataSet.DataSetName = "v_etatCumulDataSet";
            this.etatCumulDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.reportViewer.Dock = DockStyle.Fill;
            dataSource.Name = "v_etatCumulDataSet";
            dataSource.Value = this.cumulBindingSource;
            this.reportViewer.LocalReport.DataSources.Add(dataSource);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Paie.prints.reports.CumulTest.rdlc";
            this.reportViewer.Location = new Point(0, 0);
            this.reportViewer.Name = "reportViewer1";
            this.reportViewer.Size = new Size(0x19e, 0xf8);
            this.reportViewer.TabIndex = 0;
            this.etatCumulTableAdapter.ClearBeforeFill = true;
            this.rechercheGroupBox.Controls.Add(this.duLabel);
            this.rechercheGroupBox.Controls.Add(this.duComboBox);
            this.rechercheGroupBox.Controls.Add(this.traiterButton);
            this.rechercheGroupBox.Controls.Add(this.quitterButton);
            this.rechercheGroupBox.Controls.Add(this.auComboBox);
            this.rechercheGroupBox.Controls.Add(this.auLabel);
            this.rechercheGroupBox.Controls.Add(this.exerciceComboBox);
            this.rechercheGroupBox.Controls.Add(this.exerciceLabel);
            this.rechercheGroupBox.Location = new Point(3, 3);
            this.rechercheGroupBox.Name = "echercheGrpBx";
            this.rechercheGroupBox.Size = new Size(0x195, 86);
            this.rechercheGroupBox.TabIndex = 2;
            this.rechercheGroupBox.TabStop = false;
            this.rechercheGroupBox.Text = "Constante";
            this.duLabel.AutoSize = true;
            this.duLabel.BackColor = Color.Transparent;
            this.duLabel.Location = new Point(10, 0x3a);
            this.duLabel.Name = "label16";
            this.duLabel.Size = new Size(0x10, 13);
            this.duLabel.TabIndex = 7;
            this.duLabel.Text = "Du";
            this.duComboBox.FormattingEnabled = true;
            this.duComboBox.Location = new Point(0x10, 0x36);
            this.duComboBox.Name = "cbdu";
            this.duComboBox.Size = new Size(60, 0x15);
            this.duComboBox.TabIndex = 6;
            this.traiterButton.Location = new Point(0xdb, 0x32);
            this.traiterButton.Name = "grbtnEXCEL";
            this.traiterButton.Size = new Size(0x4b, 0x1c);
            this.traiterButton.TabIndex = 5;
            this.traiterButton.Text = "TRAITER";
            this.traiterButton.UseVisualStyleBackColor = true;
            this.quitterButton.Location = new Point(260, 50);
            this.quitterButton.Name = "grbtnEXCEL";
            this.quitterButton.Size = new Size(0x4b, 0x1c);
            this.quitterButton.TabIndex = 5;
            this.quitterButton.Text = "QUITTER";
            this.quitterButton.UseVisualStyleBackColor = true;
            this.auComboBox.FormattingEnabled = true;
            this.auComboBox.Location = new Point(0x1c, 0x36);
            this.auComboBox.Name = "cbau";
            this.auComboBox.Size = new Size(0x3b, 0x15);
            this.auComboBox.TabIndex = 4;
            this.auLabel.AutoSize = true;
            this.auLabel.BackColor = Color.Transparent;
            this.auLabel.Location = new Point(12, 0x4f);
            this.auLabel.Name = "label1";
            this.auLabel.Size = new Size(0x1b, 13);
            this.auLabel.TabIndex = 3;
            this.auLabel.Text = "AU   ";
            this.exerciceComboBox.FormattingEnabled = true;
            this.exerciceComboBox.Location = new Point(0x40, 0x18);
            this.exerciceComboBox.Name = "cbExercice";
            this.exerciceComboBox.Size = new Size(0x79, 0x15);
            this.exerciceComboBox.TabIndex = 2;
            this.exerciceLabel.AutoSize = true;
            this.exerciceLabel.BackColor = Color.Transparent;
            this.exerciceLabel.Location = new Point(14, 0x1c);
            this.exerciceLabel.Name = "label9";
            this.exerciceLabel.Size = new Size(0x29, 13);
            this.exerciceLabel.TabIndex = 0;
            this.exerciceLabel.Text = "&Exercice";
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer1";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.rechercheGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.reportViewer);
            this.splitContainer.Size = new Size(0x19f, 0x151);
            this.splitContainer.SplitterDistance = 0x5f;
            this.splitContainer.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x19f, 0x151);
            base.Controls.Add(this.splitContainer);
            base.Name = "cumulPaiePrintForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cumul Paie de l'exercice";
            base.Load += new EventHandler(this.CumulPaieReportTestForm_Load);
            ((ISupportInitialize) this.cumulBindingSource).EndInit();
            ((ISupportInitialize) this.etatCumulDataSet).EndInit();
            this.rechercheGroupBox.ResumeLayout(false);
            this.rechercheGroupBox.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize) this.splitContainer).EndInit();
            this.splitContainer.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
