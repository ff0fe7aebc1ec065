/*
 * Reads the table named by tableName into a DataSet through DB, with a query built from
 * UiConstants text and TC.id_societe, and saves an edited DataSet back, first writing
 * TC.id_societe into every row unless is_ajout equals UiConstants.ola.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Tools;
using Paie.databases;
using Paie.Outils;

namespace Paie.societe.dao
{
	public class TauxFraisProfDAO
	{
        private Paie.databases.DB db = new DB();
        private String tableName = UiConstants.old;
		
		public DataSet getAllDataSet()
		{
            // SQL
            String query = tableName + UiConstants.XN6 + TC.id_societe + UiConstants.YN6;

			// Stays empty: TC.id_societe is joined into the query text rather than passed as a
			// parameter.
			Dictionary<System.Int32, DBParametre> parametres = new Dictionary<System.Int32, DBParametre>();

            // PARAMETRES
			return this.db.getResults_DataSet(query, UiConstants.ZN6, parametres);
		}
		
		/// <summary>
		/// A null is_ajout throws on the ToString call before anything is saved.
		/// </summary>
		public void updateDataSet(DataSet ds, String is_ajout)
		{
            // CONTROLE si AJOUT

            if (!is_ajout.ToString().Equals(UiConstants.ola))
            {
                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                {
                    // A row whose write fails is logged and skipped, so the remaining rows still
                    // get the value.
                    try
                    {
                        ds.Tables[0].Rows[j][UiConstants.olb] = TC.id_societe;
                    }
                    catch (Exception ez) { SYS_LOG_Modele.tracerException(ez); }
                }
            }

			this.db.updateDataSet(ds, tableName, UiConstants.olc);
		}
    }
}
