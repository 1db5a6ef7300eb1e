/*
 * Verifica che l'area di notifica (systray) della barra delle applicazioni sia presente.
 */
using System;
using System.Runtime.InteropServices;

namespace IPviaEmail
{
    internal class ClassSystray
    {
        [DllImport("user32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// Negativo quando manca la barra delle applicazioni o la sua area di notifica.
        /// </summary>
        public int SysTray()
        {
            IntPtr hBarra = FindWindow("Shell_TrayWnd", null);
            if (hBarra == IntPtr.Zero)
                return -1;
            if (FindWindowEx(hBarra, IntPtr.Zero, "TrayNotifyWnd", null) == IntPtr.Zero)
                return -2;
            return 0;
        }
    }
}
