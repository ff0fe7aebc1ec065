/*
 * Shows a local report in a ReportViewer fed by one DataTable, either on screen when the form
 * loads or rendered straight to a PDF file. generation_rapport picks the report definition, binds
 * the table under the given data set name, sets the toolbar buttons and refreshes. A caller may
 * set reportFilePath_SPE to point at an external definition, and must do so before Load or
 * ExportToFile. Setting autoRefresh to false stops Load from building the report.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Reporting.WinForms;
using Paie.personnalisation;
using Paie.Outils;
using Paie.Core.paie;
using Paie.paie;

namespace Paie.prints.reports
{
    public class PrintReportForm : Form
    {

        private IContainer components = null;
        private ReportViewer reportViewer1;

        string reportEmbedded = String.Empty;
        /// <summary>
        /// Optional report definition path. When it is set and the file exists, it takes precedence
        /// over the embedded resource.
        /// </summary>
        public string reportFilePath_SPE = String.Empty;
        DataTable reportDataTable = new DataTable();
        string reportDataSetName = String.Empty;
        /// <summary>
        /// When false, showing the form does not build the report. A caller such as ExportToFile
        /// can then drive generation itself.
        /// </summary>
        internal bool autoRefresh = true;

        /// <summary>
        /// The data set name must match the data set declared in the report definition. Size is set
        /// after personnalisation, so 1024x768 overrides any size it applied.
        /// </summary>
        public PrintReportForm(string reportEmbedded,
                               DataTable dt,
                               string reportDataSetName)
        {
            this.reportEmbedded = reportEmbedded;
            this.reportDataTable = dt;
            this.reportDataSetName = reportDataSetName;
            continu_InitializeComponent();
            Personnaliser_ReportForm.personnaliser(this);
            this.Width = 1024;
            this.Height = 768;
        }

        private void PrintReportForm_Load(object sender, EventArgs e)
        {
            if (autoRefresh)
            {
                generation_rapport();
            }
        }

        /// <summary>
        /// Builds the report and writes it as PDF to filePath. It then closes and disposes the
        /// form, so the instance cannot be reused. The result is false when rendering or writing
        /// failed, and errors while closing are ignored so the result still comes back.
        /// </summary>
        internal bool ExportToFile(string filePath)
        {
            bool isValide = true;
            generation_rapport();
            isValide = PrintPDF(reportViewer1, filePath);
            try{
            this.Close();
            this.Dispose();
            }
            catch{ }
            return isValide;
        }

        private bool PrintPDF(ReportViewer rpt, string filePath)
        {
            bool isValide = true;
            try
            {
                // Renders the whole report to PDF bytes in memory. FileMode.Create then overwrites
                // any existing file.
                byte[] Bytes = rpt.LocalReport.Render("PDF", null);

                using (FileStream stream = new FileStream(filePath, FileMode.Create))
                {
                    stream.Write(Bytes, 0, Bytes.Length);
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and reported only through the return value. Nothing is
                // rethrown.
                isValide = false;
                SYS_LOG_Modele.tracerException(ex);
            }
            return isValide;
        }

        private void continu_InitializeComponent()
        {
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(1008, 730);
            this.reportViewer1.TabIndex = 0;
            // 
            // PrintReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.reportViewer1);
            this.Name = "PrintReportForm";
            this.Text = "Édition";
            this.Load += new System.EventHandler(this.PrintReportForm_Load);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void generation_rapport()
        {
            string path;
            Exception ex;

            try
            {
                reportViewer1.Visible = true;
                // Turns null into empty so the Replace and Trim calls below cannot throw on a null
                // path.
                reportFilePath_SPE = reportFilePath_SPE ?? String.Empty;

                // Builds an alternative path by replacing every occurrence of one configured
                // directory with another. It is tried first, and the unchanged path is the second
                // choice.
                path = reportFilePath_SPE.Replace(CoreConstantes.get_Directory_Racing(), CoreConstantes.get_Directory_Racing_C());

                if (!path.Trim().Equals(String.Empty) && File.Exists(path))
                {
                    reportViewer1.LocalReport.ReportPath = path.Trim(); 
                }
                else if (!reportFilePath_SPE.Trim().Equals(String.Empty) && File.Exists(reportFilePath_SPE))
                {
                    reportViewer1.LocalReport.ReportPath = reportFilePath_SPE.Trim();
                }
                else
                {
                    // With no usable file path, the report comes from the embedded resource given
                    // to the constructor.
                    reportViewer1.LocalReport.ReportEmbeddedResource = this.reportEmbedded;
                }

                // Clearing first keeps repeated generations from stacking data sources on the same
                // LocalReport.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(this.reportDataSetName, this.reportDataTable));
                
                reportViewer1.LocalReport.EnableExternalImages = true;

                // Each button setting has its own try block. A failure there leaves that button at
                // the viewer's default and still lets the report refresh.
                try
                {
                    if (VersionPaie.is_ShowPrintButton_AllReports())
                    {
                        reportViewer1.ShowPrintButton = true;
                    }
                    else
                    {
                        reportViewer1.ShowPrintButton = false;
                    }
                }
                catch (Exception exPrintButton)
                { ex = exPrintButton; }

                try
                {
                    if (VersionPaie.is_ShowExportButton_AllReports())
                    {
                        reportViewer1.ShowExportButton = true;
                    }
                    else
                    {
                        reportViewer1.ShowExportButton = false;
                    }
                }
                catch (Exception exPrintButton)
                { ex = exPrintButton; }

                // Processes the report with the bound data and displays it.
                reportViewer1.RefreshReport();

            }
            catch (Exception exStart)
            {
                // Any other failure is logged, and the method never throws to its caller.
                ex = exStart;
                SYS_LOG_Modele.tracerException(ex);
            }
        }
    }
}
