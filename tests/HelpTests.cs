/*
 * Checks the main form's help actions: the about dialog's title and version labels, and two
 * actions that open web pages, one from the menu and one from the welcome screen.
 */
using System.Windows.Forms;
using RankChecker;
using RankChecker.WelcomeScreen;
using Xunit;

namespace Tests
{
    public class HelpTests : TestBase
    {
        [Fact]
        public void About_ShowsTheProgramsTitleAndVersion()
        {
            MainForm main = StartMain();

            Ui.Run(() => Ui.Click(main, "aboutToolStripMenuItem_Click"), form =>
            {
                Assert.Equal("RankChecker", Ui.Get<Label>(form, "titleLBL").Text);
                // The version text is built from the main assembly's version, so it follows each
                // build.
                Assert.Equal("Version " + typeof(MainForm).Assembly.GetName().Version, Ui.Get<Label>(form, "versionLBL").Text);
                Ui.Press("OK")(form);
            });
        }

        [Fact]
        public void ContactUs_AndLearnMore_OpenTheBrowser()
        {
            Browser.Install();
            MainForm main = StartMain();

            Ui.Click(main, "contactUsToolStripMenuItem_Click");
            // Right after start the main panel's first control is the welcome control, which holds
            // the learn-more button.
            Ui.Click(main.mainPanel.Controls[0], "learnMoreBTN_Click");

            string[] opened = Browser.Opened(2);
            Assert.Contains("http://www.vendor.example/support", opened);
            Assert.Contains("http://www.toolmaker.example/product.php", opened);
        }
    }
}
