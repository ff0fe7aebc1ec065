/*
 * Clears statistics for the current company and a given type by running two statements in order
 * with the same parameters and action name.
 */
using System.Collections.Generic;
using Paie.databases;
using Paie.Outils;

namespace Paie.statistics
{
    internal class StatisticsResetter
    {

        internal void ClearStatistics(int type)
        {
            string actionName = UiConstants.fI5;

            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            // Parameters are keyed 2 and 3; no key 1 is added.
            toSet.Add(2, new DBParametre(UiConstants.gI5, PaieCoreGlobal.ident_Societe));
            toSet.Add(3, new DBParametre(UiConstants.hI5, type));

            string query = UiConstants.iI5;
            db.executeNonQuery(query, toSet, actionName, 0);

            query = UiConstants.jI5;
            db.executeNonQuery(query, toSet, actionName, 0);
        }

        Fonctions_SQL fsql = new Fonctions_SQL();
        DB db = new DB();
    }
}
