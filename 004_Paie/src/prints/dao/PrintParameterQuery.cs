/*
 * Builds SQL text from UiConstants fragments and runs it through databases.DB to get DataTables
 * used for printing. PrintParameterQuery wraps a select around the subquery from getSousSqlAlias
 * and sends three numbered parameters. ReportDataQuery first runs
 * EtatSqlRunner.ExecuteEtatUpdateWithCleanup for the month and year. It then selects rows, with
 * the company identifier and the month concatenated into the SQL. Each query goes to DB.getResults
 * together with its own help code constant.
 */
using Paie.Outils;
using Paie.databases;
using System.Collections.Generic;
using System.Data;
using System;

namespace Paie.prints.dao
{
    class PrintParameterQuery
    {
        Paie.databases.DB DB = new databases.DB();
        Paie.Outils.Fonctions_SQL SQL_ = new Fonctions_SQL();

        private string getSousSqlAlias()
        {
            // Ten constants are joined through Fonctions_SQL.CONCAT, and the fragment that
            // f_getValRub_paie returns for two constants is inserted. The subquery text therefore
            // depends on the SQL those helpers produce.
            String SQL = UiConstants.UA3
                + SQL_.CONCAT(UiConstants.VA3, UiConstants.WA3, UiConstants.XA3, UiConstants.YA3, UiConstants.ZA3, UiConstants.lmh, UiConstants.lmi, UiConstants.lmj, UiConstants.lmk, UiConstants.lml)
                + UiConstants.lmm
                + SQL_.f_getValRub_paie(UiConstants.lmn, UiConstants.lmo)
                + UiConstants.lmp;
            return SQL;
        }   

        internal DataTable GetPrintParameters(int ident_paie, int isPeriode,string a_DateFin)
        {
            // DATE_INF keeps its constant default when isPeriode is 0, and any non-zero value
            // replaces it with a_DateFin. The same test picks SQL_PERIODE below, so the bound and
            // the clause always change together.
            String DATE_INF = UiConstants.lmq;

            if (isPeriode != 0) DATE_INF = a_DateFin;

            String SQL_SELECT = UiConstants.aB3
                + getSousSqlAlias()
                + UiConstants.bB3;

            String SQL_PERIODE = UiConstants.cB3;

            if (isPeriode != 0) SQL_PERIODE = UiConstants.dB3;

            String SQL = SQL_SELECT
                + UiConstants.eB3
                + SQL_PERIODE
                + UiConstants.fB3;

            String helpCode = UiConstants.gB3;

            // Parameters are keyed 1 to 3, and all three are sent whatever isPeriode is, including
            // isPeriode itself.
            Dictionary<int, DBParametre> listeGen = new Dictionary<int, DBParametre>();
            listeGen.Add(1, new DBParametre(UiConstants.hB3, ident_paie));
            listeGen.Add(2, new DBParametre(UiConstants.iB3, DATE_INF));
            listeGen.Add(3, new DBParametre(UiConstants.jB3, isPeriode));

            DataTable resultats = DB.getResults(SQL, helpCode, listeGen);

            return resultats;
        }
    }

    class ReportDataQuery
    {
        Paie.databases.DB DB = new databases.DB();
        String SQL_TotalSalarieMoi = UiConstants.oB3;

        internal DataTable GetReportRows(int mois, int annee)
        {
            // The update runs before the select, so the rows read include its effect. The month
            // and company id are concatenated as text, while annee reaches only the update.
            Paie.sql.EtatSqlRunner.ExecuteEtatUpdateWithCleanup(mois, annee);

            String SQL = SQL_TotalSalarieMoi + UiConstants.kB3 + PaieCoreGlobal.ident_Societe + UiConstants.lB3 + mois + UiConstants.mB3;
            String helpCode = UiConstants.nB3;

            Dictionary<int, DBParametre> listeGen = new Dictionary<int, DBParametre>();

            DataTable resultats = DB.getResults(SQL, helpCode, listeGen);

            return resultats;
        }
    }
}
