using System;
using System.Windows.Forms;

namespace Paie.sytatix
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class SytatixPaieForm : Form
    {
    }
}
