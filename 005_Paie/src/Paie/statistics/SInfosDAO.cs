/*
 * Reads a few usage figures through DB.getResults. Each public method builds SQL text and runs it
 * with an empty parameter dictionary, passing the count query from sql_getInfos as the first
 * argument. It then reduces the result table to a string or an int. Errors are absorbed: two
 * methods fall back silently, and getNbrPeriodCalcule shows the exception message in a message box
 * before returning 0.
 */
namespace Paie.statistics
{
    using Paie.Core.paie;
    using Paie.databases;
    using Paie.Outils;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public class SInfosDAO
    {
        private DB dataManager = new DB();

        /// <summary>
        /// Counts info rows of categorie_id 100 for the current company;
        /// PaieCoreGlobal.ident_Societe is read and concatenated into the SQL text on every call.
        /// </summary>
        private static string sql_getInfos()
        {
            Fonctions_SQL sql = new Fonctions_SQL();
            string str = "SELECT COUNT(*) AS nbrTypeFile FROM " + sql.TO_INT("yus_infossystemepaie") + " WHERE sous_categorie_id = " + PaieCoreGlobal.ident_Societe + " and categorie_id = 100 ";
            return str.ToString();
        }

        public static string getAllSociete()
        {
            Fonctions_SQL sql = new Fonctions_SQL();
            DB db = new DB();
            string q_sql = sql_getInfos();
            // When db_type holds the db_type_SqlLite value 2, any string_agg in the query text is
            // rewritten to group_concat.
            if (CoreConstantes.db_type == 2)
            {
                q_sql = q_sql.Replace("string_agg", "group_concat");
            }
            string sqlQuery = "SELECT siteinternet FROM " + sql.TO_INT("yus_sousCategoriesExercices") + " " ;
            Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
            DataTable table = db.getResults(q_sql, sqlQuery, dictionary);
            string str4 = "";

            try
            {
                // Null cells are skipped but still use up their index, so rows "a", null, "b" give
                // "<0>a<0><2>b<2>"; an empty table gives an empty string.
                for (int index = 0; index < table.Rows.Count; index++)
                {
                    if (table.Rows[index]["siteinternet"] != DBNull.Value)
                    {
                        str4 = str4 + "<" +  index  + ">" + table.Rows[index]["siteinternet"].ToString() + "<" + index + ">";
                    }
                }
            }
            catch (Exception)
            {
            }
            return str4;
        }

        public static int getNbrJourUtilisation()
        {
            DB db = new DB();
            int num = 0;
            string q_sql = sql_getInfos();
            string sqlQuery = "SELECT DATEDIFF(t.dateDernierAccess,t.dateCreation) as nbr" + " FROM " + q_sql + " t";
            Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
            DataTable table = db.getResults(q_sql, sqlQuery, dictionary);
            try
            {
                // Stays 0 when no row comes back or the value does not parse as an int.
                if (table.Rows.Count > 0)
                {
                    num = int.Parse(table.Rows[0]["nbr"].ToString());
                }
            }
            catch (Exception)
            {
            }
            return num;
        }

        public static int getNbrPeriodCalcule()
        {
            DB db = new DB();
            int num = 0;
            try
            {
                string q_sql = sql_getInfos();
                // Counts distinct periods by joining each start and end date with '-' through the
                // || operator; an empty result makes Rows[0] throw, and the message box shows that
                // exception.
                string sqlQuery = "SELECT count(distinct t.dte_debut ||'-'||t.dte_fin) as nbr" + " FROM view_paie_calculee_v1 t";
                Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
                DataTable table = db.getResults(q_sql, sqlQuery, dictionary);
                num = int.Parse(table.Rows[0]["nbr"].ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return num;
        }
    }
}
