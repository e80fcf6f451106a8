/*
 * Checks the position and backlink charts that the dashboard opens in the lower pane of its split
 * container. History builds one keyword with three results dated a month apart, mixing numeric
 * ranks and '-', so each engine's series must skip missing ranks. Hover scans the chart for a
 * pixel on a series and sends a mouse move there to read the annotation the graph shows. Both
 * tests reuse the DashboardTests helpers to open the project and reach the graph.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using RankChecker;
using RankChecker.Dashboard;
using RankChecker.Dashboard.GrapsAndStatistics;
using RankChecker.Projects;
using Xunit;

namespace Tests
{
    public class GraphTests : TestBase
    {
        private static Project History()
        {
            Project project = new Project("Shop", "shoes.example");
            Keyword keyword = new Keyword("running shoes");
            // Rows are results and columns are the Google, Yahoo and Bing ranks; backlinks grow 5,
            // 7, 9 from 5 + 2 * i.
            string[,] ranks = { { "3", "-", "4" }, { "-", "7", "6" }, { "5", "-", "-" } };
            for (int i = 0; i < 3; i++)
            {
                Result result = Samples.Result("running shoes", ranks[i, 0], ranks[i, 1], ranks[i, 2], "http://www.shoes.example", 5 + 2 * i, 3);
                result.DateRanked = new DateTime(2026, 10 + i, 1);
                keyword.Results.Add(result);
            }
            project.Keywords.Add(keyword);
            return project;
        }

        private static double[] Ys(Series series)
        {
            return series.Points.Select(p => p.YValues[0]).ToArray();
        }

        /// <summary>
        /// Moves the mouse over the first point of the series and returns the box shown.
        /// </summary>
        private static RectangleAnnotation Hover(Chart chart, Series series)
        {
            // Scans column by column from the left, so the first hit is the leftmost point of the
            // series; a series with no drawn point ends in the exception, and Single needs exactly
            // one annotation after the move.
            for (int x = 0; x < chart.Width; x++)
                for (int y = 0; y < chart.Height; y++)
                    if (chart.HitTest(x, y).Series == series)
                    {
                        Ui.Call(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
                        return chart.Annotations.Single();
                    }
            throw new Exception("no point shown");
        }

        [Fact]
        public void PositionGraph_ShowsEachEnginesRanks_ItsCheckBoxesHideSeries_AndAPointShowsItsDateAndRank()
        {
            Browser.Install();
            MainForm main = StartMain();
            dashboard board = DashboardTests.Open(main, History());
            // A single click on the Graph cell opens the position graph for that row without
            // checking it.
            DashboardTests.ClickCell(DashboardTests.Tree(board), 0, "Graph", 1);

            SplitContainer split = Ui.Get<SplitContainer>(board, "splitContainer");
            // The graph sits inside a container in Panel2, hence the two Controls levels.
            PositionGraph graph = (PositionGraph)split.Panel2.Controls[0].Controls[0];
            Ui.Pump(100);
            Assert.True(split.Panel2.Height >= 150);
            Chart chart = Ui.Get<Chart>(graph, "positionChart");
            // Dashes are dropped, so Google keeps 3 and 5, Yahoo only 7, and Bing 4 and 6.
            Assert.Equal(new double[] { 3, 5 }, Ys(chart.Series["Google"]));
            Assert.Equal(new double[] { 7 }, Ys(chart.Series["Yahoo"]));
            Assert.Equal(new double[] { 4, 6 }, Ys(chart.Series["Bing"]));

            Assert.Equal("Date: " + new DateTime(2026, 11, 1).ToLongDateString() + "\nRank: 7", Hover(chart, chart.Series["Yahoo"]).Text);

            // Unticking an engine hides its series and is stored on the keyword, so the choice
            // stays with the project.
            Ui.Get<CheckBox>(graph, "GoogleCHK").Checked = false;
            Assert.False(chart.Series["Google"].Enabled);
            Assert.False(main.project.Keywords[0].DisplyGoogle);

            Ui.Call(graph, "domainLBL_LinkClicked", null, null);
            Assert.Contains("http://shoes.example", Browser.Opened(1));
            // A browser command without quotes opens nothing, and the click goes on.
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command", true))
            {
                string command = (string)key.GetValue("");
                key.SetValue("", command.Replace("\"", ""));
                Ui.Call(graph, "domainLBL_LinkClicked", null, null);
                key.SetValue("", command);
            }

            // Closing the graph collapses Panel2 again.
            Ui.Click(graph, "closeBTN_Click");
            Assert.True(split.Panel2Collapsed);
        }

        [Fact]
        public void LinkGraph_ShowsTheBacklinksOfEachResult_AndAPointShowsItsDateAndBacklinks()
        {
            MainForm main = StartMain();
            dashboard board = DashboardTests.Open(main, History());
            DashboardTests.Tree(board).Items[0].Checked = true;
            // The links graph is opened from the menu and uses the checked row, unlike the
            // position graph opened by a cell click.
            Ui.Click(board, "generateLinksGraphToolStripMenuItem_Click");

            SplitContainer split = Ui.Get<SplitContainer>(board, "splitContainer");
            LinkGraph graph = (LinkGraph)split.Panel2.Controls[0].Controls[0];
            Ui.Pump(100);
            Chart chart = Ui.Get<Chart>(graph, "linkChart");
            // One point per result, with backlinks 5, 7 and 9 in date order.
            Assert.Equal(new double[] { 5, 7, 9 }, Ys(chart.Series[0]));
            Assert.Equal("Date: " + new DateTime(2026, 10, 1).ToLongDateString() + "\nBacklinks: 5", Hover(chart, chart.Series[0]).Text);
        }
    }
}
