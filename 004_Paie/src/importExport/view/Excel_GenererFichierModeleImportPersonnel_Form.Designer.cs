namespace Paie.importExport.view
{
    public class Excel_GenererFichierModeleImportPersonnel_Form : System.Windows.Forms.Form
    {

        private System.Data.DataSet dsDonnees1;

        private System.Data.DataTable dtDonnees1;
        private System.Data.DataSet dsDonnees2;
        private System.Data.DataTable dtDonnees2;
        private System.Windows.Forms.Button btnGenerer;
        private Paie.societe.dao.SocieteDataDao societeDao = new Paie.societe.dao.SocieteDataDao();
        private Paie.Outils.dao.OutilsDataAccess outilsDao = new Paie.Outils.dao.OutilsDataAccess();
        private System.Windows.Forms.GroupBox grpSection1;


        private System.Windows.Forms.CheckBox chkOption01;
        private System.Windows.Forms.CheckBox chkOption02;
        private System.Windows.Forms.CheckBox chkOption03;
        private System.Windows.Forms.CheckBox chkOption04;
        private System.Windows.Forms.CheckBox chkOption05;
        private System.Windows.Forms.Button btnFermer;
        private System.Windows.Forms.CheckBox chkOption06;
        private System.Windows.Forms.CheckBox chkOption07;
        private System.Windows.Forms.CheckBox chkOption08;
        private System.Windows.Forms.CheckBox chkOption09;
        private System.Windows.Forms.CheckBox chkOption10;
        private System.Windows.Forms.CheckBox chkOption11;
        private System.Windows.Forms.CheckBox chkOption12;
        private System.Windows.Forms.CheckBox chkOption13;
        private System.Windows.Forms.GroupBox grpSection2;
        private System.Windows.Forms.GroupBox grpSection3;
        private System.Windows.Forms.GroupBox grpSection4;
        private System.Windows.Forms.CheckBox chkOption14;
        private System.Windows.Forms.CheckBox chkOption15;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblTitre;
        private System.Windows.Forms.CheckBox chkOption16;
        private System.Windows.Forms.CheckBox chkOption17;
        private System.Windows.Forms.CheckBox chkOption18;
        private System.Windows.Forms.CheckBox chkOption19;
        private System.Windows.Forms.CheckBox chkOption20;
        private System.Windows.Forms.CheckBox chkOption21;
        private System.Windows.Forms.CheckBox chkOption22;
        private int compteur1 = 0;

        private int compteur2 = 0;
        private System.ComponentModel.IContainer components = null;


        public Excel_GenererFichierModeleImportPersonnel_Form()
        {
            InitializeComponent();



            InitialiserDonnees();
            InitialiserCases();

            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);

            Paie.personnalisation.PersonnaliserButtons.personnaliserButtons(btnGenerer);

            Paie.personnalisation.PersonnaliserButtons.personnaliserButtons(btnFermer);
        }

        private void InitialiserDonnees()
        {

        }
        private void InitialiserCases()
        {
            chkOption11.Visible = false;
            chkOption10.Visible = false;
            chkOption17.Visible = false;
            chkOption18.Checked = true;
            chkOption01.Checked = true;
            chkOption06.Checked = true;
            chkOption07.Checked = true;
            chkOption08.Checked = true;
            chkOption09.Checked = true;
            chkOption19.Checked = true;
            chkOption05.Checked = true;
            chkOption22.Checked = true;
            chkOption04.Checked = true;
            chkOption12.Checked = true;
            chkOption11.Checked = false;
            chkOption10.Checked = false;
            chkOption15.Checked = true;
            chkOption14.Checked = true;
            chkOption03.Checked = true;
            chkOption13.Checked = true;
            chkOption03.Checked = true;
            chkOption17.Checked = false;
            chkOption16.Checked = true;
            chkOption02.Checked = true;
            chkOption21.Checked = true;
            chkOption20.Checked = true;

            chkOption20.Enabled = false;
            chkOption01.Enabled = false;
            chkOption06.Enabled = false;
            chkOption07.Enabled = false;
            chkOption21.Enabled = false;
        }
        private void btnGenerer_Click(object sender, System.EventArgs e)
        {
            GenererFichierModele();
        }
        private void GenererFichierModele()
        {
            Paie.importExport.modele.ExcelPersonnelImporter modele = new Paie.importExport.modele.ExcelPersonnelImporter();
            modele.IsWorkbookOpen = chkOption18.Checked;
            modele.IsSheetReady = chkOption01.Checked;
            modele.IsCellFilled = chkOption06.Checked;
            modele.IsExportDone = chkOption07.Checked;
            modele.FlagA = chkOption02.Checked;
            modele.FlagB = chkOption04.Checked;
            modele.FlagC = chkOption03.Checked;
            modele.FlagD = chkOption08.Checked;
            modele.FlagE = chkOption09.Checked;
            modele.FlagF = chkOption19.Checked;
            modele.FlagG = chkOption12.Checked;
            modele.FlagH = chkOption11.Checked;
            modele.FlagI = chkOption10.Checked;
            modele.FlagJ = chkOption05.Checked;
            modele.FlagK = chkOption22.Checked;
            modele.FlagL = chkOption14.Checked;
            modele.FlagM = chkOption13.Checked;
            modele.FlagN = chkOption15.Checked;
            modele.FlagO = chkOption17.Checked;
            modele.FlagP = chkOption16.Checked;
            modele.FlagQ = chkOption20.Checked;
            modele.IsRowSkipped = chkOption21.Checked;

            modele.WriteTemplate();
        }
        private void btnFermer_Click(object sender, System.EventArgs e)
        {
            this.Close();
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
            this.btnGenerer = new System.Windows.Forms.Button();
            this.grpSection1 = new System.Windows.Forms.GroupBox();
            this.chkOption22 = new System.Windows.Forms.CheckBox();
            this.chkOption21 = new System.Windows.Forms.CheckBox();
            this.chkOption18 = new System.Windows.Forms.CheckBox();
            this.chkOption19 = new System.Windows.Forms.CheckBox();
            this.chkOption09 = new System.Windows.Forms.CheckBox();
            this.chkOption08 = new System.Windows.Forms.CheckBox();
            this.chkOption07 = new System.Windows.Forms.CheckBox();
            this.chkOption06 = new System.Windows.Forms.CheckBox();
            this.chkOption04 = new System.Windows.Forms.CheckBox();
            this.chkOption05 = new System.Windows.Forms.CheckBox();
            this.chkOption01 = new System.Windows.Forms.CheckBox();
            this.chkOption02 = new System.Windows.Forms.CheckBox();
            this.chkOption03 = new System.Windows.Forms.CheckBox();
            this.btnFermer = new System.Windows.Forms.Button();
            this.chkOption12 = new System.Windows.Forms.CheckBox();
            this.chkOption11 = new System.Windows.Forms.CheckBox();
            this.chkOption10 = new System.Windows.Forms.CheckBox();
            this.chkOption13 = new System.Windows.Forms.CheckBox();
            this.grpSection2 = new System.Windows.Forms.GroupBox();
            this.chkOption20 = new System.Windows.Forms.CheckBox();
            this.chkOption14 = new System.Windows.Forms.CheckBox();
            this.chkOption15 = new System.Windows.Forms.CheckBox();
            this.grpSection3 = new System.Windows.Forms.GroupBox();
            this.grpSection4 = new System.Windows.Forms.GroupBox();
            this.chkOption16 = new System.Windows.Forms.CheckBox();
            this.chkOption17 = new System.Windows.Forms.CheckBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblTitre = new System.Windows.Forms.Label();
            this.grpSection1.SuspendLayout();
            this.grpSection2.SuspendLayout();
            this.grpSection3.SuspendLayout();
            this.grpSection4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGenerer
            // 
            this.btnGenerer.Location = new System.Drawing.Point(global::UiConstants.aH7, global::UiConstants.bH7);
            this.btnGenerer.Name = global::UiConstants.cH7;
            this.btnGenerer.Size = new System.Drawing.Size(global::UiConstants.dH7, global::UiConstants.eH7);
            this.btnGenerer.TabIndex = 0;
            this.btnGenerer.Text = global::UiConstants.fH7;
            this.btnGenerer.UseVisualStyleBackColor = true;
            this.btnGenerer.Click += new System.EventHandler(this.btnGenerer_Click);
            // 
            // grpSection1
            // 
            this.grpSection1.BackColor = System.Drawing.Color.Transparent;
            this.grpSection1.Controls.Add(this.chkOption22);
            this.grpSection1.Controls.Add(this.chkOption21);
            this.grpSection1.Controls.Add(this.chkOption18);
            this.grpSection1.Controls.Add(this.chkOption19);
            this.grpSection1.Controls.Add(this.chkOption09);
            this.grpSection1.Controls.Add(this.chkOption08);
            this.grpSection1.Controls.Add(this.chkOption07);
            this.grpSection1.Controls.Add(this.chkOption06);
            this.grpSection1.Controls.Add(this.chkOption04);
            this.grpSection1.Controls.Add(this.chkOption05);
            this.grpSection1.Controls.Add(this.chkOption01);
            this.grpSection1.Location = new System.Drawing.Point(global::UiConstants.gH7, global::UiConstants.hH7);
            this.grpSection1.Name = global::UiConstants.iH7;
            this.grpSection1.Size = new System.Drawing.Size(global::UiConstants.jH7, global::UiConstants.kH7);
            this.grpSection1.TabIndex = 6;
            this.grpSection1.TabStop = false;
            // 
            // chkOption22
            // 
            this.chkOption22.AutoSize = true;
            this.chkOption22.Location = new System.Drawing.Point(global::UiConstants.lH7, global::UiConstants.mH7);
            this.chkOption22.Name = global::UiConstants.nH7;
            this.chkOption22.Size = new System.Drawing.Size(global::UiConstants.oH7, global::UiConstants.pH7);
            this.chkOption22.TabIndex = global::UiConstants.qH7;
            this.chkOption22.Text = global::UiConstants.rH7;
            this.chkOption22.UseVisualStyleBackColor = true;
            // 
            // chkOption21
            // 
            this.chkOption21.AutoSize = true;
            this.chkOption21.Location = new System.Drawing.Point(global::UiConstants.sH7, global::UiConstants.tH7);
            this.chkOption21.Name = global::UiConstants.uH7;
            this.chkOption21.Size = new System.Drawing.Size(global::UiConstants.vH7, global::UiConstants.wH7);
            this.chkOption21.TabIndex = global::UiConstants.xH7;
            this.chkOption21.Text = global::UiConstants.yH7;
            this.chkOption21.UseVisualStyleBackColor = true;

            // 
            // chkOption18
            // 
            this.chkOption18.AutoSize = true;
            this.chkOption18.Location = new System.Drawing.Point(global::UiConstants.zH7, global::UiConstants.AH7);
            this.chkOption18.Name = global::UiConstants.BH7;
            this.chkOption18.Size = new System.Drawing.Size(global::UiConstants.CH7, global::UiConstants.DH7);
            this.chkOption18.TabIndex = global::UiConstants.EH7;
            this.chkOption18.Text = global::UiConstants.FH7;
            this.chkOption18.UseVisualStyleBackColor = true;
            // 
            // chkOption19
            // 
            this.chkOption19.AutoSize = true;
            this.chkOption19.Location = new System.Drawing.Point(global::UiConstants.GH7, global::UiConstants.HH7);
            this.chkOption19.Name = global::UiConstants.IH7;
            this.chkOption19.Size = new System.Drawing.Size(global::UiConstants.JH7, global::UiConstants.KH7);
            this.chkOption19.TabIndex = global::UiConstants.LH7;
            this.chkOption19.Text = global::UiConstants.MH7;
            this.chkOption19.UseVisualStyleBackColor = true;
            // 
            // chkOption09
            // 
            this.chkOption09.AutoSize = true;
            this.chkOption09.Location = new System.Drawing.Point(global::UiConstants.NH7, global::UiConstants.OH7);
            this.chkOption09.Name = global::UiConstants.PH7;
            this.chkOption09.Size = new System.Drawing.Size(global::UiConstants.QH7, global::UiConstants.RH7);
            this.chkOption09.TabIndex = global::UiConstants.SH7;
            this.chkOption09.Text = global::UiConstants.TH7;
            this.chkOption09.UseVisualStyleBackColor = true;
            // 
            // chkOption08
            // 
            this.chkOption08.AutoSize = true;
            this.chkOption08.Location = new System.Drawing.Point(global::UiConstants.UH7, global::UiConstants.VH7);
            this.chkOption08.Name = global::UiConstants.WH7;
            this.chkOption08.Size = new System.Drawing.Size(global::UiConstants.XH7, global::UiConstants.YH7);
            this.chkOption08.TabIndex = global::UiConstants.ZH7;
            this.chkOption08.Text = global::UiConstants.pgq;
            this.chkOption08.UseVisualStyleBackColor = true;
            // 
            // chkOption07
            // 
            this.chkOption07.AutoSize = true;
            this.chkOption07.Location = new System.Drawing.Point(global::UiConstants.pgr, global::UiConstants.pgs);
            this.chkOption07.Name = global::UiConstants.pgt;
            this.chkOption07.Size = new System.Drawing.Size(global::UiConstants.pgu, global::UiConstants.pgv);
            this.chkOption07.TabIndex = global::UiConstants.pgw;
            this.chkOption07.Text = global::UiConstants.pgx;
            this.chkOption07.UseVisualStyleBackColor = true;
            // 
            // chkOption06
            // 
            this.chkOption06.AutoSize = true;
            this.chkOption06.Location = new System.Drawing.Point(global::UiConstants.pgy, global::UiConstants.pgz);
            this.chkOption06.Name = global::UiConstants.aI7;
            this.chkOption06.Size = new System.Drawing.Size(global::UiConstants.bI7, global::UiConstants.cI7);
            this.chkOption06.TabIndex = global::UiConstants.dI7;
            this.chkOption06.Text = global::UiConstants.eI7;
            this.chkOption06.UseVisualStyleBackColor = true;
            // 
            // chkOption04
            // 
            this.chkOption04.AutoSize = true;
            this.chkOption04.Location = new System.Drawing.Point(global::UiConstants.fI7, global::UiConstants.gI7);
            this.chkOption04.Name = global::UiConstants.hI7;
            this.chkOption04.Size = new System.Drawing.Size(global::UiConstants.iI7, global::UiConstants.jI7);
            this.chkOption04.TabIndex = global::UiConstants.kI7;
            this.chkOption04.Text = global::UiConstants.lI7;
            this.chkOption04.UseVisualStyleBackColor = true;
            // 
            // chkOption05
            // 
            this.chkOption05.AutoSize = true;
            this.chkOption05.Location = new System.Drawing.Point(global::UiConstants.mI7, global::UiConstants.nI7);
            this.chkOption05.Name = global::UiConstants.oI7;
            this.chkOption05.Size = new System.Drawing.Size(global::UiConstants.pI7, global::UiConstants.qI7);
            this.chkOption05.TabIndex = global::UiConstants.rI7;
            this.chkOption05.Text = global::UiConstants.sI7;
            this.chkOption05.UseVisualStyleBackColor = true;
            // 
            // chkOption01
            // 
            this.chkOption01.AutoSize = true;
            this.chkOption01.Location = new System.Drawing.Point(global::UiConstants.tI7, global::UiConstants.uI7);
            this.chkOption01.Name = global::UiConstants.vI7;
            this.chkOption01.Size = new System.Drawing.Size(global::UiConstants.wI7, global::UiConstants.xI7);
            this.chkOption01.TabIndex = 8;
            this.chkOption01.Text = global::UiConstants.yI7;
            this.chkOption01.UseVisualStyleBackColor = true;
            // 
            // chkOption02
            // 
            this.chkOption02.AutoSize = true;
            this.chkOption02.Location = new System.Drawing.Point(global::UiConstants.zI7, global::UiConstants.AI7);
            this.chkOption02.Name = global::UiConstants.BI7;
            this.chkOption02.Size = new System.Drawing.Size(global::UiConstants.CI7, global::UiConstants.DI7);
            this.chkOption02.TabIndex = global::UiConstants.EI7;
            this.chkOption02.Text = global::UiConstants.FI7;
            this.chkOption02.UseVisualStyleBackColor = true;
            // 
            // chkOption03
            // 
            this.chkOption03.AutoSize = true;
            this.chkOption03.Location = new System.Drawing.Point(global::UiConstants.GI7, global::UiConstants.HI7);
            this.chkOption03.Name = global::UiConstants.II7;
            this.chkOption03.Size = new System.Drawing.Size(global::UiConstants.JI7, global::UiConstants.KI7);
            this.chkOption03.TabIndex = global::UiConstants.LI7;
            this.chkOption03.Text = global::UiConstants.MI7;
            this.chkOption03.UseVisualStyleBackColor = true;
            // 
            // btnFermer
            // 
            this.btnFermer.Location = new System.Drawing.Point(global::UiConstants.NI7, global::UiConstants.OI7);
            this.btnFermer.Name = global::UiConstants.PI7;
            this.btnFermer.Size = new System.Drawing.Size(global::UiConstants.QI7, global::UiConstants.RI7);
            this.btnFermer.TabIndex = 8;
            this.btnFermer.Text = global::UiConstants.SI7;
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // chkOption12
            // 
            this.chkOption12.AutoSize = true;
            this.chkOption12.Location = new System.Drawing.Point(global::UiConstants.TI7, global::UiConstants.UI7);
            this.chkOption12.Name = global::UiConstants.VI7;
            this.chkOption12.Size = new System.Drawing.Size(global::UiConstants.WI7, global::UiConstants.XI7);
            this.chkOption12.TabIndex = global::UiConstants.YI7;
            this.chkOption12.Text = global::UiConstants.ZI7;
            this.chkOption12.UseVisualStyleBackColor = true;
            // 
            // chkOption11
            // 
            this.chkOption11.AutoSize = true;
            this.chkOption11.Location = new System.Drawing.Point(global::UiConstants.pha, global::UiConstants.phb);
            this.chkOption11.Name = global::UiConstants.phc;
            this.chkOption11.Size = new System.Drawing.Size(global::UiConstants.phd, global::UiConstants.phe);
            this.chkOption11.TabIndex = global::UiConstants.phf;
            this.chkOption11.Text = global::UiConstants.phg;
            this.chkOption11.UseVisualStyleBackColor = true;
            // 
            // chkOption10
            // 
            this.chkOption10.AutoSize = true;
            this.chkOption10.Location = new System.Drawing.Point(global::UiConstants.phh, global::UiConstants.phi);
            this.chkOption10.Name = global::UiConstants.phj;
            this.chkOption10.Size = new System.Drawing.Size(global::UiConstants.aJ7, global::UiConstants.bJ7);
            this.chkOption10.TabIndex = global::UiConstants.cJ7;
            this.chkOption10.Text = global::UiConstants.dJ7;
            this.chkOption10.UseVisualStyleBackColor = true;
            // 
            // chkOption13
            // 
            this.chkOption13.AutoSize = true;
            this.chkOption13.Location = new System.Drawing.Point(global::UiConstants.eJ7, global::UiConstants.fJ7);
            this.chkOption13.Name = global::UiConstants.gJ7;
            this.chkOption13.Size = new System.Drawing.Size(global::UiConstants.hJ7, global::UiConstants.iJ7);
            this.chkOption13.TabIndex = global::UiConstants.jJ7;
            this.chkOption13.Text = global::UiConstants.kJ7;
            this.chkOption13.UseVisualStyleBackColor = true;
            // 
            // grpSection2
            // 
            this.grpSection2.BackColor = System.Drawing.Color.Transparent;
            this.grpSection2.Controls.Add(this.chkOption20);
            this.grpSection2.Controls.Add(this.chkOption14);
            this.grpSection2.Controls.Add(this.chkOption13);
            this.grpSection2.Controls.Add(this.chkOption15);
            this.grpSection2.Location = new System.Drawing.Point(global::UiConstants.lJ7, global::UiConstants.mJ7);
            this.grpSection2.Name = global::UiConstants.nJ7;
            this.grpSection2.Size = new System.Drawing.Size(global::UiConstants.oJ7, global::UiConstants.pJ7);
            this.grpSection2.TabIndex = global::UiConstants.qJ7;
            this.grpSection2.TabStop = false;
            // 
            // chkOption20
            // 
            this.chkOption20.AutoSize = true;
            this.chkOption20.Location = new System.Drawing.Point(global::UiConstants.rJ7, global::UiConstants.sJ7);
            this.chkOption20.Name = global::UiConstants.tJ7;
            this.chkOption20.Size = new System.Drawing.Size(global::UiConstants.uJ7, global::UiConstants.vJ7);
            this.chkOption20.TabIndex = global::UiConstants.wJ7;
            this.chkOption20.Text = global::UiConstants.xJ7;
            this.chkOption20.UseVisualStyleBackColor = true;
            // 
            // chkOption14
            // 
            this.chkOption14.AutoSize = true;
            this.chkOption14.Location = new System.Drawing.Point(global::UiConstants.yJ7, global::UiConstants.zJ7);
            this.chkOption14.Name = global::UiConstants.AJ7;
            this.chkOption14.Size = new System.Drawing.Size(global::UiConstants.BJ7, global::UiConstants.CJ7);
            this.chkOption14.TabIndex = global::UiConstants.DJ7;
            this.chkOption14.Text = global::UiConstants.EJ7;
            this.chkOption14.UseVisualStyleBackColor = true;
            // 
            // chkOption15
            // 
            this.chkOption15.AutoSize = true;
            this.chkOption15.Location = new System.Drawing.Point(global::UiConstants.FJ7, global::UiConstants.GJ7);
            this.chkOption15.Name = global::UiConstants.HJ7;
            this.chkOption15.Size = new System.Drawing.Size(global::UiConstants.IJ7, global::UiConstants.JJ7);
            this.chkOption15.TabIndex = global::UiConstants.KJ7;
            this.chkOption15.Text = global::UiConstants.LJ7;
            this.chkOption15.UseVisualStyleBackColor = true;
            // 
            // grpSection3
            // 
            this.grpSection3.BackColor = System.Drawing.Color.Transparent;
            this.grpSection3.Controls.Add(this.chkOption12);
            this.grpSection3.Controls.Add(this.chkOption11);
            this.grpSection3.Controls.Add(this.chkOption10);
            this.grpSection3.Location = new System.Drawing.Point(global::UiConstants.MJ7, global::UiConstants.NJ7);
            this.grpSection3.Name = global::UiConstants.OJ7;
            this.grpSection3.Size = new System.Drawing.Size(global::UiConstants.PJ7, global::UiConstants.QJ7);
            this.grpSection3.TabIndex = global::UiConstants.RJ7;
            this.grpSection3.TabStop = false;
            // 
            // grpSection4
            // 
            this.grpSection4.BackColor = System.Drawing.Color.Transparent;
            this.grpSection4.Controls.Add(this.chkOption16);
            this.grpSection4.Controls.Add(this.chkOption02);
            this.grpSection4.Controls.Add(this.chkOption17);
            this.grpSection4.Controls.Add(this.chkOption03);
            this.grpSection4.Location = new System.Drawing.Point(global::UiConstants.SJ7, global::UiConstants.TJ7);
            this.grpSection4.Name = global::UiConstants.UJ7;
            this.grpSection4.Size = new System.Drawing.Size(global::UiConstants.VJ7, global::UiConstants.WJ7);
            this.grpSection4.TabIndex = global::UiConstants.XJ7;
            this.grpSection4.TabStop = false;

            // 
            // chkOption16
            // 
            this.chkOption16.AutoSize = true;
            this.chkOption16.Location = new System.Drawing.Point(global::UiConstants.YJ7, global::UiConstants.ZJ7);
            this.chkOption16.Name = global::UiConstants.phk;
            this.chkOption16.Size = new System.Drawing.Size(global::UiConstants.phl, global::UiConstants.phm);
            this.chkOption16.TabIndex = global::UiConstants.phn;
            this.chkOption16.Text = global::UiConstants.pho;
            this.chkOption16.UseVisualStyleBackColor = true;
            // 
            // chkOption17
            // 
            this.chkOption17.AutoSize = true;
            this.chkOption17.Location = new System.Drawing.Point(global::UiConstants.php, global::UiConstants.phq);
            this.chkOption17.Name = global::UiConstants.phr;
            this.chkOption17.Size = new System.Drawing.Size(global::UiConstants.phs, global::UiConstants.pht);
            this.chkOption17.TabIndex = global::UiConstants.aK7;
            this.chkOption17.Text = global::UiConstants.bK7;
            this.chkOption17.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font(global::UiConstants.cK7, global::UiConstants.dK7, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo.Location = new System.Drawing.Point(global::UiConstants.eK7, global::UiConstants.fK7);
            this.lblInfo.Name = global::UiConstants.gK7;
            this.lblInfo.Size = new System.Drawing.Size(global::UiConstants.hK7, global::UiConstants.iK7);
            this.lblInfo.TabIndex = global::UiConstants.jK7;
            this.lblInfo.Text = global::UiConstants.kK7;
            this.lblInfo.TextAlign = (System.Drawing.ContentAlignment)global::UiConstants.lK7;
            // 
            // lblTitre
            // 
            this.lblTitre.BackColor = System.Drawing.Color.Transparent;
            this.lblTitre.Font = new System.Drawing.Font(global::UiConstants.mK7, global::UiConstants.nK7, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitre.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTitre.Location = new System.Drawing.Point(0, 0);
            this.lblTitre.Name = global::UiConstants.oK7;
            this.lblTitre.Size = new System.Drawing.Size(global::UiConstants.pK7, global::UiConstants.qK7);
            this.lblTitre.TabIndex = global::UiConstants.rK7;
            this.lblTitre.Text = global::UiConstants.sK7;
            this.lblTitre.TextAlign = (System.Drawing.ContentAlignment)global::UiConstants.tK7;
            // 
            // Excel_GenererFichierModeleImportPersonnel_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(global::UiConstants.uK7, global::UiConstants.vK7);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(global::UiConstants.wK7, global::UiConstants.xK7);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTitre);
            this.Controls.Add(this.grpSection4);
            this.Controls.Add(this.grpSection3);
            this.Controls.Add(this.grpSection2);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.grpSection1);
            this.Controls.Add(this.btnGenerer);
            this.MaximizeBox = false;
            this.Name = global::UiConstants.yK7;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::UiConstants.zK7;
            this.grpSection1.ResumeLayout(false);
            this.grpSection1.PerformLayout();
            this.grpSection2.ResumeLayout(false);
            this.grpSection2.PerformLayout();
            this.grpSection3.ResumeLayout(false);
            this.grpSection3.PerformLayout();
            this.grpSection4.ResumeLayout(false);
            this.grpSection4.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
