/*
 * Rileva l'IP esterno leggendo la pagina il cui indirizzo è l'impostazione IndirizzoPaginaIP.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace IPviaEmail
{
    static internal class AcquireIPAddress
    {
        /// <summary>
        /// Il primo indirizzo IPv4 della risposta, oppure un testo che contiene "error".
        /// </summary>
        public static string GetExternalIP()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    Match m = Regex.Match(wc.DownloadString(General.IndirizzoPaginaIP), @"\b\d{1,3}(\.\d{1,3}){3}\b");
                    if (m.Success)
                        return m.Value;
                }
            }
            catch (Exception ex)
            {
                General.WriteLogFile(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + General.MessaggioErroreLetturaPaginaWebIP + " " + ex.Message);
            }
            return "error";
        }
    }
}
