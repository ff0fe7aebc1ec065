/*
 * Implements the payroll program's login window: it fills a company list from the company DAO,
 * preselects the device's stored default company, and checks the typed user name and password
 * against that company's login rows. A successful check fills the shared session state in
 * PaieCoreGlobal, StartupSettings and TC, retitles whichever MDI parent matches the startup mode,
 * writes a log entry, saves the company as the device default and closes the form. A failed check
 * shows a warning and leaves the form open. Closing without a positive session id, or pressing
 * quit, ends the whole process.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Tools;

using Paie.Outils;
using Paie.personnalisation;
using Paie.societe.dao;
using Paie.statistics;
using Paie.user.dao;

namespace Paie.user.view
{
    /// <summary>
    /// Modal-style login dialog; its outcome is published through static session fields rather than
    /// a return value or DialogResult.
    /// </summary>
    public class Connexion_2018Form : Form
    {
        Button valider_B;
        ComboBox identSociete_Comb;
        TextBox motDePasse_TB, nomUser_TB;
        Label label1;
        Label label2;
        Label labelStatut;
        Button quitter_B;
        PictureBox logo_PB;
        LinkLabel pieceWebLink;
        PictureBox spin1_;

        PictureBox spin_connect;
        PictureBox spin_verify;
        GroupBox groupBox1;

        /// <summary>
        /// Result of the company query; its first table is dataTable1, which backs the company
        /// combo box.
        /// </summary>
        DataSet dataSet1;
        DataTable dataTable1;

        /// <summary>
        /// Device settings rows; only the first row is read, to preselect the default company.
        /// </summary>
        DataSet dataSet2;
        DataTable dataTable2;

        /// <summary>
        /// Login rows matched for the chosen company, user name and password; a non-empty table
        /// means the login succeeded.
        /// </summary>
        DataTable dataTable3;

        /// <summary>
        /// Only one of the two parents is used, chosen by StartupSettings.startupMode; either may
        /// be null.
        /// </summary>
        MDIParent2018 mDIParent;
        MDIParent2020_BRAVETRAPlus mDIParent_2020;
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

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Connexion_2018Form));

            valider_B = new System.Windows.Forms.Button();

            identSociete_Comb = new System.Windows.Forms.ComboBox();
            motDePasse_TB = new System.Windows.Forms.TextBox();
            nomUser_TB = new System.Windows.Forms.TextBox();

            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            labelStatut = new System.Windows.Forms.Label();

            quitter_B = new System.Windows.Forms.Button();
            pieceWebLink = new System.Windows.Forms.LinkLabel();

            groupBox1 = new System.Windows.Forms.GroupBox();

            this.logo_PB = new System.Windows.Forms.PictureBox();
            this.spin1_ = new System.Windows.Forms.PictureBox();
            this.spin_connect = new System.Windows.Forms.PictureBox();
            this.spin_verify = new System.Windows.Forms.PictureBox();
            groupBox1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.logo_PB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin1_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_connect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_verify)).BeginInit();

            this.SuspendLayout();


            // valider_B
            valider_B.BackColor = System.Drawing.Color.White;
            valider_B.Font = new System.Drawing.Font((string)(UiConstants.p06), (float)(UiConstants.q06), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valider_B.Location = new System.Drawing.Point((int)(UiConstants.r06), (int)(UiConstants.s06));
            valider_B.Name = (string)(UiConstants.t06);
            valider_B.Size = new System.Drawing.Size((int)(UiConstants.u06), (int)(UiConstants.v06));
            valider_B.TabIndex = 4;
            valider_B.Text = (string)(UiConstants.w06);
            valider_B.UseVisualStyleBackColor = false;
            valider_B.Click += new System.EventHandler(this.valider_B_Click);

            // identSociete_Comb
            identSociete_Comb.Font = new System.Drawing.Font((string)(UiConstants.x06), (float)(UiConstants.y06), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            identSociete_Comb.FormattingEnabled = true;
            identSociete_Comb.ItemHeight = (int)(UiConstants.z06);
            identSociete_Comb.Location = new System.Drawing.Point((int)(UiConstants.A06), (int)(UiConstants.B06));
            identSociete_Comb.Name = (string)(UiConstants.C06);
            identSociete_Comb.Size = new System.Drawing.Size((int)(UiConstants.D06), (int)(UiConstants.E06));
            identSociete_Comb.TabIndex = 3;
            identSociete_Comb.SelectedIndexChanged += new System.EventHandler(this.identSociete_Comb_SelectedIndexChanged);

            // motDePasse_TB
            motDePasse_TB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            motDePasse_TB.Font = new System.Drawing.Font((string)(UiConstants.F06), (float)(UiConstants.G06), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            motDePasse_TB.Location = new System.Drawing.Point((int)(UiConstants.H06), (int)(UiConstants.I06));
            motDePasse_TB.Name = (string)(UiConstants.J06);
            motDePasse_TB.PasswordChar = (char)(UiConstants.K06);
            motDePasse_TB.Size = new System.Drawing.Size((int)(UiConstants.L06), (int)(UiConstants.M06));
            motDePasse_TB.TabIndex = 2;
            motDePasse_TB.TextChanged += new System.EventHandler(this.motDePasse_TB_TextChanged);

            // nomUser_TB
            nomUser_TB.BackColor = System.Drawing.SystemColors.Window;
            nomUser_TB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            nomUser_TB.Font = new System.Drawing.Font((string)(UiConstants.N06), (float)(UiConstants.O06), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            nomUser_TB.Location = new System.Drawing.Point((int)(UiConstants.P06), (int)(UiConstants.Q06));
            nomUser_TB.MinimumSize = new System.Drawing.Size((int)(UiConstants.R06), (int)(UiConstants.S06));
            nomUser_TB.Name = (string)(UiConstants.T06);
            nomUser_TB.Size = new System.Drawing.Size((int)(UiConstants.U06), (int)(UiConstants.V06));
            nomUser_TB.TabIndex = 0;
            nomUser_TB.TextChanged += new System.EventHandler(this.nomUser_TB_TextChanged);

            // label1
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font((string)(UiConstants.W06), (float)(UiConstants.X06), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.SystemColors.ControlText;
            label1.Location = new System.Drawing.Point((int)(5), (int)(UiConstants.Y06));
            label1.Name = (string)(UiConstants.Z06);
            label1.Size = new System.Drawing.Size((int)(UiConstants.nse), (int)(UiConstants.nsf));
            label1.TabIndex = 4;
            label1.Text = (string)(UiConstants.nsg);

            // label2
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font((string)(UiConstants.nsh), (float)(UiConstants.nsi), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.SystemColors.ControlText;
            label2.Location = new System.Drawing.Point((int)(5), (int)(UiConstants.nsj));
            label2.Name = (string)(UiConstants.nsk);
            label2.Size = new System.Drawing.Size((int)(UiConstants.nsl), (int)(UiConstants.nsm));
            label2.TabIndex = 5;
            label2.Text = (string)(UiConstants.nsn);


            //labelStatut
            labelStatut.AutoSize = true;
            labelStatut.BackColor = System.Drawing.Color.Transparent;
            labelStatut.Font = new System.Drawing.Font((string)(UiConstants.a16), (float)(UiConstants.b16), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelStatut.ForeColor = System.Drawing.SystemColors.ControlText;
            labelStatut.Location = new System.Drawing.Point((int)(5), (int)(UiConstants.c16));
            labelStatut.Name = (string)(UiConstants.d16);
            labelStatut.Size = new System.Drawing.Size((int)(UiConstants.e16), (int)(UiConstants.f16));
            labelStatut.TabIndex = 6;
            labelStatut.Text = (string)(UiConstants.g16);

            //quitter_B
            quitter_B.BackColor = System.Drawing.Color.White;
            quitter_B.Font = new System.Drawing.Font((string)(UiConstants.h16), (float)(UiConstants.i16), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            quitter_B.Location = new System.Drawing.Point((int)(UiConstants.j16), (int)(UiConstants.k16));
            quitter_B.Name = (string)(UiConstants.l16);
            quitter_B.Size = new System.Drawing.Size((int)(UiConstants.m16), (int)(UiConstants.n16));
            quitter_B.TabIndex = 5;
            quitter_B.Text = (string)(UiConstants.o16);
            quitter_B.UseVisualStyleBackColor = false;
            quitter_B.Click += new System.EventHandler(this.quitter_B_Click);

            //pieceWebLink
            pieceWebLink.BackColor = System.Drawing.Color.Transparent;
            pieceWebLink.Location = new System.Drawing.Point((int)(UiConstants.p16), (int)(UiConstants.q16));
            pieceWebLink.Name = (string)(UiConstants.r16);
            pieceWebLink.Size = new System.Drawing.Size((int)(UiConstants.s16), (int)(UiConstants.t16));
            pieceWebLink.TabIndex = ((int)(UiConstants.u16));
            pieceWebLink.TabStop = true;
            pieceWebLink.Tag = ((object)(UiConstants.v16));
            pieceWebLink.Text = (string)(UiConstants.w16);
            pieceWebLink.TextAlign = (ContentAlignment)((int)(UiConstants.x16));
            pieceWebLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.pieceWebLink_LinkClicked);

            //groupBox1
            groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.Controls.Add(this.spin1_);
            groupBox1.Controls.Add(nomUser_TB);
            groupBox1.Controls.Add(this.spin_connect);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(this.spin_verify);
            groupBox1.Controls.Add(identSociete_Comb);
            groupBox1.Controls.Add(pieceWebLink);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(motDePasse_TB);
            groupBox1.Controls.Add(valider_B);
            groupBox1.Controls.Add(quitter_B);
            groupBox1.Controls.Add(labelStatut);

            groupBox1.Location = new System.Drawing.Point(UiConstants.y16, 4);
            groupBox1.Name = (string)(UiConstants.z16);
            groupBox1.Size = new System.Drawing.Size((int)(UiConstants.A16), (int)(UiConstants.B16));
            groupBox1.TabIndex = ((int)(UiConstants.C16));
            groupBox1.TabStop = false;
            groupBox1.Text = (string)(UiConstants.D16);

            // logo_PB
            this.logo_PB.BackColor = System.Drawing.Color.Transparent;
            this.logo_PB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logo_PB.Image = (Paie.Properties.ImageResources.GetImage124());
            this.logo_PB.Location = new System.Drawing.Point(1, 1);
            this.logo_PB.Name = (string)(UiConstants.E16);
            this.logo_PB.Size = new System.Drawing.Size((int)(UiConstants.F16), (int)(UiConstants.G16));
            this.logo_PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logo_PB.TabIndex = ((int)(UiConstants.H16));
            this.logo_PB.TabStop = false;

            // spin1_
            this.spin1_.Cursor = System.Windows.Forms.Cursors.Hand;
            this.spin1_.Image = (Paie.Properties.ImageResources.GetImage149());
            this.spin1_.Location = new System.Drawing.Point((int)(UiConstants.I16), (int)(UiConstants.J16));
            this.spin1_.Name = (string)(UiConstants.K16);
            this.spin1_.Size = new System.Drawing.Size((int)(UiConstants.L16), (int)(UiConstants.M16));
            this.spin1_.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.spin1_.TabIndex = ((int)(UiConstants.N16));
            this.spin1_.TabStop = false;
            this.spin1_.Visible = false;

            // spin_connect
            this.spin_connect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.spin_connect.Image = (Paie.Properties.ImageResources.GetImage128());
            this.spin_connect.Location = new System.Drawing.Point((int)(UiConstants.O16), (int)(UiConstants.P16));
            this.spin_connect.Name = (string)(UiConstants.Q16);
            this.spin_connect.Size = new System.Drawing.Size((int)(UiConstants.R16), (int)(UiConstants.S16));
            this.spin_connect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.spin_connect.TabIndex = ((int)(UiConstants.T16));
            this.spin_connect.TabStop = false;
            this.spin_connect.Visible = false;
            this.spin_connect.Click += new System.EventHandler(this.spin_connect_Click);

            // spin_verify
            this.spin_verify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.spin_verify.Image = (Paie.Properties.ImageResources.GetImage076());
            this.spin_verify.Location = new System.Drawing.Point((int)(UiConstants.U16), (int)(UiConstants.V16));
            this.spin_verify.Name = (string)(UiConstants.W16);
            this.spin_verify.Size = new System.Drawing.Size((int)(UiConstants.X16), (int)(UiConstants.Y16));
            this.spin_verify.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.spin_verify.TabIndex = ((int)(UiConstants.Z16));
            this.spin_verify.TabStop = false;
            this.spin_verify.Visible = false;
            this.spin_verify.Click += new System.EventHandler(this.spin_verify_Click);

            // Connexion_2018Form
            this.AutoScaleDimensions = new System.Drawing.SizeF(UiConstants.nso, UiConstants.nsp);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(UiConstants.nsq, UiConstants.nsr);
            this.Controls.Add(this.logo_PB);
            this.Controls.Add(groupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = (Icon)resources.GetObject(UiConstants.nss);
            this.MaximizeBox = false;
            this.Name = UiConstants.nst;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.Connexion_2018Form_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo_PB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin1_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_connect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_verify)).EndInit();

            this.ResumeLayout(false);

        }
        private IContainer components = null;

        private SocieteDataDao societeDao = new SocieteDataDao();
        private SYS_DEVICE_DAO sys_device_DAO = new SYS_DEVICE_DAO();

        private UserDao userDao = new UserDao();
        private UserDao2 userDao2 = new UserDao2();

        /// <summary>
        /// Either parent may be null; the icon and title updates skip a null parent.
        /// </summary>
        public Connexion_2018Form(MDIParent2018 m2018, MDIParent2020_BRAVETRAPlus m2020)
        {
            try
            {
                // A failure to set the thread culture is swallowed, so the form still opens with
                // the current culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo((string)(UiConstants.nsu));
            }
            catch (Exception ee)
            {

            }
            InitializeComponent();
            mDIParent = m2018;
            mDIParent_2020 = m2020;

            // The icon is copied only when the startup mode matches a parent that is not null;
            // otherwise the icon from resources remains.
            if (StartupSettings.startupMode == (int)(UiConstants.nsv) && mDIParent != null)
            {
                Icon = mDIParent.Icon;
            }
            else
            {
                if (StartupSettings.startupMode == (int)(UiConstants.nsw) && mDIParent_2020 != null)
                {
                    Icon = mDIParent_2020.Icon;
                }
            }


            PersonnaliserButtons.personnaliserButtonEnregistrer(valider_B);
            PersonnaliserButtons.personnaliserButtonFermer(quitter_B);

            valider_B.Text = (string)(UiConstants.nsx);
            quitter_B.Text = (string)(UiConstants.a26);

            valider_B.Enabled = true;
            quitter_B.Enabled = true;

            StartPosition = FormStartPosition.CenterScreen;


            ControlBox = true;

            // The combo must be bound here, before the device default below is applied through
            // SelectedValue, which needs DataSource and ValueMember set.
            remplirChampComboIdentSociete();
            this.KeyPreview = true;

            motDePasse_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyDown);
            this.KeyPreview = true;
            nomUser_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyDown2);

            // Both text boxes now share TabIndex 0.
            motDePasse_TB.TabIndex = 0;

            dataTable2 = sys_device_DAO.getAllDataTable_by_device_SysID();
            if (dataTable2 != null && dataTable2.Rows.Count > 0)
            {
                try
                {
                    // If the stored id matches no company, or the column is missing, the selection
                    // is left unchanged and the error is ignored.
                    identSociete_Comb.SelectedValue = ("" + dataTable2.Rows[0][(string)(UiConstants.b26)]);
                }
                catch (Exception e) { }
            }

            try
            {
                this.TopMost = true;
            }
            catch (Exception e) { }


        }

        /// <summary>
        /// Runs on each key press in the password box. For the key matching c26, it submits the
        /// login unless the normalized user name equals d26; in that case it warns and moves focus
        /// back to the user name.
        /// </summary>
        private void EnterKeyDown(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == UiConstants.c26)
            {

                if (Fonctions_String.getString_toCompare(nomUser_TB.Text).Equals((string)(UiConstants.d26)))
                {
                    Fonctions_Dialogues.display_worning_champsObligatoie((string)(UiConstants.e26));
                    nomUser_TB.Focus();
                }
                else
                {
                    charger_Donees_Connexion2018();
                }
            }

        }
        /// <summary>
        /// Same user-name check for key presses in the user-name box, but on success it only moves
        /// focus to the password box.
        /// </summary>
        private void EnterKeyDown2(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == UiConstants.f26)
            {

                if (Fonctions_String.getString_toCompare(nomUser_TB.Text).Equals((string)(UiConstants.g26)))
                {
                    Fonctions_Dialogues.display_worning_champsObligatoie((string)(UiConstants.h26));
                    nomUser_TB.Focus();
                }
                else
                {
                    motDePasse_TB.Focus();
                }
            }
        }




        /// <summary>
        /// Binds every company row from the DAO; the display and value columns come from i26 and
        /// j26.
        /// </summary>
        private void remplirChampComboIdentSociete()
        {
            dataSet1 = societeDao.GetAllSocietes();
            dataTable1 = dataSet1.Tables[0];

            identSociete_Comb.DataSource = dataTable1;
            identSociete_Comb.DisplayMember = (string)(UiConstants.i26);
            identSociete_Comb.ValueMember = (string)(UiConstants.j26);
            identSociete_Comb.Enabled = true;
        }

        /// <summary>
        /// Performs the login. It needs a selected company row whose trimmed combo text differs
        /// from k26; otherwise it clears the session company to 0 and resets the parent title.
        /// </summary>
        private void charger_Donees_Connexion2018()
        {


            DataRowView selectedRow = (DataRowView)identSociete_Comb.SelectedItem;


            if (selectedRow != null && !identSociete_Comb.Text.Trim().Equals((string)(UiConstants.k26)))
            {
                try
                {
                    // If parsing fails, ident_Societe keeps its earlier value, and that earlier
                    // value is used for the lookup below.
                    PaieCoreGlobal.ident_Societe = int.Parse("" + selectedRow[(string)(UiConstants.l26)]);
                }
                catch (Exception ee)
                {
                    SYS_LOG_Modele.tracerException(ee);
                }

                TC.id_societe = PaieCoreGlobal.ident_Societe;

                // Both fields are trimmed, so leading or trailing spaces in the password are
                // ignored. Rows are looked up by the session's company, user name and password.
                dataTable3 = userDao.getTLogin_by_identSocAndIdent(PaieCoreGlobal.ident_Societe, nomUser_TB.Text.Trim(), motDePasse_TB.Text.Trim()).Tables[0];

                if (dataTable3.Rows.Count > 0)
                {



                    // Only the first matching row is read below, even if the query returns more
                    // than one.
                    PaieCoreGlobal.connOk = true;

                    PaieCoreGlobal.raison_social = "" + selectedRow[(string)(UiConstants.m26)];
                    PaieCoreGlobal.code_Societe = "" + selectedRow[(string)(UiConstants.n26)];

                    if (StartupSettings.startupMode == (int)(UiConstants.o26) && mDIParent != null)
                    {
                        mDIParent.Text = UiConstants.p26 + PaieCoreGlobal.raison_social;
                    }
                    else if (StartupSettings.startupMode == (int)(UiConstants.q26) && mDIParent_2020 != null)
                    {
                        mDIParent_2020.Text = UiConstants.r26 + PaieCoreGlobal.raison_social;
                    }

                    DataRefresher.getNow_toInt();

                    // Each field is read in its own try block, so a missing or unparsable column
                    // is logged and the later fields are still read.
                    try
                    {
                        StartupSettings.sessionId = int.Parse("" + dataTable3.Rows[0][(string)(UiConstants.s26)]);
                    }
                    catch (Exception ssw)
                    {
                        SYS_LOG_Modele.tracerException(ssw);
                    }
                    try
                    {
                        PaieCoreGlobal.user_login = "" + dataTable3.Rows[0][(string)(UiConstants.t26)];
                    }
                    catch (Exception ssw)
                    {
                        SYS_LOG_Modele.tracerException(ssw);
                    }

                    try
                    {
                        PaieCoreGlobal.user_prenom = "" + dataTable3.Rows[0][(string)(UiConstants.u26)];
                    }
                    catch (Exception ssw)
                    {
                        SYS_LOG_Modele.tracerException(ssw);
                    }

                    try
                    {
                        PaieCoreGlobal.user_nom = "" + dataTable3.Rows[0][(string)(UiConstants.v26)];
                    }
                    catch (Exception ssw)
                    {
                        SYS_LOG_Modele.tracerException(ssw);
                    }

                    PaieCoreGlobal.setId_SessionAppBRAVETRAPaie();
                    try
                    {
                        StartupSettings.sessionCount = int.Parse("" + dataTable3.Rows[0][(string)(UiConstants.w26)]);
                    }
                    catch (Exception ww)
                    {
                        SYS_LOG_Modele.tracerException(ww);
                    }



                    // Uses the sessionId set above; if its parse failed, the log entry carries
                    // whatever value sessionId held before.
                    userDao2.InsertLog(StartupSettings.sessionId, PaieCoreGlobal.ident_Societe);
                    InitialiserDefautIdSociete();
                    // Closing raises FormClosed. For example, a row with session id 17 lets the
                    // program continue, while a failed parse that leaves sessionId at 0 ends the
                    // process.
                    this.Close();

                }
                else
                {
                    // The form stays open for another try, and the session fields set by earlier
                    // attempts are not cleared.
                    Fonctions_Dialogues.display_msg_Attention((string)(UiConstants.x26));
                    PaieCoreGlobal.connOk = false;
                }
            }

            else
            {
                MessageBox.Show((string)(UiConstants.y26));
                PaieCoreGlobal.ident_Societe = 0;
                TC.id_societe = PaieCoreGlobal.ident_Societe;
                if (StartupSettings.startupMode == (int)(UiConstants.z26) && mDIParent != null)
                {
                    mDIParent.Text = UiConstants.A26;
                }
                else if (StartupSettings.startupMode == (int)(UiConstants.B26) && mDIParent_2020 != null)
                {
                    mDIParent_2020.Text = UiConstants.C26;
                }
                PaieCoreGlobal.connOk = false;
            }

            TC.id_societe = PaieCoreGlobal.ident_Societe;


        }


        private void valider_B_Click(object sender, EventArgs e)
        {



            charger_Donees_Connexion2018();

        }


        /// <summary>
        /// Saves the logged-in company as the device default, which the constructor reads on the
        /// next start to preselect the combo.
        /// </summary>
        private void InitialiserDefautIdSociete()
        {
            SYS_DEVICE_DAO deviceDao = new SYS_DEVICE_DAO();
            deviceDao.update_id_defaultSociete(PaieCoreGlobal.ident_Societe);
        }




        /// <summary>
        /// Overridden without calling the base method, so subscribers to the FormClosing event are
        /// not notified and closing always goes on to FormClosed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {

        }


        private void pieceWebLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExternalLauncher mm = new ExternalLauncher();
            mm.ouvrirWebBrowser();
        }

        private void spin_verify_Click(object sender, EventArgs e)
        {
            ExternalLauncher mm = new ExternalLauncher();
            mm.ouvrirWebBrowser();
        }

        /// <summary>
        /// Ends the process at once, whether or not a login has succeeded.
        /// </summary>
        private void quitter_B_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Acts as the gate after the dialog closes: any close without a positive session id,
        /// including the title-bar close button, ends the process.
        /// </summary>
        private void Connexion_2018Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!(StartupSettings.sessionId > 0))
            {
                Environment.Exit(0);
            }

        }


        /// <summary>
        /// This icon starts hidden and is never shown here, so this handler runs only if other code
        /// makes it visible.
        /// </summary>
        private void spin_connect_Click(object sender, EventArgs e)
        {
            ExternalLauncher mm = new ExternalLauncher();
            mm.ouvrirPage_Imprimer();
        }

        private void nomUser_TB_TextChanged(object sender, EventArgs e)
        {

        }

        private void motDePasse_TB_TextChanged(object sender, EventArgs e)
        {

        }

        private void identSociete_Comb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
