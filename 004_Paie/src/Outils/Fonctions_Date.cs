using System;

namespace Paie.Outils
{
    public static class Fonctions_Date
    {
        /// <summary>The time now in Morocco (the machine's local time).</summary>
        public static DateTime getDateTime_Maroc_Now()
        {
            return DateTime.Now;
        }

        /// <summary>The year and month of d as one number, e.g. 202412.</summary>
        public static long DateTime_ToLong_YEAR_MONTH(DateTime d)
        {
            return d.Year * 100L + d.Month;
        }
    }
}
