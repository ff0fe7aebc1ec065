/*
 * Styles a report window. It sets a light control background, centres the window on the screen,
 * applies the shared application icon, and sets TopMost so the window stays above windows that are
 * not topmost. The two helpers can also be called on their own.
 */
using System.Drawing;
using System.Windows.Forms;

using Paie.Core;

namespace Paie.personnalisation
{
    public class Personnaliser_ReportForm
    {
        public static void personnaliser(Form reportForm)
        {
            setColorsForm(reportForm);
            setLocation(reportForm);
            reportForm.Icon = PaieCoreGlobal.iconnn;
            reportForm.TopMost = true;
        }


        public static void setColorsForm(Form reportForm)
        {
            reportForm.BackColor = SystemColors.ControlLight;
        }

        public static void setLocation(Form reportForm)
        {
            reportForm.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
