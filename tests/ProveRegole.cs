// The rules, branches and error paths that sending, settings and the services rest on.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NUnit.Framework;

namespace IPviaEmail.Tests
{
    /// <summary>
    /// Validation rules, defaults, limits and failure paths, each driven through the window or a
    /// private method.
    /// </summary>
    [TestFixture]
    class ProveRegole : Base
    {
        [Test]
        public void VerificaCampi_OgniCampoErratoDaIlSuoMessaggioENonSpedisce()
        {
            W = new Finestra();
            // Each case breaks exactly one field of an otherwise valid form: empty recipient,
            // double "@", unchanged placeholder sender, leading space in SMTP, whitespace-only
            // password.
            var casi = new[]
            {
                new { Campo = "txtEmailTo", Valore = "", Messaggio = "'Email to'" },
                new { Campo = "txtEmailTo", Valore = "tizio@@example", Messaggio = "'tizio@@example' is not a valid address" },
                new { Campo = "txtEmailFrom", Valore = "name@sender.org", Messaggio = "'Email from'" },
                new { Campo = "txtSMTP", Valore = " smtp.provider.org", Messaggio = "Specify a correct SMTP address" },
                new { Campo = "txtPassword", Valore = "   ", Messaggio = "Enter a password in the field 'Password'" },
            };
            foreach (var caso in casi)
            {
                // The form is refilled before each case, so only the field under test is wrong.
                W.CompilaCampi();
                W.Campo<TextBox>(caso.Campo).Text = caso.Valore;
                // Emptied so that Single() can demand exactly one message for this case.
                Dialoghi.Testi.Clear();
                W.Clic("btnSend_Click");
                Assert.That(Dialoghi.Testi.Single(), Does.Contain(caso.Messaggio), caso.Campo + "=" + caso.Valore);
            }
            // No invalid case may have reached the mail server.
            Assert.That(Posta.Messaggi(), Is.Empty);
            // Comma-separated recipients and a multi-level domain must pass validation and be
            // delivered.
            W.CompilaCampi("a@example.org,b@mail.example.co.uk");
            W.Clic("btnSend_Click");
            Assert.That(Posta.Messaggi().Single(), Does.Contain("b@mail.example.co.uk"));
        }

        [Test]
        public void AvvioConOn_SaltaLaVerificaDeiCampiEPrimoAvvio()
        {
            W = new Finestra("on");
            // Even on a first start, the "on" start passes VerificaCampi when its first argument
            // is false, and fails it when that argument is true.
            Assert.That(General.PrimoAvvio, Is.True);
            Assert.That(W.Chiama("VerificaCampi", false, 0), Is.True);
            Assert.That(W.Chiama("VerificaCampi", true, 0), Is.False);
        }

        [Test]
        public void PrimoAvvio_SenzaConfigurazioneTieneIValoriPredefiniti()
        {
            W = new Finestra();
            // Opening the window alone does not write a config file.
            Assert.That(File.Exists(General.PathConfigurazione), Is.False);
            Assert.That(W.Campo<MaskedTextBox>("mskTxtBxPorta").Text.Trim(), Is.EqualTo("587"));
            Assert.That(W.Campo<CheckBox>("chkSSL").Checked, Is.True);
            Assert.That(W.Campo<RadioButton>("rdOff").Checked, Is.True);
            // The placeholder recipient may be in either language, depending on the language
            // chosen at startup.
            Assert.That(W.Campo<TextBox>("txtEmailTo").Text.Trim(), Is.EqualTo("name@recipient.org").Or.EqualTo("nome@destinatario.org"));
            W.Clic("toolStripMenuItemTermina_Click");
            W.Dispose();
            typeof(General).TypeInitializer.Invoke(null, null);
            General.PathConfigurazione = Path.Combine(Esecutore.Cartella, "config", "IPviaEmail.cfg");
            W = new Finestra();
            // After an exit and a reload, the detection interval and the send period show "05" and
            // "01:00".
            Assert.That(W.Campo<MaskedTextBox>("mskTxtTimeRilevamento").Text, Is.EqualTo("05"));
            Assert.That(W.Campo<MaskedTextBox>("mskTxtTime").Text, Is.EqualTo("01:00"));
        }

