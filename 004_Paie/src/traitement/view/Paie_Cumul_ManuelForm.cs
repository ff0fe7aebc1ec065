using System;
using System.Windows.Forms;

namespace Paie.traitement.view
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class Paie_Cumul_ManuelForm : Form
    {
        public int ident_Exercice;

        public TextBox txt_Exercice = new TextBox();

        public void init_dataGridView(int idExercice)
        {
            throw new NotSupportedException("Paie_Cumul_ManuelForm.init_dataGridView");
        }
    }
}
