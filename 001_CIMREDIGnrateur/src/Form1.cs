/*
 * Builds a fixed-width text file from the rows of listView1 and totals their salaries. Form1_Load
 * fills the list with two sample rows whose subitems carry names. button1_Click looks fields up by
 * those names, and by subitem index 13, to append one line per row to ChaineCIMR, then saves that
 * text through a save dialog. button3_Click counts the rows and adds up their Salaires values into
 * the summary labels. The adherent number, quarter and year are form fields that appear in every
 * record and in the file name.
 */
using System;
using System.Windows.Forms;

namespace CIMR_EDI_Générateur
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        public int NAdherent = 103122;
        public int trimestre = 4;
        public int annee = 2022;
        /// <summary>
        /// Holds the whole file text while it is built; button1_Click clears it first so a second
        /// click does not add onto earlier output.
        /// </summary>
        string ChaineCIMR ="";

        /// <summary>
        /// Working item for Form1_Load, which fills it, adds it to listView1, then replaces it with
        /// a new object before building the next row.
        /// </summary>
        ListViewItem listvItem = new ListViewItem();
        //---------------------------------- Génération du Fichier ---------------------------------------------------
        private void button1_Click(object sender, EventArgs e)
        {
            ChaineCIMR = "";
            bool isValid = true;
            // One record per row, in list order. PadLeft and PadRight only add characters, so a
            // value longer than its width is kept whole and lengthens the line; with no overflow a
            // record is 190 characters plus CR LF. Salaries are written in hundredths: 4500
            // becomes 450000, then "0000450000".
            for (int i = 0; i < listView1.Items.Count; i++)
            {

                string sub = "";
                // Length before this row, so the catch can cut away a record that failed halfway.
                int longueurAvant = ChaineCIMR.Length;

                try
                {
                    //--------------------------- Type d'enregistrement
                    sub = "";
                    // The name is read only for the error message; if reading it fails, the
                    // message shows without a name.
                    try
                    {
                        sub = listView1.Items[i].SubItems["Nom"].Text.ToString() + " " + listView1.Items[i].SubItems["Prenom"].Text.ToString();
                    }
                    catch { }
                    // Index 13 is Date_sortie, because index 0 is the item text. An empty exit
                    // date gives record type 2, and the date is set to eight zeros so the
                    // Date_sortie field written further down is filled; those zeros, left by an
                    // earlier generation, still count as empty. This check must stay ahead of
                    // that field.
                    if (listView1.Items[i].SubItems[13].Text == "" || listView1.Items[i].SubItems[13].Text == null || listView1.Items[i].SubItems[13].Text == "00000000")
                    {
                        // For the first sample row the record starts "2", "103122", "00",
                        // "001234567", "0600", then each name padded to 25 characters.
                        ChaineCIMR += '2';
                        listView1.Items[i].SubItems[13].Text = "00000000";
                    }
                    else
                    {
                        // Any other exit date gives record type 7 and is written as entered in the
                        // Date_sortie field.
                        ChaineCIMR += '7';
                    }
                    //------------------------------Numero d'adherent
                    ChaineCIMR += NAdherent.ToString("D6");
                    //--------------------------------- Type d'adherent
                    ChaineCIMR += listView1.Items[i].SubItems["NCATEGORIE"].Text.PadLeft(2, '0');
                    //---------------------------------Mat CIMR
                    ChaineCIMR += listView1.Items[i].Text.PadLeft(9, '0');
                    //-------------------------------Taux
                    ChaineCIMR += listView1.Items[i].SubItems["Taux_cotisation"].Text.PadLeft(4, '0');
                    //----------------------------- Nom
                    ChaineCIMR += listView1.Items[i].SubItems["Nom"].Text.PadRight(25, ' ');
                    //---------------------------- Prenom
                    ChaineCIMR += listView1.Items[i].SubItems["Prenom"].Text.PadRight(25, ' ');
                    //----------------------- Matricule par la societe
                    ChaineCIMR += listView1.Items[i].SubItems["Matricule_Societe"].Text.PadRight(6, ' ');
                    //------------------------Sexe
                    string sex = listView1.Items[i].SubItems["Sexe"].Text.ToString();
                    // Values are compared in lower case: "homme" gives 'M', and every other listed
                    // value gives its own first letter upper-cased, so "femme" and "female" give
                    // 'F', "male" gives 'M'.
                    switch (sex.ToLower())
                    {
                        case "m":
                        case "f":
                        case "male":
                        case "female":
                        case "homme":
                        case "femme":
                            if (sex.ToLower() == "homme")
                            {
                                ChaineCIMR += 'M';
                            }
                            else
                            {
                                ChaineCIMR += sex.ToUpper()[0];
                            }
                            break;
                        default:
                            // An empty or unknown sex keeps its one-character field as a space.
                            ChaineCIMR += ' ';
                            break;

                    }
                    
                    //-----------------Nationalite
                    ChaineCIMR += listView1.Items[i].SubItems["Nationalite"].Text.PadRight(1, ' ');
                    //------------------Date d'affiliation
                    DateTime dateaffil = DateTime.Parse(listView1.Items[i].SubItems["Date_affiliation"].Text);
                    // Both dates are parsed with the current culture before either is written, so
                    // a bad birth date fails the row. Under a day-first culture "01/02/2015" is 1
                    // February 2015, written "01022015".
                    DateTime datenaissance = DateTime.Parse(listView1.Items[i].SubItems["Date_naissance"].Text);
                    ChaineCIMR += dateaffil.ToString("ddMMyyyy").PadLeft(8, '0');
                    //-----------------Date de naissance
                    ChaineCIMR += datenaissance.ToString("ddMMyyyy").PadLeft(8, '0');
                    //------------------------------Situation famile
                    string strsitu= listView1.Items[i].SubItems["Situation_famille"].Text.ToString()+" ";
                    // The added space makes an empty status write a space instead of failing on
                    // index 0; "C" gives 'C'.
                    ChaineCIMR += strsitu.ToUpper()[0];
                    //--------------------------- Nbr enfants
                    ChaineCIMR += listView1.Items[i].SubItems["Nombre_enfants"].Text.PadLeft(1, '0');
                    //------------------------- Salaires
                    ChaineCIMR += (Double.Parse(listView1.Items[i].SubItems["Salaires"].Text) * 100).ToString().PadLeft(10, '0');
                    //------------------------ Date de sortie
                    ChaineCIMR += listView1.Items[i].SubItems["Date_sortie"].Text.PadLeft(8, '0');
                    //------------------------- N CIN
                    string valueNCNIE = listView1.Items[i].SubItems["NCNIE"].Text;
                    // The patterns are not anchored, so the check passes whenever a letter is
                    // directly followed by a digit anywhere in the text; "IA554488" and "I554488"
                    // both pass. A failing value throws and the catch drops the row.
                    if (System.Text.RegularExpressions.Regex.IsMatch(valueNCNIE, "[a-zA-Z]{1,1}[0-9]{1,9}") || System.Text.RegularExpressions.Regex.IsMatch(valueNCNIE, "[a-zA-Z]{1,2}[0-9]{1,8}"))
                        ChaineCIMR += listView1.Items[i].SubItems["NCNIE"].Text.PadRight(10, ' ');
                    else
                        throw new Exception("Invalide CIN" + valueNCNIE + " !!");
                    //--------------------------- Mat CNSS
                    string valueMatCNSS = listView1.Items[i].SubItems["Matricule_CNSS"].Text;
                    // An empty CNSS number is written as ten nines; otherwise "21365478" becomes
                    // "0021365478".
                    if (valueMatCNSS !="")
                        ChaineCIMR += valueMatCNSS.PadLeft(10, '0');
                    else
                        ChaineCIMR += "9999999999";
                    //--------------------------- GSM
                    string valueGSM= listView1.Items[i].SubItems["Numero_GSM"].Text;
                    // Passes when two zeros are followed by at least nine more digits somewhere in
                    // the text; "00212600000001" is already fourteen digits and gets no padding.
                    if (System.Text.RegularExpressions.Regex.IsMatch(valueGSM, "[0]{2}[0-9]{1,3}[0-9]{8}"))
                        ChaineCIMR += listView1.Items[i].SubItems["Numero_GSM"].Text.PadLeft(14, '0');
                    else
                    {
                        throw new Exception("Invalide GSM " + valueGSM + " !!");
                    }

                    //--------------------------- Adresse email
                    string valueEmail = listView1.Items[i].SubItems["Adresse_email"].Text;
                    // An empty address writes 35 spaces, the same width a padded address takes.
                    if (valueEmail != "")
                    {
                        ChaineCIMR += valueEmail.PadRight(35, ' ');
                    }
                    else
                    {
                        ChaineCIMR += "                                   ";
                    }
                    //------------------------- Trimestre et annee
                    ChaineCIMR += trimestre.ToString().PadLeft(1, '0');
                    ChaineCIMR += annee.ToString().PadLeft(4, '0');
                    // Every record, including the last, ends with CR LF, so the file ends with a
                    // line break.
                    ChaineCIMR += "\r\n";  
                }
                catch(Exception e1)
                {
                    // A failing row leaves nothing of its record, shows its message and the
                    // employee name, then the loop moves on. The save dialog still opens.
                    ChaineCIMR = ChaineCIMR.Substring(0, longueurAvant);
                    isValid = false;
                    MessageBox.Show(e1.Message +" \n"+sub);
                }


            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Text Files | *.txt";
            // Suggested name from the form fields, for the sample values
            // "CIMR_103122_2022_Trim_4.txt"; OverwritePrompt asks before replacing an existing
            // file.
            saveFileDialog1.FileName = "CIMR_" + NAdherent.ToString("D6") + "_" + annee + "_Trim_" + trimestre + ".txt";
            saveFileDialog1.DefaultExt = "txt";
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.CheckPathExists = false;
            saveFileDialog1.CreatePrompt = false;
            saveFileDialog1.OverwritePrompt = true;

            // Cancelling writes nothing; the text stays in ChaineCIMR until the next click clears
            // it.
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.Stream fileStream = saveFileDialog1.OpenFile();

                // StreamWriter uses UTF-8 here, so accented letters in names take two bytes and a
                // line's byte length can exceed its 190 characters.
                using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream))
                {
                    streamWriter.Write(ChaineCIMR);
                    streamWriter.Close();
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// Each subitem gets a Name because both button handlers look fields up by these names; the
        /// order matters as well, since Date_sortie must sit at index 13, counting the item text as
        /// index 0. Rows added any other way need the same names and order.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The item text is the CIMR number, written as the 9-character matricule field:
            // "1234567" becomes "001234567".
            listvItem.Text = "1234567";
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "NCATEGORIE", Text="00" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Taux_cotisation", Text="0600" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Nom", Text= "Benali" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Prenom", Text= "Youssef" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Matricule_Societe", Text="" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Sexe", Text="M" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Nationalite", Text= "M" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Date_affiliation", Text="01/02/2015" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Date_naissance", Text= "24/04/1992" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Situation_famille", Text="C" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Nombre_enfants", Text="0" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Salaires", Text="4500" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Date_sortie", Text="" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "NCNIE", Text="IA554488" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Matricule_CNSS", Text="21365478" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Numero_GSM", Text="00212600000001" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() {Name= "Adresse_email", Text="youssef.benali@mail.example" });
            listView1.Items.Add(listvItem);
            // A new object so the second row is separate from the one already in the list.
            listvItem = new ListViewItem();
            listvItem.Text = "5555555";
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "NCATEGORIE", Text = "00" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Taux_cotisation", Text = "0600" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Nom", Text = "Nom" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Prenom", Text = "Prenom" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Matricule_Societe", Text = "" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Sexe", Text = "M" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Nationalite", Text = "M" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Date_affiliation", Text = "06/06/2011" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Date_naissance", Text = "24/04/1992" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Situation_famille", Text = "C" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Nombre_enfants", Text = "1" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Salaires", Text = "15500" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Date_sortie", Text = "" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "NCNIE", Text = "I554488" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Matricule_CNSS", Text = "21368878" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Numero_GSM", Text = "00213600000002" });
            listvItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Adresse_email", Text = "email@gmail.com" });
            listView1.Items.Add(listvItem);
        }

        /// <summary>
        /// Shows the row count and the plain sum of the Salaires texts, not the hundredths written
        /// to the file: the sample rows give 2 and 20000. Each Salaires text must parse as a number
        /// under the current culture.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            nbrsalaries.Text = listView1.Items.Count.ToString();
            double montant = 0;
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                montant += Double.Parse(listView1.Items[i].SubItems["Salaires"].Text);
            }
            montanttotal.Text = montant.ToString();
        }
    }
}