        [Test]
        public void InvioFallito_IlServerNonRispondeEsitoNelLog()
        {
            W = new Finestra();
            W.CompilaCampi();
            // Nothing listens on port 1, so the SMTP send fails. The log records the error and the
            // service record gains no "IP" entry.
            W.Campo<MaskedTextBox>("mskTxtBxPorta").Text = "1";
            W.Clic("btnSend_Click");
            Assert.That(W.Log, Does.Contain("Email sender: caio@example.org - Error: sending email not done."));
            Assert.That(File.ReadAllText(Esecutore.FileRecord), Does.Not.Contain("\"IP\""));
        }

        [Test]
        public void InvioAIntervalli_PeriodoSottoITreMinutiRifiutato()
        {
            W = new Finestra();
            W.CompilaCampi();
            W.Campo<MaskedTextBox>("mskTxtTime").Text = "00:02";
            W.Campo<RadioButton>("rdOn").Checked = true;
            // A 2-minute period is refused: the switch falls back to Off, the timer stays stopped
            // and one dialog explains why.
            Assert.That(W.Campo<RadioButton>("rdOff").Checked, Is.True);
            Assert.That(W.Campo<Timer>("timerCountDown").Enabled, Is.False);
            Assert.That(Dialoghi.Testi.Single(), Does.Contain("less than 3 minutes"));
        }

        [Test]
        public void InsertInfo_VoceVuotaNullaOSaltata()
        {
            // A known entry gives its value; an unknown entry gives "null" when the flag is false
            // and an empty string when it is true.
            Assert.That(General.InsertInfo("Machine name", true), Is.EqualTo(Environment.MachineName));
            Assert.That(General.InsertInfo("voce sconosciuta", false), Is.EqualTo("null"));
            Assert.That(General.InsertInfo("voce sconosciuta", true), Is.Empty);
        }

        [Test]
        public void Rapporto_VociNulleSecondoIlFlagEIntestazioneSoloConVociScelte()
        {
            W = new Finestra();
            var voce = (ComboBoxItem)General.cmbxHardware.Items.Cast<ComboBoxItem>().First(v => v.Text == "Processor");
            // Clearing the variable leaves the Processor entry without a value.
            Environment.SetEnvironmentVariable("PROCESSOR_IDENTIFIER", null);
            voce.ForeColor = General.colorItemSelezionato;
            string senza = (string)W.Chiama("RaccoltaInformazioniSistema");
            // With the flag unset, the empty entry keeps its heading but neither "null" nor the
            // hardware section header appears.
            Assert.That(senza, Does.Contain("PROCESSOR").And.Not.Contain("null").And.Not.Contain("HARDWARE INFO"));
            General.FlagDisplayHardwareNullItems = true;
            General.InfoSystemHardwareItems = "Processor/";
            string con = (string)W.Chiama("RaccoltaInformazioniSistema");
            // With the flag set and Processor listed, the section header appears and the entry is
            // written as its heading, CRLF, "null".
            Assert.That(con, Does.Contain("** HARDWARE INFO **").And.Contain("PROCESSOR\r\nnull"));
        }

        [Test]
        public void SospensioneMail_IlLivelloDecideDurataEAvviso()
        {
            W = new Finestra();
            General.dtDataStopMail = new DateTime(2026, 1, 31);
            General.LivelloBloccoMail = 10;
            // Level 10 gives no suspension.
            Assert.That(W.Chiama("VerificaMessaggioSospensione"), Is.False);
            // Levels 1, 2 and 3 extend the stop date by a week, a month and a year; the dialog
            // must state the period and the end date as DateTime.ToString formats it.
            foreach (var caso in new[] { new { Livello = 1, Fine = new DateTime(2026, 2, 7), Testo = "for a week" }, new { Livello = 2, Fine = new DateTime(2026, 2, 28), Testo = "for a month" }, new { Livello = 3, Fine = new DateTime(2027, 1, 31), Testo = "for a year" } })
            {
                General.LivelloBloccoMail = caso.Livello;
                Dialoghi.Testi.Clear();
                Assert.That(W.Chiama("VerificaMessaggioSospensione"), Is.True);
                Assert.That(Dialoghi.Testi.Single(), Does.Contain(caso.Testo).And.Contain(caso.Fine.ToString()));
            }
        }

