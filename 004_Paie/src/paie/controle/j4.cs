using System;

namespace Paie.paie.controle
{
    /// <summary>
    /// Checks of an imported row. Their rules are not part of the sources, so they refuse.
    /// </summary>
    public static class j4
    {
        public static string idy(string value)
        {
            throw new NotSupportedException("j4.idy");
        }

        public static string idx(string value, string other)
        {
            throw new NotSupportedException("j4.idx");
        }
    }
}
