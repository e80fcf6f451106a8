/*
 * Exercises the dashboard control through its tree of keyword rows, driving its private event
 * handlers by name and answering the dialogs they raise. Open, Tree and ClickCell are shared
 * helpers that GraphTests and RankCheckTests also call. Open swaps a fresh dashboard into the main
 * panel for a given project. ClickCell turns a column header's text into a click position on a
 * row. Each test starts a main form, opens a sample or hand-built project, acts on rows, buttons
 * or menu items, and then checks both the tree's visible cells and the project model behind them.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Win32;
using RankChecker;
using RankChecker.Dashboard;
using RankChecker.Projects;
using Xunit;

namespace Tests
{
    public class DashboardTests : TestBase
    {
        /// <summary>
        /// Sets the project before building the dashboard so the board is created against that
        /// project. Clearing the panel first leaves the new board as its only control. The short
        /// pump lets the control lay out and fill its rows before the caller inspects them.
        /// </summary>
        internal static dashboard Open(MainForm main, Project project)
        {
            main.project = project;
            main.mainPanel.Controls.Clear();
            dashboard board = new dashboard(main);
            main.mainPanel.Controls.Add(board);
            Ui.Pump(100);
            return board;
        }

        /// <summary>
        /// Finds the tree by its control name, so renaming that field in the dashboard breaks every
        /// test that uses this helper.
        /// </summary>
        internal static TreeListView Tree(dashboard board)
        {
            return Ui.Get<TreeListView>(board, "treeListView");
        }

        /// <summary>
        /// Clicks (or double-clicks) the cell of a row under the column with that header.
        /// </summary>
        internal static void ClickCell(TreeListView tree, int row, string column, int clicks)
        {
            // Starts at the row's left edge and adds the widths of the columns shown before the
            // target one. Columns are ordered by DisplayIndex rather than collection order, so
            // reordered columns still map correctly. For example, if Keyword is 150 wide and shown
            // first, asking for Google gives x = Left + 150. If no header text matches, TakeWhile
            // walks every column and the point lands past the last one.
            Rectangle bounds = tree.Items[row].Bounds;
            int x = bounds.Left;
            foreach (ColumnHeader header in tree.Columns.Cast<ColumnHeader>().OrderBy(h => h.DisplayIndex).TakeWhile(h => h.Text != column))
                x += header.Width;
            // The 3-pixel offset puts the point just inside the cell rather than on its border.
            // The clicks count both fills the event args and chooses the single-click or
            // double-click handler.
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, clicks, x + 3, bounds.Top + 3, 0);
            Ui.Call(tree, clicks == 1 ? "OnMouseClick" : "OnMouseDoubleClick", args);
        }

        /// <summary>
        /// The sample Shop project is expected to hold two keywords, with a secondary result under
        /// the first; double-clicking the keyword cell toggles that expansion.
        /// </summary>
        [Fact]
        public void Keywords_ShowAsRows_SecondaryResultsExpandUnderTheirRow_AndCheckedRowsAreDeleted()
        {
            MainForm main = StartMain();
            dashboard board = Open(main, Samples.Project("Shop"));
            TreeListView tree = Tree(board);

            Assert.Equal(new[] { "running shoes", "hiking boots" }, tree.Items.Cast<ListViewItem>().Select(i => i.Text));
            string[] cells = tree.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            // Cells follow the column order: keyword, three engine ranks, ranking page, two
            // numbers and an empty last cell; the middle rank shows '-' because the sample has
            // none for it.
            Assert.Equal(new[] { "running shoes", "2", "-", "2", "http://www.shoes.example", "5", "10", "" }, cells);

            ClickCell(tree, 0, "Keyword", 2);
            Assert.Equal(3, tree.Items.Count);
            // The child row's RowObject is checked as well as its text, so the expansion must show
            // the secondary result itself, with rank 3 instead of the parent's 2.
            Assert.Equal("3", ((SecondaryResults)((OLVListItem)tree.Items[1]).RowObject).GoogleRank);
            Assert.Equal("3", tree.Items[1].SubItems[1].Text);
            // A second double-click on the same cell collapses the row again.
            ClickCell(tree, 0, "Keyword", 2);
            Assert.Equal(2, tree.Items.Count);

            // Checking the second row marks hiking boots; the delete handler asks for
            // confirmation, and after Yes both the project's keyword list and the tree lose that
            // row.
            tree.Items[1].Checked = true;
            Ui.Run(() => Ui.Click(board, "deleteBTN_Click"), Ui.Press("Yes"));
            Assert.Equal("running shoes", Assert.Single(main.project.Keywords).KeywordName);
            Assert.Single(tree.Items);
        }

        [Fact]
        public void AddKeywords_AddsOneKeywordANonEmptyLine()
        {
            MainForm main = StartMain();
            dashboard board = Open(main, Samples.Project("Shop"));

            // The handler is called with a null sender and a synthetic left click; the first
            // answered form is the add dialog, the OK answers the message shown after adding.
            Ui.Run(() => Ui.Call(board, "addKeyword_TB_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)),
                form =>
                {
                    // The blank middle line must be skipped, so three text lines give two new
                    // keywords, appended in order after the existing two.
                    Ui.Get<TextBox>(form, "keywordsTB").Text = "trail running shoes\r\n\r\nsneakers";
                    Ui.Press("Add")(form);
                },
                Ui.Press("OK"));

            Assert.Equal(new[] { "running shoes", "hiking boots", "trail running shoes", "sneakers" }, main.project.Keywords.Select(k => k.KeywordName));
            Assert.Equal(4, Tree(board).Items.Count);
        }

        [Fact]
        public void Edit_RefusesAnEmptyName_ThenRenamesTheKeywordAndItsResults()
        {
            MainForm main = StartMain();
            dashboard empty = Open(main, new Project("Empty", "shoes.example"));
            // With no row checked, edit only shows an information box; Ui.Run returns the titles
            // of the forms it answered, here that single box.
            Assert.Equal(new[] { "Information" }, Ui.Run(() => Ui.Click(empty, "editBTN_Click"), Ui.Press("OK")));
            dashboard board = Open(main, Samples.Project("Shop"));
            Tree(board).Items[0].Checked = true;

            Ui.Run(() => Ui.Click(board, "editBTN_Click"),
                form =>
                {
                    Assert.Equal("running shoes", Ui.Get<TextBox>(form, "keywordTB").Text);
                    // The first Save with an empty name must be refused and keep the dialog open,
                    // otherwise the second Save would act on a closed form.
                    Ui.Get<TextBox>(form, "keywordTB").Text = "";
                    Ui.Press("Save")(form);
                    Ui.Get<TextBox>(form, "keywordTB").Text = "road shoes";
                    Ui.Press("Save")(form);
                },
                Ui.Press("OK"));

            // The rename must reach the keyword, each of its results and their secondary results,
            // not only the row text.
            Keyword keyword = main.project.Keywords[0];
            Assert.Equal("road shoes", keyword.KeywordName);
            Assert.Equal("road shoes", keyword.Results[0].KeywordName);
            Assert.Equal("road shoes", keyword.Results[0].SecResults[0].KeywordName);
            Assert.Equal("road shoes", Tree(board).Items[0].Text);
        }

        [Fact]
        public void SelectAll_ChecksEveryRow_ThenUnchecksThem_AndSelectedKeywordsAreCopied()
        {
            MainForm main = StartMain();
            dashboard board = Open(main, Samples.Project("Shop"));
            TreeListView tree = Tree(board);

            // One handler toggles: the first click checks every row, the second clears them all.
            Ui.Click(board, "selectAllBTN_Click");
            Assert.All(tree.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
            Ui.Click(board, "selectAllBTN_Click");
            Assert.All(tree.Items.Cast<ListViewItem>(), i => Assert.False(i.Checked));

            // Copy works on selected rows, not checked ones; the rows were just unchecked, so only
            // the selection picks them.
            tree.Items[0].Selected = true;
            tree.Items[1].Selected = true;
            Ui.Click(board, "copyKeywordToClipboardToolStripMenuItem_Click");
            // Line endings are normalised to CRLF before comparing, so the check holds whether the
            // clipboard got LF or CRLF; each name ends with its own line break.
            Assert.Equal("running shoes\r\nhiking boots\r\n", Clipboard.GetText().Replace("\r\n", "\n").Replace("\n", "\r\n"));
        }

        [Fact]
        public void Ranks_AreGreenWhenBetterAndRedWhenWorseThanThePreviousRun()
        {
            Project project = new Project("Shop", "shoes.example");
            // Only the direction of change is pinned down, since lower numbers are better: row one
            // went from 9 to 3, which should show green, and row two from 1 to 4, which should
            // show red.
            foreach (string[] ranks in new[] { new[] { "9", "5", "3" }, new[] { "1", "2", "4" } })
            {
                // Names come from the first rank, giving k9 and k1, so the two keywords stay
                // distinct.
                Keyword keyword = new Keyword("k" + ranks[0]);
                foreach (string rank in ranks)
                    keyword.Results.Add(Samples.Result(keyword.KeywordName, rank, "-", "-", "", 0, 0));
                project.Keywords.Add(keyword);
            }
            MainForm main = StartMain();
            TreeListView tree = Tree(Open(main, project));

            Assert.Equal(Color.Green, tree.Items[0].SubItems[1].ForeColor);
            Assert.Equal(Color.Red, tree.Items[1].SubItems[1].ForeColor);
        }

        [Fact]
        public void VisitResults_BacklinksData_AndRankCellClicks_OpenTheBrowserOnTheSearch()
        {
            Browser.Install();
            MainForm main = StartMain();
            Project project = Samples.Project("Shop");
            // Bing is allowed and given rank 63 so that its cell holds a rank beyond the first 50
            // results.
            project.AllowBing = true;
            project.Keywords[0].Results[0].BingRank = "63";
            dashboard board = Open(main, project);
            // Depth is set after the board opens, so the handlers must read it at click time. The
            // expected addresses ask for 100 results per engine. Clicking Bing rank 63 asks for 50
            // results starting at 51.
            main.generalSettings.SearchDepthAggressiveness = 100;
            TreeListView tree = Tree(board);
            tree.Items[0].Checked = true;

            Ui.Click(board, "visitGoogleToolStripMenuItem_Click");
            Ui.Click(board, "visitYahooResultsToolStripMenuItem_Click");
            Ui.Click(board, "visitBingResultsToolStripMenuItem_Click");
            Ui.Click(board, "showBacklinksDataToolStripMenuItem_Click");
            ClickCell(tree, 0, "Google", 1);
            ClickCell(tree, 0, "Bing", 1);

            // The six expected addresses come from the four menu actions and the two rank-cell
            // clicks.
            string[] opened = Browser.Opened(6);
            Assert.Contains("http://www.google.com/search?q=running+shoes&num=100&btnG=Search&gl=us", opened);
            Assert.Contains("http://www.search.yahoo.com/search?p=running+shoes&n=100", opened);
            Assert.Contains("http://www.bing.com/search?q=running+shoes&go=&form=QBRE&count=100", opened);
            Assert.Contains("http://www.majesticseo.com/reports/site-explorer/summary/shoes.example?oq=shoes.example&IndexDataSource=H", opened);
            Assert.Contains("http://www.google.com/search?q=running+shoes&num=100&btnG=Search&as_qdr=all", opened);
            Assert.Contains("http://www.bing.com/search?q=running+shoes&go=&form=QBRE&count=50&first=51", opened);
        }

        [Fact]
        public void FlagClick_ChangesTheProjectsCountry_AndCancelKeepsIt()
        {
            MainForm main = StartMain();
            dashboard board = Open(main, Samples.Project("Shop"));
            // The index in the main form's country list is used directly as the combo box index,
            // so both must list countries in the same order.
            int germany = main.countryList.FindIndex(c => c.Code == "DE");

            Ui.Run(() => Ui.Click(board, "googleCountryFlagPIC_Click"), form =>
            {
                ComboBox countries = Ui.Get<ComboBox>(form, "countryCB");
                Assert.Equal("United States", countries.Text);
                countries.SelectedIndex = germany;
                Ui.Press("OK")(form);
            });
            // Cancel on the Yahoo flag dialog must leave the Yahoo country at its sample value,
            // US.
            Ui.Run(() => Ui.Click(board, "yahooCountryFlagPIC_Click"), Ui.Press("Cancel"));

            Assert.Equal("DE", main.project.GoogleCountry.Code);
            Assert.Equal("US", main.project.YahooCountry.Code);
        }

        [Fact]
        public void AutoRunCheckBox_WritesAndRemovesTheStartAtLogonEntry()
        {
            // Clearing the RunKey subkey under the current user first means the single value read
            // below can only be the one this checkbox wrote.
            EmptyRunKey();
            MainForm main = StartMain();
            dashboard board = Open(main, Samples.Project("Shop"));
            CheckBox autoRun = Ui.Get<CheckBox>(board, "autoRunCHK");

            autoRun.Checked = true;
            Assert.True(main.project.AutoRun);
            RegistryKey entries = Registry.CurrentUser.OpenSubKey(RunKey);
            // The startup command must end with the executable followed by the silent argument,
            // the mode the auto-run test starts the main form in.
            Assert.EndsWith(".exe silent", (string)entries.GetValue(entries.GetValueNames().Single()));

            autoRun.Checked = false;
            Assert.False(main.project.AutoRun);
            Assert.Empty(Registry.CurrentUser.OpenSubKey(RunKey).GetValueNames());
        }
    
        [Fact]
        public void Yahoo_AsksBeforeSlowingTheRun_AndShowsItsColumnOnlyWhenAccepted()
        {
            MainForm main = StartMain();
            dashboard board = Open(main, Samples.Project("Shop"));
            CheckBox yahoo = Ui.Get<CheckBox>(board, "yahooCHK");

            // Answering No to the warning must undo the tick, so both the box and the project flag
            // stay false.
            Ui.Run(() => yahoo.Checked = true, Ui.Press("No"));
            Assert.False(yahoo.Checked);
            Assert.False(main.project.AllowYahoo);

            Ui.Run(() => yahoo.Checked = true, Ui.Press("Yes"));
            Assert.True(main.project.AllowYahoo);
            // Column 2 is taken as the Yahoo column; it widens to 70 only after the warning is
            // accepted.
            Assert.Equal(70, Tree(board).Columns[2].Width);
        }

        [Fact]
        public void Export_WritesTheCheckedKeywordsCurrentRanks_OrTheirWholeHistory()
        {
            MainForm main = StartMain();
            Project project = Samples.Project("Shop");
            Keyword keyword = project.Keywords[0];
            // Inserting at index 0 puts the new result before the sample one, so the sample result
            // stays last and is what the current-ranks export writes.
            keyword.Results.Insert(0, Samples.Result("running shoes", "4", "-", "6", "http://www.shoes.example", 3, 10));
            dashboard board = Open(main, project);
            Tree(board).Items[0].Checked = true;
            string current = System.IO.Path.Combine(Data, "current.csv");
            string history = System.IO.Path.Combine(Data, "history.csv");

            // Each export opens a save dialog for the chosen path and then asks a question
            // answered No.
            Ui.Run(() => Ui.Click(board, "exportBTN_Click"), Ui.ChooseFile(current, "Save"), Ui.Press("No"));
            Ui.Run(() => Ui.Click(board, "exportHistoryBTN_Click"), Ui.ChooseFile(history, "Save"), Ui.Press("No"));

            string header = "Date,\"Keyword\",\"Google Position\",\"Yahoo Position\",\"Bing Position\",\"URL\",\"Backlinks\",\"PageRank\"";
            string first = keyword.Results[0].DateRanked + ",\"running shoes\",\"4\",\"-\",\"6\",\"http://www.shoes.example\",\"3\",\"10\",";
            string last = keyword.Results[1].DateRanked + ",\"running shoes\",\"2\",\"-\",\"2\",\"http://www.shoes.example\",\"5\",\"10\",";
            // Secondary lines use ' - ' with spaces for missing ranks, unlike the '-' of main
            // lines, and every data line ends with a trailing comma.
            string secondary = keyword.Results[1].DateRanked + ",\"running shoes\",\"3\",\" - \",\" - \",\"http://www.shoes.example/trail\",\"2\",\"4\",";
            Assert.Equal(new[] { header, last, secondary }, System.IO.File.ReadAllLines(current));
            // History writes every result in list order, then the secondary line, which comes from
            // the sample result holding the only secondary result.
            Assert.Equal(new[] { header, first, last, secondary }, System.IO.File.ReadAllLines(history));
        }
    }
}
