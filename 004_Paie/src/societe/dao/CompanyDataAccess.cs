/*
 * Reads and writes company data through databases.DB, with SQL built from UiConstants fragments
 * and PaieCoreGlobal.ident_Societe concatenated in. GetSocietyRows, GetSocietyDataSet and the save
 * in UpdateCompanyColumns all start from the base text of GetBaseSql. A DataSet read by
 * GetSocietyDataSet can therefore be edited and handed back to UpdateCompanyColumns for saving.
 * None of the queries binds parameters: each passes an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.Outils;

namespace Paie.societe.dao
{
    class CompanyDataAccess
    {
        Paie.databases.DB DB = new databases.DB();

        Paie.Outils.Fonctions_SQL SQL_ = new Fonctions_SQL();

        private String GetBaseSql()
        {
            String SQL = UiConstants.lgi;
            return SQL;
        }

        internal DataTable GetEmployeeRows()
        {
            String SQL = UiConstants.lgj
                       + SQL_.CONCAT(UiConstants.lgk, UiConstants.lgl, UiConstants.lgm, UiConstants.al3, UiConstants.bl3, UiConstants.cl3, UiConstants.dl3, UiConstants.el3, UiConstants.fl3, UiConstants.gl3) 
                       + UiConstants.hl3 + PaieCoreGlobal.ident_Societe
                       + UiConstants.il3;
            String helpCode = UiConstants.jl3;

            return DB.getResults(SQL, helpCode, new Dictionary<int, databases.DBParametre>());
        }

        internal DataTable GetSocietyRows()
        {
            String SQL = GetBaseSql() + UiConstants.kl3 + PaieCoreGlobal.ident_Societe + UiConstants.ll3;
            String helpCode = UiConstants.ml3;
            return DB.getResults(SQL, helpCode,  new Dictionary<int, databases.DBParametre>());
        }

        internal DataSet GetSocietyDataSet()
        {
            String SQL = GetBaseSql() + UiConstants.nl3 + PaieCoreGlobal.ident_Societe + UiConstants.ol3;
            String helpCode = UiConstants.pl3;

            return DB.getResults_DataSet(SQL, helpCode, new Dictionary<int, databases.DBParametre>());
        }

        internal void UpdateCompanyColumns(DataSet a_DataSet, String a_type_execution)
        {
            // Unless the execution type equals the ql3 constant, each row of the first table is
            // stamped with the current company identifier before saving. A row whose assignment
            // throws is logged, and the loop moves on to the next row.
            if (!a_type_execution.ToString().Equals(UiConstants.ql3))
            {
                for (int i = 0; i < a_DataSet.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        a_DataSet.Tables[0].Rows[i][UiConstants.rl3] = PaieCoreGlobal.ident_Societe;
                    }
                    catch (Exception e2)
                    {
                        Paie.Outils.SYS_LOG_Modele.tracerException(e2);
                    }
                }
            }

            // The save runs for every execution type, using the base text followed by sl3, along
            // with the tl3 constant.
            DB.updateDataSet(a_DataSet, GetBaseSql() + UiConstants.sl3, UiConstants.tl3);
        }
    }
}
