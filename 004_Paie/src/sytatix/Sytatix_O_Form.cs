/*
 * Windows form that collects a period, a rubrique and a net salary amount, checks them, then runs
 * PayrollCalculator.calculerSytatixPaie with the form itself as an argument. The constructor fills
 * the period combo, shows the month label and resets the ControlCounters statics. Choosing a
 * period reloads the rubrique combo. On the button click, the public selection fields and
 * salaireNet are set first. Then the chosen period is written into the static rubriqueModeMultiple
 * table, and both are handed to the calculator.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Data;
using System.Threading;
using Paie.personnel.dao;
using Paie.societe.dao;
using Paie.Outils;


namespace Paie.sytatix
{
    public partial class Sytatix_O_Form : Form
    {
        #region --- Attribut
        CompanyDao societeDao = new CompanyDao();
        Pdo db = new Pdo();
        private SocietePeriodDao periodeDao = new SocietePeriodDao();
        private PersonnelDao2 personnelDao = new PersonnelDao2();
        /// <summary>
        /// Period passed to the constructor, used for the combo lookups and for the calculation
        /// call.
        /// </summary>
        private int periode_trt;
        /// <summary>
        /// Public, reset to 0 and parsed again from txt_salaireNet on every click, before
        /// calculerSytatixPaie receives this form.
        /// </summary>
        public double salaireNet = 0;
        private bool isModeMultiple = false;
        private bool isPremierChargement = true;
        /// <summary>
        /// Backing table of comboBoxRubriqueDesignation, replaced each time the period selection
        /// changes.
        /// </summary>
        DataTable dt_rubriquePaieOccasionnel;
        DataTable dt_periode;
        DataSet ds_calc_elulacpaie;
        /// <summary>
        /// Loaded once in the constructor; table 0 gives the month label and is checked again in
        /// the pactclo test on each click.
        /// </summary>
        DataSet ds_minorParamRemu;
        DataTable table_view;

        /// <summary>
        /// Taken from RUB_CODE_Num of the selected designation row; 0 means none, which the click
        /// handler rejects.
        /// </summary>
        public int id_rubriqueSelected = 0;

        /// <summary>
        /// Re-read from getCode_with_id for the selected id; stays 0 if that lookup returns no row.
        /// </summary>
        public int code_rubriqueSelected = 0;

        public string designation_rubriqueSelected = "";

        Paie.traitement.view.PaieForm fenPaie;
        #endregion

        #region --- Constructeur
        /// <summary>
        /// The culture is switched to en-us on the current thread before the controls are built;
        /// any failure there is ignored.
        /// </summary>
        public Sytatix_O_Form(int periodesaisie, Paie.traitement.view.PaieForm fenpaie)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-us");  // en-us, en-GB, fr-FR, de-DE, es-ES
            }
            catch (Exception Exp) { }
            InitializeComponent();
            periode_trt = periodesaisie;
            fenPaie = fenpaie;
            // Must run after InitializeComponent because it binds comboTauxLoyer.
            remplir_comboBoxRubrique();
            ds_minorParamRemu = periodeDao.GetExerciceDataSet(periodesaisie);
            table_view = ds_minorParamRemu.Tables[0];
            // These shared static counters are put back to their starting values each time this
            // form is constructed.
            Paie.paie.controle.ControlCounters.val_x = 0;
            Paie.paie.controle.ControlCounters.val_xx = 0;
            Paie.paie.controle.ControlCounters.val_y = "O";
            Paie.paie.controle.ControlCounters.val_yy = 0;
            Paie.paie.controle.ControlCounters.val_z = 0;
            Paie.paie.controle.ControlCounters.val_zz = 0;
            Paie.paie.controle.ControlCounters.val_xyz = "NON";
            Paie.paie.controle.ControlCounters.val_xxyyzz = "";
            // Every row is scanned and the last one whose PREI_001_PERID equals the period sets
            // the label. An unparsable id leaves validation at 0, so such a row matches only when
            // periodesaisie is 0.
            foreach (DataRow dr in table_view.Rows)
            {
                int validation = 0;
                try
                {
                    validation = int.Parse("" + dr["PREI_001_PERID"]);
                }
                catch (Exception Exp)
                {
                    SYS_LOG_Modele.tracerException(Exp);
                }
                if (validation == periodesaisie)
                {
                    this.txt_mois.Text = "" + dr["PERI_006_PERIODE"];
                }
            }
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
            Paie.personnalisation.PersonnaliserButtons.personnaliserButtons(btn_traiter);
            this.groupBoxRubrique.Visible = true;
        }

        /// <summary>
        /// Creates the static one-column table on first use, then empties it and adds exactly one
        /// row holding the given period. Errors are logged only.
        /// </summary>
        private void remplir_dataTablePaieOccasionnel(int periodeSelected)
        {
            try
            {
                if (rubriqueModeMultiple == null)
                {
                    rubriqueModeMultiple = new DataTable();
                    rubriqueModeMultiple.Columns.Add("PRO_Periode", typeof(int));
                }
                if (rubriqueModeMultiple != null)
                {
                    rubriqueModeMultiple.Clear();
                }
                DataRow nouvelleLigne = rubriqueModeMultiple.NewRow();
                nouvelleLigne["PRO_Periode"] = periodeSelected;
                rubriqueModeMultiple.Rows.Add(nouvelleLigne);
            }
            catch (Exception Exp)
            {
                SYS_LOG_Modele.tracerException(Exp);
            }
        }

        #endregion
        /// <summary>
        /// Binds the periods from get_periodeMAX, showing PERI_006_PERIODE with PERI_001_PERINO as
        /// value, then clears the selection so the user has to pick one.
        /// </summary>
        private void remplir_comboBoxRubrique()
        {
            try
            {
                dt_periode = personnelDao.get_periodeMAX(periode_trt);
                this.comboTauxLoyer.DataSource = dt_periode;
                this.comboTauxLoyer.DisplayMember = "PERI_006_PERIODE";
                this.comboTauxLoyer.ValueMember = "PERI_001_PERINO";
                this.comboTauxLoyer.Enabled = true;
                this.comboTauxLoyer.SelectedItem = null;
            }
            catch (Exception Exp)
            {
                SYS_LOG_Modele.tracerException(Exp);
            }
        }

        private void Sytatix_O_Form_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Static, so all instances of this form share it; each click replaces its content.
        /// </summary>
        private static DataTable rubriqueModeMultiple;

        /// <summary>
        /// Collects the inputs, runs the checks in a fixed order where the first failure's message
        /// wins, and only then calculates.
        /// </summary>
        private void btn_traiter_Click(object sender, EventArgs e)
        {
            // Stays 0 when nothing is selected, the text is blank or the parse fails; the taux
            // check then rejects it.
            int id_tauxSelected = 0;
            DataRowView tauxRowView = (DataRowView)comboTauxLoyer.SelectedItem;
            if (tauxRowView != null && (!comboTauxLoyer.Text.Trim().Equals("")))
            {
                try
                {
                    id_tauxSelected = int.Parse("" + tauxRowView["PERI_001_PERINO"]);
                }
                catch (Exception Exp)
                {
                    SYS_LOG_Modele.tracerException(Exp);
                }
            }
            // Cleared first so values from an earlier click cannot carry over if the new selection
            // is empty or fails to parse.
            id_rubriqueSelected = 0;
            code_rubriqueSelected = 0;
            designation_rubriqueSelected = "";
            DataRowView selectedRowView = (DataRowView)comboBoxRubriqueDesignation.SelectedItem;
            if (selectedRowView != null && (!comboBoxRubriqueDesignation.Text.Trim().Equals("")))
            {
                try
                {
                    id_rubriqueSelected = int.Parse("" + selectedRowView["RUB_CODE_Num"]);
                }
                catch (Exception Exp)
                {
                    SYS_LOG_Modele.tracerException(Exp);
                }
            }
            if (id_rubriqueSelected > 0)
            {
                DataTable data = societeDao.getCode_with_id(id_rubriqueSelected);
                if (data != null && data.Rows.Count > 0)
                {
                    try
                    {
                        code_rubriqueSelected = int.Parse("" + data.Rows[0]["RUB_CODE_Num"]);
                    }
                    catch (Exception Exp)
                    {
                        SYS_LOG_Modele.tracerException(Exp);
                    }
                    try
                    {
                        designation_rubriqueSelected = "" + data.Rows[0]["RUB_CODE_DES"];
                    }
                    catch (Exception Exp)
                    {
                        SYS_LOG_Modele.tracerException(Exp);
                    }
                }
            }
            salaireNet = 0;
            try
            {
                salaireNet = Fonctions_Numeriques.str_to_double(txt_salaireNet.Text.Trim() + "");
            }
            catch (Exception Exp)
            {
                SYS_LOG_Modele.tracerException(Exp);
            }
            // An empty verifyChamps means every check so far has passed; each later check runs
            // only in that case.
            string verifyChamps = "";
            // With pactclo set and rows in table 0, this message is shown. With pactclo set and no
            // rows, no message appears and the calculation branch below is skipped too.
            if (Fonctions_String.getString_toCompare(verifyChamps).Equals("") && PaieCoreGlobal.pactclo)
            {
                if (ds_minorParamRemu.Tables[0].Rows.Count > 0)
                {
                    verifyChamps = " le mois de paie  " + this.txt_mois.Text + " n'a pas changé";
                }
            }
            if (Fonctions_String.getString_toCompare(verifyChamps).Equals("") && id_tauxSelected <= 0)
            {
                verifyChamps = "Vous devez choisir un taux SVP.";
            }
            if (Fonctions_String.getString_toCompare(verifyChamps).Equals("") && this.id_rubriqueSelected <= 0)
            {
                verifyChamps = "Vous devez choisire une rubrique SVP.";
            }
            // An empty or unparsable amount leaves salaireNet at 0, which is then rejected here.
            if (Fonctions_String.getString_toCompare(verifyChamps).Equals("") && this.salaireNet <= 0.0)
            {
                verifyChamps = "Le montant net du salaire doit être supérieur 0.";
            }
            if (!Fonctions_String.getString_toCompare(verifyChamps).Equals(""))
            {
                Fonctions_Dialogues.display_worning_champsObligatoie(verifyChamps);
            }
            else
            {
                // The calculation runs only when pactclo is false.
                if (!PaieCoreGlobal.pactclo)
                {
                    try
                    {
                        txt_resultat_calc.Text = ".";
                        // The progress form is owned by this form, passed to the calculator and
                        // closed after the call returns.
                        OperationEncoursForm feOp = new OperationEncoursForm();
                        feOp.Show(this);
                        // The chosen period must be in the static table before the calculator
                        // receives that table.
                        remplir_dataTablePaieOccasionnel(id_tauxSelected);
                        PayrollCalculator calcserv = new PayrollCalculator();
                        SytatixPaieForm frm = null;
                        Paie.sytatix.Sytatix_O_Form sytatixForm = this;
                        // Passes a "." string, a null SytatixPaieForm, this form, the period, the
                        // one-row table, a default DateTime and the progress form.
                        calcserv.calculerSytatixPaie(".", frm, sytatixForm, periode_trt, rubriqueModeMultiple, new DateTime(), feOp);
                        feOp.Close();
                    }
                    catch (Exception excep)
                    {
                        MessageBox.Show(excep.Message, "Information");
                    }
                }
            }
        }

        private void Sytatix_O_Form_Load_1(object sender, EventArgs e)
        {

        }

        #region RUBRIQUE

        /// <summary>
        /// Wired in the designer to comboTauxLoyer.SelectedIndexChanged, so a new period choice
        /// reloads the rubriques.
        /// </summary>
        private void comboBoxRubrique_CheckedChanged(object sender, EventArgs e)
        {
            AlimenterComboRubriqueDesignation();
        }

        /// <summary>
        /// Alimente la combox liste des rubriques Designation selon l'élément choisi, avec la méthode getRubriqueForCombox()
        /// </summary>
        private void AlimenterComboRubriqueDesignation()
        {
            // With no period selected or a parse failure, id_periode stays 0 and
            // getRubriqueForCombox is still called with 0.
            int id_periode = 0;
            DataRowView selection = (DataRowView)comboTauxLoyer.SelectedItem;
            if (selection != null && !comboTauxLoyer.Text.Trim().Equals(""))
            {
                try
                {
                    id_periode = int.Parse("" + selection["PERI_001_PERINO"]);
                }
                catch (Exception Exp)
                {
                    SYS_LOG_Modele.tracerException(Exp);
                }
            }
            try
            {
                // Rebinding replaces the whole list. RUB_CODE_Num is the value that
                // btn_traiter_Click reads back as the rubrique id.
                dt_rubriquePaieOccasionnel = societeDao.getRubriqueForCombox(periode_trt, id_periode);
                this.comboBoxRubriqueDesignation.DataSource = dt_rubriquePaieOccasionnel;
                this.comboBoxRubriqueDesignation.DisplayMember = "RUB_CODE_DES";
                this.comboBoxRubriqueDesignation.ValueMember = "RUB_CODE_Num";
                this.comboBoxRubriqueDesignation.Enabled = true;
            }
            catch (Exception Exp)
            {
                SYS_LOG_Modele.tracerException(Exp);
            }
        }
        #endregion
    }
}
