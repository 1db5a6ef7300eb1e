// Start, sending (now, at intervals, at an IP change), settings, language and system information,
// each through the window as the program joins it.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace IPviaEmail.Tests
{
    /// <summary>
    /// Drives whole user workflows through the window and checks the mail, the log and the
    /// persisted settings.
    /// </summary>
    [TestFixture]
    class ProveLavori : Base
    {
        [Test]
        public void Avvio_MostraLaFinestraConLIPEsterno()
        {
            // With no argument the window opens visible; its subject field must hold "IP " plus
            // the address that Main wrote to FileIP.
            W = new Finestra();
            Assert.That(W.F.Visible, Is.True);
            Assert.That(W.Campo<TextBox>("txtIPObject").Text, Is.EqualTo("IP 203.0.113.7"));
            Assert.That(W.F.Text, Does.StartWith("IP via Email " + General.VersioneApplicazione));
            Assert.That(W.Campo<NotifyIcon>("notifyIconIPviaEmail").Visible, Is.True);
            // Nothing at startup may open a dialog.
            Assert.That(Dialoghi.Testi, Is.Empty);
        }

        [Test]
        public void InvioAdesso_SpedisceLIPConLaCasellaDellUtente()
        {
            W = new Finestra();
            W.CompilaCampi();
            // The message must go to the recipient typed in the field, and the sender address must
            // appear in both the window log and the log file.
            W.Clic("btnSend_Click");
            var posta = Posta.Messaggi();
            Assert.That(posta.Count, Is.EqualTo(1));
            Assert.That(Posta.Oggetto(posta[0]), Does.StartWith("IP 203.0.113.7"));
            Assert.That(posta[0], Does.Contain("To: tizio@example.org"));
            Assert.That(W.Log, Does.Contain("caio@example.org"));
            Assert.That(File.ReadAllText(General.PathLog), Does.Contain("caio@example.org"));
        }

        [Test]
        public void InvioAIntervalli_SpedisceAlloScadereDelCountDown()
        {
            W = new Finestra();
            W.CompilaCampi();
            // "00:03" means three minutes, the shortest period accepted; ProveRegole checks that
            // "00:02" is refused.
            W.Campo<MaskedTextBox>("mskTxtTime").Text = "00:03";
            W.Campo<RadioButton>("rdOn").Checked = true;
            Assert.That(W.Campo<Timer>("timerCountDown").Enabled, Is.True);
            // A tick before the deadline sends nothing and only updates the remaining time, which
            // is still under ten minutes, hence "00:0".
            W.Clic("timerCountDown_Tick");
            Assert.That(Posta.Messaggi(), Is.Empty);
            Assert.That(W.Campo<Label>("lblCountDownInvio").Text, Does.StartWith("00:0"));
            // Moving the target time one second into the past makes the next tick see the
            // countdown as ended, so it sends without any waiting.
            W.Imposta("_dtTimeRange", DateTime.Now.AddSeconds(-1));
            W.Clic("timerCountDown_Tick");
            Assert.That(Posta.Messaggi().Count, Is.EqualTo(1));
            Assert.That(Posta.Oggetto(Posta.Messaggi()[0]), Does.StartWith("IP 203.0.113.7"));
        }

        [Test]
        public void AvvioAllAccesso_RiprendeIlCountDownSalvatoESpedisceAiDestinatariSalvati()
        {
            // The saved settings have a 3-minute period but a remaining countdown of 2 seconds;
            // the test expects the saved countdown to set the first send.
            General.EmailDestinatario = "tizio@example.org,sempronio@example.org";
            General.EmailMittente = "caio@example.org";
            General.EmailSMTP = "127.0.0.1";
            General.EmailPortaSMTP = "12525";
            General.EmailSSL = "False";
            General.EmailPassword = "segreta";
            General.EmailMinuti = "3";
            General.MinutesOfTimePeriod = 3;
            General.SwitchIPTimePeriod = true;
            General.SecondsTimeCountDown = "2";
            General.SalvaConfigurazione();
            // Reruns General's static constructor so that its static fields are initialised again,
            // as at a new start.
            typeof(General).TypeInitializer.Invoke(null, null);
            // Points back at the config file in the test folder, which is where
            // SalvaConfigurazione wrote.
            General.PathConfigurazione = Path.Combine(Esecutore.Cartella, "config", "IPviaEmail.cfg");

            // Opened with "on". The log must report the resumption in whichever language is
            // active.
            W = new Finestra("on");
            Assert.That(W.Log, Does.Contain("Resumption of service for sending emails").Or.Contain("Ripresa del servizio di invio delle email"));
            DateTime limite = DateTime.Now.AddSeconds(20);
            // The timer fires only through the message loop, so events are pumped for up to 20
            // seconds while waiting for the mail.
            while (Posta.Messaggi().Count == 0 && DateTime.Now < limite)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.That(Posta.Messaggi().Count, Is.EqualTo(1), "sent when the saved 2 seconds ran out, not after 3 minutes");
            // Both saved recipients must appear in the To header, joined by ", ".
            Assert.That(Posta.Messaggi()[0], Does.Contain("To: tizio@example.org, sempronio@example.org"));
        }

        [Test]
        public void InvioAllaVariazione_SpedisceSoloQuandoLIPCambia()
        {
            W = new Finestra();
            W.CompilaCampi();
            W.Campo<MaskedTextBox>("mskTxtTimeRilevamento").Text = "01";
            W.Campo<RadioButton>("rdRilevamentoOn").Checked = true;
            Assert.That(W.Campo<Timer>("timerCountDownRilevamento").Enabled, Is.True);
            // Setting the detection target time to now makes the next tick treat the detection
            // countdown as ended.
            W.Imposta("_dtDetectIPTargetTime", DateTime.Now);
            W.Clic("timerCountDownRilevamento_Tick");
            // The address is unchanged, so the ended countdown sends nothing.
            Assert.That(Posta.Messaggi(), Is.Empty, "same address");
            File.WriteAllText(Esecutore.FileIP, "198.51.100.23");
            // The address has changed, but the previous tick restarted the countdown, so no mail
            // is sent yet.
            W.Clic("timerCountDownRilevamento_Tick");
            Assert.That(Posta.Messaggi(), Is.Empty, "countdown not ended");
            W.Imposta("_dtDetectIPTargetTime", DateTime.Now);
            W.Clic("timerCountDownRilevamento_Tick");
            Assert.That(Posta.Messaggi().Count, Is.EqualTo(1));
            Assert.That(Posta.Oggetto(Posta.Messaggi()[0]), Does.StartWith("IP 198.51.100.23"));
            // After the send the new address counts as known, so another ended countdown with the
            // same address must not send again.
            W.Imposta("_dtDetectIPTargetTime", DateTime.Now);
            W.Clic("timerCountDownRilevamento_Tick");
            Assert.That(Posta.Messaggi().Count, Is.EqualTo(1), "unchanged since the send");
        }

        [Test]
        public void Impostazioni_RestanoTraUnAvvioELAltro()
        {
            W = new Finestra();
            W.CompilaCampi();
            W.Campo<MaskedTextBox>("mskTxtBxPorta").Text = "2525";
            W.Campo<TextBox>("txtObject").Text = "casa";
            W.Campo<TextBox>("txtContent").Text = "riga uno\r\nriga due";
            W.Campo<MaskedTextBox>("mskTxtTime").Text = "01:30";
            W.Campo<MaskedTextBox>("mskTxtTimeRilevamento").Text = "07";
            // Leave and CheckedChanged are invoked directly because setting Text or Checked in
            // code does not raise these handlers.
            W.Clic("mskTxtTimeRilevamento_Leave");
            W.Campo<RadioButton>("rdOn").Checked = true;
            W.Clic("chkBoxEmailMittenteCountdown_CheckedChanged");
            // Exit and disposal end the session; everything checked below must come from the
            // persisted settings.
            W.Clic("toolStripMenuItemTermina_Click");
            W.Dispose();
            typeof(General).TypeInitializer.Invoke(null, null);
            General.PathConfigurazione = Path.Combine(Esecutore.Cartella, "config", "IPviaEmail.cfg");

            W = new Finestra();
            Assert.That(W.Campo<TextBox>("txtEmailTo").Text, Is.EqualTo("tizio@example.org"));
            Assert.That(W.Campo<TextBox>("txtEmailFrom").Text, Is.EqualTo("caio@example.org"));
            Assert.That(W.Campo<TextBox>("txtSMTP").Text, Is.EqualTo("127.0.0.1"));
            // Trim removes the padding that the mask adds around the four digits.
            Assert.That(W.Campo<MaskedTextBox>("mskTxtBxPorta").Text.Trim(), Is.EqualTo("2525"));
            Assert.That(W.Campo<CheckBox>("chkSSL").Checked, Is.False);
            Assert.That(W.Campo<TextBox>("txtPassword").Text, Is.EqualTo("segreta"));
            Assert.That(W.Campo<TextBox>("txtObject").Text, Is.EqualTo("casa"));
            Assert.That(W.Campo<TextBox>("txtContent").Text, Is.EqualTo("riga uno\r\nriga due"));
            Assert.That(W.Campo<RadioButton>("rdOn").Checked, Is.True);
            Assert.That(W.Campo<MaskedTextBox>("mskTxtTime").Text, Is.EqualTo("01:30"));
            Assert.That(W.Campo<MaskedTextBox>("mskTxtTimeRilevamento").Text, Is.EqualTo("07"));
            Assert.That(Dialoghi.Testi, Is.Empty);
        }

        [Test]
        public void Lingua_LeBandiereCambianoITestiELaSceltaResta()
        {
            W = new Finestra();
            W.Clic("ToolStripMenuFlagItaliano_Click");
            Assert.That(W.Campo<Button>("btnSend").Text, Is.EqualTo("Rileva IP e invia adesso"));
            Assert.That(W.Campo<ToolTip>("toolTipMain").GetToolTip(W.Campo<Button>("btnSend")), Does.StartWith("Invia ora"));
            W.Clic("ToolStripMenuFlagEnglish_Click");
            Assert.That(W.Campo<Button>("btnSend").Text, Is.EqualTo("Detect IP and Send Now"));
            Assert.That(W.Campo<Label>("lblObject").Text, Does.StartWith("Object"));
            // Italian is the last choice before exit.
            W.Clic("ToolStripMenuFlagItaliano_Click");
            W.Clic("toolStripMenuItemTermina_Click");
            W.Dispose();
            // English is then forced in memory, so a reopened window in Italian can only come from
            // the stored choice.
            Global.Lingua = Global.enLingua.Inglese;
            W = new Finestra();
            Assert.That(W.Campo<Label>("lblObject").Text, Does.StartWith("Oggetto"));
        }

        [Test]
        public void InformazioniDiSistema_LeVociSceltePartonoConLEmail()
        {
            W = new Finestra();
            W.CompilaCampi();
            using (FrmSistema f = new FrmSistema())
            {
                f.Show();
                foreach (ComboBoxCustom c in new[] { General.cmbxSystem, General.cmbxUsers })
                {
                    // Selecting item 1 and calling the commit handler records that entry, stored
                    // as its name followed by "/".
                    c.SelectedIndex = 1;
                    FrmSistema.Lista_SelectionChangeCommitted(c, EventArgs.Empty);
                }
                f.Close();
            }
            Assert.That(General.InfoSystemItems, Is.EqualTo("Machine name/"));
            Assert.That(General.InfoSystemUsersItems, Is.EqualTo("User domain/"));
            // The attached report must carry the chosen entries under upper-case headings and
            // leave out unchosen ones such as the user name.
            W.Campo<CheckBox>("chkAllegaSystemInfo").Checked = true;
            W.Clic("btnSend_Click");
            W.Clic("toolStripMenuItemTermina_Click");
            string posta = Posta.Messaggi().Single();
            Assert.That(posta, Does.Contain("MACHINE NAME"));
            Assert.That(posta, Does.Contain(Environment.MachineName));
            Assert.That(posta, Does.Contain("USER DOMAIN"));
            Assert.That(posta, Does.Not.Contain("USER NAME"));

            W.Dispose();
            W = new Finestra();
            // After reopening, the chosen entry shows the selected colour and the unchosen one the
            // normal colour, so the choice was restored.
            Assert.That(((ComboBoxItem)General.cmbxSystem.Items[1]).ForeColor, Is.EqualTo(General.colorItemSelezionato));
            Assert.That(((ComboBoxItem)General.cmbxSystem.Items[0]).ForeColor, Is.EqualTo(General.colorItem));
        }
    }
}
