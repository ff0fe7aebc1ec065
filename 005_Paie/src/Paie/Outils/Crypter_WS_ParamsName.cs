/*
 * Local name for the inherited CrypterAP routines, with nothing added.
 */
using System.Tools.Outils;

namespace Paie.Outils
{
    public class Crypter_WS_ParamsName: System.Tools.Outils.CrypterAP
    {
        public Crypter_WS_ParamsName() { }
    }
}
