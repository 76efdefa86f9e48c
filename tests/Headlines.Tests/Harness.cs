using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Headlines.Tests
{
    // Starts the program as Program.Main does, each test in an emptied registry key (the test
    // command gives the run a HOME of its own), with the news service stand-in serving data/ and
    // reached through http_proxy.
    public abstract class Harness : IDisposable
    {
        protected static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        protected static readonly List<string> Requests = new List<string>();
        static readonly Process server = StartServer();

        protected readonly StringWriter Output = new StringWriter();
        protected readonly List<string> Boxes = new List<string>();
        protected MainForm Form;
        readonly TextWriter stdout = Console.Out;

        protected Harness()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ExampleSoft\RenraVik", false);
            Directory.SetCurrentDirectory(Folder);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            Console.SetOut(Output);
            lock (Requests)
            {
                Requests.Clear();
            }
        }

        public void Dispose()
        {
            Console.SetOut(stdout);
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
            {
                open.Dispose();
            }
        }

        static Process StartServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            ProcessStartInfo start = new ProcessStartInfo("mono", "NewsServer.exe data " + port);
            start.WorkingDirectory = Folder;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            Process process = Process.Start(start);
            process.StandardOutput.ReadLine();
            Thread log = new Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    lock (Requests)
                    {
                        Requests.Add(line);
                    }
                }
            });
            log.IsBackground = true;
            log.Start();
            AppDomain.CurrentDomain.DomainUnload += delegate { process.Kill(); };
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            return process;
        }

        // Changes the saved settings as an earlier run would have, past the first start.
        internal static void Saved(Action<UserSettings> change)
        {
            UserSettings settings = Loaded();
            settings.firstRun = 1;
            change(settings);
            settings.SaveSettings();
        }

        // Saves the reader mode, with only the named categories checked.
        internal static void Categories(int readerMode, params string[] keys)
        {
            Saved(s =>
            {
                s.ReaderMode = readerMode;
                s.DomesticEnabled = keys.Contains("domestic") ? 1 : 0;
                s.WorldEnabled = keys.Contains("world") ? 1 : 0;
                s.EconomyEnabled = keys.Contains("economy") ? 1 : 0;
                s.SportsEnabled = keys.Contains("sports") ? 1 : 0;
                s.EntertainmentEnabled = s.ComputerEnabled = s.ScienceEnabled = s.LocalEnabled = 0;
            });
        }

        internal static UserSettings Loaded()
        {
            UserSettings settings = new UserSettings();
            settings.LoadSettings();
            return settings;
        }

        // Runs Program.Main. The script gets the window once it has stood alone for three ticks
        // of a timer, and must close it. Each message box on the way is answered with its first
        // button (Yes, or OK), and its caption kept in Boxes.
        protected void Run(Action script)
        {
            Form = null;
            int quiet = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => !(open is MainForm));
                if (box != null)
                {
                    quiet = 0;
                    Boxes.Add(box.Text);
                    box.Controls.OfType<Button>().First().PerformClick();
                }
                else if (++quiet == 3 && Form == null)
                {
                    // Run after this tick, so that the timer can answer boxes that the script opens.
                    Form = Application.OpenForms.OfType<MainForm>().Single();
                    Form.BeginInvoke(script);
                }
            };
            timer.Start();
            try
            {
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                timer.Dispose();
            }
        }

        protected T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        protected void Click(string button)
        {
            Find<Button>(button).PerformClick();
        }

        // Runs the program, presses 開始, and returns what the window then shows.
        protected string PressStart()
        {
            string shown = null;
            Run(() =>
            {
                Click("b_Start");
                shown = News;
                Click("b_end");
            });
            return shown;
        }

        // One tick of the timer that shows the next headline each minute.
        protected void Tick()
        {
            object timer = typeof(MainForm).GetField("headlineTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
        }

        protected string News
        {
            get { return Find<TextBox>("txt_News").Text; }
        }

        // The categories asked of the news service so far; the server logs each request at once.
        protected static List<string> Asked()
        {
            Thread.Sleep(200);
            lock (Requests)
            {
                return Requests.Where(line => line.Contains("category=")).Select(line => line.Split('=').Last().Split(' ')[0]).ToList();
            }
        }
    }
}
