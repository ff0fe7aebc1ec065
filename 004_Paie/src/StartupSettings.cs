/*
 * Holds process-wide startup state in static fields and fills shared PaieCoreGlobal values from
 * configuration and the database. The static constructor runs on the first access to this class.
 * It seeds the defaults, records the device identifier and reads the SQL Server authentication
 * type from the application settings. LoadGlobalSettings is a separate call. It copies the first
 * row of the global settings table and the first row of this device's record into PaieCoreGlobal.
 * Each read is wrapped in a try block, so a missing table, row or column leaves the earlier value
 * in place and startup continues.
 */
namespace Paie
{
    using Paie.databases;
    using Paie.Outils;
    using Paie.societe.modele;
    using Paie.statistics;
    using System;
    using System.Configuration;
    using System.Data;

    internal class StartupSettings : PaieCoreGlobal
    {
        internal static int startupMode;
        internal static int pendingCount;
        internal static bool isDirty;
        internal static int retryLimit;
        internal static string connectionLabel;
        internal static string userLabel;
        internal static string passwordLabel;
        internal static string serverName;
        internal static int defaultYear;
        internal static int selectedSocieteId;
        internal static string societeName;
        internal static string ownerName;
        internal static string licenceText;
        internal static string versionText;
        internal static int sessionId;
        internal static int sessionCount;
        /// <summary>
        /// Stays null until ReloadSociete is called.
        /// </summary>
        internal static PeriodeInfos currentSociete;
        internal static DateTime lastSyncDate;
        internal static string lastSyncText;
        internal static int lastStatus;
        internal const int ModeStandard = 110;
        internal const int ModeAlternate = 120;

        static StartupSettings()
        {
            startupMode = UiConstants.b04;
            pendingCount = 0;
            isDirty = false;
            retryLimit = UiConstants.c04;
            connectionLabel = UiConstants.d04;
            userLabel = UiConstants.e04;
            passwordLabel = UiConstants.f04;
            serverName = UiConstants.g04;
            defaultYear = UiConstants.h04;
            selectedSocieteId = 0;
            sessionId = 0;
            sessionCount = 0;
            currentSociete = null;
            // Starts at 1 January of a configured year, so the field has a defined value even when
            // LoadGlobalSettings cannot parse the stored date.
            lastSyncDate = new DateTime(UiConstants.i04, 1, 1);
            lastSyncText = UiConstants.j04;
            lastStatus = 0;
            // Stored in the shared PaieCoreGlobal so that code outside this class can read the
            // device identifier.
            PaieCoreGlobal.device_id = SInfos.get_Device_ID();
            // Runs as the last step of the static constructor, so the authentication type is set
            // before any other member of this class is first used.
            LoadAuthenticationType();
        }

        /// <summary>
        /// Replaces currentSociete with a new PeriodeInfos built from the shared
        /// PaieCoreGlobal.idpa value.
        /// </summary>
        internal static void ReloadSociete(int societeId)
        {
            currentSociete = new PeriodeInfos(PaieCoreGlobal.idpa);
        }

        internal static void LoadAuthenticationType()
        {
            try
            {
                // A missing setting falls back to a default string. The value is trimmed and has
                // one substring replaced before int.Parse. If parsing fails, the exception is
                // swallowed and typeAuthentification keeps its previous value.
                SQLConnexion_SQLServer.typeAuthentification = int.Parse((ConfigurationManager.AppSettings[UiConstants.k04] ?? UiConstants.l04).Trim().Replace(UiConstants.m04, UiConstants.n04));
            }
            catch (Exception)
            {
            }
        }

        internal static void LoadGlobalSettings()
        {
            try
            {
                SYS_GOLBAL_DAO globalDao = new SYS_GOLBAL_DAO();
                // Only row 0 is used, and its columns are read by name. Wrapping a cell in
                // string.Concat turns null or DBNull into an empty string, so the seven param
                // fields never receive null.
                DataTable globalTable = globalDao.getAllDataSet().Tables[0];
                if (((globalTable != null) && (globalTable.Rows.Count > 0)))
                {
                    PaieCoreGlobal.SYS_GOLBAL_param_1 = string.Concat(new object[] { globalTable.Rows[0][UiConstants.o04] });
                    PaieCoreGlobal.SYS_GOLBAL_param_2 = string.Concat(new object[] { globalTable.Rows[0][UiConstants.p04] });
                    PaieCoreGlobal.SYS_GOLBAL_param_3 = string.Concat(new object[] { globalTable.Rows[0][UiConstants.q04] });
                    PaieCoreGlobal.SYS_GOLBAL_param_4 = string.Concat(new object[] { globalTable.Rows[0][UiConstants.r04] });
                    PaieCoreGlobal.SYS_GOLBAL_param_5 = string.Concat(new object[] { globalTable.Rows[0][UiConstants.s04] });
                    PaieCoreGlobal.SYS_GOLBAL_param_6 = string.Concat(new object[] { globalTable.Rows[0][UiConstants.t04] });
                    PaieCoreGlobal.SYS_GOLBAL_param_7 = string.Concat(new object[] { globalTable.Rows[0][UiConstants.u04] });
                    // The date has its own try block. An unparsable value leaves lastSyncDate at
                    // its default and keeps the seven parameters already copied.
                    try
                    {
                        lastSyncDate = DateTime.Parse(string.Concat(new object[] { globalTable.Rows[0][UiConstants.v04] }));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        lastSyncText = string.Concat(new object[] { globalTable.Rows[0][UiConstants.w04] });
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            // This block is separate from the global settings block, so a failure there does not
            // skip the device lookup.
            try
            {
                DataTable deviceTable = new SYS_DEVICE_DAO().getAllDataTable_by_device_SysID();
                if (((deviceTable != null) && (deviceTable.Rows.Count > 0)))
                {
                    try
                    {
                        // A failure to read the activation key is logged. A failure to parse the
                        // install status below is ignored without logging.
                        PaieCoreGlobal.device_key_activation = string.Concat(new object[] { deviceTable.Rows[0][UiConstants.x04] });
                    }
                    catch (Exception ex)
                    {
                        SYS_LOG_Modele.tracerException(ex);
                    }
                    try
                    {
                        // Empty or non-numeric text makes int.Parse throw, which leaves st_install
                        // at its previous value.
                        PaieCoreGlobal.st_install = int.Parse(string.Concat(new object[] { deviceTable.Rows[0][UiConstants.y04] }));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                SYS_LOG_Modele.tracerException(ex);
            }
        }
    }
}
