// Plain stand-in for the vendor library System.Tools, which no registry serves: the licence
// base of LicenceChecker. Its key derivation is not part of the sources, so every member refuses.
namespace System.Tools
{
    public class L
    {
        public static string Crypter_MD5(string text) { throw new NotSupportedException("System.Tools.L.Crypter_MD5"); }

        public static void Lx(ref char[] key, ref long number, ref char[] result) { throw new NotSupportedException("System.Tools.L.Lx"); }
    }
}
