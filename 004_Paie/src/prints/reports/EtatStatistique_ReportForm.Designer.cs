namespace Paie.prints.reports
{
    partial class EtatStatistique_ReportForm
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
            this.EtatStatisticBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DataSet_EtatStatistique = new Paie.prints.reports.DataSet_EtatStatistique();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.v_paiemens_last_moisBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.db_paieDataSet_IGR = new Paie.prints.reports.db_paieDataSet_IGR();
            this.v_IGR_ETATIGRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.v_IGR_ETATIGRTableAdapter = new Paie.prints.reports.db_paieDataSet_IGRTableAdapters.v_IGR_ETATIGRTableAdapter();
            this.JournalPaieDataSet = new Paie.prints.reports.JournalPaieDataSet();
            this.v_journal_paieTableAdapter = new Paie.prints.reports.JournalPaieDataSetTableAdapters.v_journal_paieTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.EtatStatisticBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet_EtatStatistique)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_paiemens_last_moisBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.db_paieDataSet_IGR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_IGR_ETATIGRBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JournalPaieDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // EtatStatisticBindingSource
            // 
            this.EtatStatisticBindingSource.DataMember = "EtatStatistic";
            this.EtatStatisticBindingSource.DataSource = this.DataSet_EtatStatistique;
            // 
            // DataSet_EtatStatistique
            // 
            this.DataSet_EtatStatistique.DataSetName = "DataSet_EtatStatistique";
            this.DataSet_EtatStatistique.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSetEtatStatistique";
            reportDataSource1.Value = this.EtatStatisticBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Paie.prints.reports.EtatStatistique.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(1144, 722);
            this.reportViewer1.TabIndex = 0;
            // 
            // v_paiemens_last_moisBindingSource
            // 
            this.v_paiemens_last_moisBindingSource.DataSource = this.DataSet_EtatStatistique;
            this.v_paiemens_last_moisBindingSource.Position = 0;
            // 
            // db_paieDataSet_IGR
            // 
            this.db_paieDataSet_IGR.DataSetName = "db_paieDataSet_IGR";
            this.db_paieDataSet_IGR.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // v_IGR_ETATIGRBindingSource
            // 
            this.v_IGR_ETATIGRBindingSource.DataMember = "v_IGR_ETATIGR";
            this.v_IGR_ETATIGRBindingSource.DataSource = this.db_paieDataSet_IGR;
            // 
            // v_IGR_ETATIGRTableAdapter
            // 
            this.v_IGR_ETATIGRTableAdapter.ClearBeforeFill = true;
            // 
            // JournalPaieDataSet
            // 
            this.JournalPaieDataSet.DataSetName = "JournalPaieDataSet";
            this.JournalPaieDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // v_journal_paieTableAdapter
            // 
            this.v_journal_paieTableAdapter.ClearBeforeFill = true;
            // 
            // EtatStatistique_ReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1144, 722);
            this.Controls.Add(this.reportViewer1);
            this.Name = "EtatStatistique_ReportForm";
            this.Text = "Statistique de paie";
            this.Load += new System.EventHandler(this.EtatStatistique_ReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EtatStatisticBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet_EtatStatistique)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_paiemens_last_moisBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.db_paieDataSet_IGR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_IGR_ETATIGRBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JournalPaieDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource EtatStatisticBindingSource;
        private DataSet_EtatStatistique DataSet_EtatStatistique;
        private System.Windows.Forms.BindingSource v_paiemens_last_moisBindingSource;
        private System.Windows.Forms.BindingSource v_IGR_ETATIGRBindingSource;
        private db_paieDataSet_IGR db_paieDataSet_IGR;
        private Paie.prints.reports.db_paieDataSet_IGRTableAdapters.v_IGR_ETATIGRTableAdapter v_IGR_ETATIGRTableAdapter;
        private JournalPaieDataSet JournalPaieDataSet;
        private Paie.prints.reports.JournalPaieDataSetTableAdapters.v_journal_paieTableAdapter v_journal_paieTableAdapter;
    }
}
