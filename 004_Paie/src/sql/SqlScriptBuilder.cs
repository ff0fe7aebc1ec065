/*
 * Assembles one SQL script for the TotalSoumisCotisUrssaf report from UiConstants fragments.
 * Static string fields hold the report-specific pieces, and small static methods wrap each piece
 * between fixed fragments. BuildScript joins seven of these wrapped parts with separators in a
 * fixed order.
 */
using Paie.databases;
using System.Data.SqlClient;
using Paie.Outils;

namespace Paie.sql
{
    class SqlScriptBuilder
    {
        static string LeReport_TotalSoumisCotisUrssaf = UiConstants.To5;

        static string La_Liste_Des_RubCalc_Du_Report_TotalSoumisCotisUrssaf = UiConstants.Uo5;

        static string c_a_sommer_TotalSoumisCotisUrssaf = UiConstants.Vo5;

        /// <summary>
        /// Static fields initialise in textual order, so c_a_sommer_TotalSoumisCotisUrssaf,
        /// declared above, already holds Vo5 when this call reads it. If it were moved below, it
        /// would still be null here, and the concatenation would treat it as an empty string.
        /// </summary>
        static string Exclure_RubCalc_Non_A_Sommer_TotalSoumisCotisUrssaf = UiConstants.Wo5 + Invalider_Ligne_Si_Champ_Present_TotalSoumisCotisUrssaf() + UiConstants.Xo5;

        static string Les_RubsBase_Du_Report_TotalSoumisCotisUrssaf = UiConstants.Yo5;

        static string Piece_Ancien_TotalSoumisCotisUrssaf = UiConstants.Zo5 + Invalider_Ligne_Si_Champ_Present_TotalSoumisCotisUrssaf() + UiConstants.ndk;

        static string HTP_TotalSoumisCotisUrssaf = UiConstants.ndl + Invalider_Ligne_Si_Champ_Present_TotalSoumisCotisUrssaf() + UiConstants.ndm;

        /// <summary>
        /// Starts from an empty string and appends the seven parts in one expression, so the result
        /// is a single string. The Invalider text appears four times: once directly, and once
        /// inside each of the Exclure, Piece_Ancien and HTP fields.
        /// </summary>
        internal static string BuildScript()
        {
            string sqLocci = "";

            sqLocci +=
                    UiConstants.ro5
                + Execution_Report_Inserer_La_ligne_Du_Report_TotalSoumisCotisUrssaf()
                + UiConstants.so5
                + Execution_Report_Inserer_Ligne_Zero_TotalSoumisCotisUrssaf()
                + UiConstants.to5
                + Invalider_Ligne_Si_Champ_Present_TotalSoumisCotisUrssaf()
                + UiConstants.uo5
                + Execution_Report_Calc_TotalSoumisCotisUrssaf()
                + UiConstants.vo5
                + Execution_Report_onlyBase_TotalSoumisCotisUrssaf()
                + UiConstants.yo5
                + Execution_Report_Lier_Piece_Ancien_TotalSoumisCotisUrssaf()
                + UiConstants.Bo5
                + Execution_Report_Arriver_HTP_TotalSoumisCotisUrssaf()
                + UiConstants.Eo5

                ; return sqLocci;
        }

        static string Execution_Report_Inserer_La_ligne_Du_Report_TotalSoumisCotisUrssaf()
        {
            return UiConstants.Fo5 + LeReport_TotalSoumisCotisUrssaf + UiConstants.Go5;
        }

        static string Execution_Report_Inserer_Ligne_Zero_TotalSoumisCotisUrssaf()
        {
            return UiConstants.Ho5 + La_Liste_Des_RubCalc_Du_Report_TotalSoumisCotisUrssaf + UiConstants.Io5;
        }

        static string Invalider_Ligne_Si_Champ_Present_TotalSoumisCotisUrssaf()
        {
            return UiConstants.Jo5 + c_a_sommer_TotalSoumisCotisUrssaf + UiConstants.Ko5;
        }

        static string Execution_Report_Calc_TotalSoumisCotisUrssaf()
        {
            return UiConstants.Lo5 + Exclure_RubCalc_Non_A_Sommer_TotalSoumisCotisUrssaf + UiConstants.Mo5;
        }

        static string Execution_Report_onlyBase_TotalSoumisCotisUrssaf()
        {
            return UiConstants.No5 + Les_RubsBase_Du_Report_TotalSoumisCotisUrssaf + UiConstants.Oo5;
        }

        static string Execution_Report_Lier_Piece_Ancien_TotalSoumisCotisUrssaf()
        {
            return UiConstants.Po5 + Piece_Ancien_TotalSoumisCotisUrssaf + UiConstants.Qo5;
        }

        static string Execution_Report_Arriver_HTP_TotalSoumisCotisUrssaf()
        {
            return UiConstants.Ro5 + HTP_TotalSoumisCotisUrssaf + UiConstants.So5;
        }

        /// <summary>
        /// All other members are static, so an instance carries no state of its own.
        /// </summary>
        public SqlScriptBuilder()
        {
        }
    }
}
