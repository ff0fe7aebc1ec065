using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Paie.Outils;
 
using Paie.personnalisation;


namespace Paie.traitement.view
{
    public class ChangerPeriodeForm : System.Windows.Forms.Form
    {
        private DataSet dsPeriode;
        private DataTable dtPeriode;
        private DataSet dataSet1;
        private DataTable dataTable1;

        private PaieForm parentForm;
        #region Code généré par le Concepteur Windows Form

        private System.Windows.Forms.ComboBox cbxPeriode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxExercice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnexit;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxPeriode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxExercice = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnexit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbxPeriode
            // 
            this.cbxPeriode.FormattingEnabled = true;
            this.cbxPeriode.Location = new System.Drawing.Point(163, 137);
            this.cbxPeriode.Name = "cbxPeriode";
            this.cbxPeriode.Size = new System.Drawing.Size(191, 21);
            this.cbxPeriode.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(25, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Période de paie en cours :";
            // 
            // cbxExercice
            // 
            this.cbxExercice.FormattingEnabled = true;
            this.cbxExercice.Location = new System.Drawing.Point(163, 95);
            this.cbxExercice.Name = "cbxExercice";
            this.cbxExercice.Size = new System.Drawing.Size(191, 21);
            this.cbxExercice.TabIndex = 1;
            this.cbxExercice.SelectedIndexChanged += new System.EventHandler(this.cbxExercice_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(56, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Exercice en cours :";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(47, 205);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(132, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnexit
            // 
            this.btnexit.Location = new System.Drawing.Point(216, 205);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new System.Drawing.Size(133, 23);
            this.btnexit.TabIndex = 10;
            this.btnexit.Text = "Sortir";
            this.btnexit.UseVisualStyleBackColor = true;
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // 
            // ChangerPeriodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(397, 245);
            this.Controls.Add(this.btnexit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbxExercice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxPeriode);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "ChangerPeriodeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PERIODE DE PAIE";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Paie.societe.dao.SocietePeriodDao periodeDao = new Paie.societe.dao.SocietePeriodDao();
        private Paie.traitement.dao.PayrollProcessingDao payrollDao = new Paie.traitement.dao.PayrollProcessingDao();
        private Paie.societe.dao.ExerciceDao exerciceDao = new Paie.societe.dao.ExerciceDao();
        private Paie.societe.dao.SocieteDataDao daoSTE = new Paie.societe.dao.SocieteDataDao();

        public int ident_Periode = 0;
        public int ident_Exercice = 0;
        public ChangerPeriodeForm(int debut, int fin, PaieForm f)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex)
            {
            }

            parentForm = f;
            ident_Periode = debut;
            ident_Exercice = fin;

            InitializeComponent();
            this.initCbxPeriode();

            PersonnaliserComoboxes.personnaliserCbx(cbxExercice);
            PersonnaliserComoboxes.personnaliserCbx(cbxPeriode);
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);

            PersonnaliserButtons.personnaliserButtons(this. btnOk);
            PersonnaliserButtons.personnaliserButtons(this. btnexit);
         

        }

        private void initCbxPeriode()
        {
            dataSet1 = exerciceDao.getAllDataSet();
            dataTable1 = dataSet1.Tables[0];
            cbxExercice.DataSource = dataTable1;
            cbxExercice.DisplayMember = Paie.societe.entities.Exercice.getChpLibelle();
            cbxExercice.ValueMember = Paie.societe.entities.Exercice.getChpIdexo();
            cbxExercice.Enabled = true;
            cbxExercice.SelectedValue = PaieCoreGlobal.eact;

            dsPeriode = periodeDao.GetPeriodDataSet(PaieCoreGlobal.eact);
            dtPeriode = dsPeriode.Tables[0];
            cbxPeriode.DataSource = dtPeriode;
            cbxPeriode.DisplayMember = Paie.societe.entities.Periode.getChpLibelle();
            cbxPeriode.ValueMember = Paie.societe.entities.Periode.getChpIdpay();
            cbxPeriode.Enabled = true;
            cbxPeriode.SelectedValue = PaieCoreGlobal.idpa;
        }

        private void cbxExercice_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView rowSelected_Exercice = (DataRowView)cbxExercice.SelectedItem;
            if ((rowSelected_Exercice != null) &&
                (!cbxExercice.Text.Trim().Equals("Choisir un exercice")))
            {
                try
                {
                    ident_Exercice = Int32.Parse("" + rowSelected_Exercice["idexo"]);
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
            }
            else
            {
                ident_Exercice = 0;
            }

            dsPeriode = periodeDao.GetPeriodDataSet(ident_Exercice);
            dtPeriode = dsPeriode.Tables[0];
            cbxPeriode.DataSource = dtPeriode;
            cbxPeriode.DisplayMember = Paie.societe.entities.Periode.getChpLibelle();
            cbxPeriode.ValueMember = Paie.societe.entities.Periode.getChpIdpay();
            cbxPeriode.Enabled = true;


        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DataRowView rowSelected_Periode = (DataRowView)cbxPeriode.SelectedItem;
            if ((rowSelected_Periode != null) &&
               (!cbxPeriode.Text.Trim().Equals("Choisir une période")))
            {
                try
                {
                    ident_Exercice = Int32.Parse("" + rowSelected_Periode[Paie.societe.entities.Periode.getChpIdexo()]);
                    ident_Periode = Int32.Parse("" + rowSelected_Periode[Paie.societe.entities.Periode.getChpIdpay()]);
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }

                int old = (PaieCoreGlobal.idpa);
                int new_periode = (ident_Periode);

                System.Tools.dao.PERSSDAO.update_Personnel_OnChangementPeriode(old, new_periode);

                PaieCoreGlobal.idpa = ident_Periode;
                daoSTE.updatePeriodeActuel(PaieCoreGlobal.ident_Societe, PaieCoreGlobal.idpa);
                Outils.DataRefresher.update_convention();

                StartupSettings.ReloadSociete(PaieCoreGlobal.idpa);

                if (parentForm != null)
                {
                    parentForm.txt_periode.Text = rowSelected_Periode[Paie.societe.entities.Periode.getChpLibelle()].ToString();
                }
                payrollDao.ProcessPayroll(PaieCoreGlobal.idpa);
            }
            else
            {
                ident_Exercice = 0;
                ident_Periode = 0;
                if (parentForm != null)
                {
                    parentForm.txt_periode.Text = "Choisir une période";
                }
            }

            if (parentForm != null)
            {

                parentForm.ident_Periode = ident_Periode;
                parentForm.ident_Exercice = ident_Exercice;

                parentForm.refresh_All(parentForm.ident_Periode);

            }

            this.Close();
        }

        private void btnexit_Click(object sender, EventArgs e)
        {
            this.Close();
            
        }
    }
}
