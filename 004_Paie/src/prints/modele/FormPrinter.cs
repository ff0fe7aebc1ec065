using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Paie.prints.modele
{
    /// <summary>
    /// Prints the forms. Its data and layout are not part of the sources, so every member refuses.
    /// </summary>
    public class FormPrinter
    {
        public Form gjk;

        public Form gjl;

        public void gjm(Dictionary<int, int> primaires, Dictionary<int, int> secondaires, int mode, bool mensuel)
        {
            throw new NotSupportedException("FormPrinter.gjm");
        }

        public void gjn(Dictionary<int, int> primaires, Dictionary<int, int> secondaires, int mode, bool mensuel)
        {
            throw new NotSupportedException("FormPrinter.gjn");
        }

        public void gjo(Dictionary<int, int> primaires, Dictionary<int, int> secondaires, int mode, bool mensuel)
        {
            throw new NotSupportedException("FormPrinter.gjo");
        }
    }
}
