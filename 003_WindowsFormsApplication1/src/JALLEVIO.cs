using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public class JALLEVIO : Form
    {
        public JALLEVIO()
        {
            Button button1 = new Button();
            button1.Text = "Envoi des bulletins par e-mail";
            button1.SetBounds(20, 20, 240, 30);
            button1.Click += delegate { new BP().ShowDialog(this); };
            this.Controls.Add(button1);
            this.ClientSize = new System.Drawing.Size(280, 70);
            this.Text = "JALLEVIO";
        }
    }
}
