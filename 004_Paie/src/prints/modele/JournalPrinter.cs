using System;
using System.Collections.Generic;

namespace Paie.prints.modele
{
    /// <summary>
    /// Prints the payroll journal. Its data and layout are not part of the sources, so every member refuses.
    /// </summary>
    public class JournalPrinter
    {
        public void gje(Dictionary<int, int> primaires)
        {
            throw new NotSupportedException("JournalPrinter.gje");
        }
    }
}
