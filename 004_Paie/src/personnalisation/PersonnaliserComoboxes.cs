using System.Windows.Forms;

namespace Paie.personnalisation
{
    /// <summary>Standard combo style: a list to choose from, not to type in. A null combo is ignored.</summary>
    public class PersonnaliserComoboxes
    {
        public static void personnaliserCbx(ComboBox x)
        {
            if (x != null)
            {
                x.DropDownStyle = ComboBoxStyle.DropDownList;
                x.FlatStyle = FlatStyle.Flat;
            }
        }
    }
}
