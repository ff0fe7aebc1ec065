/*
 * Loads, filters and saves company settings, optionally for one employee, through a DB instance
 * and Fonctions_SQL helpers, and clears dependent tables after a save. LoadSettingsDataSet first
 * has PersonnelSettingsDao.hzq prepare the employee's data, with types 3 and 4 each paired to a
 * second constant type. It then builds a SELECT filtered by company, type and, when given,
 * employee. LoadSettingsTable and LoadFilteredRows return DataTables, and LoadFilteredRows also
 * removes some type 3 and type 4 rows depending on earlier rows. UpdateSettings stamps the company
 * on each row, saves with a query chosen by whether an employee is given, and then calls
 * PurgeByType using the same type pairing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.Outils;
using Paie.databases;
using Paie.personnel.dao;
using Paie.societe.modele;

namespace Paie.societe.dao
{
    class SocieteSettingsDao : System.Tools.dao.TPFRDAO
    {
        private DB db = new DB();
        private Fonctions_SQL sql = new Fonctions_SQL();

        #region IntiM3

        /// <summary>
        /// An idSalarie of zero or less selects the company-wide path; in that case hzq is not
        /// called and the query filters on company and type only.
        /// </summary>
        internal DataSet LoadSettingsDataSet(int type, int idSalarie)
        {

            if ((idSalarie) > 0)
            {
                #region personnel
                PersonnelSettingsDao tDAO = new PersonnelSettingsDao();
                // For type 3 or pte, hzq runs for 3 and then ptf; for type 4 or ptg it runs for 4
                // and then pth; any other type runs once with its own value.
                if (((idSalarie) > 0 && (type == 3 || type == UiConstants.pte)))
                {
                    tDAO.hzq(3, idSalarie);
                    tDAO.hzq(UiConstants.ptf, idSalarie);
                }
                else
                {
                    if (((idSalarie) > 0 && (type == 4 || type == UiConstants.ptg)))
                    {
                        tDAO.hzq(4, idSalarie);
                        tDAO.hzq(UiConstants.pth, idSalarie);
                    }
                    else
                    {
                        tDAO.hzq(type, idSalarie);
                    }
                }
                #endregion
            }

            string qry;

            // The select list is built from three CONCAT blocks, each starting with a value
            // converted by TO_VARCHAR.
            qry = UiConstants.ae8
                + sql.CONCAT(sql.TO_VARCHAR(UiConstants.be8), UiConstants.ce8, UiConstants.de8, UiConstants.ee8, UiConstants.fe8, UiConstants.ge8, UiConstants.he8, UiConstants.ie8, UiConstants.je8, UiConstants.ke8)
                + UiConstants.le8
                + sql.CONCAT(sql.TO_VARCHAR(UiConstants.me8), UiConstants.ne8, UiConstants.oe8, UiConstants.pe8, UiConstants.qe8, UiConstants.re8, UiConstants.se8, UiConstants.te8, UiConstants.ue8, UiConstants.ve8)
                + UiConstants.we8
                + sql.CONCAT(sql.TO_VARCHAR(UiConstants.xe8), UiConstants.ye8, UiConstants.ze8, UiConstants.Ae8, UiConstants.Be8, UiConstants.Ce8, UiConstants.De8, UiConstants.Ee8, UiConstants.Fe8, UiConstants.Ge8)
                + UiConstants.He8;
            if ((idSalarie) > 0)
            {
                string filtreType;
                // For type 3 or Je8, and for type 4 or Se8, the filter embeds the literal type
                // twice along with two cast constants; any other type embeds the value passed in,
                // twice.
                if ((type == 3 || type == UiConstants.Je8))
                {
                    filtreType = UiConstants.Le8 + 3 + UiConstants.Me8 + (int)UiConstants.Ne8
                        + UiConstants.Oe8 + 3 + UiConstants.Pe8 + (int)UiConstants.Qe8 + UiConstants.Re8;
                }
                else
                {
                    if ((type == 4 || type == UiConstants.Se8))
                    {
                        filtreType = UiConstants.Ue8 + 4 + UiConstants.Ve8 + (int)UiConstants.We8
                            + UiConstants.Xe8 + 4 + UiConstants.Ye8 + (int)UiConstants.Ze8 + UiConstants.pti;
                    }
                    else
                    {
                        filtreType = UiConstants.ptj + type + UiConstants.ptk + type + UiConstants.ptl;
                    }
                }
                qry += UiConstants.ptm;
                // The company identifier appears twice and the employee id once, all concatenated
                // into the text, so the parameter dictionary passed below stays empty.
                qry = qry + UiConstants.pto + PaieCoreGlobal.ident_Societe + UiConstants.ptp + PaieCoreGlobal.ident_Societe
                    + UiConstants.ptq + filtreType + UiConstants.ptr + idSalarie + UiConstants.bf8;
            }
            else
            {
                qry = qry + UiConstants.cf8 + PaieCoreGlobal.ident_Societe + UiConstants.df8 + type + UiConstants.ef8;
            }
            qry += UiConstants.ff8;

            DataSet tDS = null;

            #region bdd

            // The service value follows the same idSalarie > 0 test as the query, so an
            // employee-specific query always runs with hf8 and a company-wide one with gf8.
            string param_service = UiConstants.gf8;
            if ((idSalarie) > 0)
            {
                param_service = UiConstants.hf8;
            }

            Dictionary<int, DBParametre> tabParams = new System.Collections.Generic.Dictionary<int, DBParametre>();

            tDS = this.db.getResults_DataSet(qry, param_service, tabParams);
            #endregion

            return tDS;
        }//LoadSettingsDataSet


        internal DataTable LoadSettingsTable(int type)
        {
            #region bd
            ParameterCatalog tMetier = new ParameterCatalog();
            ParameterItem tMetier_Or_1 = tMetier.CreateItemFifteen();
            ParameterItem tMetier_Or = tMetier.CreateItemSeven();
            ParameterItem tMetier_Or_0 = tMetier.CreateItemFive();
            #endregion
            // The three catalog items exist only for their Id values: type 7 filters on the item
            // from CreateItemSeven, and every other type filters on the items from
            // CreateItemFifteen and CreateItemFive.
            string filtreType;
            if (type == 7) { filtreType = UiConstants.jf8 + tMetier_Or.Id + UiConstants.kf8; }
            else
            {
                filtreType = UiConstants.lf8 + tMetier_Or_1.Id
                    + UiConstants.mf8 + tMetier_Or_0.Id + UiConstants.nf8;
            }
            #region recomposition du parametres
            String qry = UiConstants.of8
             + sql.CONCAT(sql.TO_VARCHAR(UiConstants.pf8), UiConstants.qf8, UiConstants.rf8, UiConstants.sf8, UiConstants.tf8, UiConstants.uf8, UiConstants.vf8, UiConstants.wf8, UiConstants.xf8, UiConstants.yf8)
             + UiConstants.zf8 + PaieCoreGlobal.ident_Societe + UiConstants.Af8 + filtreType + UiConstants.Bf8;

            String params_order = UiConstants.Cf8;
            #endregion

            DataTable tDT = this.db.getResults(qry, params_order, new Dictionary<int, DBParametre>());
            return tDT;
        }//LoadSettingsTable


        internal DataTable LoadFilteredRows(int idContrat, double dateDebut, double dateFin, int opOrder)
        {
            #region recomposition du parametres
            // The contract id and company are concatenated into the text along with the literals
            // 1, 2, 5, 6, 3 and 4 and two cast constants; the dates and opOrder reach the query
            // only through the parameter dictionary, under keys 3 to 5.
            String qry = UiConstants.Ef8 + idContrat + UiConstants.Ff8 + PaieCoreGlobal.ident_Societe
             + UiConstants.Gf8 + 1 + UiConstants.Hf8 + 2 + UiConstants.If8 + 5
             + UiConstants.Lf8 + 6 + UiConstants.Of8 + 3 + UiConstants.Rf8 + 4
             + UiConstants.Uf8 + (int)UiConstants.Wf8 + UiConstants.Yf8 + (int)UiConstants.pts + UiConstants.ptu;

            #endregion
            #region exectute local

            DataTable tDT = null;
            tDT = this.db.getResults(qry, UiConstants.ptv
            , new Dictionary<int, DBParametre>()
            {
                { 1, new DBParametre(UiConstants.ptw, PaieCoreGlobal.ident_Societe) }
                , { 2, new DBParametre(UiConstants.ptx, idContrat) }
                , { 3, new DBParametre(UiConstants.pty, dateDebut) }
                , { 4, new DBParametre(UiConstants.ptz, dateFin) }
                , { 5, new DBParametre(UiConstants.pua, opOrder) } }
            );


            // A null or empty result skips the filtering and is returned as it is, so null stays
            // null.
            bool bi1 = tDT != null && tDT.Rows.Count > 0;

            if (bi1)
            {
                int index = 0;
                // remVac records that a type 3 row with code bg8 has been seen, and remVac2 does
                // the same for type 4 with dg8; both carry across rows, so the row order set by
                // the query decides which rows are removed.
                bool remVac = false, remVac2 = false;
                while (index < tDT.Rows.Count)
                {
                    // If the type cell fails to parse, b5 stays 0, which matches neither 3 nor 4,
                    // so that row is never deleted.
                    int b5 = 0;
                    try
                    {
                        b5 = int.Parse(string.Concat(tDT.Rows[index][UiConstants.pub]));
                    }
                    catch (Exception)
                    {
                    }
                    int h5 = 0;
                    try
                    {
                        h5 = int.Parse(string.Concat(tDT.Rows[index][UiConstants.ag8]));
                    }
                    catch (Exception)
                    {
                    }
                    // Worked case for type 3: rows (3, bg8) then (3, cg8) set remVac on the first
                    // row and delete the second; in the opposite order both rows are kept, because
                    // remVac is still false when the cg8 row is checked.
                    bool bi2 = !(b5 == 3 && h5 == UiConstants.bg8) ? true : remVac;
                    if (!bi2) { remVac = true; }
                    else
                    {
                        bi2 = !(b5 == 3 && h5 == UiConstants.cg8) || !remVac;
                        if (!bi2)
                        {
                            tDT.Rows[index].Delete();
                        }
                    }
                    // The type 4 pair repeats the same rule independently, using remVac2, dg8 and
                    // eg8.
                    bi2 = !(b5 == 4 && h5 == UiConstants.dg8) ? true : remVac2;
                    if (!bi2) { remVac2 = true; }
                    else
                    {
                        bi2 = !(b5 == 4 && h5 == UiConstants.eg8) || !remVac2;
                        if (!bi2) { tDT.Rows[index].Delete(); }
                    }
                    index++;
                }
                #region accept
                try
                {
                    // AcceptChanges commits the deletions marked in the loop; if it fails, the
                    // error is logged and the table is still returned.
                    tDT.AcceptChanges();
                }
                catch (Exception ex)
                {
                    Paie.Outils.SYS_LOG_Modele.tracerException(ex);
                }
                #endregion
            }
            #endregion


            return tDT;
        }//LoadFilteredRows

        #endregion


        #region IntiM3_0
        internal void UpdateSettings(DataSet tDS, string param_service, int idPersonnel, int type)
        {
            #region idSociete
            // The company is restamped on each row of the first table unless param_service equals
            // fg8; a row that fails is logged and the others continue.
            if (!param_service.ToString().Equals(UiConstants.fg8))
            {
                for (int i = 0; i < tDS.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        tDS.Tables[0].Rows[i][UiConstants.gg8] = PaieCoreGlobal.ident_Societe;
                    }
                    catch (Exception ex)
                    {
                        Paie.Outils.SYS_LOG_Modele.tracerException(ex);
                    }
                }
            }
            #endregion
            // Only the presence of an employee id picks the update query and its second argument;
            // type does not affect the save itself.
            if ((idPersonnel) > 0)
            {
                String qry = UiConstants.hg8;
                db.updateDataSet(tDS, qry, UiConstants.ig8);
            }
            else
            {
                String qry = UiConstants.jg8;
                db.updateDataSet(tDS, qry, UiConstants.kg8);
            }
            // The pairing here matches the one used when loading, but only when an employee is
            // given: with idPersonnel 0 and type 3, only PurgeByType(3) runs and the paired type
            // is left as it is.
            if ((idPersonnel) > 0 && (type == 3 || type == UiConstants.lg8))
            {
                PurgeByType(3);
                PurgeByType(UiConstants.mg8);
            }
            else
            {
                if ((idPersonnel) > 0 && (type == 4 || type == UiConstants.ng8))
                {
                    PurgeByType(4);
                    PurgeByType(UiConstants.og8);
                }
                else
                {
                    PurgeByType(type);
                }
            }
        }//UpdateSettings

        /// <summary>
        /// Runs a fixed series of non-query statements on a fresh DB instance; all of them share
        /// one parameter dictionary, holding the company at key 2, and the same action string.
        /// </summary>
        private void PurgeByType(int type)
        {
            DB tDB = new DB();
            String typeAction = UiConstants.pg8;
            Dictionary<int, DBParametre> tabParams = new Dictionary<int, DBParametre>();
            tabParams.Add(2, new DBParametre(UiConstants.qg8, PaieCoreGlobal.ident_Societe));

            ParameterCatalog getTable = new ParameterCatalog();
            ParameterItem getTableR = getTable.CreateItemSeven();
            ParameterItem getTableC = getTable.CreateItemFive();

            // The first statement embeds the literal 7, whatever type is being purged.
            String qry = UiConstants.rg8 + 7 + UiConstants.sg8;
            tDB.executeNonQuery(qry, tabParams, typeAction, 0);

            String qryRub = UiConstants.tg8;
            tDB.executeNonQuery(qryRub, tabParams, typeAction, 0);

            String qryBar = UiConstants.ug8;
            tDB.executeNonQuery(qryBar, tabParams, typeAction, 0);

            // Both filter statements use the Id of the CreateItemFive item for ordinary types and
            // switch to the CreateItemSeven item when type is 7; the type itself is appended in
            // every case.
            String qryFilterP = UiConstants.vg8 + getTableC.Id + UiConstants.wg8 + type + UiConstants.xg8;
            if ((type == 7))
            {
                qryFilterP = UiConstants.yg8 + getTableR.Id + UiConstants.zg8 + type + UiConstants.Ag8;
            }
            tDB.executeNonQuery(qryFilterP, tabParams, typeAction, 0);

            String qryFilter = UiConstants.Bg8 + getTableC.Id + UiConstants.Cg8 + type + UiConstants.Dg8;
            if ((type == 7))
            {
                qryFilter = UiConstants.Eg8 + getTableR.Id + UiConstants.Fg8 + type + UiConstants.Gg8;
            }
            tDB.executeNonQuery(qryFilter, tabParams, typeAction, 0);

            #region purge valeur des lignes table --------------------------------------------------------
            // These seven statements contain no type value and run in this fixed order for every
            // type.
            String qryAct = UiConstants.Hg8;
            tDB.executeNonQuery(qryAct, tabParams, typeAction, 0);

            String qryApprenArch = UiConstants.Ig8;
            tDB.executeNonQuery(qryApprenArch, tabParams, typeAction, 0);


            String qryConvArch = UiConstants.Jg8;
            tDB.executeNonQuery(qryConvArch, tabParams, typeAction, 0);

            String qryRetrArch = UiConstants.Kg8;
            tDB.executeNonQuery(qryRetrArch, tabParams, typeAction, 0);

            String qryAtArch = UiConstants.Lg8;
            tDB.executeNonQuery(qryAtArch, tabParams, typeAction, 0);

            String qryProArch = UiConstants.Mg8;
            tDB.executeNonQuery(qryProArch, tabParams, typeAction, 0);

            String qryMixArch = UiConstants.Ng8;
            tDB.executeNonQuery(qryMixArch, tabParams, typeAction, 0);
            #endregion//purge valeur des lignes table

            #region delete to words tables-----------------------------------------------------------
            // The last three statements each combine TOP(1) and LIMIT(1) from the helper and end
            // with the type appended as a number.
            String qryWord = UiConstants.Og8 + sql.TOP(1) + UiConstants.Pg8 + sql.LIMIT(1) + UiConstants.Qg8 + type;
            tDB.executeNonQuery(qryWord, tabParams, typeAction, 0);

            String qryWordArch = UiConstants.Rg8 + sql.TOP(1) + UiConstants.Sg8 + sql.LIMIT(1) + UiConstants.Tg8 + type;
            tDB.executeNonQuery(qryWordArch, tabParams, typeAction, 0);

            String qryWordImage = UiConstants.Ug8 + sql.TOP(1) + UiConstants.Vg8 + sql.LIMIT(1) + UiConstants.Wg8 + type;
            tDB.executeNonQuery(qryWordImage, tabParams, typeAction, 0);
            #endregion/*delete to words tables*/
        }//PurgeByType

        #endregion
    }//SocieteSettingsDao
}
