using System;
using System.Threading;
using System.Windows.Forms;

namespace Paie.importExport.view
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class Excel_ImportPersonnel_Form : Form
    {
        public static WaitHandle JobDone = new ManualResetEvent(false);

        public Delegate ShowStatus;
    }
}
