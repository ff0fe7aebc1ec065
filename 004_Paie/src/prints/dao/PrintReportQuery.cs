/*
 * Runs EtatSqlRunner.ExecuteEtatUpdateWithCode for a month and year. It then returns the rows of a
 * select built from constants, the current company identifier and the month, with no bound
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.Outils;
using Paie.databases;

namespace Paie.prints.dao
{
    class PrintReportQuery
    {
        Paie.databases.DB DB = new databases.DB();
        String SQL_ListeR = UiConstants.TQ2;

        internal DataTable GetReport(int mois,int annee)
        {
            // The update must precede the select, and annee is used only here.
            sql.EtatSqlRunner.ExecuteEtatUpdateWithCode(mois, annee);
            String SQL = SQL_ListeR + UiConstants.PQ2 + PaieCoreGlobal.ident_Societe + UiConstants.QQ2 + mois + UiConstants.RQ2;
            String helpCode = UiConstants.SQ2;

            //Utilisation simple en select!!!
            Dictionary<int, DBParametre> listeGen = new Dictionary<int, DBParametre>();

            DataTable resultats = DB.getResults(SQL, helpCode, listeGen);

            return resultats;
        } 
    }
}
