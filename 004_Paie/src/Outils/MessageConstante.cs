namespace Paie.Outils
{
    /// <summary>The messages of the password change.</summary>
    public static class MessageConstante
    {
        public const string CHAMP_MDP_ACTUEL_INCORRECT = "Le mot de passe actuel est incorrect.";
        public const string CHAMP_MDP_NV_NON_VALIDE = "Le nouveau mot de passe n'est pas valide.";
        public const string CHAMP_MDP_NON_COMPARABLE = "Le nouveau mot de passe et sa confirmation ne sont pas identiques.";
        public const string CHANGEMENT_MOT_DE_PASSE_OK = "Le mot de passe a été changé.";
    }
}
