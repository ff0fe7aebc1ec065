 /*
  * Lets the user pick a source and a target société and copy chosen groups of settings from one to
  * the other through OutilsDataAccess. The constructor fills both combos from SocieteDataDao,
  * preselects the codes it receives and ticks the default boxes. CopyParams then reads the two
  * selected CODSOC values and runs one DAO copy call per ticked box, in a fixed order.
  * CheckRnfAtMp drives a dependent set of DSN boxes through its CheckedChanged handler, enabling
  * and ticking them together or disabling and clearing them together.
  */
 using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.Outils.dao;
using Paie.societe.dao;
using Paie.personnalisation;

namespace Paie.Outils.view
{
    public class CopierParamsSocForm : Form
    {
        // Windows Form Designer generated code

        IContainer components = null;

        /// <summary>
        /// Releases the designer container only when called through Dispose(), not from the
        /// finalizer, then lets Form release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires button1, button2 and CheckRnfAtMp's
        /// CheckedChanged. Because the handler is attached here, any Checked change made after this
        /// call raises it. groupBox3 spans y=472 to y=725 and covers the buttons' row at y=500;
        /// button1.BringToFront keeps Copier drawn above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.societeCombo = new System.Windows.Forms.ComboBox();
            this.societeCombo2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.codeCodeReference = new System.Windows.Forms.CheckBox();
            this.TauxAccidentTravail = new System.Windows.Forms.CheckBox();
            this.tauxCotisationFParGroupe = new System.Windows.Forms.CheckBox();
            this.tauxCotisationFamille = new System.Windows.Forms.CheckBox();
            this.contratAssurance = new System.Windows.Forms.CheckBox();
            this.assureurSantePROS = new System.Windows.Forms.CheckBox();
            this.InstitutionRetraite = new System.Windows.Forms.CheckBox();
            this.GeneralAgirc = new System.Windows.Forms.CheckBox();
            this.cheminApolllo = new System.Windows.Forms.CheckBox();
            this.cheminPageReference = new System.Windows.Forms.CheckBox();
            this.checkCodeUrssaf = new System.Windows.Forms.CheckBox();
            this.CodeNAF = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CheckRnfAtMp = new System.Windows.Forms.CheckBox();
            this.entrepriseDsnRejet = new System.Windows.Forms.CheckBox();
            this.etablissementDsnRejet = new System.Windows.Forms.CheckBox();
            this.modeDeRglDSNManage = new System.Windows.Forms.CheckBox();
            this.typeContratManage = new System.Windows.Forms.CheckBox();
            this.paramsSalariejobManag = new System.Windows.Forms.CheckBox();
            this.paramsSalariejobVSAG = new System.Windows.Forms.CheckBox();
            this.checkDelXferSocToSoclventil = new System.Windows.Forms.CheckBox();
            this.TypeDeTR = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.codeRaison = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(17, 500);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(223, 36);
            this.button1.TabIndex = 0;
            this.button1.Text = "Copier";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // societeCombo
            // 
            this.societeCombo.FormattingEnabled = true;
            this.societeCombo.Location = new System.Drawing.Point(128, 46);
            this.societeCombo.Name = "societeCombo";
            this.societeCombo.Size = new System.Drawing.Size(367, 21);
            this.societeCombo.TabIndex = 1;
            // 
            // societeCombo2
            // 
            this.societeCombo2.FormattingEnabled = true;
            this.societeCombo2.Location = new System.Drawing.Point(128, 75);
            this.societeCombo2.Name = "societeCombo2";
            this.societeCombo2.Size = new System.Drawing.Size(367, 21);
            this.societeCombo2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Depuis Société N° :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Vers Société N :";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.societeCombo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.societeCombo2);
            this.groupBox1.Location = new System.Drawing.Point(17, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(530, 113);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Societé";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.codeCodeReference);
            this.groupBox2.Controls.Add(this.checkCodeUrssaf);
            this.groupBox2.Controls.Add(this.CodeNAF);
            this.groupBox2.Controls.Add(this.InstitutionRetraite);
            this.groupBox2.Controls.Add(this.GeneralAgirc);
            this.groupBox2.Controls.Add(this.cheminPageReference);
            this.groupBox2.Controls.Add(this.cheminApolllo);
            this.groupBox2.Controls.Add(this.tauxCotisationFParGroupe);
            this.groupBox2.Controls.Add(this.tauxCotisationFamille);
            this.groupBox2.Controls.Add(this.contratAssurance);
            this.groupBox2.Controls.Add(this.assureurSantePROS);
            this.groupBox2.Controls.Add(this.TauxAccidentTravail);
            this.groupBox2.Location = new System.Drawing.Point(17, 143);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(354, 322);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Codes Références";
            // 
            // codeCodeReference
            // 
            this.codeCodeReference.AutoSize = true;
            this.codeCodeReference.Location = new System.Drawing.Point(6, 19);
            this.codeCodeReference.Name = "codeCodeReference";
            this.codeCodeReference.Size = new System.Drawing.Size(125, 17);
            this.codeCodeReference.TabIndex = 6;
            this.codeCodeReference.Text = "Codes Références";
            this.codeCodeReference.UseVisualStyleBackColor = true;
            // 
            // TauxAccidentTravail
            // 
            this.TauxAccidentTravail.AutoSize = true;
            this.TauxAccidentTravail.Location = new System.Drawing.Point(6, 248);
            this.TauxAccidentTravail.Name = "TauxAccidentTravail";
            this.TauxAccidentTravail.Size = new System.Drawing.Size(123, 17);
            this.TauxAccidentTravail.TabIndex = 4;
            this.TauxAccidentTravail.Text = "Taux Accident Travail";
            this.TauxAccidentTravail.UseVisualStyleBackColor = true;
            // 
            // tauxCotisationFParGroupe
            // 
            this.tauxCotisationFParGroupe.AutoSize = true;
            this.tauxCotisationFParGroupe.Location = new System.Drawing.Point(6, 294);
            this.tauxCotisationFParGroupe.Name = "tauxCotisationFParGroupe";
            this.tauxCotisationFParGroupe.Size = new System.Drawing.Size(159, 17);
            this.tauxCotisationFParGroupe.TabIndex = 22;
            this.tauxCotisationFParGroupe.Text = "Taux Cotisation F PR Groupe";
            this.tauxCotisationFParGroupe.UseVisualStyleBackColor = true;
            // 
            // tauxCotisationFamille
            // 
            this.tauxCotisationFamille.AutoSize = true;
            this.tauxCotisationFamille.Location = new System.Drawing.Point(6, 271);
            this.tauxCotisationFamille.Name = "tauxCotisationFamille";
            this.tauxCotisationFamille.Size = new System.Drawing.Size(128, 17);
            this.tauxCotisationFamille.TabIndex = 7;
            this.tauxCotisationFamille.Text = "Taux Cotisation Famille";
            this.tauxCotisationFamille.UseVisualStyleBackColor = true;
            // 
            // contratAssurance
            // 
            this.contratAssurance.AutoSize = true;
            this.contratAssurance.Location = new System.Drawing.Point(6, 202);
            this.contratAssurance.Name = "contratAssurance";
            this.contratAssurance.Size = new System.Drawing.Size(111, 17);
            this.contratAssurance.TabIndex = 6;
            this.contratAssurance.Text = "Contrat Assurance";
            this.contratAssurance.UseVisualStyleBackColor = true;
            // 
            // assureurSantePROS
            // 
            this.assureurSantePROS.AutoSize = true;
            this.assureurSantePROS.Location = new System.Drawing.Point(6, 157);
            this.assureurSantePROS.Name = "assureurSantePROS";
            this.assureurSantePROS.Size = new System.Drawing.Size(110, 17);
            this.assureurSantePROS.TabIndex = 5;
            this.assureurSantePROS.Text = "Assureur Santé PR";
            this.assureurSantePROS.UseVisualStyleBackColor = true;
            // 
            // InstitutionRetraite
            // 
            this.InstitutionRetraite.AutoSize = true;
            this.InstitutionRetraite.Location = new System.Drawing.Point(6, 84);
            this.InstitutionRetraite.Name = "InstitutionRetraite";
            this.InstitutionRetraite.Size = new System.Drawing.Size(120, 17);
            this.InstitutionRetraite.TabIndex = 17;
            this.InstitutionRetraite.Text = "Institution Retraite";
            this.InstitutionRetraite.UseVisualStyleBackColor = true;
            // 
            // GeneralAgirc
            // 
            this.GeneralAgirc.AutoSize = true;
            this.GeneralAgirc.Location = new System.Drawing.Point(6, 110);
            this.GeneralAgirc.Name = "GeneralAgirc";
            this.GeneralAgirc.Size = new System.Drawing.Size(91, 17);
            this.GeneralAgirc.TabIndex = 16;
            this.GeneralAgirc.Text = "Général Agirc";
            this.GeneralAgirc.UseVisualStyleBackColor = true;
            // 
            // cheminApolllo
            // 
            this.cheminApolllo.AutoSize = true;
            this.cheminApolllo.Location = new System.Drawing.Point(6, 133);
            this.cheminApolllo.Name = "cheminApolllo";
            this.cheminApolllo.Size = new System.Drawing.Size(274, 17);
            this.cheminApolllo.TabIndex = 15;
            this.cheminApolllo.Text = "Mise à jour des données chemin Apolllo (CheminRep)";
            this.cheminApolllo.UseVisualStyleBackColor = true;
            // 
            // cheminPageReference
            // 
            this.cheminPageReference.AutoSize = true;
            this.cheminPageReference.Location = new System.Drawing.Point(6, 38);
            this.cheminPageReference.Name = "cheminPageReference";
            this.cheminPageReference.Size = new System.Drawing.Size(186, 17);
            this.cheminPageReference.TabIndex = 13;
            this.cheminPageReference.Text = "Mise à jour des données chemin \rPaie";
            this.cheminPageReference.UseVisualStyleBackColor = true;
            // 
            // checkCodeUrssaf
            // 
            this.checkCodeUrssaf.AutoSize = true;
            this.checkCodeUrssaf.Location = new System.Drawing.Point(6, 61);
            this.checkCodeUrssaf.Name = "checkCodeUrssaf";
            this.checkCodeUrssaf.Size = new System.Drawing.Size(263, 17);
            this.checkCodeUrssaf.TabIndex = 12;
            this.checkCodeUrssaf.Text = "Mise à jour des données Code Urssaf (codeURSSAF)";
            this.checkCodeUrssaf.UseVisualStyleBackColor = true;
            // 
            // CodeNAF
            // 
            this.CodeNAF.AutoSize = true;
            this.CodeNAF.Location = new System.Drawing.Point(162, 225);
            this.CodeNAF.Name = "CodeNAF";
            this.CodeNAF.Size = new System.Drawing.Size(76, 17);
            this.CodeNAF.TabIndex = 9;
            this.CodeNAF.Text = "Code NAF";
            this.CodeNAF.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.codeRaison);
            this.groupBox3.Controls.Add(this.TypeDeTR);
            this.groupBox3.Controls.Add(this.CheckRnfAtMp);
            this.groupBox3.Controls.Add(this.checkDelXferSocToSoclventil);
            this.groupBox3.Controls.Add(this.paramsSalariejobVSAG);
            this.groupBox3.Controls.Add(this.paramsSalariejobManag);
            this.groupBox3.Controls.Add(this.typeContratManage);
            this.groupBox3.Controls.Add(this.modeDeRglDSNManage);
            this.groupBox3.Controls.Add(this.etablissementDsnRejet);
            this.groupBox3.Controls.Add(this.entrepriseDsnRejet);
            this.groupBox3.Location = new System.Drawing.Point(17, 472);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(354, 253);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Salarie";
            // 
            // CheckRnfAtMp
            // 
            this.CheckRnfAtMp.AutoSize = true;
            this.CheckRnfAtMp.Location = new System.Drawing.Point(6, 19);
            this.CheckRnfAtMp.Name = "CheckRnfAtMp";
            this.CheckRnfAtMp.Size = new System.Drawing.Size(304, 17);
            this.CheckRnfAtMp.TabIndex = 28;
            this.CheckRnfAtMp.Text = "Mise à jours des données du RNF Accidents du Travail\rMaladies Profesionnels";
            this.CheckRnfAtMp.UseVisualStyleBackColor = true;
            this.CheckRnfAtMp.CheckedChanged += new System.EventHandler(this.checkRnfAtMp_CheckedChanged);
            // 
            // entrepriseDsnRejet
            // 
            this.entrepriseDsnRejet.AutoSize = true;
            this.entrepriseDsnRejet.Location = new System.Drawing.Point(6, 253);
            this.entrepriseDsnRejet.Name = "entrepriseDsnRejet";
            this.entrepriseDsnRejet.Size = new System.Drawing.Size(167, 17);
            this.entrepriseDsnRejet.TabIndex = 27;
            this.entrepriseDsnRejet.Text = "Mise à jour des données Rejet";
            this.entrepriseDsnRejet.UseVisualStyleBackColor = true;
            // 
            // etablissementDsnRejet
            // 
            this.etablissementDsnRejet.AutoSize = true;
            this.etablissementDsnRejet.Location = new System.Drawing.Point(6, 230);
            this.etablissementDsnRejet.Name = "etablissementDsnRejet";
            this.etablissementDsnRejet.Size = new System.Drawing.Size(167, 17);
            this.etablissementDsnRejet.TabIndex = 26;
            this.etablissementDsnRejet.Text = "Mise à jour des données Rejet";
            this.etablissementDsnRejet.UseVisualStyleBackColor = true;
            // 
            // modeDeRglDSNManage
            // 
            this.modeDeRglDSNManage.AutoSize = true;
            this.modeDeRglDSNManage.Location = new System.Drawing.Point(6, 207);
            this.modeDeRglDSNManage.Name = "modeDeRglDSNManage";
            this.modeDeRglDSNManage.Size = new System.Drawing.Size(179, 17);
            this.modeDeRglDSNManage.TabIndex = 25;
            this.modeDeRglDSNManage.Text = "Mise à jour des données Famille";
            this.modeDeRglDSNManage.UseVisualStyleBackColor = true;
            // 
            // typeContratManage
            // 
            this.typeContratManage.AutoSize = true;
            this.typeContratManage.Location = new System.Drawing.Point(6, 134);
            this.typeContratManage.Name = "typeContratManage";
            this.typeContratManage.Size = new System.Drawing.Size(179, 17);
            this.typeContratManage.TabIndex = 21;
            this.typeContratManage.Text = "Mise à jour des données Famille";
            this.typeContratManage.UseVisualStyleBackColor = true;
            // 
            // paramsSalariejobManag
            // 
            this.paramsSalariejobManag.AutoSize = true;
            this.paramsSalariejobManag.Location = new System.Drawing.Point(6, 184);
            this.paramsSalariejobManag.Name = "paramsSalariejobManag";
            this.paramsSalariejobManag.Size = new System.Drawing.Size(179, 17);
            this.paramsSalariejobManag.TabIndex = 23;
            this.paramsSalariejobManag.Text = "Mise à jour des données Famille";
            this.paramsSalariejobManag.UseVisualStyleBackColor = true;
            // 
            // paramsSalariejobVSAG
            // 
            this.paramsSalariejobVSAG.AutoSize = true;
            this.paramsSalariejobVSAG.Location = new System.Drawing.Point(6, 161);
            this.paramsSalariejobVSAG.Name = "paramsSalariejobVSAG";
            this.paramsSalariejobVSAG.Size = new System.Drawing.Size(179, 17);
            this.paramsSalariejobVSAG.TabIndex = 22;
            this.paramsSalariejobVSAG.Text = "Mise à jour des données Famille";
            this.paramsSalariejobVSAG.UseVisualStyleBackColor = true;
            // 
            // checkDelXferSocToSoclventil
            // 
            this.checkDelXferSocToSoclventil.AutoSize = true;
            this.checkDelXferSocToSoclventil.Location = new System.Drawing.Point(6, 226);
            this.checkDelXferSocToSoclventil.Name = "checkDelXferSocToSoclventil";
            this.checkDelXferSocToSoclventil.Size = new System.Drawing.Size(179, 17);
            this.checkDelXferSocToSoclventil.TabIndex = 20;
            this.checkDelXferSocToSoclventil.Text = "Mise à jour des données Famille";
            this.checkDelXferSocToSoclventil.UseVisualStyleBackColor = true;
            // 
            // TypeDeTR
            // 
            this.TypeDeTR.AutoSize = true;
            this.TypeDeTR.Location = new System.Drawing.Point(6, 226);
            this.TypeDeTR.Name = "TypeDeTR";
            this.TypeDeTR.Size = new System.Drawing.Size(179, 17);
            this.TypeDeTR.TabIndex = 24;
            this.TypeDeTR.Text = "Mise à jour des données type TR";
            this.TypeDeTR.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(245, 500);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(300, 36);
            this.button2.TabIndex = 8;
            this.button2.Text = "Annuler";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // codeRaison
            // 
            this.codeRaison.AutoSize = true;
            this.codeRaison.Location = new System.Drawing.Point(6, 95);
            this.codeRaison.Name = "codeRaison";
            this.codeRaison.Size = new System.Drawing.Size(95, 17);
            this.codeRaison.TabIndex = 30;
            this.codeRaison.Text = "Mise a Jour RG";
            this.codeRaison.UseVisualStyleBackColor = true;
            // 
            // CopierParamsSocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 730);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.button1.BringToFront();
            this.MaximizeBox = false;
            this.Name = "CopierParamsSocForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Copier les paramétrages d\'une société";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private Button button1;
        private ComboBox societeCombo;
        private ComboBox societeCombo2;
        private Label label1;
        private Label label2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private CheckBox CodeNAF;
        private CheckBox checkCodeUrssaf;
        private CheckBox cheminPageReference;
        private CheckBox cheminApolllo;
        private CheckBox GeneralAgirc;
        private CheckBox InstitutionRetraite;
        private CheckBox assureurSantePROS;
        private CheckBox contratAssurance;
        private CheckBox tauxCotisationFParGroupe;
        private CheckBox tauxCotisationFamille;
        private CheckBox TauxAccidentTravail;
        private DataSet ds2;
        private DataTable societeTable;
        private DataSet ds;
        private DataTable societeTable1;
        private SocieteDataDao daoSociete = new SocieteDataDao();
        private OutilsDataAccess daoAide = new OutilsDataAccess();
        /// <summary>
        /// Source and target société codes, where 0 means none chosen. They start from the
        /// constructor arguments and are overwritten by CopyParams from the combos.
        /// </summary>
        private int codeSociete = 0;
        private int codeSociete2 = 0;
        private CheckBox typeContratManage;
        private CheckBox modeDeRglDSNManage;
        private CheckBox etablissementDsnRejet;
        private CheckBox entrepriseDsnRejet;
        private CheckBox CheckRnfAtMp;
        private CheckBox checkDelXferSocToSoclventil;
        private CheckBox paramsSalariejobVSAG;
        private CheckBox paramsSalariejobManag;
        private CheckBox TypeDeTR;
        private Button button2;
        private CheckBox codeCodeReference;
        private CheckBox codeRaison;

