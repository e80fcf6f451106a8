/*
 * Runs rank checks against local web services shared through the 'web' xUnit collection. The first
 * tests call the model classes directly; the later ones go through the dashboard's start, stop and
 * update actions. Check gives a fresh keyword one run with US for every country and returns its
 * single new result. The dashboard tests turn off the delay between searches and wait until the
 * start button is enabled again, which marks the end of a run. The last test saves projects,
 * starts the main form in silent mode and fires its auto-run timer by hand.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RankChecker;
using RankChecker.Dashboard;
using RankChecker.Projects;
using RankChecker.Projects.MajesticSEO;
using RankChecker.Serial;
using RankChecker.Settings;
using RankChecker.Settings.Proxy;
using Xunit;

namespace Tests
{
    [Collection("web")]
    public class RankCheckTests : TestBase
    {
        /// <summary>
        /// One country instance serves every engine in these checks.
        /// </summary>
        private static readonly Country US = new Country("UNITED STATES", "US", "com", ".com", "en-US");

        private readonly WebServices web;

        /// <summary>
        /// xUnit injects the collection's shared WebServices fixture; its Port is also used below
        /// as a working proxy.
        /// </summary>
        public RankCheckTests(WebServices web)
        {
            this.web = web;
        }

        /// <summary>
        /// Optional settings default to new instances, so each check starts from default proxy and
        /// search settings; Assert.Single requires the run to add exactly one result.
        /// </summary>
        private static Result Check(string keyword, bool phrase = false, GeneralSettings general = null, ProxySettings proxy = null)
        {
            Keyword checkedKeyword = new Keyword(keyword);
            checkedKeyword.getRanksToday(true, true, true, phrase, "shoes.example", proxy ?? new ProxySettings(), general ?? new GeneralSettings(), US, US, US);
            return Assert.Single(checkedKeyword.Results);
        }

        [Fact]
        public void EachEngine_GivesTheRank_TheRankingPage_ItsBacklinksAndPageRank_AndSecondaryResults()
        {
            Result result = Check("running shoes");

            Assert.Equal(new[] { "2", "2", "2" }, new[] { result.GoogleRank, result.YahooRank, result.BingRank });
            Assert.Equal("http://www.shoes.example", result.DomainPage);
            Assert.Equal(5, result.Backlinks);
            Assert.Equal(10, result.PageRank);
            SecondaryResults trail = result.SecResults.Single(s => s.GoogleRank == "3");
            Assert.Equal("http://www.shoes.example/trail", trail.DomainPage);
            Assert.Equal(2, trail.Backlinks);
            Assert.Equal(4, trail.PageRank);
            // Secondary results hold ' - ' where an engine has no rank, so filtering on it picks
            // the ones each engine found: 3 and 5 for Yahoo and for Bing.
            Assert.Equal(new[] { "3", "5" }, result.SecResults.Where(s => s.YahooRank != " - ").Select(s => s.YahooRank));
            // The Yahoo secondary page is stored without a scheme, unlike the Google ones.
            Assert.Equal("www.shoes.example/road", result.SecResults.Single(s => s.YahooRank == "5").DomainPage);
            Assert.Equal(new[] { "3", "5" }, result.SecResults.Where(s => s.BingRank != " - ").Select(s => s.BingRank));
        }

        [Fact]
        public void DomainAbsentFromTheResults_GivesDashes_AndNoPage()
        {
            // When the domain is not in the results, the ranks become '-', the page is an empty
            // string and no secondary results are kept.
            Result result = Check("hiking boots");

            Assert.Equal(new[] { "-", "-", "-" }, new[] { result.GoogleRank, result.YahooRank, result.BingRank });
            Assert.Equal("", result.DomainPage);
            Assert.Equal(0, result.PageRank);
            Assert.Empty(result.SecResults);
        }

        [Fact]
        public void PhraseMatch_SearchesTheQuotedKeyword()
        {
            // The plain search ranks the domain at 2 and the quoted phrase at 1, so the phrase
            // flag must change the query sent.
            Assert.Equal("2", Check("shoes for road").GoogleRank);
            Assert.Equal("1", Check("shoes for road", phrase: true).GoogleRank);
        }

        [Fact]
        public void BingAsksForResults51To100_OnlyWhenTheSearchGoesDeeperThan50()
        {
            GeneralSettings deep = new GeneralSettings();
            deep.SearchDepthAggressiveness = 100;

            // At depth 100 Bing also fetches results 51 to 100, where rank 55 is found, and Google
            // finds 55 too; with new settings the Bing rank is '-'.
            Assert.Equal("55", Check("sneakers", general: deep).BingRank);
            Assert.Equal("55", Check("sneakers", general: deep).GoogleRank);
            Assert.Equal("-", Check("sneakers").BingRank);
        }

        [Fact]
        public void DeadCustomProxy_IsRemovedOrKept_AsThePolicySays_AndTheNextProxyIsTried()
        {
            // The direct default proxy is saved and restored in finally, so later tests are not
            // routed through a dead port.
            IWebProxy direct = WebRequest.DefaultWebProxy;
            foreach (string policy in new[] { "Remove it and retry with a different one", "Skip it and retry with a different one" })
            {
                ProxySettings proxy = new ProxySettings();
                proxy.UserCustomHTTPProxy = true;
                proxy.WhenAProxyFails = policy;
                // The first custom proxy points at a free port with nothing listening, so it
                // fails; the second is the web service itself and succeeds.
                proxy.UserProxy.Add(new ProxyC("127.0.0.1", WebServices.FreePort(), false));
                proxy.UserProxy.Add(new ProxyC("127.0.0.1", web.Port, false));
                Result result = new Result("running shoes");

                // The default proxy is also dead, so a rank can only arrive through a working
                // custom proxy.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", WebServices.FreePort());
                try
                {
                    result.calculateGoogleRank("running shoes", "shoes.example", proxy, new GeneralSettings(), US);
                }
                finally
                {
                    WebRequest.DefaultWebProxy = direct;
                }

                Assert.Equal("2", result.GoogleRank);
                // Remove drops the dead proxy and leaves one, while Skip keeps both; either way
                // the working proxy stays last.
                Assert.Equal(policy.StartsWith("Skip") ? 2 : 1, proxy.UserProxy.Count);
                Assert.Equal(web.Port, proxy.UserProxy.Last().Port);
            }
        }

        [Fact]
        public void BacklinkIndexAnswer_IsReadIntoRowsByHeader_AndAFailedRequestIsNotOK()
        {
            // Rows are pipe-separated values in the order of the Headers attribute, so each row
            // reads as a header-to-value map.
            Response response = new Response("<Result Code=\"OK\" ErrorMessage=\"\"><DataTables Count=\"1\"><DataTable Name=\"Results\" RowsCount=\"2\" Headers=\"ItemNum|Item|ExtBackLinks\">"
                + "<Row>0|a.example|42</Row><Row>1|b.example|7</Row></DataTable></DataTables></Result>");
            Assert.True(response.isOK());
            var rows = response.getTableForName("Results").getTableRows();
            Assert.Equal("b.example", rows[1]["Item"]);
            Assert.Equal("42", rows[0]["ExtBackLinks"]);

            // Backlinks for this page come from the local service, which answers 8.
            Assert.Equal(8, new Result("x").getBacklinks("www.shoes.example/road"));
            IWebProxy web = WebRequest.DefaultWebProxy;
            // A dead default proxy makes the index request fail, which must yield a response that
            // is not OK rather than an exception.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", WebServices.FreePort());
            try
            {
                Assert.False(new GetIndexItemInfo("key", new[] { "a.example" }).getResponse().isOK());
            }
            finally
            {
                WebRequest.DefaultWebProxy = web;
            }
        }

        /// <summary>
        /// Bing is allowed. The local service ranks the first two keywords, at 2 and 1, and not the
        /// third, which gets '-'.
        /// </summary>
        private static Project ShoeShop()
        {
            Project project = new Project("Shop", "shoes.example");
            project.AllowBing = true;
            foreach (string keyword in new[] { "running shoes", "trail running shoes", "hiking boots" })
                project.addKeyword(keyword);
            return project;
        }

        private static void WaitForTheRun(dashboard board)
        {
            // The extra pump lets UI updates still queued from the run land after the button is
            // enabled again.
            Ui.PumpUntil(() => Ui.Get<Button>(board, "startBTN").Enabled);
            Ui.Pump(100);
        }

        [Fact]
        public void Start_ChecksEveryKeywordOnTheChosenEngines_AndFillsTheRows()
        {
            MainForm main = StartMain();
            main.generalSettings.DelaySearches = 0;
            dashboard board = DashboardTests.Open(main, ShoeShop());

            Ui.Click(board, "startBTN_Click");
            WaitForTheRun(board);

            TreeListView tree = DashboardTests.Tree(board);
            string[] cells = tree.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            Assert.Equal(new[] { "running shoes", "2", "-", "2", "http://www.shoes.example", "5", "10", "" }, cells);
            Assert.Equal("1", tree.Items[1].SubItems[1].Text);
            Assert.Equal("-", tree.Items[2].SubItems[1].Text);
            // The progress bar counts one step per keyword, three in all.
            Assert.Equal(3, Ui.Get<ProgressBar>(board, "progressBar").Value);
            Assert.Equal("Status: Research finished.", Ui.Get<Label>(board, "statusLBL").Text);
            DashboardTests.ClickCell(tree, 0, "Keyword", 2);
            // After a live run, expanding the first row adds four secondary rows to the three
            // keyword rows.
            Assert.Equal(7, tree.Items.Count);
        }

        [Fact]
        public void Stop_CancelsTheRunAfterTheCurrentKeyword()
        {
            MainForm main = StartMain();
            main.generalSettings.DelaySearches = 0;
            dashboard board = DashboardTests.Open(main, ShoeShop());

            // Stopping right after start lets the first keyword finish with rank 2, while the
            // second keyword holds only '-' results.
            Ui.Click(board, "startBTN_Click");
            Ui.Click(board, "stopBTN_Click");
            WaitForTheRun(board);

            Assert.Equal("2", main.project.Keywords[0].Results.Last().GoogleRank);
            Assert.All(main.project.Keywords[1].Results, r => Assert.Equal("-", r.GoogleRank));
        }

        [Fact]
        public void UpdateCheckedKeywords_ChecksOnlyTheCheckedRows()
        {
            MainForm main = StartMain();
            main.generalSettings.DelaySearches = 0;
            Project project = ShoeShop();
            foreach (Keyword keyword in project.Keywords)
                keyword.Results.Add(Samples.Result(keyword.KeywordName, "9", "-", "9", "", 0, 0));
            dashboard board = DashboardTests.Open(main, project);
            DashboardTests.Tree(board).Items[1].Checked = true;

            Ui.Click(board, "updateSelectedItemsToolStripMenu_Click");
            WaitForTheRun(board);

            // Unchecked keywords keep their single old result; only the checked one gains a
            // result, ranked 1.
            Assert.Single(project.Keywords[0].Results);
            Assert.Equal("1", project.Keywords[1].Results.Last().GoogleRank);
            Assert.Single(project.Keywords[2].Results);
        }

        [Fact]
        public void UpdateCheckedKeywords_WaitsForARunningUpdate_AndStopCancelsIt()
        {
            MainForm main = StartMain();
            main.generalSettings.DelaySearches = 0;
            Project project = ShoeShop();
            dashboard board = DashboardTests.Open(main, project);
            TreeListView tree = DashboardTests.Tree(board);

            // The update is requested while a full run is going; the progress maximum stays 3
            // rather than growing.
            Ui.Click(board, "startBTN_Click");
            tree.Items[1].Checked = true;
            Ui.Click(board, "updateSelectedItemsToolStripMenu_Click");
            Assert.Equal(3, Ui.Get<ProgressBar>(board, "progressBar").Maximum);
            WaitForTheRun(board);
            // The dashboard gave each keyword an empty result, the run one more.
            Assert.All(project.Keywords, k => Assert.Equal(2, k.Results.Count));

            tree.Items[0].Checked = true;
            tree.Items[1].Checked = true;
            // Asking for two rows and stopping at once lets only the first finish: keyword 0 gains
            // a third result, keyword 1 stays at two.
            Ui.Click(board, "updateSelectedItemsToolStripMenu_Click");
            Ui.Click(board, "stopBTN_Click");
            WaitForTheRun(board);
            Assert.Equal(3, project.Keywords[0].Results.Count);
            Assert.Equal(2, project.Keywords[1].Results.Count);
        }

        [Fact]
        public void SecondRunOnTheSameDay_AsksFirst()
        {
            MainForm main = StartMain();
            Project project = ShoeShop();
            // The added result counts as an update made today, so starting asks before a second
            // run; No leaves the results alone and re-enables start.
            project.Keywords[2].Results.Add(Samples.Result("hiking boots", "4", "-", "-", "", 0, 0));
            dashboard board = DashboardTests.Open(main, project);

            var titles = Ui.Run(() => Ui.Click(board, "startBTN_Click"), Ui.Press("No"));

            Assert.Equal(new[] { "Update exists today" }, titles);
            Assert.Single(project.Keywords[2].Results);
            Assert.True(Ui.Get<Button>(board, "startBTN").Enabled);
        }

        [Fact]
        public void SilentStart_ChecksAndSavesEachAutoRunProjectNotUpdatedToday()
        {
            // A separate main form writes the files, so the silent form must read them from disk.
            MainForm saver = StartMain();
            Project due = ShoeShop();
            due.ProjectName = "Due";
            due.AutoRun = true;
            // Due last ran the day before and is checked; Done gets no past LatestFullUpdate and
            // must not be run.
            due.LatestFullUpdate = DateTime.Now.AddDays(-1);
            Project done = ShoeShop();
            done.ProjectName = "Done";
            done.AutoRun = true;
            foreach (Project project in new[] { due, done })
            {
                saver.project = project;
                new Serializer(saver).doSerialization(true, false, false);
            }

            // A file that holds no project is passed over.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(DataFiles("Due-+-*.xml").Single()), "Empty.xml"), "<SerialProject />");

            // The silent argument is the one the auto-run startup entry ends with.
            MainForm main = StartMain("silent");
            main.generalSettings.DelaySearches = 0;
            // The timer handler is called directly instead of waiting for the timer; hiddenWorking
            // stays true while the background pass runs.
            Ui.Run(() => Ui.Call(main, "autoRunTimer_Tick", null, EventArgs.Empty));
            Assert.True(main.hiddenWorking);
            Ui.PumpUntil(() => !main.hiddenWorking);

            SerialProject read = new SerialProject();
            read.doDeserial(DataFiles("Due-+-*.xml").Single());
            // The due project gets today's date and one result with ranks 2 from the service.
            Assert.Equal(DateTime.Today, read.Project.LatestFullUpdate.Date);
            Assert.Equal("2", read.Project.Keywords[0].Results.Single().GoogleRank);
            Assert.Equal("2", read.Project.Keywords[0].Results.Single().BingRank);
            read.doDeserial(DataFiles("Done-+-*.xml").Single());
            Assert.Empty(read.Project.Keywords[0].Results);

            // Still running on a later day, it finds the projects due again.
            read.Project.LatestFullUpdate = DateTime.Now.AddDays(-1);
            read.doSerial();
            // Two ticks are sent back to back, then the test only waits for the background pass to
            // start and end.
            Ui.Call(main, "autoRunTimer_Tick", null, EventArgs.Empty);
            Ui.Call(main, "autoRunTimer_Tick", null, EventArgs.Empty);
            Assert.True(main.hiddenWorking);
            Ui.PumpUntil(() => !main.hiddenWorking);
        }
    }
}
