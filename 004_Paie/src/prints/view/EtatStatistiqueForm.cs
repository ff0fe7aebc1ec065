using System;
using System.Windows.Forms;

namespace Paie.prints.view
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class EtatStatistiqueForm : Form
    {
        public EtatStatistiqueForm(int a, int b)
        {
            throw new NotSupportedException("EtatStatistiqueForm");
        }
    }
}
