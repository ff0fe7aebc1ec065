using System.Drawing;
using System.Windows.Forms;

namespace Paie
{
    /// <summary>
    /// The small "please wait" window shown while a screen saves or loads: callers show it, call
    /// startProcess, do their work, then close it.
    /// </summary>
    public class LoadingForm : Form
    {
        /// <summary>The mode of the screen that shows it (e.g. "Fen_ND", "Fen_NA").</summary>
        public string mod_formulaire;

        private readonly Label label = new Label();

        public LoadingForm()
        {
            label.Text = "Veuillez patienter...";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(220, 60);
            ShowInTaskbar = false;
        }

        /// <summary>Paints the window now, before the caller's work holds the thread.</summary>
        public void startProcess()
        {
            Refresh();
            Application.DoEvents();
        }
    }
}
