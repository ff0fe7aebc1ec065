/*
 * Reads and writes the SYS_DEVICE table under the schema prefix taken from Global.dbo, keyed by
 * the device identifier that SInfos.get_Device_ID() returns. Every statement goes through DB with
 * named placeholders collected in a dictionary numbered from 1. insert_device adds a row and then
 * calls update_st_install with ModuleAppli.st_dflt_appli, which writes only when that value equals
 * activation or deactivation. The read method also stores the device id in
 * PaieCoreGlobal.device_id, substituting a fixed placeholder when it is null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Paie.databases;
using Paie.Outils;
namespace Paie.statistics
{
    public class SYS_DEVICE_DAO
    {
        #region Attributs
        private DB db = new DB();
        /// <summary>
        /// Copied once at type initialization, so a later reassignment of Global.dbo is not seen
        /// here.
        /// </summary>
        private static string pre = Global.dbo;
        private Fonctions_SQL sql = new Fonctions_SQL();
        #endregion
        #region Methods
      
        public DataTable getAllDataTable_by_device_SysID()
        {
            // The local named sql hides the sql field for the rest of this method.
            string sql = pre + ".SYS_DEVICE";
            PaieCoreGlobal.device_id = SInfos.get_Device_ID();
            // With the placeholder in place, both the global device id and the query key become
            // that fixed text, so only a row stored under it can match.
            if (PaieCoreGlobal.device_id == null)
            {
                PaieCoreGlobal.device_id = "null-device-key-01";
            }
            string sqlSelectParts_USER_SOCIETE = sql;
            string whereClause_USER_SOCIETE = " where device_key_activation=@key01 ";
            Dictionary<int, DBParametre> whereParameters = new Dictionary<int, DBParametre>();
            whereParameters.Add(1, new DBParametre("@key01", PaieCoreGlobal.device_id));
            DataTable retour = db.getResults(sqlSelectParts_USER_SOCIETE, whereClause_USER_SOCIETE, whereParameters);

            return retour;
        }
        public string updateDataSet(DataSet dataSet, String action)
        {
            string source = pre;

            // The returned string is the qualified column name built here and carries nothing from
            // the update itself.
            string c = pre + ".SYS_DEVICE.device_key_activation";

            db.updateDataSet(dataSet, source, Table_sys_device.nom_table);

            return c;
        }
        public void insert_device()
        {
            // date_insert receives DateTime.Now, which is local machine time.
            string reque = @"insert into " + pre + ".SYS_DEVICE (device_key_activation, date_insert) values (@keyact, @dateinstall)";
            string sqlSelectParts_USER_SOCIETE = reque;

            string whereClause_USER_SOCIETE = " ";
            Dictionary<int, DBParametre> whereParameters = new Dictionary<int, DBParametre>();
            // The device id is read afresh here, so the null placeholder from
            // getAllDataTable_by_device_SysID is not applied.
            whereParameters.Add(1, new DBParametre("@keyact", SInfos.get_Device_ID()));
            whereParameters.Add(2, new DBParametre("@dateinstall", DateTime.Now));
            db.executeNonQuery(sqlSelectParts_USER_SOCIETE, whereParameters, whereClause_USER_SOCIETE, 0);
            update_st_install(ModuleAppli.st_dflt_appli);
        }
        public void update_st_install(int st)
        {
            // Only activation and deactivation are written, and both branches send the same
            // update; any other st leaves the row untouched.
            if (st == ModuleAppli.activation)
            {
                string requ = @"UPDATE " + pre + @"." + Table_sys_device.nom_table + @" SET st_install= @donne01  WHERE " + Table_sys_device.device_key_activation + "= @donne02";
                string sqlSelectParts_USER_SOCIETE = requ;

                string whereClause_USER_SOCIETE = " ";
                Dictionary<int, DBParametre> whereParameters = new Dictionary<int, DBParametre>();
                whereParameters.Add(1, new DBParametre("@donne01", st));
                whereParameters.Add(2, new DBParametre("@donne02", SInfos.get_Device_ID()));
                db.executeNonQuery(sqlSelectParts_USER_SOCIETE, whereParameters, whereClause_USER_SOCIETE, 0);
            }
            if (st == ModuleAppli.deactivation)
            {
                string requ = @"UPDATE " + pre + @"." + Table_sys_device.nom_table + @" SET st_install= @donne01  WHERE " + Table_sys_device.device_key_activation + "= @donne02";
                string sqlSelectParts_USER_SOCIETE = requ;

                string whereClause_USER_SOCIETE = " ";
                Dictionary<int, DBParametre> whereParameters = new Dictionary<int, DBParametre>();
                whereParameters.Add(1, new DBParametre("@donne01", st));
                whereParameters.Add(2, new DBParametre("@donne02", SInfos.get_Device_ID()));
                db.executeNonQuery(sqlSelectParts_USER_SOCIETE, whereParameters, whereClause_USER_SOCIETE, 0);
            }
        }
        public void update_device_key_activation(string device_key_activation_new)
        {
            // Rewrites the key column itself; afterwards the update methods match this row only if
            // SInfos.get_Device_ID() returns the new value.
            string requ = @"UPDATE " + pre + @"." + Table_sys_device.nom_table + @" SET " + Table_sys_device.device_key_activation + "= @donne01  WHERE " + Table_sys_device.device_key_activation + "= @donne02";
            string sqlSelectParts_USER_SOCIETE = requ;

            string whereClause_USER_SOCIETE = " ";
            Dictionary<int, DBParametre> whereParameters = new Dictionary<int, DBParametre>();
            whereParameters.Add(1, new DBParametre("@donne01", device_key_activation_new));
            whereParameters.Add(2, new DBParametre("@donne02", SInfos.get_Device_ID()));
            db.executeNonQuery(sqlSelectParts_USER_SOCIETE, whereParameters, whereClause_USER_SOCIETE, 0);

        }
        public void update_id_defaultSociete(int id_def_soc)
        {
            // Sets the default company id on the row whose key equals the current device id; if no
            // row matches, nothing changes.
            string requ = @"UPDATE " + pre + @"." + Table_sys_device.nom_table + @" SET " + Table_sys_device.id_default_societe + "= @donne01  WHERE " + Table_sys_device.device_key_activation + "= @donne02";
            string sqlSelectParts_USER_SOCIETE = requ;

            string whereClause_USER_SOCIETE = " ";
            Dictionary<int, DBParametre> whereParameters = new Dictionary<int, DBParametre>();
            whereParameters.Add(1, new DBParametre("@donne01", id_def_soc));
            whereParameters.Add(2, new DBParametre("@donne02", SInfos.get_Device_ID()));
            db.executeNonQuery(sqlSelectParts_USER_SOCIETE, whereParameters, whereClause_USER_SOCIETE, 0);

        }
        #endregion
    }
}
