/*
 * Asks for an employer and a period, then builds the BRAVETRA data for that choice and opens it in
 * a viewer. The constructor sets the thread culture, creates the controls, fills both combo boxes
 * and applies styling, in that order. It then keeps the parent form and closes the dialog at once
 * if the install check reports an error. The display button reads the ids from the selected rows
 * and passes them to ExportDataDao.hsg. It hands the resulting table to
 * ExecuteFromBRAVETRAPaie.ShowEmployees with the parent form, then closes the dialog.
 */
namespace Paie.prints.view
{
    using CIMR_EDI_Générateur;
    using Paie.Outils;
    using Paie.personnalisation;
    using Paie.societe.dao;
    using Paie.statistics;
    using Paie.traitement.dao;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Tools.dao;
    using System.Windows.Forms;

    public class FcmForm : Form
    {
        private DataSet trimestreDataSet;
        private DataTable trimestreTable;
        private v_trimestreDAO trimestreDao = new v_trimestreDAO();
        private ExerciceDao exerciceDao = new ExerciceDao();
        private DataSet employeurDataSet;
        private DataTable employeurTable;
        /// <summary>
        /// Owner form for the BRAVETRA viewer, which the display button passes to ShowEmployees.
        /// </summary>
        private Form parentForm;
        private SocieteDataDao societeDataDao = new SocieteDataDao();
        private ComboBox trimestreComboBox;
        private IContainer components = null;
        private Label periodeLabel;
        private ComboBox employeurComboBox;
        private Label employeurLabel;
        private Button afficherButton;
        private Button quitterButton;

