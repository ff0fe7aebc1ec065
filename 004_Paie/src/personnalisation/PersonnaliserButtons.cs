using System.Drawing;
using System.Windows.Forms;

namespace Paie.personnalisation
{
    /// <summary>
    /// Standard button style: flat, system colours; the save and close buttons are marked by their
    /// text colour. A null button is ignored.
    /// </summary>
    public class PersonnaliserButtons
    {
        public static void personnaliserButtons(Button x)
        {
            if (x != null)
            {
                x.FlatStyle = FlatStyle.Flat;
                x.BackColor = SystemColors.ControlLight;
                x.Cursor = Cursors.Hand;
            }
        }

        public static void personnaliserButtonEnregistrer(Button x)
        {
            personnaliserButtons(x);
            if (x != null)
            {
                x.ForeColor = Color.DarkGreen;
            }
        }

        public static void personnaliserButtonFermer(Button x)
        {
            personnaliserButtons(x);
            if (x != null)
            {
                x.ForeColor = Color.DarkRed;
            }
        }

        public static void personnaliserToolStripButtonEnregistrer(ToolStripButton x)
        {
            if (x != null)
            {
                x.ForeColor = Color.DarkGreen;
            }
        }
    }
}
