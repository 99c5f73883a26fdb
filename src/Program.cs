/*
 * Entry point: turns on visual styles and GDI text rendering, then runs an mdiMain form as the
 * main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace RondeSuisse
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
            Application.Run(new mdiMain());
        }
    }
}
