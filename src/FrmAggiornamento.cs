/*
 * Controllo degli aggiornamenti: legge la pagina di download (o quella alternativa), ne ricava
 * la versione pubblicata e la confronta con quella del programma.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IPviaEmail
{
    public partial class FrmAggiornamento : Form
    {
        public FrmAggiornamento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the page text, or null on any exception, so the caller can try the alternative
        /// address with the ?? operator.
        /// </summary>
        private static string LeggiPagina(string sIndirizzo)
        {
            try
            {
                using (WebClient wc = new WebClient())
                    return wc.DownloadString(sIndirizzo);
            }
            catch
            {
                return null;
            }
        }

        private void FrmAggiornamento_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the form also raises VisibleChanged, so the check runs only when the form is
            // being shown.
            if (!Visible) return;
            bool blItaliano = Global.Lingua == Global.enLingua.Italiano;
            Text = blItaliano ? "Controlla aggiornamenti" : "Check updates";
            // The alternative page is read only when the first download returned null.
            string sPagina = LeggiPagina(General.PercorsoHtmlDownload) ?? LeggiPagina(General.PercorsoHtmlDownloadAlternativo);
            Match m = sPagina == null ? Match.Empty : Regex.Match(sPagina, @"\d+\.\d+\.\d+(\.\d+)?");
            // Version compares each part as a number, so "1.10.0" counts as newer than "1.9.3".
            if (!m.Success)
                lblEsito.Text = blItaliano ? "La pagina degli aggiornamenti non può essere letta." : "The update page could not be read.";
            else if (new Version(m.Value) > new Version(General.VersioneApplicazione))
                lblEsito.Text = (blItaliano ? "È disponibile la nuova versione " : "A newer version is available: ") + m.Value;
            else
                lblEsito.Text = (blItaliano ? "La versione installata è la più recente: " : "The installed version is the latest: ") + General.VersioneApplicazione;
        }
    }
}
