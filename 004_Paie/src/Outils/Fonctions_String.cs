using System.Collections.Generic;

namespace Paie.Outils
{
    public static class Fonctions_String
    {
        /// <summary>The text made ready to compare: null gives "", and the spaces around go.</summary>
        public static string getString_toCompare(string text)
        {
            return (text ?? "").Trim();
        }

        /// <summary>Cuts text into pieces of the given length; the last one may be shorter.</summary>
        public static string[] split_string_By_lenth(string text, int length)
        {
            List<string> pieces = new List<string>();
            for (int i = 0; i < text.Length; i += length)
            {
                pieces.Add(text.Substring(i, System.Math.Min(length, text.Length - i)));
            }
            return pieces.ToArray();
        }
    }
}
