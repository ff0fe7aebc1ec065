/*
 * Holds process-wide static state for the payroll application: company, user and session identity,
 * rounding and calculation switches, monthly day and hour figures, connection details, print
 * header images and margins, and device identifiers. Every field is a public static that any
 * caller can read or overwrite, and nothing in the class synchronizes access. One shared Random
 * backs the session id and the three random-number helpers. The six properties at the end throw
 * NotSupportedException on every read.
 */
using System;
using System.Drawing;

namespace Paie
{
    public class PaieCoreGlobal
    {

        public static Icon iconnn;
        public static int idpa;
        public static int eact;
        public static bool pactclo;
        public static bool isUsSupAd = false;
        public static int ident_Societe = 0;
        public static int is_Arrondi_Sup = 0;
        public static int is_Arrondi_Inf = 0;
        public static int is_Arrondi_Report_Reliquat = 0;

        public static int idcsoc = 1;
        public static int id_mode_calcIR = 0;

        /// <summary>
        /// These have no initializer, so they stay 0f until assigned; as floats, dividing by them
        /// before then yields infinity or NaN rather than an exception.
        /// </summary>
        public static float NbJMen;
        public static float NbHMen;

        public static float NbHAnn_MAX;
        public static float NbHSupAnn_MAX;

        public static int sidMbtn = 0;
        public static int sidMthClDrtsCg = 0;
        public static bool sisClAlocsFam = false;
        public static bool sisTALRERIOCong = false;
        public static bool s_MGPrt = false;
        public static bool s_rfixClcJ = false;
        public static bool sisaisCPayXMoiTr = false;
        public static bool s_isokCrdCPys = true;
        public static bool s_isYrTmpTr = false;
        public static bool s_isGerCHrSalTrENH = false;
        /// <summary>
        /// Declared double but initialized from float literals; 195 and 26 are exactly
        /// representable in float, so no precision is lost.
        /// </summary>
        public static double s_nbHrCgMois_dflt = 195.00F;
        public static double s_nbJrCgM_dflt = 26F;
        public static double s_nbHMnDeclLstDMnth = 8.00;

        public static int SOCIETE_periodeFirstDay = 0;
        public static int st_install = 0;

        /// <summary>
        /// Both start empty and false; nothing in this class ever sets them.
        /// </summary>
        public static string stringConn = "";
        public static bool connOk = false;


        public static int SESSION_ID_LGRPAIE = 0;
        /// <summary>
        /// A single instance created at type initialization, so every number this class hands out
        /// comes from one sequence.
        /// </summary>
        private static Random Aleatoire = new Random();
        /// <summary>
        /// Random.Next excludes its upper bound, so the id falls in 314159265 through 999999998,
        /// and each call overwrites the previous session id.
        /// </summary>
        public static void setId_SessionAppBRAVETRAPaie() { SESSION_ID_LGRPAIE = Aleatoire.Next(314159265, 999999999); }

        public static String SYS_GOLBAL_param_1 = "";
        public static String SYS_GOLBAL_param_2 = "";
        public static String SYS_GOLBAL_param_3 = "";
        public static String SYS_GOLBAL_param_4 = "";
        public static String SYS_GOLBAL_param_5 = "";
        public static String SYS_GOLBAL_param_6 = "";
        public static String SYS_GOLBAL_param_7 = "";

        public static string raison_social = "";
        public static string code_Societe = "";
        public static string user_login = "";
        public static string user_nom = "";
        public static string user_prenom = "";

        // variable d''impression
        public static byte[] logo_img_societe;
        public static byte[] papier_entete_A4_Portrait_img;
        public static byte[] papier_entete_A4_Paysage_img;
        /// <summary>
        /// Portrait top plus bottom is 3.24 + 17.76 = 21.0, and landscape is 3.20 + 16.00 = 19.2.
        /// </summary>
        public static double papier_entete_A4_Portrait_HeightTop = 3.24;
        public static double papier_entete_A4_Portrait_HeightBottom = 17.76;
        public static double papier_entete_A4_Paysage_HeightTop = 3.20;
        public static double papier_entete_A4_Paysage_HeightBottom = 16.00;
        //fin variable d'impression
        public static string device_id = "";
        public static string device_key_activation = "";

        public static int id_Arrondi_New = 0;

        public static int getNumberAleatoire_100000_999999()
        {
            // The upper bound is exclusive, so results run from 100000 through 999998.
            return Aleatoire.Next(100000, 999999);
        }
        public static int getNumberAleatoire_1000_9999()
        {
            // Results run from 1000 through 9998, since 9999 is excluded.
            return Aleatoire.Next(1000, 9999);
        }
        public static long getNumberAleatoire()
        {
            // Next returns an int, widened to long here, in the range 110320134 through 999320133.
            return Aleatoire.Next(110320134, 999320134);
        }

        /// <summary>
        /// The list and menu codes and the leave setting below are not part of the sources, so
        /// reading them refuses.
        /// </summary>
        public static int PAIE { get { throw new NotSupportedException("PaieCoreGlobal.PAIE"); } }

        /// <summary>
        /// Because these are property getters, the exception surfaces only where a value is read,
        /// not when the class is loaded.
        /// </summary>
        public static int BULLETIN_DE_PAIE { get { throw new NotSupportedException("PaieCoreGlobal.BULLETIN_DE_PAIE"); } }

        public static int VIREMENT_BANCAIRE_MENU { get { throw new NotSupportedException("PaieCoreGlobal.VIREMENT_BANCAIRE_MENU"); } }

        public static int ALLOCATION_FAMILIALE_MENU { get { throw new NotSupportedException("PaieCoreGlobal.ALLOCATION_FAMILIALE_MENU"); } }

        public static int AV_SUR_SALAIRE_MENU { get { throw new NotSupportedException("PaieCoreGlobal.AV_SUR_SALAIRE_MENU"); } }

        public static bool sisUMGCong { get { throw new NotSupportedException("PaieCoreGlobal.sisUMGCong"); } }
    }
}
