using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Paie.societe.dao;
using Paie.Outils;
 
using Paie.personnalisation;
using Paie.Paramétrages;


namespace Paie.traitement.view
{
    public class Etat9421_XML_VersSelectExerciceForm : System.Windows.Forms.Form
    {
        private DataSet dsExercice;
        private DataTable dtExercice;
        private VirsementsIRForm frm;
        #region Code généré par le Concepteur Windows Form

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
            this.cbxExercice = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnexit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbxExercice
            // 
            this.cbxExercice.FormattingEnabled = true;
            this.cbxExercice.Location = new System.Drawing.Point(144, 115);
            this.cbxExercice.Name = "cbxExercice";
            this.cbxExercice.Size = new System.Drawing.Size(191, 21);
            this.cbxExercice.TabIndex = 1;
            this.cbxExercice.SelectedIndexChanged += new System.EventHandler(this.cbxExercice_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(21, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Choisir un exercice :";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(48, 186);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(132, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnexit
            // 
            this.btnexit.Location = new System.Drawing.Point(205, 186);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new System.Drawing.Size(133, 23);
            this.btnexit.TabIndex = 10;
            this.btnexit.Text = "Sortir";
            this.btnexit.UseVisualStyleBackColor = true;
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // 
            // Etat9421_XML_VersSelectExerciceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 226);
            this.Controls.Add(this.btnexit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbxExercice);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "Etat9421_XML_VersSelectExerciceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Versements IR";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Paie.societe.dao.ExerciceDao exerciceDao = new Paie.societe.dao.ExerciceDao();
        private Paie.societe.dao.SocieteDataDao societeDao = new Paie.societe.dao.SocieteDataDao();
        public int ident_Exercice = 0;
        public Etat9421_XML_VersSelectExerciceForm( VirsementsIRForm f)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex)
            {
            }

            InitializeComponent();
            frm = f;
            ident_Exercice = f.ident_Exercice;
            this.initCbxExercice();

            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
            PersonnaliserButtons.personnaliserButtons(this. btnOk);
            PersonnaliserButtons.personnaliserButtons(this. btnexit);

            PersonnaliserComoboxes.personnaliserCbx(cbxExercice);
        }
        
        private void initCbxExercice()
        {
            dsExercice = exerciceDao.getAllDataSet();
            dtExercice = dsExercice.Tables[0];
            cbxExercice.DataSource = dtExercice;
            cbxExercice.DisplayMember = Paie.societe.entities.Exercice.getChpLibelle();
            cbxExercice.ValueMember = Paie.societe.entities.Exercice.getChpIdexo();
            cbxExercice.Enabled = true;
            cbxExercice.SelectedValue = frm.ident_Exercice;
        }

        private void cbxExercice_SelectedIndexChanged(object sender, EventArgs e)
        {

            DataRowView rowSelected_Exercice = (DataRowView)cbxExercice.SelectedItem;
            if ((rowSelected_Exercice != null) 
                && (!cbxExercice.Text.Trim().Equals("Choisir un exercice")))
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

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DataRowView rowSelected_Exercice = (DataRowView)cbxExercice.SelectedItem;
            if ((rowSelected_Exercice != null) 
                && (!cbxExercice.Text.Trim().Equals("Choisir un exercice")))
            {
                try
                {
                    ident_Exercice = Int32.Parse("" + rowSelected_Exercice["idexo"]);
                    frm.txt_Exercice.Text = "" + rowSelected_Exercice["libelle"];
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
            }
            else
            {
                ident_Exercice = 0;
                frm.txt_Exercice.Text = "Choisir un exercice";
            }

            frm.ident_Exercice = ident_Exercice;
            frm.init_dataGridView1(ident_Exercice);
            Close();
        }

        private void btnexit_Click(object sender, EventArgs e)
        {
            
            this.Close();
            
        }
    }
}
