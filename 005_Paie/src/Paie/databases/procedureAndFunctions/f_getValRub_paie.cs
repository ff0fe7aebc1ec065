/*
 * Returns one fixed SQL script text, loaded from resources, through a single parameterless static
 * accessor.
 */
using Paie.databases;
using Paie.Outils;
using Paie.paie.dao;
using System.Tools.Outils;

namespace Paie.databases.procedureAndFunctions
{
    public class f_getValRub_paie
    {
        public static string getScript_alter()
        {
            string script_fun = global::ResourceLoader.TextValue672;
            return script_fun;
        }
    }
}
