using System;
using System.Windows.Forms;

namespace Paie.prints.view
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class SelectPerDepMatrForm : Form
    {
        public string title_Form;

        public string titre;

        public int id_propriete;

        public int id_depart;

        public void load_combos()
        {
            throw new NotSupportedException("SelectPerDepMatrForm.load_combos");
        }
    }
}
