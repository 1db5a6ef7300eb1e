// Relay mailbox and subscription, tray, log, help and options windows, client IP store, missing
// internet, display-state handling.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NUnit.Framework;

namespace IPviaEmail.Tests
{
    /// <summary>
    /// Relay mail, subscription, tray, log, help, options, client IP uploads and the
    /// missing-internet path, run against the local helper services.
    /// </summary>
    [TestFixture]
    class ProveServizi : Base
    {
        /// <summary>Sets this computer's record of the service stand-in to paid, as only a test may.</summary>
        static void RecordPagato()
        {
            // Inserts an expiry one year ahead just before the "DataRegistrazione" key of the JSON
            // record, then reloads it. If that key text is not found, Replace changes nothing.
            string r = File.ReadAllText(Esecutore.FileRecord);
            File.WriteAllText(Esecutore.FileRecord, r.Replace("\"DataRegistrazione\"", "\"DataScadenzaSottoscrizione\": \"" + DateTime.Now.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss") + "\", \"DataRegistrazione\""));
            General.LeggiDatiServizio();
        }

        [Test]
        public void EmailWeldetro_SenzaSottoscrizioneERifiutataEApreLaSottoscrizione()
        {
            W = new Finestra();
            // Without a subscription the tick is undone, the flag stays false and the subscription
            // dialog opens instead.
            W.Campo<CheckBox>("chkBoxEmailMicroPrjTimePeriod").Checked = true;
            Assert.That(W.Campo<CheckBox>("chkBoxEmailMicroPrjTimePeriod").Checked, Is.False);
            Assert.That(General.FlagUsaEmaiWeldetroTimerIntervalli, Is.False);
            Assert.That(Dialoghi.Testi.Single(), Does.StartWith("Registration and Subscription"));
        }

        [Test]
        public void EmailWeldetro_ConSottoscrizioneRestaSceltaELInvioEProvato()
        {
            W = new Finestra();
            // Made paid after the window exists and before the box is ticked, so the check sees
            // the reloaded service data.
            RecordPagato();
            W.CompilaCampi();
            // With the sender countdown unticked, the tick must use the relay path; it fails, is
            // logged, and no mail reaches the local server.
            W.Campo<CheckBox>("chkBoxEmailMittenteCountdown").Checked = false;
            W.Campo<CheckBox>("chkBoxEmailMicroPrjTimePeriod").Checked = true;
            Assert.That(W.Campo<CheckBox>("chkBoxEmailMicroPrjTimePeriod").Checked, Is.True);
            Assert.That(Dialoghi.Testi, Is.Empty);
            W.Campo<MaskedTextBox>("mskTxtTime").Text = "00:03";
            W.Campo<RadioButton>("rdOn").Checked = true;
            W.Imposta("_dtTimeRange", DateTime.Now.AddSeconds(-1));
            W.Clic("timerCountDown_Tick");
            Assert.That(W.Log, Does.Contain("Weldetro e-mail - Error: sending email not done."));
            Assert.That(Posta.Messaggi(), Is.Empty);
        }

        [Test]
        public void Sottoscrizione_MostraDataDiInstallazioneENessunaSottoscrizioneNelleDueLingue()
        {
            W = new Finestra();
            string installata = General.DataRegistrazione.ToString("yyyy-MM-dd HH:mm:ss");
            // A year after 2000 shows the installation date was actually set rather than left at
            // its default.
            Assert.That(General.DataRegistrazione.Year, Is.GreaterThan(2000));
            W.Clic("registrazioneESottoscrizioneToolStripMenuItem_Click");
            W.Clic("ToolStripMenuFlagItaliano_Click");
            W.Clic("registrazioneESottoscrizioneToolStripMenuItem_Click");
            // Dialog 0 is from the English click and dialog 1 from the click after the switch to
            // Italian.
            Assert.That(Dialoghi.Testi[0], Does.Contain("installed on this system in date:").And.Contain(installata));
            Assert.That(Dialoghi.Testi[0], Does.Contain("Has not been made the subscription"));
            Assert.That(Dialoghi.Testi[0], Does.Contain("Trial period of two months of additional serivizi not yet used."));
            Assert.That(Dialoghi.Testi[1], Does.Contain("installato su questo sistema il:").And.Contain(installata));
            Assert.That(Dialoghi.Testi[1], Does.Contain("Non è stata fatta la sottoscrizione"));
            Assert.That(Dialoghi.Testi[1], Does.Contain("non ancora utilizzato"));
        }

