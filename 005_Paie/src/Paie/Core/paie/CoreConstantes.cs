/*
 * Holds the payroll module's shared identifiers and a set of static helpers that resolve working
 * folders. The identifiers are integer codes for rubrics, leave types, contribution types,
 * statuses and report parameters, plus a few strings. The folder helpers pair two roots, the
 * process's current directory and the fixed C:\racing folder. They try to create the requested
 * subfolder under both and return the path under the current directory. Every file-system
 * exception is caught and discarded, so callers get a path string even when the folder could not
 * be created. Three helpers also copy or move a file into place the first time they run.
 */
namespace Paie.Core.paie
{
    using Paie.paie;
    using System;
    using System.IO;

    public class CoreConstantes
    {
        /// <summary>
        /// Rubric codes prefixed c_rub_ are plain integer identifiers scattered through the class
        /// rather than grouped, and several later ones are written in hexadecimal (0x402 is 1026).
        /// </summary>
        public const int c_rub_MONTANT_DEDUCTION = 2046;
        public const int c_rub_MONTANT_DU_REVENU_BRUT_IMPOSABLE = 1560;
        public const int c_rub_MONTANT_JOURS_ABSENCE = 1083;
        /// <summary>
        /// Mutable engine selector, compared elsewhere against the three db_type_ constants below;
        /// its initial 0 matches none of them, so a check such as db_type == 2 stays false until
        /// something assigns it.
        /// </summary>
        public static int db_type = 0;
        public const int db_type_MySQL = 3;
        public const int db_type_SqlLite = 2;
        public const int db_type_SqlServer = 1;
        /// <summary>
        /// Unlike the const members, these static strings are filled once during type
        /// initialization by calls to MarquePaie_X; an exception thrown there would surface as a
        /// TypeInitializationException on first access to a static field or method of this class.
        /// </summary>
        public static string email_support = MarquePaie_X.get_email_support();
        public const int id_caisse_sociale_CNSS = 10;
        public const int id_caisse_sociale_RCAR = 20;
        /// <summary>
        /// Mode ids: 110 for Mensuel and 0xd2 (210) for Annuel.
        /// </summary>
        public const int id_mode_calcIR_Annuel = 0xd2;
        public const int id_mode_calcIR_Mensuel = 110;
        /// <summary>
        /// These method ids reuse values from other groups (id_mode_calcIR_Mensuel is also 110), so
        /// a value only means something together with the field it was read from.
        /// </summary>
        public const int id_MethClcDrtChaqJH_prorata = 130;
        public const int id_MethClcDrtChaqM_srv = 110;
        public const int id_MethClcDrtChaqM_srv_efct = 120;
        /// <summary>
        /// The DeduitDuSolde variants take 110 and 130 and the NonDeduitDuSolde variants 120 and
        /// 140; 200 is Autre.
        /// </summary>
        public const int id_natConge_Autre = 200;
        public const int id_natConge_CongeNonPaye_DeduitDuSolde = 130;
        public const int id_natConge_CongeNonPaye_NonDeduitDuSolde = 140;
        public const int id_natConge_CP_DeduitDuSolde = 110;
        public const int id_natConge_CP_NonDeduitDuSolde = 120;
        /// <summary>
        /// Leave-type ids from 1 to 6, with no 2 among them.
        /// </summary>
        public const int id_TConge_Maladie = 5;
        public const int id_TConge_Maternite = 3;
        public const int id_TConge_Paternite = 4;
        public const int id_TConge_Paye = 1;
        public const int id_TConge_Social = 6;
        /// <summary>
        /// Grouped by hundreds: 100 for autre, 200 and 300 for the two Retraire ids, 400 to 440 in
        /// steps of 10 for the Mutuelle variants.
        /// </summary>
        public const int id_TPrd_TPF_autre = 100;
        public const int id_TPrd_TPF_Mutuelle_AMC = 410;
        public const int id_TPrd_TPF_Mutuelle_AMO = 400;
        public const int id_TPrd_TPF_Mutuelle_MGPAP = 430;
        public const int id_TPrd_TPF_Mutuelle_MGPTT = 420;
        public const int id_TPrd_TPF_Mutuelle_OMFAM = 440;
        public const int id_TPrd_TPF_Retraire_CIMR = 200;
        public const int id_TPrd_TPF_Retraire_RECOR = 300;
        /// <summary>
        /// 1 and 2 for the named links, 0x63 (99) for Autre.
        /// </summary>
        public const int id_TypeLienFamPers_Autre = 0x63;
        public const int id_TypeLienFamPers_Conjoint = 2;
        public const int id_TypeLienFamPers_Enfant = 1;
        /// <summary>
        /// The seven rubric-type ids fill 1 to 7 with no gaps and no repeats, although they are not
        /// declared in numeric order.
        /// </summary>
        public const int id_typeRubrique_Autres = 5;
        public const int id_typeRubrique_Base = 1;
        public const int id_typeRubrique_Taux = 2;
        public const int id_typeRubrique_Gain = 3;
        public const int id_typeRubrique_Plafond = 6;
        public const int id_typeRubrique_Retenue = 4;
        public const int id_typeRubrique_RetenuePatronale = 7;
        /// <summary>
        /// Parameter-treatment kinds take each value from 1 to 6 once.
        /// </summary>
        public const int typParamTrait_Rubriques_editer_Bulletin_paie = 4;
        public const int typParamTrait_Rubriques_Cumules = 5;
        public const int typParamTrait_Rubriques_editer_Cumul_paie = 6;
        public const int typParamTrait_Rubriques_editer_Journal_paie = 3;
        public const int typParamTrait_Rubriques_Fiche_Personnel = 1;
        public const int typParamTrait_Rubriques_Variables = 2;
        public static string siteInternet_support = MarquePaie_X.get_siteInternet_support();
        public static string app_base_url_siteWebLGRPAIE = MarquePaie_X.get_app_base_url_siteWeb();
        public static string applicationName = MarquePaie_X.get_applicationName();
        /// <summary>
        /// Culture name in the language-region form that CultureInfo accepts.
        /// </summary>
        public const string culturInfo_code = "fr-FR";
        /// <summary>
        /// Payment-mode codes are strings, so comparing them with == in C# is case-sensitive.
        /// </summary>
        public const string code_mode_payementCheque = "CHQ";
        public const string code_mode_payementEspece = "ESP";
        public const string code_mode_payementVirement = "VIR";
        /// <summary>
        /// Most ids pair a PartSal and a PartPat value: 1/2, 3/4, 5/6, then 31 with 0x29 (41) and
        /// 0x20 (32) with 0x2a (42); 7 has no partner.
        /// </summary>
        public const int idTypTPF_CNSS_PartPat = 2;
        public const int idTypTPF_CNSS_PartSal = 1;
        public const int idTypTPF_Heures_Suplementaires = 7;
        public const int idTypTPF_MUTUELLE_PartPat = 6;
        public const int idTypTPF_MUTUELLE_PartSal = 5;
        /// <summary>
        /// The only negative id in the class, so it cannot equal any of the positive idTypTPF_
        /// values.
        /// </summary>
        public const int idTypTPF_Organismes_Sociaux_Exclus_BaseContrib_PartSal = -9564;
        public const int idTypTPF_RETRAITE_COMPL_PartPat = 0x2a;
        public const int idTypTPF_RETRAITE_COMPL_PartSal = 0x20;
        public const int idTypTPF_RETRAITE_Epargne_PartPat = 0x29;
        public const int idTypTPF_RETRAITE_Epargne_PartSal = 31;
        public const int idTypTPF_RETRAITE_PartPat = 4;
        public const int idTypTPF_RETRAITE_PartSal = 3;
        public const int PaieCalcule_typeCalc_envers = 20;
        public const int PaieCalcule_typeCalc_normal = 10;
        /// <summary>
        /// Values rise by 100 in a numeric order that differs from the declaration order: 0x44c
        /// (1100) isNotCalculed, 0x4b0 (1200) isCalculed, 0x514 (1300) ToRecalculate, 0x578 (1400)
        /// isCloture.
        /// </summary>
        public const int PaieET_statut_isCalculed = 0x4b0;
        public const int PaieET_statut_isCloture = 0x578;
        public const int PaieET_statut_isNotCalculed = 0x44c;
        public const int PaieET_statut_ToRecalculate = 0x514;
        /// <summary>
        /// Installation states 10 and 20; the second is the first combined with msgIsSent.
        /// </summary>
        public const int st_install_isPaieInstalled = 10;
        public const int st_install_isPaieInstalled_and_msgIsSent = 20;
        /// <summary>
        /// 110 for en_cours, then 210 and 220 for en_pause and Arrete.
        /// </summary>
        public const int statut_pret_Arrete = 220;
        public const int statut_pret_en_cours = 110;
        public const int statut_pret_en_pause = 210;
        /// <summary>
        /// Stored as a double that adds one leap day every four years (365 + 0.25), so dividing a
        /// day count by it gives fractional years: 730.5 / 365.25 = 2.0.
        /// </summary>
        public const double nbrJours_InAnne = 365.25;
        /// <summary>
        /// Consecutive ids 210, 0xd3 (211), 0xd4 (212) and 0xd5 (213), in the order
        /// Edition_des_rapports, Fiches_Personnelles, Parametrages_du_systeme,
        /// Traitements_de_la_paie.
        /// </summary>
        public const int app_file_id_typeFile_video_formationEdition_des_rapports = 210;
        public const int app_file_id_typeFile_video_formationFiches_Personnelles = 0xd3;
        public const int app_file_id_typeFile_video_formationParametrages_du_systeme = 0xd4;
        public const int app_file_id_typeFile_video_formationTraitements_de_la_paie = 0xd5;
        /// <summary>
        /// The compensatrice rubrics occupy 1201 to 1204: NOMBRE_JOURS, NOMBRE_HEURES, then the
        /// Indeminite JOURS and HEURES codes.
        /// </summary>
        public const int c_rub_Indeminite_HEURES_compensatrice_CONGE_PAYE = 1204;
        public const int c_rub_Indeminite_JOURS_compensatrice_CONGE_PAYE = 1203;
        public const int c_rub_nbrHrsTrav = 0x406;
        public const int c_rub_nbrJrsImpo = 1079;
        public const int c_rub_nbrJrsTrav = 0x404;
        public const int c_rub_NOMBRE_HEURES_compensatrice_CONGE_PAYE = 1202;
        public const int c_rub_NOMBRE_HEURES_CONGE_PAYE = 0x411;
        public const int c_rub_NOMBRE_JOURS_ABSENCE = 1029;
        public const int c_rub_NOMBRE_JOURS_compensatrice_CONGE_PAYE = 1201;
        public const int c_rub_NOMBRE_JOURS_CONGE_PAYE = 1040;
        public const int c_rub_PLAFOND_D_EXONERATION_CNSS_PART_PATRONALE = 1572;
        public const int c_rub_PLAFOND_D_EXONERATION_CNSS_PART_SALARIALE = 1571;
        public const int c_rub_PLAFOND_D_EXONERATION_IR = 1570;
        public const int c_rub_RETENUE_IR = 2044;
        /// <summary>
        /// c_rub_SalBase and c_rub_SALAIRE_DE_BASE both equal 0x402 (1026), so either name matches
        /// the same rubric; SALAIRE_DE_BASE_INITIAL is the adjacent 0x401 (1025).
        /// </summary>
        public const int c_rub_SalBase = 0x402;
        public const int c_rub_SALAIRE_BRUT = 1559;
        public const int c_rub_SALAIRE_DE_BASE = 0x402;
        public const int c_rub_SALAIRE_DE_BASE_INITIAL = 0x401;
        /// <summary>
        /// Basis ids: 1 SalBase, 2 Heure, 3 Jour.
        /// </summary>
        public const int type_base_calc_sal_Heure = 2;
        public const int type_base_calc_sal_Jour = 3;
        public const int type_base_calc_sal_SalBase = 1;
        /// <summary>
        /// Each of the plafExo and TauxPalfRub groups uses 1 for montant and 2 for taux, so the
        /// value alone does not say which setting it came from.
        /// </summary>
        public const int type_calc_plafExo_CNSS_montant = 1;
        public const int type_calc_plafExo_CNSS_taux = 2;
        public const int type_calc_plafExo_IR_montant = 1;
        public const int type_calc_plafExo_IR_taux = 2;
        public const int type_calc_TauxPalfRub_montant = 1;
        public const int type_calc_TauxPalfRub_taux = 2;
        /// <summary>
        /// Declaration categories step by 10 from 10 to 60.
        /// </summary>
        public const int typePersDeclarIRCNSS_BeneficiairePlanEpargne = 60;
        public const int typePersDeclarIRCNSS_Doctorant = 50;
        public const int typePersDeclarIRCNSS_Exonere = 40;
        public const int typePersDeclarIRCNSS_PersonnelOccasionnel = 20;
        public const int typePersDeclarIRCNSS_PersonnelPermanent = 10;
        public const int typePersDeclarIRCNSS_Stagiaire = 30;
        /// <summary>
        /// 10 for BAREME_PROGRESSIF and 20 for TAUX_SPECIFIQUES.
        /// </summary>
        public const int typeTauxIR_BAREME_PROGRESSIF = 10;
        public const int typeTauxIR_TAUX_SPECIFIQUES = 20;

