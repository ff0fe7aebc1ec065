// Plain stand-in for the vendor library System.Tools, which no registry serves: the ciphers of
// the vendor web service and of the parameter store. Their algorithm is not part of the sources, so they refuse.
namespace System.Tools.Outils
{
    public class CrypterA
    {
        public static string crypter(string text) { throw new NotSupportedException("System.Tools.Outils.CrypterA.crypter"); }

        public static string decrypter(string text) { throw new NotSupportedException("System.Tools.Outils.CrypterA.decrypter"); }
    }

    public class CrypterAP
    {
        public static string crypter(string text) { throw new NotSupportedException("System.Tools.Outils.CrypterAP.crypter"); }
    }

    public class CrypterDBRM
    {
        public static string crypter(string text) { throw new NotSupportedException("System.Tools.Outils.CrypterDBRM.crypter"); }

        public static string decrypter(string text) { throw new NotSupportedException("System.Tools.Outils.CrypterDBRM.decrypter"); }
    }
}
