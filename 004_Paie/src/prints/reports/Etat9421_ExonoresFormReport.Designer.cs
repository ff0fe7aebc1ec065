namespace Paie.prints.reports
{
    partial class Etat9421_ExonoresFormReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.v_medecinSansPrestationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.etat9421DataSet = new etat9421DataSet();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.v_etat9421TableAdapter = new Paie.prints.reports.etat9421DataSetTableAdapters.v_etat9421TableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.v_medecinSansPrestationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etat9421DataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // v_medecinSansPrestationBindingSource
            // 
            this.v_medecinSansPrestationBindingSource.DataMember = global::UiConstants.P83;
            this.v_medecinSansPrestationBindingSource.DataSource = this.etat9421DataSet;
            // 
            // etat9421DataSet
            // 
            this.etat9421DataSet.DataSetName = global::UiConstants.Q83;
            this.etat9421DataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = global::UiConstants.R83;
            reportDataSource1.Value = this.v_medecinSansPrestationBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = global::UiConstants.S83;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = global::UiConstants.T83;
            this.reportViewer1.Size = new System.Drawing.Size(global::UiConstants.U83, global::UiConstants.V83);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.Load += new System.EventHandler(this.reportViewer1_Load);
            // 
            // v_etat9421TableAdapter
            // 
            this.v_etat9421TableAdapter.ClearBeforeFill = true;
            // 
            // Etat9421_ExonoresFormReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(global::UiConstants.W83, global::UiConstants.X83);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(global::UiConstants.Y83, global::UiConstants.Z83);
            this.Controls.Add(this.reportViewer1);
            this.Name = global::UiConstants.lbm;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::UiConstants.lbn;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Etat9421_ExonoresFormReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.v_medecinSansPrestationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etat9421DataSet)).EndInit();
            this.ResumeLayout(false);
        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource v_medecinSansPrestationBindingSource;
        private etat9421DataSet etat9421DataSet;
    }
}
