using System;

namespace Paie.paie.dao
{
    /// <summary>
    /// A SQL fragment of the payslip details. It is not part of the sources, so it refuses.
    /// </summary>
    public static class PaieRepository
    {
        public static string hnq(int id)
        {
            throw new NotSupportedException("PaieRepository.hnq");
        }
    }
}
