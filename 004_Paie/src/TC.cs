namespace Paie
{
    /// <summary>The current company, kept equal to PaieCoreGlobal.ident_Societe by the login.</summary>
    public static class TC
    {
        public static int id_societe;
    }
}
