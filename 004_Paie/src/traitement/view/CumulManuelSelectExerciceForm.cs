/*
 * Lets the user choose an exercice row in a combo box and hands the choice back to the owning
 * Paie_Cumul_ManuelForm. The constructor copies the owner's current id, fills the combo from
 * ExerciceDao and preselects that id. The change handler keeps ident_Exercice in step with the
 * selection. OK writes the id and description into the owner, then calls init_dataGridView so the
 * owner reloads for that id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.personnalisation;
using Paie.societe.dao;
using Paie.Outils;

namespace Paie.traitement.view
{
    public class CumulManuelSelectExerciceForm : Form
    {
        DataSet dataSet;
        DataTable dt;
        private Paie_Cumul_ManuelForm cumul;
        private ExerciceDao Paie_exerciceDAO = new ExerciceDao();
        private SocieteDataDao societeDataDao = new SocieteDataDao();
        /// <summary>
        /// Id of the chosen exercice; 0 means no usable selection.
        /// </summary>
        public int ident_Exercice = 0;

        public CumulManuelSelectExerciceForm(Paie_Cumul_ManuelForm a)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex)
            {
            }
            
            InitializeComponent();
            cumul = a;
            ident_Exercice = a.ident_Exercice;
            initDialog();
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
            PersonnaliserComoboxes.personnaliserCbx(cbx_Exercice);
            PersonnaliserButtons.personnaliserButtons(BTN_OK);
            PersonnaliserButtons.personnaliserButtons(BTN_Fermer);
        }

        void initDialog() 
		{
			dataSet = this.Paie_exerciceDAO.getAllDataSet();
			dt = dataSet.Tables[0];
            cbx_Exercice.DataSource = dt;
            cbx_Exercice.DisplayMember = Paie.societe.model.Exercice.DESCRIPTION;
            cbx_Exercice.ValueMember = Paie.societe.model.Exercice.IDENT_EXERCICE;
            cbx_Exercice.Enabled = true;
			
			// Preselection matches on IDENT_EXERCICE, the value member, so it must come after
			// DataSource and ValueMember are set.
			cbx_Exercice.SelectedValue = cumul.ident_Exercice;
		}
		
		private void cbx_Exercice_SelectedIndexChanged(object sender, EventArgs e)
        {
			DataRowView myDrv = (DataRowView)cbx_Exercice.SelectedItem;

			if (myDrv==null || cbx_Exercice.Text.Trim().Equals(Paie.Language.language.PAS_DE_RESULTAT)) {
				ident_Exercice = 0;
				return ;
			}
            try
            {
                // The cell is turned into text and parsed, so a stored 12 becomes "12" and then
                // 12. If parsing fails, the error is logged and the previous id is kept.
                ident_Exercice = int.Parse("" + myDrv[Paie.societe.model.Exercice.IDENT_EXERCICE]);
            }
            catch (Exception ex)
            {
                SYS_LOG_Modele.tracerException(ex);
            }
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            DataRowView myDrv = (DataRowView)cbx_Exercice.SelectedItem;

            // The selection is read again here rather than relying on the change handler, and the
            // test uses CLIC instead of PAS_DE_RESULTAT. On a match, the owner's label falls back
            // to EXERCICE_TITLE.
            if (myDrv == null || cbx_Exercice.Text.Trim().Equals(Paie.Language.language.CLIC))
            {
                ident_Exercice = 0;
                this.cumul.txt_Exercice.Text = Paie.Language.language.EXERCICE_TITLE;
            }
            else
            {
                try
                {
                    ident_Exercice = int.Parse("" + myDrv[Paie.societe.model.Exercice.IDENT_EXERCICE]);
                    this.cumul.txt_Exercice.Text = ""+myDrv[Paie.societe.model.Exercice.DESCRIPTION];
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
            }

            // The id is stored on the owner before the reload is requested. If parsing failed
            // above, the previous id is reused.
            cumul.ident_Exercice = ident_Exercice;
            cumul.init_dataGridView(ident_Exercice);
            this.Close();
        }

        private void BTN_Fermer_Click(object sender, EventArgs e)
        {
            // Closes without touching the owner, which keeps its earlier exercice.
            this.Close();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbx_Exercice;
        private System.Windows.Forms.Label lbl_Exercice;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.Button BTN_Fermer;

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
            this.cbx_Exercice = new System.Windows.Forms.ComboBox();
            this.lbl_Exercice = new System.Windows.Forms.Label();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_Fermer = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.cbx_Exercice.FormattingEnabled = true;
            this.cbx_Exercice.Location = new System.Drawing.Point((int)UiConstants.ui, (int)UiConstants.vi);
            this.cbx_Exercice.Name = UiConstants.wi;
            this.cbx_Exercice.Size = new System.Drawing.Size(UiConstants.xi, (int)UiConstants.yi);
            this.cbx_Exercice.TabIndex = (int)UiConstants.zi;
            this.cbx_Exercice.SelectedIndexChanged += new System.EventHandler(this.cbx_Exercice_SelectedIndexChanged);
            this.lbl_Exercice.AutoSize = true;
            this.lbl_Exercice.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Exercice.Location = new System.Drawing.Point((int)UiConstants.Ai, (int)UiConstants.Bi);
            this.lbl_Exercice.Name = UiConstants.Ci;
            this.lbl_Exercice.Size = new System.Drawing.Size((int)UiConstants.Di, (int)UiConstants.Ei);
            this.lbl_Exercice.TabIndex = (int)UiConstants.Fi;
            this.lbl_Exercice.Text = UiConstants.Gi;
            this.BTN_OK.Location = new System.Drawing.Point((int)UiConstants.Hi, (int)UiConstants.Ii);
            this.BTN_OK.Name = UiConstants.Ji;
            this.BTN_OK.Size = new System.Drawing.Size((int)UiConstants.Ki, (int)UiConstants.Li);
            this.BTN_OK.TabIndex = (int)UiConstants.Mi;
            this.BTN_OK.Text = UiConstants.Ni;
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            this.BTN_Fermer.Location = new System.Drawing.Point(UiConstants.Oi, (int)UiConstants.Pi);
            this.BTN_Fermer.Name = UiConstants.Qi;
            this.BTN_Fermer.Size = new System.Drawing.Size((int)UiConstants.Ri, (int)UiConstants.Si);
            this.BTN_Fermer.TabIndex = (int)UiConstants.Ti;
            this.BTN_Fermer.Text = UiConstants.Ui;
            this.BTN_Fermer.UseVisualStyleBackColor = true;
            this.BTN_Fermer.Click += new System.EventHandler(this.BTN_Fermer_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(UiConstants.Vi, UiConstants.Wi);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(UiConstants.Xi, (int)UiConstants.Yi);
            this.Controls.Add(this.BTN_Fermer);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.cbx_Exercice);
            this.Controls.Add(this.lbl_Exercice);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = UiConstants.Zi;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = UiConstants.ilt;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
