/*
 * Lets the user pick an accounting exercise and one of its payroll periods, then writes the choice
 * back into the PaieForm that opened the dialog and refreshes that form. The constructor copies
 * the caller's current ids, builds the controls and fills both combo boxes from ExerciceDao and
 * SocietePeriodDao, preselecting PaieCoreGlobal.eact and idpa. Changing the exercise reloads the
 * period list. Nothing is sent back until Valider, which reads the selected period row, updates
 * the caller and closes the dialog. Annuler closes without touching the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using Paie.Outils;
using Paie.societe.dao;
using Paie.paie.entity;
using Paie.personnalisation;

namespace Paie.traitement.view
{
    public class PaieSelectPeriodeForm : Form
    {


        /// <summary>
        /// paieform must not be null: its ids are read here and it is written to on Valider. The
        /// controls must exist before Loadcomboboxe_Exercice binds data to them, which fixes the
        /// order of these calls.
        /// </summary>
        public PaieSelectPeriodeForm(PaieForm paieform)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex)
            {
            }

            this.p_paie_form = paieform;
			this.ident_Periode = paieform.ident_Periode;
			this.ident_Exercice = paieform.ident_Exercice;
            this.initiazilecomposants();
            this.Loadcomboboxe_Exercice();
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
            PersonnaliserComoboxes.personnaliserCbx(this.cbx_Exercice);
            PersonnaliserComoboxes.personnaliserCbx(this.cbx_Periode);
            Paie.personnalisation.PersonnaliserButtons.personnaliserButtons(this.bt_valider);
            Paie.personnalisation.PersonnaliserButtons.personnaliserButtons(this.bt_annuler);

        }

        /// <summary>
        /// load cbx exercice
        /// </summary>
        private void Loadcomboboxe_Exercice()
        {

            try
            {

                // Binding and preselecting the exercise can raise SelectedIndexChanged, whose
                // handler already loads periods. The explicit reload below then rebinds the period
                // list to the periods of PaieCoreGlobal.eact.
                this.exercice_dts = this.exercice_dao.getAllDataSet();
                this.exercice_dt = this.exercice_dts.Tables[0];

                this.cbx_Exercice.DataSource = this.exercice_dt;
                this.cbx_Exercice.DisplayMember = "EXERCICE_L";
                this.cbx_Exercice.ValueMember = "EXERCICE_ID";

                this.cbx_Exercice.Enabled = true;

                this.cbx_Exercice.SelectedValue = PaieCoreGlobal.eact;

                this.periode_dts = this.periode_dao.GetSocieteDataSet(PaieCoreGlobal.eact);
                this.periode_dt = this.periode_dts.Tables[0];

                this.cbx_Periode.DataSource = this.periode_dt;
                this.cbx_Periode.DisplayMember = "PERIODE_L";
                this.cbx_Periode.ValueMember = "PERIODE_ID";

                this.cbx_Periode.Enabled = true;

                this.cbx_Periode.SelectedValue = PaieCoreGlobal.idpa;

            }
            catch (Exception localException2)
            {
                // Any failure, such as a DataSet with no Tables[0], is logged and can leave the
                // combos only partly bound.
                SYS_LOG_Modele.tracerException(localException2);
            }

        }

        /// <summary>
        /// cbx exercice selectedvaluechanged
        /// </summary>
        private void cbx_Exercice_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs on SelectedIndexChanged. A missing row or the placeholder text "SVP" sets
            // ident_Exercice to 0, and periods are then requested for exercise 0. If EXERCICE_ID
            // fails to parse, the error is logged and the previous ident_Exercice is used for the
            // period query.
            DataRowView drv;
            Exception localException2;

            try
            {
                drv = (DataRowView)this.cbx_Exercice.SelectedItem;

                if (drv == null || cbx_Exercice.Text.Trim().Equals("SVP"))
                {
                    this.ident_Exercice = 0;
                }
                else
                {
                    try
                    {
                        ident_Exercice = int.Parse(drv["EXERCICE_ID"].ToString());
                    }
                    catch (Exception localException1)
                    {
                        localException2 = localException1;
                        SYS_LOG_Modele.tracerException(localException2);
                    }
                }

                // The period list is rebound to whatever GetSocieteDataSet returns for the chosen
                // exercise id.
                this.periode_dts = this.periode_dao.GetSocieteDataSet(ident_Exercice);
                this.periode_dt = this.periode_dts.Tables[0];

                this.cbx_Periode.DataSource = this.periode_dt;
                this.cbx_Periode.DisplayMember = "PERIODE_L";
                this.cbx_Periode.ValueMember = "PERIODE_ID";

                this.cbx_Periode.Enabled = true;
            }
            catch (Exception localException3)
            {
                localException2 = localException3;
                SYS_LOG_Modele.tracerException(localException2);
            }
        }

        /// <summary>
        /// cbx periode selectedvaluechanged
        /// </summary>
        private void cbx_Periode_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs only from the Valider button; the period combo has no handler of its own. The
            // period row must carry EXERCICE_ID as well as PERIODE_ID and PERIODE_L, since both
            // ids come from it. Example: a row with EXERCICE_ID 3 and PERIODE_ID 27 sets the
            // caller's ids to 3 and 27, shows its label in txt_periode and calls refresh_All(27).
            DataRowView drv = (DataRowView)this.cbx_Periode.SelectedItem;
            if (drv == null || this.cbx_Periode.Text.Trim().Equals("SVP"))
            {
                {
                    // With no usable row, both ids drop to 0 and the caller's period text is
                    // cleared. The caller is still refreshed and the dialog still closes.
                    this.ident_Exercice = 0;
                    this.ident_Periode = 0;
                    this.p_paie_form.txt_periode.Text = "";
                }
            }
            else
            {
                try
                {
                    // Parsing runs in order. A bad PERIODE_ID after a good EXERCICE_ID keeps the
                    // new exercise id with the old period id and leaves txt_periode unchanged.
                    // That pair is still pushed to the caller.
                    ident_Exercice = int.Parse(drv["EXERCICE_ID"].ToString());
                    ident_Periode = int.Parse(drv["PERIODE_ID"].ToString());

                    this.p_paie_form.txt_periode.Text = drv["PERIODE_L"].ToString();
                }
                catch (Exception ex)
                {
                    Exception localException4 = ex;
                    SYS_LOG_Modele.tracerException(localException4);
                }
            }

            this.p_paie_form.ident_Periode = this.ident_Periode;
            this.p_paie_form.ident_Exercice = this.ident_Exercice;
            this.p_paie_form.refresh_All(this.p_paie_form.ident_Periode);
            Close();
        }

        /// <summary>
        /// bt annuler click
        /// </summary>
        private void bt_annuler_Click(object sender, EventArgs e)
        {
            // Closes without writing to the caller, so the caller's ids stay as they were.
            Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// DebuggerStepThrough makes the debugger step over this layout code.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
        private void initiazilecomposants()
        {
            this.cbx_Periode = new ComboBox();
            this.lbl_exercice = new Label();
            this.cbx_Exercice = new ComboBox();
            this.Lbl_Periode = new Label();
            this.bt_valider = new Button();
            this.bt_annuler = new Button();
            base.SuspendLayout();
            this.cbx_Periode.FormattingEnabled = true;
            this.cbx_Periode.Location = new Point(165, 51);
            this.cbx_Periode.Name = "cbx_Periode";
            this.cbx_Periode.Size = new Size(250, 24);
            this.cbx_Periode.TabIndex = 9;
            this.lbl_exercice.AutoSize = true;
            this.lbl_exercice.BackColor = Color.Transparent;
            this.lbl_exercice.Location = new Point(24, 20);
            this.lbl_exercice.Name = "lbl_exercice";
            this.lbl_exercice.Size = new Size(140, 17);
            this.lbl_exercice.TabIndex = 10;
            this.lbl_exercice.Text = "Exercice De Societe :";
            this.cbx_Exercice.FormattingEnabled = true;
            this.cbx_Exercice.Location = new Point(165, 16);
            this.cbx_Exercice.Name = "cbx_Exercice";
            this.cbx_Exercice.Size = new Size(250, 24);
            this.cbx_Exercice.TabIndex = 11;
            // Any change of the selected row, including one caused by data binding, reloads the
            // periods.
            this.cbx_Exercice.SelectedIndexChanged += new EventHandler(cbx_Exercice_SelectedValueChanged);
            this.Lbl_Periode.AutoSize = true;
            this.Lbl_Periode.BackColor = Color.Transparent;
            this.Lbl_Periode.Location = new Point(24, 56);
            this.Lbl_Periode.Name = "Lbl_Periode";
            this.Lbl_Periode.Size = new Size(132, 17);
            this.Lbl_Periode.TabIndex = 12;
            this.Lbl_Periode.Text = "Periode De Paie :";
            this.bt_valider.Location = new Point(24, 106);
            this.bt_valider.Name = "bt_valider";
            this.bt_valider.Size = new Size(124, 29);
            this.bt_valider.TabIndex = 13;
            this.bt_valider.Text = "Valider";
            this.bt_valider.UseVisualStyleBackColor = true;
            this.bt_valider.Click += new EventHandler(cbx_Periode_SelectedValueChanged);
            this.bt_annuler.Location = new Point(306, 106);
            this.bt_annuler.Name = "bt_annuler";
            this.bt_annuler.Size = new Size(124, 29);
            this.bt_annuler.TabIndex = 14;
            this.bt_annuler.Text = "Annuler";
            this.bt_annuler.UseVisualStyleBackColor = true;
            this.bt_annuler.Click += new EventHandler(bt_annuler_Click);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(448, 148);
            base.Controls.Add(this.bt_annuler);
            base.Controls.Add(this.bt_valider);
            base.Controls.Add(this.cbx_Exercice);
            base.Controls.Add(this.Lbl_Periode);
            base.Controls.Add(this.cbx_Periode);
            base.Controls.Add(this.lbl_exercice);
            base.DoubleBuffered = true;
            base.MaximizeBox = false;
            base.Name = "PaieSelectPeriodeForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Changement";
            base.ResumeLayout(false);
            base.PerformLayout();

        }


        /// <summary>
        /// Loaded once in Loadcomboboxe_Exercice and bound to cbx_Exercice.
        /// </summary>
        private DataSet exercice_dts;


        private DataTable exercice_dt;


        /// <summary>
        /// Periods currently bound to cbx_Periode, replaced whenever the exercise changes.
        /// </summary>
        private DataSet periode_dts;


        private DataTable periode_dt;


        /// <summary>
        /// The calling form: read in the constructor and updated on Valider.
        /// </summary>
        private PaieForm p_paie_form;

        private Label lbl_exercice;
        private ComboBox cbx_Periode;
        private Label Lbl_Periode;
        private ComboBox cbx_Exercice;
        private Button bt_valider;
        private Button bt_annuler;


        private SocietePeriodDao periode_dao = new SocietePeriodDao();


        private ExerciceDao exercice_dao = new ExerciceDao();


        private SocieteDataDao societe_data_dao = new SocieteDataDao();


        /// <summary>
        /// Working copies of the selection. They start from the caller's values and are copied back
        /// to it on Valider.
        /// </summary>
        public int ident_Periode = 0;


        public int ident_Exercice = 0;


        private IContainer components = null;
    }
}
