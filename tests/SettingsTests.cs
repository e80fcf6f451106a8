/*
 * Tests drive the main form's preference window through its menu handlers, set its controls by
 * field name, and check what the settings serializers read back. Each test opens the window inside
 * Ui.Run, whose answers act on each modal window in turn: the first answer works the preference
 * window, and later ones answer the message boxes its buttons raise. The saved result is checked
 * in one of three ways: through a second MainForm started on the same data folder, by
 * deserializing the settings file directly, or through the first form's settings in memory.
 */
using System.IO;
using System.Windows.Forms;
using RankChecker;
using RankChecker.Serial;
using RankChecker.Settings.Proxy;
using Xunit;

namespace Tests
{
    public class SettingsTests : TestBase
    {
        /// <summary>
        /// The page being edited is the first control of the window's panelContent, so its own
        /// fields are reached through this control rather than through the form.
        /// </summary>
        private static Control Content(Form preference)
        {
            return Ui.Get<Panel>(preference, "panelContent").Controls[0];
        }

        [Fact]
        public void GeneralSettings_SavedFromPreference_RaiseADelayBelow500_AndAreReadBackAtStart()
        {
            MainForm main = StartMain();
            // The Google country combo is later set by this index, so its items are taken to
            // follow the order of countryList.
            int germany = main.countryList.FindIndex(c => c.Code == "DE");

            // Two answers, so Ui.Run fails unless exactly the preference window and one box after
            // Save open.
            Ui.Run(() => Ui.Click(main, "generalToolStripMenuItem_Click"),
                form =>
                {
                    Control settings = Content(form);
                    Ui.Get<ComboBox>(settings, "aggresiveCB").SelectedItem = "100";
                    // 300 is under 500, so the saved and reloaded delay is expected to be 500
                    // rather than 300.
                    Ui.Get<TextBox>(settings, "delayTB").Text = "300";
                    Ui.Get<CheckBox>(settings, "checkPRCHK").Checked = false;
                    Ui.Get<ComboBox>(settings, "googleCountryCB").SelectedIndex = germany;
                    Ui.Press("Save")(form);
                },
                Ui.Press("OK"));

            // A second form reads the saved files at start, so its values show what Save
            // persisted, not what the first form holds in memory.
            MainForm next = StartMain();
            Assert.Equal(100, next.generalSettings.SearchDepthAggressiveness);
            Assert.Equal(500, next.generalSettings.DelaySearches);
            Assert.False(next.generalSettings.CheckPR);
            Assert.Equal("DE", next.generalSettings.GoogleCountry.Code);
            // Bing was never chosen, so it keeps the US default.
            Assert.Equal("US", next.generalSettings.BingCountry.Code);
        }

        [Fact]
        public void DelayThatIsNoNumber_IsRefused_AndThePreviousOneKept()
        {
            MainForm main = StartMain();
            // 900 is set only in memory; finding it in the file afterwards shows that Save wrote
            // the kept value in place of the refused text.
            main.generalSettings.DelaySearches = 900;

            var titles = Ui.Run(() => Ui.Click(main, "generalToolStripMenuItem_Click"),
                form =>
                {
                    Ui.Get<TextBox>(Content(form), "delayTB").Text = "abc";
                    Ui.Press("Save")(form);
                },
                Ui.Press("OK"), Ui.Press("OK"));

            // titles[0] is the preference window itself, so index 1 is the first box raised by
            // Save.
            Assert.Equal("Warning", titles[1]);
            Assert.Equal(900, new SerialGeneralSettings().doDeserial().DelaySearches);
        }

