using System;

namespace Paie.paie
{
    /// <summary>
    /// The edition flags. Their values are not part of the sources, so they refuse.
    /// </summary>
    public static class VersionPaie
    {
        public static bool is_ShowPrintButton_AllReports()
        {
            throw new NotSupportedException("VersionPaie.is_ShowPrintButton_AllReports");
        }

        public static bool is_ShowExportButton_AllReports()
        {
            throw new NotSupportedException("VersionPaie.is_ShowExportButton_AllReports");
        }

        public static string getType_DB()
        {
            throw new NotSupportedException("VersionPaie.getType_DB");
        }
    }
}
