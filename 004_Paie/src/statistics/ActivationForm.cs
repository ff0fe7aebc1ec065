/*
 * Lets the user view the device identifier, enter an activation key and see the licence status.
 * The constructor fills the fields from SInfos and PaieCoreGlobal. RefreshLicenceStatus then sets
 * the status label from LicenceChecker and builds a licence summary from LicenseState. Saving puts
 * the trimmed key into PaieCoreGlobal. A long enough key is also written to the device record and
 * checked. The user is told the result in a dialog, and the display is refreshed.
 */
namespace Paie.statistics
{
    using Paie.Outils;
    using Paie.personnalisation;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ActivationForm : Form
    {
        private IContainer components = null;
        private TextBox deviceIdTextBox;
        private Label statusLabel;
        private GroupBox deviceGroupBox;
        private GroupBox keyGroupBox;
        private Button saveButton;
        private TextBox activationKeyTextBox;
        private Button closeButton;
        private PictureBox logoPictureBox;
        private GroupBox licenceGroupBox;
        private TextBox licenceInfoTextBox;
        private SYS_GOLBAL_DAO globalDao = new SYS_GOLBAL_DAO();
        private DataSet dataSet = new DataSet();
        private DataTable dataTable = new DataTable();
        private SYS_DEVICE_DAO deviceDao = new SYS_DEVICE_DAO();
        /// <summary>
        /// Holds the key last read from the device record or taken from the text box.
        /// SaveActivationKey checks its length.
        /// </summary>
        private string activationKey = UiConstants.iU3;

        public ActivationForm()
        {
            this.InitializeComponent();
            base.Icon = PaieCoreGlobal.iconnn;
            PaieCoreGlobal.getNumberAleatoire();
            this.deviceIdTextBox.Text = SInfos.get_Device_ID() ?? UiConstants.kU3;
            // The shared key is shown only when it is non-null; otherwise a placeholder text is
            // shown.
            if (PaieCoreGlobal.device_key_activation != null)
            {
                this.activationKeyTextBox.Text = PaieCoreGlobal.device_key_activation ?? UiConstants.lU3;
            }
            else
            {
                this.activationKeyTextBox.Text = UiConstants.mU3;
            }
            base.StartPosition = FormStartPosition.CenterScreen;
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
            PersonnaliserButtons.personnaliserButtonFermer(this.closeButton);
            PersonnaliserButtons.personnaliserButtonEnregistrer(this.saveButton);
            // Called last, so the status label and licence summary reflect the fields that were
            // just filled.
            this.RefreshLicenceStatus();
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
            this.deviceIdTextBox = new TextBox();
            this.statusLabel = new Label();
            this.deviceGroupBox = new GroupBox();
            this.keyGroupBox = new GroupBox();
            this.activationKeyTextBox = new TextBox();
            this.saveButton = new Button();
            this.closeButton = new Button();
            this.logoPictureBox = new PictureBox();
            this.licenceGroupBox = new GroupBox();
            this.licenceInfoTextBox = new TextBox();
            this.deviceGroupBox.SuspendLayout();
            this.keyGroupBox.SuspendLayout();
            ((ISupportInitialize) this.logoPictureBox).BeginInit();
            this.licenceGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.deviceIdTextBox.BackColor = Color.LightCyan;
            this.deviceIdTextBox.Location = new Point((int) UiConstants.eT3, (int) UiConstants.fT3);
            this.deviceIdTextBox.Name = UiConstants.gT3;
            this.deviceIdTextBox.ReadOnly = true;
            this.deviceIdTextBox.Size = new Size(UiConstants.hT3, (int) UiConstants.iT3);
            this.deviceIdTextBox.TabIndex = 1;
            this.statusLabel.BackColor = Color.Transparent;
            this.statusLabel.Font = new Font(UiConstants.jT3, UiConstants.kT3, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.statusLabel.ForeColor = Color.DarkGreen;
            this.statusLabel.Location = new Point(7, (int) UiConstants.lT3);
            this.statusLabel.Name = UiConstants.mT3;
            this.statusLabel.Size = new Size(UiConstants.nT3, (int) UiConstants.oT3);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = UiConstants.pT3;
            this.statusLabel.TextAlign = (ContentAlignment) UiConstants.qT3;
            this.deviceGroupBox.BackColor = Color.Transparent;
            this.deviceGroupBox.Controls.Add(this.deviceIdTextBox);
            this.deviceGroupBox.Location = new Point(7, (int) UiConstants.rT3);
            this.deviceGroupBox.Name = UiConstants.sT3;
            this.deviceGroupBox.Size = new Size(UiConstants.tT3, (int) UiConstants.uT3);
            this.deviceGroupBox.TabIndex = 6;
            this.deviceGroupBox.TabStop = false;
            this.deviceGroupBox.Text = UiConstants.vT3;
            this.keyGroupBox.BackColor = Color.Transparent;
            this.keyGroupBox.Controls.Add(this.activationKeyTextBox);
            this.keyGroupBox.Location = new Point(7, UiConstants.wT3);
            this.keyGroupBox.Name = UiConstants.xT3;
            this.keyGroupBox.Size = new Size(UiConstants.yT3, (int) UiConstants.zT3);
            this.keyGroupBox.TabIndex = 7;
            this.keyGroupBox.TabStop = false;
            this.keyGroupBox.Text = UiConstants.AT3;
            this.activationKeyTextBox.Location = new Point((int) UiConstants.BT3, (int) UiConstants.CT3);
            this.activationKeyTextBox.Multiline = true;
            this.activationKeyTextBox.Name = UiConstants.DT3;
            this.activationKeyTextBox.Size = new Size(UiConstants.ET3, (int) UiConstants.FT3);
            this.activationKeyTextBox.TabIndex = 7;
            this.saveButton.BackColor = Color.White;
            this.saveButton.Image = (Image) Paie.Properties.ImageResources.GetImage162();
            this.saveButton.ImageAlign = (ContentAlignment) UiConstants.GT3;
            this.saveButton.Location = new Point(UiConstants.HT3, UiConstants.IT3);
            this.saveButton.Name = UiConstants.JT3;
            this.saveButton.Size = new Size((int) UiConstants.KT3, (int) UiConstants.LT3);
            this.saveButton.TabIndex = (int) UiConstants.MT3;
            this.saveButton.Text = UiConstants.NT3;
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            this.closeButton.BackColor = Color.White;
            this.closeButton.Location = new Point(UiConstants.OT3, UiConstants.PT3);
            this.closeButton.Name = UiConstants.QT3;
            this.closeButton.Size = new Size((int) UiConstants.RT3, (int) UiConstants.ST3);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = UiConstants.TT3;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.logoPictureBox.BackColor = Color.Transparent;
            this.logoPictureBox.Image = (Image) Paie.Properties.ImageResources.GetImage119();
            this.logoPictureBox.Location = new Point((int) UiConstants.UT3, 5);
            this.logoPictureBox.Name = UiConstants.VT3;
            this.logoPictureBox.Size = new Size((int) UiConstants.WT3, (int) UiConstants.XT3);
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.logoPictureBox.TabIndex = (int) UiConstants.YT3;
            this.logoPictureBox.TabStop = false;
            this.licenceGroupBox.BackColor = Color.Transparent;
            this.licenceGroupBox.Controls.Add(this.licenceInfoTextBox);
            this.licenceGroupBox.Location = new Point(UiConstants.ZT3, (int) UiConstants.ltp);
            this.licenceGroupBox.Name = UiConstants.ltq;
            this.licenceGroupBox.Size = new Size(UiConstants.ltr, UiConstants.lts);
            this.licenceGroupBox.TabIndex = (int) UiConstants.ltt;
            this.licenceGroupBox.TabStop = false;
            this.licenceGroupBox.Text = UiConstants.ltu;
            this.licenceInfoTextBox.BackColor = Color.Azure;
            this.licenceInfoTextBox.Location = new Point(6, (int) UiConstants.ltv);
            this.licenceInfoTextBox.Multiline = true;
            this.licenceInfoTextBox.Name = UiConstants.ltw;
            this.licenceInfoTextBox.ReadOnly = true;
            this.licenceInfoTextBox.Size = new Size(UiConstants.ltx, UiConstants.lty);
            this.licenceInfoTextBox.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(UiConstants.aU3, UiConstants.bU3);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(UiConstants.cU3, UiConstants.dU3);
            base.Controls.Add(this.licenceGroupBox);
            base.Controls.Add(this.saveButton);
            base.Controls.Add(this.logoPictureBox);
            base.Controls.Add(this.keyGroupBox);
            base.Controls.Add(this.closeButton);
            base.Controls.Add(this.deviceGroupBox);
            base.Controls.Add(this.statusLabel);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Location = new Point(UiConstants.eU3, (int) UiConstants.fU3);
            base.MaximizeBox = false;
            base.Name = UiConstants.gU3;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = UiConstants.hU3;
            base.Load += new EventHandler(this.ActivationForm_Load);
            this.deviceGroupBox.ResumeLayout(false);
            this.deviceGroupBox.PerformLayout();
            this.keyGroupBox.ResumeLayout(false);
            this.keyGroupBox.PerformLayout();
            ((ISupportInitialize) this.logoPictureBox).EndInit();
            this.licenceGroupBox.ResumeLayout(false);
            this.licenceGroupBox.PerformLayout();
            base.ResumeLayout(false);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            this.SaveActivationKey();
        }

        private void RefreshLicenceStatus()
        {
            try
            {
                string statusText;
                // The label turns red when LicenceChecker reports an invalid licence and green
                // otherwise. An exception leaves the label unchanged.
                if ((LicenceChecker.IsLicenceValid() == false))
                {
                    statusText = UiConstants.pU3;
                    this.statusLabel.ForeColor = Color.Red;
                }
                else
                {
                    statusText = UiConstants.oU3;
                    this.statusLabel.ForeColor = Color.Green;
                }
                this.statusLabel.Text = statusText;
            }
            catch (Exception)
            {
            }
            try
            {
                // Copies the key column of row 0 of the device record into activationKey. An empty
                // table makes Rows[0] throw, which is swallowed and keeps the previous value.
                DataTable deviceTable = this.deviceDao.getAllDataTable_by_device_SysID();
                try
                {
                    this.activationKey = string.Concat(new object[] { deviceTable.Rows[0][UiConstants.qU3] });
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
            // LicenseState is initialised from the shared PaieCoreGlobal key, not from the value
            // just read from the device table.
            LicenseState.init(PaieCoreGlobal.device_key_activation);
            if ((LicenseState.isVersionEvaluation == false))
            {
                string header = UiConstants.rU3;
                string sou = header + Environment.NewLine;
                // When a limit equals the UiConstants value compared here, a fixed text replaces
                // the number. Otherwise a label followed by the count is shown. The same rule
                // applies to the employee count below.
                if ((LicenseState.nbrSocietes == UiConstants.sU3))
                {
                    sou = sou + UiConstants.tU3;
                }
                else
                {
                    sou = sou + UiConstants.uU3 + LicenseState.nbrSocietes;
                }
                sou = sou + Environment.NewLine + UiConstants.vU3 + Environment.NewLine;
                if ((LicenseState.nbrSalaries == UiConstants.wU3))
                {
                    sou = sou + UiConstants.xU3;
                }
                else 
                {
                    sou = sou + UiConstants.yU3 + LicenseState.nbrSalaries;
                }
                // The licence period is shown from the start date to the end date, each in the
                // current culture's short date format.
                string[] parts = new string[] { sou, Environment.NewLine, UiConstants.zU3, Environment.NewLine, UiConstants.AU3, LicenseState.date_debut_licence.ToShortDateString(), UiConstants.BU3, LicenseState.date_fin_licence.ToShortDateString() };
                sou = string.Concat(parts);
                sou = sou + Environment.NewLine + UiConstants.CU3 + Environment.NewLine;
                this.licenceInfoTextBox.Text = sou ?? UiConstants.DU3;
            }
            else
            {
                // An evaluation licence shows a fixed text instead of the details.
                this.licenceInfoTextBox.Text = UiConstants.EU3;
            }
        }

        private void SaveActivationKey()
        {
            try
            {
                // The trimmed text becomes the shared key right away, before the length check
                // below.
                PaieCoreGlobal.device_key_activation = this.activationKeyTextBox.Text.Trim() ?? UiConstants.FU3;
                this.activationKey = PaieCoreGlobal.device_key_activation;
            }
            catch (Exception)
            {
            }
            // Only a key of at least the configured minimum length is written to the device record
            // and then checked. A shorter key gets a warning and nothing is written to the
            // database.
            if ((this.activationKey.Length >= UiConstants.GU3))
            {
                this.deviceDao.update_device_key_activation(this.activationKey);
                if ((LicenceChecker.IsLicenceValid() == true))
                {
                    Paie.Outils.Fonctions_Dialogues.display_msg_succes(UiConstants.HU3);
                }
                else
                {
                    Paie.Outils.Fonctions_Dialogues.display_msg_Attention(UiConstants.IU3);
                }
            }
            else
            {
                Paie.Outils.Fonctions_Dialogues.display_msg_Attention(UiConstants.JU3);
            }
            // Runs in every branch, so the display always reflects the shared key just set.
            this.RefreshLicenceStatus();
        }

        private void ActivationForm_Load(object sender, EventArgs e)
        {
        }
    }
}
