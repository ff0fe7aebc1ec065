using System;
using System.IO;
using System.Linq;

namespace Paie.Rapports.Formatting
{
    /// <summary>
    /// Report names made fit for a file name.
    /// </summary>
    public static class ReportNameNormalizer
    {
        public static string NormalizeFileName(string name)
        {
            return new string((name ?? "").Trim().Where(c => Array.IndexOf(Path.GetInvalidFileNameChars(), c) < 0).ToArray());
        }
    }
}
