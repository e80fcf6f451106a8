/*
 * Charts one keyword's backlink counts against its ranking dates as a line, under a header that
 * names the keyword and the project's domain. The constructor takes the main form, the dashboard
 * split container that hosts the control, and the keyword. Load then styles the chart and plots
 * the keyword's results into the first series. Hovering a plotted point shows a date and backlink
 * box. The domain link opens the default browser on that domain, and the close button collapses
 * the container's second panel and disposes what it hosts.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using RankChecker.Misc;
using System.Drawing;
using RankChecker.Properties;
using System.Diagnostics;
using Microsoft.Win32;
using RankChecker.Projects;

namespace RankChecker.Dashboard.GrapsAndStatistics
{
    public partial class LinkGraph : UserControl
    {

        /// <summary>
        /// Only the project's domain is read from the main form.
        /// </summary>
        private MainForm main;
        /// <summary>
        /// The close button collapses and empties this container's second panel.
        /// </summary>
        private SplitContainer dashboardContainer;

        private Keyword keyword;

        /// <summary>
        /// The point whose marker border is widened to 5 while its info box shows, kept so the
        /// border can be set back to 4; it is null when no point is highlighted.
        /// </summary>
        private DataPoint selectedDataPoint;

        public LinkGraph(MainForm m, SplitContainer dC, Keyword key)
        {
            InitializeComponent();

            this.main = m;
            this.dashboardContainer = dC;
            this.keyword = key;

            this.Dock = DockStyle.Fill;

            this.keywordLBL.Text = this.keyword.KeywordName;
            this.domainLBL.Text = this.main.project.Domain;

            // The bracket and domain labels are placed from the auto-sized label widths, so this
            // must follow the Text assignments. With the designer sizes (keyword label at X 50,
            // width 41; domain width 55), "(" lands at 91, the domain at 98 and ")" at 155.
            this.openBrackLBL.Location = new Point(this.keywordLBL.Location.X + this.keywordLBL.Width, this.keywordLBL.Location.Y);
            this.domainLBL.Location = new Point(this.keywordLBL.Location.X + this.keywordLBL.Width + 7, this.keywordLBL.Location.Y);
            this.closeBrackLBL.Location = new Point(this.keywordLBL.Location.X + this.keywordLBL.Width + 7 + this.domainLBL.Width + 2, this.keywordLBL.Location.Y);

            // Cuts the close button's shape to the bitmap's outline; the hover handlers swap in
            // the hover image and back.
            BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_24x24);
        }

        private void LinkGraph_Load(object sender, EventArgs e)
        {
            // These override the designer's X interval of 12 with one label per month, formatted
            // like "Mar 2020".
            this.linkChart.ChartAreas[0].AxisX.IsMarginVisible = true;
            this.linkChart.ChartAreas[0].AxisY.IsMarginVisible = false;
            this.linkChart.ChartAreas[0].AxisX.LabelStyle.Format = "MMM yyyy";
            this.linkChart.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Months;
            this.linkChart.ChartAreas[0].AxisX.Interval = 1;

            // Every series gets a white circle marker with a 4 px border, but only series 0 gets
            // the orange border colour that matches its line.
            for (int i = 0; i < this.linkChart.Series.Count; i++)
            {
                this.linkChart.Series[i].MarkerStyle = MarkerStyle.Circle;
                this.linkChart.Series[i].MarkerSize = 6;
                this.linkChart.Series[i].MarkerColor = System.Drawing.Color.White;
                if (i == 0)
                {
                    this.linkChart.Series[i].MarkerBorderColor = System.Drawing.Color.FromArgb(252, 180, 65);
                }
                this.linkChart.Series[i].MarkerBorderWidth = 4;
            }

            // Points go into series 0 in Results order, so point index i matches Results[i], which
            // the hover box relies on; with no results the chart stays empty.
            if (this.keyword.Results.Count > 0)
            {
                for (int i = 0; i < this.keyword.Results.Count; i++)
                {
                    this.linkChart.Series[0].Points.AddXY(keyword.Results[i].DateRanked, keyword.Results[i].Backlinks);
                }
            }

            this.linkChart.Invalidate();
        }

        private void closeBTN_Click(object sender, EventArgs e)
        {
            // Nothing happens when the panel holds no control; otherwise the panel is collapsed
            // first, then its first control is disposed and the collection cleared.
            if (this.dashboardContainer.Panel2.Controls.Count > 0)
            {
                this.dashboardContainer.Panel2Collapsed = true;
                this.dashboardContainer.Panel2.Controls[0].Dispose();
                this.dashboardContainer.Panel2.Controls.Clear();
            }
        }

        private void domainLBL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.domainLBL.Text))
            {
                OpenWebsite("http://" + this.domainLBL.Text);
            }
        }

        public static void OpenWebsite(string url)
        {
            // As on the welcome screen, a missing key or a command without quotes opens nothing.
            try
            {
                System.Diagnostics.Process.Start(GetDefaultBrowserPath(), url);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the text inside the first pair of double quotes in the default value of the http
        /// open command. For a value like "C:\app\browser.exe" "%1", the split yields an empty
        /// string, the path, a space, %1 and an empty string, so index 1 is the path.
        /// </summary>
        private static string GetDefaultBrowserPath()
        {
            string key = @"http\shell\open\command";
            using (RegistryKey registryKey =
                Registry.ClassesRoot.OpenSubKey(key, false))
            {
                return ((string)registryKey.GetValue(null, null)).Split('"')[1];
            }
        }

        private void closeBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_hover_24x24);
        }

        private void closeBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_24x24);
        }

        private void linkChart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Check selected chart element and show information about it
                HitTestResult result = linkChart.HitTest(e.X, e.Y);
                // A box is added only over a data point and only when none is shown. Any other
                // position, and any move while a box is shown, clears it, so over a point the box
                // appears again on the following move.
                if (result.ChartElementType == ChartElementType.DataPoint && linkChart.Annotations.Count <= 0)
                {
                    // PointIndex is used both in series 0 and in keyword.Results, which line up
                    // because Load added the points in Results order.
                    this.selectedDataPoint = (DataPoint)result.Object;
                    this.selectedDataPoint.MarkerBorderWidth = 5;

                    // Create annotation
                    RectangleAnnotation annotation = new RectangleAnnotation();

                    // Set annotation position
                    annotation.AnchorDataPoint = linkChart.Series[0].Points[result.PointIndex];

                    // Text
                    annotation.Text = "Date: " + this.keyword.Results[result.PointIndex].DateRanked.ToLongDateString() +
                        "\nBacklinks: " + linkChart.Series[0].Points[result.PointIndex].YValues[0].ToString();

                    // Text attributes
                    annotation.ForeColor = System.Drawing.Color.Black;
                    annotation.Font = new Font("Arial", 8f);

                    // Border attributes
                    annotation.LineWidth = 1;
                    annotation.BackColor = System.Drawing.Color.AntiqueWhite;
                    annotation.LineDashStyle = ChartDashStyle.Solid;

                    // Add it to the chart
                    linkChart.Annotations.Add(annotation);
                }
                else
                {
                    // The box's font is released with it.
                    foreach (RectangleAnnotation shown in linkChart.Annotations)
                        shown.Font.Dispose();
                    linkChart.Annotations.Clear();

                    // This is null whenever the clear runs with nothing highlighted, as on each
                    // move over empty chart area.
                    if (this.selectedDataPoint != null)
                    {
                        this.selectedDataPoint.MarkerBorderWidth = 4;
                    }
                    this.selectedDataPoint = null;
                }
            }
            catch (Exception ex)
            {
                // Any failure in hit testing or building the box is shown in a dialog with its
                // stack trace instead of propagating.
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace, "Error", MessageBoxButtons.OK);
            }
        }
    }
}
