namespace Paie.paie.controle
{
    /// <summary>The control values of the licence check, passed on to the payroll calculation.</summary>
    public static class ControlValues
    {
        public static long val_x, val_y, val_z, val_xyz, val_xx, val_yy, val_zz, val_xxyyzz;
    }
}
