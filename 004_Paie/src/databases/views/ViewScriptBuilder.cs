/*
 * Assembles one SQL text from UiConstants fragments interleaved with expressions generated by a
 * Fonctions_SQL instance, and separately returns a constant. BuildViewScript first extends the
 * opening fragment according to db_type. It then joins a fixed-order array of fragments and
 * generated expressions, and appends a closing fragment. Nothing is sent to a database here;
 * callers only receive the text.
 */
using System;
using System.Linq;
using Paie.Outils;

namespace Paie.databases.views
{
    class ViewScriptBuilder
    {
        internal static string BuildViewScript()
        {
            // A new Fonctions_SQL is made on each call and supplies the CONCAT, f_getValRub_paie,
            // f_getCodeRubrTaux and similar expressions placed between the literal fragments.
            Paie.Outils.Fonctions_SQL ftsql = new Fonctions_SQL();

            string query_id = UiConstants.g82;
            // The opening fragment gets two extra pieces when db_type is 2 and one when it is 1.
            // For any other db_type it stays as UiConstants.g82 alone.
            if (Paie.Core.paie.CoreConstantes.db_type == 2)
            {
                query_id += UiConstants.h82;
                query_id += UiConstants.i82;
            }
            else if (Paie.Core.paie.CoreConstantes.db_type == 1)
            {
                query_id += UiConstants.j82;
            }
            // The array alternates literal fragments with generated expressions, and String.Concat
            // joins them in exactly this order, so inserting or moving an entry shifts every piece
            // after it. Some entries nest one helper inside another: f_getValRub_paie then takes
            // the result of f_getCodeRubrTaux or f_getCodeRubrBase as its second argument.
            String[] query_list = new String[] {
                                    query_id
                                    , UiConstants.l82
                                    , ftsql.CONCAT(UiConstants.m82, UiConstants.n82, UiConstants.o82, UiConstants.p82, UiConstants.q82, UiConstants.r82, UiConstants.s82, UiConstants.t82, UiConstants.u82, UiConstants.v82)
                                    , UiConstants.w82
                                    , ftsql.CONCAT(UiConstants.x82, UiConstants.y82, UiConstants.z82, UiConstants.A82, UiConstants.B82, UiConstants.C82, UiConstants.D82, UiConstants.E82, UiConstants.F82, UiConstants.G82)
                                    , UiConstants.H82
                                    , ftsql.CONCAT(UiConstants.I82, UiConstants.J82, UiConstants.K82, UiConstants.L82, UiConstants.M82, UiConstants.N82, UiConstants.O82, UiConstants.P82, UiConstants.Q82, UiConstants.R82)
                                    , UiConstants.S82
                                    , ftsql.CONCAT(UiConstants.T82, UiConstants.U82, UiConstants.V82, UiConstants.W82, UiConstants.X82, UiConstants.Y82, UiConstants.Z82, UiConstants.kdq, UiConstants.kdr, UiConstants.kds)
                                    , UiConstants.kdu
                                    , ftsql.f_getNbrEnfant(UiConstants.kdw, UiConstants.kdx)
                                    , UiConstants.kdz
                                    , ftsql.f_getNbrDeductions(UiConstants.b92, UiConstants.c92)
                                    , UiConstants.e92
                                    , ftsql.f_getValRub_paie(UiConstants.g92, UiConstants.h92)
                                    , UiConstants.j92
                                    , ftsql.f_getValRub_paie(UiConstants.l92, UiConstants.m92)
                                    , UiConstants.o92
                                    , ftsql.f_getValRub_paie(UiConstants.q92, ftsql.f_getCodeRubrBase(UiConstants.r92, UiConstants.s92))
                                    , UiConstants.u92
                                    , ftsql.f_getCodeRubrTaux(UiConstants.w92, UiConstants.x92)
                                    , UiConstants.z92
                                    , ftsql.f_getCodeRubrTaux(UiConstants.B92, UiConstants.C92)
                                    , UiConstants.E92
                                    , ftsql.f_getValRub_paie(UiConstants.G92, UiConstants.H92)
                                    , UiConstants.J92
                                    , ftsql.f_getValRub_paie(UiConstants.L92, UiConstants.M92)
                                    , UiConstants.O92
                                    , ftsql.f_getValRub_paie(UiConstants.Q92, UiConstants.R92)
                                    , UiConstants.T92
                                    , ftsql.f_getValRub_paie(UiConstants.V92, UiConstants.W92)
                                    , UiConstants.Y92
                                    , ftsql.f_getValRub_paie(UiConstants.kea, UiConstants.keb)
                                    , UiConstants.ked
                                    , ftsql.f_getValRub_paie(UiConstants.kef, ftsql.f_getCodeRubrTaux(UiConstants.keg, UiConstants.keh))
                                    , UiConstants.kej
                                    , ftsql.f_getValRub_paie(UiConstants.ba2, ftsql.f_getCodeRubrTaux(UiConstants.ca2, UiConstants.da2))
                                    , UiConstants.fa2
                                    , ftsql.f_getValRub_paie(UiConstants.ha2, ftsql.f_getCodeRubrTaux(UiConstants.ia2, UiConstants.ja2))
                                    , UiConstants.la2
                                    , ftsql.f_getValRub_paie(UiConstants.na2, ftsql.f_getCodeRubrBase(UiConstants.oa2, UiConstants.pa2))
                                    , UiConstants.ra2
        };

            // String.Concat adds no separators, so each fragment has to carry its own spacing and
            // punctuation. UiConstants.sa2 is appended last as the closing piece.
            String createView = String.Concat(query_list);
            createView += UiConstants.sa2;
            return createView;
        }

        internal static String GetViewTitle()
        {
            // Returns a constant unchanged and, unlike BuildViewScript, does not depend on
            // db_type.
            String createView = UiConstants.ta2;

            return createView;
        }
    }
}
