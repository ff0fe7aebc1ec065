using System;
using System.Windows.Forms;

namespace Paie.traitement.view
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class InteretLogForm : Form
    {
        public int ident_Exercice;

        public TextBox txt_Exercice = new TextBox();

        public void init_dataGridView_InteretLogement_ET(int idExercice)
        {
            throw new NotSupportedException("InteretLogForm.init_dataGridView_InteretLogement_ET");
        }
    }
}
