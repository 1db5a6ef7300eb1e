/*
 * Parte della finestra principale con i gestori collegati dal designer: eventi della finestra,
 * icona e menù della systray, invio immediato, modalità di invio a intervalli e alla variazione
 * dell'IP, servizi supplementari (email di Weldetro), menù File/Impostazioni/? e i timer che
 * seguono lo stato del display e della sessione.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IPviaEmail
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Designer components are disposed before the form itself. The font collections and their
        /// unmanaged memory blocks are released only on an explicit dispose, where disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing)
            {
                // I blocchi dei font restano finché le raccolte li usano; la seconda chiamata non li libera di nuovo.
                fonts.Dispose();
                fontsTW.Dispose();
                Marshal.FreeCoTaskMem(fontPtr);
                Marshal.FreeCoTaskMem(fontPtrTW);
                fontPtr = fontPtrTW = IntPtr.Zero;
            }
        }

        /// <summary>
        /// La famiglia del font caricato dalle risorse. Sotto Mono (libgdiplus con Pango) una famiglia
        /// di PrivateFontCollection non si può misurare: la sostituisce quella installata con lo stesso
        /// nome.
        /// </summary>
        private static FontFamily FamigliaFont(System.Drawing.Text.PrivateFontCollection pfc)
        {
            // The collection must already hold a loaded font, because indexing Families on an
            // empty collection throws.
            FontFamily famiglia = pfc.Families[0];
            try
            {
                // The result is discarded: this call is only a probe. An ArgumentException here
                // marks a family that cannot be measured.
                famiglia.GetEmHeight(FontStyle.Regular);
                return famiglia;
            }
            catch (ArgumentException)
            {
                // Looks up the installed family with the same name, so text is measured and drawn
                // with the system copy of that font.
                return new FontFamily(famiglia.Name);
            }
        }

        #region eventi della finestra
        /// <summary>
        /// Mostra i count-down e abilita le caselle di scelta della casella mittente secondo le
        /// modalità di invio attive.
        /// </summary>
        private void FrmMain_Activated(object sender, EventArgs e)
        {
            // This is also called directly with null arguments after each mode change, so it must
            // not read sender or e. The sender boxes and the detection period are locked while
            // their mode is running, so they cannot change under an active timer.
            lblCountDown.Visible = rdOn.Checked;
            lblCountDownInvio.Visible = rdOn.Checked;
            lblRilevamentoIP.Visible = rdRilevamentoOn.Checked;
            lblCountDownRilevamentoIP.Visible = rdRilevamentoOn.Checked;
            chkBoxEmailMittenteCountdown.Enabled = !rdOn.Checked;
            chkBoxEmailMicroPrjTimePeriod.Enabled = !rdOn.Checked;
            chkBoxMiaEmailMittente.Enabled = !rdRilevamentoOn.Checked;
            chkBoxEmailMicropject.Enabled = !rdRilevamentoOn.Checked;
            mskTxtTimeRilevamento.Enabled = !rdRilevamentoOn.Checked;
        }

        private void FrmMain_Deactivate(object sender, EventArgs e)
        {
            // Minimising sends the window to the tray rather than leaving it on the taskbar.
            if (WindowState == FormWindowState.Minimized)
                NascondiInterfacciaUtente();
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The tray icon is handed to Job only once the form has been shown. The
            // hidden-on-start flag is honoured here rather than at load.
            Job.NotificaIcona = notifyIconIPviaEmail;
            if (General.FlagInterfacciaUtenteNascosta)
                NascondiInterfacciaUtente();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // la chiusura della finestra lascia il programma nella systray
            if (!_blFlagTermineProgrammaDaMenu && e.CloseReason == CloseReason.UserClosing)
            {
                // Only a close started by the user is cancelled. Other close reasons pass, and so
                // does the exit menu, which sets _blFlagTermineProgrammaDaMenu before calling
                // Application.Exit.
                e.Cancel = true;
                NascondiInterfacciaUtente();
            }
        }
        #endregion

        #region systray
        private void NascondiInterfacciaUtente()
        {
            // A minimised window is remembered as Normal, so reopening from the tray never brings
            // back a minimised window.
            _windowsState = WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState;
            Hide();
            General.FlagInterfacciaUtenteNascosta = true;
        }

        private void toolStripMenuItemInterfaccia_Click(object sender, EventArgs e)
        {
            // The same item both hides and shows the window, depending on current visibility.
            if (Visible)
            {
                NascondiInterfacciaUtente();
                return;
            }
            // Show comes before the state is restored, and Activate brings the window to the
            // front. The hidden flag is cleared last so that it matches what is on screen.
            Show();
            WindowState = _windowsState;
            Activate();
            General.FlagInterfacciaUtenteNascosta = false;
        }

        private void notifyIconIPviaEmail_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button toggles the window. The right button is left to the context
            // menu.
            if (e.Button == MouseButtons.Left)
                toolStripMenuItemInterfaccia_Click(sender, e);
        }

        private void contextMenuStripNotify_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The labels are rebuilt on every opening, so they follow both the current language
            // and whether the window is visible.
            if (Global.Lingua == Global.enLingua.Italiano)
            {
                toolStripMenuItemInterfaccia.Text = Visible ? "Nascondi interfaccia" : "Mostra interfaccia";
                toolStripMenuItemTermina.Text = "Esci";
            }
            else
            {
                toolStripMenuItemInterfaccia.Text = Visible ? "Hide interface" : "Show interface";
                toolStripMenuItemTermina.Text = "Exit";
            }
        }

        /// <summary>
        /// Esci dalla systray o dal menù File: salva, annulla la registrazione delle notifiche del
        /// display e termina il programma.
        /// </summary>
        private void toolStripMenuItemTermina_Click(object sender, EventArgs e)
        {
            // These steps must come in this order. The flag must be set before Application.Exit,
            // or FormClosing would cancel the close. The data is saved and display notifications
            // are unregistered while the form is still alive.
            _blFlagTermineProgrammaDaMenu = true;
            General.FineProgramma = true;
            SalvaDatiEmail();
            Unregister();
            notifyIconIPviaEmail.Visible = false;
            Application.Exit();
        }

        /// <summary>
        /// Scrive nel testo dell'icona lo stato delle spedizioni e i count-down.
        /// </summary>
        private void SystrayNotifica()
        {
            string s = General.NomeApplicazione + " " + txtIPObject.Text;
            if (rdOn.Checked)
                s += Global.NewRow + (Global.Lingua == Global.enLingua.Italiano ? "Invio tra " : "Sending in ") + lblCountDownInvio.Text;
            if (rdRilevamentoOn.Checked)
                s += Global.NewRow + (Global.Lingua == Global.enLingua.Italiano ? "Rileva IP tra " : "IP detection in ") + lblCountDownRilevamentoIP.Text;
            // The text is cut to 63 characters, the length NotifyIcon.Text accepts. With the IP
            // and two countdown lines the limit is easily passed, and the tail is dropped.
            notifyIconIPviaEmail.Text = s.Length > 63 ? s.Substring(0, 63) : s;
        }

        private void timerNotifyIcon_Tick(object sender, EventArgs e)
        {
            SystrayNotifica();
        }

        /// <summary>
        /// The tooltip is refreshed as soon as a new IP is written into the subject prefix, without
        /// waiting for the timer.
        /// </summary>
        private void txtIPObject_TextChanged(object sender, EventArgs e)
        {
            SystrayNotifica();
        }
        #endregion

        #region lingua, log e area del contenuto
        private void ToolStripMenuFlagItaliano_Click(object sender, EventArgs e)
        {
            italianoToolStripMenuItem_Click(sender, e);
        }

        private void ToolStripMenuFlagEnglish_Click(object sender, EventArgs e)
        {
            englishToolStripMenuItem_Click(sender, e);
        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The state is computed each time the File menu is clicked, so Show and Clear are
            // enabled only while the log file exists.
            mostraToolStripMenuItem.Enabled = File.Exists(General.PathLog);
            cancellaToolStripMenuItem.Enabled = mostraToolStripMenuItem.Enabled;
        }

        private void mostraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(General.PathLog))
            {
                // The caret is moved to the end and scrolled into view, so the latest log entries
                // are visible.
                txtInfo.Text = File.ReadAllText(General.PathLog).Trim();
                txtInfo.SelectionStart = txtInfo.TextLength;
                txtInfo.ScrollToCaret();
            }
        }

        private void cancellaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file is emptied rather than deleted, so later writes reuse the same path.
            File.WriteAllText(General.PathLog, string.Empty);
            txtInfo.Clear();
        }

        /// <summary>
        /// Riduce o espande l'area di testo del contenuto dell'email.
        /// </summary>
        private void btnRiduciEspandi_Click(object sender, EventArgs e)
        {
            // When reducing, the current height is saved first, and expanding restores that saved
            // height. Example: 300 becomes 100 on reduce, then 300 again on expand.
            _FlagRiduciAreaContenuto = !_FlagRiduciAreaContenuto;
            if (_FlagRiduciAreaContenuto)
                _iAltezzaContenuto = txtContent.Height;
            txtContent.Height = _FlagRiduciAreaContenuto ? _iAltezzaContenuto / 3 : _iAltezzaContenuto;
            btnRiduciEspandi.BackgroundImage = _FlagRiduciAreaContenuto ? Properties.Resources.espandi : Properties.Resources.riduci;
        }

        /// <summary>
        /// Full height of the content box, saved at the last reduce.
        /// </summary>
        private int _iAltezzaContenuto;

        private void lblPassword_Click(object sender, EventArgs e)
        {
            // The null character turns masking off, so each click switches between hidden and
            // plain text.
            txtPassword.PasswordChar = txtPassword.PasswordChar == '*' ? '\0' : '*';
        }
        #endregion

        #region invio adesso e modalità di invio
        /// <summary>
        /// Invio immediato con la casella dell'utente; con l'invio a intervalli attivo, la spedizione
        /// passa da InvioEmail con la casella scelta per gli intervalli.
        /// </summary>
        private bool InvioEmailAdesso(string sIP)
        {
            // With interval mode on, InvioEmail chooses the user box and/or the Weldetro relay
            // from the interval checkboxes.
            if (rdOn.Checked)
                return InvioEmail(sIP);

            // The tray tooltip and the detection tick compare against this "IP x" prefix to tell
            // whether the IP has changed.
            txtIPObject.Text = "IP " + sIP;
            _sOggetto = "IP " + sIP + " " + txtObject.Text;
            // A null message means field validation failed, and nothing is sent.
            string sMessaggio = PreparaEmailUtente();
            if (sMessaggio == null)
                return false;

            // The false first argument makes InviaEmail use the user's own sender, server and
            // password.
            return InviaEmail(false, _sDestinatario, _sMittente, _sSMTP, _sOggetto, _sPW, chkSSL.Checked, sMessaggio);
        }

        private void timerSendButton_Tick(object sender, EventArgs e)
        {
            // This one-shot timer undoes what btnSend_Click set before sending: it restores the
            // button label, re-enables the button and resets the cursor.
            timerSendButton.Enabled = false;
            btnSend.Text = sSendButton;
            btnSend.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private void rdOn_Click(object sender, EventArgs e)
        {
            // TempoPulsanteOpzioneCountDown reads this flag the next time it runs to refresh the
            // saved countdown parts from the period, then clears it.
            _blnRdOnClick = true;
        }

        private void mskTxtTime_Leave(object sender, EventArgs e)
        {
            int iOre, iMin;
            // The field is read at fixed positions as hh?mm, and the length test keeps Substring
            // from throwing. Example: "01.30" or "01:30" gives 90 minutes. Text that cannot be
            // parsed leaves the previous period unchanged.
            if (mskTxtTime.Text.Length >= 5 && int.TryParse(mskTxtTime.Text.Substring(0, 2), out iOre) && int.TryParse(mskTxtTime.Text.Substring(3, 2), out iMin))
            {
                _iMinuti = iOre * 60 + iMin;
                _sMinuti = _iMinuti.ToString();
                General.EmailMinuti = _sMinuti;
            }
        }

        private void chkBoxEmailMittenteCountdown_CheckedChanged(object sender, EventArgs e)
        {
            General.FlagUsaEmailUtenteTimerIntervalli = chkBoxEmailMittenteCountdown.Checked;
            // Nothing is saved while the configuration is being loaded, so loaded values are not
            // written straight back.
            if (!General.FlagCaricamentoDati)
                SalvaDatiEmail();
        }

        private void chkBoxMiaEmailMittente_CheckedChanged(object sender, EventArgs e)
        {
            General.FlagUsaEmailUtenteTimerRilevamento = chkBoxMiaEmailMittente.Checked;
            if (!General.FlagCaricamentoDati)
                SalvaDatiEmail();
        }

        private void mskTxtTimeRilevamento_Enter(object sender, EventArgs e)
        {
            mskTxtTimeRilevamento.Select();
        }

        private void mskTxtTimeRilevamento_Leave(object sender, EventArgs e)
        {
            int iMin;
            // Unlike the interval field, this field holds whole minutes. Example: "90" gives 1
            // hour and 30 minutes, and 5 is stored as "05". Text that cannot be parsed keeps the
            // previous values.
            if (int.TryParse(mskTxtTimeRilevamento.Text.Trim(), out iMin))
            {
                _iMinuti_xRilevamento = iMin;
                _sMinuti_xRilevamento = iMin.ToString("00");
                General.EmailMinuti_xRilevamento = _sMinuti_xRilevamento;
                General.HoursOfDetectPeriod = iMin / 60;
                General.MinutesOfDetectPeriod = iMin % 60;
            }
        }

        /// <summary>
        /// Avvia il rilevamento dell'IP ogni N minuti, con l'invio alla sua variazione.
        /// </summary>
        private void rdRilevamentoOn_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checking of On is handled here. Unchecking is covered by
            // rdRilevamentoOff_CheckedChanged, which runs when Off becomes checked.
            if (!rdRilevamentoOn.Checked)
                return;
            // The field is re-read first, so the minute check below uses the value currently
            // typed.
            mskTxtTimeRilevamento_Leave(sender, e);
            // Context 2 skips the sender fields when only the Weldetro relay is chosen. A period
            // under 1 minute is refused, and checking Off runs the Off handler.
            if (!VerificaCampi(false, 2) || _iMinuti_xRilevamento < 1)
            {
                rdRilevamentoOff.Checked = true;
                return;
            }
            General.SwitchIPDetectionChange = true;
            General.PrimoAvvio = false;
            // The first detection comes a full period after activation. lblRilevamentoIP_Click can
            // bring it forward.
            _dtDetectIPTargetTime = DateTime.Now.AddMinutes(_iMinuti_xRilevamento);
            lblCountDownRilevamentoIP.Text = "--:--:--";
            // The subscription area is shown only while the missing-connection picture is not
            // displayed.
            if (!pctBoxInternetMissing.Visible)
                Sottoscrizione_o_Informa_Connessione_Interrotta(false);

            string sInfo = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (Global.Lingua == Global.enLingua.Italiano)
                sInfo += " Processo di rilevamento IP ogni " + _iMinuti_xRilevamento + " minuti in esecuzione...";
            else
                sInfo += " Process of IP detection every " + _iMinuti_xRilevamento + " minutes running...";
            txtInfo.AppendText(Global.NewRow + sInfo);
            General.WriteLogFile(sInfo);

            if (!General.FlagCaricamentoDati)
                SalvaDatiEmail();
            timerCountDownRilevamento.Enabled = true;
            timerNotifyIcon.Enabled = true;
            FrmMain_Activated(null, null);
        }

        private void rdRilevamentoOff_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on every change of Off, including when Off is being unchecked. That is why
            // the timer is stopped unconditionally here and started only by
            // rdRilevamentoOn_CheckedChanged.
            timerCountDownRilevamento.Enabled = false;
            // The user stop is logged and saved only outside loading.
            if (rdRilevamentoOff.Checked && !General.FlagCaricamentoDati)
            {
                General.SwitchIPDetectionChange = false;
                string sInfo = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (Global.Lingua == Global.enLingua.Italiano)
                    sInfo += " Processo di rilevamento IP interrotto dall'utente.";
                else
                    sInfo += " The process of IP detection interrupted by the user.";
                txtInfo.AppendText(Global.NewRow + sInfo);
                General.WriteLogFile(sInfo);
                // PrimoAvvio is restored only when interval sending is also off.
                if (rdOff.Checked)
                    General.PrimoAvvio = true;
                SalvaDatiEmail();
            }
            FrmMain_Activated(null, null);
        }

        /// <summary>
        /// Count-down del rilevamento: allo scadere legge l'IP e lo spedisce solo se diverso
        /// dall'ultimo indicato nell'oggetto.
        /// </summary>
        private void timerCountDownRilevamento_Tick(object sender, EventArgs e)
        {
            // A time already past is clamped to zero, so the label never shows a negative value.
            TimeSpan ts = _dtDetectIPTargetTime.Subtract(DateTime.Now);
            if (ts < TimeSpan.Zero)
                ts = TimeSpan.Zero;
            // The hh format shows only the hours component. Example: 25 hours left displays as
            // 01:00:00.
            lblCountDownRilevamentoIP.Text = ts.ToString(@"hh\:mm\:ss");
            if (ts > TimeSpan.Zero)
                return;

            // The next target is set before the connection check, so after a failed check the next
            // attempt waits a full period.
            _dtDetectIPTargetTime = DateTime.Now.AddMinutes(_iMinuti_xRilevamento);
            if (!VerificaConnessioneInternetPerInvioEmail())
                return;
            string sIP = AcquireIPAddress.GetExternalIP();
            if (sIP.Contains("error") || txtIPObject.Text == "IP " + sIP)
                return;
            _sIP = sIP;
            InvioEmail(sIP);
        }

        private void lblRilevamentoIP_Click(object sender, EventArgs e)
        {
            // rileva subito al prossimo secondo
            if (rdRilevamentoOn.Checked)
                _dtDetectIPTargetTime = DateTime.Now;
        }
        #endregion

        #region servizi supplementari
        /// <summary>
        /// Vero con una sottoscrizione o un periodo di prova di 2 mesi validi alla data del servizio.
        /// </summary>
        private bool ServiziSupplementariValidi()
        {
            // A remote date whose year is 2000 or earlier is treated as not obtained, and the
            // services count as invalid.
            if (General.DataInRemoto.Year <= 2000)
                return false;
            // Valid while the subscription expiry is not before the remote date. Otherwise they
            // are valid while a trial date is set (year over 1000) and the trial start plus two
            // calendar months is not before that date. The boundary day counts because the test is
            // CompareTo >= 0.
            return General.DataScadenzaSottoscrizione.CompareTo(General.DataInRemoto) >= 0 ||
                   (General.DataProvaServizi.Year > 1000 && General.DataProvaServizi.AddMonths(2).CompareTo(General.DataInRemoto) >= 0);
        }

        /// <summary>
        /// La casella "Usa email di Weldetro" resta scelta solo con i servizi supplementari validi;
        /// altrimenti torna vuota e si apre la finestra di registrazione e sottoscrizione.
        /// </summary>
        private bool VerificaEmailWeldetro(CheckBox chkBox)
        {
            // Clearing the box raises its CheckedChanged again. That nested call finds the box
            // unchecked, returns true, and stores and saves the false flag; this outer call then
            // returns false.
            if (chkBox.Checked && !ServiziSupplementariValidi())
            {
                chkBox.Checked = false;
                // The registration dialog is not opened while settings are loading.
                if (!General.FlagCaricamentoDati)
                    registrazioneESottoscrizioneToolStripMenuItem_Click(null, null);
                return false;
            }
            // The suspension notice is shown only when the box stays selected.
            if (chkBox.Checked)
                MessaggioSospensioneEmailWeldetro();
            return true;
        }

        private void chkBoxEmailMicroPrjTimePeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (!VerificaEmailWeldetro(chkBoxEmailMicroPrjTimePeriod))
                return;
            General.FlagUsaEmaiWeldetroTimerIntervalli = chkBoxEmailMicroPrjTimePeriod.Checked;
            if (!General.FlagCaricamentoDati)
                SalvaDatiEmail();
        }

        private void chkBoxEmailMicropject_CheckedChanged(object sender, EventArgs e)
        {
            if (!VerificaEmailWeldetro(chkBoxEmailMicropject))
                return;
            General.FlagUsaEmailWeldetroTimerRilevamento = chkBoxEmailMicropject.Checked;
            if (!General.FlagCaricamentoDati)
                SalvaDatiEmail();
        }

        /// <summary>
        /// Con la connessione presente mostra l'area della sottoscrizione (pagina e informazioni di
        /// pagamento), con la connessione interrotta l'immagine d'errore.
        /// </summary>
        private void Sottoscrizione_o_Informa_Connessione_Interrotta(bool blConnessioneInterrotta)
        {
            // Exactly one of two sets is visible: the error picture and the logo, or the
            // subscription page and the support text.
            pctBoxErroreConnessione.Visible = blConnessioneInterrotta;
            webBrowserSottoscrizione.Visible = !blConnessioneInterrotta;
            rtbSupport.Visible = !blConnessioneInterrotta;
            pictureBoxLogo.Visible = blConnessioneInterrotta;
            if (!blConnessioneInterrotta)
                pctBoxInternetMissing.Visible = false;
        }

        private void registrazioneESottoscrizioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new dialog is created on every click.
            frmSottoscrizione = new FrmSottoscrizione();
            frmSottoscrizione.ShowDialog();
        }

        /// <summary>
        /// Con FlagIPClient registra sul servizio Weldetro l'IP, quando è cambiato.
        /// </summary>
        private void timerRilevamentoIPxClient_Tick(object sender, EventArgs e)
        {
            // _sIPClient starts unset, so the first valid IP after start is always registered.
            // After that, only changes are registered.
            if (!General.FlagIPClient)
                return;
            string sIP = AcquireIPAddress.GetExternalIP();
            if (sIP.Contains("error") || sIP == _sIPClient)
                return;
            _sIPClient = sIP;
            General.SalvaIPspedito_SulServer("IP " + sIP);
        }

        private string _sIPClient;
        #endregion

        #region menù ? e impostazioni
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // la voce "?" apre soltanto il suo menù: la finestra Info è la voce "Info su IP via Email"
        }

        private void descrizioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDescription.ShowDialog();
        }

        private void supportoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSupport.ShowDialog();
        }

        private void toolStripMenuLicenza_Click(object sender, EventArgs e)
        {
            frmLicenza.ShowDialog();
        }

        private void toolStripMenuContatto_Click(object sender, EventArgs e)
        {
            frmSupport.ShowDialog();
        }

        private void aiutoInLineaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDescription.ShowDialog();
        }

        private void controllaAggiornamentiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAggiornamento.ShowDialog();
        }

        private void ToolStripMenuItemOpzioni_Click(object sender, EventArgs e)
        {
            // After the options dialog closes, the client timer follows the updated settings. It
            // never runs at the startup-folder level.
            frmOpzioni.ShowDialog();
            if (General.FlagIPClient && General.FlagLivelloAvvio != General.LivelloAvvio.FolderStartUp)
                timerRilevamentoIPxClient.Start();
            else
                timerRilevamentoIPxClient.Stop();
        }

        private void configurazioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItemSistema_Click(object sender, EventArgs e)
        {
            new FrmSistema().ShowDialog();
        }
        #endregion

        #region display, screen saver e sessione
        private void TimerDisplayStatus_Tick(object sender, EventArgs e)
        {
            // senza processo avviato il lavoro resta fermo finché il display è spento
            if (Job.Process != null && Job.Process.HasExited)
                Job.Chiudi_Job_e_form();
        }

        private void TimerScreenSaver_Tick(object sender, EventArgs e)
        {
            // Screen savers run as processes named with .scr, so any such process marks the screen
            // saver as active.
            Job.FlagScreenSaver = Array.Exists(Process.GetProcesses(), p => p.ProcessName.EndsWith(".scr", StringComparison.OrdinalIgnoreCase));
        }

        private void timerSystemJob_Tick(object sender, EventArgs e)
        {
            // The working flag is true only while the job's process exists and has not exited.
            Job.FlagJobWorking = Job.Process != null && !Job.Process.HasExited;
        }

        private void timerUsersLogIn_Tick(object sender, EventArgs e)
        {
            // This is a one-shot timer: it lists the machine's users once and then stays off.
            timerUsersLogIn.Enabled = false;
            ComputerUsers.ListUsers(Environment.MachineName);
        }

        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            // sessione bloccata o scollegata: il lavoro si sospende come a display spento
            if (e.Reason == SessionSwitchReason.SessionLock || e.Reason == SessionSwitchReason.ConsoleDisconnect)
                Job.FlagScreenSuspend = !Job.FlagProcessStart;
            // Unlocking or reconnecting always clears the suspension, whatever FlagProcessStart
            // holds.
            if (e.Reason == SessionSwitchReason.SessionUnlock || e.Reason == SessionSwitchReason.ConsoleConnect)
                Job.FlagScreenSuspend = false;
        }
        #endregion

        #region pulsanti nascosti di debug
        private void btnDebug_Click(object sender, EventArgs e)
        {
            // The label shows the new state after the toggle.
            General.SwitchDebug = !General.SwitchDebug;
            btnDebug.Text = "Debug switched " + General.SwitchDebug;
        }

        private void btnScreenLock_Click(object sender, EventArgs e)
        {
            Job.FlagScreenSuspend = true;
        }

        private void btnCloseDisplayObj_Click(object sender, EventArgs e)
        {
            Job.Chiudi_Job_e_form();
        }

        private void btnStartWorkDbg_Click(object sender, EventArgs e)
        {
            Job.FlagScreenSuspend = false;
        }

        private void btnCloseBrwsDbg_Click(object sender, EventArgs e)
        {
            Job.CloseProcess();
        }

        private void btnCloseChrome_Click(object sender, EventArgs e)
        {
            Job.CloseProcess();
        }

        private void btnStartupFolder_Click(object sender, EventArgs e)
        {
            General.WriteLogFile(General.FlagLivelloAvvio.ToString());
        }

        private void btnProcStart_Click(object sender, EventArgs e)
        {
            Job.FlagProcessStart = !Job.FlagProcessStart;
        }

        private void btnAudioTest_Click(object sender, EventArgs e)
        {
            Global.AudioInternetMissingAlert();
        }

        private void btnCancellaCronologia_Click(object sender, EventArgs e)
        {
            // This reuses the File menu handler, so both the log file and the info box are
            // cleared.
            cancellaToolStripMenuItem_Click(sender, e);
        }

        private void btnReclam_Click(object sender, EventArgs e)
        {
            frmSupport.ShowDialog();
        }
        #endregion
    }
}
