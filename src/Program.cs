/*
 * Sets WinForms rendering defaults, keeps the first command-line argument, flags a launch from the
 * user's Startup folder, and reads configuration and service data before building the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace IPviaEmail
{
    static class Program
    {
        /// <summary>
        /// Avvio del programma; l'argomento "on" è quello dell'avvio di Windows all'accesso.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This call must come before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
                General.ParametroApplicazione = args[0];
            string sCartella = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar);
            string sStartup = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            // Trailing separators are trimmed and case ignored, so "C:\X\" matches "c:\x"; an
            // empty Startup path is skipped.
            if (sStartup.Length > 0 && string.Equals(sCartella, Path.GetFullPath(sStartup).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                General.FlagLivelloAvvio = General.LivelloAvvio.FolderStartUp;
            General.CaricaConfigurazione();
            General.LeggiDatiServizio();
            Application.Run(new FrmMain());
        }
    }
}
