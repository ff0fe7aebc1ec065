using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace WindowsFormsApplication1
{
    public partial class BP : Form
    {
        /// <summary>
        /// Set by ExecuteFromBRAVETRAPaie before the window is built: company, period and list
        /// then come from the payroll program. Standalone it stays false and they stay editable.
        /// </summary>
        public static bool isexucfromBravetraPaie = false;

        /// <summary>
        /// SMTP settings, shipped beside the program: root "smtp" with serveur, port, ssl,
        /// expediteur, utilisateur and motdepasse (the password as written by Program.encrypt).
        /// </summary>
        public const string FichierParametres = "ParametresSmtp.xml";

        internal List<site> siteSource = new List<site>();
        public List<SendEmail> myObjList = new List<SendEmail>();

        public BP()
        {
            InitializeComponent();
        }

        private void BP_Load(object sender, EventArgs e)
        {
            if (isexucfromBravetraPaie)
            {
                ExecuteFromBRAVETRAPaie.exucuteApresLoadFormBP(this);
            }
        }

        //---------------------------------- Vider la liste ---------------------------------------------------
        private void button2_Click(object sender, EventArgs e)
        {
            myObjList.Clear();
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = myObjList;
        }

        //---------------------------------- Envoi à tous ---------------------------------------------------
        private void button1_Click(object sender, EventArgs e)
        {
            Envoyer(myObjList);
        }

        //---------------------------------- Envoi au site choisi ---------------------------------------------------
        private void button3_Click(object sender, EventArgs e)
        {
            if (comboSite.SelectedValue == null)
            {
                MessageBox.Show("Choisissez un site.");
                return;
            }
            int idSite = int.Parse("" + comboSite.SelectedValue);
            Envoyer(myObjList.FindAll(x => x.Site == idSite));
        }

        /// <summary>
        /// Sends one e-mail per row to its address and writes the outcome in the row's Status:
        /// "ENVOYE", or "ECHEC : " followed by the error.
        /// </summary>
        public void Envoyer(List<SendEmail> lignes)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FichierParametres));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            string serveur = Program.ReadXmlValue(xmlDoc, "smtp", "serveur");
            string port = Program.ReadXmlValue(xmlDoc, "smtp", "port");
            string ssl = Program.ReadXmlValue(xmlDoc, "smtp", "ssl");
            string expediteur = Program.ReadXmlValue(xmlDoc, "smtp", "expediteur");
            string utilisateur = Program.ReadXmlValue(xmlDoc, "smtp", "utilisateur");
            string motdepasse = Program.ReadXmlValue(xmlDoc, "smtp", "motdepasse");
            if (serveur == null || port == null || ssl == null || expediteur == null || utilisateur == null || motdepasse == null)
            {
                return;
            }

            string objet = "Bulletin de paie " + comboSociete.Text + " du "
                + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " au " + dateTimePicker2.Value.ToString("dd/MM/yyyy");
            string corps = Program.GetHtmlFromRichTextBox(richTextBox1);

            int numeroPort;
            bool avecSsl;
            if (!int.TryParse(port, out numeroPort) || !bool.TryParse(ssl, out avecSsl))
            {
                MessageBox.Show("Paramètres SMTP invalides : port '" + port + "', ssl '" + ssl + "'.");
                return;
            }

            using (SmtpClient client = new SmtpClient(serveur, numeroPort))
            {
                client.EnableSsl = avecSsl;
                if (utilisateur.Trim() != "")
                {
                    try
                    {
                        client.Credentials = new NetworkCredential(utilisateur, Program.decrypt(motdepasse));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Mot de passe SMTP illisible : " + ex.Message);
                        return;
                    }
                }
                foreach (SendEmail ligne in lignes)
                {
                    try
                    {
                        using (MailMessage message = new MailMessage(expediteur, ("" + ligne.Email).Trim()))
                        {
                            message.Subject = objet;
                            message.SubjectEncoding = Encoding.UTF8;
                            message.Body = corps;
                            message.BodyEncoding = Encoding.UTF8;
                            message.IsBodyHtml = false;
                            client.Send(message);
                        }
                        ligne.Status = "ENVOYE";
                    }
                    catch (Exception ex)
                    {
                        ligne.Status = "ECHEC : " + ex.Message;
                    }
                    dataGridView1.Refresh();
                }
            }
        }
    }
}
