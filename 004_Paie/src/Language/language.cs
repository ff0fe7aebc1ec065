using System;

namespace Paie.Language
{
    /// <summary>
    /// Texts of the year pickers.
    /// </summary>
    public static class language
    {
        public const string PAS_DE_RESULTAT = "Pas de résultat";

        public const string CLIC = "Cliquez pour choisir";

        public const string EXERCICE_TITLE = "Exercice";
    }
}
