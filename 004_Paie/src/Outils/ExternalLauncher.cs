using System.Diagnostics;
using Paie.Core.paie;

namespace Paie.Outils
{
    /// <summary>Opens the support web pages of the login screen, at the addresses of the brand settings.</summary>
    public class ExternalLauncher
    {
        public void ouvrirWebBrowser()
        {
            Process.Start(CoreConstantes.siteInternet_support);
        }

        public void ouvrirPage_Imprimer()
        {
            Process.Start(CoreConstantes.app_base_url_siteWebLGRPAIE);
        }
    }
}
