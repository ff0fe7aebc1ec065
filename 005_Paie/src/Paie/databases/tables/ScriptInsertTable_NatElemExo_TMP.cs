using System;

namespace Paie.databases.tables
{
    /// <summary>
    /// The rows put into NatElemExo_TMP. The script is not part of the sources, so reading it refuses.
    /// </summary>
    public static class ScriptInsertTable_NatElemExo_TMP
    {
        public static string script01
        {
            get { throw new NotSupportedException("ScriptInsertTable_NatElemExo_TMP.script01"); }
        }
    }
}
