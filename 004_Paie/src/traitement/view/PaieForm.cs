using System;
using System.Windows.Forms;

namespace Paie.traitement.view
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class PaieForm : Form
    {
        public int ident_Periode;

        public int ident_Exercice;

        public TextBox txt_periode = new TextBox();

        public PaieForm(object parent)
        {
            throw new NotSupportedException("PaieForm");
        }

        public void refresh_All(int idPeriode)
        {
            throw new NotSupportedException("PaieForm.refresh_All");
        }
    }
}
