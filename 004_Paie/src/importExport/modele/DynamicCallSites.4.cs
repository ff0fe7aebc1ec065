namespace Paie.importExport.modele
{
    internal partial class DynamicCallSites
    {
    }
}
