/*
 * Builds a borderless home panel that shows the company name and logo and offers three large tile
 * buttons and five links, each opening a payroll, employee or report window. Every click handler
 * creates its target form, picks an MDI parent from StartupSettings.startupMode, then calls Show.
 * The company name and logo come from PaieCoreGlobal and are read again on each mouse hover.
 * Hovering also sends the panel behind other windows and ends the process when
 * StartupSettings.sessionId is not positive. Every handler swallows its exceptions without
 * reporting them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using Paie.prints.view;
using Paie.personnel.view;
using Paie.paie.views;
using Paie.traitement.view;
using Paie.Outils;
using Paie.paie.entity;
using Paie.personnalisation;
using Paie.Properties;

namespace Paie
{
    public class BackgroundAccueil2018Form : Form
    {
        private Button B_Continuation;
        private Button B_Salarie;
        private Button B_BulletinPaie;
        private Label lblTitleMenu;
        private LinkLabel lnkAllocationFamiliale;
        private LinkLabel lnkLivrePaie;
        private LinkLabel lnkEffectifSociete;
        private LinkLabel lnkVirementBancaire;
        private PictureBox pbSocieteLogo;
        private LinkLabel lblBordereauCotisation;
        private LinkLabel lblPrevisionnelPoste;
        /// <summary>
        /// The two possible hosts for child windows. Either may be null, and which one is used
        /// depends on StartupSettings.startupMode at click time.
        /// </summary>
        private MDIParent2018 MDIParent2018_;
        private MDIParent2020_BRAVETRAPlus MDIParent2020_BRAVETRAPlus_;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 820x320 surface: three 200x150 tiles in a row at y=60, the logo box
        /// beside them at x=650, and two columns of white links starting at y=230. The title label
        /// and the three tiles share one MouseHover handler. The links and the logo box do not use
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitleMenu = new Label();
            this.B_BulletinPaie = new Button();
            this.B_Salarie = new Button();
            this.B_Continuation = new Button();
            this.lnkAllocationFamiliale = new LinkLabel();
            this.lnkLivrePaie = new LinkLabel();
            this.lnkEffectifSociete = new LinkLabel();
            this.lnkVirementBancaire = new LinkLabel();
            this.pbSocieteLogo = new PictureBox();
            this.lblBordereauCotisation = new LinkLabel();
            this.lblPrevisionnelPoste = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)this.pbSocieteLogo).BeginInit();
            this.SuspendLayout();
            this.lblTitleMenu.BackColor = Color.Transparent;
            this.lblTitleMenu.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic, GraphicsUnit.Point, (byte)0);
            this.lblTitleMenu.ForeColor = Color.White;
            this.lblTitleMenu.Location = new Point(230, 1);
            this.lblTitleMenu.Name = "lblTitleMenu";
            this.lblTitleMenu.Size = new Size(560, 40);
            this.lblTitleMenu.TabIndex = 6;
            this.lblTitleMenu.Text = "Société";
            this.lblTitleMenu.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitleMenu.MouseHover += new EventHandler(BackgroundAccueil2018Form_MouseHover);
            this.B_BulletinPaie.BackColor = Color.White;
            this.B_BulletinPaie.BackgroundImage = (Image)ImageResources.GetImage049();
            this.B_BulletinPaie.BackgroundImageLayout = ImageLayout.Zoom;
            this.B_BulletinPaie.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.B_BulletinPaie.Location = new Point(430, 60);
            this.B_BulletinPaie.Name = "B_BulletinPaie";
            this.B_BulletinPaie.Size = new Size(200, 150);
            this.B_BulletinPaie.TabIndex = 5;
            this.B_BulletinPaie.UseVisualStyleBackColor = false;
            this.B_BulletinPaie.Click += new EventHandler(B_BulletinPaie_Click);
            this.B_BulletinPaie.MouseHover += new EventHandler(BackgroundAccueil2018Form_MouseHover);
            this.B_Salarie.BackColor = Color.White;
            this.B_Salarie.BackgroundImage = (Image)ImageResources.GetImage180();
            this.B_Salarie.BackgroundImageLayout = ImageLayout.Zoom;
            this.B_Salarie.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.B_Salarie.Location = new Point(220, 60);
            this.B_Salarie.Name = "B_Salarie";
            this.B_Salarie.Size = new Size(200, 150);
            this.B_Salarie.TabIndex = 1;
            this.B_Salarie.UseVisualStyleBackColor = false;
            this.B_Salarie.Click += new EventHandler(B_Salarie_Click);
            this.B_Salarie.MouseHover += new EventHandler(BackgroundAccueil2018Form_MouseHover);
            this.B_Continuation.BackColor = Color.White;
            this.B_Continuation.BackgroundImage = (Image)ImageResources.GetImage033();
            this.B_Continuation.BackgroundImageLayout = ImageLayout.Stretch;
            this.B_Continuation.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.B_Continuation.Location = new Point(7, 60);
            this.B_Continuation.Name = "B_Continuation";
            this.B_Continuation.Size = new Size(200, 150);
            this.B_Continuation.TabIndex = 0;
            this.B_Continuation.UseVisualStyleBackColor = false;
            this.B_Continuation.Click += new EventHandler(B_Continuation_Click);
            this.B_Continuation.MouseHover += new EventHandler(BackgroundAccueil2018Form_MouseHover);
            this.lnkAllocationFamiliale.AutoSize = true;
            this.lnkAllocationFamiliale.BackColor = Color.Transparent;
            this.lnkAllocationFamiliale.ForeColor = Color.White;
            this.lnkAllocationFamiliale.ImageAlign = ContentAlignment.MiddleLeft;
            this.lnkAllocationFamiliale.LinkColor = Color.White;
            this.lnkAllocationFamiliale.Location = new Point(10, 230);
            this.lnkAllocationFamiliale.Name = "lnkAllocationFamiliale";
            this.lnkAllocationFamiliale.Size = new Size(107, 13);
            this.lnkAllocationFamiliale.TabIndex = 7;
            this.lnkAllocationFamiliale.TabStop = true;
            this.lnkAllocationFamiliale.Text = "Allocation familiale";
            this.lnkAllocationFamiliale.LinkClicked += new LinkLabelLinkClickedEventHandler(B_AllocationFamiliale_Click);
            this.lnkLivrePaie.AutoSize = true;
            this.lnkLivrePaie.BackColor = Color.Transparent;
            this.lnkLivrePaie.ForeColor = Color.White;
            this.lnkLivrePaie.ImageAlign = ContentAlignment.MiddleLeft;
            this.lnkLivrePaie.LinkColor = Color.White;
            this.lnkLivrePaie.Location = new Point(10, 255);
            this.lnkLivrePaie.Name = "lnkLivrePaie";
            this.lnkLivrePaie.Size = new Size(73, 13);
            this.lnkLivrePaie.TabIndex = 8;
            this.lnkLivrePaie.TabStop = true;
            this.lnkLivrePaie.Text = "Livre de paie";
            this.lnkLivrePaie.LinkClicked += new LinkLabelLinkClickedEventHandler(B_LivrePaie_Click);
            this.lnkEffectifSociete.AutoSize = true;
            this.lnkEffectifSociete.BackColor = Color.Transparent;
            this.lnkEffectifSociete.ForeColor = Color.White;
            this.lnkEffectifSociete.ImageAlign = ContentAlignment.MiddleLeft;
            this.lnkEffectifSociete.LinkColor = Color.White;
            this.lnkEffectifSociete.Location = new Point(10, 280);
            this.lnkEffectifSociete.Name = "lnkEffectifSociete";
            this.lnkEffectifSociete.Size = new Size(112, 13);
            this.lnkEffectifSociete.TabIndex = 9;
            this.lnkEffectifSociete.TabStop = true;
            this.lnkEffectifSociete.Text = "Effectif de la société";
            this.lnkEffectifSociete.LinkClicked += new LinkLabelLinkClickedEventHandler(B_EffectifSociete_Click);
            this.lnkVirementBancaire.AutoSize = true;
            this.lnkVirementBancaire.BackColor = Color.Transparent;
            this.lnkVirementBancaire.ForeColor = Color.White;
            this.lnkVirementBancaire.ImageAlign = ContentAlignment.MiddleLeft;
            this.lnkVirementBancaire.LinkColor = Color.White;
            this.lnkVirementBancaire.Location = new Point(220, 230);
            this.lnkVirementBancaire.Name = "lnkVirementBancaire";
            this.lnkVirementBancaire.Size = new Size(96, 13);
            this.lnkVirementBancaire.TabIndex = 10;
            this.lnkVirementBancaire.TabStop = true;
            this.lnkVirementBancaire.Text = "Virement bancaire";
            this.lnkVirementBancaire.LinkClicked += new LinkLabelLinkClickedEventHandler(B_VirementBancaire_Click);
            this.pbSocieteLogo.BackColor = Color.White;
            this.pbSocieteLogo.BorderStyle = BorderStyle.FixedSingle;
            this.pbSocieteLogo.Location = new Point(650, 60);
            this.pbSocieteLogo.Name = "pbSocieteLogo";
            this.pbSocieteLogo.Size = new Size(150, 150);
            this.pbSocieteLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbSocieteLogo.TabIndex = 11;
            this.pbSocieteLogo.TabStop = false;
            this.pbSocieteLogo.Click += new EventHandler(pbSocieteLogo_Click);
            this.lblBordereauCotisation.AutoSize = true;
            this.lblBordereauCotisation.BackColor = Color.Transparent;
            this.lblBordereauCotisation.ForeColor = Color.White;
            this.lblBordereauCotisation.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblBordereauCotisation.LinkColor = Color.White;
            this.lblBordereauCotisation.Location = new Point(220, 255);
            this.lblBordereauCotisation.Name = "lblBordereauCotisation";
            this.lblBordereauCotisation.Size = new Size(128, 13);
            this.lblBordereauCotisation.TabIndex = 12;
            this.lblBordereauCotisation.TabStop = true;
            this.lblBordereauCotisation.Text = "Bordereau de cotisation";
            this.lblBordereauCotisation.LinkClicked += new LinkLabelLinkClickedEventHandler(lblBordereauCotisation_LinkClicked);
            this.lblPrevisionnelPoste.AutoSize = true;
            this.lblPrevisionnelPoste.BackColor = Color.Transparent;
            this.lblPrevisionnelPoste.ForeColor = Color.White;
            this.lblPrevisionnelPoste.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblPrevisionnelPoste.LinkColor = Color.White;
            this.lblPrevisionnelPoste.Location = new Point(220, 280);
            this.lblPrevisionnelPoste.Name = "lblPrevisionnelPoste";
            this.lblPrevisionnelPoste.Size = new Size(124, 13);
            this.lblPrevisionnelPoste.TabIndex = 13;
            this.lblPrevisionnelPoste.TabStop = true;
            this.lblPrevisionnelPoste.Text = "Prévisionnel par poste";
            this.lblPrevisionnelPoste.LinkClicked += new LinkLabelLinkClickedEventHandler(lblPrevisionnelPoste_LinkClicked);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(820, 320);
            this.Controls.Add(this.lblPrevisionnelPoste);
            this.Controls.Add(this.lblBordereauCotisation);
            this.Controls.Add(this.pbSocieteLogo);
            this.Controls.Add(this.lnkVirementBancaire);
            this.Controls.Add(this.lnkEffectifSociete);
            this.Controls.Add(this.lnkLivrePaie);
            this.Controls.Add(this.lnkAllocationFamiliale);
            this.Controls.Add(this.lblTitleMenu);
            this.Controls.Add(this.B_BulletinPaie);
            this.Controls.Add(this.B_Salarie);
            this.Controls.Add(this.B_Continuation);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackgroundAccueil2018Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Accueil";
            ((System.ComponentModel.ISupportInitialize)this.pbSocieteLogo).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Callers may pass null for whichever host is not in use.
        /// </summary>
        public BackgroundAccueil2018Form(MDIParent2018 MDIParent_2018, MDIParent2020_BRAVETRAPlus MDIParent2020_BRAVETRAPlus)
        {
            // Sets fr-FR as the UI thread's culture before any control is created. If this fails,
            // the error is ignored and the previous culture stays.
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex)
            {

            }

            InitializeComponent();

            // A failure here is swallowed and skips the remaining steps. For example, the title
            // can keep its designer text "Société" and the logo box can keep its designer state.
            try
            {
                MDIParent2018_ = MDIParent_2018;
                MDIParent2020_BRAVETRAPlus_ = MDIParent2020_BRAVETRAPlus;
                this.Icon = PaieCoreGlobal.iconnn;

                Paie.personnalisation.PersonnaliserButtons.personnaliserButtons(B_Continuation);
                Paie.personnalisation.PersonnaliserButtons.personnaliserButtons(B_Salarie);
                Paie.personnalisation.PersonnaliserButtons.personnaliserButtons(B_BulletinPaie);
                // Replaces the designer text with the company name held in PaieCoreGlobal.
                lblTitleMenu.Text = PaieCoreGlobal.raison_social;
                SetLogoSociete();
            }
            catch (Exception ex)
            {
            }


        }


        /// <summary>
        /// Shows the logo from PaieCoreGlobal.logo_img_societe or hides the box. Arrays of 1000
        /// bytes or fewer count as no logo: a 1000-byte array hides the box, while a 1001-byte
        /// array is decoded. Data that cannot be decoded throws in Image.FromStream, and the catch
        /// then hides the box.
        /// </summary>
        private void SetLogoSociete()
        {
            try
            {


                byte[] logo_bytes = PaieCoreGlobal.logo_img_societe;

                if (logo_bytes != null && logo_bytes.Length > 1000)
                {

                    // The stream is left open; Image.FromStream needs its stream to stay open for
                    // as long as the image is in use.
                    MemoryStream ms = new MemoryStream(logo_bytes);

                    if (ms != null)
                    {
                        pbSocieteLogo.Image = Image.FromStream(ms);
                        pbSocieteLogo.Visible = true;
                    }
                    else
                    {
                        pbSocieteLogo.Visible = false;
                    }
                }
                else
                {
                    pbSocieteLogo.Visible = false;
                }

            }
            catch
            {

                // Hiding is guarded a second time so that nothing escapes this method.
                try
                {
                    pbSocieteLogo.Visible = false;
                }
                catch
                {
                }
            }

        }


        /// <summary>
        /// The leftmost tile opens PaieForm with a null argument.
        /// </summary>
        private void B_Continuation_Click(object sender, EventArgs e)
        {
            try
            {
                //bulletin paie
                PaieForm paie_form = new PaieForm(null);
                // Mode 1 docks the form in the 2018 host and mode 2 in the 2020 host. If the
                // matching host is null or the mode has any other value, MdiParent stays unset and
                // the form opens as a separate top-level window. Every handler below repeats this
                // rule.
                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    paie_form.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    paie_form.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }
                paie_form.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on hover over the title or any tile. It reads the company name again and pushes
        /// this panel behind its sibling windows. It also checks the session: a sessionId of 0 or
        /// less terminates the whole process with exit code 0.
        /// </summary>
        private void BackgroundAccueil2018Form_MouseHover(object sender, EventArgs e)
        {
            try
            {
                lblTitleMenu.Text = PaieCoreGlobal.raison_social;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.SendToBack();


                if (StartupSettings.sessionId <= 0)
                {
                    // Environment.Exit ends the process at once, without the normal closing events
                    // of any open forms.
                    System.Environment.Exit(0);
                }
            }
            catch
            {
            }

            // The logo reload has its own try so that a failure in the block above does not skip
            // it.
            try
            {
                SetLogoSociete();
            }
            catch (Exception ex)
            {
            }


        }

        /// <summary>
        /// salarie
        /// </summary>
        private void B_Salarie_Click(object sender, EventArgs e)
        {
            // Opens the employee list with true and false as its two search flags, recherche_actif
            // and recherche_ancien.
            try
            {
                bool recherche_actif = true;
                bool recherche_ancien = false;
                PersonneListForm2 list = new PersonneListForm2(recherche_actif, recherche_ancien);
                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    list.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    list.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }
                list.Show();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Bulletin de paie
        /// </summary>
        private void B_BulletinPaie_Click(object sender, EventArgs e)
        {
            // Opens the list form in PaieCoreGlobal.PAIE mode; clicking the logo box opens the
            // same form with BULLETIN_DE_PAIE instead.
            try
            {
                //bulletin paie
                Paie.paie.views.ListForm list = new Paie.paie.views.ListForm(PaieCoreGlobal.PAIE);
                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    list.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    list.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }

                list.Show();
            }
            catch
            {

            }
        }


        /// <summary>
        /// Allocation familial Etat
        /// </summary>
        private void B_AllocationFamiliale_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // The window title follows the menu recorded in PaieCoreGlobal.sidMbtn and falls back
            // to "Etat". titre is always set to the family-allowance report. For example, when
            // sidMbtn equals VIREMENT_BANCAIRE_MENU, the window takes the bank-transfer title
            // while titre still names the allowance report.
            try
            {

                SelectPerDepMatrForm lform = new SelectPerDepMatrForm();

                if (PaieCoreGlobal.sidMbtn == PaieCoreGlobal.VIREMENT_BANCAIRE_MENU)
                {
                    lform.title_Form = Paie.prints.view.PaieEtatsFrm.ETAT_VIREMENT_BANCAIRE;
                }
                else if (PaieCoreGlobal.sidMbtn == PaieCoreGlobal.ALLOCATION_FAMILIALE_MENU)
                {
                    lform.title_Form = Paie.prints.view.PaieEtatsFrm.ETAT_ALLOCATION_FAM;
                }
                else if (PaieCoreGlobal.sidMbtn == PaieCoreGlobal.AV_SUR_SALAIRE_MENU)
                {
                    lform.title_Form = Paie.prints.view.PaieEtatsFrm.ETAT_AVANCE_SUR_SAL;
                }
                else
                {
                    lform.title_Form = "Etat";
                }

                lform.titre = Paie.prints.view.PaieEtatsFrm.ETAT_ALLOCATION_FAM;

                // The selector receives the current exercise (eact) and period (idpa). Both ids
                // and both titles are assigned before load_combos is called.
                lform.id_propriete = PaieCoreGlobal.eact;
                lform.id_depart = PaieCoreGlobal.idpa;

                lform.load_combos();

                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    lform.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    lform.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }

                lform.Show();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Livre de paie
        /// </summary>
        private void B_LivrePaie_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the same selector as the other report links, with both titles set to the
            // payroll ledger report.
            try
            {
                SelectPerDepMatrForm lform = new SelectPerDepMatrForm();

                lform.title_Form = PaieEtatsFrm.ETAT_LIVRE_PAIE;

                lform.titre = PaieEtatsFrm.ETAT_LIVRE_PAIE;

                lform.id_propriete = PaieCoreGlobal.eact;
                lform.id_depart = PaieCoreGlobal.idpa;

                lform.load_combos();

                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    lform.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    lform.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }

                lform.Show();

            }
            catch
            {
            }

        }


        /// <summary>
        /// Effectif de societe
        /// </summary>
        private void B_EffectifSociete_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {

                // Opens the statistics form with the integer arguments 0 and 1.
                System.Int32 r1 = 0;

                System.Int32 r2 = 1;

                EtatStatistiqueForm lform = new EtatStatistiqueForm(r1, r2);

                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    lform.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    lform.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }

                lform.Show();
            }
            catch (Exception)
            {
            }
        }

        private void B_VirementBancaire_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {

            try
            {
                // The bank-transfer constant feeds title_Form and its _2 variant feeds titre.
                SelectPerDepMatrForm lform = new SelectPerDepMatrForm();

                lform.title_Form = Paie.prints.view.PaieEtatsFrm.ETAT_VIREMENT_BANCAIRE;

                lform.titre = Paie.prints.view.PaieEtatsFrm.ETAT_VIREMENT_BANCAIRE_2;

                lform.id_propriete = PaieCoreGlobal.eact;
                lform.id_depart = PaieCoreGlobal.idpa;

                lform.load_combos();

                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    lform.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    lform.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }

                lform.Show();

            }
            catch
            {
            }


        }


        /// <summary>
        /// Bulletin de paie
        /// </summary>
        private void pbSocieteLogo_Click(object sender, System.EventArgs e)
        {
            // Clicking the logo opens the list form in BULLETIN_DE_PAIE mode, unlike the payslip
            // tile, which passes PAIE.
            try
            {
                //bulletin paie
                Paie.paie.views.ListForm list = new Paie.paie.views.ListForm(PaieCoreGlobal.BULLETIN_DE_PAIE);
                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    list.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    list.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }
                list.Show();
            }
            catch
            {

            }
        }

        private void lblBordereauCotisation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Contribution-slip report: the constant feeds title_Form and its _2 variant feeds
            // titre.
            try
            {
                SelectPerDepMatrForm lform = new SelectPerDepMatrForm();

                lform.title_Form = PaieEtatsFrm.ETAT_BORDEREAU_COTISATION;

                lform.titre = PaieEtatsFrm.ETAT_BORDEREAU_COTISATION_2;

                lform.id_propriete = PaieCoreGlobal.eact;
                lform.id_depart = PaieCoreGlobal.idpa;

                lform.load_combos();

                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    lform.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    lform.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }
                lform.Show();
            }
            catch
            {
            }

        }

        private void lblPrevisionnelPoste_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Forecast-by-post report, built the same way as the other selector links.
            try
            {
                SelectPerDepMatrForm lform = new SelectPerDepMatrForm();

                lform.title_Form = Paie.prints.view.PaieEtatsFrm.ETAT_PREV_POSTE_PAIE;

                lform.titre = Paie.prints.view.PaieEtatsFrm.ETAT_PREV_POSTE_PAIE_2;

                lform.id_propriete = PaieCoreGlobal.eact;
                lform.id_depart = PaieCoreGlobal.idpa;

                lform.load_combos();

                if (StartupSettings.startupMode == 1 && MDIParent2018_ != null)
                {
                    lform.MdiParent = MDIParent2018_;
                }
                else if (StartupSettings.startupMode == 2 && MDIParent2020_BRAVETRAPlus_ != null)
                {
                    lform.MdiParent = MDIParent2020_BRAVETRAPlus_;
                }

                lform.Show();
            }
            catch
            {
            }

        }
    }
}
