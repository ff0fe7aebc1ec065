/*
 * Starts the application with visual styles and default text rendering, then runs Form1 as the
 * main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace CIMR_EDI_Générateur
{
    internal static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
