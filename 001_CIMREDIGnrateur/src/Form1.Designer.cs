namespace CIMR_EDI_Générateur
{
    partial class Form1
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColumnHeader CIMR;
        private System.Windows.Forms.ColumnHeader NCATEGORIE;
        private System.Windows.Forms.ColumnHeader Taux_cotisation;
        private System.Windows.Forms.ColumnHeader Nom;
        private System.Windows.Forms.ColumnHeader Prenom;
        private System.Windows.Forms.ColumnHeader Matricule_Societe;
        private System.Windows.Forms.ColumnHeader Sexe;
        private System.Windows.Forms.ColumnHeader Nationalite;
        private System.Windows.Forms.ColumnHeader Date_affiliation;
        private System.Windows.Forms.ColumnHeader Date_naissance;
        private System.Windows.Forms.ColumnHeader Situation_famille;
        private System.Windows.Forms.ColumnHeader Nombre_enfants;
        private System.Windows.Forms.ColumnHeader Salaires;
        private System.Windows.Forms.ColumnHeader Date_sortie;
        private System.Windows.Forms.ColumnHeader NCNIE;
        private System.Windows.Forms.ColumnHeader Matricule_CNSS;
        private System.Windows.Forms.ColumnHeader Numero_GSM;
        private System.Windows.Forms.ColumnHeader Adresse_email;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label montanttotal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label nbrsalaries;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.CIMR = new System.Windows.Forms.ColumnHeader();
            this.NCATEGORIE = new System.Windows.Forms.ColumnHeader();
            this.Taux_cotisation = new System.Windows.Forms.ColumnHeader();
            this.Nom = new System.Windows.Forms.ColumnHeader();
            this.Prenom = new System.Windows.Forms.ColumnHeader();
            this.Matricule_Societe = new System.Windows.Forms.ColumnHeader();
            this.Sexe = new System.Windows.Forms.ColumnHeader();
            this.Nationalite = new System.Windows.Forms.ColumnHeader();
            this.Date_affiliation = new System.Windows.Forms.ColumnHeader();
            this.Date_naissance = new System.Windows.Forms.ColumnHeader();
            this.Situation_famille = new System.Windows.Forms.ColumnHeader();
            this.Nombre_enfants = new System.Windows.Forms.ColumnHeader();
            this.Salaires = new System.Windows.Forms.ColumnHeader();
            this.Date_sortie = new System.Windows.Forms.ColumnHeader();
            this.NCNIE = new System.Windows.Forms.ColumnHeader();
            this.Matricule_CNSS = new System.Windows.Forms.ColumnHeader();
            this.Numero_GSM = new System.Windows.Forms.ColumnHeader();
            this.Adresse_email = new System.Windows.Forms.ColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.montanttotal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nbrsalaries = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CIMR,
            this.NCATEGORIE,
            this.Taux_cotisation,
            this.Nom,
            this.Prenom,
            this.Matricule_Societe,
            this.Sexe,
            this.Nationalite,
            this.Date_affiliation,
            this.Date_naissance,
            this.Situation_famille,
            this.Nombre_enfants,
            this.Salaires,
            this.Date_sortie,
            this.NCNIE,
            this.Matricule_CNSS,
            this.Numero_GSM,
            this.Adresse_email});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(3, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1202, 472);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // CIMR
            // 
            this.CIMR.Text = "Matricule CIMR";
            this.CIMR.Width = 90;
            // 
            // NCATEGORIE
            // 
            this.NCATEGORIE.Text = "Numéro de catégorie";
            this.NCATEGORIE.Width = 113;
            // 
            // Taux_cotisation
            // 
            this.Taux_cotisation.Text = "Taux cotisation";
            this.Taux_cotisation.Width = 86;
            // 
            // Nom
            // 
            this.Nom.Text = "Nom";
            this.Nom.Width = 66;
            // 
            // Prenom
            // 
            this.Prenom.Text = "Prénom";
            this.Prenom.Width = 70;
            // 
            // Matricule_Societe
            // 
            this.Matricule_Societe.Text = "Matricule Societe";
            this.Matricule_Societe.Width = 94;
            // 
            // Sexe
            // 
            this.Sexe.Text = "Sexe";
            this.Sexe.Width = 41;
            // 
            // Nationalite
            // 
            this.Nationalite.Text = "Nationalité";
            this.Nationalite.Width = 75;
            // 
            // Date_affiliation
            // 
            this.Date_affiliation.Text = "Date d\'affiliation";
            this.Date_affiliation.Width = 89;
            // 
            // Date_naissance
            // 
            this.Date_naissance.Text = "Date de naissance";
            this.Date_naissance.Width = 105;
            // 
            // Situation_famille
            // 
            this.Situation_famille.Text = "Situation famille";
            this.Situation_famille.Width = 88;
            // 
            // Nombre_enfants
            // 
            this.Nombre_enfants.Text = "Nombre enfants";
            this.Nombre_enfants.Width = 93;
            // 
            // Salaires
            // 
            this.Salaires.Text = "Base CIMR";
            // 
            // Date_sortie
            // 
            this.Date_sortie.Text = "Date de sortie";
            this.Date_sortie.Width = 83;
            // 
            // NCNIE
            // 
            this.NCNIE.Text = "N° CNIE";
            // 
            // Matricule_CNSS
            // 
            this.Matricule_CNSS.Text = "Matricule CNSS";
            this.Matricule_CNSS.Width = 87;
            // 
            // Numero_GSM
            // 
            this.Numero_GSM.Text = "GSM";
            // 
            // Adresse_email
            // 
            this.Adresse_email.Text = "Adresse email";
            this.Adresse_email.Width = 77;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(741, 487);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(127, 40);
            this.button1.TabIndex = 2;
            this.button1.Text = "Génération EDI TXT";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.montanttotal);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.nbrsalaries);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 481);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(593, 50);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Récapitulatif";
            // 
            // montanttotal
            // 
            this.montanttotal.AutoSize = true;
            this.montanttotal.Location = new System.Drawing.Point(269, 20);
            this.montanttotal.Name = "montanttotal";
            this.montanttotal.Size = new System.Drawing.Size(0, 13);
            this.montanttotal.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(184, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Montant Total :";
            // 
            // nbrsalaries
            // 
            this.nbrsalaries.AutoSize = true;
            this.nbrsalaries.Location = new System.Drawing.Point(115, 21);
            this.nbrsalaries.Name = "nbrsalaries";
            this.nbrsalaries.Size = new System.Drawing.Size(0, 13);
            this.nbrsalaries.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nombre Salariés";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(611, 487);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 40);
            this.button3.TabIndex = 6;
            this.button3.Text = "Obtenir Récapitulatif";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1207, 543);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listView1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
