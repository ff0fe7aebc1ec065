/*
 * Lets the session user change their password through three masked fields: current, new and
 * confirmation. On Valider, the stored value is read through UserDao for
 * StartupSettings.sessionId. The typed current password is passed through Controle_MotDePasse,
 * encrypted and compared with that stored value, and then the new password's validity and its
 * match with the confirmation are checked. When every check passes, the encrypted new password is
 * saved and the form closes. Otherwise the first failing check's message is shown as an error.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.user.dao;
using Paie.Outils;
using Paie.paie.controle;
using Paie.personnalisation;
using Paie.user;

namespace Paie.user.view
{
    public class ChangeMdPasseForm : Form
    {
        private System.Windows.Forms.Button button_valider;
        private System.Windows.Forms.TextBox value_mdp2;
        private System.Windows.Forms.TextBox value_mdp1;
        private System.Windows.Forms.Label label_mdp1;
        private System.Windows.Forms.Label label_mdp2;
        private System.Windows.Forms.Button button_quit;
        private System.Windows.Forms.Label label_mdp3;
        private System.Windows.Forms.TextBox value_mdp3;
        private DataSet ds_mot_de_passe;
        private DataTable dt_motdepasse;

        private System.ComponentModel.IContainer components = null;
        private UserDao userDao = new UserDao();

       public ChangeMdPasseForm()
        {
            // Récupération et positionnement de la culture de l'application.
            try
            {
                // Forces French culture on the UI thread. If that fails, the current culture is
                // kept.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception)
            {

            }

            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            continu_InitializeComponent();
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
        }

       /// <summary>
       /// Clean up any resources being used.
       /// </summary>
       protected override void Dispose(bool disposing)
       {
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }

        private void continu_InitializeComponent()
        {
            this.button_valider = new System.Windows.Forms.Button();
            this.value_mdp2 = new System.Windows.Forms.TextBox();
            this.value_mdp1 = new System.Windows.Forms.TextBox();
            this.label_mdp1 = new System.Windows.Forms.Label();
            this.label_mdp2 = new System.Windows.Forms.Label();
            this.button_quit = new System.Windows.Forms.Button();
            this.label_mdp3 = new System.Windows.Forms.Label();
            this.value_mdp3 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button_valider
            // 
            this.button_valider.BackColor = System.Drawing.Color.White;
            this.button_valider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_valider.Location = new System.Drawing.Point(170, 135);
            this.button_valider.Name = "button_valider";
            this.button_valider.Size = new System.Drawing.Size(80, 28);
            this.button_valider.TabIndex = 4;
            this.button_valider.Text = "Valider";
            this.button_valider.UseVisualStyleBackColor = false;
            this.button_valider.Click += new System.EventHandler(this.button_valider_Click);
            // 
            // value_mdp2
            // 
            this.value_mdp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.value_mdp2.Location = new System.Drawing.Point(170, 57);
            this.value_mdp2.Name = "value_mdp2";
            this.value_mdp2.PasswordChar = '*';
            this.value_mdp2.Size = new System.Drawing.Size(170, 21);
            this.value_mdp2.TabIndex = 2;
            // 
            // value_mdp1
            // 
            this.value_mdp1.BackColor = System.Drawing.SystemColors.Window;
            this.value_mdp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.value_mdp1.Location = new System.Drawing.Point(170, 22);
            this.value_mdp1.MinimumSize = new System.Drawing.Size(170, 21);
            this.value_mdp1.Name = "value_mdp1";
            this.value_mdp1.PasswordChar = '*';
            this.value_mdp1.Size = new System.Drawing.Size(170, 21);
            this.value_mdp1.TabIndex = 1;
            // 
            // label_mdp1
            // 
            this.label_mdp1.AutoSize = true;
            this.label_mdp1.BackColor = System.Drawing.Color.Transparent;
            this.label_mdp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mdp1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_mdp1.Location = new System.Drawing.Point(20, 25);
            this.label_mdp1.Name = "label_mdp1";
            this.label_mdp1.Size = new System.Drawing.Size(125, 15);
            this.label_mdp1.TabIndex = 4;
            this.label_mdp1.Text = "Mot de passe actuel :";
            // 
            // label_mdp2
            // 
            this.label_mdp2.AutoSize = true;
            this.label_mdp2.BackColor = System.Drawing.Color.Transparent;
            this.label_mdp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mdp2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_mdp2.Location = new System.Drawing.Point(20, 60);
            this.label_mdp2.Name = "label_mdp2";
            this.label_mdp2.Size = new System.Drawing.Size(137, 15);
            this.label_mdp2.TabIndex = 5;
            this.label_mdp2.Text = "Nouveau mot de passe :";
            // 
            // button_quit
            // 
            this.button_quit.BackColor = System.Drawing.Color.White;
            this.button_quit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_quit.Location = new System.Drawing.Point(260, 135);
            this.button_quit.Name = "button_quit";
            this.button_quit.Size = new System.Drawing.Size(80, 28);
            this.button_quit.TabIndex = 5;
            this.button_quit.Text = "Quitter";
            this.button_quit.UseVisualStyleBackColor = false;
            this.button_quit.Click += new System.EventHandler(this.button_quit_Click);
            // 
            // label_mdp3
            // 
            this.label_mdp3.AutoSize = true;
            this.label_mdp3.BackColor = System.Drawing.Color.Transparent;
            this.label_mdp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mdp3.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_mdp3.Location = new System.Drawing.Point(20, 95);
            this.label_mdp3.Name = "label_mdp3";
            this.label_mdp3.Size = new System.Drawing.Size(85, 15);
            this.label_mdp3.TabIndex = 6;
            this.label_mdp3.Text = "Confirmation :";
            // 
            // value_mdp3
            // 
            this.value_mdp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.value_mdp3.Location = new System.Drawing.Point(170, 92);
            this.value_mdp3.Name = "value_mdp3";
            this.value_mdp3.PasswordChar = '*';
            this.value_mdp3.Size = new System.Drawing.Size(170, 21);
            this.value_mdp3.TabIndex = 3;
            // 
            // ChangeMdPasseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 244, 250);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(360, 185);
            this.Controls.Add(this.label_mdp3);
            this.Controls.Add(this.value_mdp3);
            this.Controls.Add(this.button_quit);
            this.Controls.Add(this.label_mdp2);
            this.Controls.Add(this.label_mdp1);
            this.Controls.Add(this.value_mdp1);
            this.Controls.Add(this.value_mdp2);
            this.Controls.Add(this.button_valider);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ChangeMdPasseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Changement du mot de passe";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

       #region Évènemens
       void button_valider_Click(object sender, EventArgs e)
       {
           // This string acts as a sentinel meaning "no error yet". Each check below runs only
           // while msg still holds it.
           string msg = Int32.MinValue.ToString();

           // Récupération mot de passe base de données
           ds_mot_de_passe = userDao.select_mot_passe(StartupSettings.sessionId);

           if (ds_mot_de_passe != null)
           {
               if (ds_mot_de_passe.Tables.Count > 0)
               {
                   dt_motdepasse = ds_mot_de_passe.Tables[0];
               }
           }

           // With no data set, no table or no row, no check runs. msg then keeps the sentinel and
           // no message is shown.
           if (dt_motdepasse != null)
           {
               if (dt_motdepasse.Rows.Count > 0)
               {
                   try
                   {
                       // Récupération mot de passe
                       string mdp_bd = String.Format("{0}", dt_motdepasse.Rows[0][ParameterConstante.DB_FIELD_VALEUR]);
                       string mdp = Controle_MotDePasse.motDePasseToString(value_mdp1.Text);
                       // The stored value is compared with the encrypted form. The comparison only
                       // succeeds if the stored value was produced the same way, as the update
                       // below does.
                       string enCrypte = Controle_MotDePasse.crypter(mdp);
                       string mdp_nv = String.Empty;
                       string mdp_nv_verif = String.Empty;

                       // Vérification mots de passe adéquats
                       if (Fonctions_String.getString_toCompare(msg).Equals(Int32.MinValue.ToString()) && !(mdp_bd.Equals(enCrypte)))
                       {
                           msg = MessageConstante.CHAMP_MDP_ACTUEL_INCORRECT;
                       }

                       // The new password and its confirmation are trimmed before normalizing, but
                       // the current password is not.
                       mdp_nv = Controle_MotDePasse.motDePasseToString(value_mdp2.Text.Trim());
                       mdp_nv_verif = Controle_MotDePasse.motDePasseToString(value_mdp3.Text.Trim());

                       if (Fonctions_String.getString_toCompare(msg).Equals(Int32.MinValue.ToString()) && !Controle_MotDePasse.isValid_motDePasse(mdp_nv))
                       {
                           msg = MessageConstante.CHAMP_MDP_NV_NON_VALIDE;
                       }

                       if (Fonctions_String.getString_toCompare(msg).Equals(Int32.MinValue.ToString()) && !(mdp_nv.Equals(mdp_nv_verif)))
                       {
                           msg = MessageConstante.CHAMP_MDP_NON_COMPARABLE;
                       }

                       if (Fonctions_String.getString_toCompare(msg).Equals(Int32.MinValue.ToString()))
                       {
                           // Shows a loading window owned by this form and runs its process. The
                           // window is closed before the password is saved.
                           LoadingForm lForm = new LoadingForm();
                           lForm.mod_formulaire = ModalitéChargementEcran.LOAD_WINDOW_DIALOG;
                           lForm.Show(this);
                           lForm.startProcess();
                           lForm.Close();

                           // Stores the encrypted new password for the session, reports success
                           // and closes the dialog.
                           string mdp_nv_verifie = Controle_MotDePasse.crypter(mdp_nv);
                           userDao.update_mot_passe(StartupSettings.sessionId, mdp_nv_verifie);
                           Fonctions_Dialogues.display_msg_succes(MessageConstante.CHANGEMENT_MOT_DE_PASSE_OK);
                           this.Close();
                       }

                   }
                   catch (Exception ex)
                   {
                       // The exception text is shown directly. msg is unchanged, so no second
                       // error dialog follows.
                       MessageBox.Show(ex.Message);
                   }
               }
           }

           // Any non-sentinel msg is one of the validation messages and is shown as an error. The
           // form stays open so the user can retry.
           if (!Fonctions_String.getString_toCompare(msg).Equals(Int32.MinValue.ToString()))
           {
               Fonctions_Dialogues.display_fatal_error(msg);
           }
       }


       #endregion

        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void button_quit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
