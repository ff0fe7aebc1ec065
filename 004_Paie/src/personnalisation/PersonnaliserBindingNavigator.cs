using System.Drawing;
using System.Windows.Forms;

namespace Paie.personnalisation
{
    /// <summary>Standard navigator style: system colours. A null navigator is ignored.</summary>
    public class PersonnaliserBindingNavigator
    {
        public static void personnaliser(BindingNavigator x)
        {
            if (x != null)
            {
                x.BackColor = SystemColors.Control;
            }
        }
    }
}
