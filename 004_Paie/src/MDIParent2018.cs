using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.Outils;
using Paie.Outils.view;
using Paie.Paramétrages;
using Paie.personnalisation;
using Paie.personnel.view;
using Paie.prints.reports;
using Paie.prints.view;
using Paie.Rapports.view;
using Paie.societe.view;
using Paie.statistics;
using Paie.sytatix;
using Paie.traitement.view;
using Paie.importExport.view;
using Paie.user.view;

namespace Paie
{
    /// <summary>
    /// The main window: an MDI container whose menu opens the program's screens. On showing it asks
    /// for the login, then opens the home screen.
    /// </summary>
    public class MDIParent2018 : Form
    {
        private readonly MenuStrip menuStrip = new MenuStrip();

        public MDIParent2018()
        {
            IsMdiContainer = true;
            Text = "Paie";
            Size = new Size(1024, 720);
            StartPosition = FormStartPosition.CenterScreen;
            MainMenuStrip = menuStrip;
            Controls.Add(menuStrip);

            ToolStripMenuItem societe = menu("Société");
            item(societe, "Choisir la société", () => new SelectSocieteForm(this));
            item(societe, "Types de congé", () => new TypeCongeForm());
            item(societe, "Nature d'exonération", () => new NatElemExoForm());
            item(societe, "Affiliations CNSS", () => new AffilCNSSForm());
            item(societe, "Rubriques de solde", () => new Rub_grp_soldeForm());
            item(societe, "Taux IGR", () => new TauxIGRForm());
            item(societe, "Taux d'ancienneté", () => new TauxAnciennteForm());
            item(societe, "Copier les paramètres", () => new CopierParamsSocForm(PaieCoreGlobal.ident_Societe, 0));

            ToolStripMenuItem personnel = menu("Personnel");
            item(personnel, "Sexe", () => new SexeForm());
            item(personnel, "Situation de famille", () => new SituationFammilleForm());
            item(personnel, "Modèle d'import du personnel", () => new Excel_GenererFichierModeleImportPersonnel_Form());

            ToolStripMenuItem traitement = menu("Traitement");
            item(traitement, "Changer de période", () => new ChangerPeriodeForm(PaieCoreGlobal.idpa, PaieCoreGlobal.eact, null));
            item(traitement, "Période de paie", () => new PaieSelectPeriodeForm(null));
            item(traitement, "Exercice des intérêts de logement", () => new PaieSelectExerciceForm(new InteretLogForm()));
            item(traitement, "Exercice du cumul manuel", () => new CumulManuelSelectExerciceForm(new Paie_Cumul_ManuelForm()));
            item(traitement, "Exercice des virements IR", () => new Etat9421_XML_VersSelectExerciceForm(new VirsementsIRForm()));
            item(traitement, "Fichier CNSS", () => new ExportFichierCNSSForm());
            item(traitement, "Réinitialiser la période", () => new ReinitialiserPeriodeForm());
            item(traitement, "Paie occasionnelle", () => new Sytatix_O_Form(PaieCoreGlobal.idpa, null));

            ToolStripMenuItem etats = menu("États");
            item(etats, "Cumul de paie", () => new CumulPaieReportForm(DateTime.Now.Year, 1, 12));
            item(etats, "Cumul de paie (test)", () => new CumulPaieReportTestForm(DateTime.Now.Year, 0, 0));
            item(etats, "État 9421 des exonérés", () => new Etat9421_ExonoresFormReport(DateTime.Now.Year, 0));
            item(etats, "État statistique", () => new EtatStatistique_ReportForm(new DataTable(), PaieCoreGlobal.eact, 1, 12, DateTime.Now.Year, DateTime.Now.Year, "", "État statistique"));
            item(etats, "État 9421 des doctorants", () => new Etat9421_DoctorantsForm());
            item(etats, "État 9421 des stagiaires", () => new Etat9421_StagiairesForm());
            item(etats, "Fichier CIMR", () => new FcmForm(this));
            item(etats, "Paramètres des rapports", () => new RptConfForm());

            ToolStripMenuItem outils = menu("Outils");
            item(outils, "Changer le mot de passe", () => new ChangeMdPasseForm());
            item(outils, "Activation", () => new ActivationForm());
            item(outils, "Personnaliser", () => new PersonaliserForm_Form());
            item(outils, "Progression", () => new AlertForm());
        }

        /// <summary>The code of this window in StartupSettings.startupMode.</summary>
        protected virtual int startupMode
        {
            get { return 1; }
        }

        private ToolStripMenuItem menu(string text)
        {
            ToolStripMenuItem m = new ToolStripMenuItem(text);
            menuStrip.Items.Add(m);
            return m;
        }

        private void item(ToolStripMenuItem m, string text, Func<Form> create)
        {
            m.DropDownItems.Add(text, null, (sender, e) => ouvrir(create));
        }

        /// <summary>
        /// Opens a screen as a child of this window. A screen that cannot be built is reported to
        /// the user and logged; one that closed itself while being built is not shown.
        /// </summary>
        private void ouvrir(Func<Form> create)
        {
            try
            {
                Form f = create();
                if (!f.IsDisposed)
                {
                    f.MdiParent = this;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                SYS_LOG_Modele.tracerException(ex);
                Fonctions_Dialogues.display_fatal_error(ex.Message);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            PaieCoreGlobal.iconnn = Icon;
            ouvrir(() =>
            {
                StartupSettings.startupMode = startupMode;
                new Connexion_2018Form(this, this as MDIParent2020_BRAVETRAPlus).ShowDialog(this);
                return new BackgroundAccueil2018Form(this, this as MDIParent2020_BRAVETRAPlus);
            });
        }
    }
}
