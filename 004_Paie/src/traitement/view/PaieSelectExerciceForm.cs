/*
 * Dialog for picking an exercice on behalf of an InteretLogForm. It loads every exercice row from
 * ExerciceDao into a combo box and preselects the owner's current id. The change handler tracks
 * the chosen id, with 0 for no result. OK sets the owner's label and ident_Exercice, then asks it
 * to rebuild its grid through init_dataGridView_InteretLogement_ET.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.CoreOnlyOne;
using Paie.societe.dao;
using Paie.Outils;
using Paie.personnalisation;

namespace Paie.traitement.view
{
    public class PaieSelectExerciceForm : Form
    {
        DataSet dataSet;
        DataTable dt;
        private InteretLogForm miseAjour;
        private ExerciceDao Paie_exerciceDAO = new ExerciceDao();
        private SocieteDataDao societeDataDao = new SocieteDataDao();
        public int ident_Exercice = 0;

        public PaieSelectExerciceForm(InteretLogForm a)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex)
            {
            }

            InitializeComponent();
            miseAjour = a;
            // Starts from the owner's id, so confirming without changing the selection keeps the
            // same exercice.
            ident_Exercice = a.ident_Exercice;
            initDialog();
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
            PersonnaliserComoboxes.personnaliserCbx(cbx_Exercice);
            PersonnaliserButtons.personnaliserButtons(BTN_OK);
            PersonnaliserButtons.personnaliserButtons(BTN_Fermer);
        }

        void initDialog()
        {
            dataSet = Paie_exerciceDAO.getAllDataSet();
            dt = dataSet.Tables[0];
            cbx_Exercice.DataSource = dt;
            cbx_Exercice.DisplayMember = Paie.societe.model.Exercice.DESCRIPTION;
            cbx_Exercice.ValueMember = Paie.societe.model.Exercice.IDENT_EXERCICE;
            cbx_Exercice.Enabled = true;

            // Setting SelectedValue after binding selects the row whose IDENT_EXERCICE equals the
            // owner's id.
            cbx_Exercice.SelectedValue = miseAjour.ident_Exercice;
        }

        private void cbx_Exercice_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView myDrv = (DataRowView)cbx_Exercice.SelectedItem;

            if (myDrv == null || cbx_Exercice.Text.Trim().Equals(Paie.Language.language.PAS_DE_RESULTAT))
            {
                ident_Exercice = 0;
                return;
            }
            try
            {
                // The value is parsed from its text form. A failure is only logged and
                // ident_Exercice keeps its last value.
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

            if (myDrv == null || cbx_Exercice.Text.Trim().Equals(Paie.Language.language.CLIC))
            {
                ident_Exercice = 0;
                this.miseAjour.txt_Exercice.Text = Paie.Language.language.EXERCICE_TITLE;
            }
            else
            {
                // Unlike the change handler, this unboxes directly with no try. The cell must hold
                // a boxed int; any other type throws out of the handler before the owner is
                // updated.
                ident_Exercice = (int)myDrv[Paie.societe.model.Exercice.IDENT_EXERCICE];
                this.miseAjour.txt_Exercice.Text = myDrv[Paie.societe.model.Exercice.DESCRIPTION]+"";
            }

            // The owner gets the id first, then reloads its grid with it.
            miseAjour.ident_Exercice = ident_Exercice;
            miseAjour.init_dataGridView_InteretLogement_ET(ident_Exercice);
            this.Close();
        }

        private void BTN_Fermer_Click(object sender, EventArgs e)
        {
            // Leaves the owner's id and label as they were.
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
            this.cbx_Exercice.Location = new System.Drawing.Point((int)UiConstants.Xh, (int)UiConstants.Yh);
            this.cbx_Exercice.Name = UiConstants.Zh;
            this.cbx_Exercice.Size = new System.Drawing.Size(UiConstants.ilj, (int)UiConstants.ilk);
            this.cbx_Exercice.TabIndex = (int)UiConstants.ill;
            this.cbx_Exercice.SelectedIndexChanged += new System.EventHandler(this.cbx_Exercice_SelectedIndexChanged);
            this.lbl_Exercice.AutoSize = true;
            this.lbl_Exercice.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Exercice.Location = new System.Drawing.Point((int)UiConstants.ilm, (int)UiConstants.iln);
            this.lbl_Exercice.Name = UiConstants.ilo;
            this.lbl_Exercice.Size = new System.Drawing.Size((int)UiConstants.ilp, (int)UiConstants.ilq);
            this.lbl_Exercice.TabIndex = (int)UiConstants.ilr;
            this.lbl_Exercice.Text = UiConstants.ils;
            this.BTN_OK.Location = new System.Drawing.Point((int)UiConstants.ai, (int)UiConstants.bi);
            this.BTN_OK.Name = UiConstants.ci;
            this.BTN_OK.Size = new System.Drawing.Size((int)UiConstants.di, (int)UiConstants.ei);
            this.BTN_OK.TabIndex = (int)UiConstants.fi;
            this.BTN_OK.Text = UiConstants.gi;
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            this.BTN_Fermer.Location = new System.Drawing.Point(UiConstants.hi, (int)UiConstants.ii);
            this.BTN_Fermer.Name = UiConstants.ji;
            this.BTN_Fermer.Size = new System.Drawing.Size((int)UiConstants.ki, (int)UiConstants.li);
            this.BTN_Fermer.TabIndex = (int)UiConstants.mi;
            this.BTN_Fermer.Text = UiConstants.ni;
            this.BTN_Fermer.UseVisualStyleBackColor = true;
            this.BTN_Fermer.Click += new System.EventHandler(this.BTN_Fermer_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(UiConstants.oi, UiConstants.pi);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(UiConstants.qi, (int)UiConstants.ri);
            this.Controls.Add(this.BTN_Fermer);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.cbx_Exercice);
            this.Controls.Add(this.lbl_Exercice);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = UiConstants.si;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = UiConstants.ti;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
