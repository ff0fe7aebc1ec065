using System;
using System.Windows.Forms;

namespace Paie.paie.views
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class SocieteFicheForm : Form
    {
        public SocieteFicheForm(ListForm list, long id)
        {
            throw new NotSupportedException("SocieteFicheForm");
        }
    }
}
