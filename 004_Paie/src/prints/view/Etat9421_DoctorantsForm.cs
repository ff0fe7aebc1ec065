using System;
using System.Data;
using System.Windows.Forms;
using Paie.personnalisation;
using System.Globalization;
using Paie.Outils;
using Paie.statistics;
using Paie.societe.dao;
using Paie.prints.reports;

namespace Paie.prints.view
{
    public partial class Etat9421_DoctorantsForm : System.Windows.Forms.Form
    {
        #region "Variables MEMBRE de la Classe"
        SocieteDataDao dao = new SocieteDataDao();
        ExerciceDao daoAbstPays = new ExerciceDao();
        #endregion

        #region "INITIALISATION - CONSTRUCTEUR"
        /// <summary>
        /// Constructor permettant de selection le pays d afficher
        /// Avec sa langue
        /// </summary>
        public Etat9421_DoctorantsForm()
        {

            // A culture that cannot be resolved is ignored, so the form still opens with the
            // thread's existing culture.
            try
            {
                // DEFINITION de la LANGUE_PAR_DEFAUT de WINDOWS_7
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(UiConstants.QN6);
            }
            catch (Exception e) { }
            #region "ECRAN DECLARATION_"
            // InitializeComponent must run first; initDatas and the styling calls below use the
            // controls it creates.
            InitializeComponent();

            // CHARGEMENT des COLONNES
            initDatas();
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser_PetiteForm(this);
            PersonnaliserComoboxes.personnaliserCbx(cbx_pemre_code_pays);
            PersonnaliserButtons.personnaliserButtons(btn_valider);
            PersonnaliserButtons.personnaliserButtons(btn_retour);

            #endregion

            #region "FINALISATION"

            #region "CONTROLE LICENCE"
            // When an error has been flagged the form closes inside its own constructor; any
            // exception from that check is swallowed so construction never fails here.
            try
            {
                if (InstallControlService.isErreur_Declenched())
                {
                    this.Close();
                }
            }
            catch (Exception e4) { }
            #endregion
            #endregion

        }
        /// <summary>
        /// METHODE pour AFFICHER les DONNEES des PAYS
        /// </summary>
        private void initDatas()
        {
            try
            {
                // CHARGEMENT des DONNEES
                dataSet = daoAbstPays.getAllDataSet();
                // Only the first table of the returned set feeds the combo box; if the load
                // throws, the error is logged and the list stays empty.
                dataTable = dataSet.Tables[0];
                // CHARGEMENT de la DATASOURCE
                cbx_pemre_code_pays.DataSource = dataTable;

                // DEFINITION des CHAMPS_AFFICHABLE ET CHAMPS VALEUR_ASSOCIEE
                cbx_pemre_code_pays.DisplayMember = UiConstants.RN6;
                cbx_pemre_code_pays.ValueMember = UiConstants.SN6;

                // CHARGEMENT de l INDEX
                cbx_pemre_code_pays.Enabled = true;
                // Preselects the row whose value member equals PaieCoreGlobal.eact; with no match
                // the selection is left as the binding set it.
                cbx_pemre_code_pays.SelectedValue = PaieCoreGlobal.eact;

            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
        }
        #endregion

        #region "EVENEMENT"

        /// <summary>
        /// METHODE pour LIRE le PAYS selectionne
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx_pemre_code_pays_SelectedIndexChanged(object sender, EventArgs e)
        {
            int pays_selectionne = 0;
            // SelectedItem is null when nothing is selected, which the test below treats like the
            // placeholder text.
            DataRowView drv = (DataRowView)cbx_pemre_code_pays.SelectedItem;

            if ((drv != null) && !(cbx_pemre_code_pays.Text.Trim().Equals(UiConstants.TN6)))
            {
                try
                {
                    // string.Concat turns a DBNull cell into an empty string, so int.Parse throws
                    // and the value stays 0 after logging.
                    pays_selectionne = int.Parse(string.Concat(drv[UiConstants.UN6]));
                }
                catch (Exception ez)
                {
                    SYS_LOG_Modele.tracerException(ez);
                }
            }
            else
            {
                pays_selectionne = 0;
            }

        }
        /// <summary>
        /// METHODE pour VALIDER le FORMULAIRE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_valider_Click(object sender, EventArgs e)
        {
            int pays_selectionne = 0;
            // Routine 1 is the default; 2 is chosen only when the checkbox is ticked, and that
            // checkbox is created hidden.
            int numRoutine = 1;
            DataRowView drv = (DataRowView)cbx_pemre_code_pays.SelectedItem;
            Etat9421_DoctorantsFormReport print_94_21;

            // CONTROLE de l EXITENCE du PAYS
            if ((drv != null) && !(cbx_pemre_code_pays.Text.Trim().Equals(UiConstants.VN6)))
            {
                try
                {
                    // A value that fails to parse is logged and 0 is passed on to the report.
                    pays_selectionne = int.Parse(string.Concat(drv[UiConstants.WN6]));
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }

                // CONTROLE du CHECKBOX
                if (chk_is_tableau_entreprise.Checked)
                {
                    numRoutine = 2;
                }

                //============================== CONTROLE de la LICENCE ==============================
                if ((LicenceChecker.isAutorizeForImpressions()))
                {
                    // DEFINITION du FORMULAIRE_IMPRESSION
                    print_94_21 = new Paie.prints.reports.Etat9421_DoctorantsFormReport(pays_selectionne, numRoutine);
                    // The dialog closes only after the report is shown, and only when the licence
                    // allows printing; otherwise it stays open behind the message.
                    print_94_21.Show();
                    this.Close();
                }
                else
                {
                    // CHARGEMENT du MESSAGE
                    MessageBox.Show(LicenceChecker.getMsgErrLicence());
                }
            }
            else // PAS de PAYS SELECTIONNE
            {
                pays_selectionne = 0;
            }



        }
        /// <summary>
        /// METHODE pour ANNULER le FORMULAIRE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_retour_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


    }
}
