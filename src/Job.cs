/*
 * Stato del lavoro legato al display: processo avviato, display spento o attenuato, screen saver,
 * e l'avviso nella systray dello stato di lavoro.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace IPviaEmail
{
    static internal class Job
    {
        public static Process Process;
        public static bool FlagProcessStart;
        public static bool FlagScreenSuspend;
        public static bool FlagScreenSaver;
        public static bool FlagBlackScreen;
        public static bool FlagJobWorking;
        public static string VersionOS = Environment.OSVersion.Version.ToString();
        public static NotifyIcon NotificaIcona;

        /// <summary>
        /// Termina il processo avviato, se è ancora in esecuzione.
        /// </summary>
        public static void CloseProcess()
        {
            if (Process != null)
            {
                if (!Process.HasExited)
                    Process.Kill();
                Process = null;
            }
        }

        /// <summary>
        /// Chiude il processo e azzera lo stato del lavoro e il suo avviso.
        /// </summary>
        public static void Chiudi_Job_e_form()
        {
            CloseProcess();
            FlagProcessStart = false;
            FlagBlackScreen = false;
            NotificaWorkingON(0, 1);
            FlagJobWorking = false;
        }

        /// <summary>
        /// Con iWorking diverso da zero mostra per iSecondi l'avviso di lavoro in corso; con zero lo
        /// toglie.
        /// </summary>
        public static void NotificaWorkingON(int iWorking, int iSecondi)
        {
            if (NotificaIcona == null)
                return;
            if (iWorking != 0)
                NotificaIcona.ShowBalloonTip(iSecondi * 1000, General.NomeApplicazione, "Working ON", ToolTipIcon.Info);
            else
                NotificaIcona.BalloonTipText = string.Empty;
        }
    }
}
