using System;
using System.Windows.Forms;

namespace IPviaEmail
{
    /// <summary>
    /// Email and detection software for Windows devices.
    /// </summary>
    public partial class FrmMain
    {
        /// <summary>
        /// Send email by typing the IP address sending a test email.
        /// </summary>
        /// <param name="blnEmailWeldetro">True: Send email Weldetro.</param>
        /// <param name="sIndirizzoDestinatario">The recipient email.</param>
        /// <param name="sIndirizzoMittente">The sender email.</param>
        /// <param name="sIndirizzoServer">SMTP Server.</param>
        /// <param name="sOggetto">The object email.</param>
        /// <param name="sPW">The password for the email with sender and SMTP server.</param>
        /// <param name="blSSL">SSL check.</param>
        /// <param name="sMessaggio">The body (content) of the email.</param>
        /// <returns>Return true if email sent.</returns>
        private bool InviaEmail(bool blnEmailWeldetro, string sIndirizzoDestinatario, string sIndirizzoMittente,
         string sIndirizzoServer, string sOggetto, string sPW, bool blSSL, string sMessaggio)
        {
            // Sending is disabled when started at the startup-folder level; the method returns
            // false before anything is logged.
            if (General.FlagLivelloAvvio == General.LivelloAvvio.FolderStartUp)
            {
                return false;
            }

            string sInfo = string.Empty;
            string sDataOra = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string esito = string.Empty;
            try
            {
               
                int iPort = int.Parse(General.EmailPortaSMTP);

                #region Email Weldetro

                if (blnEmailWeldetro)
                {
                    // For the relay account the caller's sender, password, server, SSL and port
                    // are all replaced by built-in values, so the arguments passed for them are
                    // ignored in this case.
                    sIndirizzoMittente = General.DecriptaStringa(global::IPviaEmail.Properties.Resources.ip_notify_email);
                    sPW = General.DecriptaStringa(global::IPviaEmail.Properties.Resources.ip_notify_email_pw);
                    sIndirizzoServer = "smtp.office365.com";
                    blSSL = true;
                    iPort = 587;
                }

                #endregion

                esito = ClassEmail.Email(sMessaggio, sOggetto, sIndirizzoDestinatario, sIndirizzoMittente,
                          sPW, sIndirizzoServer, blSSL, iPort);

                #region invio di email con modalità alternativa
                //se è un'email di Weldetro e l'invio è fallito, invio con modalità meno efficiente  
                if (esito != "Send email OK.")
                {
                    // The second attempt is made only for the relay account, through another
                    // server on port 25 with SSL (STARTTLS). An exception from it becomes esito, so
                    // the log shows the cause of the last failure.
                    if (blnEmailWeldetro)
                    {
                        sIndirizzoServer = "mail.mailrelay.example";
                        iPort = 25;
                        sIndirizzoMittente = General.DecriptaStringa(global::IPviaEmail.Properties.Resources.ipviaemail_addr);
                        sIndirizzoMittente = General.DecriptaStringa(global::IPviaEmail.Properties.Resources.ipviaemail_addr_email);

                        try
                        {
                            // The two decrypted resources are passed in the sender and password
                            // positions; the overwritten sIndirizzoMittente above is not used for
                            // this call.
                            esito = ClassEmail.Email(sMessaggio, sOggetto, sIndirizzoDestinatario,
                                       General.DecriptaStringa(global::IPviaEmail.Properties.Resources.ipviaemail_addr_email),
                                       General.DecriptaStringa(global::IPviaEmail.Properties.Resources.ipviaemail_addr),
                                       sIndirizzoServer, true, iPort);
                        }
                        catch(Exception ex)
                        {
                            esito = ex.Message;
                        }
                    }
                }
                #endregion

                #region invio errore
                if (esito != "Send email OK.")
                {

                    try
                    {
                        // For the relay account, a display label replaces the sender so the
                        // built-in account is not written to the log.
                        if (blnEmailWeldetro && Global.Lingua== Global.enLingua.Inglese)
                        {
                            sIndirizzoMittente = "Weldetro e-mail";
                        }

                        if (blnEmailWeldetro && Global.Lingua == Global.enLingua.Italiano)
                        {
                            sIndirizzoMittente = "e-mail Weldetro";
                        }

                        if (Global.Lingua == Global.enLingua.Italiano)
                        {
                            sInfo = sDataOra + " Email mittente: " + sIndirizzoMittente + " - Errore: invio email non eseguito.";
                        }
                        else
                        {
                            sInfo = sDataOra + " Email sender: " + sIndirizzoMittente + " - Error: sending email not done.";
                        }

                        sInfo = sInfo + Global.NewRow + esito;
                        txtInfo.AppendText(Global.NewRow + sInfo);
                        General.WriteLogFile(sInfo);
                    }
                    catch
                    {
                    }

                    return false;
                }
                #endregion

                #region visualizzazione email inviata
                if (Global.Lingua == Global.enLingua.Italiano)
                {
                    sMessaggio = " Da ";
                }
                else
                {
                    sMessaggio = " From ";
                }

                if (blnEmailWeldetro)
                {
                    if (Global.Lingua == Global.enLingua.Inglese)
                    {
                        sInfo = sDataOra + sMessaggio + "Weldetro e-mail this IP sended - OK.";
                    }

                    if (Global.Lingua == Global.enLingua.Italiano)
                    {
                        sInfo = sDataOra + sMessaggio + "e-mail di Weldetro IP inviato - OK.";
                    }

                }

                if (!blnEmailWeldetro)
                {
                    sInfo = sDataOra + sMessaggio + sIndirizzoMittente + " " + _sInfoEmailInviata;
                }

                txtInfo.AppendText(Global.NewRow + sInfo);
                General.WriteLogFile(sInfo);
                #endregion

                //salvataggio dell'IP spedito sul db
                General.SalvaIPspedito_SulServer(txtIPObject.Text);
                return true;
            }
            catch (Exception ex)
            {
                // Logging failures are swallowed so that an error while reporting the error cannot
                // escape the method.
                try 
                {
                    #region scitta d'errore
                    if (blnEmailWeldetro && Global.Lingua == Global.enLingua.Inglese)
                    {
                        sIndirizzoMittente = "Weldetro e-mail";
                    }

                    if (blnEmailWeldetro && Global.Lingua == Global.enLingua.Italiano)
                    {
                        sIndirizzoMittente = "e-mail Weldetro";
                    }

                    if (Global.Lingua == Global.enLingua.Italiano)
                    {
                        sInfo = sDataOra + " Email mittente: " + sIndirizzoMittente + " " + ex.Message;
                    }
                    else
                    {
                        sInfo = sDataOra + " Email sender: " + sIndirizzoMittente + " Error sending email.";
                    }

                    txtInfo.AppendText(Global.NewRow + sInfo);
                    General.WriteLogFile(sInfo);
                    #endregion
                }
                catch
                {
                }
            }

            return false;
        }