        [Test]
        public void Systray_NascondeMostraEChiudeLaFinestraNellaSystray()
        {
            W = new Finestra();
            W.Clic("toolStripMenuItemInterfaccia_Click");
            // The tray item toggles both the visibility and the hidden flag.
            Assert.That(W.F.Visible, Is.False);
            Assert.That(General.FlagInterfacciaUtenteNascosta, Is.True);
            W.Clic("toolStripMenuItemInterfaccia_Click");
            Assert.That(W.F.Visible, Is.True);
            // Closing hides the form instead of disposing it, so the program stays in the tray.
            W.F.Close();
            Application.DoEvents();
            Assert.That(W.F.IsDisposed, Is.False);
            Assert.That(W.F.Visible, Is.False);
            W.Campo<RadioButton>("rdRilevamentoOn").Checked = false;
            W.Chiama("SystrayNotifica");
            // With detection off, the tray text is the program name followed by the current
            // subject.
            Assert.That(W.Campo<NotifyIcon>("notifyIconIPviaEmail").Text, Is.EqualTo("IP via Email IP 203.0.113.7"));
        }

        [Test]
        public void Log_MostraECancellaIlFileDiLog_RiduceEdEspandeIlContenuto()
        {
            W = new Finestra();
            W.CompilaCampi();
            W.Clic("btnSend_Click");
            // Cleared first, so the text that "mostra" shows can only come from the log file.
            W.Campo<TextBox>("txtInfo").Clear();
            W.Clic("mostraToolStripMenuItem_Click");
            Assert.That(W.Log, Does.Contain("e-mail with IP sended - OK."));
            W.Clic("cancellaToolStripMenuItem_Click");
            Assert.That(W.Log, Is.Empty);
            Assert.That(File.ReadAllText(General.PathLog), Is.Empty);
            int altezza = W.Campo<TextBox>("txtContent").Height;
            // The first click shrinks the content box and the second restores its exact height.
            W.Clic("btnRiduciEspandi_Click");
            Assert.That(W.Campo<TextBox>("txtContent").Height, Is.LessThan(altezza));
            W.Clic("btnRiduciEspandi_Click");
            Assert.That(W.Campo<TextBox>("txtContent").Height, Is.EqualTo(altezza));
        }

        [Test]
        public void Aiuto_OgniVoceApreLaSuaFinestraNellaLingua()
        {
            W = new Finestra();
            W.Clic("ToolStripMenuFlagItaliano_Click");
            // The five items run in order, so each index in Testi matches one item.
            foreach (string voce in new[] { "informazioniSuIPviaEmailToolStripMenuItem_Click", "descrizioneToolStripMenuItem_Click", "supportoToolStripMenuItem_Click", "toolStripMenuLicenza_Click", "controllaAggiornamentiToolStripMenuItem_Click" })
                W.Clic(voce);
            Assert.That(Dialoghi.Testi[0], Does.StartWith("Info su IP via Email").And.Contain("Versione " + General.VersioneApplicazione));
            Assert.That(Dialoghi.Testi[1], Does.StartWith("Descrizione").And.Contain("rileva l'indirizzo IP esterno"));
            Assert.That(Dialoghi.Testi[2], Does.StartWith("Links di supporto"));
            Assert.That(Dialoghi.Testi[3], Does.StartWith("Licenza d'uso"));
            Assert.That(Dialoghi.Testi[4], Does.Contain("non può essere letta"));
        }

