using Paie.Cl;
using Paie.Outils;
using Paie.personnalisation;
using Paie.prints.reports;
using Paie.societe.dao;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Paie.prints.view
{
    public class Etat9421_StagiairesForm : System.Windows.Forms.Form
    {
        private DataSet ds;
        private DataTable dt;
        private System.Windows.Forms.ComboBox cbxM;
        private System.Windows.Forms.Label lblExercice;
        private System.Windows.Forms.Button cmdImprimer;
        private System.Windows.Forms.Button cmdAnnuler;
        private System.Windows.Forms.CheckBox chkAnneeNMoinsUn;
        private ExerciceDao DL = new ExerciceDao();
        private SocieteDataDao EO = new SocieteDataDao();
        private System.ComponentModel.IContainer components = null;

        public Etat9421_StagiairesForm()
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(UiConstants.kH4);
            }
            catch (Exception exx)
            {
                {
                }
            }
            InitializeComponent();
            chargerCombo();
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
            PersonnaliserComoboxes.personnaliserCbx(cbxM);
            PersonnaliserButtons.personnaliserButtons(cmdImprimer);
            PersonnaliserButtons.personnaliserButtons(cmdAnnuler);
            try
            {

                if (statistics.InstallControlService.isErreur_Declenched())
                {
                    this.Close();
                }
            }
            catch (Exception exx)
            {
                {
                }
            }
        }
        private void chargerCombo()
        {
            try
            {

                ds = DL.getAllDataSet();
                dt = ds.Tables[0];
                cbxM.DataSource = dt;
                cbxM.DisplayMember = UiConstants.lH4;
                cbxM.ValueMember = UiConstants.mH4;
                cbxM.Enabled = true;
                cbxM.SelectedValue = PaieCoreGlobal.eact;

            }
            catch (Exception exx)
            {
                SYS_LOG_Modele.tracerException(exx);
            }
        }

        private void cbxM_SelectedValueChanged(object sender, EventArgs e)
        {
            int intMajEntId = 0;
            DataRowView ee = (DataRowView)cbxM.SelectedItem;
            if (ee != null && !cbxM.Text.Trim().Equals(UiConstants.nH4))
            {
                try
                {

                    intMajEntId = int.Parse(ee[UiConstants.oH4].ToString());
                }
                catch (Exception exx)
                {
                    SYS_LOG_Modele.tracerException(exx);
                }
            }
            else
            {
                intMajEntId = 0;
            }
        }

        private void cmdImprimer_Click(object sender, EventArgs e)
        {
            int intMajEntId = 0;
            int intAnnee = 1;
            DataRowView rowMaj = (DataRowView)cbxM.SelectedItem;
            if (rowMaj != null && !cbxM.Text.Trim().Equals(UiConstants.pH4))
            {
                try
                {

                    intMajEntId = int.Parse(rowMaj[UiConstants.qH4].ToString());
                }
                catch (Exception exx)
                {
                    SYS_LOG_Modele.tracerException(exx);
                }

                if (chkAnneeNMoinsUn.Checked)
                {
                    intAnnee = 2;
                }

                if (statistics.LicenceChecker.isAutorizeForImpressions())
                {
                    Etat9421_StagiairesFormReport frm = new Etat9421_StagiairesFormReport(intMajEntId, intAnnee);
                    frm.Show();
                    this.Close();
                }
                else
                {
                    MessageBox.Show(statistics.LicenceChecker.getMsgErrLicence());
                }
            }
            else
            {
                intMajEntId = 0;
            }
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.cbxM = new System.Windows.Forms.ComboBox();
            this.lblExercice = new System.Windows.Forms.Label();
            this.cmdImprimer = new System.Windows.Forms.Button();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.chkAnneeNMoinsUn = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbxM
            // 
            this.cbxM.FormattingEnabled = true;
            this.cbxM.Location = new System.Drawing.Point(UiConstants.rH4, UiConstants.sH4);
            this.cbxM.Name = UiConstants.tH4;
            this.cbxM.Size = new System.Drawing.Size(UiConstants.uH4, UiConstants.vH4);
            this.cbxM.TabIndex = UiConstants.wH4;
            this.cbxM.SelectedIndexChanged += new System.EventHandler(this.cbxM_SelectedValueChanged);
            // 
            // lblExercice
            // 
            this.lblExercice.AutoSize = true;
            this.lblExercice.BackColor = System.Drawing.Color.Transparent;
            this.lblExercice.Location = new System.Drawing.Point(UiConstants.xH4, UiConstants.yH4);
            this.lblExercice.Name = UiConstants.zH4;
            this.lblExercice.Size = new System.Drawing.Size(UiConstants.AH4, UiConstants.BH4);
            this.lblExercice.TabIndex = UiConstants.CH4;
            this.lblExercice.Text = UiConstants.DH4;
            // 
            // cmdImprimer
            // 
            this.cmdImprimer.Location = new System.Drawing.Point(UiConstants.EH4, UiConstants.FH4);
            this.cmdImprimer.Name = UiConstants.GH4;
            this.cmdImprimer.Size = new System.Drawing.Size(UiConstants.HH4, UiConstants.IH4);
            this.cmdImprimer.TabIndex = UiConstants.JH4;
            this.cmdImprimer.Text = UiConstants.KH4;
            this.cmdImprimer.UseVisualStyleBackColor = true;
            this.cmdImprimer.Click += new System.EventHandler(this.cmdImprimer_Click);
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(UiConstants.LH4, UiConstants.MH4);
            this.cmdAnnuler.Name = UiConstants.NH4;
            this.cmdAnnuler.Size = new System.Drawing.Size(UiConstants.OH4, UiConstants.PH4);
            this.cmdAnnuler.TabIndex = UiConstants.QH4;
            this.cmdAnnuler.Text = UiConstants.RH4;
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            this.cmdAnnuler.Click += new System.EventHandler(this.cmdAnnuler_Click);
            // 
            // chkAnneeNMoinsUn
            // 
            this.chkAnneeNMoinsUn.AutoSize = true;
            this.chkAnneeNMoinsUn.BackColor = System.Drawing.Color.Transparent;
            this.chkAnneeNMoinsUn.Location = new System.Drawing.Point(UiConstants.SH4, UiConstants.TH4);
            this.chkAnneeNMoinsUn.Name = UiConstants.UH4;
            this.chkAnneeNMoinsUn.Size = new System.Drawing.Size(UiConstants.VH4, UiConstants.WH4);
            this.chkAnneeNMoinsUn.TabIndex = UiConstants.XH4;
            this.chkAnneeNMoinsUn.Text = UiConstants.YH4;
            this.chkAnneeNMoinsUn.UseVisualStyleBackColor = false;
            this.chkAnneeNMoinsUn.Visible = false;
            // 
            // Etat9421_StagiairesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(UiConstants.ZH4, UiConstants.mmw);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(UiConstants.mmx, UiConstants.mmy);
            this.Controls.Add(this.chkAnneeNMoinsUn);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdImprimer);
            this.Controls.Add(this.cbxM);
            this.Controls.Add(this.lblExercice);
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point(UiConstants.mmz, UiConstants.mna);
            this.MaximizeBox = false;
            this.Name = UiConstants.mnb;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = UiConstants.mnc;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
