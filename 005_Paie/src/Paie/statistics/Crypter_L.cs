using System;

namespace Paie.statistics
{
    /// <summary>
    /// The licence key cipher. Its algorithm is not part of the sources, so it refuses.
    /// </summary>
    public class Crypter_L
    {
        public static string crypter(string text)
        {
            throw new NotSupportedException("Crypter_L.crypter");
        }

        public static string decrypter(string text)
        {
            throw new NotSupportedException("Crypter_L.decrypter");
        }
    }
}
