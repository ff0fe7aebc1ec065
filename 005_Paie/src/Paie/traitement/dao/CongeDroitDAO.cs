/*
 * Reads and updates rows of the PaieDBNames.TABLE_CongeDroit table through the shared DB helper.
 * Two finders return every column for one exercise id or one person id. updateDataSet hands an
 * edited DataSet back to the helper. init_CongeDroit deletes a person's rows for the current
 * company. mettre_a_jour_SituationConge recomputes a person's balance columns with a chain of
 * updates that must run in order. The company id and calculation settings are read from
 * PaieCoreGlobal static fields at call time.
 */
using Paie.databases;
using Paie.databases.dbnames;
using System;
using System.Collections.Generic;
using System.Data;
using Paie.Core;
using Paie.Outils;

namespace Paie.traitement.dao
{
    public class CongeDroitDAO
    {
        /// <summary>
        /// Each DAO instance owns its own DB helper and Fonctions_SQL, and all methods below share
        /// them.
        /// </summary>
        private DB db = new DB();
        private Fonctions_SQL fsql = new Fonctions_SQL();

        private string tableName = PaieDBNames.TABLE_CongeDroit;


        /// <summary>
        /// Selects all columns of the table. Callers append their own WHERE clause after the
        /// trailing space.
        /// </summary>
        private string getPrefix()
        {
            string prefix = "select " + tableName + ".* from " +  tableName + " ";

            return prefix;
        }


        public DataSet getAllDataSetByIdExercice(int idexercice)
        {
            // The int id is concatenated into the SQL text, so the parameter dictionary stays
            // empty and the Oracle text is left blank. No ident_Societe filter is added, so rows
            // of every company with this exercise id match.
            string sql = getPrefix() + " where " + tableName + ".idexercice = " + idexercice + " " ;
            string OracleSqlStr = "";

            Dictionary<int, DBParametre> param = new Dictionary<int, DBParametre>();
            DataSet tab = db.getResults_DataSet(sql, OracleSqlStr, param);

            return tab;
        }

        public DataSet getAllDataSetByIdPerso(int idper)
        {
            // Filters on ID_PERSO only, again without a company filter, unlike init_CongeDroit and
            // the updates below.
            string sql = getPrefix() + " where " + tableName + ".ID_PERSO = " + idper + " " ;
            string OracleSqlStr = "";

            Dictionary<int, DBParametre> param = new Dictionary<int, DBParametre>();
            DataSet tab = db.getResults_DataSet(sql, OracleSqlStr, param);

            return tab;
        }


        public void updateDataSet(DataSet ds, string vs)
        {
            // Saves the DataSet's changes against this table, passing the fixed label
            // "CongeDroitDAO" to the helper.
            db.updateDataSet(ds, tableName, "CongeDroitDAO");
        }

        public void init_CongeDroit(int sid)
        {
            string strLocalClassName = "CongeDroitDAO";
            Dictionary<int, DBParametre> p4 = new Dictionary<int, DBParametre>();
            p4.Add(1, new DBParametre("sid", sid));
            p4.Add(2, new DBParametre("ident_Societe", PaieCoreGlobal.ident_Societe));

            string sql_nr = "delete from " + PaieDBNames.TABLE_CongeDroit + " where " + PaieDBNames.TABLE_CongeDroit +".ID_PERSO = @sid and " + PaieDBNames.TABLE_CongeDroit + ".ident_Societe = @ident_Societe " + "";
            db.executeNonQuery(sql_nr, p4, strLocalClassName, 0);


            string sql = "delete from " + "" + PaieDBNames.TABLE_CongeDroit + "" + " where " + fsql.TOP(1) + " " + "" + PaieDBNames.TABLE_CongeDroit + "." + "ID_PERSO" + " = @sid and " + PaieDBNames.TABLE_CongeDroit + "." +"ident_Societe" + " = @ident_Societe " + " " + fsql.LIMIT(1) + "";
            db.executeNonQuery(sql, p4, strLocalClassName, 0);
        }



