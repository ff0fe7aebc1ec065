using System;
using System.Windows.Forms;
using Paie.CoreOnlyOne.Screening;
using Paie.Outils.dao;
using Paie.paie;

namespace Paie
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                StartupTasks.hjy();
            }catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
            try
            {
                ScheduledJobs.hzv();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // Runs outside any try block, so an exception here ends start-up before a main window
            // opens.
            GestPersonnel.ReservedPlaceholder(UiConstants.gp2, 0, 0, UiConstants.hp2);

            try
            {
                DeviceRepository repository = new DeviceRepository();
                StartupSettings.pendingCount = repository.iaa(PaieCoreGlobal.device_id);
                // The stored device value picks the main window: a match opens MDIParent2018,
                // anything else MDIParent2020_BRAVETRAPlus. Exceptions here, including those thrown
                // while the window runs, are shown in a message box and the application exits.
                if (StartupSettings.pendingCount == DeviceKind.fyx)
                {
                    Application.Run(new MDIParent2018());
                }
                else
                {
                    Application.Run(new MDIParent2020_BRAVETRAPlus());
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