        public FcmForm(Form parent)
        {
            try
            {
                // The en-GB culture shapes number and date formatting for all later work on this
                // thread. If setting it fails, the previous culture stays.
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-GB");
            }
            catch (Exception)
            {
            }
            this.InitializeComponent();
            // This must follow InitializeComponent, because it binds the combo boxes created
            // there.
            this.chargerDonnees();
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
            PersonnaliserComoboxes.personnaliserCbx(this.employeurComboBox);
            PersonnaliserComoboxes.personnaliserCbx(this.trimestreComboBox);
            PersonnaliserButtons.personnaliserButtons(this.afficherButton);
            PersonnaliserButtons.personnaliserButtons(this.quitterButton);
            this.parentForm = parent;
            try
            {
                // If the check reports an error, the form closes. If the check itself throws, the
                // form stays open.
                if (InstallControlService.isErreur_Declenched())
                {
                    base.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Binds each combo box to the first table of its DAO dataset and preselects the global
        /// current employer and period. One try block covers both, so an exception while loading
        /// employers leaves the period box unbound; the exception is logged.
        /// </summary>
        private void chargerDonnees()
        {
            try
            {
                this.employeurDataSet = this.exerciceDao.getAllDataSet();
                this.employeurTable = this.employeurDataSet.Tables[0];
                this.employeurComboBox.DataSource = this.employeurTable;
                this.employeurComboBox.DisplayMember = "LIBEN";
                this.employeurComboBox.ValueMember = "IDEN";
                this.employeurComboBox.Enabled = true;
                this.employeurComboBox.SelectedValue = PaieCoreGlobal.eact;
                this.trimestreDataSet = this.trimestreDao.getAllDataSet();
                this.trimestreTable = this.trimestreDataSet.Tables[0];
                this.trimestreComboBox.DataSource = this.trimestreTable;
                this.trimestreComboBox.DisplayMember = "Per";
                this.trimestreComboBox.ValueMember = "pai_per";
                this.trimestreComboBox.Enabled = true;
                this.trimestreComboBox.SelectedValue = PaieCoreGlobal.idpa;
            }
            catch (Exception exception)
            {
                SYS_LOG_Modele.tracerException(exception);
            }
        }

        private void employeurComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The employer id defaults to 0 when no row is selected or the text is blank. The period
        /// must be selected before anything is shown. Ids are read by string concatenation and
        /// int.Parse, so the value 3 becomes "3" and then 3. A DBNull value gives "", and int.Parse
        /// then throws; the exception is logged and the id stays 0.
        /// </summary>
        private void afficherButton_Click(object sender, EventArgs e)
        {
            int id_employer = 0;
            int id_trimestre = 0;
            int id_element = 0;
            DataRowView selectedItem = (DataRowView) this.employeurComboBox.SelectedItem;
            if ((selectedItem != null) && !this.employeurComboBox.Text.Trim().Equals(""))
            {
                try
                {
                    id_employer = int.Parse("" + selectedItem["iden"]);
                }
                catch (Exception exception)
                {
                    SYS_LOG_Modele.tracerException(exception);
                }
            }
            else
            {
                id_employer = 0;
            }
            DataRowView view2 = (DataRowView) this.trimestreComboBox.SelectedItem;
            if ((view2 != null) && !this.trimestreComboBox.Text.Trim().Equals(""))
            {
                try
                {
                    id_trimestre = int.Parse("" + view2["pai_per"]);
                }
                catch (Exception exception2)
                {
                    SYS_LOG_Modele.tracerException(exception2);
                }
                // The table goes to the viewer with id_element (0 in this method) and the period
                // id. The dialog then closes.
                DataTable fichier_bravetra = new ExportDataDao().hsg(id_employer, id_trimestre);
                ExecuteFromBRAVETRAPaie.ShowEmployees(fichier_bravetra, base.Icon, this.parentForm, id_element, id_trimestre);
                base.Close();
            }
            else
            {
                // Without a valid period, nothing is shown and the dialog stays open.
                id_employer = 0;
                id_trimestre = 0;
            }
        }

        private void quitterButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.trimestreComboBox = new ComboBox();
            this.periodeLabel = new Label();
            this.employeurComboBox = new ComboBox();
            this.employeurLabel = new Label();
            this.afficherButton = new Button();
            this.quitterButton = new Button();
            base.SuspendLayout();
            this.trimestreComboBox.FormattingEnabled = true;
            this.trimestreComboBox.Location = new Point(130, 0x1a);
            this.trimestreComboBox.Name = "cb_trimestre";
            this.trimestreComboBox.Size = new Size(0x19, 0x15);
            this.trimestreComboBox.TabIndex = 0x1c;
            this.periodeLabel.AutoSize = true;
            this.periodeLabel.BackColor = Color.Transparent;
            this.periodeLabel.Location = new Point(0x74, 30);
            this.periodeLabel.Name = "label2";
            this.periodeLabel.Size = new Size(0x34, 13);
            this.periodeLabel.TabIndex = 0x1d;
            this.periodeLabel.Text = "Période ";
            this.employeurComboBox.FormattingEnabled = true;
            this.employeurComboBox.Location = new Point(0x1a, 0x1a);
            this.employeurComboBox.Name = "cbEmployer";
            this.employeurComboBox.Size = new Size(0x34, 0x15);
            this.employeurComboBox.TabIndex = 30;
            this.employeurComboBox.SelectedIndexChanged += new EventHandler(this.employeurComboBox_SelectedIndexChanged);
            this.employeurLabel.AutoSize = true;
            this.employeurLabel.BackColor = Color.Transparent;
            this.employeurLabel.Location = new Point(0x18, 30);
            this.employeurLabel.Name = "label12";
            this.employeurLabel.Size = new Size(0x34, 13);
            this.employeurLabel.TabIndex = 0x1f;
            this.employeurLabel.Text = "Employeur";
            this.afficherButton.Location = new Point(0x97, 0x38);
            this.afficherButton.Name = "grbtnEXCEL";
            this.afficherButton.Size = new Size(0x52, 0x1c);
            this.afficherButton.TabIndex = 0x20;
            this.afficherButton.Text = "Afficher Fichier BRAVETRA";
            this.afficherButton.UseVisualStyleBackColor = true;
            this.afficherButton.Click += new EventHandler(this.afficherButton_Click);
            this.quitterButton.Location = new Point(0xed, 0x38);
            this.quitterButton.Name = "grbtnEXCEL";
            this.quitterButton.Size = new Size(0x4b, 0x1c);
            this.quitterButton.TabIndex = 0x21;
            this.quitterButton.Text = "QUITTER";
            this.quitterButton.UseVisualStyleBackColor = true;
            this.quitterButton.Click += new EventHandler(this.quitterButton_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(0x168, 110);
            base.Controls.Add(this.quitterButton);
            base.Controls.Add(this.afficherButton);
            base.Controls.Add(this.employeurComboBox);
            base.Controls.Add(this.employeurLabel);
            base.Controls.Add(this.trimestreComboBox);
            base.Controls.Add(this.periodeLabel);
            this.DoubleBuffered = true;
            base.Location = new Point(0xc40, 0x12e);
            base.MaximizeBox = false;
            base.Name = "g3Form";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FICHIER CMF";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
