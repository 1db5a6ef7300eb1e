// Helpers of the tests: the main window started as the program starts it, the modal windows
// closed and read as a user would, the messages the SMTP stand-in received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IPviaEmail.Tests
{
    /// <summary>
    /// The main window after General's state is read the way Program.Main reads it.
    /// </summary>
    sealed class Finestra : IDisposable
    {
        const BindingFlags Tutti = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public readonly FrmMain F;

        public Finestra(string sParametro = "")
        {
            General.ParametroApplicazione = sParametro;
            General.CaricaConfigurazione();
            General.LeggiDatiServizio();
            F = new FrmMain();
            F.Show();
            Application.DoEvents();
        }

        public T Campo<T>(string nome)
        {
            return (T)typeof(FrmMain).GetField(nome, Tutti).GetValue(F);
        }

        public void Imposta(string nome, object valore)
        {
            typeof(FrmMain).GetField(nome, Tutti).SetValue(F, valore);
        }

        public object Chiama(string nome, params object[] argomenti)
        {
            try
            {
                return typeof(FrmMain).GetMethods(Tutti).First(m => m.Name == nome && m.GetParameters().Length == argomenti.Length).Invoke(F, argomenti);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Runs a designer handler as a click does.</summary>
        public void Clic(string gestore)
        {
            Chiama(gestore, null, EventArgs.Empty);
            Application.DoEvents();
        }

        public string Log
        {
            get { return Campo<TextBox>("txtInfo").Text; }
        }

        /// <summary>Fills the fields of the user's own SMTP account with the SMTP stand-in.</summary>
        public void CompilaCampi(string sDestinatario = "tizio@example.org")
        {
            Campo<TextBox>("txtEmailTo").Text = sDestinatario;
            Campo<TextBox>("txtEmailFrom").Text = "caio@example.org";
            Campo<TextBox>("txtSMTP").Text = "127.0.0.1";
            Campo<MaskedTextBox>("mskTxtBxPorta").Text = "12525";
            Campo<CheckBox>("chkSSL").Checked = false;
            Campo<TextBox>("txtPassword").Text = "segreta";
        }

        public void Dispose()
        {
            Imposta("_blFlagTermineProgrammaDaMenu", true);
            F.Close();
            F.Dispose();
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Closes each modal window (message boxes, dialogs) as soon as it is open and keeps its texts.
    /// </summary>
    static class Dialoghi
    {
        public static readonly List<string> Testi = new List<string>();
        static readonly Timer _timer = new Timer { Interval = 150 };

        static Dialoghi()
        {
            _timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Testi.Add(TestiDi(f));
                    f.DialogResult = DialogResult.OK;
                }
            };
        }

        public static string TestiDi(Control c)
        {
            // Mono's message box draws its text, kept in a private field, instead of a label
            FieldInfo testo = c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return c.Text + " | " + (testo != null ? testo.GetValue(c) + " | " : "") + string.Join(" | ", c.Controls.Cast<Control>().Where(x => x.Visible || x is Form).Select(TestiDi));
        }

        public static void Avvia()
        {
            Testi.Clear();
            _timer.Start();
        }

        public static void Ferma()
        {
            _timer.Stop();
        }
    }

    /// <summary>The messages in the Maildir of the SMTP stand-in.</summary>
    static class Posta
    {
        public static List<string> Messaggi()
        {
            string nuovi = Path.Combine(Esecutore.Maildir, "new");
            return Directory.Exists(nuovi) ? Directory.GetFiles(nuovi).OrderBy(File.GetLastWriteTime).Select(File.ReadAllText).ToList() : new List<string>();
        }

        public static string Oggetto(string messaggio)
        {
            return Regex.Match(messaggio, @"^Subject: (.*)$", RegexOptions.Multiline).Groups[1].Value.Trim();
        }

        public static void Svuota()
        {
            foreach (string f in Messaggi().Count > 0 ? Directory.GetFiles(Path.Combine(Esecutore.Maildir, "new")) : new string[0])
                File.Delete(f);
        }
    }

    /// <summary>Fresh program state for each test: defaults, no configuration, no log, no mail.</summary>
    abstract class Base
    {
        protected Finestra W;

        [NUnit.Framework.SetUp]
        public void Prepara()
        {
            typeof(General).TypeInitializer.Invoke(null, null);
            typeof(Job).TypeInitializer.Invoke(null, null);
            General.PathConfigurazione = Path.Combine(Esecutore.Cartella, "config", "IPviaEmail.cfg");
            Directory.CreateDirectory(Path.GetDirectoryName(General.PathConfigurazione));
            foreach (string f in new[] { General.PathConfigurazione, General.PathLog, Esecutore.FileRecord })
                File.Delete(f);
            File.WriteAllText(Esecutore.FileIP, "203.0.113.7");
            Posta.Svuota();
            Dialoghi.Avvia();
        }

        [NUnit.Framework.TearDown]
        public void Chiudi()
        {
            if (W != null) W.Dispose();
            W = null;
            Dialoghi.Ferma();
        }
    }
}
