namespace Paie.databases.dbnames
{
    /// <summary>Names of database objects and the character set of the tables the program creates.</summary>
    public static class PaieDBNames
    {
        public const string TABLE_CongeDroit = "CongeDroit";
        public const string FCT_ALL_CHARACTERS_Name = "f_all_characters";
        public const string TB_Brivaria_Default_Characters_Set = "utf8mb4";
        public const string TB_Brivaria_Default_Collate = "utf8mb4_general_ci";
    }
}
