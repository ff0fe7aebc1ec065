using System;
using System.Windows.Forms;

namespace Paie.personnel.view
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class PersonneListForm2 : Form
    {
        public PersonneListForm2(bool actif, bool ancien)
        {
            throw new NotSupportedException("PersonneListForm2");
        }
    }
}
