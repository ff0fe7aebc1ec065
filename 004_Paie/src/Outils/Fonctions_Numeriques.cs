using System.Globalization;

namespace Paie.Outils
{
    /// <summary>Tolerant parsing: a comma or a point may mark the decimals, and text that does not
    /// parse gives the type's default.</summary>
    public static class Fonctions_Numeriques
    {
        public static double str_to_double(string text)
        {
            double value;
            double.TryParse((text ?? "").Trim().Replace(" ", "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static int str_to_int(string text)
        {
            return (int)str_to_double(text);
        }

        public static bool str_to_bool(string text)
        {
            string t = (text ?? "").Trim().ToLowerInvariant();
            return t == "true" || t == "1" || t == "oui";
        }
    }
}
