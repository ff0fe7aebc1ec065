using System.Configuration;

namespace Paie.statistics
{
    public static class Global
    {
        /// <summary>The database that holds the device table, from the "dbo" setting.</summary>
        public static string dbo = ConfigurationManager.AppSettings["dbo"];
    }
}
