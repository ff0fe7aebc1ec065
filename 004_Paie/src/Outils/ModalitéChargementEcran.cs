namespace Paie.Outils
{
    /// <summary>How LoadingForm is shown.</summary>
    public static class ModalitéChargementEcran
    {
        public const string LOAD_WINDOW_DIALOG = "LOAD_WINDOW_DIALOG";
    }
}
