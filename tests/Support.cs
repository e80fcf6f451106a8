using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RankChecker;
using RankChecker.Projects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test gets an empty data folder for the programs and a Windows Forms
    /// synchronization context, so that background workers report back on the test's thread.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string Data;
        private readonly List<Form> forms = new List<Form>();
        private static readonly HashSet<string> disposedForms = new HashSet<string>();
        private static Exception uiFailure;

        /// <summary>
        /// Under Mono a form disposed by an earlier test can still get X messages. The
        /// ObjectDisposedException they raise is let pass: unhandled it would end the application,
        /// closing the open forms. Any other exception on the UI thread fails the running test.
        /// </summary>
        static TestBase()
        {
            Application.ThreadException += (sender, e) =>
            {
                ObjectDisposedException late = e.Exception as ObjectDisposedException;
                if (late == null || !disposedForms.Contains(late.ObjectName))
                    uiFailure = uiFailure ?? e.Exception;
            };
        }

        protected TestBase()
        {
            Data = Path.Combine(Path.GetTempPath(), "rc-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Data);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Data);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// The main window as Program.Main makes it, shown.
        /// </summary>
        protected MainForm StartMain(params string[] args)
        {
            MainForm main = new MainForm("-", args);
            forms.Add(main);
            main.Show();
            Ui.Pump(200);
            return main;
        }

        /// <summary>
        /// The files the programs wrote under the data folder.
        /// </summary>
        protected string[] DataFiles(string pattern)
        {
            return Directory.GetFiles(Data, pattern, SearchOption.AllDirectories);
        }

        public virtual void Dispose()
        {
            foreach (Form form in forms)
            {
                NotifyIcon tray = Ui.Get<NotifyIcon>(form, "trayIcon");
                if (tray != null)
                    tray.Dispose();
                form.Dispose();
                disposedForms.Add(form.GetType().FullName);
            }
            Ui.Pump(50);
            Directory.Delete(Data, true);
            Exception failure = uiFailure;
            uiFailure = null;
            if (failure != null)
                throw new Exception("exception on the UI thread", failure);
        }

        /// <summary>
        /// The HKCU key of the programs started at logon, emptied: one registry serves the whole run.
        /// </summary>
        protected const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        protected static void EmptyRunKey()
        {
            Registry.CurrentUser.DeleteSubKeyTree(RunKey, false);
            Registry.CurrentUser.CreateSubKey(RunKey).Close();
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Runs action while each modal window that opens meanwhile is handed, in turn, to the
        /// next answer. A window that no answer is left for is closed and fails the test.
        /// Returns the titles of the windows answered.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] answers)
        {
            List<string> titles = new List<string>();
            List<string> unexpected = new List<string>();
            Exception failure = null;
            HashSet<Form> seen = new HashSet<Form>();
            int next = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.Modal || !seen.Add(form))
                        continue;
                    titles.Add(form.Text);
                    Action<Form> answer = next < answers.Length ? answers[next++] : null;
                    if (answer == null)
                        unexpected.Add(form.Text);
                    // Answered from the window's own loop, so that the timer goes on meanwhile and
                    // answers the windows that the answer opens.
                    form.BeginInvoke((Action)delegate
                    {
                        try
                        {
                            if (answer == null)
                                form.Close();
                            else
                                answer(form);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            form.Close();
                        }
                    });
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null)
                throw new Exception("answer failed", failure);
            Assert.Empty(unexpected);
            Assert.Equal(answers.Length, next);
            return titles;
        }

        /// <summary>
        /// An answer that clicks the window's button showing that text.
        /// </summary>
        public static Action<Form> Press(string text)
        {
            return form => Button(form, text).PerformClick();
        }

        /// <summary>
        /// An answer to a file dialog: types the path as the file name and presses the button.
        /// </summary>
        public static Action<Form> ChooseFile(string path, string button)
        {
            return form =>
            {
                form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press(button)(form);
            };
        }

        public static Button Button(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                Button button = control as Button;
                if (button != null && string.Equals(button.Text.Replace("&", ""), text, StringComparison.OrdinalIgnoreCase))
                    return button;
                Button inner = Button(control, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// Pumps messages until the condition holds, failing after the timeout.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, int timeoutMilliseconds = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMilliseconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static FieldInfo FieldOf(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field;
            }
            return null;
        }

        /// <summary>
        /// A field of the program's object, private ones included.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            FieldInfo field = FieldOf(target.GetType(), name);
            return field == null ? default(T) : (T)field.GetValue(target);
        }

        /// <summary>
        /// Calls a method of the program's object, as the event it handles would.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (method != null)
                    return method.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>
        /// Raises a click of a menu item or a button's handler with no mouse details.
        /// </summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }
    }

    public static class Samples
    {
        /// <summary>
        /// A project of two keywords, one checked once with a secondary result.
        /// </summary>
        public static Project Project(string name)
        {
            Project project = new Project(name, "shoes.example");
            Keyword keyword = new Keyword("running shoes");
            keyword.Results.Add(Result("running shoes", "2", "-", "2", "http://www.shoes.example", 5, 10));
            keyword.Results[0].SecResults.Add(new SecondaryResults("running shoes", keyword.Results[0].DateRanked, " - ", "3", " - ", "http://www.shoes.example/trail", 2, 4));
            project.Keywords.Add(keyword);
            project.Keywords.Add(new Keyword("hiking boots"));
            return project;
        }

        public static Result Result(string keyword, string google, string yahoo, string bing, string page, int backlinks, int pageRank)
        {
            Result result = new Result(keyword);
            result.GoogleRank = google;
            result.YahooRank = yahoo;
            result.BingRank = bing;
            result.DomainPage = page;
            result.Backlinks = backlinks;
            result.PageRank = pageRank;
            return result;
        }
    }

    /// <summary>
    /// The stand-in web browser, named in the registry as a Windows machine would.
    /// </summary>
    public static class Browser
    {
        public static readonly string Log = Environment.GetEnvironmentVariable("BROWSER_LOG") ?? Path.Combine(Path.GetTempPath(), "rc-tests-browser.log");

        public static void Install()
        {
            Environment.SetEnvironmentVariable("BROWSER_LOG", Log);
            string browser = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/browser/browser"));
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"http\shell\open\command"))
                key.SetValue("", "\"" + browser + "\" \"%1\"");
            File.Delete(Log);
        }

        /// <summary>
        /// The URLs the browser was given, once count of them have arrived.
        /// </summary>
        public static string[] Opened(int count)
        {
            Ui.PumpUntil(() => File.Exists(Log) && File.ReadAllLines(Log).Length >= count, 10000);
            return File.ReadAllLines(Log);
        }
    }

    /// <summary>
    /// The stand-in web services, started on a free loopback port; every request of the test
    /// process goes to them as to an HTTP proxy.
    /// </summary>
    public class WebServices : IDisposable
    {
        public readonly int Port;
        private readonly Process process;

        public WebServices()
        {
            Port = FreePort();
            // Its output is drained here, so that it holds no pipe of the test run open, and it
            // ends with the test process.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServices.exe") + "\" " + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            AppDomain.CurrentDomain.ProcessExit += delegate { Dispose(); };
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                        break;
                }
                catch (SocketException)
                {
                    Assert.True(watch.ElapsedMilliseconds < 20000, "web services did not start");
                    Thread.Sleep(100);
                }
            }
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Port);
            // The stand-in update server's certificate is trusted here, as stubs/start installs it.
            X509Certificate2 updateServer = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates.pfx"), "");
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || updateServer.Thumbprint == new X509Certificate2(certificate).Thumbprint;
        }

        /// <summary>
        /// A loopback port that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
        }
    }

    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<WebServices>
    {
    }
}
