namespace Paie.statistics
{
    /// <summary>The device table and its columns.</summary>
    public static class Table_sys_device
    {
        public const string nom_table = "SYS_DEVICE";
        public const string device_key_activation = "device_key_activation";
        public const string id_default_societe = "id_default_societe";
    }
}
