/*
 * Utenti del computer e chiusura della sessione.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace IPviaEmail
{
    static internal class ComputerUsers
    {
        /// <summary>
        /// Chiude la sessione dell'utente.
        /// </summary>
        public static void LogOFF()
        {
            Process.Start("shutdown.exe", "/l");
        }

        /// <summary>
        /// I profili utente presenti sul computer, scritti anche nel log.
        /// </summary>
        public static List<string> ListUsers(string sMacchina)
        {
            string sProfili = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile).TrimEnd(Path.DirectorySeparatorChar));
            List<string> utenti = Directory.GetDirectories(sProfili).Select(Path.GetFileName).ToList();
            General.WriteLogFileDebug(sMacchina + " users: " + string.Join(", ", utenti));
            return utenti;
        }
    }
}