        #region evento - apertura di informazioni di IPviaEmail
        private void informazioniSuIPviaEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //information about the program
            frmAbout.ShowDialog();
        }

        #endregion



        #region evento - Attivazione/Disattivazione count-down e timer di invio dell'email

        /// <summary>
        /// Setting the countdown period and time sending of email.
        /// </summary>
        private void TempoPulsanteOpzioneCountDown()
        {
            try
            {
                // mskTxtTime is read as fixed positions "hh?mm": hours at 0-1 and minutes at 3-4.
                // The separator at position 2 is ignored, so both "." and ":" (Italian and
                // English) work. A shorter text throws and is reported in the catch.
                string oreTimesPeriod = mskTxtTime.Text.Substring(0, 2);
                string minutiTimesPeriod = mskTxtTime.Text.Substring(3, 2);
                _dtTimeRange = System.DateTime.Now;
                _dtCountDown = _dtTimeRange;
                int iMin = int.Parse(minutiTimesPeriod);
                int iOre = int.Parse(oreTimesPeriod);

                //aggiungo all'ora di adesso la Time Period in formato ore
                _dtTimeRange = _dtTimeRange.AddHours(iOre);

                //aggiungo all'ora di adesso la Time Period in formato minuti
                _dtTimeRange = _dtTimeRange.AddMinutes(iMin);

                // The value is first built in seconds (hours*3600 + minutes*60), then divided by
                // 60 to store minutes. Example: 01:30 gives 5400 seconds, which is 90 minutes.
                int iMinuti = 0;
                if (iOre > 0)
                {
                    iMinuti = iOre * 3600;
                }

                if (iMin > 0)
                {
                    iMinuti = iMinuti + iMin * 60;
                }

                _iMinuti = (iMinuti / 60);
                General.EmailMinuti = _iMinuti.ToString();

                General.CountSecondi = 0;
                General.CountMinuti = iMin;
                General.CountOre = iOre;

                // Only on the first activation after loading are the saved countdown parts
                // refreshed from the period values; the flag then stops this from running again.
                if (_blnRdOnClick)
                {
                    General.DaysTimeCountDown = General.DaysOfTimePeriod.ToString();
                    General.HoursTimeCountDown = General.HoursOfTimePeriod.ToString();
                    General.MinutesTimeCountDown = General.MinutesOfTimePeriod.ToString();
                    General.SecondsTimeCountDown = General.SecondsOfTimePeriod.ToString();
                    _blnRdOnClick = false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Errore in TempoPulsanteOpzioneCountDoun(): " + ex.Message + " StackTrace: " + ex.StackTrace);
            }
        }


        /// <summary>
        /// the evento: Enable or Disable the countdown period and time sending of email.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void rdOn_CheckedChanged(object sender, EventArgs e)
        {
            //impostazione tempo di CountDown
            TempoPulsanteOpzioneCountDown();

            try
            {
                if (General.ParametroApplicazione == "on")
                {
                    timerCountDown.Enabled = true;
                }

                // On a validation failure, Off is re-checked; that runs rdOff_CheckedChanged,
                // which disables the timers again.
                if (VerificaCampi(false, 1))
                {
                    mskTxtTime.Enabled = false;
                    if (!pctBoxInternetMissing.Visible)
                    {
                        Sottoscrizione_o_Informa_Connessione_Interrotta(false);
                    }

                    lblCountDownInvio.Text = "--:--:--";
                }
                else 
                {
                    rdOff.Checked = true;
                }

                timerNotifyIcon.Enabled = true;

                // Called directly to refresh which send controls are shown after the state change;
                // it is passed null arguments.
                FrmMain_Activated(null, null);

                if (rdOn.Checked)
                {
                    General.HoursOfTimePeriod = int.Parse(mskTxtTime.Text.Substring(0, 2));
                    General.MinutesOfTimePeriod = int.Parse(mskTxtTime.Text.Substring(3, 2));
                    General.SecondsOfTimePeriod = 0;

                    #region limite minimo massimo time period o countdown
                    //questo blocco limita l'impostazione dei minuti di Time Period a non meno di 3 minuti
                    if ((General.HoursOfTimePeriod == 0) && (General.MinutesOfTimePeriod < 3))
                    {
                        General.FlagEsecuzioneCaricamentoFileConfig_xTimerCountDown = true;
                        rdOff.Checked = true;
                        if (Global.Lingua == Global.enLingua.Italiano)
                        {
                            MessageBox.Show("Il valore impostato non può essere inferiore ai 3 minuti.", "Attenzione", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("The set value can not be less than 3 minutes.", "Warning", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        }

                        return;
                    }
                    #endregion      

                    General.SwitchIPTimePeriod = true;
                    General.PrimoAvvio = false;
                    chkBoxEmailMicroPrjTimePeriod.Enabled = false;
                    chkBoxEmailMittenteCountdown.Enabled = false;

                    //sezione di avviso ripresa del servizio di invio delle email, dopo la precedente interruzione
                    string sInfo = string.Empty;

                    if (General.FlagEsecuzioneCaricamentoFileConfig_xTimerCountDown)
                    {
                        // Rebuilds the full period and the remaining countdown saved in
                        // configuration; their difference is the time already elapsed. Example:
                        // period 01:00:00 with 00:20:00 left gives 00:40:00 elapsed. The days are
                        // folded into hours because this TimeSpan constructor takes hours, minutes
                        // and seconds.
                        TimeSpan TPeriod = new TimeSpan(General.DaysOfTimePeriod * 24 + General.HoursOfTimePeriod, General.MinutesOfTimePeriod, General.SecondsOfTimePeriod);
                        TimeSpan CountDown = new TimeSpan(int.Parse(General.DaysTimeCountDown) * 24 + int.Parse(General.HoursTimeCountDown), int.Parse(General.MinutesTimeCountDown), int.Parse(General.SecondsTimeCountDown));
                        TimeSpan ts = TPeriod.Add(-CountDown);

                        // These elapsed parts are later subtracted from _dtTimeRange on the first
                        // countdown tick, so the first send after resuming comes at the remaining
                        // time, not a full period.
                        _iGiorniTrascorsi = ts.Days;
                        _iOreTrascorse = ts.Hours;
                        _iMinutiTrascorsi = ts.Minutes;
                        _iSecondiTrascorsi = ts.Seconds;

                        string sRiga;
                        if (Global.Lingua == Global.enLingua.Italiano)
                        {
                            sRiga = "Ripresa del servizio di invio delle email. Giorni.Ore.Minuti.Secondi già trascorsi: ";
                        }
                        else
                        {
                            sRiga = "Resumption of service for sending emails. Days.Hours.Minutes.Seconds passed already: ";
                        }

                        sInfo = sRiga + _iGiorniTrascorsi.ToString() + "." + _iOreTrascorse.ToString() + "." + _iMinutiTrascorsi.ToString() +
                                "." + _iSecondiTrascorsi.ToString() + ".";
                        txtInfo.AppendText(Global.NewRow + sInfo);
                        General.WriteLogFile(sInfo);
                    }
                    else
                    {
                        General.SalvaConfigurazione();
                    }

                    //avviso di attivazione del servizio di invio delle email
                    sInfo = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    if (Global.Lingua == Global.enLingua.Italiano)
                    {
                        sInfo = sInfo + " Processo di invio e-mail a intervalli di tempo di " + General.EmailMinuti + " minuti in esecuzione...";
                    }
                    else
                    {
                        sInfo = sInfo + " Process of sending e-mail at time intervals of " + General.EmailMinuti + " minutes running...";
                    }

                    txtInfo.AppendText(Global.NewRow + sInfo);
                    General.WriteLogFile(sInfo);

                    timerCountDown.Enabled = true;
                }
                else
                {
                    chkBoxEmailMicroPrjTimePeriod.Enabled = true;
                    chkBoxEmailMittenteCountdown.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Errore in TempoPulsanteOpzioneCountDoun(): " + ex.Message + " StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Verify the fields in the main window before using the count-down
        /// </summary>
        /// <returns>True if all fields are compiled fine.</returns>
        private bool VerificaCampi(bool blnSilent = false, int iContesto = 0)
        {
            //if '_blnCaricamentoDati' is True -> skip this method.
            if (General.FlagCaricamentoDati)
            {
                return true;
            }

            //if Windows start-up IPviaEmail in the background, the field check is skipped.
            if ((!blnSilent) && (General.ParametroApplicazione == "on"))
            {
                return true;
            }


            //se la verifica dei campi non è attiva, si attiva restituendo false.La verifica dei campi attiva se si preme su uno dei pulsanti 
            //opzioni della spedizione email, restituendo esito true.
            if (!_bVerificaCampi)
            {
                _bVerificaCampi = true;
                return false;
            }

            #region verifica email 'to'
            if (!VerificaTxtEmailTo(blnSilent))
            {
                _bVerificaCampi = false;
                txtEmailTo.Select();
                return false;
            }

            #endregion

            #region contesto rilevamenti e weldetro

            //se la variabile iContesto vale 1 e 'chkBoxEmailMicroPrjTimePeriod'
            //vale true, si invia la sola email weldetro, quindi si procede alla verifica email To e si restituisce true.
            //questo secondo blocco è valido nel contesto rilevamenti. 
            //se 'chkBoxEmailMittenteCountdown' è true, questo blocco viene saltato e 
            //quindi anche l'invio dell'email di weldetro viene saltato.
            if (iContesto == 1 && chkBoxEmailMicroPrjTimePeriod.Checked && !chkBoxEmailMittenteCountdown.Checked)
            {
                return true;
            }

            //se la variabile iContesto è uguale a 2  e il flag sulla sola email Weldetro ('chkBoxEmailMicropject)
            // è true, non viene effettuata la verifica degli altri campi email (Mittente ecc.)
            // e viene restituito true, indipendentemente dal fatto che i campi erano stati correttamente riempiti o meno perchè
            // tanto la spedizione email sarà solo verso Weldetro.
            if (iContesto == 2 && chkBoxEmailMicropject.Checked && !chkBoxMiaEmailMittente.Checked)
            {
                return true;
            }

            #endregion

            #region verifica email 'from'
            if (!VerificaTxtEmailFrom(blnSilent))
            {
                _bVerificaCampi = false;
                txtEmailFrom.Select();
                return false;
            }

            #endregion

            #region verifica del campo SMTP
            if (!VerificaTxtSMTP(blnSilent))
            {
                _bVerificaCampi = false;
                txtSMTP.Select();
                return false;
            }

            #endregion

            #region verifica della Password
            if (!VerificaTxtPassword(blnSilent))
            {
                _bVerificaCampi = false;
                txtPassword.Select();
                return false;
            }
            #endregion
            return true;
        }

        #endregion

        #region sezione di carimento e salvataggio campi
        /// <summary>
        /// carica i dati email salvati nella configurazione
        /// </summary>
        private void CaricaDatiEmail()
        {
            txtEmailTo.Text = General.EmailDestinatario;
            txtEmailFrom.Text = General.EmailMittente;
            txtSMTP.Text = General.EmailSMTP;
            mskTxtBxPorta.Text = General.EmailPortaSMTP;
            chkSSL.Checked = bool.Parse(General.EmailSSL);
            _sDestinatario = General.EmailDestinatario;
            _sMittente = General.EmailMittente;
            _sSMTP = General.EmailSMTP;
            _sPW = General.EmailPassword;
            txtPassword.Text = General.EmailPassword;
            txtObject.Text = General.EmailOggetto;

            //per il tempo, il valore è salvato in minuti. Bisogna convertirlo in Ore per il valore mskTxtTime.
            _sMinuti = General.EmailMinuti;
            // The period is stored as total minutes and shown as hh:mm. Example: 150 minutes
            // becomes "02" and "30". The same conversion is repeated for the detection period
            // below.
            int iMinuti = int.Parse(General.EmailMinuti);
            int iOre = 0;

            if (iMinuti >= 60)
            {
                iOre = iMinuti / 60;
            }

            iMinuti = iMinuti % 60;//modulo
            string sOre;

            if (iOre < 10)
            {
                sOre = "0" + iOre.ToString();
            }
            else
            {
                sOre = iOre.ToString();
            }

            string sMin;

            if (iMinuti < 10)
            {
                sMin = "0" + iMinuti.ToString();
            }
            else
            {
                sMin = iMinuti.ToString();
            }

            //mostra il valore del tempo del pulsante opzione rdOn. Formato: hh:mm
            if (Global.Lingua == Global.enLingua.Italiano)
            {
                // Italian uses "." as the hours/minutes separator and English ":", to match how
                // the field is displayed.
                mskTxtTime.Text = sOre + "." + sMin;
            }
            else
            {
                mskTxtTime.Text = sOre + ":" + sMin;
            }


            //mostra il valore del periodo di rilevamento del pulsante rdRilevamentoOn. Formato: hh:mm
            _sMinuti_xRilevamento = General.EmailMinuti_xRilevamento;
            iMinuti = int.Parse(General.EmailMinuti_xRilevamento);
            iOre = 0;

            if (iMinuti >= 60)
            {
                iOre = iMinuti / 60;
            }


            iMinuti = iMinuti % 60;//modulo

            if (iOre < 10)
            {
                sOre = "0" + iOre.ToString();
            }
            else
            {
                sOre = iOre.ToString();
            }


            if (iMinuti < 10)
            {
                sMin = "0" + iMinuti.ToString();
            }
            else
            {
                sMin = iMinuti.ToString();
            }

            General.HoursOfDetectPeriod = iOre;
            General.MinutesOfDetectPeriod = iMinuti;
            // Shows the raw stored minutes, not the hh:mm text built above; the hh:mm values go
            // only to the General period fields.
            mskTxtTimeRilevamento.Text = General.EmailMinuti_xRilevamento;
            txtContent.Text = General.EmailContenuto;
        }

        /// <summary>
        /// salva i dati email nella configurazione
        /// </summary>
        private void SalvaDatiEmail()
        {
            try
            {
                General.EmailDestinatario = txtEmailTo.Text;
                General.EmailMittente = txtEmailFrom.Text;
                General.EmailSMTP = txtSMTP.Text;
                General.EmailPortaSMTP = mskTxtBxPorta.Text.Trim();
                General.EmailSSL = chkSSL.Checked.ToString();
                General.EmailPassword = _sPW;
                General.EmailOggetto = txtObject.Text;
                General.EmailContenuto = txtContent.Text;

                General.SalvaConfigurazione();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(_sMessaggioErroreInSalvaConfigurazione + "\r\n" + e.Message,
                   _sCaptionMsgBoxErroreInSalvaConfigurazione, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        #endregion        

        #region eventi - seleziona la lingua italiano o inglese

        /// <summary>
        /// evento click del pulsante lingua come l'inglese
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.Lingua = Global.enLingua.Inglese;
            Inglese();

            if (!_sIP.Contains("error") && _sIP.Trim().ToUpper() != "IP")
            {
                WebPageSubscription(false);
            }
            else
            {
                if (!pctBoxInternetMissing.Visible && !pctBoxErroreConnessione.Visible)
                {
                    Sottoscrizione_o_Informa_Connessione_Interrotta(true);
                }
            }
        }


        /// <summary>
        ///  evento click del pulsante lingua italiano
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void italianoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.Lingua = Global.enLingua.Italiano;
            Italiano();

            if (!_sIP.Contains("error") && _sIP.Trim().ToUpper() != "IP")
            {
                WebPageSubscription(false);
            }
            else
            {
                if (!pctBoxInternetMissing.Visible && !pctBoxErroreConnessione.Visible)
                {
                    Sottoscrizione_o_Informa_Connessione_Interrotta(true);
                }
            }
        }

        #endregion

        #region check email blocco 

        /// <summary>
        /// Verify the email
        /// </summary>
        /// <param name="sEmail">email string</param>
        /// <param name="sDefault">email default</param>
        /// <param name="sLabel">label on the main window</param>
        /// <param name="blnSilent">bool True: silent.</param>
        /// <returns>return true if the email is compiled right.</returns>
        private bool VerificaIndirizzoEmail(string sEmail, string sDefault, string sLabel, bool blnSilent = false)
        {
            //verifica che l'indirizzo email indicato sia valido
            System.Text.RegularExpressions.Regex emailRegex;

            // The pattern is lowercase only, which is why the callers lowercase the field first.
            // The domain must have a dot and end in 2-3 letters. Input equal to or containing the
            // placeholder default is rejected too.
            emailRegex = new System.Text.RegularExpressions.Regex(@"^[_a-z0-9-]+(\.[_a-z0-9-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*[\.]([a-z0-9-]+)*([a-z]{2,3})$");

            System.Text.RegularExpressions.Match emailMatch;
            emailMatch = emailRegex.Match(sEmail);

            bool bResult;

            bResult = true;

            // A failure in any one condition marks the address invalid; sLabel and blnSilent are
            // not used here.
            if ((sEmail.Contains(sDefault))
                || (emailMatch.Success == false)
                || (sEmail.Trim() == string.Empty))
            {

                bResult = false;
            }

            return bResult;

        }

        /// <summary>
        /// Verify the field text almost txtEmailTo
        /// </summary>
        /// <param name="blnSilent">True: show the MessageBox notification</param>
        /// <returns>return true if the email is compiled right</returns>
        public bool VerificaTxtEmailTo(bool blnSilent = false)
        {
            // The text is trimmed only when it differs from the placeholder, so the placeholder is
            // kept exactly for the Contains test.
            txtEmailTo.Text = txtEmailTo.Text.ToLower();
            if (txtEmailTo.Text != _sDefaultDestinatario)
            {
                txtEmailTo.Text = txtEmailTo.Text.Trim();
            }

            string sSplit = txtEmailTo.Text;

            // If the label is still unset (text not loaded), the check fails without any message.
            if (_sLabelEmailTo != null)
            {
                // The field may hold several comma-separated recipients; each must pass once
                // trimmed, so a space after a comma is allowed.
                string[] sDestinatariArray = sSplit.Split(',');

                foreach(string sRec in sDestinatariArray)
                {
                    // The placeholder checks test the whole field, not each entry.
                    if (!VerificaIndirizzoEmail(sRec.Trim(), _sDefaultDestinatario, _sLabelEmailTo, blnSilent) ||
                    txtEmailTo.Text.Trim() == "name@recipient.org" ||
                    txtEmailTo.Text.Trim() == "nome@destinatario.org")
                    {
                        string msg = _sMessaggioErroreCompilazioneIndirizzoEmail + " '" + _sLabelEmailTo + "'. '" + sRec + "'";
                        string sInvalidEmail = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        if (Global.Lingua == Global.enLingua.Italiano)
                        {
                            msg = msg + " non è un indirizzo valido. Errore di sintassi.";
                        }
                        else
                        {
                            msg = msg + " is not a valid address. Syntax error.";
                        }

                        sInvalidEmail = sInvalidEmail + " " + msg;

                        General.WriteLogFile(sInvalidEmail);

                        if (blnSilent == false)
                        {
                            MessageBox.Show(msg, _sCaptionMsgBoxErroreCampo,
                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            txtInfo.AppendText(Global.NewRow + sInvalidEmail);
                        }

                        //ritorna il valore false per la verifica dei campi su command _sButtonVerifica_Click
                        return false;
                    }
                }
                _sDestinatario = txtEmailTo.Text;
                General.EmailDestinatario = txtEmailTo.Text;
                //ritorna il parametro true per la verifica dei campi sul command  _sButtonVerifica_Click
                return true;
            }

            //ritorna il valore false per la verifica dei campi su command _sButtonVerifica_Click
            return false;
        }


        /// <summary>
        /// Verify the field text almost txtEmailFrom
        /// </summary>
        /// <param name="blnSilent">True: show the MessageBox notification</param>
        /// <returns>return true if the email is compiled right</returns>
        private bool VerificaTxtEmailFrom(bool blnSilent = false)
        {

            txtEmailFrom.Text = txtEmailFrom.Text.ToLower();
            if (txtEmailFrom.Text != _sDefaultMittente)
            {
                txtEmailFrom.Text = txtEmailFrom.Text.Trim();
            }

            string s = txtEmailFrom.Text;

            // The label null-check comes first, so the message below is also built when the label
            // is null.
            if (_sLabelEmailFrom != null &&
                VerificaIndirizzoEmail(s, _sDefaultMittente, _sLabelEmailFrom, blnSilent) &&
                txtEmailFrom.Text.Trim() != "name@sender.org"
                    && txtEmailFrom.Text.Trim() != "nome@mittente.org")
            {
                _sMittente = txtEmailFrom.Text;
                General.EmailMittente = txtEmailFrom.Text;
                return true;//ritorna il valore true per la verifica dei campi su command _sButtonVerifica_Click
            }

            string msg = _sMessaggioErroreCompilazioneIndirizzoEmail + " '" + _sLabelEmailFrom + "'. '" + txtEmailFrom.Text + "'";
            string sInvalidEmail = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            if (Global.Lingua == Global.enLingua.Italiano)
            {
                msg = msg + " non è un indirizzo valido. Errore di sintassi.";
            }
            else
            {
                msg = msg + " is not a valid address. Syntax error.";
            }

            sInvalidEmail = sInvalidEmail + " " + msg;

            if (blnSilent == false)
            {
                MessageBox.Show(msg, _sCaptionMsgBoxErroreCampo,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                txtInfo.AppendText(Global.NewRow + sInvalidEmail);
            }

            General.WriteLogFile(sInvalidEmail);//log

            return false;



        }


        /// <summary>
        /// Verify the field text almost txtSMTP
        /// </summary>
        /// <param name="blnSilent">True: show the MessageBox notification</param>
        /// <returns>return true if the email is compiled right</returns>
        private bool VerificaTxtSMTP(bool blnSilent = false)
        {
            txtSMTP.Text = txtSMTP.Text.ToLower();
            txtSMTP.Text = txtSMTP.Text.Trim();

            // Any text containing the default SMTP placeholder, or empty text, is rejected.
            if ((txtSMTP.Text.Contains(_sDefaultSMTP.Trim()))
                || (txtSMTP.Text == string.Empty))
            {
                

                string msg = _sMessaggioErroreCompilazioneCampoSMTP + " '" + _sLabelSMTP + "'.";
                string sInvalidEmail = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                sInvalidEmail = sInvalidEmail + " " + msg;

                General.WriteLogFile(sInvalidEmail);

                if (blnSilent == false)
                {
                    MessageBox.Show(msg, _sCaptionMsgBoxErroreCampo,
                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    txtInfo.AppendText(Global.NewRow + sInvalidEmail);
                }

                //ritorna il valore false per la verifica dei campi su command _sButtonVerifica_Click
                return false;
            }

            _sSMTP = txtSMTP.Text;
            General.EmailSMTP = txtSMTP.Text;
            //ritorna il parametro true per la verifica dei campi sul command  _sButtonVerifica_Click
            return true;
        }

        /// <summary>
        /// Verify the field text almost txtPassword
        /// </summary>
        /// <param name="blnSilent">True: show the MessageBox notification</param>
        /// <returns>return true if the email is compiled right</returns>
        private bool VerificaTxtPassword(bool blnSilent = false)
        {
            // The password is trimmed before checking, so a value of only spaces counts as empty
            // and leading or trailing spaces are never stored.
            txtPassword.Text = txtPassword.Text.Trim();

            if (txtPassword.Text == string.Empty)
            {
                string msg = _sMessaggioErroreCompilazioneCampoPassword + " '" + _sLabelPassword + "'.";
                string sInvalidPassword = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                sInvalidPassword = sInvalidPassword + " " + msg;

                General.WriteLogFile(sInvalidPassword);

                if (blnSilent == false)
                {
                    MessageBox.Show(msg, _sCaptionMsgBoxErroreCampo,
                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    txtInfo.AppendText(Global.NewRow + sInvalidPassword);
                }

                //ritorna il valore false per la verifica dei campi su command _sButtonVerifica_Click
                return false;
            }

            _sPW = txtPassword.Text;
            General.EmailPassword = txtPassword.Text;

            //ritorna il parametro true per la verifica dei campi sul command  _sButtonVerifica_Click
            return true;
        }

        #endregion

        #region eventi leave sulla griglia delle email 

        /// <summary>
        /// evento perché si lascia il campo del testo dell'oggetto delle email.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void txtObject_Leave(object sender, EventArgs e)
        {
            _sOggetto = txtObject.Text;
            General.EmailOggetto = txtObject.Text;
        }


        /// <summary>
        /// evento perché si lascia il campo del testo delle email.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void txtContent_Leave(object sender, EventArgs e)
        {
            _sContenuto = txtContent.Text;
            General.EmailContenuto = txtContent.Text;
        }


        /// <summary>
        /// evento mskTxtTime_Enter 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void mskTxtTime_Enter(object sender, EventArgs e)
        {
            mskTxtTime.Select();
        }


        #endregion

        #region eventi - Attivazione/Disattivazione timers e la spedizione email (al pulsante Invia)


        /// <summary>
        /// evento selezione del pulsante opzione 'Off' 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void rdOff_CheckedChanged(object sender, EventArgs e)
        {
            timerCountDown.Enabled = false;
            mskTxtTime.Enabled = true;
            timerNotifyIcon.Enabled = false;

            string sInfo = string.Empty;

            // This is a user action only when neither loading nor the automatic minimum-period
            // switch-off is running; otherwise the one-shot flag is cleared.
            if (rdOff.Checked && !General.FlagEsecuzioneCaricamentoFileConfig_xTimerCountDown
                && !General.FlagCaricamentoDati)
            {
                General.SwitchIPTimePeriod = false;

                sInfo = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                if (Global.Lingua == Global.enLingua.Italiano)
                {
                    sInfo = sInfo + " Processo di invio e-mail a intervalli di tempo interrotto dall'utente.";
                }
                else
                {
                    sInfo = sInfo + " The process of sending e-mail at intervals interrupted by the user.";
                }

                txtInfo.AppendText(Global.NewRow + sInfo);
                General.WriteLogFile(sInfo);

                // PrimoAvvio is set back only when detection is also off, so no automatic sending
                // remains active.
                if (rdRilevamentoOff.Checked)
                {
                    General.PrimoAvvio = true;
                }

                if (!pctBoxInternetMissing.Visible)
                {
                    Sottoscrizione_o_Informa_Connessione_Interrotta(false);                    
                }
            }
            else
            {
                General.FlagEsecuzioneCaricamentoFileConfig_xTimerCountDown = false;
            }


            // Not saved during loading, so the values being loaded are not written back over
            // themselves.
            if (!General.FlagCaricamentoDati)
            {
                SalvaDatiEmail();
            }

            //activate method to view what send button open or closed
            FrmMain_Activated(null, null);
        }


        /// <summary>
        /// count-down method for send email
        /// </summary>
        private void CountDown()
        {
            //count-down per ogni minuto
            if (General.CountSecondi == 0)
            {
                // Borrows a minute when the seconds reach zero. Minutes borrow from hours in the
                // same way. When the hours go negative, the counter reloads from the configured
                // period and a send is triggered.
                General.CountSecondi = 59;
                General.CountMinuti = General.CountMinuti - 1;

                if (General.CountMinuti < 0)
                {
                    General.CountMinuti = 59;
                    General.CountOre = General.CountOre - 1;

                    if (General.CountOre < 0)
                    {
                        General.CountSecondi = 0;
                        General.CountMinuti = General.MinutesOfTimePeriod;
                        General.CountOre = General.HoursOfTimePeriod;

                        // Passing null sender and args is fine here because btnSend_Click reads
                        // neither.
                        btnSend_Click(null, null);
                    }
                }
            }

            //conteggio ad ogni secondo
            string sCountOre;

            if (General.CountOre < 10)
            {
                sCountOre = "0" + General.CountOre.ToString();
            }
            else
            {
                sCountOre = General.CountOre.ToString();
            }

            string sCountMinuti;
            if (General.CountMinuti < 10)
            {
                sCountMinuti = "0" + General.CountMinuti.ToString();
            }
            else
            {
                sCountMinuti = General.CountMinuti.ToString();
            }

            string sCountSecondi;
            if (General.CountSecondi < 10)
            {
                sCountSecondi = "0" + General.CountSecondi.ToString();
            }
            else
            {
                sCountSecondi = General.CountSecondi.ToString();
            }

            lblCountDownInvio.Text = sCountOre + ":" + sCountMinuti + ":" + sCountSecondi;

            // Decremented after display, so the label shows the value for the current second and
            // the next tick sees zero to trigger the borrow above.
            General.CountSecondi = General.CountSecondi - 1;

        }

        /// <summary>
        /// evento di esecuzione del count-down delle email
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void timerCountDown_Tick(object sender, EventArgs e)
        {
            try
            {
                //blocco per permettere ad IPviaEmail all'avvio di PC Windows di spedire le email
                //intervallate, nel caso di riapertura del programma, in base al tempo corrente trascorso dalla precedente
                //chiusura.
                if (rdOn.Enabled)
                {
                    // Runs once after a restart: shifts the target back by the time already
                    // elapsed in the previous run so the countdown resumes instead of starting
                    // over, then clears the flag so the shift is not applied again.
                    if (General.FlagEsecuzioneCaricamentoFileConfig_xTimerCountDown)
                    {
                        _dtTimeRange = _dtTimeRange.AddDays(-_iGiorniTrascorsi);
                        _dtTimeRange = _dtTimeRange.AddHours(-_iOreTrascorse);
                        _dtTimeRange = _dtTimeRange.AddMinutes(-_iMinutiTrascorsi);
                        _dtTimeRange = _dtTimeRange.AddSeconds(-_iSecondiTrascorsi);

                        General.FlagEsecuzioneCaricamentoFileConfig_xTimerCountDown = false;
                    }

                    //Get the difference in terms of minutes, hours
                    // seconds and days and display it to the lebel
                    TimeSpan tskDiff = _dtTimeRange.Subtract(_dtCountDown);

                    string sCountdown = tskDiff.ToString();
                    // TimeSpan.ToString gives "d.hh:mm:ss" from one day up and "hh:mm:ss" below
                    // it. The substrings assume a one-digit day count, e.g. "1.02:03:04" gives day
                    // "1", hours "02", minutes "03", seconds "04"; ten days or more would shift
                    // every field.
                    if (tskDiff.TotalDays >= 1)
                    {
                        sCountdown = sCountdown.Substring(0, 10);
                        General.SecondsTimeCountDown = sCountdown.Substring(8, 2);
                        General.MinutesTimeCountDown = sCountdown.Substring(5, 2);
                        General.HoursTimeCountDown = sCountdown.Substring(2, 2);
                        General.DaysTimeCountDown = sCountdown.Substring(0, 1);
                    }
                    else
                    {
                        // Below one day the string is "hh:mm:ss", e.g. "00:04:59" gives hours
                        // "00", minutes "04", seconds "59". A negative span, once the target has
                        // passed, starts with "-" and would misalign these cuts.
                        sCountdown = sCountdown.Substring(0, 8);
                        General.SecondsTimeCountDown = sCountdown.Substring(6, 2);
                        General.MinutesTimeCountDown = sCountdown.Substring(3, 2);
                        General.HoursTimeCountDown = sCountdown.Substring(0, 2);
                        General.DaysTimeCountDown = "00"; 
                    }

                    lblCountDownInvio.Text = sCountdown;

                    _dtCountDown = System.DateTime.Now;

                    //Verify that it's time to
                    //send the email
                    if (_dtCountDown >= _dtTimeRange)
                    {
                        _dtTimeRange = _dtCountDown;
                        _dtTimeRange = _dtTimeRange.AddHours(General.HoursOfTimePeriod);
                        _dtTimeRange = _dtTimeRange.AddMinutes(General.MinutesOfTimePeriod);
                        // Example: a send at 10:15:42 with a period of 01:30 gives the next target
                        // 11:45:00.
                        _dtTimeRange = _dtTimeRange.AddSeconds(-(_dtCountDown.Second));

                        //invio para in cascata
                        btnSend_Click(null, null);
                    }
                }

            }
            catch(Exception exc)
            {
                MessageBox.Show("Error in timerCountDown_Tick() ->  " + exc.Message);
            }
        }

        /// <summary>
        /// evento di click sul pulsante di invio email
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {

                // The button is disabled while sending; timerSendButton re-enables it. The early
                // return on no connection leaves the wait cursor set.
                btnSend.Text = sSendingTextButton;
                btnSend.Enabled = false;
                timerSendButton.Enabled = true;
                timerSendButton.Start();

                Cursor.Current = Cursors.WaitCursor;

                SalvaDatiEmail();//salvataggio campi delle email nella configurazione
                // Fields are saved before the connection check, so edits are kept even when the
                // send is aborted.
                if (!VerificaConnessioneInternetPerInvioEmail())
                {
                    return;
                }

                _sIP = AcquireIPAddress.GetExternalIP();
                // Widens and moves the subject boxes so the IP prefix shown in txtIPObject fits
                // beside the subject.
                txtIPObject.Width = 196;
                txtObject.Width = 422;
                txtObject.Location = new System.Drawing.Point(505, txtObject.Location.Y);

                //invio email
                InvioEmailAdesso(_sIP);

                Cursor.Current = Cursors.Default;
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error in btnSend_Click() -> " + ex.Message);
            }
        }

        /// <summary>
        /// verifica che la connessione sia presente per fare l'invio delle email.
        /// </summary>
        /// <returns>return true if internet connection is connected.</returns>
        private bool VerificaConnessioneInternetPerInvioEmail()
        {
            string sInfo = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            bool blnInternetConn = General.IsConnectedToInternet();

            if (blnInternetConn)
            {
                // "Re-established" is logged only on the change from disconnected to connected,
                // not on every successful check.
                if(!General.FlagInternetConnection)
                {
                    pctBoxInternetMissing.Visible = false;
                    pictureBoxLogo.Visible = true;

                    if (Global.Lingua == Global.enLingua.Italiano)
                    {
                        sInfo = sInfo + " Conessione internet ristabilita.";
                    }
                    else
                    {
                        sInfo = sInfo + " Internet connection re-established.";
                    }

                    txtInfo.AppendText(Global.NewRow + sInfo);
                    General.WriteLogFile(sInfo);
                }

                General.FlagInternetConnection = blnInternetConn;

            }
            else
            {
                if (Global.Lingua == Global.enLingua.Italiano)
                {
                    sInfo = sInfo + " Errore. Spedizione email abortita. Conessione internet assente.";
                }
                else
                {
                    sInfo = sInfo + " Error. Aborted email delivery. Internet connection missing.";
                }

                InternetConnectionMissing(sInfo);
            }

            return blnInternetConn;
        }


        /// <summary>
        /// informa l'utente che la connessione alla rete è assente.
        /// </summary>
        private void InternetConnectionMissing(string sInfo)
        {
            txtInfo.AppendText(Global.NewRow + sInfo);
            General.WriteLogFile(sInfo);
            General.FlagInternetConnection = false;
            pictureBoxLogo.Visible = false;//internet assente. spegni il logo
            // Only the "connection missing" picture is left visible; the other panels are hidden.
            pctBoxErroreConnessione.Visible = false;
            rtbSupport.Visible = false;
            webBrowserSottoscrizione.Visible = false;

            pctBoxInternetMissing.Visible = true;

            //mette una musichetta
            if (General.flagAudioAlertInternetDown)
            {
                Global.AudioInternetMissingAlert();
            }
        }


        /// <summary>
        /// Prepara l'invio con la casella dell'utente: verifica dei campi, riga di log, salvataggio
        /// dei dati e informazioni di sistema.
        /// </summary>
        /// <returns>il messaggio dell'email, null se i campi non sono validi.</returns>
        private string PreparaEmailUtente()
        {
            _bVerificaCampi = true;
            if (!VerificaCampi(false))
            {
                return null;
            }

            // send email start

            string sInfo = _sInfoInvioEmail;
            txtInfo.AppendText(Global.NewRow + sInfo);
            General.WriteLogFile(sInfo);
            

            SalvaDatiEmail();

            //consentire a IPviaEmail di visualizzare le modifiche sull'interfaccia di IPviaEmail
            System.Windows.Forms.Application.DoEvents();

            // send email with
            // attached system
            // informations

            string sInfoSystem = string.Empty;

            if (chkAllegaSystemInfo.Checked)
            {
                sInfoSystem = RaccoltaInformazioniSistema();
            }

            //c'è sempre.  
            return txtContent.Text + "<br /> " + sInfoSystem;
        }

        /// <summary>
        /// Setting the mailer for sending email.
        /// </summary>
        /// <param name="sIP">your external ip-address</param>
        /// <returns>return true if sending email is ok.</returns>
        private bool InvioEmail(string sIP)
        {
            if (General.FlagLivelloAvvio == General.LivelloAvvio.FolderStartUp)
            {
                return false;
            }

            try
            {
                string sInfo = string.Empty;

                // settings sender

                txtIPObject.Text = "IP " + sIP;
                _sOggetto = "IP " + sIP + " " + txtObject.Text;


                //invio email per rilevamenti IP
                if ((rdRilevamentoOn.Checked && chkBoxMiaEmailMittente.Checked) ||
                    (rdOn.Checked && chkBoxEmailMittenteCountdown.Checked))//invio email utente
                {
                    string sMessaggio = PreparaEmailUtente();
                    if (sMessaggio == null)
                    {
                        return false;
                    }


                    if (General.IsConnectedToInternet())
                    {
                        //invio email all'utente
                        return InviaEmail(false, _sDestinatario, _sMittente, _sSMTP, _sOggetto, _sPW, chkSSL.Checked, sMessaggio);
                    }
                    else
                    {
                        sInfo = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        if (Global.Lingua == Global.enLingua.Italiano)
                        {
                            sInfo = sInfo + " Errore. Conessione internet assente.";
                        }
                        else
                        {
                            sInfo = sInfo + " Error. Internet connection missing.";
                        }

                        InternetConnectionMissing(sInfo);
                    }

                }

                //invio IP email weldetro
                if ((rdOn.Checked && chkBoxEmailMicroPrjTimePeriod.Checked) ||
                     rdRilevamentoOn.Checked && chkBoxEmailMicropject.Checked)
                {

                    // The block check and suspension notice come before the relay send; the send
                    // below still runs afterwards.
                    General.VerificaBloccoMailWeldetro();

                    //aggiunta del messaggio di spedizione sospesa x blocco autom.
                    VerificaMessaggioSospensione();

                    // send email start
                    sInfo = _sInfoInvioEmail;
                    txtInfo.AppendText(Global.NewRow + sInfo);
                    General.WriteLogFile(sInfo);

                    //content email to microprojet msg: 'IP VIA EMAIL - the following..'
                    string sMessaggio = global::IPviaEmail.Properties.Resources.blockmail_ipviaemaill_aspx;
                    sMessaggio = General.DecriptaStringa(sMessaggio);

                    string sInfoSystem = string.Empty;

                    if (chkAllegaSystemInfo.Checked)
                    {
                        sInfoSystem = RaccoltaInformazioniSistema();
                    }

                    if (Global.Lingua == Global.enLingua.Italiano)
                    {
                        // The relay body adds a security text in the chosen language, the
                        // decrypted resource text and the encoded computer id.
                        sMessaggio = txtContent.Text + sInfoSystem + _sbContenutoSicurezzaInfoIPviaEmail.ToString() + Global.NewRow +
                                  "<br />" + sMessaggio + IdComputerCodificato();
                    }
                    else
                    {
                        sMessaggio = txtContent.Text + sInfoSystem + _sbContenutoEmailStandardSicurezza.ToString() + Global.NewRow +
                                  "<br />" + sMessaggio + IdComputerCodificato();
                    }

                    //mail weldetro
                    if (General.IsConnectedToInternet())
                    {
                        //invio email a Microprojet
                        return InviaEmail(true, General.EmailDestinatario, General.EmailWeldetro, General.EmailWeldetroSMTP, _sOggetto,
                            General.EmailWeldetroPwCriptata, General.EmailWeldetroSSL, sMessaggio);
                    }
                    else
                    {
                        sInfo = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        if (Global.Lingua == Global.enLingua.Italiano)
                        {
                            sInfo = sInfo + " Errore. Conessione internet assente.";
                        }
                        else
                        {
                            sInfo = sInfo + " Error. Internet connection missing.";
                        }

                        InternetConnectionMissing(sInfo);
                    }
                }

                // Reached when no send option is selected or a send is aborted for lack of
                // connection.
                return false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error in InvioEmail() -> " + ex.Message);
                return false;
            }
        }

        #endregion


    }
}
