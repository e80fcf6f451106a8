/*
 * Shows one keyword's ranking history as a line chart, with one series each for Google, Yahoo and
 * Bing, inside the second panel of a dashboard split container. The constructor fills the header
 * labels and checkboxes from the keyword. Load then styles the three series and plots a point for
 * each dated result whose rank is not "-". Hovering a point shows a callout with its date and
 * rank. Toggling a checkbox shows or hides its series and copies the three display flags to
 * matching keywords in the main form's project, while the domain link opens the site in the
 * browser named by the registry's http open command.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using RankChecker.Dashboard;
using RankChecker.Misc;
using RankChecker.Projects;

#endregion

namespace RankChecker.Dashboard.GrapsAndStatistics
{
    /// <summary>
    /// User control that fills its parent and is torn down by its own close button, which empties
    /// the hosting panel.
    /// </summary>
    public class PositionGraph : UserControl
    {
        private MainForm main;
        /// <summary>
        /// Split container whose Panel2 hosts this control; the close button collapses and clears
        /// that panel.
        /// </summary>
        private SplitContainer dashboardContainer;
        /// <summary>
        /// Keyword whose Results are plotted and whose display flags the checkboxes read and write.
        /// </summary>
        private Keyword keyword;
        /// <summary>
        /// Point currently enlarged by the hover handler, or null when none is; its border is reset
        /// to 4 when the pointer leaves.
        /// </summary>
        private DataPoint selectedDataPoint;
        private System.ComponentModel.IContainer components;
        private Button closeBTN;
        private Label label1;
        private Label keywordLBL;
        private LinkLabel domainLBL;
        private Label openBrackLBL;
        private Label closeBrackLBL;
        private CheckBox GoogleCHK;
        private CheckBox YahooCHK;
        private CheckBox BingCHK;
        private Chart positionChart;

        public PositionGraph(MainForm m, SplitContainer dC, Keyword key)
        {
            InitializeComponent();
            // main must be assigned before the checkboxes are set below, because a change in
            // Checked fires the handler, which calls changeSettings and reads main.project.
            main = m;
            dashboardContainer = dC;
            keyword = key;
            // The designer starts every checkbox as checked, so only a false flag raises
            // CheckedChanged here, which then disables that series.
            GoogleCHK.Checked = key.DisplyGoogle;
            YahooCHK.Checked = key.DisplayYahoo;
            BingCHK.Checked = key.DisplayBing;
            Dock = DockStyle.Fill;

            keywordLBL.Text = keyword.KeywordName;
            domainLBL.Text = main.project.Domain;
            // Places the labels in a row after the keyword label: for keyword X=50 and width 41,
            // "(" goes to 91, the domain to 98, and with domain width 55 ")" goes to 155.
            openBrackLBL.Location = new Point(keywordLBL.Location.X + keywordLBL.Width,
                                              keywordLBL.Location.Y);
            domainLBL.Location = new Point(keywordLBL.Location.X + keywordLBL.Width + 7,
                                           keywordLBL.Location.Y);
            closeBrackLBL.Location =
                new Point(keywordLBL.Location.X + keywordLBL.Width + 7 + domainLBL.Width + 2,
                          keywordLBL.Location.Y);
            // Shapes the close button to the non-transparent area of its bitmap; the mouse
            // handlers swap in the hover image and back.
            BitmapRegion.CreateControlRegion(closeBTN, Properties.Resources.close_24x24);
        }

        private void closeBTN_Click(object sender, EventArgs e)
        {
            // Collapses the panel and disposes only its first control before clearing, so the
            // graph's resources are released together with its removal.
            if (dashboardContainer.Panel2.Controls.Count > 0)
            {
                dashboardContainer.Panel2Collapsed = true;
                dashboardContainer.Panel2.Controls[0].Dispose();
                dashboardContainer.Panel2.Controls.Clear();
            }
        }

        private void closeBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(closeBTN,
                                             Properties.Resources.close_hover_24x24);
        }

        private void closeBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(closeBTN, Properties.Resources.close_24x24);
        }

        private void PositionGraph_Load(object sender, EventArgs e)
        {
            // The designer has already reversed the Y axis with a minimum of 1, so rank 1 is drawn
            // at the top; the series plot against the secondary X axis.
            positionChart.ChartAreas[0].AxisX.IsMarginVisible = true;
            positionChart.ChartAreas[0].AxisY.IsMarginVisible = true;

            positionChart.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Months;
            positionChart.ChartAreas[0].AxisX.LabelStyle.Format = "MMM yyyy";
            positionChart.ChartAreas[0].AxisX.LabelStyle.Format = "#";
            for (int i = 0; i < positionChart.Series.Count; i++)
            {
                positionChart.Series[i].MarkerStyle = MarkerStyle.Circle;
                positionChart.Series[i].MarkerSize = 6;
                positionChart.Series[i].MarkerColor = Color.White;
                // Indices 0, 1 and 2 are the Google, Yahoo and Bing series in the order
                // InitializeComponent adds them; these border colours replace the designer's.
                if (i == 0)
                {
                    positionChart.Series[i].MarkerBorderColor =
                        Color.FromArgb(65, 140, 240);
                }
                if (i == 1)
                {
                    positionChart.Series[i].MarkerBorderColor =
                        Color.FromArgb(252, 180, 65);
                }
                if (i == 2)
                {
                    positionChart.Series[i].MarkerBorderColor = Color.Red;
                }
                // Border width 4 is the resting width that the hover handler restores after
                // enlarging a point to 7.
                positionChart.Series[i].MarkerBorderWidth = 4;
            }


            if (keyword.Results.Count > 0)
            {

                // Each result yields at most one point per series, and "-" ranks are skipped, so
                // point indices in a series need not equal result indices.
                for (int i = 0; i < keyword.Results.Count; i++)
                {
                    if (keyword.Results[i].GoogleRank.CompareTo("-") != 0)
                        positionChart.Series[0].Points.AddXY(keyword.Results[i].DateRanked,
                                                             keyword.Results[i].GoogleRank);

                    // The Yahoo rank is converted with int.Parse, which throws FormatException for
                    // text that is neither "-" nor a whole number.
                    if (keyword.Results[i].YahooRank.CompareTo("-") != 0)
                        positionChart.Series[1].Points.AddXY(keyword.Results[i].DateRanked,
                                                             int.Parse(
                                                                 keyword.Results[i].
                                                                     YahooRank));

                    if (keyword.Results[i].BingRank.CompareTo("-") != 0)
                        positionChart.Series[2].Points.AddXY(keyword.Results[i].DateRanked,
                                                             keyword.Results[i].BingRank);
                }
            }
            // Requests a repaint so the newly added points are drawn.
            positionChart.Invalidate();
        }

        private void domainLBL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!String.IsNullOrEmpty(domainLBL.Text))
            {
                OpenWebsite("http://" + domainLBL.Text);
            }
        }

        public static void OpenWebsite(string url)
        {
            // Wraps the URL in quotes and encodes any embedded quote as %22, so the browser gets
            // it as one argument. As on the welcome screen, a missing key or a command without
            // quotes opens nothing.
            try
            {
                System.Diagnostics.Process.Start(GetDefaultBrowserPath(),
                                                 "\"" + url.Replace("\"", "%22") + "\"");
            }
            catch
            {
            }
        }

        private static string GetDefaultBrowserPath()
        {
            string urlAssociation = @"http\shell\open\command";
            using (RegistryKey browserPathKey = Registry.ClassesRoot.OpenSubKey(urlAssociation, false))
            {
                // Splitting the default command on double quotes makes element 1 the text inside
                // the first pair, e.g. the executable path from a value like "C:\app\browser.exe"
                // -- "%1".
                return ((string)browserPathKey.GetValue(null, null)).Split('"')[1];
            }
        }

        /// <summary>
        /// Each checkbox handler sets its series' visibility and the matching keyword flag, then
        /// propagates all three flags through changeSettings.
        /// </summary>
        private void GoogleCHK_CheckedChanged(object sender, EventArgs e)
        {
            if (GoogleCHK.Checked == true)
            {
                positionChart.Series[0].Enabled = true;
                keyword.DisplyGoogle = true;
                changeSettings();
            }
            else
            {
                positionChart.Series[0].Enabled = false;
                keyword.DisplyGoogle = false;
                changeSettings();
            }
        }

        private void YahooCHK_CheckedChanged(object sender, EventArgs e)
        {
            if (YahooCHK.Checked == true)
            {
                positionChart.Series[1].Enabled = true;
                keyword.DisplayYahoo = true;
                changeSettings();
            }
            else
            {
                positionChart.Series[1].Enabled = false;
                keyword.DisplayYahoo = false;
                changeSettings();
            }
        }

        private void BingCHK_CheckedChanged(object sender, EventArgs e)
        {
            if (BingCHK.Checked == true)
            {
                positionChart.Series[2].Enabled = true;
                keyword.DisplayBing = true;
                changeSettings();
            }
            else
            {
                positionChart.Series[2].Enabled = false;
                keyword.DisplayBing = false;
                changeSettings();
            }
        }

        private void positionChart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                HitTestResult result = positionChart.HitTest(e.X, e.Y);
                // A callout is only added while none is shown, so moving within one point does not
                // stack annotations.
                if (result.ChartElementType == ChartElementType.DataPoint &&
                    positionChart.Annotations.Count <= 0)
                {
                    selectedDataPoint = (DataPoint)result.Object;
                    selectedDataPoint.MarkerBorderWidth = 7;
                    RectangleAnnotation callOut = new RectangleAnnotation();
                    callOut.AnchorDataPoint =
                        positionChart.Series[result.Series.Name].Points[
                            result.PointIndex];

                    // calendarIndex starts at -1 so that the first result with a rank for the
                    // hovered series brings it to 0, matching the zero-based PointIndex.
                    int index = -1;
                    int searchIndex = 0;
                    int calendarIndex = -1;
                    // Recovers the result behind a point by counting results with a rank for that
                    // series: for Google ranks "3", "-", "5", point index 1 reaches calendarIndex
                    // 1 at result 2.
                    for (; searchIndex < keyword.Results.Count; searchIndex++)
                    {
                        if ((result.Series.Name == "Google") &&
                            (keyword.Results[searchIndex].GoogleRank.CompareTo("-") != 0))
                            calendarIndex++;
                        if ((result.Series.Name == "Yahoo") &&
                            (keyword.Results[searchIndex].YahooRank.CompareTo("-") != 0))
                            calendarIndex++;
                        if ((result.Series.Name == "Bing") &&
                            (keyword.Results[searchIndex].BingRank.CompareTo("-") != 0))
                            calendarIndex++;
                        if (calendarIndex == result.PointIndex)
                        {
                            index = searchIndex;
                            break;
                        }
                    }

                    // The date comes from the matched result, and the rank from the point's Y
                    // value.
                    callOut.Text = "Date: " +
                                   keyword.Results[
                                       index].DateRanked.ToLongDateString() +
                                   "\nRank: " +
                                   positionChart.Series[result.Series.Name].Points[
                                       result.PointIndex].YValues[0].
                                       ToString();

                    callOut.ForeColor = Color.Black;
                    callOut.Font = new Font("Arial", 8);
                    callOut.LineWidth = 1;
                    callOut.BackColor = Color.AntiqueWhite;
                    callOut.LineDashStyle = ChartDashStyle.Solid;
                    positionChart.Annotations.Add(callOut);
                }
                else
                {
                    // Each callout is given a new Font when it is created, so the font is disposed
                    // before its callout is removed.
                    foreach (RectangleAnnotation shown in positionChart.Annotations)
                        shown.Font.Dispose();
                    positionChart.Annotations.Clear();
                    if (selectedDataPoint != null)
                        selectedDataPoint.MarkerBorderWidth = 4;
                    selectedDataPoint = null;
                }
            }
            catch (Exception exc)
            {
                // Any exception raised while hovering is reported in a message box with its stack
                // trace instead of propagating.
                MessageBox.Show(exc.Message + Environment.NewLine + exc.StackTrace,
                                "Error", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Copies this view's display flags to each project keyword with the same name and the same
        /// number of results.
        /// </summary>
        public void changeSettings()
        {
            foreach (Keyword item in main.project.Keywords)
            {
                // If either side's Results is null, the item is skipped and its flags stay as they
                // were.
                if ((item.KeywordName.CompareTo(keyword.KeywordName) == 0) && item.Results != null && keyword.Results != null && item.Results.Count == keyword.Results.Count)
                {
                    item.DisplayBing = keyword.DisplayBing;
                    item.DisplyGoogle = keyword.DisplyGoogle;
                    item.DisplayYahoo = keyword.DisplayYahoo;
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer's non-control components; base.Dispose disposes the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.closeBTN = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.keywordLBL = new System.Windows.Forms.Label();
            this.domainLBL = new System.Windows.Forms.LinkLabel();
            this.openBrackLBL = new System.Windows.Forms.Label();
            this.closeBrackLBL = new System.Windows.Forms.Label();
            this.GoogleCHK = new System.Windows.Forms.CheckBox();
            this.YahooCHK = new System.Windows.Forms.CheckBox();
            this.BingCHK = new System.Windows.Forms.CheckBox();
            this.positionChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.positionChart)).BeginInit();
            this.SuspendLayout();
            // 
            // closeBTN
            // 
            this.closeBTN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.closeBTN.FlatAppearance.BorderSize = 0;
            this.closeBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBTN.Location = new System.Drawing.Point(564, 8);
            this.closeBTN.Name = "closeBTN";
            this.closeBTN.Size = new System.Drawing.Size(24, 23);
            this.closeBTN.TabIndex = 4;
            this.closeBTN.UseVisualStyleBackColor = true;
            this.closeBTN.MouseLeave += new System.EventHandler(this.closeBTN_MouseLeave);
            this.closeBTN.Click += new System.EventHandler(this.closeBTN_Click);
            this.closeBTN.MouseEnter += new System.EventHandler(this.closeBTN_MouseEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Keyword:";
            // 
            // keywordLBL
            // 
            this.keywordLBL.AutoSize = true;
            this.keywordLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.keywordLBL.Location = new System.Drawing.Point(50, 8);
            this.keywordLBL.Name = "keywordLBL";
            this.keywordLBL.Size = new System.Drawing.Size(41, 13);
            this.keywordLBL.TabIndex = 10;
            this.keywordLBL.Text = "label2";
            // 
            // domainLBL
            // 
            this.domainLBL.AutoSize = true;
            this.domainLBL.BackColor = System.Drawing.Color.Transparent;
            this.domainLBL.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.domainLBL.Location = new System.Drawing.Point(97, 8);
            this.domainLBL.Name = "domainLBL";
            this.domainLBL.Size = new System.Drawing.Size(55, 13);
            this.domainLBL.TabIndex = 11;
            this.domainLBL.TabStop = true;
            this.domainLBL.Text = "linkLabel1";
            this.domainLBL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.domainLBL_LinkClicked);
            // 
            // openBrackLBL
            // 
            this.openBrackLBL.AutoSize = true;
            this.openBrackLBL.BackColor = System.Drawing.Color.Transparent;
            this.openBrackLBL.Location = new System.Drawing.Point(89, 8);
            this.openBrackLBL.Name = "openBrackLBL";
            this.openBrackLBL.Size = new System.Drawing.Size(10, 13);
            this.openBrackLBL.TabIndex = 12;
            this.openBrackLBL.Text = "(";
            // 
            // closeBrackLBL
            // 
            this.closeBrackLBL.AutoSize = true;
            this.closeBrackLBL.BackColor = System.Drawing.Color.Transparent;
            this.closeBrackLBL.Location = new System.Drawing.Point(158, 8);
            this.closeBrackLBL.Name = "closeBrackLBL";
            this.closeBrackLBL.Size = new System.Drawing.Size(10, 13);
            this.closeBrackLBL.TabIndex = 13;
            this.closeBrackLBL.Text = ")";
            // 
            // GoogleCHK
            // 
            this.GoogleCHK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GoogleCHK.AutoSize = true;
            this.GoogleCHK.Checked = true;
            this.GoogleCHK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GoogleCHK.Location = new System.Drawing.Point(367, 7);
            this.GoogleCHK.Name = "GoogleCHK";
            this.GoogleCHK.Size = new System.Drawing.Size(60, 17);
            this.GoogleCHK.TabIndex = 14;
            this.GoogleCHK.Text = "Google";
            this.GoogleCHK.UseVisualStyleBackColor = true;
            this.GoogleCHK.CheckedChanged += new System.EventHandler(this.GoogleCHK_CheckedChanged);
            // 
            // YahooCHK
            // 
            this.YahooCHK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.YahooCHK.AutoSize = true;
            this.YahooCHK.Checked = true;
            this.YahooCHK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.YahooCHK.Location = new System.Drawing.Point(433, 7);
            this.YahooCHK.Name = "YahooCHK";
            this.YahooCHK.Size = new System.Drawing.Size(57, 17);
            this.YahooCHK.TabIndex = 15;
            this.YahooCHK.Text = "Yahoo";
            this.YahooCHK.UseVisualStyleBackColor = true;
            this.YahooCHK.CheckedChanged += new System.EventHandler(this.YahooCHK_CheckedChanged);
            // 
            // BingCHK
            // 
            this.BingCHK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BingCHK.AutoSize = true;
            this.BingCHK.Checked = true;
            this.BingCHK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BingCHK.Location = new System.Drawing.Point(496, 7);
            this.BingCHK.Name = "BingCHK";
            this.BingCHK.Size = new System.Drawing.Size(47, 17);
            this.BingCHK.TabIndex = 16;
            this.BingCHK.Text = "Bing";
            this.BingCHK.UseVisualStyleBackColor = true;
            this.BingCHK.CheckedChanged += new System.EventHandler(this.BingCHK_CheckedChanged);
            // 
            // positionChart
            // 
            this.positionChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisX.LabelStyle.Format = "MMM yyyy";
            chartArea1.AxisX2.Interval = 1D;
            chartArea1.AxisX2.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Months;
            chartArea1.AxisX2.LabelStyle.Format = "MMM yyyy";
            chartArea1.AxisX2.LabelStyle.Interval = 1D;
            chartArea1.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.IsReversed = true;
            chartArea1.AxisY.Minimum = 1D;
            chartArea1.Name = "ChartArea";
            this.positionChart.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.DockedToChartArea = "ChartArea";
            legend1.IsDockedInsideChartArea = false;
            legend1.Name = "Legend1";
            this.positionChart.Legends.Add(legend1);
            this.positionChart.Location = new System.Drawing.Point(3, 28);
            this.positionChart.Name = "positionChart";
            series1.BorderWidth = 3;
            series1.ChartArea = "ChartArea";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.EmptyPointStyle.BorderColor = System.Drawing.Color.DarkGray;
            series1.EmptyPointStyle.Color = System.Drawing.Color.DarkGray;
            series1.Legend = "Legend1";
            series1.LegendText = "Google";
            series1.MarkerBorderColor = System.Drawing.Color.Blue;
            series1.Name = "Google";
            series1.XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.BorderWidth = 3;
            series2.ChartArea = "ChartArea";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.EmptyPointStyle.Color = System.Drawing.Color.DarkGray;
            series2.EmptyPointStyle.MarkerBorderColor = System.Drawing.Color.DarkGray;
            series2.Legend = "Legend1";
            series2.LegendText = "Yahoo";
            series2.MarkerBorderColor = System.Drawing.Color.Yellow;
            series2.Name = "Yahoo";
            series2.XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.BorderWidth = 3;
            series3.ChartArea = "ChartArea";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.EmptyPointStyle.BorderColor = System.Drawing.Color.DarkGray;
            series3.EmptyPointStyle.Color = System.Drawing.Color.DarkGray;
            series3.Legend = "Legend1";
            series3.LegendText = "Bing";
            series3.MarkerBorderColor = System.Drawing.Color.Red;
            series3.Name = "Bing";
            series3.XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.positionChart.Series.Add(series1);
            this.positionChart.Series.Add(series2);
            this.positionChart.Series.Add(series3);
            this.positionChart.Size = new System.Drawing.Size(585, 115);
            this.positionChart.TabIndex = 20;
            this.positionChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.positionChart_MouseMove);
            // 
            // PositionGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.closeBTN);
            this.Controls.Add(this.positionChart);
            this.Controls.Add(this.BingCHK);
            this.Controls.Add(this.YahooCHK);
            this.Controls.Add(this.GoogleCHK);
            this.Controls.Add(this.closeBrackLBL);
            this.Controls.Add(this.openBrackLBL);
            this.Controls.Add(this.domainLBL);
            this.Controls.Add(this.keywordLBL);
            this.Controls.Add(this.label1);
            this.Name = "PositionGraph";
            this.Size = new System.Drawing.Size(591, 160);
            this.Load += new System.EventHandler(this.PositionGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.positionChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
