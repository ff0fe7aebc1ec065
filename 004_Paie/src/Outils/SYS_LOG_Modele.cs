using System;
using System.Diagnostics;

namespace Paie.Outils
{
    /// <summary>Records the exceptions the program catches; it never throws.</summary>
    public static class SYS_LOG_Modele
    {
        public static void tracerException(Exception ex)
        {
            try
            {
                Trace.WriteLine(DateTime.Now.ToString("s") + " " + ex);
            }
            catch (Exception)
            {
            }
        }
    }
}
