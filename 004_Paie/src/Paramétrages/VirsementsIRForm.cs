using System;
using System.Windows.Forms;

namespace Paie.Paramétrages
{
    /// <summary>
    /// A screen of the program whose layout and data are not part of the sources: it holds only the
    /// members its callers use.
    /// </summary>
    public class VirsementsIRForm : Form
    {
        public int ident_Exercice;

        public TextBox txt_Exercice = new TextBox();

        public void init_dataGridView1(int idExercice)
        {
            throw new NotSupportedException("VirsementsIRForm.init_dataGridView1");
        }
    }
}
