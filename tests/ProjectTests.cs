/*
 * Covers the project life cycle in the main form: creating, saving, listing, loading, deleting and
 * closing projects, and exiting. Save sets the main form's project and writes it with the
 * serializer, so data files exist before the menus are used. Later checks count the files matching
 * a name pattern. Dialogs are answered in the order they appear. Several tests check that refused
 * input or a failed save leaves the form and the project as they were.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RankChecker;
using RankChecker.Dashboard;
using RankChecker.Projects;
using RankChecker.Serial;
using RankChecker.WelcomeScreen;
using Xunit;

namespace Tests
{
    public class ProjectTests : TestBase
    {
        /// <summary>
        /// Writes the project as a data file named after it, which the patterns such as
        /// 'Old-+-*.xml' match later.
        /// </summary>
        private static void Save(MainForm main, Project project)
        {
            main.project = project;
            new Serializer(main).doSerialization(true, false, false);
        }

        [Fact]
        public void NewProject_RefusesAnEmptyField_ThenSavesTheOpenOneAndOpensTheDashboard()
        {
            MainForm main = StartMain();
            Save(main, Samples.Project("Old"));

            // Create with empty fields must be refused without closing the form, so the second
            // Create runs on the same dialog once the fields are filled.
            Ui.Run(() => Ui.Click(main, "newProjectToolStripMenuItem_Click"),
                form =>
                {
                    Ui.Press("Create")(form);
                    Ui.Get<TextBox>(form, "nameTB").Text = "Shop";
                    Ui.Get<TextBox>(form, "domainTB").Text = "shoes.example";
                    Ui.Press("Create")(form);
                },
                Ui.Press("OK"));

            Assert.Equal("Shop", main.project.ProjectName);
            Assert.Equal("shoes.example", main.project.Domain);
            Assert.Empty(main.project.Keywords);
            // A new project takes its Bing country from the general settings as the same instance,
            // not an equal copy.
            Assert.Same(main.generalSettings.BingCountry, main.project.BingCountry);
            Assert.IsType<dashboard>(main.mainPanel.Controls[0]);
            Assert.True(main.closeProjectToolStripMenuItem.Enabled);
            // Replacing Old saves it again over the file written above, so exactly one file
            // matches.
            Assert.Single(DataFiles("Old-+-*.xml"));
        }

        [Fact]
        public void SavedProject_IsListedWithItsDate_AndLoadsIntoTheDashboard()
        {
            MainForm main = StartMain();
            Project saved = Samples.Project("Shop");
            Save(main, saved);
            // Swapping in an empty project makes sure the values checked below come from the
            // loaded file.
            main.project = new Project();

            Ui.Run(() => Ui.Click(main, "loadProjectToolStripMenuItem_Click"), form =>
            {
                ListView list = Ui.Get<ListView>(form, "listView");
                Assert.Equal("Shop", list.Items[0].Text);
                Assert.Equal(saved.DateCreated.ToString(), list.Items[0].SubItems[1].Text);
                list.Items[0].Selected = true;
                Ui.Press("LOAD")(form);
            });

            Assert.Equal(saved.UniqueID, main.project.UniqueID);
            Result result = main.project.Keywords[0].Results[0];
            Assert.Equal("2", result.GoogleRank);
            Assert.Equal("http://www.shoes.example/trail", result.SecResults[0].DomainPage);
            // On load, countries are matched back to the main form's country list, so the project
            // refers to the same instance.
            Assert.Same(main.countryList.First(c => c.Code == "US"), main.project.GoogleCountry);
            Assert.IsType<dashboard>(main.mainPanel.Controls[0]);
            // The main window is left usable: enabled, with the loaded dashboard.
            Assert.True(main.Enabled);
            Assert.True(main.mainPanel.Controls[0].Enabled);
        }

        [Fact]
        public void Load_WithNoProjectSelected_TellsSo()
        {
            MainForm main = StartMain();
            Save(main, Samples.Project("Shop"));
            main.project = new Project();

            // The first LOAD with nothing selected raises an information box and CANCEL then
            // closes the list; that box is the second answered form, hence titles[1].
            var titles = Ui.Run(() => Ui.Click(main, "loadProjectToolStripMenuItem_Click"),
                form => { Ui.Press("LOAD")(form); Ui.Press("CANCEL")(form); },
                Ui.Press("OK"));

            Assert.Equal("Information", titles[1]);
            Assert.Null(main.project.ProjectName);
        }

        [Fact]
        public void Delete_RemovesASavedProject_ButNotTheOpenOne()
        {
            MainForm main = StartMain();
            Save(main, Samples.Project("Old"));
            Save(main, Samples.Project("Open"));

            Ui.Run(() => Ui.Click(main, "loadProjectToolStripMenuItem_Click"),
                form =>
                {
                    ListView list = Ui.Get<ListView>(form, "listView");
                    // Deleting Old is confirmed with Yes and followed by an OK message; deleting
                    // the open project goes through the same two dialogs but must leave it listed.
                    list.Items.Cast<ListViewItem>().First(i => i.Text == "Old").Selected = true;
                    Ui.Press("DELETE")(form);
                    Assert.Single(list.Items);
                    list.Items[0].Selected = true;
                    Ui.Press("DELETE")(form);
                    Assert.Single(list.Items);
                    Ui.Press("CANCEL")(form);
                },
                Ui.Press("Yes"), Ui.Press("OK"), Ui.Press("Yes"), Ui.Press("OK"));

            Assert.Empty(DataFiles("Old-+-*.xml"));
            Assert.Single(DataFiles("Open-+-*.xml"));
        }

        [Fact]
        public void CloseProject_SavesIt_AndGoesBackToTheWelcomeScreen()
        {
            MainForm main = StartMain();
            main.project = Samples.Project("Shop");
            main.mainPanel.Controls.Clear();
            main.mainPanel.Controls.Add(new dashboard(main));

            // Closing saves the project and then shows a message answered OK.
            Ui.Run(() => Ui.Click(main, "closeProjectToolStripMenuItem_Click"), Ui.Press("OK"));

            Assert.Single(DataFiles("Shop-+-*.xml"));
            Assert.IsType<welcomeControl>(main.mainPanel.Controls[0]);
            // After closing, the form holds a blank project and the save menu item is disabled.
            Assert.Null(main.project.UniqueID);
            Assert.False(main.saveProjectToolStripMenuItem.Enabled);

            // A project whose save fails stays open.
            main.project = Samples.Project("Shoes/Boots");
            main.mainPanel.Controls.Clear();
            main.mainPanel.Controls.Add(new dashboard(main));
            Ui.Run(() => Ui.Click(main, "closeProjectToolStripMenuItem_Click"), Ui.Press("OK"));
            Assert.Equal("Shoes/Boots", main.project.ProjectName);
            Assert.IsType<dashboard>(main.mainPanel.Controls[0]);
        }

        [Fact]
        public void Exit_AsksFirst_ThenSavesTheSettingsAndTheOpenProject()
        {
            MainForm main = StartMain();
            main.project = Samples.Project("Shop");

            // Answering No to the exit question cancels the close and writes no file.
            Ui.Run(() => main.Close(), Ui.Press("No"));
            Assert.False(main.IsDisposed);
            Assert.Empty(DataFiles("*.xml"));

            // Answering Yes saves the open project and both settings files.
            Ui.Run(() => main.Close(), Ui.Press("Yes"));
            Assert.Single(DataFiles("Shop-+-*.xml"));
            Assert.Single(DataFiles("generalSettings.xml"));
            Assert.Single(DataFiles("proxySettings.xml"));
        }

        /// <summary>
        /// Both exit paths run through the same checks: the menu item and the tray command.
        /// </summary>
        [Theory]
        [InlineData("exitToolStripMenuItem_Click")]
        [InlineData("ExitFromTrayBar")]
        public void Exit_FromTheMenuOrTheTray_WithAnAutoRunProject_AsksFirst_ThenExits(string handler)
        {
            EmptyRunKey();
            MainForm main = StartMain();
            main.project = Samples.Project("Shop");
            main.project.AutoRun = true;
            Save(main, main.project);

            Ui.Run(() => Ui.Click(main, handler), Ui.Press("No"));
            Assert.False(main.IsDisposed);
            // After No the form stays open with its tray icon still visible; after Yes it is
            // disposed.
            Assert.True(Ui.Get<NotifyIcon>(main, "trayIcon").Visible);

            Ui.Run(() => Ui.Click(main, handler), Ui.Press("Yes"));
            Assert.True(main.IsDisposed);
        }
    }
}
