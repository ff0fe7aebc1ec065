using System.Drawing;
using System.Windows.Forms;

namespace Paie.personnalisation
{
    /// <summary>Standard grid style: white background, alternate rows shaded, whole-row selection.
    /// A null grid is ignored.</summary>
    public class PersonnaliserDATAGRIDVIEW
    {
        public static void personnaliser(DataGridView x)
        {
            if (x != null)
            {
                x.BackgroundColor = Color.White;
                x.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
                x.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
        }
    }
}
