/*
 * Local name for the inherited CrypterA routines, used to encrypt values posted to the web
 * service.
 */
using Paie.Outils;
using System.Tools.Outils;

namespace Paie.Outils
{
    public class Crypter_WS: System.Tools.Outils.CrypterA
    {
        
        public Crypter_WS() {}
    }
}