        [Test]
        public void Aggiornamenti_SegnalaUnaVersionePiuRecente()
        {
            W = new Finestra();
            // The IP page serves this HTML, and the download URL is pointed at it, so the check
            // finds version 99.1.0.
            File.WriteAllText(Esecutore.FileIP, "<a>IPviaEmail 99.1.0 download</a>");
            General.PercorsoHtmlDownload = "http://127.0.0.1:18081/";
            W.Clic("controllaAggiornamentiToolStripMenuItem_Click");
            Assert.That(Dialoghi.Testi.Single(), Does.Contain("A newer version is available: 99.1.0"));
        }

        [Test]
        public void Opzioni_RestanoDopoIlRiavvioEAvvianoIlTimerClient()
        {
            W = new Finestra();
            FrmOpzioni opzioni = W.Campo<FrmOpzioni>("frmOpzioni");
            // Ticks the client option as soon as the options form becomes visible, so the test
            // acts inside the menu click.
            opzioni.VisibleChanged += (s, e) => { if (opzioni.Visible) opzioni.chkIPClient.Checked = true; };
            W.Clic("ToolStripMenuItemOpzioni_Click");
            Assert.That(General.FlagIPClient, Is.True);
            Assert.That(W.Campo<Timer>("timerRilevamentoIPxClient").Enabled, Is.True);
            // Cleared in memory and then loaded from the config file; true proves the option was
            // saved.
            General.FlagIPClient = false;
            General.CaricaConfigurazione();
            Assert.That(General.FlagIPClient, Is.True);
        }

        [Test]
        public void IPClient_LIPSpeditoERegistratoSulServizio()
        {
            W = new Finestra();
            W.CompilaCampi();
            W.Clic("btnSend_Click");
            // The send also stores the subject text under "IP" in this computer's service record.
            Assert.That(File.ReadAllText(Esecutore.FileRecord), Does.Contain("\"IP\": \"IP 203.0.113.7\""));
            General.FlagIPClient = true;
            File.WriteAllText(Esecutore.FileIP, "198.51.100.23");
            // A client-timer tick must upload the changed address to the record.
            W.Clic("timerRilevamentoIPxClient_Tick");
            Assert.That(File.ReadAllText(Esecutore.FileRecord), Does.Contain("\"IP\": \"IP 198.51.100.23\""));
        }

        [Test]
        public void InternetAssente_AvvisaENonSpedisce_PoiTornaNormale()
        {
            W = new Finestra();
            W.CompilaCampi();
            // In finally, so later tests get the IP page back even if an assertion here fails.
            Esecutore.FermaPaginaIP();
            try
            {
                W.Clic("btnSend_Click");
                Assert.That(W.Campo<PictureBox>("pctBoxInternetMissing").Visible, Is.True);
                Assert.That(W.Log, Does.Contain("Internet connection missing."));
                Assert.That(Posta.Messaggi(), Is.Empty);
            }
            finally
            {
                Esecutore.AvviaPaginaIP();
            }
            // With the page back, the next send clears the warning, logs that the connection is
            // back and delivers exactly one mail.
            W.Clic("btnSend_Click");
            Assert.That(W.Campo<PictureBox>("pctBoxInternetMissing").Visible, Is.False);
            Assert.That(W.Log, Does.Contain("Internet connection re-established."));
            Assert.That(Posta.Messaggi().Count, Is.EqualTo(1));
        }

        [Test]
        public void Display_LaPrimaNotificaDelloStandInArrivaAHandlerCallback()
        {
            W = new Finestra();
            Job.FlagScreenSuspend = true;
            // Registration must obtain a handle, and its first display-on notification must
            // release the suspended work.
            W.Chiama("Register");
            Assert.That(Job.FlagScreenSuspend, Is.False, "display on releases the work");
            Assert.That(W.Campo<IntPtr>("_handle"), Is.Not.EqualTo(IntPtr.Zero));
            // Exit must release the registration and reset the handle to zero.
            W.Clic("toolStripMenuItemTermina_Click");
            Assert.That(W.Campo<IntPtr>("_handle"), Is.EqualTo(IntPtr.Zero));
        }
    }
}
