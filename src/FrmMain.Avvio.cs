/*
 * Holds part of the main tray window: it localises the interface into English, loads the window at
 * startup, builds a URL for the subscription page and gathers the system details that can go into
 * an e-mail. At load, fonts are read from embedded resources and the six detail combo boxes are
 * built. Items the user picked earlier are marked with a highlight colour, and
 * RaccoltaInformazioniSistema later reads that colour to decide what to include. The language
 * routine runs twice during load, before and after the saved configuration is read, so the
 * placeholder addresses and texts match the loaded state. Much of the shared state lives in static
 * General and Global members.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Net.Mail;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Data.SQLite;
using System.Web; 

namespace IPviaEmail
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Sets every visible string, message text and placeholder address to English. Load calls
        /// it once before and once after the configuration is read.
        /// </summary>
        private void Inglese()
        {
            // Any exception shows a message box and ends the method, so controls after the failing
            // line keep their previous text.
            try
            {
                // Both flag items are shown, and the English one gets the darker background to
                // mark it as the active language.
                ToolStripMenuFlagItaliano.Visible = true;
                ToolStripMenuFlagEnglish.Visible = true;
                ToolStripMenuFlagItaliano.BackColor = Color.FromArgb(247, 247, 247);
                ToolStripMenuFlagEnglish.BackColor = Color.FromArgb(224, 224, 224);

                ToolTipInglese();
                
                // menù contestuali
                toolStripMenuItemTermina.Text = "Exit";
                toolStripMenuItemEnd.Text = "Exit";
                ToolStripMenuItemOpzioni.Text = "Options";
                ToolStripMenuItemSistema.Text = "System";
                aiutoInLineaToolStripMenuItem.Text = "Help online";

                // Replaces the security content with the standard footer text built in Load, so
                // repeated calls do not stack footers. This relies on Load having filled
                // _sbContenutoEmailStandardSicurezza before the language routine runs.
                _sbContenutoSicurezzaInfoIPviaEmail.Clear();
                _sbContenutoSicurezzaInfoIPviaEmail.AppendLine(_sbContenutoEmailStandardSicurezza.ToString());

                this.Text = General.NomeApplicazione + " " + General.VersioneApplicazione + " Freemium";

                _sMessaggioErroreInSalvaConfigurazione = "There was an error during data storage.";
                _sCaptionMsgBoxErroreInSalvaConfigurazione = "Error in void Salva()";

                _sCaptionMsgBoxErroreCampo = "Warning";
                _sMessaggioErroreCompilazioneIndirizzoEmail = "Specify an e-mail correctly in the field";
                _sMessaggioErroreCompilazioneCampoPassword = "Enter a password in the field";
                _sMessaggioErroreCompilazioneCampoSMTP = "Specify a correct SMTP address of the provider to send e-mail into field";
                _sLabelEmailTo = "Email to";
                // frmMain
                lblEmailTo.Text = _sLabelEmailTo + ": ..............................";
                _sLabelEmailFrom = "Email from";
                lblFrom.Text = _sLabelEmailFrom + ": ............................";
                _sLabelSMTP = "SMTP";
                lblSMTP.Text = _sLabelSMTP + ": ..................................";
                _sLabelPortaSMTP = "SMTP Port:";
                lblPortaSMTP.Text = _sLabelPortaSMTP + " ......";
                _sLabelPassword = "Password";
                lblPassword.Text = _sLabelPassword + ": ...";
                lblObject.Text = "Object: .........";
                lblContent.Text = "Content: ........";
                lblInviaAllaVariazione.Text = "Send IP when it change";
                lblInviaAdIntervalli.Text = "Send IP every time period";
                lblCountDown.Text = "";

                // The text box gets the placeholder only while it still holds the old default,
                // compared after trimming. On the first call both sides are empty, since Load
                // clears the box, so the placeholder goes in. On the second call a saved address
                // loaded from the configuration differs from the placeholder and is kept.
                if (_sDefaultDestinatario.Trim() == txtEmailTo.Text.Trim())
                {
                    // The placeholder keeps a leading space. Both sides are trimmed before
                    // comparing, so the space never stops a match.
                    _sDefaultDestinatario = " name@recipient.org"; // format lowercase
                    txtEmailTo.Text = _sDefaultDestinatario;
                }
                else
                {
                    _sDefaultDestinatario = " name@recipient.org"; // format lowercase
                }
                // Uses the same rule for the sender box: only an unchanged default is replaced
                // with the English placeholder.
                if (_sDefaultMittente.Trim() == txtEmailFrom.Text.Trim())
                {
                    _sDefaultMittente = " name@sender.org"; // format lowercase
                    txtEmailFrom.Text = _sDefaultMittente;
                }
                else
                {
                    _sDefaultMittente = " name@sender.org"; // format lowercase
                }

                // Weldetro esaurimento mail / account sospeso
                _sCaptionMsgSospensioneEmail = "Warning";
                // These messages are stored in static General fields, so other classes that report
                // web or server errors show them in the chosen language.
                General.MessaggioErroreLetturaPaginaWebIP = "Web page for tracking IP is not reachable or computer not connected to the network. ";
                General.TitoloMessaggioErrorePaginaWebIP = "Warning";
                General.MessaggioErrorePaginaWebIPviaEmailClient = "Weldetro server is unreachable.\n\rMake sure that your computer is connected to the network\n\ror try again later.";
                General.TitoloMessaggioErrorePaginaWebIPviaEmailClient = "Warning";

                _sMsgSospensioneServizioMail = "IP via Email has had to suspended the serviceof sending e-mails via the mail box of Weldetro ";
                _sMsgSospensioneMailSettimanale = "for a week due to a report of a violation of privacy by a recipient of an e-mail.\n\r";
                _sMsgSospensioneMailMensile = "for a month due to a report of a violation of privacy by a recipient of an e-mail.\n\r";
                _sMsgSospensioneMailAnnuale = "for a year due to a report of a violation of privacy by a recipient of an e-mail.\n\r";
                _sMsgDataSospensioneMail = "The use of e-mail Weldetro is suspended until ";
                _sMsgServizioAlternativoMail = "You can still find the dynamic IP of system by continuing to use the other services provided by IP via Email.";
                _sCaptionMsgSospensioneEmail = "Warning";

                lblformattoOra.Text = "Minutes";
                lblTimeFormat.Text = "(hh:mm)";
                chkBoxMiaEmailMittente.Text = "Use my email sender";
                chkBoxEmailMittenteCountdown.Text = "Use my email sender";
                chkBoxEmailMicropject.Text = "Send email by Weldetro";
                chkBoxEmailMicroPrjTimePeriod.Text = "Send email by Weldetro";
                // Runs after the checkbox text changes, so the helper receives the control and its
                // neighbouring label with the new English text in place.
                Global.PosizionaChkBoxLabelContigue(ref chkBoxEmailMicroPrjTimePeriod, ref lblStella2);
                Global.PosizionaChkBoxLabelContigue(ref chkBoxEmailMicropject, ref lblStella1);

                // Global.NewRow breaks the trial offer into paragraphs for the message box that
                // shows it.
                _sRichiestaPeriodoProva = "The service just requested is part of the additional services of IP via Email. " + 
                                             "These services are activated with an annual subscription." +
                                             Global.NewRow + Global.NewRow + "Do you want to start using this services with 2 month trial period ?" + Global.NewRow +
                                             "(IP notifications through the use of your personal emails are always free.)";
                _sCaptionRichiestaProva = "Attention to";

                lblRilevamentoIP.Text = "IP detection in ";
                // Each label pair is repositioned after its first label gets new text, so the
                // countdown label stays next to it.
                Global.PosizionaLabelContigue(ref lblRilevamentoIP, ref lblCountDownRilevamentoIP);
                lblCountDown.Text = "Sending IP in ";
                Global.PosizionaLabelContigue(ref lblCountDown, ref lblCountDownInvio);

                // The idle caption is kept in sSendButton so it can be put back after
                // sSendingTextButton has been shown during a send.
                sSendButton = "Detect IP and Send Now";
                btnSend.Text = sSendButton;
                sSendingTextButton = "Sending in progress...";
                _sInfoInvioEmail = "Sending email...";
                _sInfoEmailInviata = "e-mail with IP sended - OK.";

                // Context Menu
                configurazioneToolStripMenuItem.Text = "Settings";
                toolStripMenuItemLanguage.Text = "Language";
                mostraToolStripMenuItem.Text = "View";
                cancellaToolStripMenuItem.Text = "Delete";
                informazioniSuIPviaEmailToolStripMenuItem.Text = "About IP via Email";

                supportoToolStripMenuItem.Text = "Support links";
                descrizioneToolStripMenuItem.Text = "Description";
                toolStripMenuLicenza.Text = "Licensing and Privacy Policy";
                registrazioneESottoscrizioneToolStripMenuItem.Text = "Registration and Subscription";
                toolStripMenuContatto.Text = "Contact";
                controllaAggiornamentiToolStripMenuItem.Text = "Check updates";
                // Loads the support panel from an embedded RTF resource instead of plain text.
                rtbSupport.Rtf = Properties.Resources.info_payment;


                chkAllegaSystemInfo.Text = "Insert system" + Global.NewRow + "information";


                // The masked time box uses US English culture, which decides how its mask
                // separators are shown and read.
                System.Globalization.CultureInfo cEN = new System.Globalization.CultureInfo("en-Us");
                // Mono's MaskedTextBox clears its text when Culture is set; .NET keeps it.
                string sTempo = mskTxtTime.Text;
                mskTxtTime.Culture = cEN;
                mskTxtTime.Text = sTempo;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Errore in void Inglese()");
            }
        }
        private IntPtr HandleBrowser = IntPtr.Zero;
        
        /// <summary>
        /// Kept as fields for the life of the form, because the Font objects built in Load use
        /// their Families[0] entries.
        /// </summary>
        private System.Drawing.Text.PrivateFontCollection fonts = new System.Drawing.Text.PrivateFontCollection(); 
        private System.Drawing.Text.PrivateFontCollection fontsTW = new System.Drawing.Text.PrivateFontCollection();
        private IntPtr fontPtr;
        private IntPtr fontPtrTW;

        private string _sDefaultDestinatario = string.Empty;
        private string _sDefaultMittente = string.Empty;
        /// <summary>
        /// The default SMTP placeholder also keeps a leading space, like the address placeholders.
        /// </summary>
        private string _sDefaultSMTP = " smtp.provider.org";

        private StringBuilder _sbContenutoSicurezzaInfoIPviaEmail = new StringBuilder();
        private StringBuilder _sbContenutoEmailStandardSicurezza = new StringBuilder();
        
        private string _sContenutoEmailStandardSicurezza = Global.NewLines(4) + @"==========================================" + Global.NewRow +
        "Email services program IP via Email." + Global.NewRow +
        "If this e-mail has offensive contents or violates your privacy and you want stop " +
        "sending e-mail from the sender you simply click on the link below or copy and paste " +
        "the http address into your browser and press enter." + Global.NewRow;

        /// <summary>
        /// Default sending interval and detection interval in minutes, held both as text and as
        /// numbers with the same values.
        /// </summary>
        private string _sMinuti = "60";
        private string _sMinuti_xRilevamento = "10";
        private int _iMinuti = 60;
        private int _iMinuti_xRilevamento = 10;

        public FrmMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Applies the fonts built in Load to the controls. It must run after the font fields are
        /// created, which Load does just before calling it.
        /// </summary>
        private void ImpostaFontControlli()
        {
            // The support text uses the second embedded family, while every other control here
            // uses the first.
            rtbSupport.Font = fontTW;
            lblEmailTo.Font = fontOCRExtended;
            lblFrom.Font = fontOCRExtended;
            lblSMTP.Font = fontOCRExtended;
            lblPortaSMTP.Font = fontOCRExtended;
            lblPassword.Font = fontOCRExtended;
            lblObject.Font = fontOCRExtended;
            lblContent.Font = fontOCRExtended;
            lblformattoOra.Font = fontOCRExtended;
            lblTimeFormat.Font = fontOCRExtended;
            lblRilevamentoIP.Font = fontOCRExtended;
            chkBoxEmailMicropject.Font = fontOCRExtended;
            chkBoxEmailMicroPrjTimePeriod.Font = fontOCRExtended;
            chkBoxEmailMittenteCountdown.Font = fontOCRExtended;
            chkBoxMiaEmailMittente.Font = fontOCRExtended;
            lblCountDown.Font = fontOCRExtended;
            lblCountDownInvio.Font = fontOCRExtended;
            lblCountDownRilevamentoIP.Font = fontOCRExtended;
            chkSSL.Font = fontOCRExtended;
            // The two section headings use the 9.75-point bold font, and the on/off radio buttons
            // use the 12-point bold one.
            lblInviaAdIntervalli.Font = fontOCRExtendedBold;
            lblInviaAllaVariazione.Font = fontOCRExtendedBold;
            rdOff.Font = fontOCRExtendedHighBold;
            rdOn.Font = fontOCRExtendedHighBold;
            rdRilevamentoOff.Font = fontOCRExtendedHighBold;
            rdRilevamentoOn.Font = fontOCRExtendedHighBold;
            txtInfo.Font = fontOCRExtendedSmall;
        }

        /// <summary>
        /// Startup sequence: register events, run the system job once, set up the tray icon, build
        /// the e-mail footer, and load the fonts. If the program is ending it stops there.
        /// Otherwise it sets up controls and language, reads the configuration, starts the timers
        /// and checks the tray icon. _FlagLoad stays true for the whole sequence so other handlers
        /// can tell a load is in progress.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            _FlagLoad = true;

            btnDebug.Text = "Debug switched " + General.SwitchDebug;

           // The session switch handler is subscribed on every load, and the system job tick is
           // invoked directly so its work happens now instead of after the first interval.
           SystemEvents.SessionSwitch += new SessionSwitchEventHandler(SystemEvents_SessionSwitch);

           timerSystemJob_Tick(null, null); // do for first time ...

           notifyIconIPviaEmail.Icon = Properties.Resources.CavalluccioStella32x32;
           notifyIconIPviaEmail.Text = "IP via Email";
           notifyIconIPviaEmail.ContextMenuStrip = contextMenuStripNotify;
           // The tray icon is shown only when the program was not launched from the startup
           // folder. That mode hides everything further down.
           if (General.FlagLivelloAvvio != General.LivelloAvvio.FolderStartUp)
               notifyIconIPviaEmail.Visible = true;
           notifyIconIPviaEmail.Icon = Properties.Resources.Cavalluccio32x32;
           //-------------------------------
           _sbContenutoEmailStandardSicurezza.AppendLine("");
           _sbContenutoEmailStandardSicurezza.AppendLine("");
           _sbContenutoEmailStandardSicurezza.AppendLine("");
           _sbContenutoEmailStandardSicurezza.AppendLine("<br />");          
           _sbContenutoEmailStandardSicurezza.AppendLine("==========================================<br />");
           _sbContenutoEmailStandardSicurezza.AppendLine("Email services program IP via Email.");
           _sbContenutoEmailStandardSicurezza.AppendLine("If this e-mail has offensive contents or violates your privacy and you want stop");
           _sbContenutoEmailStandardSicurezza.Append(" sending e-mail from the sender you simply click on the link below or copy and paste");
           _sbContenutoEmailStandardSicurezza.AppendLine(" the http address into your browser and press enter.");
           _sbContenutoEmailStandardSicurezza.AppendLine("");
           //---------------------------------
           byte[] fontData = Properties.Resources.OCRAEXT;
           // Copies the embedded font bytes into unmanaged memory. They are registered with the
           // GDI+ collection and with GDI through AddFontMemResourceEx; the GDI+ collection reads
           // the block while it lives, so the block is released in Dispose.
           fontPtr = Marshal.AllocCoTaskMem(fontData.Length);
           Marshal.Copy(fontData, 0, fontPtr, fontData.Length);
           // Receives from AddFontMemResourceEx the number of fonts it added.
           uint cFonts = 0;
           fonts.AddMemoryFont(fontPtr, fontData.Length);
           AddFontMemResourceEx(fontPtr, (uint)fontData.Length, IntPtr.Zero, ref cFonts);
           // Four fonts come from the first family: 12 pt regular, 9.75 pt regular, 9.75 pt bold
           // and 12 pt bold, used by ImpostaFontControlli.
           FontFamily famigliaOCR = FamigliaFont(fonts);
           fontOCRExtended = new Font(famigliaOCR, 12);
           fontOCRExtendedSmall = new Font(famigliaOCR, 9.75f);
           fontOCRExtendedBold = new Font(famigliaOCR, 9.75f, FontStyle.Bold);
           fontOCRExtendedHighBold = new Font(famigliaOCR, 12, FontStyle.Bold);

           // Repeats the same memory registration for the second embedded font, which is used at
           // 10 pt for the support text.
           byte[] fontDataTW = Properties.Resources.Tw_Cen_MT;
           fontPtrTW = Marshal.AllocCoTaskMem(fontDataTW.Length);
           Marshal.Copy(fontDataTW, 0, fontPtrTW, fontDataTW.Length);
           uint cFontsTW = 0;
           fontsTW.AddMemoryFont(fontPtrTW, fontDataTW.Length);
           AddFontMemResourceEx(fontPtrTW, (uint)fontDataTW.Length, IntPtr.Zero, ref cFontsTW);
           fontTW = new Font(FamigliaFont(fontsTW), 10);

           // When the program is ending, load stops here with only the tray icon and fonts set up.
           // The combo boxes stay unset, so RaccoltaInformazioniSistema must not run in this
           // state.
           if (General.FineProgramma)
           {
               _FlagLoad = false;
               return;
               
           }

           ImpostaFontControlli();
           // Both address boxes are cleared so the language routine sees them equal to the empty
           // defaults and fills in the placeholders.
           txtEmailFrom.Text = "";
           txtEmailTo.Text = "";

           //--- setta combobox hardware
           General.cmbxHardware = new ComboBoxCustom();
           General.InizializzaItemsComboHardware(General.colorItem);
           for (int i = 0; i < General.cmbxHardware.Items.Count; i++)
           {
               // The check is a plain substring test on the slash-separated list, so the item text
               // must match the saved segment exactly, including case.
               if (General.InfoSystemHardwareItems.Contains(((ComboBoxItem)(General.cmbxHardware.Items[i])).Text + "/"))
                   ((ComboBoxItem)(General.cmbxHardware.Items[i])).ForeColor = General.colorItemSelezionato;
           }
           //--- setta combobox system
           General.cmbxSystem = new ComboBoxCustom();
           General.InizializzaItemsComboSystem(General.colorItem);
           for (int i = 0; i < General.cmbxSystem.Items.Count; i++)
           {
               if (General.InfoSystemItems.Contains(((ComboBoxItem)(General.cmbxSystem.Items[i])).Text + "/"))
                   ((ComboBoxItem)(General.cmbxSystem.Items[i])).ForeColor = General.colorItemSelezionato;
           }
           //--- setta combobox data storage
           General.cmbxDataStorage = new ComboBoxCustom();
           General.InizializzaItemsComboDataStorage(General.colorItem);
           for (int i = 0; i < General.cmbxDataStorage.Items.Count; i++)
           {
               if (General.InfoSystemDataStorageItems.Contains(((ComboBoxItem)(General.cmbxDataStorage.Items[i])).Text + "/"))
                   ((ComboBoxItem)(General.cmbxDataStorage.Items[i])).ForeColor = General.colorItemSelezionato;
           }
           //--- setta combobox memory
           General.cmbxMemory = new ComboBoxCustom();
           General.InizializzaItemsComboMemory(General.colorItem);
           for (int i = 0; i < General.cmbxMemory.Items.Count; i++)
           {
               if (General.InfoSystemMemoryItems.Contains(((ComboBoxItem)(General.cmbxMemory.Items[i])).Text + "/"))
                   ((ComboBoxItem)(General.cmbxMemory.Items[i])).ForeColor = General.colorItemSelezionato;
           }
           //--- setta combobox network
           General.cmbxNetwork = new ComboBoxCustom();
           General.InizializzaItemsComboNetwork(General.colorItem);
           for (int i = 0; i < General.cmbxNetwork.Items.Count; i++)
           {
               if (General.InfoSystemNetworkItems.Contains(((ComboBoxItem)(General.cmbxNetwork.Items[i])).Text + "/"))
                   ((ComboBoxItem)(General.cmbxNetwork.Items[i])).ForeColor = General.colorItemSelezionato;
           }
           //--- setta combobox users account & security
           General.cmbxUsers = new ComboBoxCustom();
           General.InizializzaItemsComboUsers(General.colorItem);
           for (int i = 0; i < General.cmbxUsers.Items.Count; i++)
           {
               if (General.InfoSystemUsersItems.Contains(((ComboBoxItem)(General.cmbxUsers.Items[i])).Text + "/"))
                   ((ComboBoxItem)(General.cmbxUsers.Items[i])).ForeColor = General.colorItemSelezionato;
           }

           // Records the local start time. IdComputerCodificato adds the time elapsed since this
           // moment to the remote date to estimate the current time.
           General.DataOraAvvioLocale = DateTime.Now;

           notifyIconIPviaEmail.Text = General.NomeApplicazione;
           // The address comes from decrypting a resource. The password resource is only converted
           // from UTF-8 bytes to text here, with no decryption step.
           General.EmailWeldetro = General.DecriptaStringa(Properties.Resources.ip_notify_email);

           General.EmailWeldetroPwCriptata = System.Text.Encoding.UTF8.GetString(Properties.Resources.pw_email_weldetro, 0, Properties.Resources.pw_email_weldetro.Length);
           
           General.EmailWeldetroSMTP = "smtp.office365.com";
           // Sending through the program's own mailbox always uses SSL.
           General.EmailWeldetroSSL = true;
           General.PercorsoHtmlDownload = "http://www.ipnotify-downloads.example/ipviaemail/IPviaEmail-Download-For-WinXP.htm";
           General.PercorsoHtmlDownloadAlternativo = "http://www.ipnotify-mirror.example/ipviaemail/IPviaEmail-Download-For-WinXP.htm";

           _blIconNotify = true;
           _blFlagTermineProgrammaDaMenu = false;
           // The secondary forms are created once here and reused. frmOpzioni is created again
           // after the configuration is read.
           frmAbout = new FrmAbout();
           frmSupport = new FrmSupport();
           frmDescription = new FrmDescription();
           frmOpzioni = new FrmOpzioni();
           frmAggiornamento = new FrmAggiornamento();
           frmSottoscrizione = new FrmSottoscrizione();
           frmLicenza = new FrmLicenza();
           _bVerificaCampi = true;

           //-- gestione lingua

           if (Global.Lingua == Global.enLingua.Italiano)
               Italiano();
           else
               Inglese();

           //---- \ gestione lingua

           _sOggetto = General.NomeApplicazione + " " + General.VersioneApplicazione;
           txtObject.Text = _sOggetto;
           _sPW = string.Empty;
           _sSMTP = string.Empty;
           // The external IP is fetched synchronously during load, so a slow network delays the
           // window, and the result is shown in the subject line.
           _sIP = AcquireIPAddress.GetExternalIP();
           txtIPObject.Text = "IP " + _sIP;

           try
           {
               // The startup parameter "on" marks a first run, which later moves focus to the
               // recipient box.
               if (General.ParametroApplicazione == "on") 
                   General.PrimoAvvio = true;              

               // The saved settings are read only when the configuration file exists. Otherwise
               // the defaults and placeholders from the language routine stay.
               if (File.Exists(General.PathConfigurazione))
               {
                   CaricaDatiEmail();
                   if (General.EmailMinuti != null && General.EmailMinuti != string.Empty)
                   {
                       // Turns the stored minutes into hh:mm for the masked box. For example, 135
                       // gives 2 and 15, so "02:15", and 65 gives "01:05". Text that is not a
                       // number makes int.Parse throw, which the outer catch reports, skipping the
                       // rest of this block.
                       int minuti = int.Parse(General.EmailMinuti);
                       int quotomin = minuti / 60;
                       int resmin = minuti - (quotomin * 60);
                       string timemin;
                       if (quotomin < 10)
                           timemin = "0" + quotomin.ToString();
                       else
                           timemin = quotomin.ToString();
                       if (resmin < 10)
                           timemin = timemin + ":0" + resmin.ToString();
                       else
                           timemin = timemin + ":" + resmin.ToString();
                       mskTxtTime.Text = timemin;
                   }

                   // The detection interval is copied as stored, with no hh:mm conversion.
                   if (General.EmailMinuti_xRilevamento != null && General.EmailMinuti_xRilevamento != string.Empty)
                       mskTxtTimeRilevamento.Text = General.EmailMinuti_xRilevamento;
               }

               // The language is applied again now that saved addresses are in the text boxes, so
               // only boxes still holding the defaults receive placeholders.
               if (Global.Lingua == Global.enLingua.Italiano)
                   Italiano();
               else
                   Inglese();

               frmOpzioni = new FrmOpzioni();

               // The client detection timer starts only when that feature is enabled and the
               // program was not launched from the startup folder.
               if (General.FlagIPClient && General.FlagLivelloAvvio != General.LivelloAvvio.FolderStartUp)
                   timerRilevamentoIPxClient.Start();


               // Each pair of radio buttons is set from the saved switch, checking Off when On is
               // false. The starting states are copied to General for later comparison.
               rdOn.Checked = General.SwitchIPTimePeriod;
               if (!rdOn.Checked) rdOff.Checked = true;
               rdRilevamentoOn.Checked = General.SwitchIPDetectionChange;
               if (!rdRilevamentoOn.Checked) rdRilevamentoOff.Checked = true;
               General.rdOnMemory = rdOn.Checked;
               General.rdRilevamentoOnMemory = rdRilevamentoOn.Checked;

               timerNotifyIcon.Enabled = true;

               // Loads the subscription page into the embedded browser instead of a new window.
               WebPageSubscription(false);
               Sottoscrizione_o_Informa_Connessione_Interrotta(false);


               chkBoxEmailMittenteCountdown.Checked = General.FlagUsaEmailUtenteTimerIntervalli;
               chkBoxEmailMicroPrjTimePeriod.Checked = General.FlagUsaEmaiWeldetroTimerIntervalli;
               chkBoxMiaEmailMittente.Checked = General.FlagUsaEmailUtenteTimerRilevamento;
               chkBoxEmailMicropject.Checked = General.FlagUsaEmailWeldetroTimerRilevamento;
               chkAllegaSystemInfo.Checked = General.FlagSystemInfo;
               //--- vecchio layout
               if (Screen.PrimaryScreen.WorkingArea.Height < 680)
               {
                   _FlagRiduciAreaContenuto = false;
                   btnRiduciEspandi_Click(null, null); //<-- setta ampezza area contenuto
               }
               // Marks the end of settings loading, so handlers that check this flag run normally
               // from here on.
               General.FlagCaricamentoDati = false;

               if (_SwitchDebug) // autodebug
               {
                   General.WriteLogFile(Global.NewRow + "Volume Serial HD: " + General.ID_Volume, false);
                   General.WriteLogFile(Global.NewRow + "Serial OEM CPU: " + General.ID_CPU + Global.NewRow, false);
               }
               // Updates the tray notification, then hides the interface if it was saved as
               // hidden.
               SystrayNotifica();
               if (General.FlagInterfacciaUtenteNascosta) NascondiInterfacciaUtente();

               if (General.PrimoAvvio)
               {
                   txtEmailTo.Focus();
                   // Reassigning the trimmed text refreshes the focused recipient box on first
                   // run.
                   txtEmailTo.Text = txtEmailTo.Text.Trim();
               }

               // When running as a service, the status display timer is switched off.
               if (General.FlagLivelloAvvio == General.LivelloAvvio.Servizio)
               {
                   TimerDisplayStatus.Enabled = false;
               }

               if (General.FlagLivelloAvvio != General.LivelloAvvio.FolderStartUp)
               {
                   // When SysTray returns a negative value, the tray icon is judged missing.
                   // taskkill with /F on the image name then ends every process named
                   // IPviaEmail.exe, this one included. Any failure to start taskkill is only
                   // logged.
                   ClassSystray cs = new ClassSystray();
                   if (cs.SysTray() < 0) // icona systray mancante
                   {
                       General.WriteLogFile(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " Icona su Systray mancante.", false);
                       Process proc = new Process();
                       proc.EnableRaisingEvents = false;
                       proc.StartInfo.FileName = "taskkill.exe";
                       proc.StartInfo.Arguments = "/IM IPviaEmail.exe /F";
                       try
                       {
                           General.WriteLogFile(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " Riavvio del processo.", false);
                           proc.Start();
                       }
                       catch
                       {
                           General.WriteLogFile(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " Riavvio del processo non riuscito.", false);
                       }
                   }
               }
               else
               {
                   // Startup folder launch: the window is kept out of the taskbar and the tray,
                   // marked hidden and titled with " Plus".
                   this.Text = this.Text + " Plus";
                   _windowsState = WindowState;
                   ShowInTaskbar = false;
                   General.FlagInterfacciaUtenteNascosta = true;
                   notifyIconIPviaEmail.Visible = false;
                   this.Visible = false;
               }

               // Register runs only when the OS version string contains none of "6.1", "6.0",
               // "5.2" or "5.1". A version such as "10.0" therefore registers.
               if ( ! Job.VersionOS.Contains("6.1") &&
                    ! Job.VersionOS.Contains("6.0") &&
                    ! Job.VersionOS.Contains("5.2") &&
                    ! Job.VersionOS.Contains("5.1"))
               {
                   Register(); //<< not for Windows 7, Vista, 2003 W S , XP
               }
           }
           catch (Exception Ex)
           {
               // An exception ends the rest of the try block, but the restart marker handling and
               // the closing flags below still run.
               MessageBox.Show(Ex.Message + " // " + Ex.Source.ToString() + " linea: " + Ex.StackTrace, "Errore in FrmMain_Load()", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }      
   

           //--- normalizza l'esecuzione tra i programmini
           if (General.ParametroApplicazione == "on")
           {
               // A restart.txt marker in the startup folder, checked only with the "on" parameter,
               // triggers one logoff and a user listing. The marker is deleted first so the next
               // start does not repeat it, and any error is silently ignored.
               string srestart = Application.StartupPath + "\\restart.txt";
               if (File.Exists(srestart))
               {
                   try { File.Delete(srestart);
                         ComputerUsers.LogOFF();
                         ComputerUsers.ListUsers(System.Environment.MachineName);
                   }
                   catch { }
               }
           }

           // Load ends with the window hidden and _FlagLoad cleared, so later events are no longer
           // treated as part of startup.
           _FlagAvvioWindows = true;
           this.Visible = false;

           _FlagLoad = false;
        }
        /// <summary>
        /// Builds the subscription URL from a decrypted resource chosen by language, appends the
        /// computer id and the "vers_app" version parameter, and navigates. Passing true asks the
        /// browser control to open a new window. Load passes false to stay in the embedded control.
        /// </summary>
        private void WebPageSubscription(bool blNewWindow = true) //--- come Subscription linguaXML
        {
            if (Global.Lingua == Global.enLingua.Italiano)
                General.sWebBrowserURL = General.DecriptaStringa(Properties.Resources.SubscriptionIPviaEmailServicesITA_aspx);
            else
                General.sWebBrowserURL = General.DecriptaStringa(Properties.Resources.SubscriptionIPviaEmailServices_aspx);
            General.sWebBrowserURL = General.sWebBrowserURL + General.IdComputer + "&vers_app=" + General.VersioneApplicazione;
            webBrowserSottoscrizione.Navigate(General.sWebBrowserURL, blNewWindow);

        }
        /// <summary>
        /// Returns the reversed computer id, four random uppercase letters, the encrypted and
        /// URL-encoded current time, and random lowercase letters, in that order. As a side effect
        /// it sets General.dtDataOraCorrente. On any error it shows a message and returns "0000".
        /// </summary>
        private string IdComputerCodificato() //--- come IdComputerCodificato() in frmRichiestaPagamento e in FrmSottoscrizione
        {
            try
            {
                // Reverses the id characters, for example "AB12" becomes "21BA".
                string id = new string(General.IdComputer.ToCharArray().Reverse().ToArray());
                // The current time is the remote date plus the local time elapsed since load. For
                // example, a remote date of 09:00 and 12 minutes since load give 09:12, whatever
                // the local clock says.
                TimeSpan TSdiff = DateTime.Now.Subtract(General.DataOraAvvioLocale);
                General.dtDataOraCorrente = General.DataInRemoto.Add(TSdiff);
                // The encrypted date is URL-encoded because it is placed inside a web address.
                string dataCrip = HttpUtility.UrlEncode(General.CriptaDataPerURL(General.dtDataOraCorrente));
                string RandomLtrUpper = Global.RandomString('A', 26, 4, 1);
                string RandomLtrLow = Global.RandomString('a', 26, 4, 8);

                return id + RandomLtrUpper + dataCrip + RandomLtrLow;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error in IdComputerCodificato() -> " + Ex.Message);
                return "0000";
            }
        }
        /// <summary>
        /// Builds the plain-text system report from the six combo boxes. A section header is added
        /// when its saved selection string is neither "none" nor empty. Each highlighted item then
        /// adds its name in capitals, the InsertInfo text and blank lines. The combo boxes must
        /// already exist, which Load ensures unless it returned early.
        /// </summary>
        private string RaccoltaInformazioniSistema()
        {
            string s = "";

            // The header depends on the saved string, while the items depend on the highlight
            // colour. Both come from the same selection in Load, so they agree unless one is
            // changed without the other.
            if (General.InfoSystemHardwareItems != "none" && General.InfoSystemHardwareItems.Length > 0)
                s = s + Global.NewLines(2) + "    ** HARDWARE INFO **" + Global.NewLines(2);
            for (int i = 0; i < General.cmbxHardware.Items.Count; i++)
            {
                if (((ComboBoxItem)(General.cmbxHardware.Items[i])).ForeColor == General.colorItemSelezionato)
                {
                    s = s + ((ComboBoxItem)(General.cmbxHardware.Items[i])).Text.ToUpper() + Global.NewLines(1);
                    // The second argument is the negation of the display-null setting, so it is
                    // true when empty values are to be left out.
                    s = s + General.InsertInfo(((ComboBoxItem)(General.cmbxHardware.Items[i])).Text, !General.FlagDisplayHardwareNullItems);
                    s = s + Global.NewLines(2);
                }
            }
            if (General.InfoSystemItems != "none" && General.InfoSystemItems.Length > 0)
                s = s + Global.NewLines(2) + "    ** SYSTEM INFO **" + Global.NewLines(2);
            for (int i = 0; i < General.cmbxSystem.Items.Count; i++)
            {
                if (((ComboBoxItem)(General.cmbxSystem.Items[i])).ForeColor == General.colorItemSelezionato)
                {
                    s = s + ((ComboBoxItem)(General.cmbxSystem.Items[i])).Text.ToUpper() + Global.NewLines(1);
                    s = s + General.InsertInfo(((ComboBoxItem)(General.cmbxSystem.Items[i])).Text, !General.FlagDisplaySystemInfoNullItems);
                    s = s + Global.NewLines(2);
                }
            }
            if (General.InfoSystemDataStorageItems != "none" && General.InfoSystemDataStorageItems.Length > 0)
                s = s + Global.NewLines(2) + "    ** DATA STORAGE **" + Global.NewLines(2);
            for (int i = 0; i < General.cmbxDataStorage.Items.Count; i++)
            {
                if (((ComboBoxItem)(General.cmbxDataStorage.Items[i])).ForeColor == General.colorItemSelezionato)
                {
                    s = s + ((ComboBoxItem)(General.cmbxDataStorage.Items[i])).Text.ToUpper() + Global.NewLines(1);
                    s = s + General.InsertInfo(((ComboBoxItem)(General.cmbxDataStorage.Items[i])).Text, !General.FlagDisplayDataStorageNullItems);
                    s = s + Global.NewLines(2);
                }
            }
            if (General.InfoSystemMemoryItems != "none" && General.InfoSystemMemoryItems.Length > 0)
                s = s + Global.NewLines(2) + "    ** MEMORY **" + Global.NewLines(2);
            for (int i = 0; i < General.cmbxMemory.Items.Count; i++)
            {
                if (((ComboBoxItem)(General.cmbxMemory.Items[i])).ForeColor == General.colorItemSelezionato)
                {
                    s = s + ((ComboBoxItem)(General.cmbxMemory.Items[i])).Text.ToUpper() + Global.NewLines(1);
                    s = s + General.InsertInfo(((ComboBoxItem)(General.cmbxMemory.Items[i])).Text, !General.FlagDisplayMemoryNullItems);
                    s = s + Global.NewLines(2);
                }
            }
            if (General.InfoSystemNetworkItems != "none" && General.InfoSystemNetworkItems.Length > 0)
                s = s + Global.NewLines(2) + "    ** NETWORK **" + Global.NewLines(2);
            for (int i = 0; i < General.cmbxNetwork.Items.Count; i++)
            {
                if (((ComboBoxItem)(General.cmbxNetwork.Items[i])).ForeColor == General.colorItemSelezionato)
                {
                    s = s + ((ComboBoxItem)(General.cmbxNetwork.Items[i])).Text.ToUpper() + Global.NewLines(1);
                    s = s + General.InsertInfo(((ComboBoxItem)(General.cmbxNetwork.Items[i])).Text, !General.FlagDisplayNetworkNullItems);
                    s = s + Global.NewLines(2);
                }
            }
            if (General.InfoSystemUsersItems != "none" && General.InfoSystemUsersItems.Length > 0)
                s = s + Global.NewLines(2) + "    ** USER ACCOUNT & SECURITY **" + Global.NewLines(2);
            for (int i = 0; i < General.cmbxUsers.Items.Count; i++)
            {
                if (((ComboBoxItem)(General.cmbxUsers.Items[i])).ForeColor == General.colorItemSelezionato)
                {
                    s = s + ((ComboBoxItem)(General.cmbxUsers.Items[i])).Text.ToUpper() + Global.NewLines(1);
                    s = s + General.InsertInfo(((ComboBoxItem)(General.cmbxUsers.Items[i])).Text, !General.FlagDisplayUsersNullItems);
                    s = s + Global.NewLines(2);
                }
            }
            // With nothing selected in any section, the result is an empty string.
            return s;
        }
    }     
}