        /// <summary>
        /// Order matters here: the controls must exist before Load_Soc binds them. initCheckBox
        /// must run after InitializeComponent has wired CheckRnfAtMp's handler, so that ticking it
        /// also ticks the dependent DSN boxes.
        /// </summary>
        public CopierParamsSocForm(int codeSoc, int codeSoc2)
        {

            codeSociete = codeSoc;
            codeSociete2 = codeSoc2;
            InitializeComponent();
            Load_Soc();
            initCheckBox();
            // Applies the shared look to the form and both buttons once all controls exist.
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
            PersonnaliserButtons.personnaliserButtons(button1);
            PersonnaliserButtons.personnaliserButtons(button2);

            // When StartupSettings.isDirty is set, the Copier button is hidden and only Annuler
            // remains, so no copy can be started from this form.
            if (StartupSettings.isDirty)
            {
                button1.Visible = false;
            }


        }

        private void Load_Soc()
        {
            try
            {
                // Both combos show NOMCOURT and carry CODSOC as their value. A failure while
                // loading is logged, the combos may stay unbound, and the preselection below still
                // runs.
                ds2 = daoSociete.GetSocietesPaged();
                societeTable = ds2.Tables[0];
                societeCombo.DataSource = societeTable;
                societeCombo.DisplayMember = "NOMCOURT";
                societeCombo.ValueMember = "CODSOC";
                societeCombo.Enabled = true;

                // Each combo gets its own DataSet and table. Binding both combos to one table
                // would give them one shared currency manager, so picking a société in one would
                // move the other.
                ds = daoSociete.GetSocietesPaged();
                societeTable1 = ds.Tables[0];
                societeCombo2.DataSource = societeTable1;
                societeCombo2.DisplayMember = "NOMCOURT";
                societeCombo2.ValueMember = "CODSOC";
                societeCombo2.Enabled = true;

            }
            catch (Exception ex)
            {
                SYS_LOG_Modele.tracerException(ex);
            }

            // A code of 0 or less leaves the combo as binding left it, and any exception while
            // preselecting is ignored so the form still opens. Example: codeSoc 12 with codeSoc2 0
            // preselects 12 as the source and leaves the target untouched.
            if (codeSociete > 0)
            {
                try
                {
                    societeCombo.SelectedValue = codeSociete;
                }
                catch (Exception)
                {
                }
            }

            if (codeSociete2 > 0)
            {
                try
                {
                    societeCombo2.SelectedValue = codeSociete2;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sets the default ticks, and tauxCotisationFParGroupe is the only box this method leaves
        /// unticked. Ticking CheckRnfAtMp changes it from unticked to ticked, which raises
        /// checkRnfAtMp_CheckedChanged. That handler also enables and ticks the DSN boxes and ticks
        /// codeRaison.
        /// </summary>
        private void initCheckBox()
        {
            codeCodeReference.Checked = true;
            TauxAccidentTravail.Checked = true;
            assureurSantePROS.Checked = true;
            contratAssurance.Checked = true;
            tauxCotisationFamille.Checked = true;
            tauxCotisationFParGroupe.Checked = false;
            cheminApolllo.Checked = true;
            cheminPageReference.Checked = true;
            InstitutionRetraite.Checked = true;
            GeneralAgirc.Checked = true;
            CheckRnfAtMp.Checked = true;
            checkCodeUrssaf.Checked = true;
            CodeNAF.Checked = true;
        }

        /// <summary>
        /// The Copier button always passes false, so the end-of-copy message is shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            bool confirme = false;
            CopyParams(confirme);
        }

        /// <summary>
        /// Re-reads both codes from the combos rather than relying on the constructor values. No
        /// selection, or the "[Séléctionnez une Société]" entry, sets the code to 0. A CODSOC that
        /// fails to parse is logged, and the code keeps its previous value.
        /// </summary>
        internal void CopyParams(bool confirme)
        {
            DataRowView drwRef = (DataRowView)societeCombo.SelectedItem;
            if ((drwRef != null) && (!societeCombo.Text.Trim().Equals("[Séléctionnez une Société]")))
            {
                try
                {
                    codeSociete = int.Parse(drwRef["CODSOC"] + "");
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
            }
            else
            {
                codeSociete = 0;
            }

            DataRowView drwRef2 = (DataRowView)societeCombo2.SelectedItem;
            if ((drwRef2 != null) && (!societeCombo2.Text.Trim().Equals("[Séléctionnez une Société]")))
            {
                try
                {
                    codeSociete2 = int.Parse(drwRef2["CODSOC"] + "");
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
            }
            else
            {
                codeSociete2 = 0;
            }

            // Copies only between two different, positive codes. Otherwise nothing is copied, no
            // message appears and the form stays open. Example: source 12 with target 12, or with
            // target 0, skips the whole block. Each ticked box runs its DAO call in the order
            // written here, passing the source code first and the target code second.
            if ((codeSociete != codeSociete2) && (codeSociete > 0) && (codeSociete2 > 0))
            {
                if (codeCodeReference.Checked == true)
                {
                    daoAide.copieCodeReference(codeSociete, codeSociete2);
                }

                if (codeRaison.Checked == true)
                {
                    daoAide.copieCodeMotifRg(codeSociete, codeSociete2);
                }

                if (TauxAccidentTravail.Checked == true)
                {
                    daoAide.copieAccidentDeTravail(codeSociete, codeSociete2);
                }

                if (contratAssurance.Checked == true)
                {
                    daoAide.copieContratAssurance(codeSociete, codeSociete2);
                }

                if (assureurSantePROS.Checked == true)
                {
                    daoAide.copieOrganismeSocial(codeSociete, codeSociete2);
                }

                if (tauxCotisationFamille.Checked == true)
                {
                    daoAide.copieRegroupement(codeSociete, codeSociete2);
                }

                if (tauxCotisationFParGroupe.Checked == true)
                {
                    daoAide.copieTauxBon_Urssaf_AT(codeSociete, codeSociete2);
                }

                if (cheminPageReference.Checked == true)
                {
                    daoAide.copieCheminDonneReference(codeSociete, codeSociete2);
                }

                if (cheminApolllo.Checked == true)
                {
                    daoAide.copieCheminRep(codeSociete, codeSociete2);
                }

                if (InstitutionRetraite.Checked == true)
                {
                    daoAide.copieRefDeCatPCourse(codeSociete, codeSociete2);
                }

                if (GeneralAgirc.Checked == true)
                {
                    daoAide.majRetGe(codeSociete, codeSociete2);
                }

                if (CheckRnfAtMp.Checked == true)
                {
                    daoAide.copieRnfAtMp(codeSociete, codeSociete2);
                }

                if (checkCodeUrssaf.Checked == true)
                {
                    daoAide.copieUrssafOfficiel(codeSociete, codeSociete2);
                }

                if (CodeNAF.Checked == true)
                {
                    daoAide.copieCodeNaf(codeSociete, codeSociete2);
                }

                // Every box in the DSN group goes through copieParamDsn with a type argument: 1 to
                // 7, or UiConstants.TypeParamTr. Only these calls tie a box to its number, so
                // giving a box another number changes what it copies.
                if (typeContratManage.Checked == true)
                {
                    daoAide.copieParamDsn(codeSociete, codeSociete2, 1);
                }

                if (paramsSalariejobVSAG.Checked == true)
                {
                    daoAide.copieParamDsn(codeSociete, codeSociete2, 2);
                }

                if (entrepriseDsnRejet.Checked == true)
                {
                    daoAide.copieParamDsn(codeSociete, codeSociete2, 3);
                }

                if (etablissementDsnRejet.Checked == true)
                {
                    daoAide.copieParamDsn(codeSociete, codeSociete2, 4);
                }

                if (TypeDeTR.Checked == true)
                {
                    daoAide.copieParamDsn(codeSociete, codeSociete2, UiConstants.TypeParamTr);
                }

                if (paramsSalariejobManag.Checked == true)
                {
                    daoAide.copieParamDsn(codeSociete, codeSociete2, 5);
                }

                if (modeDeRglDSNManage.Checked == true)
                {
                    daoAide.copieParamDsn(codeSociete, codeSociete2, 6);
                }

                if (checkDelXferSocToSoclventil.Checked == true)
                {
                    daoAide.copieParamDsn(codeSociete, codeSociete2, 7);
                }

                // A caller passing true gets the copy without the message box. In both cases the
                // form closes once the copy calls return.
                if (confirme == false)
                {
                    MessageBox.Show("Opération Terminée !!!");
                }
                this.Close();
            }
        }

        /// <summary>
        /// Keeps the DSN group and codeRaison in step with CheckRnfAtMp. Ticking it enables and
        /// ticks them all, and unticking it disables and clears them, so the DSN boxes can only be
        /// chosen while it is ticked. codeRaison is ticked or cleared, but its Enabled state is
        /// never changed here.
        /// </summary>
        private void checkRnfAtMp_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckRnfAtMp.Checked == true)
            {
                typeContratManage.Enabled = true;
                typeContratManage.Checked = true;
                paramsSalariejobVSAG.Enabled = true;
                paramsSalariejobVSAG.Checked = true;
                entrepriseDsnRejet.Enabled = true;
                entrepriseDsnRejet.Checked = true;
                etablissementDsnRejet.Enabled = true;
                etablissementDsnRejet.Checked = true;
                TypeDeTR.Checked = true;
                TypeDeTR.Enabled = true;
                modeDeRglDSNManage.Enabled = true;
                modeDeRglDSNManage.Checked = true;
                paramsSalariejobManag.Enabled = true;
                paramsSalariejobManag.Checked = true;
                checkDelXferSocToSoclventil.Enabled = true;
                checkDelXferSocToSoclventil.Checked = true;
                codeRaison.Checked = true;
            }
            else
            {
                typeContratManage.Enabled = false;
                typeContratManage.Checked = false;
                paramsSalariejobVSAG.Enabled = false;
                paramsSalariejobVSAG.Checked = false;
                entrepriseDsnRejet.Enabled = false;
                entrepriseDsnRejet.Checked = false;
                etablissementDsnRejet.Enabled = false;
                etablissementDsnRejet.Checked = false;
                TypeDeTR.Checked = false;
                TypeDeTR.Enabled = false;
                modeDeRglDSNManage.Enabled = false;
                modeDeRglDSNManage.Checked = false;
                paramsSalariejobManag.Enabled = false;
                paramsSalariejobManag.Checked = false;
                checkDelXferSocToSoclventil.Enabled = false;
                checkDelXferSocToSoclventil.Checked = false;
                codeRaison.Checked = false;
            }
        }

        /// <summary>
        /// Annuler closes the form without copying anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
