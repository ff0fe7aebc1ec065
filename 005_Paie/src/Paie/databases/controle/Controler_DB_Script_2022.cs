/*
 * Builds, without running it, a two-statement SQL script that updates the C59_TABLECOLUMN rows of
 * BS_TAB_PARAMETRAGE for C41_VERSION_BASE_SQL and C26_VERSIONEXE, setting each row's VALEUR and
 * VERSION to fixed values.
 */
using Paie.Outils;

namespace Paie.databases.controle
{
    public class Controler_DB_Script_2022
    {
        public static string getScript_2022()
        {
            // The fragments returned by TOP(1) and LIMIT(1) are spliced into both statements, so
            // the final SQL text depends on what Fonctions_SQL produces.
            Fonctions_SQL fSql = new Fonctions_SQL();

            // The opening of each statement comes from ResourceLoader.TextValue1131, followed by
            // fSql.TOP(1).
            string script_upd =
                
                 ResourceLoader.TextValue1131 + fSql.TOP(1) + @" C59_TABLECOLUMN
                                    SET 
                                    C59_TABLECOLUMN.VALEUR = '322-02',
                                    C59_TABLECOLUMN.VERSION = '12'
                                    WHERE C59_TABLECOLUMN.TABLENAME = '" + "BS_TAB_PARAMETRAGE" + @"'
                                    AND C59_TABLECOLUMN.COLNAME = '" + "C41_VERSION_BASE_SQL" + @"'" +
                                fSql.LIMIT(1) + @";
                
                 " + ResourceLoader.TextValue1131 + fSql.TOP(1) + @" C59_TABLECOLUMN
                                    SET 
                                    C59_TABLECOLUMN.VALEUR = '185-02',
                                    C59_TABLECOLUMN.VERSION = '10-01'
                                    WHERE C59_TABLECOLUMN.TABLENAME = '" + "BS_TAB_PARAMETRAGE" + @"'
                                    AND C59_TABLECOLUMN.COLNAME = '" + "C26_VERSIONEXE" + @"'" +
                                fSql.LIMIT(1) + @"; ";

            // The two statements are joined by semicolons in one string, so whatever runs it must
            // accept several statements in a single command.
            return script_upd;
        }
    }
}