        /// <summary>
        /// Returns C:\racing\config after trying to create it, and seeds it with config.racing from
        /// the current directory; the returned folder may not exist if creation failed.
        /// </summary>
        public static string get_Directory_Config_C()
        {
            string path = get_Directory_Racing_C() + @"\config";
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception)
            {
            }
            // This try is independent of the one above, so a failed folder creation does not skip
            // the copy attempt, which then fails silently in turn.
            try
            {
                // The copy runs only when the source exists and the destination does not yet, so a
                // config.racing already under C:\racing\config is left unchanged even though
                // overwrite is set to true.
                string sourceFileName = get_Directory_Racing() + @"\config.racing";
                string destFileName = path + @"\config.racing";
                if (File.Exists(sourceFileName) && !File.Exists(destFileName))
                {
                    File.Copy(sourceFileName, destFileName, true);
                }
            }
            catch (Exception)
            {
            }
            return path;
        }

        /// <summary>
        /// Follows the process working directory, which can change at run time, so the helpers
        /// below can resolve to different folders from one call to the next.
        /// </summary>
        public static string get_Directory_Racing() => Directory.GetCurrentDirectory();

        /// <summary>
        /// Fixed root on drive C; the path is returned unchanged even if creation throws, for
        /// example for lack of permission or of that drive.
        /// </summary>
        public static string get_Directory_Racing_C()
        {
            string path = @"C:\racing";
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception)
            {
            }
            return path;
        }

        /// <summary>
        /// Creates a reports folder under both roots but returns only the one under the current
        /// directory; the C:\racing copy is created and not returned.
        /// </summary>
        public static string get_Directory_Reports()
        {
            string _currentReportsDir = "reports";
            try
            {
                if (!Directory.Exists(get_Directory_Racing() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            // The C:\racing attempt still runs after a failure under the current directory,
            // because each attempt has its own try.
            try
            {
                if (!Directory.Exists(get_Directory_Racing_C() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing_C() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            return get_Directory_Racing() + @"\" + _currentReportsDir;
        }

        /// <summary>
        /// Builds reports\attestations-salaire under both roots; Directory.CreateDirectory also
        /// creates the reports parent if it is absent. Then moves the salary-certificate template
        /// out of reports into it.
        /// </summary>
        public static string get_Directory_Reports_attestations_salaire()
        {
            string _currentReportsDir = @"reports\attestations-salaire";
            try
            {
                if (!Directory.Exists(get_Directory_Racing() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!Directory.Exists(get_Directory_Racing_C() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing_C() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // get_Directory_Reports is called for its path and also creates reports again as a
                // side effect. File.Move leaves nothing at the source, so after one successful
                // move the template exists only in the subfolder and later calls find no source.
                string sourceFileName = get_Directory_Reports() + @"\pdf_attestation_salaire.jrxml";
                string destFileName = get_Directory_Racing() + @"\" + _currentReportsDir + @"\pdf_attestation_salaire.jrxml";
                if (File.Exists(sourceFileName) && !File.Exists(destFileName))
                {
                    File.Move(sourceFileName, destFileName);
                }
            }
            catch (Exception)
            {
            }
            return get_Directory_Racing() + @"\" + _currentReportsDir;
        }

        /// <summary>
        /// Unlike the salary certificates, this folder sits directly under each root, beside
        /// reports rather than inside it: with a current directory of D:\app the result is
        /// D:\app\attestations-travail.
        /// </summary>
        public static string get_Directory_Reports_attestations_trav()
        {
            string _currentReportsDir = "attestations-travail";
            try
            {
                if (!Directory.Exists(get_Directory_Racing() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!Directory.Exists(get_Directory_Racing_C() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing_C() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Moves pdf_attestationTravail.jrxml from reports into that sibling folder once,
                // under the same existence checks as the salary template.
                string sourceFileName = get_Directory_Reports() + @"\pdf_attestationTravail.jrxml";
                string destFileName = get_Directory_Racing() + @"\" + _currentReportsDir + @"\pdf_attestationTravail.jrxml";
                if (File.Exists(sourceFileName) && !File.Exists(destFileName))
                {
                    File.Move(sourceFileName, destFileName);
                }
            }
            catch (Exception)
            {
            }
            return get_Directory_Racing() + @"\" + _currentReportsDir;
        }

        /// <summary>
        /// Same two-root pattern as get_Directory_Reports, one level deeper inside reports, with no
        /// template to move.
        /// </summary>
        public static string get_Directory_Reports_bulletins_de_paie()
        {
            string _currentReportsDir = @"reports\bulletins-de-paie";
            try
            {
                if (!Directory.Exists(get_Directory_Racing() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!Directory.Exists(get_Directory_Racing_C() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing_C() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            return get_Directory_Racing() + @"\" + _currentReportsDir;
        }

        /// <summary>
        /// contrats-travail is created directly under each root, beside reports, and the copy under
        /// the current directory is returned.
        /// </summary>
        public static string get_Directory_Reports_contrats_trav()
        {
            string _currentReportsDir = "contrats-travail";
            try
            {
                if (!Directory.Exists(get_Directory_Racing() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!Directory.Exists(get_Directory_Racing_C() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing_C() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            return get_Directory_Racing() + @"\" + _currentReportsDir;
        }

        /// <summary>
        /// divers follows the same root-level pattern; no file is moved.
        /// </summary>
        public static string get_Directory_Reports_divers()
        {
            string _currentReportsDir = "divers";
            try
            {
                if (!Directory.Exists(get_Directory_Racing() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!Directory.Exists(get_Directory_Racing_C() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing_C() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            return get_Directory_Racing() + @"\" + _currentReportsDir;
        }

        /// <summary>
        /// journal-comptabilite is likewise a root-level folder and not a subfolder of reports.
        /// </summary>
        public static string get_Directory_Reports_jrn_compta()
        {
            string _currentReportsDir = "journal-comptabilite";
            try
            {
                if (!Directory.Exists(get_Directory_Racing() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!Directory.Exists(get_Directory_Racing_C() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing_C() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            return get_Directory_Racing() + @"\" + _currentReportsDir;
        }

        /// <summary>
        /// solde-tout-compte gets the same two attempts, and a failure under one root does not stop
        /// the other.
        /// </summary>
        public static string get_Directory_Reports_solde_tout_compte()
        {
            string _currentReportsDir = "solde-tout-compte";
            try
            {
                if (!Directory.Exists(get_Directory_Racing() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!Directory.Exists(get_Directory_Racing_C() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing_C() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            return get_Directory_Racing() + @"\" + _currentReportsDir;
        }

        /// <summary>
        /// The returned path is rebuilt from get_Directory_Racing at return time, so it reflects
        /// the working directory at that moment.
        /// </summary>
        public static string get_Directory_Reports_virement()
        {
            string _currentReportsDir = "virement";
            try
            {
                if (!Directory.Exists(get_Directory_Racing() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!Directory.Exists(get_Directory_Racing_C() + @"\" + _currentReportsDir))
                {
                    Directory.CreateDirectory(get_Directory_Racing_C() + "\\" + _currentReportsDir);
                }
            }
            catch (Exception)
            {
            }
            return get_Directory_Racing() + @"\" + _currentReportsDir;
        }
    }
}
