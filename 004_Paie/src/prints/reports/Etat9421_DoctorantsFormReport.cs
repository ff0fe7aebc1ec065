using System;
using System.Windows.Forms;

namespace Paie.prints.reports
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class Etat9421_DoctorantsFormReport : Form
    {
        public Etat9421_DoctorantsFormReport(int annee, int idSite)
        {
            throw new NotSupportedException("Etat9421_DoctorantsFormReport");
        }
    }
}
