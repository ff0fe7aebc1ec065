using System;

namespace Paie.Cl.Fn
{
    /// <summary>
    /// A calculation rule of the indemnified days. The rule is not part of the sources, so it refuses.
    /// </summary>
    public static class FnCalc
    {
        public static double clc_NbrJnJIndM_V(double a, double b, double c)
        {
            throw new NotSupportedException("FnCalc.clc_NbrJnJIndM_V");
        }
    }
}
