using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Paie.prints.view
{
    public partial class Etat9421_DoctorantsForm : System.Windows.Forms.Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region "VIEW"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbx_pemre_code_pays = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btn_valider = new System.Windows.Forms.Button();
            this.btn_retour = new System.Windows.Forms.Button();
            this.chk_is_tableau_entreprise = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            // cbx_pemre_code_pays
            //
            this.cbx_pemre_code_pays.FormattingEnabled = true;
            this.cbx_pemre_code_pays.Location = new System.Drawing.Point((int)UiConstants.aN6, (int)UiConstants.bN6);
            this.cbx_pemre_code_pays.Name = UiConstants.cN6;
            this.cbx_pemre_code_pays.Size = new System.Drawing.Size((int)UiConstants.dN6, (int)UiConstants.eN6);
            this.cbx_pemre_code_pays.TabIndex = (int)UiConstants.fN6;
            this.cbx_pemre_code_pays.SelectedIndexChanged += new System.EventHandler(this.cbx_pemre_code_pays_SelectedIndexChanged);
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point((int)UiConstants.gN6, (int)UiConstants.hN6);
            this.label13.Name = UiConstants.iN6;
            this.label13.Size = new System.Drawing.Size((int)UiConstants.jN6, (int)UiConstants.kN6);
            this.label13.TabIndex = (int)UiConstants.lN6;
            this.label13.Text = UiConstants.mN6;
            //
            // btn_valider
            //
            this.btn_valider.Location = new System.Drawing.Point((int)UiConstants.nN6, (int)UiConstants.oN6);
            this.btn_valider.Name = UiConstants.pN6;
            this.btn_valider.Size = new System.Drawing.Size((int)UiConstants.qN6, (int)UiConstants.rN6);
            this.btn_valider.TabIndex = (int)UiConstants.sN6;
            this.btn_valider.Text = UiConstants.tN6;
            this.btn_valider.UseVisualStyleBackColor = true;
            this.btn_valider.Click += new System.EventHandler(this.btn_valider_Click);
            //
            // btn_retour
            //
            this.btn_retour.Location = new System.Drawing.Point((int)UiConstants.uN6, (int)UiConstants.vN6);
            this.btn_retour.Name = UiConstants.wN6;
            this.btn_retour.Size = new System.Drawing.Size((int)UiConstants.xN6, (int)UiConstants.yN6);
            this.btn_retour.TabIndex = (int)UiConstants.zN6;
            this.btn_retour.Text = UiConstants.AN6;
            this.btn_retour.UseVisualStyleBackColor = true;
            this.btn_retour.Click += new System.EventHandler(this.btn_retour_Click);
            //
            // chk_is_tableau_entreprise
            //
            this.chk_is_tableau_entreprise.AutoSize = true;
            this.chk_is_tableau_entreprise.BackColor = System.Drawing.Color.Transparent;
            this.chk_is_tableau_entreprise.Location = new System.Drawing.Point((int)UiConstants.BN6, (int)UiConstants.CN6);
            this.chk_is_tableau_entreprise.Name = UiConstants.DN6;
            this.chk_is_tableau_entreprise.Size = new System.Drawing.Size((int)UiConstants.EN6, (int)UiConstants.FN6);
            this.chk_is_tableau_entreprise.TabIndex = (int)UiConstants.GN6;
            this.chk_is_tableau_entreprise.Text = UiConstants.HN6;
            this.chk_is_tableau_entreprise.UseVisualStyleBackColor = false;
            this.chk_is_tableau_entreprise.Visible = false;
            //
            // Etat9421_DoctorantsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF((float)UiConstants.IN6, (float)UiConstants.JN6);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size((int)UiConstants.KN6, (int)UiConstants.LN6);
            this.Controls.Add(this.chk_is_tableau_entreprise);
            this.Controls.Add(this.btn_retour);
            this.Controls.Add(this.btn_valider);
            this.Controls.Add(this.cbx_pemre_code_pays);
            this.Controls.Add(this.label13);
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point((int)UiConstants.MN6, (int)UiConstants.NN6);
            this.MaximizeBox = false;
            this.Name = UiConstants.ON6;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = UiConstants.PN6;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region "Variables MEMBRE de la Classe"
        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbx_pemre_code_pays;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btn_valider;
        private System.Windows.Forms.Button btn_retour;
        private System.Windows.Forms.CheckBox chk_is_tableau_entreprise;
        private System.Data.DataSet dataSet;
        private DataTable dataTable;
        #endregion
    }
}