        [Test]
        public void Sottoscrizione_ScadutaOProvaFinitaRifiutano_ProvaInCorsoAccetta()
        {
            W = new Finestra();
            // An expired subscription is refused whatever the trial date.
            General.DataScadenzaSottoscrizione = General.DataInRemoto.AddDays(-1);
            Assert.That(W.Chiama("ServiziSupplementariValidi"), Is.False);
            // A trial that began two months and a day before the remote date is over; one that
            // began a month before is still valid.
            General.DataProvaServizi = General.DataInRemoto.AddMonths(-2).AddDays(-1);
            Assert.That(W.Chiama("ServiziSupplementariValidi"), Is.False);
            General.DataProvaServizi = General.DataInRemoto.AddMonths(-1);
            Assert.That(W.Chiama("ServiziSupplementariValidi"), Is.True);
            // Default values for the remote date and the expiry stand for no answer from the
            // service, and must be refused.
            General.DataInRemoto = new DateTime();
            General.DataScadenzaSottoscrizione = new DateTime();
            Assert.That(W.Chiama("ServiziSupplementariValidi"), Is.False, "no answer from the service");
        }

        /// <summary>Feeds HandlerCallback a display-state notification as Windows lays it out.</summary>
        int Notifica(byte stato)
        {
            // 24 bytes: a 16-byte GUID at offset 0, a 4-byte data length at 16 and a 4-byte state
            // at 20.
            IntPtr p = Marshal.AllocHGlobal(24);
            try
            {
                Marshal.Copy(new Guid("6FE69556-704A-47A0-8F24-C28D936FDA47").ToByteArray(), 0, p, 16);
                Marshal.WriteInt32(p, 16, 4);
                Marshal.WriteInt32(p, 20, stato);
                // The pointer is freed right after the call returns, so the handler must read the
                // data before returning.
                return (int)W.Chiama("HandlerCallback", IntPtr.Zero, 0x8013, p);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        [Test]
        public void HandlerCallback_StatiDelDisplay()
        {
            W = new Finestra();
            // State 0 with no started process must suspend the work.
            Notifica(0);
            Assert.That(Job.FlagScreenSuspend, Is.True, "off, no process: work suspended");
            Job.FlagScreenSuspend = false;
            Job.FlagProcessStart = true;
            Notifica(0);
            Assert.That(Job.FlagScreenSuspend, Is.False, "off with a started process: left running");

            Job.FlagScreenSuspend = true;
            // A 30-second sleep gives the handler a live process to close when state 1 arrives.
            Job.Process = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
            Process processo = Job.Process;
            Notifica(1);
            Assert.That(processo.WaitForExit(5000), Is.True, "on: the open process is closed");
            Assert.That(Job.Process, Is.Null);
            Assert.That(Job.FlagProcessStart || Job.FlagScreenSuspend, Is.False);

            Job.FlagScreenSuspend = true;
            Job.FlagScreenSaver = true;
            // State 2 must clear both the suspend flag and the screen-saver flag.
            Notifica(2);
            Assert.That(Job.FlagScreenSuspend || Job.FlagScreenSaver, Is.False, "dimmed: released");

            // With the interdiction flag set, one notification is ignored and the next one is
            // handled.
            W.F.Flag_INTERDICTION_HandlerCallback = true;
            Notifica(0);
            Assert.That(Job.FlagScreenSuspend, Is.False, "one notification dropped");
            Notifica(0);
            Assert.That(Job.FlagScreenSuspend, Is.True);
        }
    }
}
