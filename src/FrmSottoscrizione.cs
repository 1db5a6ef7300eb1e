/*
 * Fills a fixed dialog, when it loads, with the installation date, the subscription expiry and the
 * trial status, using Italian or English texts chosen by Global.Lingua. The Load handler reads the
 * dates held in General, shows them as yyyy-MM-dd HH:mm:ss and places each caption and value label
 * side by side through Global.PosizionaLabelContigue. MostraAreaPaypal points the embedded browser
 * at General.sWebBrowserURL, and it hides that browser and the installation labels when
 * General.IsOnline reports no connection. Mouse handlers on the installation-date label switch the
 * cursor and show a format hint. The link handler opens a page derived from the same URL in an
 * external browser process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace IPviaEmail
{
    public partial class FrmSottoscrizione : Form
    {
        private LinkLabel.Link _linkPaypal;

        public FrmSottoscrizione()
        {
            InitializeComponent();
        }

        private void FrmSottoscrizione_Load(object sender, EventArgs e)
        {
            _linkPaypal = new LinkLabel.Link();
            // Clearing the collection drops every link the label holds at this point, before the
            // texts are chosen.
            lnkPaypal.Links.Clear();

            Point newPos = new Point(webBrowserPaypal.Location.X, 320);

            String testoInstall = String.Empty, testoSubscription = String.Empty;
            // svuoto il link paypal
            txtURLforPaypal.Text = "";
            // Any value other than Italiano falls to the English branch, so English is the default
            // language.
            if (Global.Lingua == Global.enLingua.Italiano)
            {
                newPos.Y = 300;
                this.Text = "Registrazione e Sottoscrizione";
                testoInstall = "IP via Email è stato installato su questo sistema il:";
                lblHelpInfoDate.Text = " Formato Anno-Mese-Giorno h:m:s ";
                // CompareTo >= 0 counts an expiry equal to the remote date as still valid. The
                // Italian branch measures against General.DataInRemoto.
                if (General.DataScadenzaSottoscrizione.CompareTo(General.DataInRemoto) >= 0)
                {
                    testoSubscription = "La sottoscrizione è stata effettuata ed è valida fino al:";
                    rchDescription.Rtf = global::IPviaEmail.Properties.Resources.ulteriore_sottoscrizione;
                }
                else
                {
                    testoSubscription = "Non è stata fatta la sottoscrizione ai servizi supplementari.";
                    lblDataScadenzaSottoscrizione.Visible = false;
                    rchDescription.Rtf = global::IPviaEmail.Properties.Resources.sottoscrizione;
                    // Se NON è stato effettuato il prololungamento dei servizi in prova
                    if (General.DataProvaServizi.Year < 1000)
                    {
                        lblInfoProva.Text = "Periodo di prova di 2 mesi dei serivizi supplementari non ancora utilizzato.";
                        // This centers the label horizontally. For example, a form width of 629
                        // and a label width of 429 give Left = 100.
                        lblInfoProva.Left = (this.Width - lblInfoProva.Width) / 2;
                    }
                    else
                    {
                        lblInfoProva.Text = "Il periodo di prova di 2 mesi dei servizi supplementari scadrà il:";
                    }
                    MostraAreaPaypal();
                }
            }
            else
            {
                this.Text = "Registration and Subscription";
                testoInstall = "IP via Email has been installed on this system in date:";
                lblHelpInfoDate.Text = " Format Year-Month-Day h:m:s ";
                // The English branch measures the expiry against the local clock, DateTime.Now.
                if (General.DataScadenzaSottoscrizione.CompareTo(DateTime.Now) >= 0)
                {
                    newPos.Y = 300;
                    testoSubscription = "Subscription is made and valid until:";
                    rchDescription.Rtf = global::IPviaEmail.Properties.Resources.additional_subscription;
                }
                else
                {
                    newPos.Y = 280;
                    testoSubscription = "Has not been made the subscription to the additional services.";
                    lblDataScadenzaSottoscrizione.Visible = false;
                    rchDescription.Rtf = global::IPviaEmail.Properties.Resources.subscription;
                    // Se NON è stato effettuato il prololungamento dei servizi in prova
                    if (General.DataProvaServizi.Year < 1000)
                    {
                        lblInfoProva.Text = "Trial period of two months of additional serivizi not yet used.";
                        lblInfoProva.Left = (this.Width - lblInfoProva.Width) / 2;
                    }
                    else
                    {
                        lblInfoProva.Text = "The trial period of 2 months of additional services will expire on:";
                    }
                    MostraAreaPaypal();
                    // This is set after MostraAreaPaypal, so it overrides the designer position
                    // only in the English not-subscribed case.
                    webBrowserPaypal.Location = new Point(185, 300);
                }
            }
            lblInfoInstallation.Text = testoInstall;
            lblInfoFineSottoscrizione.Text = testoSubscription;

            // The date is rebuilt from its parts and then parsed again. If TryParse fails, dtInst
            // becomes DateTime.MinValue and the label shows 0001-01-01 00:00:00. Single-digit
            // parts such as month 4 are padded to 04 by the output format.
            string dataInst = General.DataRegistrazione.Year + "-" + General.DataRegistrazione.Month + "-" + General.DataRegistrazione.Day + " " + General.DataRegistrazione.TimeOfDay;
            DateTime dtInst = new DateTime();
            DateTime.TryParse(dataInst, out dtInst);
            lblInfoInstallationDate.Text = dtInst.ToString("yyyy-MM-dd HH:mm:ss");
            Global.PosizionaLabelContigue(ref lblInfoInstallation, ref lblInfoInstallationDate);



            // Year > 2000 requires a remote date that was actually obtained. Without one, the
            // expiry is never shown, even when DataScadenzaSottoscrizione lies in the future.
            if (General.DataInRemoto.Year > 2000 && General.DataScadenzaSottoscrizione.CompareTo(General.DataInRemoto) >= 0)
            {
                lblDataScadenzaSottoscrizione.Visible = true;
                string dataScad = General.DataScadenzaSottoscrizione.Year + "-" + General.DataScadenzaSottoscrizione.Month + "-" + General.DataScadenzaSottoscrizione.Day + " " + General.DataScadenzaSottoscrizione.Hour + ":" + General.DataScadenzaSottoscrizione.Minute + ":" + General.DataScadenzaSottoscrizione.Second;
                DateTime dtScad;
                dtScad = new DateTime();
                DateTime.TryParse(dataScad, out dtScad);
                lblDataScadenzaSottoscrizione.Text = dtScad.ToString("yyyy-MM-dd HH:mm:ss");
                Global.PosizionaLabelContigue(ref lblInfoFineSottoscrizione, ref lblDataScadenzaSottoscrizione);
                rchDescription.Visible = true;
                MostraAreaPaypal();
                lblDataScadenzaProva.Visible = false;
                lblInfoProva.Visible = false;
            }
            else
            {
                lblDataScadenzaSottoscrizione.Visible = false;
                // Year 1 means DataInRemoto still holds its default value. That case is reported
                // as no internet connection, and the installation and trial labels are hidden.
                if (General.DataInRemoto.Year == 1)
                {
                    lblInfoFineSottoscrizione.ForeColor = Color.DarkRed;
                    if (Global.Lingua == Global.enLingua.Italiano)
                        lblInfoFineSottoscrizione.Text = "Date sottoscrizione non verificabile. Internet non è connesso." + Global.NewRow + "Verificare la connessione internet e riavviare il programma o il sistema.";
                    else
                        lblInfoFineSottoscrizione.Text = "Date of subscription not recognizable. Internet not connected." + Global.NewRow + "Check the internet connection and restart IP via Email or the system.";
                    lblInfoFineSottoscrizione.Visible = true;
                    lblInfoInstallation.Visible = false;
                    lblInfoInstallationDate.Visible = false;
                    lblInfoProva.Visible = false;
                }

                // Se è stato effettuato il prololungamento dei servizi in prova
                if (General.DataProvaServizi.Year > 1000)
                {
                    // The trial ends two months after it started. AddMonths clamps to the month's
                    // last day, so a start on the 31st followed by a 30-day month ends on the
                    // 30th. Only year, month and day are rebuilt, so the time always shows
                    // 00:00:00.
                    DateTime dtProva = General.DataProvaServizi.AddMonths(2);
                    string dataScadProva = dtProva.Year + "-" + dtProva.Month + "-" + dtProva.Day;
                    lblDataScadenzaProva.Visible = true;
                    DateTime dtScad = new DateTime();
                    DateTime.TryParse(dataScadProva, out dtScad);
                    lblDataScadenzaProva.Text = dtScad.ToString("yyyy-MM-dd HH:mm:ss");
                    Global.PosizionaLabelContigue(ref lblInfoProva, ref lblDataScadenzaProva);
                }
                lnkPaypal.Location = new Point(185, 310);
            }
        }

        /// <summary>
        /// Navigate is issued before the online check, so the request starts even when the check
        /// then hides the browser.
        /// </summary>
        private void MostraAreaPaypal()
        {
            webBrowserPaypal.Visible = true;

            webBrowserPaypal.Navigate(General.sWebBrowserURL);
            if (!General.IsOnline())
            {
                webBrowserPaypal.Visible = false;
                lblInfoInstallation.Visible = false;
                lblInfoInstallationDate.Visible = false;
            }

        }

        private void lblInfoInstallationDate_MouseEnter(object sender, EventArgs e)
        {
            // This sets the help cursor on entry. A click replaces it with the default cursor
            // while the format hint is visible.
            Cursor.Current = Cursors.Help;
        }

        private void lblInfoInstallationDate_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the label hides the hint again, so the hint appears only between a click and
            // the next exit.
            Cursor.Current = Cursors.Default;
            lblHelpInfoDate.Visible = false;
        }

        private void lblInfoInstallationDate_MouseMove(object sender, MouseEventArgs e)
        {
            // The help cursor is restored on movement only while the hint is hidden, so the
            // default cursor set by the click stays in place.
            if (!lblHelpInfoDate.Visible)
                Cursor.Current = Cursors.Help;

        }

        private void lblInfoInstallationDate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
            lblHelpInfoDate.Visible = true;
        }

        private void lnkPaypal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            string linkPaypal = General.sWebBrowserURL;
            // Replace changes every occurrence of ".aspx". For example, a URL ending in Page.aspx
            // becomes one ending in Page_Paypal.aspx.
            linkPaypal = linkPaypal.Replace(".aspx", "_Paypal.aspx");
            Process procBrowser = new Process();
            // The URL is passed as a command-line argument to the named executable, and the window
            // is asked to open maximized.
            procBrowser.StartInfo.FileName = "microsoftEdge.exe";
            procBrowser.StartInfo.Arguments = linkPaypal;
            procBrowser.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            // Each failed Start, for example when the executable cannot be found, falls through to
            // the next executable name. If the last attempt also fails, nothing is shown to the
            // user.
            try
            {
                procBrowser.Start();
            }
            catch
            {
                try
                {
                    procBrowser.StartInfo.FileName = "iexplore.exe";
                    procBrowser.Start();
                }
                catch
                {
                    try
                    {
                        procBrowser.StartInfo.FileName = "chrome.exe";
                        procBrowser.Start();
                    }
                    catch
                    {
                        try
                        {
                            procBrowser.StartInfo.FileName = "chrome.exe";
                            procBrowser.Start();
                        }
                        catch
                        {
                            try
                            {
                                procBrowser.StartInfo.FileName = "firefox.exe";
                                procBrowser.Start();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            try
            {
                // This blocks the handler until the started browser process exits. If no process
                // was started, the exception from WaitForExit is swallowed.
                procBrowser.WaitForExit();
            }
            catch
            {
            }
        }
    }
}
