// Plain stand-in for the vendor library System.Tools, which no registry serves: the check of the
// hours worked in the month. Its rule is not part of the sources, so it refuses.
namespace System.Tools.control
{
    public static class Controle_Variables
    {
        public static void controler_Nb_HTr_MoisEncours(double hs, ref double nHsTrMEnc, ref double nHTrvMEncr, double nHsToJImpMEn, double nbHMen)
        {
            throw new NotSupportedException("System.Tools.control.Controle_Variables.controler_Nb_HTr_MoisEncours");
        }
    }
}
