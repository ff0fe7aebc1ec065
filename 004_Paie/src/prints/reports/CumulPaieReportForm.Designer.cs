namespace Paie.prints.reports
{
    partial class CumulPaieReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.v_etatCumulBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.v_etatCumulDataSet = new Paie.prints.reports.v_etatCumulDataSet();
            this.decembreReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.v_etatCumulTableAdapter = new Paie.prints.reports.v_etatCumulDataSetTableAdapters.v_etatCumulTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.v_etatCumulBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_etatCumulDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // v_etatCumulBindingSource
            // 
            this.v_etatCumulBindingSource.DataMember = "v_etatCumul";
            this.v_etatCumulBindingSource.DataSource = this.v_etatCumulDataSet;
            // 
            // v_etatCumulDataSet
            // 
            this.v_etatCumulDataSet.DataSetName = "v_etatCumulDataSet";
            this.v_etatCumulDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // decembreReportViewer
            // 
            this.decembreReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "v_etatCumul";
            reportDataSource1.Value = this.v_etatCumulBindingSource;
            this.decembreReportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.decembreReportViewer.LocalReport.ReportEmbeddedResource = "Paie.prints.reports.CumulPaieReport.rdlc";
            this.decembreReportViewer.Location = new System.Drawing.Point(0, 0);
            this.decembreReportViewer.Name = "decembreReportViewer";
            this.decembreReportViewer.Size = new System.Drawing.Size(1026, 428);
            this.decembreReportViewer.TabIndex = 0;
            // 
            // v_etatCumulTableAdapter
            // 
            this.v_etatCumulTableAdapter.ClearBeforeFill = true;
            // 
            // CumulPaieReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 428);
            this.Controls.Add(this.decembreReportViewer);
            this.Name = "CumulPaieReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Etat des cumuls de paie";
            this.Load += new System.EventHandler(this.DecembreReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.v_etatCumulBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_etatCumulDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer decembreReportViewer;
        private System.Windows.Forms.BindingSource v_etatCumulBindingSource;
        private v_etatCumulDataSet v_etatCumulDataSet;
        private Paie.prints.reports.v_etatCumulDataSetTableAdapters.v_etatCumulTableAdapter v_etatCumulTableAdapter;

    }
}
