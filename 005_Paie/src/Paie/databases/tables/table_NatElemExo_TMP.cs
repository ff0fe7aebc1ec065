/*
 * Returns, through one static method, the insert script held in
 * ScriptInsertTable_NatElemExo_TMP.script01.
 */
namespace Paie.databases.tables
{
    public class table_NatElemExo_TMP
    {
        public static string getScript_insert()
        {
            string retour = ScriptInsertTable_NatElemExo_TMP.script01;
            return retour;
        }

    }
}
