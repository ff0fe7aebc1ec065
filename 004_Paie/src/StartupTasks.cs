using System.Configuration;
using Paie.Core.paie;
using Paie.statistics;

namespace Paie
{
    /// <summary>The first step of the start: the database engine, then the global and device settings and the licence caps.</summary>
    static class StartupTasks
    {
        internal static void hjy()
        {
            CoreConstantes.db_type = int.Parse(ConfigurationManager.AppSettings["db_type"]);
            StartupSettings.LoadGlobalSettings();
            LicenseState.init(PaieCoreGlobal.device_key_activation);
        }
    }

    /// <summary>The second step of the start: the install-control records.</summary>
    static class ScheduledJobs
    {
        internal static void hzv()
        {
            InstallControlService.init_FromDB();
        }
    }

    /// <summary>The device rows of this computer, which choose the main window; a computer without one gets it.</summary>
    class DeviceRepository
    {
        internal int iaa(string deviceId)
        {
            SYS_DEVICE_DAO dao = new SYS_DEVICE_DAO();
            int count = dao.getAllDataTable_by_device_SysID().Rows.Count;
            if (count == 0)
            {
                dao.insert_device();
            }
            return count;
        }
    }

    static class DeviceKind
    {
        /// <summary>A computer with its one device row opens the standard main window.</summary>
        internal const int fyx = 1;
    }
}
