using System;

namespace Paie.prints.modele
{
    /// <summary>
    /// Prints the named summary report. Its data and layout are not part of the sources, so every member refuses.
    /// </summary>
    public class NamedSummaryPrinter
    {
        public void hse(long reference, int annee, string texteLibre)
        {
            throw new NotSupportedException("NamedSummaryPrinter.hse");
        }
    }
}
