/*
 * Tests cover what MainForm does at start and at close. At start it reads settings the serializers
 * wrote before it existed, gives unset countries the US default, shows the welcome page and the
 * tray icon, and keeps out of the taskbar on a silent start. At close, with an auto-run project,
 * it stays alive in the tray and writes a run-at-logon entry. Each test writes its inputs first,
 * starts the form through TestBase and then inspects its fields directly.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using RankChecker;
using RankChecker.Serial;
using RankChecker.Settings;
using RankChecker.Settings.Proxy;
using RankChecker.WelcomeScreen;
using Xunit;

namespace Tests
{
    public class StartTests : TestBase
    {
        [Fact]
        public void Start_LoadsSavedSettings_DefaultsMissingCountriesToUS_ShowsWelcomeScreen()
        {
            // Only the Google country is set, so Yahoo and Bing are left for the form to default.
            GeneralSettings general = new GeneralSettings();
            general.DelaySearches = 800;
            general.SearchDepthAggressiveness = 20;
            general.GoogleCountry = new Country("GERMANY", "DE", "de", "de", "de-DE");
            new SerialGeneralSettings { GeneralSettings = general }.doSerial();
            ProxySettings proxy = new ProxySettings();
            // One custom proxy is saved, to check that proxy settings are read at start too.
            proxy.UserProxy.Add(new ProxyC("10.0.0.5", 3128, false));
            new SerialProxySettings { ProxySettings = proxy }.doSerial();

            MainForm main = StartMain();

            Assert.Equal(800, main.generalSettings.DelaySearches);
            Assert.Equal(20, main.generalSettings.SearchDepthAggressiveness);
            Assert.Equal("DE", main.generalSettings.GoogleCountry.Code);
            Assert.Equal("US", main.generalSettings.YahooCountry.Code);
            Assert.Equal("US", main.generalSettings.BingCountry.Code);
            // "-" is the first argument StartMain passes to the MainForm constructor.
            Assert.Equal("-", main.generalSettings.RegTo);
            Assert.Equal("10.0.0.5", main.proxySettings.UserProxy[0].Host);
            Assert.IsType<welcomeControl>(main.mainPanel.Controls[0]);
            // With only the welcome page shown, saving a project is disabled.
            Assert.False(main.saveProjectToolStripMenuItem.Enabled);
            Assert.True(Ui.Get<NotifyIcon>(main, "trayIcon").Visible);
        }

        [Fact]
        public void SilentStart_AndTrayIcon_HideTheTaskbarButton()
        {
            // Without a window manager Xvfb minimises no window, so the taskbar button tells.
            MainForm main = StartMain("silent");
            // The "silent" argument starts the form out of the taskbar.
            Assert.False(main.ShowInTaskbar);
            // Counted before the toggle, so that a repeated setup would show as a longer list.
            int countries = main.countryList.Count;

            // Set back to a normal, taskbar-shown window so that the left click on the tray icon
            // has something to hide.
            main.WindowState = FormWindowState.Normal;
            main.ShowInTaskbar = true;
            main.toggleForm(null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.False(main.ShowInTaskbar);
            // Re-creating the window for the taskbar button does not set the form up again.
            Assert.Equal(countries, main.countryList.Count);
        }
    
        [Fact]
        public void Closing_WithAnAutoRunProject_HidesToTheTray_AndWritesTheStartAtLogonEntry()
        {
            // Emptied first, so that the single value found after closing can only be the one this
            // close wrote.
            EmptyRunKey();
            MainForm main = StartMain();
            main.project = Samples.Project("Shop");
            main.project.AutoRun = true;
            // The auto-run project is saved before closing.
            new Serializer(main).doSerialization(true, false, false);

            // Close is expected to leave the form undisposed and move it to the tray, not end it.
            main.Close();

            Assert.False(main.IsDisposed);
            Assert.False(main.ShowInTaskbar);
            RegistryKey entries = Registry.CurrentUser.OpenSubKey(RunKey);
            // The entry runs an executable with "silent", the argument that starts the form out of
            // the taskbar.
            Assert.EndsWith(".exe silent", (string)entries.GetValue(entries.GetValueNames().Single()));
        }
    }
}
