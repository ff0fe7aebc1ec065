/*
 * A Windows Forms dialog for choosing the company that later operations apply to. The constructor
 * sets the thread culture, builds the controls, fills the combo box from the company data access
 * object, then preselects the company stored as this device's default. Confirming writes the
 * chosen identifier, name and code into the shared PaieCoreGlobal state, retitles the parent MDI
 * window and saves the identifier back as the device default. Both buttons close the form, and
 * errors are logged rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.societe.dao;
using Paie.statistics;
using Paie.personnalisation;
using Paie.Outils;
using System.Threading;
using System.Globalization;


namespace Paie.societe.view
{
    public class SelectSocieteForm : Form
    {
        DataSet ds0;
        DataTable dt0;
        DataSet ds1;
        DataTable dt1;

                        
        MDIParent2018 mdiSociete;
        SocieteDataDao wdao = new SocieteDataDao();
        SYS_DEVICE_DAO sI = new SYS_DEVICE_DAO();
        private ComboBox lSociete;
        private Button okBtn;
        private Button cancelBtn;
        private IContainer components = null;

        // constructor
        // ===========
        public SelectSocieteForm(MDIParent2018 mdiSociete)
        {

            /*following added to fix the thousandth problem */
            try
            {
                // Set before InitializeComponent so number formatting and parsing on this thread
                // follow the configured culture; if the culture cannot be resolved, the previous
                // one silently stays.
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(UiConstants.t57);
            }
            catch (Exception) { }

            InitializeComponent();
            this.mdiSociete = mdiSociete;
            try
            {
                // Must run before the default selection below, because SelectedValue can only be
                // matched once DataSource and ValueMember are bound.
                lSocieteLoad();
                // personnalisation
                PersonnaliserButtons.personnaliserButtons(this.okBtn);
                PersonnaliserComoboxes.personnaliserCbx(this.lSociete);
                Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);

                // select default value
                // ====================

                dt1 = sI.getAllDataTable_by_device_SysID();
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    try
                    {
                        // Only the first row of the device table is used; its value is turned into
                        // a string by concatenation, and any failure leaves the combo box as
                        // loaded.
                        lSociete.SelectedValue = dt1.Rows[0][UiConstants.u57] + "";
                    }                    
                    catch (Exception) { }                    
                }
            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }

        }

        // Load societe combobox
        // =====================
        private void lSocieteLoad() {
            try
            {
                // Only the first table of the returned DataSet is bound.
                ds0 = wdao.GetSocietesPaged();
                dt0 = ds0.Tables[0];
                lSociete.DataSource = dt0;
                lSociete.DisplayMember = UiConstants.v57;
                lSociete.ValueMember = UiConstants.w57;
                lSociete.Enabled = true;
            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
        }

        // btns events...
        // ===============
        private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // récupérer la societe choisi
                DataRowView drv = (DataRowView)lSociete.SelectedItem;
                // A null item or combo text equal to the sentinel x57 counts as no choice and goes
                // to the else branch.
                if (drv != null && (lSociete.Text.Trim().Equals(UiConstants.x57)) == false)
                {
                    // The cast needs the column to hold a boxed Int32; otherwise the catch logs
                    // it, no global changes, nothing is saved, and the form still closes.
                    PaieCoreGlobal.ident_Societe = (int)drv[UiConstants.y57];
                    PaieCoreGlobal.raison_social = drv[UiConstants.z57].ToString();
                    PaieCoreGlobal.code_Societe = drv[UiConstants.A57].ToString();

                    // Called only for a real choice, after the three globals above are set.
                    Paie.Outils.DataRefresher.verif_sueil_SMIG();


                    if (mdiSociete != null)
                    {
                        mdiSociete.Text = UiConstants.B57 + PaieCoreGlobal.raison_social;
                    }
                }
                else
                {

                    PaieCoreGlobal.ident_Societe = 0;
                    if (mdiSociete != null)
                    {
                        mdiSociete.Text = UiConstants.C57;
                    }
                }
                // Reached in both branches, so confirming without a choice stores 0 as the device
                // default.
                SYS_DEVICE_DAO sd = new SYS_DEVICE_DAO();
                sd.update_id_defaultSociete(PaieCoreGlobal.ident_Societe);

            }
            catch (Exception ex)
            {
                SYS_LOG_Modele.tracerException(ex);
            }
            // Outside the try, so the dialog closes even when saving failed.
            Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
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
            this.lSociete = new System.Windows.Forms.ComboBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lSociete
            // 
            this.lSociete.FormattingEnabled = true;
            this.lSociete.Location = new System.Drawing.Point(163, 44);
            this.lSociete.Name = "lSociete";
            this.lSociete.Size = new System.Drawing.Size(202, 21);
            this.lSociete.TabIndex = 1;
            // 
            // okBtn
            // 
            this.okBtn.BackColor = System.Drawing.Color.White;
            this.okBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okBtn.Location = new System.Drawing.Point(70, 237);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(149, 41);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "Faire votre choix";
            this.okBtn.UseVisualStyleBackColor = false;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cancelBtn.Location = new System.Drawing.Point(369, 237);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(142, 41);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Fermer";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // SelectSocieteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 304);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.lSociete);
            this.Controls.Add(this.okBtn);
            this.MaximizeBox = false;
            this.Name = "SelectSocieteForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Société concernée par l\'opération";
            this.ResumeLayout(false);

        }
    }
}
