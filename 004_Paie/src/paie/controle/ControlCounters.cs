namespace Paie.paie.controle
{
    /// <summary>The control values of the occasional-pay calculation.</summary>
    public static class ControlCounters
    {
        public static long val_x, val_xx, val_yy, val_z, val_zz;
        public static string val_y, val_xyz, val_xxyyzz;
    }
}
