using System;

namespace Paie.societe.dao
{
    /// <summary>
    /// The states of a grid screen. Their values are not part of the sources, so reading them refuses.
    /// </summary>
    public static class PaieConfig
    {
        public static string PAS_DE_TRANSACTION
        {
            get { throw new NotSupportedException("PaieConfig.PAS_DE_TRANSACTION"); }
        }

        public static string DELETE_STATE
        {
            get { throw new NotSupportedException("PaieConfig.DELETE_STATE"); }
        }
    }
}
