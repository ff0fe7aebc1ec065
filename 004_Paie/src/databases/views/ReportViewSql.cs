/*
 * Assembles the SQL text of a statistics view from constant fragments. A db_type-specific piece
 * comes after the shared opening. Five CONCAT expressions follow, each built by Fonctions_SQL from
 * ten constants, with literal text between them. The view's name comes separately from
 * GetStatisticsViewName, so callers pair the two.
 */
using Paie.Core.paie;
using Paie.Outils;
namespace Paie.databases.views
{
    internal class ReportViewSql
    {
        internal static string GetStatisticsViewSql()
        {
            Fonctions_SQL fonctions_SQL = new Fonctions_SQL();
            string text = UiConstants.X62;
            // db_type 2 adds two fragments and db_type 1 adds one; any other value adds nothing
            // here, and everything after this branch is appended the same way for every type.
            if (CoreConstantes.db_type == 2)
            {
                text += UiConstants.Y62;
                text += UiConstants.Z62;
            }
            else if (CoreConstantes.db_type == 1)
            {
                text += UiConstants.kcw;
            }
            text += UiConstants.kcy;
            // The appends follow the order of the generated statement, with d72, o72, z72, L72 and
            // Y72 between the CONCAT calls, so reordering any of these lines changes the SQL.
            text += fonctions_SQL.CONCAT(UiConstants.kcz, UiConstants.kda, UiConstants.kdb, UiConstants.kdc, UiConstants.kdd, UiConstants.kde, UiConstants.kdf, UiConstants.a72, UiConstants.b72, UiConstants.c72);
            text += UiConstants.d72;
            text += fonctions_SQL.CONCAT(UiConstants.e72, UiConstants.f72, UiConstants.g72, UiConstants.h72, UiConstants.i72, UiConstants.j72, UiConstants.k72, UiConstants.l72, UiConstants.m72, UiConstants.n72);
            text += UiConstants.o72;
            text += fonctions_SQL.CONCAT(UiConstants.p72, UiConstants.q72, UiConstants.r72, UiConstants.s72, UiConstants.t72, UiConstants.u72, UiConstants.v72, UiConstants.w72, UiConstants.x72, UiConstants.y72);
            text += UiConstants.z72;
            text += fonctions_SQL.CONCAT(UiConstants.A72, UiConstants.B72, UiConstants.C72, UiConstants.D72, UiConstants.E72, UiConstants.F72, UiConstants.G72, UiConstants.H72, UiConstants.I72, UiConstants.J72);
            text += UiConstants.L72;
            text += fonctions_SQL.CONCAT(UiConstants.N72, UiConstants.O72, UiConstants.P72, UiConstants.Q72, UiConstants.R72, UiConstants.S72, UiConstants.T72, UiConstants.U72, UiConstants.V72, UiConstants.W72);
            text += UiConstants.Y72;
            // Z72 ends the text; the string is rebuilt on every call and nothing is cached.
            return text + UiConstants.Z72;
        }

        internal static string GetStatisticsViewName()
        {
            string result = UiConstants.kdg;
            return result;
        }
    }
}
