using System;

namespace Paie.societe.entities
{
    /// <summary>
    /// The columns of the financial-year rows, as the screens read them back.
    /// </summary>
    public static class Exercice
    {
        public static string getChpIdexo()
        {
            return "idexo";
        }

        public static string getChpLibelle()
        {
            return "libelle";
        }
    }
}
