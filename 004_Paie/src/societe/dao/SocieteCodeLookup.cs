/*
 * Looks up a label for an integer code in a company table. A static builder composes the SELECT
 * text from constants and the CONCAT helper of Fonctions_SQL. GetSocieteTable appends a suffix and
 * runs that text with an empty parameter dictionary. FindValueByCode scans every row of the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.Outils;
using Paie.databases;

namespace Paie.societe.dao
{
    class SocieteCodeLookup
    {
        private DB getcab_sql = new DB();

        internal static string BuildSocieteQuery()
        {
            Fonctions_SQL tDAO = new Fonctions_SQL();
            // CONCAT comes from the SQL helper, so the concatenation syntax is left to it; two
            // constants are cast to int and spliced into the text as numbers.
            string qry = UiConstants.th8
            + tDAO.CONCAT(UiConstants.uh8, UiConstants.vh8, UiConstants.wh8, UiConstants.xh8, UiConstants.yh8, UiConstants.zh8, UiConstants.Ah8, UiConstants.Bh8, UiConstants.Ch8, UiConstants.Dh8)
            + UiConstants.Eh8 + (int)UiConstants.Fh8 + UiConstants.Gh8 + (int)UiConstants.Hh8 + UiConstants.Ih8;
            return qry;
        }//BuildSocieteQuery


        internal DataTable GetSocieteTable()
        {
            string qry = BuildSocieteQuery() + UiConstants.Jh8;
            string params_order = UiConstants.Kh8;

            DataTable tDT = this.getcab_sql.getResults(qry, params_order, new Dictionary<int, DBParametre>());
            return tDT;
        }//GetSocieteTable


        internal string FindValueByCode(int code)
        {

            // Returned unchanged when the table has no rows or no row matches the code.
            String regulLibelle = UiConstants.Lh8;

            DataTable tDTRegul = GetSocieteTable();
            int indexRegul = 0;

            while ((indexRegul < tDTRegul.Rows.Count))
            {
                // Reset for each row; if the code cell fails to parse, this default is compared
                // instead.
                int tEncoursGTARegul = UiConstants.Mh8;
                try
                {
                    tEncoursGTARegul = int.Parse(string.Concat(tDTRegul.Rows[indexRegul][UiConstants.Nh8]));
                }
                catch (Exception)
                {
                }
                // The loop does not stop at a match, so when codes repeat the label of the last
                // matching row wins, for example rows coded 7, 7 labelled A then B give B.
                if ((tEncoursGTARegul == code)) {
                   try
                    {
                        regulLibelle = string.Concat(tDTRegul.Rows[indexRegul][UiConstants.Oh8]);
                    }
                    catch (Exception)
                    {
                    }
                }
                indexRegul++;
            }
            return regulLibelle;
        }//FindValueByCode
    }//SocieteCodeLookup
}
