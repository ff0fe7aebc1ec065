/*
 * Gives a Windows Forms form the program's common look: the system control background colour, a
 * start position centred on the screen, a fixed single border that cannot be dragged to resize,
 * and the shared icon held in PaieCoreGlobal. Each method does nothing when the form is null.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Paie.Core.personnalisation
{
    public class PersonnaliserForm
    {
        public static void core_personnaliser(Form x)
        {
            if (x != null)
            {
                setColorsForm(x);
                setLocation(x);
                x.FormBorderStyle = FormBorderStyle.FixedSingle;
                x.Icon = PaieCoreGlobal.iconnn;
            }
        }


        /// <summary>
        /// Runs the same four steps as core_personnaliser, so both entry points give the same
        /// result for any form.
        /// </summary>
        public static void core_personnaliser_PetiteForm(Form x)
        {
            if (x != null)
            {
                setColorsForm(x);
                setLocation(x);
                x.FormBorderStyle = FormBorderStyle.FixedSingle;
                x.Icon = PaieCoreGlobal.iconnn;
            }
        }



        public static void setColorsForm(Form x)
        {
            if (x != null)
            {
                x.BackColor = SystemColors.Control;
            }
        }

        public static void setLocation(Form x)
        {
            if (x != null)
            {
                x.StartPosition = FormStartPosition.CenterScreen;
            }
        }
    }
}
