/*
 * Reads the status 'C' remuneration rows for one period, restricted to staff whose PER_DATDEPT
 * falls before SYS_PARAMETRE parameter 1, and returns them with SOC_NOM taken from every
 * SOC_SOCIETE row.
 */
using System.Data;
using Paie.out_pdf.dao;
using System.Data.SqlClient;
using Paie.Outils;
using Paie.databases;
using Paie.societe.dao;
using System.Collections.Generic;

namespace Paie.prints.dao
{
    public class EtatCotisCNSSDAO
    {
        public DataTable getAllDataTable(int periodeControle)
        {
            // The period number is concatenated straight into the SQL text, right after the
            // company filter fragment from BuildSocieteQuery.
            string sql = "select r.*, s.SOC_NOM from (select r.*, p.PER_DATDEPT from PER_REMUNERATION r, PER_PERSONNEL p where r.SAL_NUM = p.SAL_NUM and r.PER_STATUT='C' " + SocieteCodeLookup.BuildSocieteQuery() + " and r.PERI_NUM=" + periodeControle + ") r, SOC_SOCIETE s where r.PER_DATDEPT < (select PARAMETRE_TEXT from SYS_PARAMETRE where PARAMETRE_ID=1)";
            string back_end = "SQLITE";
            Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
            DataTable dt = db.getResults(sql, back_end, dictionary);
            return dt;
        }

        private DB db = new DB();
    }
}
