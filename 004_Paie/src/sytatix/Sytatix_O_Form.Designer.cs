namespace Paie.sytatix
{
    partial class Sytatix_O_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_mois = new System.Windows.Forms.TextBox();
            this.dui = new System.Windows.Forms.GroupBox();
            this.comboTauxLoyer = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_salaireNet = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_traiter = new System.Windows.Forms.Button();
            this.dul = new System.Windows.Forms.GroupBox();
            this.dum = new System.ComponentModel.BackgroundWorker();
            this.lbl_objetEtat = new System.Windows.Forms.Label();
            this.groupBoxRubrique = new System.Windows.Forms.GroupBox();
            this.comboBoxRubriqueDesignation = new System.Windows.Forms.ComboBox();
            this.comboBoxRubriqueCode = new System.Windows.Forms.ComboBox();
            this.groupBoxSalaireNet = new System.Windows.Forms.GroupBox();
            this.txt_resultat_calc = new System.Windows.Forms.TextBox();
            this.dui.SuspendLayout();
            this.dul.SuspendLayout();
            this.groupBoxRubrique.SuspendLayout();
            this.groupBoxSalaireNet.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_mois
            // 
            this.txt_mois.BackColor = System.Drawing.Color.White;
            this.txt_mois.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_mois.Enabled = false;
            this.txt_mois.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_mois.ForeColor = System.Drawing.Color.Blue;
            this.txt_mois.Location = new System.Drawing.Point(6, 14);
            this.txt_mois.Multiline = true;
            this.txt_mois.Name = "txt_mois";
            this.txt_mois.Size = new System.Drawing.Size(177, 29);
            this.txt_mois.TabIndex = 0;
            this.txt_mois.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dui
            // 
            this.dui.BackColor = System.Drawing.Color.Transparent;
            this.dui.Controls.Add(this.label6);
            this.dui.Controls.Add(this.comboTauxLoyer);
            this.dui.Controls.Add(this.txt_salaireNet);
            this.dui.Controls.Add(this.label5);
            this.dui.Location = new System.Drawing.Point(13, 319);
            this.dui.Name = "dui";
            this.dui.Size = new System.Drawing.Size(424, 236);
            this.dui.TabIndex = 8;
            this.dui.TabStop = false;
            this.dui.Text = "Préparation";
            // 
            // comboTauxLoyer
            // 
            this.comboTauxLoyer.FormattingEnabled = true;
            this.comboTauxLoyer.Location = new System.Drawing.Point(6, 43);
            this.comboTauxLoyer.Name = "comboTauxLoyer";
            this.comboTauxLoyer.Size = new System.Drawing.Size(81, 21);
            this.comboTauxLoyer.TabIndex = 7;
            this.comboTauxLoyer.SelectedIndexChanged += new System.EventHandler(this.comboBoxRubrique_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Taux";
            // 
            // txt_salaireNet
            // 
            this.txt_salaireNet.BackColor = System.Drawing.Color.White;
            this.txt_salaireNet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_salaireNet.Location = new System.Drawing.Point(354, 111);
            this.txt_salaireNet.Name = "txt_salaireNet";
            this.txt_salaireNet.Size = new System.Drawing.Size(64, 20);
            this.txt_salaireNet.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 187);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(190, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Montant des impôts selon Salaire Net";
            // 
            // btn_traiter
            // 
            this.btn_traiter.BackColor = System.Drawing.SystemColors.Control;
            this.btn_traiter.Location = new System.Drawing.Point(386, 564);
            this.btn_traiter.Name = "btn_traiter";
            this.btn_traiter.Size = new System.Drawing.Size(85, 23);
            this.btn_traiter.TabIndex = 5;
            this.btn_traiter.Text = "Traiter";
            this.btn_traiter.UseVisualStyleBackColor = false;
            this.btn_traiter.Click += new System.EventHandler(this.btn_traiter_Click);
            // 
            // dul
            // 
            this.dul.BackColor = System.Drawing.Color.Transparent;
            this.dul.Controls.Add(this.txt_mois);
            this.dul.Location = new System.Drawing.Point(182, 7);
            this.dul.Name = "dul";
            this.dul.Size = new System.Drawing.Size(189, 48);
            this.dul.TabIndex = 9;
            this.dul.TabStop = false;
            this.dul.Text = "Mois";
            // 
            // lbl_objetEtat
            // 
            this.lbl_objetEtat.AutoSize = true;
            this.lbl_objetEtat.BackColor = System.Drawing.Color.Transparent;
            this.lbl_objetEtat.Location = new System.Drawing.Point(476, 14);
            this.lbl_objetEtat.Name = "lbl_objetEtat";
            this.lbl_objetEtat.Size = new System.Drawing.Size(0, 17);
            this.lbl_objetEtat.TabIndex = 10;
            // 
            // groupBoxRubrique
            // 
            this.groupBoxRubrique.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxRubrique.Controls.Add(this.comboBoxRubriqueDesignation);
            this.groupBoxRubrique.Controls.Add(this.comboBoxRubriqueCode);
            this.groupBoxRubrique.Location = new System.Drawing.Point(13, 61);
            this.groupBoxRubrique.Name = "groupBoxRubrique";
            this.groupBoxRubrique.Size = new System.Drawing.Size(424, 58);
            this.groupBoxRubrique.TabIndex = 11;
            this.groupBoxRubrique.TabStop = false;
            this.groupBoxRubrique.Text = "Rubriques";
            // 
            // comboBoxRubriqueDesignation
            // 
            this.comboBoxRubriqueDesignation.FormattingEnabled = true;
            this.comboBoxRubriqueDesignation.Location = new System.Drawing.Point(93, 19);
            this.comboBoxRubriqueDesignation.Name = "comboBoxRubriqueDesignation";
            this.comboBoxRubriqueDesignation.Size = new System.Drawing.Size(311, 21);
            this.comboBoxRubriqueDesignation.TabIndex = 7;
            // 
            // comboBoxRubriqueCode
            // 
            this.comboBoxRubriqueCode.FormattingEnabled = true;
            this.comboBoxRubriqueCode.Location = new System.Drawing.Point(6, 19);
            this.comboBoxRubriqueCode.Name = "comboBoxRubriqueCode";
            this.comboBoxRubriqueCode.Size = new System.Drawing.Size(81, 21);
            this.comboBoxRubriqueCode.TabIndex = 6;
            // 
            // groupBoxSalaireNet
            // 
            this.groupBoxSalaireNet.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSalaireNet.Controls.Add(this.txt_resultat_calc);
            this.groupBoxSalaireNet.Location = new System.Drawing.Point(13, 128);
            this.groupBoxSalaireNet.Name = "groupBoxSalaireNet";
            this.groupBoxSalaireNet.Size = new System.Drawing.Size(424, 182);
            this.groupBoxSalaireNet.TabIndex = 12;
            this.groupBoxSalaireNet.TabStop = false;
            this.groupBoxSalaireNet.Text = "Salaire NET";
            // 
            // txt_resultat_calc
            // 
            this.txt_resultat_calc.BackColor = System.Drawing.Color.White;
            this.txt_resultat_calc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_resultat_calc.Location = new System.Drawing.Point(6, 19);
            this.txt_resultat_calc.Multiline = true;
            this.txt_resultat_calc.Name = "txt_resultat_calc";
            this.txt_resultat_calc.Size = new System.Drawing.Size(412, 157);
            this.txt_resultat_calc.TabIndex = 5;
            // 
            // Sytatix_O_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BackgroundImage = (System.Drawing.Image)global::Paie.Properties.ImageResources.GetImage110();
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(452, 598);
            this.Controls.Add(this.groupBoxSalaireNet);
            this.Controls.Add(this.groupBoxRubrique);
            this.Controls.Add(this.lbl_objetEtat);
            this.Controls.Add(this.dul);
            this.Controls.Add(this.dui);
            this.Controls.Add(this.btn_traiter);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "Sytatix_O_Form";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sytatix_O_Form";
            this.Load += new System.EventHandler(this.Sytatix_O_Form_Load);
            this.dui.ResumeLayout(false);
            this.dui.PerformLayout();
            this.dul.ResumeLayout(false);
            this.dul.PerformLayout();
            this.groupBoxRubrique.ResumeLayout(false);
            this.groupBoxSalaireNet.ResumeLayout(false);
            this.groupBoxSalaireNet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txt_mois;
        private System.Windows.Forms.GroupBox dui;
        private System.Windows.Forms.Button btn_traiter;
        public System.Windows.Forms.TextBox txt_salaireNet;
        private System.Windows.Forms.GroupBox dul;
        private System.ComponentModel.BackgroundWorker dum;
        private System.Windows.Forms.Label lbl_objetEtat;
        private System.Windows.Forms.GroupBox groupBoxRubrique;
        public System.Windows.Forms.TextBox txt_resultat_calc;
        private System.Windows.Forms.GroupBox groupBoxSalaireNet;
        private System.Windows.Forms.ComboBox comboBoxRubriqueDesignation;
        private System.Windows.Forms.ComboBox comboBoxRubriqueCode;
        private System.Windows.Forms.ComboBox comboTauxLoyer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
