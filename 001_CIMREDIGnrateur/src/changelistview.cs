/*
 * Declares an empty class whose one constructor does nothing.
 */
using System.Windows.Forms;

namespace CIMR_EDI_Générateur
{
    internal class changelistview
    {
        public changelistview()
        {
        }
    }
}
