using System.Configuration;

namespace Paie.Core.paie
{
    /// <summary>The brand texts, read from the application settings; empty where none is set.</summary>
    public static class MarquePaie_X
    {
        private static string setting(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }

        public static string get_email_support()
        {
            return setting("email_support");
        }

        public static string get_siteInternet_support()
        {
            return setting("siteInternet_support");
        }

        public static string get_app_base_url_siteWeb()
        {
            return setting("app_base_url_siteWeb");
        }

        public static string get_applicationName()
        {
            return setting("applicationName");
        }
    }
}
