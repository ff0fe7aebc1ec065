using System;

namespace Paie.Outils
{
    public static class DataRefresher
    {
        /// <summary>Today as a number, e.g. 20241231.</summary>
        public static int getNow_toInt()
        {
            return int.Parse(DateTime.Now.ToString("yyyyMMdd"));
        }

        /// <summary>Updates the collective agreement data; its rules are not part of the sources, so it refuses.</summary>
        public static void update_convention()
        {
            throw new NotSupportedException("DataRefresher.update_convention");
        }

        /// <summary>Checks the minimum wage threshold; its rule is not part of the sources, so it refuses.</summary>
        public static void verif_sueil_SMIG()
        {
            throw new NotSupportedException("DataRefresher.verif_sueil_SMIG");
        }
    }
}
