/*
 * Shows a dialog to reset the period whose id is read from PaieCoreGlobal.idpa. The constructor
 * captures the period and exercise ids once, asks SocietePeriodDao for the period's data, and uses
 * the first row's label in the title and the information text. The reset button calls the DAO with
 * the captured id, reports completion, and sets the global pactclo flag.
 */
using Paie.Outils;
using Paie.personnalisation;
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Paie.traitement.view {
    public class ReinitialiserPeriodeForm : System.Windows.Forms.Form {

        private System.Windows.Forms.Button btnFermer;
        private System.Windows.Forms.Button btnReinit;
        private System.Windows.Forms.Label lblInfos;
        private System.Data.DataSet periodeDataSet;
        private System.Data.DataTable periodeDataTable;
        private System.ComponentModel.IContainer components = null;
        private Paie.societe.dao.SocietePeriodDao reinitialiserPeriodeDAO = new Paie.societe.dao.SocietePeriodDao();
        public int ident_Periode = 0, ident_Exercice = 0;
        // Declaration de variable globale
        string stringLibPeriode = UiConstants.tM1;

        public ReinitialiserPeriodeForm() {
            // Initialiser les variables globales pour conversion
            try {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(UiConstants.uM1);
            } catch (Exception) { }
            // Ids are copied at construction; later changes to the globals do not affect this
            // form.
            ident_Periode = PaieCoreGlobal.idpa;
            ident_Exercice = PaieCoreGlobal.eact;

            InitializeComponent();

            // Not guarded: an empty result makes Rows[0] throw, and the form cannot be
            // constructed.
            periodeDataTable = reinitialiserPeriodeDAO.GetExerciceDataSet(ident_Periode).Tables[0];

            // Concatenating with an empty string turns the cell into text; a DBNull cell yields
            // empty text.
            stringLibPeriode = "" + periodeDataTable.Rows[0][UiConstants.vM1];

            this.Text = this.Text + UiConstants.wM1 + stringLibPeriode;

            lblInfos.Text = UiConstants.xM1 + stringLibPeriode + UiConstants.yM1;
            PersonnaliserButtons.personnaliserButtons(btnFermer);
            PersonnaliserButtons.personnaliserButtons(btnReinit);
        }

        /// <summary>
        /// Runs with no confirmation step and leaves the form open. Clicking again resets the same
        /// period again.
        /// </summary>
        private void btnReinit_Click(object sender, EventArgs e) {
            reinitialiserPeriodeDAO.reinitialiserPeriode(ident_Periode);
            MessageBox.Show(UiConstants.zM1 + stringLibPeriode + UiConstants.AM1);
            // Set only after the DAO call returns and the modal message is dismissed. An exception
            // from the DAO skips it.
            PaieCoreGlobal.pactclo = true;
        }

        private void btnFermer_Click(object sender, EventArgs e) {
            Close();
        }

        protected override void Dispose(bool disposing) {
            if ((disposing) && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnFermer = new System.Windows.Forms.Button();
            this.btnReinit = new System.Windows.Forms.Button();
            this.lblInfos = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.btnFermer.Location = new System.Drawing.Point(UiConstants.juw, (int)UiConstants.jux);
            this.btnFermer.Name = UiConstants.juy;
            this.btnFermer.Size = new System.Drawing.Size((int)UiConstants.juz, (int)UiConstants.jva);
            this.btnFermer.TabIndex = 0;
            this.btnFermer.Text = UiConstants.jvb;
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            this.btnReinit.Location = new System.Drawing.Point((int)UiConstants.jvc, (int)UiConstants.jvd);
            this.btnReinit.Name = UiConstants.aM1;
            this.btnReinit.Size = new System.Drawing.Size((int)UiConstants.bM1, (int)UiConstants.cM1);
            this.btnReinit.TabIndex = 1;
            this.btnReinit.Text = UiConstants.dM1;
            this.btnReinit.UseVisualStyleBackColor = true;
            this.btnReinit.Click += new System.EventHandler(this.btnReinit_Click);
            this.lblInfos.Font = new System.Drawing.Font(UiConstants.eM1, (float)UiConstants.fM1, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfos.Location = new System.Drawing.Point((int)UiConstants.gM1, (int)UiConstants.hM1);
            this.lblInfos.Name = UiConstants.iM1;
            this.lblInfos.Size = new System.Drawing.Size(UiConstants.jM1, (int)UiConstants.kM1);
            this.lblInfos.TabIndex = 2;
            this.lblInfos.Text = UiConstants.lM1;
            this.lblInfos.TextAlign = (System.Drawing.ContentAlignment)(int)UiConstants.mM1;
            this.AutoScaleDimensions = new System.Drawing.SizeF((float)UiConstants.nM1, (float)UiConstants.oM1);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(UiConstants.pM1, (int)UiConstants.qM1);
            this.Controls.Add(this.lblInfos);
            this.Controls.Add(this.btnReinit);
            this.Controls.Add(this.btnFermer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = UiConstants.rM1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = UiConstants.sM1;
            this.ResumeLayout(false);
        }
    }
}
