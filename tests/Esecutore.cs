// Runs the tests on the UI thread under Xvfb: starts the stand-ins on the test ports, runs every
// [Test] of every [TestFixture] with its [SetUp]/[TearDown], and ends with "N passed, N failed".
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace IPviaEmail.Tests
{
    /// <summary>
    /// Finds the helper scripts, starts the local IP page, record service and SMTP server, runs the
    /// selected tests in a fixed order and sets the process exit code from the results.
    /// </summary>
    static class Esecutore
    {
        /// <summary>
        /// Paths that Main sets before any test runs and that tests read to rewrite the served IP,
        /// inspect the service record or locate the config and mail folders.
        /// </summary>
        public static string Cartella, FileIP, FileRecord, Maildir, Radice;
        /// <summary>
        /// Child processes keyed by "ip", "servizio" and "smtp"; Avvia overwrites the entry, so
        /// restarting "ip" replaces the stopped process.
        /// </summary>
        static readonly Dictionary<string, Process> _servizi = new Dictionary<string, Process>();

        /// <summary>
        /// WinForms windows and the NotifyIcon need a single-threaded apartment, and every test
        /// builds its windows on this thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Climbs from the binary folder until a parent holds "stubs"; TrimEnd lets
            // GetDirectoryName return the parent instead of the same folder. If the root is
            // reached without a match, GetDirectoryName yields null and the next check throws, so
            // the loop does not run forever.
            Radice = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(Radice, "stubs")))
                Radice = Path.GetDirectoryName(Radice.TrimEnd('/'));
            // The process id gives each run its own temp folder, so runs never share IP, record or
            // mail files.
            Cartella = Path.Combine(Path.GetTempPath(), "ipviaemail-tests-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(Cartella);
            FileIP = Path.Combine(Cartella, "ip.txt");
            FileRecord = Path.Combine(Cartella, "records.json");
            Maildir = Path.Combine(Cartella, "maildir");
            // The IP page serves this file's content, so a test can change the detected address by
            // rewriting it.
            File.WriteAllText(FileIP, "203.0.113.7");
            AvviaPaginaIP();
            Avvia("servizio", "/usr/bin/python3", Path.Combine(Radice, "stubs/weldetro_service.py") + " --port 18082 --file " + FileRecord, 18082);
            // aiosmtpd's Mailbox handler stores each received message in Maildir, which is where
            // the tests read sent mail.
            Avvia("smtp", "/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:12525 -c aiosmtpd.handlers.Mailbox " + Maildir, 12525);
            int passati = 0, falliti = 0;
            try
            {
                // One instance per fixture is shared by all of that fixture's tests. Fixtures run
                // in name order and tests in metadata-token order, so the sequence is the same on
                // every run.
                foreach (Type t in typeof(Esecutore).Assembly.GetTypes().Where(t => t.GetCustomAttribute<TestFixtureAttribute>() != null).OrderBy(t => t.Name))
                {
                    object o = Activator.CreateInstance(t);
                    foreach (MethodInfo m in t.GetMethods().Where(m => m.GetCustomAttribute<TestAttribute>() != null).OrderBy(m => m.MetadataToken))
                    {
                        string nome = t.Name + "." + m.Name;
                        // Each argument is matched as a substring of "Fixture.Method"; with no
                        // arguments every test runs.
                        if (args.Length > 0 && !args.Any(a => nome.Contains(a))) continue;
                        try
                        {
                            // Clears assertion results that an earlier test left in NUnit's
                            // current context, so they cannot carry over into this test.
                            NUnit.Framework.Internal.TestExecutionContext.CurrentContext.CurrentResult.AssertionResults.Clear();
                            // GetMethods returns public methods, including inherited ones, so
                            // [SetUp] methods declared in Base run as well.
                            foreach (MethodInfo s in t.GetMethods().Where(s => s.GetCustomAttribute<SetUpAttribute>() != null)) s.Invoke(o, null);
                            // TearDown runs even when the test throws. An exception thrown by
                            // TearDown marks the test as failed.
                            try { m.Invoke(o, null); }
                            finally { foreach (MethodInfo s in t.GetMethods().Where(s => s.GetCustomAttribute<TearDownAttribute>() != null)) s.Invoke(o, null); }
                            passati++;
                            Console.WriteLine("PASS " + nome);
                        }
                        catch (Exception ex)
                        {
                            while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                            falliti++;
                            Console.WriteLine("FAIL " + nome + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }
                }
            }
            finally
            {
                // Stops every helper, even if a test throws something the loop does not catch.
                foreach (Process p in _servizi.Values) Ferma(p);
            }
            Console.WriteLine(passati + " passed, " + falliti + " failed");
            // Exit code 0 only when nothing failed and at least one test passed; a filter that
            // matches no test gives 1.
            return falliti == 0 && passati > 0 ? 0 : 1;
        }

        public static void AvviaPaginaIP()
        {
            Avvia("ip", "/usr/bin/python3", Path.Combine(Radice, "stubs/ip_page.py") + " --port 18081 --file " + FileIP, 18081);
        }

        public static void FermaPaginaIP()
        {
            // Stops only the IP page, so a test can simulate a missing internet connection while
            // mail and the record service keep running.
            Ferma(_servizi["ip"]);
        }

        static void Ferma(Process p)
        {
            // Errors are swallowed so that a process which has already exited does not stop the
            // cleanup of the others.
            try { if (!p.HasExited) { p.Kill(); p.WaitForExit(); } } catch { }
        }

        static void Avvia(string nome, string programma, string argomenti, int porta)
        {
            _servizi[nome] = Process.Start(new ProcessStartInfo(programma, argomenti) { UseShellExecute = false });
            // Tries to connect up to 100 times, 100 ms apart, about 10 seconds in all; the first
            // accepted connection means the port is ready.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", porta)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            // The started process stays in _servizi even when this throws.
            throw new Exception(nome + " did not start");
        }
    }
}
