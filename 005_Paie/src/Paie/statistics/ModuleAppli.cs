using System;

namespace Paie.statistics
{
    /// <summary>
    /// The install status codes of the device row. Their values are not part of the sources, so
    /// reading them refuses.
    /// </summary>
    public static class ModuleAppli
    {
        public static int activation
        {
            get { throw new NotSupportedException("ModuleAppli.activation"); }
        }

        public static int deactivation
        {
            get { throw new NotSupportedException("ModuleAppli.deactivation"); }
        }

        public static int st_dflt_appli
        {
            get { throw new NotSupportedException("ModuleAppli.st_dflt_appli"); }
        }
    }
}