        [Fact]
        public void CustomProxies_WrongFieldsRefused_AddedRemovedAndSaved()
        {
            MainForm main = StartMain();

            // Six answers in order: the preference window, three refused additions, the removal
            // confirmation and the box after Save.
            var titles = Ui.Run(() => Ui.Click(main, "proxySettingsToolStripMenuItem_Click"),
                form =>
                {
                    Control settings = Content(form);
                    Ui.Get<CheckBox>(settings, "useCustomProxyCHK").Checked = true;
                    Ui.Get<TextBox>(settings, "portTB").Text = "3128";
                    // A port with no host is refused with a box.
                    Ui.Get<Button>(settings, "addProxyBTN").PerformClick();
                    Ui.Get<TextBox>(settings, "hostTB").Text = "10.0.0.1";
                    Ui.Get<TextBox>(settings, "portTB").Text = "x";
                    // A port that is no number is refused.
                    Ui.Get<Button>(settings, "addProxyBTN").PerformClick();
                    Ui.Get<TextBox>(settings, "portTB").Text = "3128";
                    Ui.Get<Button>(settings, "addProxyBTN").PerformClick();
                    Ui.Get<TextBox>(settings, "hostTB").Text = "10.0.0.2";
                    Ui.Get<TextBox>(settings, "portTB").Text = "8080";
                    Ui.Get<CheckBox>(settings, "authReqCHK").Checked = true;
                    // Authentication is required but no username or password is filled in yet, so
                    // this addition is refused.
                    Ui.Get<Button>(settings, "addProxyBTN").PerformClick();
                    Ui.Get<TextBox>(settings, "usernameTB").Text = "user";
                    Ui.Get<TextBox>(settings, "passwordTB").Text = "secret";
                    Ui.Get<Button>(settings, "addProxyBTN").PerformClick();
                    // Only the two accepted additions should be listed.
                    ListView list = Ui.Get<ListView>(settings, "proxyListLB");
                    Assert.Equal(2, list.Items.Count);
                    list.Items[0].Selected = true;
                    Ui.Get<Button>(settings, "removeBTN").PerformClick();
                    Ui.Get<ComboBox>(settings, "whenProxyFailsCB").SelectedItem = "Skip it and retry with a different one";
                    Ui.Press("Save")(form);
                },
                Ui.Press("OK"), Ui.Press("OK"), Ui.Press("OK"), Ui.Press("Yes"), Ui.Press("OK"));

            // Index 5 is the box after Save, reached after the preference window, the three
            // refusals and the confirmation.
            Assert.Equal("Information", titles[5]);
            ProxySettings saved = new SerialProxySettings().doDeserial();
            Assert.True(saved.UserCustomHTTPProxy);
            Assert.Equal("Skip it and retry with a different one", saved.WhenAProxyFails);
            ProxyC proxy = Assert.Single(saved.UserProxy);
            Assert.Equal("10.0.0.2", proxy.Host);
            Assert.Equal(8080, proxy.Port);
            Assert.True(proxy.Authentication);
            Assert.Equal("user", proxy.Username);
            // The password is checked through the NetworkCredential of the proxy object that
            // getProxy builds.
            Assert.Equal("secret", ((System.Net.NetworkCredential)proxy.getProxy().Credentials).Password);
        }
    
        [Fact]
        public void Import_AddsTheHostPortLinesOfATextFile()
        {
            MainForm main = StartMain();
            string file = Path.Combine(Data, "proxies.txt");
            File.WriteAllLines(file, new[] { "1.2.3.4:80", "no port", "5.6.7.8:x", "9.9.9.9:8080" });

            // The import's file dialog opens while the preference window's answer is still running
            // and is handed to ChooseFile; the window is then left with Cancel, yet the main
            // form's settings already hold the imported proxies.
            Ui.Run(() => Ui.Click(main, "proxySettingsToolStripMenuItem_Click"),
                form =>
                {
                    Ui.Get<CheckBox>(Content(form), "useCustomProxyCHK").Checked = true;
                    Ui.Get<Button>(Content(form), "importBTN").PerformClick();
                    Ui.Press("Cancel")(form);
                },
                Ui.ChooseFile(file, "Open"));

            // Proxies are compared in file order as host:port.
            Assert.Equal(new[] { "1.2.3.4:80", "9.9.9.9:8080" }, main.proxySettings.UserProxy.ConvertAll(p => p.Host + ":" + p.Port));
        }
    }
}
