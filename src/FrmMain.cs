/*
 * Finds out when the console display turns off, on or dims and turns each change into flags on
 * Job, and builds the notice about the suspended sender mailbox. It also sets the Italian and
 * English interface texts. Register subscribes HandlerCallback to Windows display-state
 * notifications through powrprof, and Unregister releases that subscription. Each notification
 * either suspends work when the display turns off or closes any open job process and releases work
 * when it turns on. Italiano fills the form's message strings and the shared texts on General, so
 * it must run before VerificaMessaggioSospensione builds its notice from those strings.
 * MessaggioSospensioneEmailWeldetro is the entry point that checks the chosen sender option before
 * the notice is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Net.Mail;
using System.Web;

using System.Security.Principal;
using System.Management;

using System.Diagnostics;

using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Diagnostics.Eventing.Reader;
using System.Net.NetworkInformation;

namespace IPviaEmail
{
    public partial class FrmMain : Form
    {
        private bool Switch_DBG = false;

        /// <summary>
        /// Public one-shot switch: when true, HandlerCallback drops exactly one display-state
        /// notification and clears the flag before touching any Job state, so the following
        /// notification is handled normally.
        /// </summary>
        public bool Flag_INTERDICTION_HandlerCallback = false;

        static Guid GUID_CONSOLE_DISPLAY_STATE = new Guid("6FE69556-704A-47A0-8F24-C28D936FDA47");
        delegate int DeviceNotifyCallbackRoutine(IntPtr context, int type, IntPtr setting);

        /// <summary>
        /// Pack = 4 matches the native layout in which Data follows DataLength directly. Data is
        /// only the first byte of a payload whose length is given by DataLength.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct POWERBROADCAST_SETTING
        {
            public Guid PowerSetting;
            public uint DataLength;
            public byte Data;
        }

        /// <summary>
        /// Native layout of the recipient passed to PowerSettingRegisterNotification in callback
        /// mode: a delegate Windows calls plus an opaque context pointer, in the field order the
        /// native side reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS
        {
            /// <summary>
            /// Marshalled as a function pointer; the delegate must stay reachable for as long as
            /// the registration lasts, which is why the struct lives in the _recipient field rather
            /// than in a local.
            /// </summary>
            public  DeviceNotifyCallbackRoutine Callback;
            /// <summary>
            /// Handed back to the callback as its first argument; Register sets it to zero and
            /// HandlerCallback never reads it.
            /// </summary>
            public IntPtr Context;
        }

        /// <summary>
        /// Subscribes to changes of the power setting named by the GUID; returns 0 on success and
        /// writes the registration handle through the last argument.
        /// </summary>
        [DllImport("powrprof.dll", SetLastError = true)]
        private static extern int PowerSettingRegisterNotification(
            ref Guid settingGuid,
            uint flags, ref DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS recipient,
            ref IntPtr registrationHandle);
        /// <summary>
        /// Ends a registration made by PowerSettingRegisterNotification; Unregister passes it the
        /// handle saved by Register.
        /// </summary>
        [DllImport("Powrprof.dll", SetLastError = true)]
        static extern int PowerSettingUnregisterNotification(IntPtr RegistrationHandle);

        /// <summary>
        /// Installs a font from a memory buffer for this process only; pcFonts receives how many
        /// fonts were added.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);


        /// <summary>
        /// Holds the callback delegate for the whole life of the registration, so the garbage
        /// collector cannot reclaim it while Windows may still call it.
        /// </summary>
        private DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS _recipient;
        /// <summary>
        /// Tells PowerSettingRegisterNotification that the recipient is a callback structure rather
        /// than a window or service handle.
        /// </summary>
        const int DEVICE_NOTIFY_CALLBACK = 2;
        /// <summary>
        /// Registration handle from a successful Register; zero means nothing is registered, which
        /// Unregister checks before making the native call.
        /// </summary>
        private IntPtr _handle;

        /// <summary>
        /// Subscribes HandlerCallback to console display-state changes. After this returns,
        /// notifications can arrive at any moment, so the Job flags they touch must already be
        /// usable. Pair it with Unregister, which acts only if this call succeeded.
        /// </summary>
        private void Register()
        {
             {
                _recipient = new DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS();
                _recipient.Callback = HandlerCallback;
                _recipient.Context = IntPtr.Zero;
                // Starts at zero; the native call writes the registration handle here.
                IntPtr registrationHandle = new IntPtr();

                // The GUID goes by ref because the import takes ref Guid, so it must be a field
                // rather than a constant.
                int result = PowerSettingRegisterNotification(
                    ref GUID_CONSOLE_DISPLAY_STATE,
                    DEVICE_NOTIFY_CALLBACK,
                    ref _recipient,
                    ref registrationHandle);
                // Zero means success, and only then is the handle saved; after a failure _handle
                // keeps its previous value.
                if (result == 0)
                {
                    // Success.
                    _handle = registrationHandle;
                    return;
                }
                else
                {// Error.
                    // A failure is only written to the console. No exception is thrown and no
                    // display notifications will arrive.
                    Console.WriteLine("Error: {0}", result);
                    return;
                }
            }
        }
        private void Unregister()
        {
            // Guarded so that a second Unregister, or one without a successful Register, makes no
            // native call.
            if (_handle != IntPtr.Zero)
            {
                PowerSettingUnregisterNotification(_handle);
                // Cleared so that a later Unregister does not pass a handle that has already been
                // released.
                _handle = IntPtr.Zero;
            }
        }
        /// <summary>
        /// Event type Windows passes when a subscribed power setting changes; any other event type
        /// skips all handling and returns 0.
        /// </summary>
        const int PBT_POWERSETTINGCHANGE = 0x8013;
        /// <summary>
        /// Called by Windows on each display-state change. It copies the POWERBROADCAST_SETTING
        /// header out of native memory and checks that it is the display-state setting. It then
        /// maps Data onto Job flags: 0 (off) suspends work only when no process is started; 1 (on)
        /// closes any open process and releases work; 2 (dimmed) and every other value release work
        /// and clear FlagScreenSaver.
        /// </summary>
        private int HandlerCallback(IntPtr context, int eventType, IntPtr setting)
        {
            // the context of this call back is a power settings notification

            if (eventType == PBT_POWERSETTINGCHANGE)
            {
                // setting points to memory owned by the system for the length of the call.
                // PtrToStructure copies the fixed header into a managed struct so its fields can
                // be read safely after that.
                object o = Marshal.PtrToStructure(setting, typeof(POWERBROADCAST_SETTING));


                // Guards the cast; PtrToStructure returns a boxed value of the requested struct
                // type.
                if (o is POWERBROADCAST_SETTING)
                {
                    POWERBROADCAST_SETTING s = (POWERBROADCAST_SETTING)o;
                    // is this the power setting we were expecting?
                    if (s.PowerSetting == GUID_CONSOLE_DISPLAY_STATE)
                    {
                        // One-shot suppression: clearing the flag here means only this single
                        // notification is ignored.
                        if (Flag_INTERDICTION_HandlerCallback)
                        {
                            Flag_INTERDICTION_HandlerCallback = false;
                            return 0;
                        }


                        // Data carries the new display state: 0 off, 1 on, 2 dimmed.
                        switch (s.Data)
                        {


                            case 0: //schermo spento
                                // Errors from Job are swallowed; if a Job call throws,
                                // FlagScreenSuspend keeps its previous value for this
                                // notification.
                                try
                                {
                                    // A started process is left running and work is not suspended.
                                    // For example, if the display turns off while FlagProcessStart
                                    // is true, FlagScreenSuspend stays as it was.
                                    if (!Job.FlagProcessStart)//non c'è nessun job
                                    {
                                        Job.FlagScreenSuspend = true;//SPEGNE IL WORK
                                    }

                                }
                                catch
                                {
                                    // Nothing is logged or shown.
                                }
                                break;
                            case 1: //schermo acceso o veglia
                                try
                                {
                                    // Either a live process or the black-screen flag counts as
                                    // something to close when the display comes back.
                                    if ((Job.Process != null || Job.FlagBlackScreen)) //c'è un processo aperto?
                                    {
                                        try
                                        {
                                            // Preferred path: one call closes the job and its
                                            // form. If it throws, the fallback below resets the
                                            // same state one piece at a time.
                                            Job.Chiudi_Job_e_form();//può accumularsi una certa ifferenz tra lo stato delle variabili e la sitiazione reale.
                                                                   //la hand è fumata ma in memoria resta true
                                        }
                                        catch
                                        {
                                            try
                                            {
                                                // The fallback clears each flag on its own so that
                                                // the next display-off event finds no process and
                                                // can suspend work again.
                                                Job.CloseProcess();
                                                Job.FlagProcessStart = false;
                                                Job.FlagBlackScreen = false;
                                                Job.NotificaWorkingON(0, 1);//azzera il belloncino di svegliato
                                                Job.FlagJobWorking = false;
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                catch { }
                                // Runs after the close attempt whether or not it succeeded,
                                // because the outer catch only swallows the error and does not
                                // return.
                                Job.FlagScreenSuspend = false;//SBLOCCA IL WORK
                                break;
                            case 2: //schermo attenuato
                                {
                                    // Dimmed counts as active: work resumes and the screen-saver
                                    // flag is cleared.
                                    Job.FlagScreenSuspend = false;//SBLOCCA IL WORK
                                    Job.FlagScreenSaver = false;
                                    break;
                                }
                            default: //altri stati
                                {
                                    // Unknown state values are treated like dimmed rather than
                                    // off, so an unexpected value never suspends work.
                                    Job.FlagScreenSuspend = false;//SBLOCCA IL WORK
                                    Job.FlagScreenSaver = false;
                                    break;
                                }

                        }
                        //switch

                    }

                }

            }
            return 0;// Notifications on Windows XP and later systems ignore the return value. 
        }


        #region "dicharazioni"

        private Font fontOCRExtended;
        private Font fontOCRExtendedSmall;
        private Font fontOCRExtendedBold;
        private Font fontOCRExtendedHighBold;
        private Font fontTW;

        private bool _SwitchDebug;

        private bool _FlagChiusuraPerDisinstallazione;
        private string _sDestinatario;
        private string _sMittente;
        private string _sSMTP;
        private string _sOggetto;
        private string _sContenuto;
        private string _sPW;
        private string _sIP;
        private bool _blFlagTermineProgrammaDaMenu;
        private bool _blIconNotify;


        /// <summary>
        /// Error texts and captions for save and field validation; they stay null until a language
        /// routine such as Italiano sets them.
        /// </summary>
        private string _sMessaggioErroreInSalvaConfigurazione;
        private string _sCaptionMsgBoxErroreInSalvaConfigurazione;
        private string _sCaptionMsgBoxErroreCampo;
        private string _sMessaggioErroreCompilazioneIndirizzoEmail;
        private string _sMessaggioErroreCompilazioneCampoPassword;
        private string _sMessaggioErroreCompilazioneCampoSMTP;
        private string _sInfoInvioEmail;
        private string _sInfoEmailInviata;
        //labels
        private string _sLabelEmailTo;
        /// <summary>
        /// Base caption texts for the field labels; Italiano keeps the bare text here and writes it
        /// into each label followed by dot padding.
        /// </summary>
        private string _sLabelEmailFrom;
        private string _sLabelPortaSMTP;
        private string _sLabelSMTP;
        private string _sLabelPassword;
        private string _sRichiestaPeriodoProva;
        private string _sCaptionRichiestaProva;
        //fine labels
        //strtinghe liberiam

        private string _sCaptionMsgSospensioneEmail;
        /// <summary>
        /// Pieces of the suspension notice that VerificaMessaggioSospensione joins together; a
        /// language routine must set them before the notice is built.
        /// </summary>
        private string _sMsgDataSospensioneMail;
        private string _sMsgSospensioneServizioMail;
        private string _sMsgSospensioneMailSettimanale;
        private string _sMsgSospensioneMailMensile;
        private string _sMsgSospensioneMailAnnuale;
        private string _sMsgServizioAlternativoMail;
        //fine stringhe liberi


        private bool _bVerificaCampi;
        private DateTime _dtTimeRange;
        private DateTime _dtCountDown;
        private DateTime _dtDetectIPCountUP;
        private DateTime _dtDetectIPTargetTime;
        private System.Windows.Forms.FormWindowState _windowsState;
        private FrmAbout frmAbout;
        private FrmSupport frmSupport;
        private FrmDescription frmDescription;
        private FrmOpzioni frmOpzioni;
        private FrmAggiornamento frmAggiornamento;
        private FrmSottoscrizione frmSottoscrizione;
        private FrmLicenza frmLicenza;
        private bool _FlagIPClient;

        private bool _FlagIPPublic;
        private bool _FlagPublicInWeldetroDomain;
        private bool _FlagErroreIP;
        //variabili senza stato
        private bool _blnStaticForExitProcedure;
        private bool _blnRdOnClick;

        private int _iGiorniTrascorsi;
        private int _iOreTrascorse;
        private int _iMinutiTrascorsi;
        private int _iSecondiTrascorsi;
        private bool _FlagRdRilevamentoOnCheckedChanged;
        private bool _FlagRiduciAreaContenuto;
        /// <summary>
        /// Send-button captions: sSendButton is the idle text and sSendingTextButton the
        /// in-progress text; Italiano sets both.
        /// </summary>
        private string sSendingTextButton;
        private string sSendButton;
        private bool _FlagAvvioWindows;
        private bool _FlagLoad;

        //controlli
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurazioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label lblEmailTo;
        private System.Windows.Forms.TextBox txtEmailTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.TextBox txtEmailFrom;
        private System.Windows.Forms.Label lblSMTP;
        private System.Windows.Forms.TextBox txtSMTP;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblObject;
        private System.Windows.Forms.TextBox txtIPObject;
        private System.Windows.Forms.TextBox txtObject;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.GroupBox grpBoxPeriodOnOff;
        private System.Windows.Forms.RadioButton rdOn;
        private System.Windows.Forms.RadioButton rdOff;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLanguage;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italianoToolStripMenuItem;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblTimeFormat;
        private System.Windows.Forms.MaskedTextBox mskTxtTime;
        private System.Windows.Forms.Timer timerCountDown;
        private System.Windows.Forms.ToolStripMenuItem supportoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem descrizioneToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkBoxEmailMicropject;
        private System.Windows.Forms.CheckBox chkBoxEmailMicroPrjTimePeriod;
        private System.Windows.Forms.GroupBox grpBoxChangeIpOnOff;
        private System.Windows.Forms.Label lblformattoOra;
        private System.Windows.Forms.MaskedTextBox mskTxtTimeRilevamento;
        private System.Windows.Forms.RadioButton rdRilevamentoOff;
        private System.Windows.Forms.RadioButton rdRilevamentoOn;
        private System.Windows.Forms.Label lblCountDownInvio;
        private System.Windows.Forms.Label lblCountDown;
        private System.Windows.Forms.Label lblCountDownRilevamentoIP;
        private System.Windows.Forms.Label lblRilevamentoIP;
        private System.Windows.Forms.Timer timerCountDownRilevamento;
        private System.Windows.Forms.CheckBox chkSSL;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEnd;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotify;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTermina;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInterfaccia;
        private System.Windows.Forms.Timer timerNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpzioni;
        private System.Windows.Forms.ToolStripMenuItem aiutoInLineaToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkBoxEmailMittenteCountdown;
        private System.Windows.Forms.CheckBox chkBoxMiaEmailMittente;
        private System.Windows.Forms.Label lblInviaAdIntervalli;
        private System.Windows.Forms.Label lblInviaAllaVariazione;
        private System.Windows.Forms.ToolTip toolTipMain;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach this timer.
        /// </summary>
        public System.Windows.Forms.Timer timerRilevamentoIPxClient;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.ToolStripMenuItem registrazioneESottoscrizioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuFlagItaliano;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuFlagEnglish;
        private System.Windows.Forms.RichTextBox rtbSupport;
        private System.Windows.Forms.PictureBox pctBoxErroreConnessione;
        private System.Windows.Forms.Label lblStella1;
        private System.Windows.Forms.Label lblStella2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuLicenza;
        private System.Windows.Forms.Button btnRiduciEspandi;
        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSistema;
        private System.Windows.Forms.Panel panelChkBoxInfo;
        private System.Windows.Forms.CheckBox chkAllegaSystemInfo;
        private System.Windows.Forms.Timer timerSendButton;
        private System.Windows.Forms.Label lblPortaSMTP;
        private System.Windows.Forms.MaskedTextBox mskTxtBxPorta;
        private System.Windows.Forms.Button btnReclam;
        private System.Windows.Forms.ToolStripMenuItem informazioniSuIPviaEmailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuContatto;
        private System.Windows.Forms.ToolStripMenuItem controllaAggiornamentiToolStripMenuItem;
        private System.Windows.Forms.WebBrowser webBrowserSottoscrizione;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mostraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancellaToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIconIPviaEmail;
        private System.Windows.Forms.Timer timerSystemJob;
        private System.Windows.Forms.Timer timerUsersLogIn;
        private System.Windows.Forms.Button btnCloseDisplayObj;
        private System.Windows.Forms.Button btnDebug;
        private System.Windows.Forms.PictureBox pctBoxInternetMissing;
        private System.Windows.Forms.Timer TimerScreenSaver;
        private System.Windows.Forms.Timer TimerDisplayStatus;
        private System.Windows.Forms.Button btnScreenLock;
        private System.Windows.Forms.Button btnStartWorkDbg;
        private System.Windows.Forms.Button btnCloseBrwsDbg;
        private System.Windows.Forms.Button btnCloseChrome;
        private System.Windows.Forms.Button btnStartupFolder;
        private System.Windows.Forms.Button btnProcStart;
        private System.Windows.Forms.Button btnAudioTest;
        private System.Windows.Forms.Button btnCancellaCronologia;
        //fine controlli

        
        
        #endregion "dicharazioni"

        private bool MessaggioSospensioneEmailWeldetro()
        {
            // Only the two checkboxes that pick the service's own sender mailbox lead to a check.
            // With both unchecked the mail goes through the user's own account, so no block
            // applies and false is returned without showing anything.
            if (this.chkBoxEmailMicroPrjTimePeriod.Checked || this.chkBoxEmailMicropject.Checked)
            {
                // true means a block level is active for that mailbox.
                return VerificaMessaggioSospensione();
            }
            return false;
        }

        /// <summary>
        /// Builds the suspension notice from the block level and stop date on General and shows it
        /// at most once per guard cycle. It returns true whenever any block is active.
        /// </summary>
        private bool VerificaMessaggioSospensione()
        {
            // Only level 10 means no block; every other value, including 0, goes on to build the
            // notice and returns true.
            if (General.LivelloBloccoMail == 10)//nessun blocco
            {
                return false;
            }

            // Keeps the default DateTime value unless one of the level branches below sets it.
            DateTime dtFineSospensione = new DateTime();
            string sMessaggio = this._sMsgSospensioneServizioMail;
            // Level 1 is a one-week block: a stop date on the 3rd of a month gives an end date on
            // the 10th.
            if (General.LivelloBloccoMail == 1)
            {
                sMessaggio += this._sMsgSospensioneMailSettimanale;
                dtFineSospensione = General.dtDataStopMail.AddDays(7);
            }
            // Level 2 is a one-month block. AddMonths clamps to the last day of the month, so a
            // stop on the 31st before a 30-day month ends on the 30th.
            if (General.LivelloBloccoMail == 2)
            {
                sMessaggio += this._sMsgSospensioneMailMensile;
                dtFineSospensione = General.dtDataStopMail.AddMonths(1);
            }
            // Every level above 2 except 10 is treated as the yearly block and adds twelve months.
            if (General.LivelloBloccoMail > 2)
            {
                sMessaggio += this._sMsgSospensioneMailAnnuale;
                dtFineSospensione = General.dtDataStopMail.AddMonths(12);
            }
            // The end date is formatted with the current culture's default DateTime format.
            sMessaggio += this._sMsgDataSospensioneMail + dtFineSospensione.ToString() + "\n\r";
            sMessaggio += this._sMsgServizioAlternativoMail;

            DialogResult risposta = DialogResult.None;
            // The guard flag is set before the modal box opens. A second call while the box is
            // still showing, for example from a timer tick, therefore skips the box instead of
            // stacking another one.
            if (!General.FlagMessaggioSospensioneMailWeldetro)
            {
                General.FlagMessaggioSospensioneMailWeldetro = true;
                risposta = MessageBox.Show(sMessaggio, this._sCaptionMsgSospensioneEmail, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Closing an OK-only box gives OK, which re-arms the guard so the notice can appear on
            // the next check. When the box was skipped, risposta stays None and the guard stays
            // set.
            if (risposta == DialogResult.OK)
            {
                General.FlagMessaggioSospensioneMailWeldetro = false;
            }
            else
            {
                General.FlagMessaggioSospensioneMailWeldetro = true;
            }
            // Returns true for every block level, whether or not the box was shown.
            return true;
        }

        /// <summary>
        /// Sets the Italian tooltip on each main control. ToolTipInglese sets the same controls in
        /// English, and each SetToolTip call replaces the control's earlier text.
        /// </summary>
        private void ToolTipItaliano()
        {
            //**menù principale***********************************************
            //
            //tool tip itailano

            this.toolTipMain.SetToolTip(this.mskTxtBxPorta, "La porta di ascolto del sevizio di recapito email SMTP SSL è generalmente la 587, senza SSL la 25.\nNel caso si abbiano dei problemi nell'invio delle email, accertarsi del numero di porta tramite le indicazioni fornite dal vostro provider di posta elettronica.");

            //**menù principale***********************************************
            //**service******************************************************

            this.toolTipMain.SetToolTip(this.rdOn, "Avvia il processo di invio delle e-mail con oggetto l'IP dinamico del sistema.");
            this.toolTipMain.SetToolTip(this.rdOff, "Termina il processo di invio delle e-mail.");
            this.toolTipMain.SetToolTip(this.rdRilevamentoOn, "Avvia il processo di invio delle e-mail con oggetto l'IP del sistema.");
            this.toolTipMain.SetToolTip(this.rdRilevamentoOff, "Termina il processo di invio delle e-mail.");

            this.toolTipMain.SetToolTip(this.btnSend, "Invia ora una e-mail con oggetto l'IP del sistema.");
            this.toolTipMain.SetToolTip(this.lblInviaAdIntervalli, "Imposta un intervallo di tempo regolare per l'invio della email conl'IP dinamico del sistema.");
            this.toolTipMain.SetToolTip(this.lblInviaAllaVariazione, "Imposta l'intervallo di tempo per determinare l'IP dinamico.");
            this.toolTipMain.SetToolTip(this.mskTxtTimeRilevamento, "Digitare in ore e minuti per determinare quando rilevare l'IP dinamico.");
            this.toolTipMain.SetToolTip(this.mskTxtTime, "Digitare in ore e minuti per impostare l'intervallo di tempo periodico per l'invio delle e-mail.");

            string s1 = "Utilizza la vostra email personale coi parametri da voi indicati come email mittente per l'invio del vostro IP dinamico.";
            this.toolTipMain.SetToolTip(this.chkBoxMiaEmailMittente, s1);
            this.toolTipMain.SetToolTip(this.chkBoxEmailMittenteCountdown, s1);
            // Global.NewRow splits the tooltip into lines, and the same text is shared by both
            // sender checkboxes.
            s1 = "Usa un indirizzo email, specifico di Weldetro, come mittente per l'invio dell'IP dinamico." + Global.NewRow + "L'asrterisco rosso indica che questa opzione è un servizio supplementare e che si può usare per 2 mesi in prova.";
            this.toolTipMain.SetToolTip(this.chkBoxEmailMicropject, s1);
            this.toolTipMain.SetToolTip(this.chkBoxEmailMicroPrjTimePeriod, s1);
            this.toolTipMain.SetToolTip(this.lblCountDownInvio, "Formato gg.hh:mm:ss");
            this.toolTipMain.SetToolTip(this.lblCountDownRilevamentoIP, "Formato gg.hh:mm:ss");
            this.toolTipMain.SetToolTip(this.btnRiduciEspandi, "Riduce/espande l'area di testo del contenuto dell'email.");
            this.toolTipMain.SetToolTip(this.chkAllegaSystemInfo, "Inserisce all'interno del contenuto della email le informazioni del sistema\nselezionate attraverso la finestra 'Informazioni del sistema' visibile\nmediante la voce 'Sistema' del menù 'Impostazioni'.");
            // The ten-address limit is only stated in this text; nothing in this method enforces
            // it.
            this.toolTipMain.SetToolTip(this.txtEmailTo, "E' possibile inserire uno o più indirizzi email fino a un massimo di 10 a cui inviare l'indirizzo IP.");

            this.toolTipMain.SetToolTip(this.pctBoxInternetMissing, "Connessione internet assente, verificare la connessione di rete del sistema." + Global.NewRow + "Verrà fatto un nuovo tantivo di connessione alla prossima richeista di invio di notifica " + Global.NewRow + "dell'IP per email o di registrazione dell'IP sull server Weldetro per la visualizzazione " + Global.NewRow + "tramite IP via Email Client e/o gli altri canali preposti.");

            //fine tool tip
        }
        /// <summary>
        /// Switches the form to Italian. It marks the Italian flag item, sets tooltips, menu texts
        /// and captions, and rebuilds the security footer of the mail body. It also refreshes the
        /// placeholder addresses, fills the strings used by validation and the suspension notice,
        /// and sets the web error texts on General. An exception stops at the failing step and
        /// shows a message box, leaving earlier changes in place.
        /// </summary>
        private void Italiano()
        {
            try
            {

                ToolStripMenuFlagItaliano.Visible = true;
                ToolStripMenuFlagEnglish.Visible = true;
                // The darker shade marks Italian as the active language; the lighter shade marks
                // the inactive English flag.
                ToolStripMenuFlagItaliano.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                ToolStripMenuFlagEnglish.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
                ToolTipItaliano();
                this.toolStripMenuItemTermina.Text = "Esci";
                this.toolStripMenuItemEnd.Text = "Esci";
                this.ToolStripMenuItemOpzioni.Text = "Opzioni";
                this.ToolStripMenuItemSistema.Text = "Sistema";
                this.aiutoInLineaToolStripMenuItem.Text = "Aiuto online";
                //testi
                this._sbContenutoSicurezzaInfoIPviaEmail.Clear();
                // The builder is cleared just before this, so repeated language switches do not
                // stack footers; the standard security part comes first, then the Italian notice.
                this._sbContenutoSicurezzaInfoIPviaEmail.AppendLine(this._sbContenutoEmailStandardSicurezza.ToString());
                // The separator uses HTML br tags, so it breaks the line only where the body is
                // rendered as HTML.
                this._sbContenutoSicurezzaInfoIPviaEmail.AppendLine("<br />------------------------------------------<br />");
                this._sbContenutoSicurezzaInfoIPviaEmail.AppendLine("Servizio e-mail del programma IP via Email.");
                this._sbContenutoSicurezzaInfoIPviaEmail.AppendLine("Se questa e-mail ha contenuto di carattere offensivo o viola");
                this._sbContenutoSicurezzaInfoIPviaEmail.Append("la vostra privacy, per interrompere l'invio delle e-mail da parte");
                this._sbContenutoSicurezzaInfoIPviaEmail.Append("del mittente è sufficiente cliccare nel link sottostante");
                this._sbContenutoSicurezzaInfoIPviaEmail.Append(" oppure copiare e incollare l'indirizzo http nel proprio browser ");
                this._sbContenutoSicurezzaInfoIPviaEmail.Append("e premere invio.");

                this._sMessaggioErroreInSalvaConfigurazione = "Si è verificato un errore nella fase di salvataggio dei dati. ";
                this._sCaptionMsgBoxErroreInSalvaConfigurazione = "Errore in void Salva()";

                this._sCaptionMsgBoxErroreCampo = "Attenzione";
                this._sMessaggioErroreCompilazioneIndirizzoEmail = "Indicare un indirizzo e-mail corretto nel campo";
                this._sMessaggioErroreCompilazioneCampoPassword = "Indicare una password nel campo";
                this._sMessaggioErroreCompilazioneCampoSMTP = "Indicare un indirizzo SMTP corretto del provider per l'invio dell'e-mail nel campo";
                // Window title built from the application name and version on General plus an
                // edition tag.
                this.Text = General.NomeApplicazione + " " + General.VersioneApplicazione + " Freemium";

                this._sLabelEmailTo = "Indirizzo email destinatario";
                // The bare text stays in _sLabelEmailTo, and the label shows it followed by dot
                // padding.
                this.lblEmailTo.Text = this._sLabelEmailTo + ": ..........";
                this._sLabelEmailFrom = "Indirizzo email mittente";
                this.lblFrom.Text = this._sLabelEmailFrom + ": ..............";
                this._sLabelSMTP = "SMTP";
                this.lblSMTP.Text = this._sLabelSMTP + ": ..................................";
                this._sLabelPortaSMTP = "Porta SMTP:";
                this.lblPortaSMTP.Text = this._sLabelPortaSMTP + " .....";
                this._sLabelPassword = "Password";
                this.lblPassword.Text = this._sLabelPassword + ": ...";
                this.lblObject.Text = "Oggetto: ........";
                this.lblContent.Text = "Contenuto: ......";
                this.lblInviaAllaVariazione.Text = "Invio IP a ogni variazione";
                this.lblInviaAdIntervalli.Text = "Invio IP a intervalli di tempo";
                // If the box still shows the previous placeholder (both sides trimmed), it is
                // replaced with the Italian one; an address the user typed is left alone. Both
                // branches update the stored default, so the next switch compares against the
                // Italian placeholder.
                if (this._sDefaultDestinatario.Trim() == this.txtEmailTo.Text.Trim())
                {
                    this._sDefaultDestinatario = " nome@destinatario.org";
                    this.txtEmailTo.Text = this._sDefaultDestinatario;
                }
                else
                {
                    this._sDefaultDestinatario = " nome@destinatario.org";
                }
                // Same placeholder rule for the sender address: replace it only while the box
                // still shows the old default.
                if (this._sDefaultMittente.Trim() == this.txtEmailFrom.Text.Trim())
                {
                    this._sDefaultMittente = " nome@mittente.org";
                    this.txtEmailFrom.Text = this._sDefaultMittente;
                }
                else
                {
                    this._sDefaultMittente = " nome@mittente.org";
                }

                // VerificaMessaggioSospensione joins these in order: service text, the reason for
                // the block length, the end-date prefix with the date, then the note about other
                // services.
                this._sMsgSospensioneServizioMail = "IP via Email ha sospeso il servizio di invio delle e-mail tramite la casella di posta elettronica di Weldetro ";
                this._sMsgSospensioneMailSettimanale = "per una settimana a causa di una segnalazione di violazione della privacy da parte di un destinatario di una e-mail.\n\r";
                this._sMsgSospensioneMailMensile = "per un mese a causa di una seconda segnalazione di violazione della privacy da parte di un destinatario di una e-mail.\n\r";
                this._sMsgSospensioneMailAnnuale = "per un anno a causa di una terza segnalazione di violazione della privacy da parte di un destinatario di una e-mail.\n\r";
                this._sMsgDataSospensioneMail = "L'uso della e-mail di Weldetro è sospeso fino al ";
                this._sMsgServizioAlternativoMail = "E' possibile comunque reperire l'IP dinamico del sistema continuando ad utilizzare gli altri servizi forniti da IP via Email.";
                this._sCaptionMsgSospensioneEmail = "Attenzione";
                // These texts are stored on General rather than on the form, so any code that
                // reads them there also follows the language switch.
                General.MessaggioErroreLetturaPaginaWebIP = "Pagina web per il rilevamento IP non raggiungibile\n\roppure computer non connesso alla rete.";
                General.TitoloMessaggioErrorePaginaWebIP = "Attenzione";
                General.MessaggioErrorePaginaWebIPviaEmailClient = "Server Weldetro non raggiungibile.\n\rAccertarsi che il computer sia connesso alla rete\n\roppure riprovare più tardi.";
                General.TitoloMessaggioErrorePaginaWebIPviaEmailClient = "Attenzione";
                this.lblRilevamentoIP.Text = "Rileva IP tra ";
                // Called after the caption is set, so it works with the Italian text rather than
                // the previous one.
                Global.PosizionaLabelContigue(ref this.lblRilevamentoIP, ref this.lblCountDownRilevamentoIP);
                this.lblCountDown.Text = "Invio IP tra ";
                Global.PosizionaLabelContigue(ref this.lblCountDown, ref this.lblCountDownInvio);
                this.lblformattoOra.Text = "Minuti";
                this.lblTimeFormat.Text = "(hh:mm)";
                this.chkBoxMiaEmailMittente.Text = "Usa la mia email mittente";
                this.chkBoxEmailMittenteCountdown.Text = "Usa la mia email mittente";
                this.chkBoxEmailMicropject.Text = "Usa email di Weldetro";
                // Called after the checkbox text changes, so it works with the new Italian
                // wording.
                Global.PosizionaChkBoxLabelContigue(ref this.chkBoxEmailMicropject, ref this.lblStella1);
                this.chkBoxEmailMicroPrjTimePeriod.Text = "Usa email di Weldetro";
                Global.PosizionaChkBoxLabelContigue(ref this.chkBoxEmailMicroPrjTimePeriod, ref this.lblStella2);
                // Trial-offer text and caption for the options marked with the red asterisk; kept
                // in fields for the trial prompt.
                this._sRichiestaPeriodoProva = "Il servizio contrassegnato dall'asterisco rosso fa parte dei servizi supplementari. Tali servizi vengono attivati con una sottoscrizione annuale." + Global.NewRow + Global.NewRow + "Puoi iniziare ad usare già ora questo servizio per un periodo di prova di 2 mesi." + Global.NewRow + "(Le notifiche dell’IP tramite l’uso delle proprie email personali resta comunque sempre free.)";
                this._sCaptionRichiestaProva = "IP via Email";

                // The idle caption is applied now; the in-progress caption is only stored.
                this.sSendButton = "Rileva IP e invia adesso";
                this.btnSend.Text = this.sSendButton;
                this.sSendingTextButton = "Spedizione in corso...";
                this._sInfoInvioEmail = "Invio email...";
                this._sInfoEmailInviata = "email con IP inviata con successo.";
                //
                //ToolStripMenuItem etichette
                this.configurazioneToolStripMenuItem.Text = "Impostazioni";
                this.toolStripMenuItemLanguage.Text = "Lingua";
                this.mostraToolStripMenuItem.Text = "Mostra";
                this.cancellaToolStripMenuItem.Text = "Cancella";
                this.informazioniSuIPviaEmailToolStripMenuItem.Text = "Info su " + General.NomeApplicazione;
                this.supportoToolStripMenuItem.Text = "Links di supporto";
                this.descrizioneToolStripMenuItem.Text = "Descrizione";
                this.toolStripMenuLicenza.Text = "Licenza d'uso e informativa sulla privacy";
                this.registrazioneESottoscrizioneToolStripMenuItem.Text = "Registrazione e Sottoscrizione";
                this.toolStripMenuContatto.Text = "Contatto";
                this.controllaAggiornamentiToolStripMenuItem.Text = "Controlla aggiornamenti";


                //***********Rich text di tipo RTF per il supporto*****************
                string sRtfString = global::IPviaEmail.Properties.Resources.info_pagamento;
                // The Rtf setter parses the resource as RTF, and any exception it raises ends in
                // the catch below.
                this.rtbSupport.Rtf = sRtfString;
                //***********Rich text di tipo RTF per il supporto*****************
                this.chkAllegaSystemInfo.Text = "Inserire info" + Global.NewRow + "sul sistema";
                // The it-IT culture controls the culture-dependent mask characters, such as
                // separators, in mskTxtTime only; mskTxtTimeRilevamento keeps its own culture.
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("it-IT");
                // Mono's MaskedTextBox clears its text when Culture is set; .NET keeps it.
                string sTempo = mskTxtTime.Text;
                this.mskTxtTime.Culture = ci;
                mskTxtTime.Text = sTempo;
            }

            catch (Exception Ex)
            {
                // Reports the first failure with the method name as caption; settings applied
                // before it remain.
                MessageBox.Show(Ex.Message, "Errore in void Italiano()");
            }
        }
        /// <summary>
        /// English counterpart of ToolTipItaliano for the same controls; SetToolTip replaces any
        /// earlier text, so the last call for each control wins.
        /// </summary>
        private void ToolTipInglese()
        {
            this.toolTipMain.SetToolTip(this.mskTxtBxPorta, "The listening port of the SMTP SSL email delivery service is generally 587,without SSL 25.\nIn case you have problems sending emails, check the port number using the information provided by your email provider.");
            //****************************************************************
            //**menù principale***********************************************
            //**service******************************************************

            this.toolTipMain.SetToolTip(this.rdRilevamentoOn, "Start the process of sending e-mail with the subject the dynamic IP of the system.");
            this.toolTipMain.SetToolTip(this.rdRilevamentoOff, "Ends the process of sending e-mail.");
            this.toolTipMain.SetToolTip(this.rdOn, "Start the process of sending e-mail with the IP system.");
            this.toolTipMain.SetToolTip(this.rdOff, "Finish the process of sending e-mail.");

            this.toolTipMain.SetToolTip(this.btnSend, "Send an email now with the IP of system.");

            this.toolTipMain.SetToolTip(this.mskTxtTime, "Type in hours and minutes to set the periodic time interval to send e-mails.");
            // mskTxtTimeRilevamento gets a second tooltip a few calls later, which replaces this
            // one.
            this.toolTipMain.SetToolTip(this.mskTxtTimeRilevamento, "Sets the interval of time to determine the dynamic IP.");
            this.toolTipMain.SetToolTip(this.lblInviaAdIntervalli, "Sets a regular time interval to send the email with the dynamic IP of the system.");
            this.toolTipMain.SetToolTip(this.lblInviaAllaVariazione, " Sets the interval of time to determine the dynamic IP.");
            this.toolTipMain.SetToolTip(this.mskTxtTimeRilevamento, "Type in hours and minutes to set the time interval to detect  the dynamic IP.");

            string s1 = "Use your personal email with the parameters given by you as an email sender for sending your dynamic IP.";
            this.toolTipMain.SetToolTip(this.chkBoxMiaEmailMittente, s1);
            this.toolTipMain.SetToolTip(this.chkBoxEmailMittenteCountdown, s1);
            s1 = "It uses an Weldetro address email specific as the sender for sending the Dynamic IP to send the dynamic IP to your email." + Global.NewRow + "The red asrterisk indicates that this option is an additional service and it can be used for a 2-month trial.";
            this.toolTipMain.SetToolTip(this.chkBoxEmailMicropject, s1);
            this.toolTipMain.SetToolTip(this.chkBoxEmailMicroPrjTimePeriod, s1);
            this.toolTipMain.SetToolTip(this.lblCountDownInvio, "Format gg.hh:mm:ss");
            this.toolTipMain.SetToolTip(this.lblCountDownRilevamentoIP, "Format gg.hh:mm:ss");
            this.toolTipMain.SetToolTip(this.btnRiduciEspandi, " Reduces/expands the text area of the of the email content.");
            this.toolTipMain.SetToolTip(this.chkAllegaSystemInfo, "It insert into the content of the email the system information\nselected by the window 'Get System Information' which can be\ndisplayed through the entry 'System' in the menu 'Settings'.");
            // As in the Italian text, the ten-address limit is only stated here, not enforced.
            this.toolTipMain.SetToolTip(this.txtEmailTo, "It is possible to enter one or more email addresses up to a maximum of 10 to which the IP address is to be sent. ");

            this.toolTipMain.SetToolTip(this.pctBoxInternetMissing, "No internet connection, check the system network connection." + Global.NewRow + "A new connection will be try at the next request to send the IP notification " + Global.NewRow + "by email or to register the IP on the Weldetro server for viewing it by " + Global.NewRow + "'IP via Email Client' program and/or the other channels provided.");
        }
    }
}
