/*
 * Starts the WinForms application with the main form, passing the first command-line argument as a
 * file name.
 */
using System;
using System.Windows.Forms;

namespace Kinoposter
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Stays empty when no argument is given.
            string fn = "";
            if (args.Length > 0)
            {
                fn = args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(fn));
        }
    }
}