        /// <summary>
        /// Recalculates a person's leave figures for the current company. Depending on
        /// PaieCoreGlobal.sidMthClDrtsCg and NbJMen, at most one reset runs first. The reset sets
        /// calendar_recalcule to 'OUI', zeroes identtemp and SAI_NBJUSE, and sets SAI_NBJPRS to 0
        /// or to numorm_CngDrt. Its text continues with statements built from ResourceLoader
        /// pieces. Four updates then always run in order, and the last two read the u12 value set
        /// by the one before them.
        /// </summary>
        public void mettre_a_jour_SituationConge(int sid)
        {
            string strLocalClassName = "CongeDroitDAO";
            Dictionary<int, DBParametre> p5 = new Dictionary<int, DBParametre>();
            int ic15 = 1;
            // The same six-entry dictionary, keyed 1 to 6 in insertion order, is passed to every
            // statement below.
            p5.Add(ic15++, new DBParametre("sid", sid));
            p5.Add(ic15++, new DBParametre("ident_Societe", PaieCoreGlobal.ident_Societe));
            p5.Add(ic15++, new DBParametre("ident_Societe_L", (int)ResourceLoader.FlagValue113));
            p5.Add(ic15++, new DBParametre("identtemp", ResourceLoader.CountValue182));
            p5.Add(ic15++, new DBParametre("numorm_CngDrt", PaieCoreGlobal.NbJMen));
            p5.Add(ic15++, new DBParametre("idpa", PaieCoreGlobal.idpa));

            // The first branch also covers a method id of zero or less. The other two also need
            // NbJMen above a ResourceLoader ratio. When no branch applies, no reset runs and
            // SAI_NBJPRS keeps its stored value.
            if (PaieCoreGlobal.sidMthClDrtsCg == ResourceLoader.FlagValue114 || PaieCoreGlobal.sidMthClDrtsCg <= 0)
            {
                // SAI_NBJPRS is zeroed here. sid and the company id are also concatenated into the
                // trailing statement text, besides being bound as parameters.
                String sql_nm = "update " + "" + PaieDBNames.TABLE_CongeDroit + "" + " set " + "" + PaieDBNames.TABLE_CongeDroit +".calendar_recalcule = 'OUI', " + "" + PaieDBNames.TABLE_CongeDroit + ".identtemp = 0 , " + "" + PaieDBNames.TABLE_CongeDroit + ".SAI_NBJPRS = 0, " + "" + PaieDBNames.TABLE_CongeDroit + ".SAI_NBJUSE = 0 where " + fsql.TOP(1) + " " + "" + PaieDBNames.TABLE_CongeDroit + "." +"ID_PERSO ="+ " @sid and " + PaieDBNames.TABLE_CongeDroit + "." + "ident_Societe" + " = @ident_Societe " + " " + fsql.LIMIT(1) + "; " + sid + ResourceLoader.TextValue1100 + ResourceLoader.CountValue183 + ResourceLoader.TextValue1101 + PaieCoreGlobal.ident_Societe + ResourceLoader.TextValue1102 + sid + ResourceLoader.TextValue1103 + PaieCoreGlobal.ident_Societe + ResourceLoader.TextValue1104;

                db.executeNonQuery(sql_nm, p5, strLocalClassName, 0);
            }
            else
                if (PaieCoreGlobal.sidMthClDrtsCg == ResourceLoader.FlagValue122 && PaieCoreGlobal.NbJMen > ResourceLoader.RatioValue008)
                {
                    // Same reset as above, except that SAI_NBJPRS is copied from numorm_CngDrt
                    // instead of being zeroed.
                    String sql_nm = "update " + "" + PaieDBNames.TABLE_CongeDroit + "" + " set " + "" + PaieDBNames.TABLE_CongeDroit + ".calendar_recalcule = 'OUI', " + "" + PaieDBNames.TABLE_CongeDroit + ".identtemp = 0 , " + "" + PaieDBNames.TABLE_CongeDroit + ".SAI_NBJPRS = " + "" + PaieDBNames.TABLE_CongeDroit + ".numorm_CngDrt , " + "" + PaieDBNames.TABLE_CongeDroit + ".SAI_NBJUSE = 0 where " + fsql.TOP(1) + " " + "" + PaieDBNames.TABLE_CongeDroit + "." +"ID_PERSO ="+ " @sid and " + PaieDBNames.TABLE_CongeDroit + "." + "ident_Societe" + " = @ident_Societe " + " " + fsql.LIMIT(1) + "; " + sid + ResourceLoader.TextValue1108 + ResourceLoader.CountValue184 + ResourceLoader.TextValue1109 + PaieCoreGlobal.ident_Societe + ResourceLoader.TextValue1110 + sid + ResourceLoader.TextValue1111 + PaieCoreGlobal.ident_Societe + ResourceLoader.TextValue1112;

                    db.executeNonQuery(sql_nm, p5, strLocalClassName, 0);
                }
                else
                    if (PaieCoreGlobal.sidMthClDrtsCg == ResourceLoader.CountValue185 && PaieCoreGlobal.NbJMen > ResourceLoader.RatioValue009)
                    {
                        // Same SQL shape as the previous branch, built with its own ResourceLoader
                        // text pieces.
                        String sql_nm = "update " + "" + PaieDBNames.TABLE_CongeDroit + "" + " set " + "" + PaieDBNames.TABLE_CongeDroit + ".calendar_recalcule = 'OUI', " + "" + PaieDBNames.TABLE_CongeDroit + ".identtemp = 0 , " + "" + PaieDBNames.TABLE_CongeDroit + ".SAI_NBJPRS = " + "" + PaieDBNames.TABLE_CongeDroit + ".numorm_CngDrt , " + "" + PaieDBNames.TABLE_CongeDroit + ".SAI_NBJUSE = 0 where " + fsql.TOP(1) + " " + "" + PaieDBNames.TABLE_CongeDroit + "." +"ID_PERSO" + " = @sid and " + PaieDBNames.TABLE_CongeDroit + "." + "ident_Societe" + " = @ident_Societe " + " " + fsql.LIMIT(1) + "; " + sid + ResourceLoader.TextValue1116 + ResourceLoader.CountValue186 + ResourceLoader.TextValue1117 + PaieCoreGlobal.ident_Societe + ResourceLoader.TextValue1118 + sid + ResourceLoader.TextValue1119 + PaieCoreGlobal.ident_Societe + ResourceLoader.TextValue1120;

                        db.executeNonQuery(sql_nm, p5, strLocalClassName, 0);
                    }


            // Remaining leave is entitlement minus days taken. With DRO_CONGES 30 and SAI_NBJPRS
            // 12, SAI_CONGES becomes 18. After the first reset branch it simply equals DRO_CONGES.
            String sql = "update " + "" + PaieDBNames.TABLE_CongeDroit + "" + " set " + "" + PaieDBNames.TABLE_CongeDroit + ".SAI_CONGES = " + "" + PaieDBNames.TABLE_CongeDroit + ".DRO_CONGES - " + "" + PaieDBNames.TABLE_CongeDroit + ".SAI_NBJPRS " + " where " + "" + PaieDBNames.TABLE_CongeDroit + "." +"ID_PERSO"+" = @sid and " + PaieDBNames.TABLE_CongeDroit + "." + "ident_Societe" + " = @ident_Societe " + " ";
            db.executeNonQuery(sql, p5, strLocalClassName, 0);

            // Copies the computed u12_calcul value into u12_SOMEM_CONGES_FILTER_GAIN. The two
            // divisions below must run after this step.
            String sql_c = "update " + "" + PaieDBNames.TABLE_CongeDroit + "" + " set " + "" + PaieDBNames.TABLE_CongeDroit + ".u12_SOMEM_CONGES_FILTER_GAIN = u12_calcul_SOMEM_CONGES_FILTER_GAIN " + " where " + "" + PaieDBNames.TABLE_CongeDroit + "." +"ID_PERSO" + " = @sid and " + PaieDBNames.TABLE_CongeDroit + "." + "ident_Societe" + " = @ident_Societe " + "; ";
            db.executeNonQuery(sql_c, p5, strLocalClassName, 0);

            // Divides by the row's idpa column. For example, a u12 value of 2600 with idpa 26
            // gives 100.
            String sql_c2 = "update " + "" + PaieDBNames.TABLE_CongeDroit + "" + " set " + "" + PaieDBNames.TABLE_CongeDroit + ".u23_DRO_NBJU_CONGES_FILTER_GAIN = u12_SOMEM_CONGES_FILTER_GAIN / idpa " + " where " + "" + PaieDBNames.TABLE_CongeDroit + "." +"ID_PERSO" + " = @sid and " + PaieDBNames.TABLE_CongeDroit + "." + "ident_Societe" + " = @ident_Societe " + "; ";
            db.executeNonQuery(sql_c2, p5, strLocalClassName, 0);

            // Uses a fixed divisor of 200, so a u12 value of 3000 gives 15.
            String sql_c3 = "update " + "" + PaieDBNames.TABLE_CongeDroit + "" + " set " + "" + PaieDBNames.TABLE_CongeDroit + ".u34_DRO_NBHU_CONGES_FILTER_GAIN = u12_SOMEM_CONGES_FILTER_GAIN / 200 " + " where " + "" + PaieDBNames.TABLE_CongeDroit + "." +"ID_PERSO" + " = @sid and " + PaieDBNames.TABLE_CongeDroit + "." + "ident_Societe" + " = @ident_Societe " + "; ";
            db.executeNonQuery(sql_c3, p5, strLocalClassName, 0);
        }


    }
}
