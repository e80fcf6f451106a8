using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Update;
using Xunit;

namespace Tests
{
    [Collection("web")]
    public class UpdaterTests : TestBase
    {
        /// <summary>
        /// Taking the collection fixture makes xUnit start the web services, which set the default
        /// proxy, before these tests run.
        /// </summary>
        public UpdaterTests(WebServices web)
        {
        }

        /// <summary>
        /// The updater's folder, where its first run wrote version.cfg.
        /// </summary>
        private string Folder
        {
            // Single fails the test unless version.cfg was written exactly once under the data
            // folder.
            get { return Path.GetDirectoryName(DataFiles("version.cfg").Single()); }
        }

        private void Installed(string version)
        {
            // A run with an empty argument writes version.cfg and ends, as the first-run test
            // shows; only then can the file be overwritten.
            new MainForm("").Show();
            File.WriteAllText(Path.Combine(Folder, "version.cfg"), version);
        }

        [Fact]
        public void GetVersion_ReadsThePublishedLine()
        {
            GetVersion version = new GetVersion();

            // The published line gives version 1.0.0.
            Assert.Equal(new[] { 1, 0, 0 }, new[] { version.Version1, version.Version2, version.Build });
            Assert.Equal("https://updates.example/setup.exe", version.installerURL);
            Assert.Equal("A new version is available. Install it now?", version.Message);
        }

        [Fact]
        public void GetVersion_WithNoServer_GivesNoVersion()
        {
            IWebProxy web = WebRequest.DefaultWebProxy;
            // Nothing listens on a free port, so the request fails and GetVersion is expected to
            // give zero and an empty address rather than throw.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", WebServices.FreePort());
            try
            {
                GetVersion version = new GetVersion();
                Assert.Equal(0, version.Version1);
                Assert.Equal("", version.installerURL);
            }
            finally
            {
                // The default proxy is shared by the whole process, so it is put back for later
                // tests.
                WebRequest.DefaultWebProxy = web;
            }
        }

        [Fact]
        public void FirstRun_WritesTheServersVersion_AndEnds()
        {
            MainForm form = new MainForm("");
            form.Show();
            Ui.Pump(100);

            // With no program id the form writes the server's version and disposes itself.
            Assert.True(form.IsDisposed);
            Assert.Equal("1***0***0", File.ReadAllText(Path.Combine(Folder, "version.cfg")));
        }

        [Fact]
        public void NewerVersion_OnOK_EndsTheProcess_DownloadsTheInstaller_AndStartsIt()
        {
            // 0.9.0 is older than the published 1.0.0, so an update is offered.
            Installed("0***9***0");
            Process program = Process.Start("sleep", "60");

            var titles = Ui.Run(() =>
            {
                new MainForm(program.Id.ToString()).Show();
                // The run is waited on until setup.log appears in the updater's folder, taken as
                // the downloaded installer having started.
                Ui.PumpUntil(() => File.Exists(Path.Combine(Folder, "setup.log")));
            }, Ui.Press("OK"));

            Assert.Equal(new[] { "Update available" }, titles);
            Assert.True(program.WaitForExit(5000));
            // After the update the recorded version is the server's.
            Assert.Equal("1***0***0", File.ReadAllText(Path.Combine(Folder, "version.cfg")));
        }

        /// <summary>
        /// An HTTPS installer missing from the server, a plain HTTP one, and text that is no
        /// address.
        /// </summary>
        [Theory]
        [InlineData("https://updates.example/missing.exe", true)]
        [InlineData("http://updates.example/setup.exe", false)]
        [InlineData("not an address", false)]
        public void NewerVersion_WhoseInstallerCannotBeHad_SaysSo_AndStaysOffered(string installer, bool ended)
        {
            Installed("0***9***0");
            Process program = Process.Start("sleep", "60");
            string published = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "version.txt");
            string line = File.ReadAllText(published);
            // The published line is rewritten to point at the case's installer and restored
            // afterwards, since later tests read the same file.
            File.WriteAllText(published, line.Replace("https://updates.example/setup.exe", installer));
            try
            {
                var titles = Ui.Run(() =>
                {
                    MainForm form = new MainForm(program.Id.ToString());
                    form.Show();
                    Ui.PumpUntil(() => form.IsDisposed);
                }, Ui.Press("OK"), Ui.Press("OK"));

                Assert.Equal("Update available", titles[0]);
            }
            finally
            {
                File.WriteAllText(published, line);
            }
            // The version is unchanged, so the update is offered again on the next run.
            Assert.Equal("0***9***0", File.ReadAllText(Path.Combine(Folder, "version.cfg")));
            Assert.False(File.Exists(Path.Combine(Folder, "setup.log")));
            // Only a setup over HTTPS is fetched, and only then is the program ended.
            Assert.Equal(ended, program.WaitForExit(ended ? 5000 : 0));
            if (!ended)
                program.Kill();
        }

        [Fact]
        public void NewerVersion_OnCancel_ChangesNothing()
        {
            Installed("0***9***0");
            Process program = Process.Start("sleep", "60");

            // Cancel on the offer leaves the program running, the version unchanged and no
            // executable downloaded.
            Ui.Run(() => new MainForm(program.Id.ToString()).Show(), Ui.Press("Cancel"));

            Assert.False(program.HasExited);
            program.Kill();
            Assert.Equal("0***9***0", File.ReadAllText(Path.Combine(Folder, "version.cfg")));
            Assert.Empty(DataFiles("*.exe"));
        }
    }
}
