using System;

namespace Paie.user
{
    /// <summary>
    /// The column that holds the value of a stored parameter. Its name is not part of the sources, so
    /// reading it refuses.
    /// </summary>
    public static class ParameterConstante
    {
        public static string DB_FIELD_VALEUR
        {
            get { throw new NotSupportedException("ParameterConstante.DB_FIELD_VALEUR"); }
        }
    }
}
