/*
 * Stato condiviso del programma: configurazione salvata su file (chiave=valore), file di log,
 * contatori e flag usati dalla finestra principale, identità del computer, voci delle
 * informazioni di sistema e colloquio con il servizio web di Weldetro (date, blocco mail, IP
 * spedito). Gli indirizzi della pagina IP e del servizio sono impostazioni in App.config.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace IPviaEmail
{
    static internal class General
    {
        public enum LivelloAvvio
        {
            Normale,
            FolderStartUp,
            Servizio
        }

        #region applicazione
        public static string NomeApplicazione = "IP via Email";
        public static string VersioneApplicazione = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public static string ParametroApplicazione = string.Empty;
        public static LivelloAvvio FlagLivelloAvvio = LivelloAvvio.Normale;
        public static bool SwitchDebug = false;
        public static bool FineProgramma = false;
        public static bool PrimoAvvio = false;
        public static string PathConfigurazione = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IPviaEmail"), "IPviaEmail.cfg");
        #endregion

        #region dati email e configurazione
        public static string EmailDestinatario = string.Empty;
        public static string EmailMittente = string.Empty;
        public static string EmailSMTP = string.Empty;
        public static string EmailPortaSMTP = "587";
        public static string EmailSSL = "True";
        public static string EmailPassword = string.Empty;
        public static string EmailOggetto = string.Empty;
        public static string EmailContenuto = string.Empty;
        public static string EmailMinuti = "60";
        public static string EmailMinuti_xRilevamento = "05";
        public static bool SwitchIPTimePeriod = false;
        public static bool SwitchIPDetectionChange = false;
        public static bool FlagUsaEmailUtenteTimerIntervalli = true;
        public static bool FlagUsaEmaiWeldetroTimerIntervalli = false;
        public static bool FlagUsaEmailUtenteTimerRilevamento = true;
        public static bool FlagUsaEmailWeldetroTimerRilevamento = false;
        public static bool FlagSystemInfo = false;
        public static bool FlagInterfacciaUtenteNascosta = false;
        public static bool FlagIPClient = false;
        public static bool flagAudioAlertInternetDown = false;
        public static string InfoSystemHardwareItems = string.Empty;
        public static string InfoSystemItems = string.Empty;
        public static string InfoSystemDataStorageItems = string.Empty;
        public static string InfoSystemMemoryItems = string.Empty;
        public static string InfoSystemNetworkItems = string.Empty;
        public static string InfoSystemUsersItems = string.Empty;
        public static bool FlagDisplayHardwareNullItems = false;
        public static bool FlagDisplaySystemInfoNullItems = false;
        public static bool FlagDisplayDataStorageNullItems = false;
        public static bool FlagDisplayMemoryNullItems = false;
        public static bool FlagDisplayNetworkNullItems = false;
        public static bool FlagDisplayUsersNullItems = false;
        // countdown salvato alla chiusura, ripreso all'avvio
        public static string DaysTimeCountDown = "0";
        public static string HoursTimeCountDown = "0";
        public static string MinutesTimeCountDown = "0";
        public static string SecondsTimeCountDown = "0";
        public static int DaysOfTimePeriod = 0;
        public static int HoursOfTimePeriod = 0;
        public static int MinutesOfTimePeriod = 0;
        public static int SecondsOfTimePeriod = 0;

        // valori scritti nel file di configurazione; Global.Lingua è aggiunta a parte
        private static readonly string[] _CampiConfigurazione = {
            "EmailDestinatario", "EmailMittente", "EmailSMTP", "EmailPortaSMTP", "EmailSSL", "EmailPassword",
            "EmailOggetto", "EmailContenuto", "EmailMinuti", "EmailMinuti_xRilevamento", "SwitchIPTimePeriod",
            "SwitchIPDetectionChange", "FlagUsaEmailUtenteTimerIntervalli", "FlagUsaEmaiWeldetroTimerIntervalli",
            "FlagUsaEmailUtenteTimerRilevamento", "FlagUsaEmailWeldetroTimerRilevamento", "FlagSystemInfo",
            "FlagInterfacciaUtenteNascosta", "FlagIPClient", "flagAudioAlertInternetDown",
            "InfoSystemHardwareItems", "InfoSystemItems", "InfoSystemDataStorageItems", "InfoSystemMemoryItems",
            "InfoSystemNetworkItems", "InfoSystemUsersItems", "DaysTimeCountDown", "HoursTimeCountDown",
            "MinutesTimeCountDown", "SecondsTimeCountDown", "DaysOfTimePeriod", "HoursOfTimePeriod",
            "MinutesOfTimePeriod", "SecondsOfTimePeriod" };
        #endregion

        #region stato della finestra
        public static int CountOre;
        public static int CountMinuti;
        public static int CountSecondi;
        public static int HoursOfDetectPeriod;
        public static int MinutesOfDetectPeriod;
        public static bool FlagCaricamentoDati = true;
        public static bool FlagEsecuzioneCaricamentoFileConfig_xTimerCountDown = false;
        public static bool FlagInternetConnection = true;
        public static bool FlagMessaggioSospensioneMailWeldetro = false;
        public static bool rdOnMemory;
        public static bool rdRilevamentoOnMemory;
        public static string MessaggioErroreLetturaPaginaWebIP;
        public static string TitoloMessaggioErrorePaginaWebIP;
        public static string MessaggioErrorePaginaWebIPviaEmailClient;
        public static string TitoloMessaggioErrorePaginaWebIPviaEmailClient;
        public static string PercorsoHtmlDownload;
        public static string PercorsoHtmlDownloadAlternativo;
        public static string sWebBrowserURL = string.Empty;
        public static DateTime dtDataOraCorrente;
        public static DateTime DataOraAvvioLocale = DateTime.Now;
        public static string EmailWeldetro;
        public static string EmailWeldetroPwCriptata;
        public static string EmailWeldetroSMTP;
        public static bool EmailWeldetroSSL;
        #endregion

        #region servizio Weldetro
        public static DateTime DataInRemoto;
        public static DateTime DataRegistrazione;
        public static DateTime DataScadenzaSottoscrizione;
        public static DateTime DataProvaServizi;
        public static DateTime dtDataStopMail;
        public static int LivelloBloccoMail = 10;
        #endregion

        #region informazioni di sistema
        public static ComboBoxCustom cmbxHardware;
        public static ComboBoxCustom cmbxSystem;
        public static ComboBoxCustom cmbxDataStorage;
        public static ComboBoxCustom cmbxMemory;
        public static ComboBoxCustom cmbxNetwork;
        public static ComboBoxCustom cmbxUsers;
        public static Color colorItem = Color.Black;
        public static Color colorItemSelezionato = Color.Red;
        #endregion

        #region identità
        public static string ID_CPU = Environment.ProcessorCount + "-" + (Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? Environment.OSVersion.Platform.ToString());
        public static string ID_Volume = IdentificativoVolume();
        public static string IdComputer = Hash(Environment.MachineName + ID_CPU + ID_Volume).Substring(0, 16);

        private static string IdentificativoVolume()
        {
            try
            {
                DriveInfo d = new DriveInfo(Path.GetPathRoot(Environment.SystemDirectory.Length > 0 ? Environment.SystemDirectory : "/"));
                return d.Name + d.TotalSize;
            }
            catch
            {
                return "0";
            }
        }

        private static string Hash(string s)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "");
        }
        #endregion

        #region configurazione
        /// <summary>
        /// Scrive ogni valore che la finestra conserva, una riga chiave=valore per campo.
        /// </summary>
        public static void SalvaConfigurazione()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathConfigurazione));
            StringBuilder sb = new StringBuilder();
            foreach (string campo in _CampiConfigurazione)
            {
                object valore = typeof(General).GetField(campo).GetValue(null);
                sb.AppendLine(campo + "=" + Uri.EscapeDataString(Convert.ToString(valore, CultureInfo.InvariantCulture) ?? ""));
            }
            sb.AppendLine("Lingua=" + Global.Lingua);
            File.WriteAllText(PathConfigurazione, sb.ToString());
        }

        /// <summary>
        /// Legge il file scritto da SalvaConfigurazione; senza file restano i valori predefiniti e la
        /// lingua della tastiera.
        /// </summary>
        public static void CaricaConfigurazione()
        {
            Global.Lingua = Global.LinguaLocale();
            if (!File.Exists(PathConfigurazione))
                return;
            foreach (string riga in File.ReadAllLines(PathConfigurazione))
            {
                int i = riga.IndexOf('=');
                if (i < 0) continue;
                string campo = riga.Substring(0, i);
                string valore = Uri.UnescapeDataString(riga.Substring(i + 1));
                if (campo == "Lingua")
                {
                    Global.Lingua = (Global.enLingua)Enum.Parse(typeof(Global.enLingua), valore);
                    continue;
                }
                FieldInfo f = typeof(General).GetField(campo);
                if (f != null && _CampiConfigurazione.Contains(campo))
                    f.SetValue(null, Convert.ChangeType(valore, f.FieldType, CultureInfo.InvariantCulture));
            }
            // il conto alla rovescia salvato riprende solo se la modalità a intervalli era attiva
            FlagEsecuzioneCaricamentoFileConfig_xTimerCountDown = SwitchIPTimePeriod;
        }
        #endregion

        #region log
        public static string PathLog
        {
            get { return Path.Combine(Path.GetDirectoryName(PathConfigurazione), "IPviaEmail.log"); }
        }

        /// <summary>
        /// Accoda il testo al file di log; con blnNuovaRiga a false il testo è scritto così com'è.
        /// </summary>
        public static void WriteLogFile(string sTesto, bool blnNuovaRiga = true)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(PathLog));
                File.AppendAllText(PathLog, blnNuovaRiga ? Global.NewRow + sTesto : sTesto);
            }
            catch
            {
            }
        }

        public static void WriteLogFileDebug(string sTesto)
        {
            if (SwitchDebug)
                WriteLogFile(sTesto);
        }
        #endregion

        #region stringhe nascoste
        /// <summary>
        /// Le stringhe nascoste del programma non sono decodificate: il testo torna così com'è.
        /// </summary>
        public static string DecriptaStringa(string sTesto)
        {
            return sTesto;
        }

        public static string CriptaDataPerURL(DateTime dt)
        {
            return dt.ToString("yyyyMMddHHmmss");
        }
        #endregion

        #region rete
        public static string IndirizzoPaginaIP
        {
            get { return ConfigurationManager.AppSettings["IndirizzoPaginaIP"]; }
        }

        public static string IndirizzoServizioWeldetro
        {
            get { return ConfigurationManager.AppSettings["IndirizzoServizioWeldetro"]; }
        }

        /// <summary>
        /// Vero quando la pagina per il rilevamento dell'IP risponde.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            try
            {
                using (WebClient wc = new WebClient())
                    wc.DownloadString(IndirizzoPaginaIP);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsOnline()
        {
            return IsConnectedToInternet();
        }

        /// <summary>
        /// Chiede al servizio Weldetro una pagina per questo computer e ne legge le righe chiave=valore;
        /// null quando il servizio non risponde.
        /// </summary>
        private static Dictionary<string, string> ChiamaServizio(string sPagina, string sParametri = "")
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    string s = wc.DownloadString(IndirizzoServizioWeldetro.TrimEnd('/') + "/" + sPagina + "?id=" + Uri.EscapeDataString(IdComputer) + sParametri);
                    return s.Split('\n').Where(r => r.Contains("=")).ToDictionary(r => r.Substring(0, r.IndexOf('=')), r => r.Substring(r.IndexOf('=') + 1).Trim());
                }
            }
            catch (Exception ex)
            {
                WriteLogFile(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + MessaggioErrorePaginaWebIPviaEmailClient + " " + ex.Message);
                return null;
            }
        }

        private static DateTime Data(Dictionary<string, string> d, string chiave, DateTime dtAttuale)
        {
            DateTime dt;
            if (d.ContainsKey(chiave) && DateTime.TryParseExact(d[chiave], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt;
            return dtAttuale;
        }

        /// <summary>
        /// Legge dal servizio Weldetro le date di registrazione, sottoscrizione e prova e il livello di
        /// blocco mail; se il servizio non risponde i valori restano come sono.
        /// </summary>
        public static void LeggiDatiServizio()
        {
            Dictionary<string, string> d = ChiamaServizio("dati");
            if (d == null) return;
            DataInRemoto = Data(d, "DataInRemoto", DataInRemoto);
            DataOraAvvioLocale = DateTime.Now;
            DataRegistrazione = Data(d, "DataRegistrazione", DataRegistrazione);
            DataScadenzaSottoscrizione = Data(d, "DataScadenzaSottoscrizione", DataScadenzaSottoscrizione);
            DataProvaServizi = Data(d, "DataProvaServizi", DataProvaServizi);
            dtDataStopMail = Data(d, "DataStopMail", dtDataStopMail);
            int livello;
            if (d.ContainsKey("LivelloBloccoMail") && int.TryParse(d["LivelloBloccoMail"], out livello))
                LivelloBloccoMail = livello;
        }

        public static void VerificaBloccoMailWeldetro()
        {
            LeggiDatiServizio();
        }

        /// <summary>
        /// Registra sul servizio Weldetro l'IP appena spedito, per il programma client.
        /// </summary>
        public static void SalvaIPspedito_SulServer(string sIP)
        {
            ChiamaServizio("ip", "&ip=" + Uri.EscapeDataString(sIP));
        }
        #endregion

        #region informazioni di sistema
        private static void InizializzaItemsCombo(ComboBoxCustom cmbx, Color colore, params string[] voci)
        {
            cmbx.Items.Clear();
            foreach (string voce in voci)
                cmbx.Items.Add(new ComboBoxItem(voce, colore));
        }

        public static void InizializzaItemsComboHardware(Color colore)
        {
            InizializzaItemsCombo(cmbxHardware, colore, "Processor count", "Processor", "64-bit operating system");
        }

        public static void InizializzaItemsComboSystem(Color colore)
        {
            InizializzaItemsCombo(cmbxSystem, colore, "Operating system", "Machine name", "System directory", "CLR version", "Uptime");
        }

        public static void InizializzaItemsComboDataStorage(Color colore)
        {
            InizializzaItemsCombo(cmbxDataStorage, colore, "Drives", "Drive labels", "Free space");
        }

        public static void InizializzaItemsComboMemory(Color colore)
        {
            InizializzaItemsCombo(cmbxMemory, colore, "Working set", "Managed memory", "Page size");
        }

        public static void InizializzaItemsComboNetwork(Color colore)
        {
            InizializzaItemsCombo(cmbxNetwork, colore, "Host name", "Domain name", "IP addresses", "MAC addresses");
        }

        public static void InizializzaItemsComboUsers(Color colore)
        {
            InizializzaItemsCombo(cmbxUsers, colore, "User name", "User domain", "Interactive");
        }

        private static DriveInfo[] DischiPronti()
        {
            return DriveInfo.GetDrives().Where(d => d.IsReady).ToArray();
        }

        private static string ValoreInfo(string sVoce)
        {
            switch (sVoce)
            {
                case "Processor count": return Environment.ProcessorCount.ToString();
                case "Processor": return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
                case "64-bit operating system": return Environment.Is64BitOperatingSystem.ToString();
                case "Operating system": return Environment.OSVersion.VersionString;
                case "Machine name": return Environment.MachineName;
                case "System directory": return Environment.SystemDirectory;
                case "CLR version": return Environment.Version.ToString();
                case "Uptime": return TimeSpan.FromMilliseconds(Environment.TickCount & int.MaxValue).ToString(@"d\.hh\:mm\:ss");
                case "Drives": return string.Join(", ", DischiPronti().Select(d => d.Name));
                case "Drive labels": return string.Join(", ", DischiPronti().Select(d => d.VolumeLabel).Where(l => l.Length > 0));
                case "Free space": return string.Join(", ", DischiPronti().Select(d => d.Name + " " + (d.AvailableFreeSpace / 1048576) + " MB"));
                case "Working set": return (Environment.WorkingSet / 1048576) + " MB";
                case "Managed memory": return (GC.GetTotalMemory(false) / 1048576) + " MB";
                case "Page size": return Environment.SystemPageSize.ToString();
                case "Host name": return Dns.GetHostName();
                case "Domain name": return IPGlobalProperties.GetIPGlobalProperties().DomainName;
                case "IP addresses": return string.Join(", ", NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address.ToString()));
                case "MAC addresses": return string.Join(", ", NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).Where(m => m.Length > 0));
                case "User name": return Environment.UserName;
                case "User domain": return Environment.UserDomainName;
                case "Interactive": return Environment.UserInteractive.ToString();
            }
            return null;
        }

        /// <summary>
        /// Il valore di una voce delle informazioni di sistema; una voce vuota dà "null", oppure niente
        /// quando blnSaltaVociNulle è vero.
        /// </summary>
        public static string InsertInfo(string sVoce, bool blnSaltaVociNulle)
        {
            string s;
            try
            {
                s = ValoreInfo(sVoce);
            }
            catch
            {
                s = null;
            }
            if (string.IsNullOrEmpty(s))
                return blnSaltaVociNulle ? string.Empty : "null";
            return s;
        }
        #endregion
    }
}
