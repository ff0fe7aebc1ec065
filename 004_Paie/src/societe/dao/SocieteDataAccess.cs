/*
 * Reads and writes the rows of one fixed query through the shared DB helper. The same query text
 * is used to fetch the DataSet and to build the update, so SaveSocieteDataSet works on a DataSet
 * shaped like the one GetSocieteDataSet returns.
 */
namespace Paie.societe.dao
{
    using Paie;
    using Paie.databases;
    using Paie.Outils;
    using Paie.societe.view;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    internal class SocieteDataAccess
    {
        private DB db = new DB();
        private string sqlQuery = UiConstants.OU3;

        internal DataSet GetSocieteDataSet()
        {
            string sQLRequest = this.sqlQuery;
            string hinS = UiConstants.KU3;
            return this.db.getResults_DataSet(sQLRequest, hinS, new Dictionary<int, DBParametre>());
        }

        internal void SaveSocieteDataSet(DataSet dataSet, string mode)
        {
            // Unless mode equals one specific value, every row of the first table is stamped with
            // the current company id before saving. mode must not be null, or the ToString call
            // throws.
            if (!(mode.ToString().Equals(UiConstants.LU3)))
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        dataSet.Tables[0].Rows[i][UiConstants.MU3] = PaieCoreGlobal.ident_Societe;
                    }
                    catch (Exception ex)
                    {
                        SYS_LOG_Modele.tracerException(ex);
                    }
                }
            }
            this.db.updateDataSet(dataSet, this.sqlQuery, UiConstants.NU3);
        }
    }
}
