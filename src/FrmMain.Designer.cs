using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Net.Mail;
using System.Net.Security;
using System.Collections.Generic;
using System.IO;

namespace IPviaEmail
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Designer layout; timers' intervals are milliseconds, e.g. 180000 is three minutes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mostraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancellaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.configurazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpzioni = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSistema = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descrizioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aiutoInLineaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controllaAggiornamentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrazioneESottoscrizioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuLicenza = new System.Windows.Forms.ToolStripMenuItem();
            this.informazioniSuIPviaEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuContatto = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuFlagEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuFlagItaliano = new System.Windows.Forms.ToolStripMenuItem();
            this.lblEmailTo = new System.Windows.Forms.Label();
            this.txtEmailTo = new System.Windows.Forms.TextBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtEmailFrom = new System.Windows.Forms.TextBox();
            this.lblSMTP = new System.Windows.Forms.Label();
            this.txtSMTP = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblObject = new System.Windows.Forms.Label();
            this.txtIPObject = new System.Windows.Forms.TextBox();
            this.txtObject = new System.Windows.Forms.TextBox();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.rdOn = new System.Windows.Forms.RadioButton();
            this.grpBoxPeriodOnOff = new System.Windows.Forms.GroupBox();
            this.lblStella1 = new System.Windows.Forms.Label();
            this.lblInviaAdIntervalli = new System.Windows.Forms.Label();
            this.chkBoxEmailMittenteCountdown = new System.Windows.Forms.CheckBox();
            this.lblCountDownInvio = new System.Windows.Forms.Label();
            this.lblCountDown = new System.Windows.Forms.Label();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.mskTxtTime = new System.Windows.Forms.MaskedTextBox();
            this.rdOff = new System.Windows.Forms.RadioButton();
            this.chkBoxEmailMicroPrjTimePeriod = new System.Windows.Forms.CheckBox();
            this.rdRilevamentoOn = new System.Windows.Forms.RadioButton();
            this.grpBoxChangeIpOnOff = new System.Windows.Forms.GroupBox();
            this.lblStella2 = new System.Windows.Forms.Label();
            this.lblInviaAllaVariazione = new System.Windows.Forms.Label();
            this.chkBoxMiaEmailMittente = new System.Windows.Forms.CheckBox();
            this.lblCountDownRilevamentoIP = new System.Windows.Forms.Label();
            this.lblRilevamentoIP = new System.Windows.Forms.Label();
            this.lblformattoOra = new System.Windows.Forms.Label();
            this.chkBoxEmailMicropject = new System.Windows.Forms.CheckBox();
            this.mskTxtTimeRilevamento = new System.Windows.Forms.MaskedTextBox();
            this.rdRilevamentoOff = new System.Windows.Forms.RadioButton();
            this.btnSend = new System.Windows.Forms.Button();
            this.timerCountDown = new System.Windows.Forms.Timer(this.components);
            this.notifyIconIPviaEmail = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemInterfaccia = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTermina = new System.Windows.Forms.ToolStripMenuItem();
            this.timerCountDownRilevamento = new System.Windows.Forms.Timer(this.components);
            this.chkSSL = new System.Windows.Forms.CheckBox();
            this.timerNotifyIcon = new System.Windows.Forms.Timer(this.components);
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.mskTxtBxPorta = new System.Windows.Forms.MaskedTextBox();
            this.pctBoxInternetMissing = new System.Windows.Forms.PictureBox();
            this.timerRilevamentoIPxClient = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.rtbSupport = new System.Windows.Forms.RichTextBox();
            this.pctBoxErroreConnessione = new System.Windows.Forms.PictureBox();
            this.btnRiduciEspandi = new System.Windows.Forms.Button();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.panelChkBoxInfo = new System.Windows.Forms.Panel();
            this.chkAllegaSystemInfo = new System.Windows.Forms.CheckBox();
            this.timerSendButton = new System.Windows.Forms.Timer(this.components);
            this.lblPortaSMTP = new System.Windows.Forms.Label();
            this.btnReclam = new System.Windows.Forms.Button();
            this.webBrowserSottoscrizione = new System.Windows.Forms.WebBrowser();
            this.timerSystemJob = new System.Windows.Forms.Timer(this.components);
            this.timerUsersLogIn = new System.Windows.Forms.Timer(this.components);
            this.btnCloseDisplayObj = new System.Windows.Forms.Button();
            this.btnDebug = new System.Windows.Forms.Button();
            this.TimerScreenSaver = new System.Windows.Forms.Timer(this.components);
            this.TimerDisplayStatus = new System.Windows.Forms.Timer(this.components);
            this.btnScreenLock = new System.Windows.Forms.Button();
            this.btnStartWorkDbg = new System.Windows.Forms.Button();
            this.btnCloseBrwsDbg = new System.Windows.Forms.Button();
            this.btnCloseChrome = new System.Windows.Forms.Button();
            this.btnStartupFolder = new System.Windows.Forms.Button();
            this.btnProcStart = new System.Windows.Forms.Button();
            this.btnAudioTest = new System.Windows.Forms.Button();
            this.btnCancellaCronologia = new System.Windows.Forms.Button();
            this.menuStripMain.SuspendLayout();
            this.grpBoxPeriodOnOff.SuspendLayout();
            this.grpBoxChangeIpOnOff.SuspendLayout();
            this.contextMenuStripNotify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxInternetMissing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxErroreConnessione)).BeginInit();
            this.panelChkBoxInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.configurazioneToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.ToolStripMenuFlagEnglish,
            this.ToolStripMenuFlagItaliano});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.ShowItemToolTips = true;
            this.menuStripMain.Size = new System.Drawing.Size(1016, 24);
            this.menuStripMain.TabIndex = 1;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logToolStripMenuItem,
            this.toolStripMenuItemEnd});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mostraToolStripMenuItem,
            this.cancellaToolStripMenuItem});
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.logToolStripMenuItem.Text = "Log";
            // 
            // mostraToolStripMenuItem
            // 
            this.mostraToolStripMenuItem.Name = "mostraToolStripMenuItem";
            this.mostraToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.mostraToolStripMenuItem.Text = "Mostra";
            this.mostraToolStripMenuItem.Click += new System.EventHandler(this.mostraToolStripMenuItem_Click);
            // 
            // cancellaToolStripMenuItem
            // 
            this.cancellaToolStripMenuItem.Name = "cancellaToolStripMenuItem";
            this.cancellaToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.cancellaToolStripMenuItem.Text = "Cancella";
            this.cancellaToolStripMenuItem.Click += new System.EventHandler(this.cancellaToolStripMenuItem_Click);
            // 
            // toolStripMenuItemEnd
            // 
            this.toolStripMenuItemEnd.Name = "toolStripMenuItemEnd";
            this.toolStripMenuItemEnd.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItemEnd.Text = "Esci";
            this.toolStripMenuItemEnd.Click += new System.EventHandler(this.toolStripMenuItemTermina_Click);
            // 
            // configurazioneToolStripMenuItem
            // 
            this.configurazioneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLanguage,
            this.ToolStripMenuItemOpzioni,
            this.ToolStripMenuItemSistema});
            this.configurazioneToolStripMenuItem.Name = "configurazioneToolStripMenuItem";
            this.configurazioneToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.configurazioneToolStripMenuItem.Text = "Impostazioni";
            this.configurazioneToolStripMenuItem.Click += new System.EventHandler(this.configurazioneToolStripMenuItem_Click);
            // 
            // toolStripMenuItemLanguage
            // 
            this.toolStripMenuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.italianoToolStripMenuItem});
            this.toolStripMenuItemLanguage.Name = "toolStripMenuItemLanguage";
            this.toolStripMenuItemLanguage.Size = new System.Drawing.Size(115, 22);
            this.toolStripMenuItemLanguage.Text = "Lingua";
            this.toolStripMenuItemLanguage.Visible = false;
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("englishToolStripMenuItem.Image")));
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // italianoToolStripMenuItem
            // 
            this.italianoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("italianoToolStripMenuItem.Image")));
            this.italianoToolStripMenuItem.Name = "italianoToolStripMenuItem";
            this.italianoToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.italianoToolStripMenuItem.Text = "Italiano";
            this.italianoToolStripMenuItem.Click += new System.EventHandler(this.italianoToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemOpzioni
            // 
            this.ToolStripMenuItemOpzioni.Name = "ToolStripMenuItemOpzioni";
            this.ToolStripMenuItemOpzioni.Size = new System.Drawing.Size(115, 22);
            this.ToolStripMenuItemOpzioni.Text = "Opzioni";
            this.ToolStripMenuItemOpzioni.Click += new System.EventHandler(this.ToolStripMenuItemOpzioni_Click);
            // 
            // ToolStripMenuItemSistema
            // 
            this.ToolStripMenuItemSistema.Name = "ToolStripMenuItemSistema";
            this.ToolStripMenuItemSistema.Size = new System.Drawing.Size(115, 22);
            this.ToolStripMenuItemSistema.Text = "Sistema";
            this.ToolStripMenuItemSistema.Click += new System.EventHandler(this.ToolStripMenuItemSistema_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.descrizioneToolStripMenuItem,
            this.aiutoInLineaToolStripMenuItem,
            this.supportoToolStripMenuItem,
            this.controllaAggiornamentiToolStripMenuItem,
            this.registrazioneESottoscrizioneToolStripMenuItem,
            this.toolStripMenuLicenza,
            this.informazioniSuIPviaEmailToolStripMenuItem,
            this.toolStripMenuContatto});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
            this.aboutToolStripMenuItem.Text = "?";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // descrizioneToolStripMenuItem
            // 
            this.descrizioneToolStripMenuItem.Name = "descrizioneToolStripMenuItem";
            this.descrizioneToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.descrizioneToolStripMenuItem.Text = "Descrizione";
            this.descrizioneToolStripMenuItem.Click += new System.EventHandler(this.descrizioneToolStripMenuItem_Click);
            // 
            // aiutoInLineaToolStripMenuItem
            // 
            this.aiutoInLineaToolStripMenuItem.Name = "aiutoInLineaToolStripMenuItem";
            this.aiutoInLineaToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.aiutoInLineaToolStripMenuItem.Text = "Aiuto in linea";
            this.aiutoInLineaToolStripMenuItem.Click += new System.EventHandler(this.aiutoInLineaToolStripMenuItem_Click);
            // 
            // supportoToolStripMenuItem
            // 
            this.supportoToolStripMenuItem.Name = "supportoToolStripMenuItem";
            this.supportoToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.supportoToolStripMenuItem.Text = "Supporto";
            this.supportoToolStripMenuItem.Click += new System.EventHandler(this.supportoToolStripMenuItem_Click);
            // 
            // controllaAggiornamentiToolStripMenuItem
            // 
            this.controllaAggiornamentiToolStripMenuItem.Name = "controllaAggiornamentiToolStripMenuItem";
            this.controllaAggiornamentiToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.controllaAggiornamentiToolStripMenuItem.Text = "Controlla aggiornamenti";
            this.controllaAggiornamentiToolStripMenuItem.Click += new System.EventHandler(this.controllaAggiornamentiToolStripMenuItem_Click);
            // 
            // registrazioneESottoscrizioneToolStripMenuItem
            // 
            this.registrazioneESottoscrizioneToolStripMenuItem.Name = "registrazioneESottoscrizioneToolStripMenuItem";
            this.registrazioneESottoscrizioneToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.registrazioneESottoscrizioneToolStripMenuItem.Text = "Registrazione e sottoscrizione";
            this.registrazioneESottoscrizioneToolStripMenuItem.Click += new System.EventHandler(this.registrazioneESottoscrizioneToolStripMenuItem_Click);
            // 
            // toolStripMenuLicenza
            // 
            this.toolStripMenuLicenza.Name = "toolStripMenuLicenza";
            this.toolStripMenuLicenza.Size = new System.Drawing.Size(229, 22);
            this.toolStripMenuLicenza.Text = "Licenza d'uso";
            this.toolStripMenuLicenza.Click += new System.EventHandler(this.toolStripMenuLicenza_Click);
            // 
            // informazioniSuIPviaEmailToolStripMenuItem
            // 
            this.informazioniSuIPviaEmailToolStripMenuItem.Name = "informazioniSuIPviaEmailToolStripMenuItem";
            this.informazioniSuIPviaEmailToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.informazioniSuIPviaEmailToolStripMenuItem.Text = "Informazioni su IPviaEmail";
            this.informazioniSuIPviaEmailToolStripMenuItem.Click += new System.EventHandler(this.informazioniSuIPviaEmailToolStripMenuItem_Click);
            // 
            // toolStripMenuContatto
            // 
            this.toolStripMenuContatto.Name = "toolStripMenuContatto";
            this.toolStripMenuContatto.Size = new System.Drawing.Size(229, 22);
            this.toolStripMenuContatto.Text = "Contatto";
            this.toolStripMenuContatto.Click += new System.EventHandler(this.toolStripMenuContatto_Click);
            // 
            // ToolStripMenuFlagEnglish
            // 
            this.ToolStripMenuFlagEnglish.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripMenuFlagEnglish.AutoSize = false;
            this.ToolStripMenuFlagEnglish.AutoToolTip = true;
            this.ToolStripMenuFlagEnglish.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripMenuFlagEnglish.Image = global::IPviaEmail.Properties.Resources.bandieraInglese;
            this.ToolStripMenuFlagEnglish.Name = "ToolStripMenuFlagEnglish";
            this.ToolStripMenuFlagEnglish.Size = new System.Drawing.Size(54, 18);
            this.ToolStripMenuFlagEnglish.Text = " ";
            this.ToolStripMenuFlagEnglish.ToolTipText = "English";
            this.ToolStripMenuFlagEnglish.Click += new System.EventHandler(this.ToolStripMenuFlagEnglish_Click);
            // 
            // ToolStripMenuFlagItaliano
            // 
            this.ToolStripMenuFlagItaliano.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripMenuFlagItaliano.AutoSize = false;
            this.ToolStripMenuFlagItaliano.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripMenuFlagItaliano.Image = global::IPviaEmail.Properties.Resources.bandieraItaliana;
            this.ToolStripMenuFlagItaliano.Name = "ToolStripMenuFlagItaliano";
            this.ToolStripMenuFlagItaliano.Size = new System.Drawing.Size(54, 18);
            this.ToolStripMenuFlagItaliano.Text = " ";
            this.ToolStripMenuFlagItaliano.ToolTipText = "Italiano";
            this.ToolStripMenuFlagItaliano.Click += new System.EventHandler(this.ToolStripMenuFlagItaliano_Click);
            // 
            // lblEmailTo
            // 
            this.lblEmailTo.AutoSize = true;
            this.lblEmailTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailTo.Location = new System.Drawing.Point(93, 49);
            this.lblEmailTo.Name = "lblEmailTo";
            this.lblEmailTo.Size = new System.Drawing.Size(228, 20);
            this.lblEmailTo.TabIndex = 2;
            this.lblEmailTo.Text = "Indirizzo e-mail di destinazione:";
            // 
            // txtEmailTo
            // 
            this.txtEmailTo.CausesValidation = false;
            this.txtEmailTo.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailTo.Location = new System.Drawing.Point(505, 46);
            this.txtEmailTo.Name = "txtEmailTo";
            this.txtEmailTo.Size = new System.Drawing.Size(426, 26);
            this.txtEmailTo.TabIndex = 3;
            this.txtEmailTo.Text = " nome@destinatario.org";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(93, 87);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(180, 20);
            this.lblFrom.TabIndex = 4;
            this.lblFrom.Text = "Indirizzo e-mail mittente:";
            // 
            // txtEmailFrom
            // 
            this.txtEmailFrom.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailFrom.Location = new System.Drawing.Point(505, 84);
            this.txtEmailFrom.Name = "txtEmailFrom";
            this.txtEmailFrom.Size = new System.Drawing.Size(426, 26);
            this.txtEmailFrom.TabIndex = 5;
            this.txtEmailFrom.Text = " nome@mittente.org";
            // 
            // lblSMTP
            // 
            this.lblSMTP.AutoSize = true;
            this.lblSMTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSMTP.Location = new System.Drawing.Point(93, 127);
            this.lblSMTP.Name = "lblSMTP";
            this.lblSMTP.Size = new System.Drawing.Size(56, 20);
            this.lblSMTP.TabIndex = 6;
            this.lblSMTP.Text = "SMTP:";
            // 
            // txtSMTP
            // 
            this.txtSMTP.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSMTP.Location = new System.Drawing.Point(505, 124);
            this.txtSMTP.Name = "txtSMTP";
            this.txtSMTP.Size = new System.Drawing.Size(346, 26);
            this.txtSMTP.TabIndex = 7;
            this.txtSMTP.Text = " smtp.provider.org";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(363, 167);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(82, 20);
            this.lblPassword.TabIndex = 11;
            this.lblPassword.Text = "Password:";
            this.lblPassword.Click += new System.EventHandler(this.lblPassword_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(505, 164);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(423, 26);
            this.txtPassword.TabIndex = 12;
            // 
            // lblObject
            // 
            this.lblObject.AutoSize = true;
            this.lblObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObject.Location = new System.Drawing.Point(93, 208);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(84, 20);
            this.lblObject.TabIndex = 13;
            this.lblObject.Text = "Oggetto _:";
            // 
            // txtIPObject
            // 
            this.txtIPObject.BackColor = System.Drawing.SystemColors.Info;
            this.txtIPObject.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIPObject.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtIPObject.Location = new System.Drawing.Point(275, 205);
            this.txtIPObject.Name = "txtIPObject";
            this.txtIPObject.ReadOnly = true;
            this.txtIPObject.Size = new System.Drawing.Size(196, 26);
            this.txtIPObject.TabIndex = 14;
            this.txtIPObject.TabStop = false;
            this.txtIPObject.Text = "IP xxx.xxx.xxx.xxx";
            this.txtIPObject.TextChanged += new System.EventHandler(this.txtIPObject_TextChanged);
            // 
            // txtObject
            // 
            this.txtObject.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtObject.Location = new System.Drawing.Point(505, 205);
            this.txtObject.Name = "txtObject";
            this.txtObject.Size = new System.Drawing.Size(423, 26);
            this.txtObject.TabIndex = 15;
            this.txtObject.Leave += new System.EventHandler(this.txtObject_Leave);
            // 
            // txtContent
            // 
            this.txtContent.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContent.Location = new System.Drawing.Point(275, 248);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(653, 122);
            this.txtContent.TabIndex = 17;
            this.txtContent.Leave += new System.EventHandler(this.txtContent_Leave);
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContent.Location = new System.Drawing.Point(93, 251);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(88, 20);
            this.lblContent.TabIndex = 16;
            this.lblContent.Text = "Contenuto:";
            // 
            // rdOn
            // 
            this.rdOn.AutoSize = true;
            this.rdOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdOn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdOn.Location = new System.Drawing.Point(241, 38);
            this.rdOn.Name = "rdOn";
            this.rdOn.Size = new System.Drawing.Size(50, 24);
            this.rdOn.TabIndex = 3;
            this.rdOn.Text = "On";
            this.rdOn.UseVisualStyleBackColor = true;
            this.rdOn.CheckedChanged += new System.EventHandler(this.rdOn_CheckedChanged);
            this.rdOn.Click += new System.EventHandler(this.rdOn_Click);
            // 
            // grpBoxPeriodOnOff
            // 
            this.grpBoxPeriodOnOff.Controls.Add(this.lblStella1);
            this.grpBoxPeriodOnOff.Controls.Add(this.lblInviaAdIntervalli);
            this.grpBoxPeriodOnOff.Controls.Add(this.chkBoxEmailMittenteCountdown);
            this.grpBoxPeriodOnOff.Controls.Add(this.lblCountDownInvio);
            this.grpBoxPeriodOnOff.Controls.Add(this.lblCountDown);
            this.grpBoxPeriodOnOff.Controls.Add(this.lblTimeFormat);
            this.grpBoxPeriodOnOff.Controls.Add(this.mskTxtTime);
            this.grpBoxPeriodOnOff.Controls.Add(this.rdOff);
            this.grpBoxPeriodOnOff.Controls.Add(this.rdOn);
            this.grpBoxPeriodOnOff.Controls.Add(this.chkBoxEmailMicroPrjTimePeriod);
            this.grpBoxPeriodOnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBoxPeriodOnOff.Location = new System.Drawing.Point(380, 398);
            this.grpBoxPeriodOnOff.Name = "grpBoxPeriodOnOff";
            this.grpBoxPeriodOnOff.Size = new System.Drawing.Size(318, 183);
            this.grpBoxPeriodOnOff.TabIndex = 21;
            this.grpBoxPeriodOnOff.TabStop = false;
            // 
            // lblStella1
            // 
            this.lblStella1.AutoSize = true;
            this.lblStella1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblStella1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblStella1.Location = new System.Drawing.Point(258, 143);
            this.lblStella1.Name = "lblStella1";
            this.lblStella1.Size = new System.Drawing.Size(18, 24);
            this.lblStella1.TabIndex = 10;
            this.lblStella1.Text = "*";
            // 
            // lblInviaAdIntervalli
            // 
            this.lblInviaAdIntervalli.AutoSize = true;
            this.lblInviaAdIntervalli.Location = new System.Drawing.Point(15, 0);
            this.lblInviaAdIntervalli.Name = "lblInviaAdIntervalli";
            this.lblInviaAdIntervalli.Size = new System.Drawing.Size(181, 16);
            this.lblInviaAdIntervalli.TabIndex = 8;
            this.lblInviaAdIntervalli.Text = "Invia a intervalli di tempo";
            // 
            // chkBoxEmailMittenteCountdown
            // 
            this.chkBoxEmailMittenteCountdown.AutoSize = true;
            this.chkBoxEmailMittenteCountdown.Checked = true;
            this.chkBoxEmailMittenteCountdown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxEmailMittenteCountdown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkBoxEmailMittenteCountdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxEmailMittenteCountdown.Location = new System.Drawing.Point(15, 116);
            this.chkBoxEmailMittenteCountdown.Name = "chkBoxEmailMittenteCountdown";
            this.chkBoxEmailMittenteCountdown.Size = new System.Drawing.Size(189, 24);
            this.chkBoxEmailMittenteCountdown.TabIndex = 6;
            this.chkBoxEmailMittenteCountdown.Text = "Usa mia email mittente";
            this.chkBoxEmailMittenteCountdown.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkBoxEmailMittenteCountdown.UseVisualStyleBackColor = true;
            this.chkBoxEmailMittenteCountdown.CheckedChanged += new System.EventHandler(this.chkBoxEmailMittenteCountdown_CheckedChanged);
            // 
            // lblCountDownInvio
            // 
            this.lblCountDownInvio.AutoSize = true;
            this.lblCountDownInvio.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblCountDownInvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountDownInvio.Location = new System.Drawing.Point(216, 80);
            this.lblCountDownInvio.Name = "lblCountDownInvio";
            this.lblCountDownInvio.Size = new System.Drawing.Size(55, 20);
            this.lblCountDownInvio.TabIndex = 5;
            this.lblCountDownInvio.Text = "--:--:--";
            // 
            // lblCountDown
            // 
            this.lblCountDown.AutoSize = true;
            this.lblCountDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountDown.Location = new System.Drawing.Point(12, 80);
            this.lblCountDown.Name = "lblCountDown";
            this.lblCountDown.Size = new System.Drawing.Size(88, 20);
            this.lblCountDown.TabIndex = 4;
            this.lblCountDown.Text = "Invio IP fra:";
            // 
            // lblTimeFormat
            // 
            this.lblTimeFormat.AutoSize = true;
            this.lblTimeFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeFormat.Location = new System.Drawing.Point(82, 40);
            this.lblTimeFormat.Name = "lblTimeFormat";
            this.lblTimeFormat.Size = new System.Drawing.Size(67, 20);
            this.lblTimeFormat.TabIndex = 1;
            this.lblTimeFormat.Text = "(hh:mm)";
            // 
            // mskTxtTime
            // 
            this.mskTxtTime.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskTxtTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mskTxtTime.Location = new System.Drawing.Point(15, 37);
            this.mskTxtTime.Mask = "00:00";
            this.mskTxtTime.Name = "mskTxtTime";
            this.mskTxtTime.Size = new System.Drawing.Size(61, 26);
            this.mskTxtTime.TabIndex = 0;
            this.mskTxtTime.Text = "0100";
            this.mskTxtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mskTxtTime.ValidatingType = typeof(System.DateTime);
            this.mskTxtTime.Enter += new System.EventHandler(this.mskTxtTime_Enter);
            this.mskTxtTime.Leave += new System.EventHandler(this.mskTxtTime_Leave);
            // 
            // rdOff
            // 
            this.rdOff.AutoSize = true;
            this.rdOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdOff.Location = new System.Drawing.Point(179, 38);
            this.rdOff.Name = "rdOff";
            this.rdOff.Size = new System.Drawing.Size(52, 24);
            this.rdOff.TabIndex = 2;
            this.rdOff.Text = "Off";
            this.rdOff.UseVisualStyleBackColor = true;
            this.rdOff.CheckedChanged += new System.EventHandler(this.rdOff_CheckedChanged);
            // 
            // chkBoxEmailMicroPrjTimePeriod
            // 
            this.chkBoxEmailMicroPrjTimePeriod.AutoSize = true;
            this.chkBoxEmailMicroPrjTimePeriod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkBoxEmailMicroPrjTimePeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxEmailMicroPrjTimePeriod.ForeColor = System.Drawing.Color.Black;
            this.chkBoxEmailMicroPrjTimePeriod.Location = new System.Drawing.Point(15, 143);
            this.chkBoxEmailMicroPrjTimePeriod.Name = "chkBoxEmailMicroPrjTimePeriod";
            this.chkBoxEmailMicroPrjTimePeriod.Size = new System.Drawing.Size(188, 24);
            this.chkBoxEmailMicroPrjTimePeriod.TabIndex = 7;
            this.chkBoxEmailMicroPrjTimePeriod.Text = "Usa email Weldetro";
            this.chkBoxEmailMicroPrjTimePeriod.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkBoxEmailMicroPrjTimePeriod.UseVisualStyleBackColor = true;
            this.chkBoxEmailMicroPrjTimePeriod.CheckedChanged += new System.EventHandler(this.chkBoxEmailMicroPrjTimePeriod_CheckedChanged);
            // 
            // rdRilevamentoOn
            // 
            this.rdRilevamentoOn.AutoSize = true;
            this.rdRilevamentoOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdRilevamentoOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdRilevamentoOn.Location = new System.Drawing.Point(225, 38);
            this.rdRilevamentoOn.Name = "rdRilevamentoOn";
            this.rdRilevamentoOn.Size = new System.Drawing.Size(50, 24);
            this.rdRilevamentoOn.TabIndex = 3;
            this.rdRilevamentoOn.Text = "On";
            this.rdRilevamentoOn.UseVisualStyleBackColor = true;
            this.rdRilevamentoOn.CheckedChanged += new System.EventHandler(this.rdRilevamentoOn_CheckedChanged);
            // 
            // grpBoxChangeIpOnOff
            // 
            this.grpBoxChangeIpOnOff.Controls.Add(this.lblStella2);
            this.grpBoxChangeIpOnOff.Controls.Add(this.lblInviaAllaVariazione);
            this.grpBoxChangeIpOnOff.Controls.Add(this.chkBoxMiaEmailMittente);
            this.grpBoxChangeIpOnOff.Controls.Add(this.lblCountDownRilevamentoIP);
            this.grpBoxChangeIpOnOff.Controls.Add(this.lblRilevamentoIP);
            this.grpBoxChangeIpOnOff.Controls.Add(this.lblformattoOra);
            this.grpBoxChangeIpOnOff.Controls.Add(this.chkBoxEmailMicropject);
            this.grpBoxChangeIpOnOff.Controls.Add(this.mskTxtTimeRilevamento);
            this.grpBoxChangeIpOnOff.Controls.Add(this.rdRilevamentoOff);
            this.grpBoxChangeIpOnOff.Controls.Add(this.rdRilevamentoOn);
            this.grpBoxChangeIpOnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBoxChangeIpOnOff.Location = new System.Drawing.Point(39, 398);
            this.grpBoxChangeIpOnOff.Name = "grpBoxChangeIpOnOff";
            this.grpBoxChangeIpOnOff.Size = new System.Drawing.Size(319, 183);
            this.grpBoxChangeIpOnOff.TabIndex = 20;
            this.grpBoxChangeIpOnOff.TabStop = false;
            // 
            // lblStella2
            // 
            this.lblStella2.AutoSize = true;
            this.lblStella2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblStella2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblStella2.Location = new System.Drawing.Point(257, 143);
            this.lblStella2.Name = "lblStella2";
            this.lblStella2.Size = new System.Drawing.Size(18, 24);
            this.lblStella2.TabIndex = 10;
            this.lblStella2.Text = "*";
            // 
            // lblInviaAllaVariazione
            // 
            this.lblInviaAllaVariazione.AutoSize = true;
            this.lblInviaAllaVariazione.Location = new System.Drawing.Point(15, 0);
            this.lblInviaAllaVariazione.Name = "lblInviaAllaVariazione";
            this.lblInviaAllaVariazione.Size = new System.Drawing.Size(165, 16);
            this.lblInviaAllaVariazione.TabIndex = 8;
            this.lblInviaAllaVariazione.Text = "Invia alla variazione IP";
            // 
            // chkBoxMiaEmailMittente
            // 
            this.chkBoxMiaEmailMittente.AutoSize = true;
            this.chkBoxMiaEmailMittente.Checked = true;
            this.chkBoxMiaEmailMittente.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxMiaEmailMittente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkBoxMiaEmailMittente.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxMiaEmailMittente.Location = new System.Drawing.Point(15, 116);
            this.chkBoxMiaEmailMittente.Name = "chkBoxMiaEmailMittente";
            this.chkBoxMiaEmailMittente.Size = new System.Drawing.Size(189, 24);
            this.chkBoxMiaEmailMittente.TabIndex = 6;
            this.chkBoxMiaEmailMittente.Text = "Usa mia email mittente";
            this.chkBoxMiaEmailMittente.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkBoxMiaEmailMittente.UseVisualStyleBackColor = true;
            this.chkBoxMiaEmailMittente.CheckedChanged += new System.EventHandler(this.chkBoxMiaEmailMittente_CheckedChanged);
            // 
            // lblCountDownRilevamentoIP
            // 
            this.lblCountDownRilevamentoIP.AutoSize = true;
            this.lblCountDownRilevamentoIP.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblCountDownRilevamentoIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountDownRilevamentoIP.Location = new System.Drawing.Point(216, 80);
            this.lblCountDownRilevamentoIP.Name = "lblCountDownRilevamentoIP";
            this.lblCountDownRilevamentoIP.Size = new System.Drawing.Size(55, 20);
            this.lblCountDownRilevamentoIP.TabIndex = 5;
            this.lblCountDownRilevamentoIP.Text = "--:--:--";
            // 
            // lblRilevamentoIP
            // 
            this.lblRilevamentoIP.AutoSize = true;
            this.lblRilevamentoIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRilevamentoIP.Location = new System.Drawing.Point(12, 80);
            this.lblRilevamentoIP.Name = "lblRilevamentoIP";
            this.lblRilevamentoIP.Size = new System.Drawing.Size(143, 20);
            this.lblRilevamentoIP.TabIndex = 4;
            this.lblRilevamentoIP.Text = "Rilevamento IP tra:";
            this.lblRilevamentoIP.Click += new System.EventHandler(this.lblRilevamentoIP_Click);
            // 
            // lblformattoOra
            // 
            this.lblformattoOra.AutoSize = true;
            this.lblformattoOra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblformattoOra.Location = new System.Drawing.Point(54, 40);
            this.lblformattoOra.Name = "lblformattoOra";
            this.lblformattoOra.Size = new System.Drawing.Size(51, 20);
            this.lblformattoOra.TabIndex = 1;
            this.lblformattoOra.Text = "Minuti";
            // 
            // chkBoxEmailMicropject
            // 
            this.chkBoxEmailMicropject.AutoSize = true;
            this.chkBoxEmailMicropject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkBoxEmailMicropject.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxEmailMicropject.ForeColor = System.Drawing.Color.Black;
            this.chkBoxEmailMicropject.Location = new System.Drawing.Point(15, 143);
            this.chkBoxEmailMicropject.Name = "chkBoxEmailMicropject";
            this.chkBoxEmailMicropject.Size = new System.Drawing.Size(188, 24);
            this.chkBoxEmailMicropject.TabIndex = 7;
            this.chkBoxEmailMicropject.Text = "Usa email Weldetro";
            this.chkBoxEmailMicropject.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkBoxEmailMicropject.UseVisualStyleBackColor = true;
            this.chkBoxEmailMicropject.CheckedChanged += new System.EventHandler(this.chkBoxEmailMicropject_CheckedChanged);
            // 
            // mskTxtTimeRilevamento
            // 
            this.mskTxtTimeRilevamento.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskTxtTimeRilevamento.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mskTxtTimeRilevamento.Location = new System.Drawing.Point(15, 37);
            this.mskTxtTimeRilevamento.Mask = "00";
            this.mskTxtTimeRilevamento.Name = "mskTxtTimeRilevamento";
            this.mskTxtTimeRilevamento.Size = new System.Drawing.Size(31, 26);
            this.mskTxtTimeRilevamento.TabIndex = 0;
            this.mskTxtTimeRilevamento.Text = "05";
            this.mskTxtTimeRilevamento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mskTxtTimeRilevamento.Enter += new System.EventHandler(this.mskTxtTimeRilevamento_Enter);
            this.mskTxtTimeRilevamento.Leave += new System.EventHandler(this.mskTxtTimeRilevamento_Leave);
            // 
            // rdRilevamentoOff
            // 
            this.rdRilevamentoOff.AutoSize = true;
            this.rdRilevamentoOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdRilevamentoOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdRilevamentoOff.Location = new System.Drawing.Point(163, 38);
            this.rdRilevamentoOff.Name = "rdRilevamentoOff";
            this.rdRilevamentoOff.Size = new System.Drawing.Size(52, 24);
            this.rdRilevamentoOff.TabIndex = 2;
            this.rdRilevamentoOff.Text = "Off";
            this.rdRilevamentoOff.UseVisualStyleBackColor = true;
            this.rdRilevamentoOff.CheckedChanged += new System.EventHandler(this.rdRilevamentoOff_CheckedChanged);
            // 
            // btnSend
            // 
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.ForeColor = System.Drawing.Color.Maroon;
            this.btnSend.Location = new System.Drawing.Point(877, 590);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(118, 57);
            this.btnSend.TabIndex = 24;
            this.btnSend.Text = "Rileva IP e invia adesso";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // timerCountDown
            // 
            this.timerCountDown.Interval = 333;
            this.timerCountDown.Tick += new System.EventHandler(this.timerCountDown_Tick);
            // 
            // notifyIconIPviaEmail
            // 
            this.notifyIconIPviaEmail.ContextMenuStrip = this.contextMenuStripNotify;
            this.notifyIconIPviaEmail.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconIPviaEmail.Icon")));
            this.notifyIconIPviaEmail.Text = "IP via Email";
            this.notifyIconIPviaEmail.Visible = true;
            this.notifyIconIPviaEmail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconIPviaEmail_MouseClick);
            // 
            // contextMenuStripNotify
            // 
            this.contextMenuStripNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemInterfaccia,
            this.toolStripMenuItemTermina});
            this.contextMenuStripNotify.Name = "contextMenuStripNotify";
            this.contextMenuStripNotify.Size = new System.Drawing.Size(130, 48);
            this.contextMenuStripNotify.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripNotify_Opening);
            // 
            // toolStripMenuItemInterfaccia
            // 
            this.toolStripMenuItemInterfaccia.Name = "toolStripMenuItemInterfaccia";
            this.toolStripMenuItemInterfaccia.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemInterfaccia.Text = "Interfaccia";
            this.toolStripMenuItemInterfaccia.Click += new System.EventHandler(this.toolStripMenuItemInterfaccia_Click);
            // 
            // toolStripMenuItemTermina
            // 
            this.toolStripMenuItemTermina.Name = "toolStripMenuItemTermina";
            this.toolStripMenuItemTermina.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemTermina.Text = "Esci";
            this.toolStripMenuItemTermina.Click += new System.EventHandler(this.toolStripMenuItemTermina_Click);
            // 
            // timerCountDownRilevamento
            // 
            this.timerCountDownRilevamento.Interval = 1000;
            this.timerCountDownRilevamento.Tick += new System.EventHandler(this.timerCountDownRilevamento_Tick);
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Checked = true;
            this.chkSSL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSSL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSSL.Location = new System.Drawing.Point(873, 126);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Size = new System.Drawing.Size(59, 24);
            this.chkSSL.TabIndex = 8;
            this.chkSSL.Text = "SSL";
            this.chkSSL.UseVisualStyleBackColor = true;
            // 
            // timerNotifyIcon
            // 
            this.timerNotifyIcon.Interval = 2000;
            this.timerNotifyIcon.Tick += new System.EventHandler(this.timerNotifyIcon_Tick);
            // 
            // toolTipMain
            // 
            this.toolTipMain.AutoPopDelay = 10000;
            this.toolTipMain.InitialDelay = 0;
            this.toolTipMain.IsBalloon = true;
            this.toolTipMain.ReshowDelay = 0;
            // 
            // mskTxtBxPorta
            // 
            this.mskTxtBxPorta.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskTxtBxPorta.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskTxtBxPorta.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mskTxtBxPorta.Location = new System.Drawing.Point(275, 164);
            this.mskTxtBxPorta.Mask = "99999";
            this.mskTxtBxPorta.Name = "mskTxtBxPorta";
            this.mskTxtBxPorta.PromptChar = ' ';
            this.mskTxtBxPorta.Size = new System.Drawing.Size(56, 26);
            this.mskTxtBxPorta.TabIndex = 10;
            this.mskTxtBxPorta.Text = "  587";
            this.mskTxtBxPorta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskTxtBxPorta.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.toolTipMain.SetToolTip(this.mskTxtBxPorta, resources.GetString("mskTxtBxPorta.ToolTip"));
            this.mskTxtBxPorta.ValidatingType = typeof(int);
            // 
            // pctBoxInternetMissing
            // 
            this.pctBoxInternetMissing.Image = ((System.Drawing.Image)(resources.GetObject("pctBoxInternetMissing.Image")));
            this.pctBoxInternetMissing.Location = new System.Drawing.Point(746, 438);
            this.pctBoxInternetMissing.Name = "pctBoxInternetMissing";
            this.pctBoxInternetMissing.Size = new System.Drawing.Size(249, 70);
            this.pctBoxInternetMissing.TabIndex = 37;
            this.pctBoxInternetMissing.TabStop = false;
            this.toolTipMain.SetToolTip(this.pctBoxInternetMissing, "No internet connection, check the network connection. ");
            this.pctBoxInternetMissing.Visible = false;
            // 
            // timerRilevamentoIPxClient
            // 
            this.timerRilevamentoIPxClient.Interval = 180000;
            this.timerRilevamentoIPxClient.Tag = "180000=3\'00\"";
            this.timerRilevamentoIPxClient.Tick += new System.EventHandler(this.timerRilevamentoIPxClient_Tick);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::IPviaEmail.Properties.Resources.Cavalluccio_Stella_transp256;
            this.pictureBoxLogo.Location = new System.Drawing.Point(778, 394);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(175, 168);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLogo.TabIndex = 27;
            this.pictureBoxLogo.TabStop = false;
            // 
            // rtbSupport
            // 
            this.rtbSupport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.rtbSupport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbSupport.ForeColor = System.Drawing.Color.DarkBlue;
            this.rtbSupport.Location = new System.Drawing.Point(718, 401);
            this.rtbSupport.Name = "rtbSupport";
            this.rtbSupport.ReadOnly = true;
            this.rtbSupport.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbSupport.Size = new System.Drawing.Size(275, 104);
            this.rtbSupport.TabIndex = 22;
            this.rtbSupport.TabStop = false;
            this.rtbSupport.Text = "";
            this.rtbSupport.Visible = false;
            // 
            // pctBoxErroreConnessione
            // 
            this.pctBoxErroreConnessione.Image = global::IPviaEmail.Properties.Resources.ErroreConnessione;
            this.pctBoxErroreConnessione.Location = new System.Drawing.Point(822, 487);
            this.pctBoxErroreConnessione.Name = "pctBoxErroreConnessione";
            this.pctBoxErroreConnessione.Size = new System.Drawing.Size(100, 81);
            this.pctBoxErroreConnessione.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctBoxErroreConnessione.TabIndex = 29;
            this.pctBoxErroreConnessione.TabStop = false;
            // 
            // btnRiduciEspandi
            // 
            this.btnRiduciEspandi.BackgroundImage = global::IPviaEmail.Properties.Resources.riduci;
            this.btnRiduciEspandi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRiduciEspandi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRiduciEspandi.Location = new System.Drawing.Point(934, 248);
            this.btnRiduciEspandi.Name = "btnRiduciEspandi";
            this.btnRiduciEspandi.Size = new System.Drawing.Size(29, 44);
            this.btnRiduciEspandi.TabIndex = 18;
            this.btnRiduciEspandi.UseVisualStyleBackColor = true;
            this.btnRiduciEspandi.Click += new System.EventHandler(this.btnRiduciEspandi_Click);
            // 
            // txtInfo
            // 
            this.txtInfo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtInfo.BackColor = System.Drawing.Color.Gray;
            this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfo.ForeColor = System.Drawing.Color.Gold;
            this.txtInfo.Location = new System.Drawing.Point(39, 594);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Size = new System.Drawing.Size(832, 53);
            this.txtInfo.TabIndex = 24;
            this.txtInfo.Text = "Log console.\r\nStandard Representation of Date Time Format YYYY-MM-dd HH:mm:ss. Set" +
    " up - OK.";
            // 
            // panelChkBoxInfo
            // 
            this.panelChkBoxInfo.Controls.Add(this.chkAllegaSystemInfo);
            this.panelChkBoxInfo.Location = new System.Drawing.Point(96, 285);
            this.panelChkBoxInfo.Name = "panelChkBoxInfo";
            this.panelChkBoxInfo.Size = new System.Drawing.Size(128, 85);
            this.panelChkBoxInfo.TabIndex = 19;
            // 
            // chkAllegaSystemInfo
            // 
            this.chkAllegaSystemInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.None)));
            this.chkAllegaSystemInfo.AutoSize = true;
            this.chkAllegaSystemInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAllegaSystemInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAllegaSystemInfo.Location = new System.Drawing.Point(31, 3);
            this.chkAllegaSystemInfo.Name = "chkAllegaSystemInfo";
            this.chkAllegaSystemInfo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkAllegaSystemInfo.Size = new System.Drawing.Size(94, 34);
            this.chkAllegaSystemInfo.TabIndex = 33;
            this.chkAllegaSystemInfo.Text = "Informazioni\r\n sul sistema";
            this.chkAllegaSystemInfo.UseVisualStyleBackColor = true;
            // 
            // timerSendButton
            // 
            this.timerSendButton.Interval = 8000;
            this.timerSendButton.Tick += new System.EventHandler(this.timerSendButton_Tick);
            // 
            // lblPortaSMTP
            // 
            this.lblPortaSMTP.AutoSize = true;
            this.lblPortaSMTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortaSMTP.Location = new System.Drawing.Point(93, 167);
            this.lblPortaSMTP.Name = "lblPortaSMTP";
            this.lblPortaSMTP.Size = new System.Drawing.Size(98, 20);
            this.lblPortaSMTP.TabIndex = 9;
            this.lblPortaSMTP.Text = "Porta SMTP:";
            // 
            // btnReclam
            // 
            this.btnReclam.Location = new System.Drawing.Point(12, 43);
            this.btnReclam.Name = "btnReclam";
            this.btnReclam.Size = new System.Drawing.Size(75, 23);
            this.btnReclam.TabIndex = 30;
            this.btnReclam.Text = "R e c l a m";
            this.btnReclam.UseVisualStyleBackColor = true;
            this.btnReclam.Visible = false;
            this.btnReclam.Click += new System.EventHandler(this.btnReclam_Click);
            // 
            // webBrowserSottoscrizione
            // 
            this.webBrowserSottoscrizione.Location = new System.Drawing.Point(724, 478);
            this.webBrowserSottoscrizione.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserSottoscrizione.Name = "webBrowserSottoscrizione";
            this.webBrowserSottoscrizione.ScrollBarsEnabled = false;
            this.webBrowserSottoscrizione.Size = new System.Drawing.Size(269, 103);
            this.webBrowserSottoscrizione.TabIndex = 31;
            // 
            // timerSystemJob
            // 
            this.timerSystemJob.Enabled = true;
            this.timerSystemJob.Interval = 120000;
            this.timerSystemJob.Tick += new System.EventHandler(this.timerSystemJob_Tick);
            // 
            // timerUsersLogIn
            // 
            this.timerUsersLogIn.Interval = 250;
            this.timerUsersLogIn.Tick += new System.EventHandler(this.timerUsersLogIn_Tick);
            // 
            // btnCloseDisplayObj
            // 
            this.btnCloseDisplayObj.Location = new System.Drawing.Point(12, 70);
            this.btnCloseDisplayObj.Name = "btnCloseDisplayObj";
            this.btnCloseDisplayObj.Size = new System.Drawing.Size(75, 57);
            this.btnCloseDisplayObj.TabIndex = 35;
            this.btnCloseDisplayObj.Text = "Close Monitor Obj";
            this.btnCloseDisplayObj.UseVisualStyleBackColor = true;
            this.btnCloseDisplayObj.Visible = false;
            this.btnCloseDisplayObj.Click += new System.EventHandler(this.btnCloseDisplayObj_Click);
            // 
            // btnDebug
            // 
            this.btnDebug.Location = new System.Drawing.Point(12, 133);
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.Size = new System.Drawing.Size(75, 26);
            this.btnDebug.TabIndex = 36;
            this.btnDebug.Text = "Debug";
            this.btnDebug.UseVisualStyleBackColor = true;
            this.btnDebug.Visible = false;
            this.btnDebug.Click += new System.EventHandler(this.btnDebug_Click);
            // 
            // TimerScreenSaver
            // 
            this.TimerScreenSaver.Tick += new System.EventHandler(this.TimerScreenSaver_Tick);
            // 
            // TimerDisplayStatus
            // 
            this.TimerDisplayStatus.Enabled = true;
            this.TimerDisplayStatus.Interval = 250;
            this.TimerDisplayStatus.Tick += new System.EventHandler(this.TimerDisplayStatus_Tick);
            // 
            // btnScreenLock
            // 
            this.btnScreenLock.Location = new System.Drawing.Point(12, 167);
            this.btnScreenLock.Name = "btnScreenLock";
            this.btnScreenLock.Size = new System.Drawing.Size(75, 46);
            this.btnScreenLock.TabIndex = 39;
            this.btnScreenLock.TabStop = false;
            this.btnScreenLock.Text = "ScreenLock4";
            this.btnScreenLock.UseVisualStyleBackColor = true;
            this.btnScreenLock.Visible = false;
            this.btnScreenLock.Click += new System.EventHandler(this.btnScreenLock_Click);
            // 
            // btnStartWorkDbg
            // 
            this.btnStartWorkDbg.Location = new System.Drawing.Point(12, 219);
            this.btnStartWorkDbg.Name = "btnStartWorkDbg";
            this.btnStartWorkDbg.Size = new System.Drawing.Size(75, 23);
            this.btnStartWorkDbg.TabIndex = 43;
            this.btnStartWorkDbg.Text = "StartWork";
            this.btnStartWorkDbg.UseVisualStyleBackColor = true;
            this.btnStartWorkDbg.Visible = false;
            this.btnStartWorkDbg.Click += new System.EventHandler(this.btnStartWorkDbg_Click);
            // 
            // btnCloseBrwsDbg
            // 
            this.btnCloseBrwsDbg.Location = new System.Drawing.Point(12, 248);
            this.btnCloseBrwsDbg.Name = "btnCloseBrwsDbg";
            this.btnCloseBrwsDbg.Size = new System.Drawing.Size(75, 23);
            this.btnCloseBrwsDbg.TabIndex = 44;
            this.btnCloseBrwsDbg.Text = "Close Proc.";
            this.btnCloseBrwsDbg.UseVisualStyleBackColor = true;
            this.btnCloseBrwsDbg.Visible = false;
            this.btnCloseBrwsDbg.Click += new System.EventHandler(this.btnCloseBrwsDbg_Click);
            // 
            // btnCloseChrome
            // 
            this.btnCloseChrome.Location = new System.Drawing.Point(10, 285);
            this.btnCloseChrome.Name = "btnCloseChrome";
            this.btnCloseChrome.Size = new System.Drawing.Size(75, 23);
            this.btnCloseChrome.TabIndex = 45;
            this.btnCloseChrome.Text = "CloseChrome";
            this.btnCloseChrome.UseVisualStyleBackColor = true;
            this.btnCloseChrome.Visible = false;
            this.btnCloseChrome.Click += new System.EventHandler(this.btnCloseChrome_Click);
            // 
            // btnStartupFolder
            // 
            this.btnStartupFolder.Location = new System.Drawing.Point(10, 314);
            this.btnStartupFolder.Name = "btnStartupFolder";
            this.btnStartupFolder.Size = new System.Drawing.Size(80, 23);
            this.btnStartupFolder.TabIndex = 46;
            this.btnStartupFolder.Text = "StartupFolder";
            this.btnStartupFolder.UseVisualStyleBackColor = true;
            this.btnStartupFolder.Visible = false;
            this.btnStartupFolder.Click += new System.EventHandler(this.btnStartupFolder_Click);
            // 
            // btnProcStart
            // 
            this.btnProcStart.Location = new System.Drawing.Point(12, 343);
            this.btnProcStart.Name = "btnProcStart";
            this.btnProcStart.Size = new System.Drawing.Size(80, 23);
            this.btnProcStart.TabIndex = 47;
            this.btnProcStart.Text = "proc start";
            this.btnProcStart.UseVisualStyleBackColor = true;
            this.btnProcStart.Visible = false;
            this.btnProcStart.Click += new System.EventHandler(this.btnProcStart_Click);
            // 
            // btnAudioTest
            // 
            this.btnAudioTest.Location = new System.Drawing.Point(12, 372);
            this.btnAudioTest.Name = "btnAudioTest";
            this.btnAudioTest.Size = new System.Drawing.Size(80, 23);
            this.btnAudioTest.TabIndex = 48;
            this.btnAudioTest.Text = "Audio Test";
            this.btnAudioTest.UseVisualStyleBackColor = true;
            this.btnAudioTest.Visible = false;
            this.btnAudioTest.Click += new System.EventHandler(this.btnAudioTest_Click);
            // 
            // btnCancellaCronologia
            // 
            this.btnCancellaCronologia.Location = new System.Drawing.Point(98, 372);
            this.btnCancellaCronologia.Name = "btnCancellaCronologia";
            this.btnCancellaCronologia.Size = new System.Drawing.Size(80, 23);
            this.btnCancellaCronologia.TabIndex = 49;
            this.btnCancellaCronologia.Text = "Cancel. cron.";
            this.btnCancellaCronologia.UseVisualStyleBackColor = true;
            this.btnCancellaCronologia.Visible = false;
            this.btnCancellaCronologia.Click += new System.EventHandler(this.btnCancellaCronologia_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(1016, 659);
            this.Controls.Add(this.btnCancellaCronologia);
            this.Controls.Add(this.btnAudioTest);
            this.Controls.Add(this.btnProcStart);
            this.Controls.Add(this.btnStartupFolder);
            this.Controls.Add(this.btnCloseChrome);
            this.Controls.Add(this.btnCloseBrwsDbg);
            this.Controls.Add(this.btnStartWorkDbg);
            this.Controls.Add(this.btnScreenLock);
            this.Controls.Add(this.pctBoxInternetMissing);
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.btnCloseDisplayObj);
            this.Controls.Add(this.pctBoxErroreConnessione);
            this.Controls.Add(this.webBrowserSottoscrizione);
            this.Controls.Add(this.btnReclam);
            this.Controls.Add(this.mskTxtBxPorta);
            this.Controls.Add(this.lblPortaSMTP);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.btnRiduciEspandi);
            this.Controls.Add(this.rtbSupport);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.chkSSL);
            this.Controls.Add(this.grpBoxChangeIpOnOff);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.txtObject);
            this.Controls.Add(this.txtIPObject);
            this.Controls.Add(this.lblObject);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtSMTP);
            this.Controls.Add(this.lblSMTP);
            this.Controls.Add(this.txtEmailFrom);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.txtEmailTo);
            this.Controls.Add(this.lblEmailTo);
            this.Controls.Add(this.menuStripMain);
            this.Controls.Add(this.grpBoxPeriodOnOff);
            this.Controls.Add(this.panelChkBoxInfo);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IPxEmail";
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.Deactivate += new System.EventHandler(this.FrmMain_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.grpBoxPeriodOnOff.ResumeLayout(false);
            this.grpBoxPeriodOnOff.PerformLayout();
            this.grpBoxChangeIpOnOff.ResumeLayout(false);
            this.grpBoxChangeIpOnOff.PerformLayout();
            this.contextMenuStripNotify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxInternetMissing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxErroreConnessione)).EndInit();
            this.panelChkBoxInfo.ResumeLayout(false);
            this.panelChkBoxInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
