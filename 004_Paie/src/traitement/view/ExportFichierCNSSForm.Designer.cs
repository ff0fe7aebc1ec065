using Paie.traitement.fichiers;
using Paie.societe.dao;
using Paie.societe.entities;
using Paie.traitement.dao;
using Paie.Outils;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.personnalisation;
using Paie.statistics;



namespace Paie.traitement.view
{
    public class ExportFichierCNSSForm : Form
    {
        private ComboBox cbxMois;
        private Label label2;
        private ComboBox cbxExercice;
        private Label label1;
        private Button btnOk;
        private Button btnexit;
        private PictureBox pbxf;
        private Button bntChoisir;
        private Label label3;
        private TextBox txtchemin;
        private DataSet dataSet1;
        private DataTable dataTable1;
        private DataSet dataSet2;
        private DataTable dataTable2;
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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxMois = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxExercice = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnexit = new System.Windows.Forms.Button();
            this.bntChoisir = new System.Windows.Forms.Button();
            this.pbxf = new System.Windows.Forms.PictureBox();
            this.txtchemin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxf)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxMois
            // 
            this.cbxMois.FormattingEnabled = true;
            this.cbxMois.Location = new System.Drawing.Point(163, 136);
            this.cbxMois.Name = "cbxMois";
            this.cbxMois.Size = new System.Drawing.Size(195, 21);
            this.cbxMois.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(21, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mois de déclaration CNSS";
            // 
            // cbxExercice
            // 
            this.cbxExercice.FormattingEnabled = true;
            this.cbxExercice.Location = new System.Drawing.Point(163, 94);
            this.cbxExercice.Name = "cbxExercice";
            this.cbxExercice.Size = new System.Drawing.Size(195, 21);
            this.cbxExercice.TabIndex = 1;
            this.cbxExercice.SelectedIndexChanged += new System.EventHandler(this.cbxExercice_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(56, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Exercice en cours :";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(175, 199);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(113, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnexit
            // 
            this.btnexit.Location = new System.Drawing.Point(294, 199);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new System.Drawing.Size(113, 23);
            this.btnexit.TabIndex = 9;
            this.btnexit.Text = "Sortir";
            this.btnexit.UseVisualStyleBackColor = true;
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // 
            // bntChoisir
            // 
            this.bntChoisir.Location = new System.Drawing.Point(24, 199);
            this.bntChoisir.Name = "bntChoisir";
            this.bntChoisir.Size = new System.Drawing.Size(145, 23);
            this.bntChoisir.TabIndex = 10;
            this.bntChoisir.Text = "Choisir le fichier";
            this.bntChoisir.UseVisualStyleBackColor = true;
            this.bntChoisir.Click += new System.EventHandler(this.bntChoisir_Click);
            // 
            // pbxf
            // 
            this.pbxf.BackColor = System.Drawing.Color.Transparent;
            this.pbxf.Image = global::Paie.Properties.ImageResources.GetImage123();
            this.pbxf.Location = new System.Drawing.Point(382, 90);
            this.pbxf.Name = "pbxf";
            this.pbxf.Size = new System.Drawing.Size(64, 64);
            this.pbxf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxf.TabIndex = 23;
            this.pbxf.TabStop = false;
            // 
            // txtchemin
            // 
            this.txtchemin.Location = new System.Drawing.Point(91, 33);
            this.txtchemin.Name = "txtchemin";
            this.txtchemin.Size = new System.Drawing.Size(301, 20);
            this.txtchemin.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(96, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Fichier:";
            // 
            // ExportFichierCNSSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 238);
            this.Controls.Add(this.bntChoisir);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtchemin);
            this.Controls.Add(this.pbxf);
            this.Controls.Add(this.btnexit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbxExercice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxMois);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point(360, 230);
            this.MaximizeBox = false;
            this.Name = "ExportFichierCNSSForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "REGENERATION FICHIER CNSS ";
            ((System.ComponentModel.ISupportInitialize)(this.pbxf)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Paie.societe.dao.SocietePeriodDao periodeDao = new Paie.societe.dao.SocietePeriodDao();
        private Paie.societe.dao.ExerciceDao exerciceDao = new Paie.societe.dao.ExerciceDao();
        private Paie.societe.dao.SocieteDataDao societeDao = new Paie.societe.dao.SocieteDataDao();
        private Paie.traitement.dao.CnssDao cnssDao = new Paie.traitement.dao.CnssDao();
        public ExportFichierCNSSForm()
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex) { }

            InitializeComponent();

            initComboboxes();

            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
            PersonnaliserComoboxes.personnaliserCbx(cbxExercice);
            PersonnaliserComoboxes.personnaliserCbx(cbxMois);

            PersonnaliserButtons.personnaliserButtons(btnOk);
            PersonnaliserButtons.personnaliserButtons(btnexit);
            PersonnaliserButtons.personnaliserButtons(bntChoisir);

            cnssDao.vider_CNSSTELEDECLPREETABLI();
        }

        private void initComboboxes()
        {
            dataSet2 = exerciceDao.getAllDataSet();
            dataTable2 = dataSet2.Tables[0];
            cbxExercice.DataSource = dataTable2;
            cbxExercice.DisplayMember = Paie.societe.entities.Exercice.getChpLibelle();
            cbxExercice.ValueMember = Paie.societe.entities.Exercice.getChpIdexo();
            cbxExercice.Enabled = true;
            cbxExercice.SelectedValue = PaieCoreGlobal.eact;

            dataSet1 = periodeDao.GetSocieteDataSet(PaieCoreGlobal.eact);
            dataTable1 = dataSet1.Tables[0];
            cbxMois.DataSource = dataTable1;
            cbxMois.DisplayMember = Paie.societe.entities.Periode.getChpLibelle();
            cbxMois.ValueMember = Paie.societe.entities.Periode.getChpIdpay();
            cbxMois.Enabled = true;
            cbxMois.SelectedValue = PaieCoreGlobal.idpa;
        }

        private void cbxExercice_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ident_Exercice = 0;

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


            dataSet1 = periodeDao.GetSocieteDataSet(ident_Exercice);
            dataTable1 = dataSet1.Tables[0];
            cbxMois.DataSource = dataTable1;
            cbxMois.DisplayMember = Paie.societe.entities.Periode.getChpLibelle();
            cbxMois.ValueMember = Paie.societe.entities.Periode.getChpIdpay();
            cbxMois.Enabled = true;
  

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            String nomerreur = "";
            int ident_Exercice = 0;
            int ident_Periode = 0;


            DataRowView rowSelected_Periode = (DataRowView)cbxMois.SelectedItem;
            if ((rowSelected_Periode != null) &&
               (!cbxMois.Text.Trim().Equals("Choisir un mois")))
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
            }

            String chemin = txtchemin.Text.Trim();

            if ((Fonctions_String.getString_toCompare(nomerreur).Equals(""))
                && (ident_Periode <= 0))
            {
                nomerreur = "libelle_erreur_selctMois";
            }
            if ((Fonctions_String.getString_toCompare(nomerreur).Equals("")) 
                && (Fonctions_String.getString_toCompare(chemin).Equals("")))
            {
                nomerreur = "libelle_erreur_choisir_chemin_fichier";
            }

            if (Fonctions_String.getString_toCompare(nomerreur).Equals(""))
            {
                //ici les params sont bons
                exporterTeledeclarationDesPrediodes(ident_Exercice, ident_Periode, chemin);
            }
            else
            {
                Fonctions_Dialogues.display_worning_champsObligatoie(nomerreur);
            }

        }

        private void exporterTeledeclarationDesPrediodes(int ident_Exercice, int ident_Periode, String chemin)
        {
            if (ident_Periode <= 0) return;
            if (!Paie.statistics.LicenceChecker.isAutorizeForImpressions())
            {
                MessageBox.Show(Paie.statistics.LicenceChecker.getMsgErrLicence());
                return;
            }

            CnssFileExporter tk = new CnssFileExporter();
            tk.exporterTeledeclarationDesPrediodes(ident_Periode, chemin);

            if (tk.isContinue)
            {
                this.Close();
            }
         
        }

        private void btnexit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bntChoisir_Click(object sender, EventArgs e)
        {
            this.choisirFichier();
        }
        private void choisirFichier()
        {
            String chemin = "";
            OpenFileDialog dlgChoix = new OpenFileDialog();
            dlgChoix.Filter = "Fichier TELEVERSEMENT (*.xml) | *.xml";
            DialogResult dialogResult = dlgChoix.ShowDialog();
            if (dialogResult.Equals(DialogResult.OK))
            {
                chemin = dlgChoix.FileName;
                txtchemin.Text = chemin;
            }
        }
    }
}
