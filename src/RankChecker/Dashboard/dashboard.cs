/*
 * Shows the open project's keywords in a tree list, each with its newest search-engine positions,
 * and lets the user add, edit, delete, export, graph and re-check them. displayInformation
 * rebuilds the list from main.project.Keywords, and most actions call it when they finish. Rank
 * checks run on the BackgroundWorker held in the worker field. worker_DoWork walks every keyword
 * and workerSelectedItems_DoWork only the checked ones; both send status text and list refreshes
 * back to the UI thread with Invoke. worker_ProgressChanged and worker_RunWorkerCompleted then
 * update the bar and buttons. Checked rows are matched to keywords by comparing row text with
 * KeywordName. The engine check boxes, country flags and auto-run box write straight into the
 * shared main.project settings.
 */
namespace RankChecker.Dashboard
{
    using BrightIdeasSoftware;
    using Microsoft.Win32;
    using RankChecker.Dashboard.GrapsAndStatistics;
    using RankChecker.Misc;
    using RankChecker.Projects;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The top-level view of an open project. It is created with the owning MainForm and docks to
    /// fill its host on Load. Keyword data is read from and written to main.project, while the
    /// control keeps its worker, the select-all toggle and its widgets.
    /// </summary>
    public class dashboard : UserControl
    {
        private ColumnHeader bing;
        private System.ComponentModel.IContainer components;
        private ColumnHeader google;
        private string lastItemCompared = string.Empty;
        /// <summary>
        /// The owning form. It supplies the project, the general and proxy settings, the country
        /// list and the inUse flag that the handlers here read and change.
        /// </summary>
        private MainForm main;
        private ColumnHeader keywordHeader;
        private ColumnHeader yahoo;
        /// <summary>
        /// A new BackgroundWorker replaces this on each run, including runs started from
        /// updateSelectedItemsToolStripMenu_Click, so stopBTN_Click and the IsBusy guard see the
        /// latest run. The instance made here is never started, so IsBusy is false before the first
        /// run.
        /// </summary>
        private System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();

        private SplitContainer splitContainer;
        private Label labelDomain;
        private Panel progressPanel;
        private Label latestUpdateAgoLBL;
        private Label latestUpdateLBL;
        private CheckBox phraseCHK;
        private CheckBox bingCHK;
        private CheckBox yahooCHK;
        private CheckBox googleCHK;
        private Label label3;
        private ProgressBar progressBar;
        private Label label2;
        private Label label1;
        private TextBox addKeyword_TB;
        private Label domainLBL;
        private PictureBox pictureBox1;
        private Button startBTN;
        private Panel optionsBottomPanel;
        private PictureBox statusPicture;
        private Label statusLBL;
        private Button exportHistoryBTN;
        private Button exportBTN;
        private Button deleteBTN;
        private Button editBTN;
        private Button selectAllBTN;
        private Button stopBTN;
        private ContextMenuStrip MenuStripListView;
        private ToolStripMenuItem visitGoogleToolStripMenuItem;
        private ToolStripMenuItem visitYahooResultsToolStripMenuItem;
        private ToolStripMenuItem visitBingResultsToolStripMenuItem;
        private Label progressLBL;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem updateSelectedItemsToolStripMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem generatePositionGraphToolStripMenuItem;
        private ToolStripMenuItem generateLinksGraphToolStripMenuItem;
        private Panel panel1;
        private TreeListView treeListView;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn5;
        private OLVColumn olvColumn6;
        private OLVColumn olvColumn7;
        private ToolStripMenuItem showBacklinksDataToolStripMenuItem;
        private OLVColumn olvColumn8;
        private ToolStripMenuItem copyKeywordToClipboardToolStripMenuItem;
        private OLVColumn olvColumn3;
        private CheckBox autoRunCHK;
        private PictureBox bingCountryFlagPIC;
        private PictureBox yahooCountryFlagPIC;
        private PictureBox googleCountryFlagPIC;

        /// <summary>
        /// Needs a MainForm with a loaded project, because Load reads main.project at once. Save
        /// and Close are enabled on the main menu now that a project is shown.
        /// </summary>
        public dashboard(MainForm m)
        {
            InitializeComponent();

            this.main = m;

            main.saveProjectToolStripMenuItem.Enabled = true;
            main.closeProjectToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Deletes the keywords whose rows are checked, after a Yes/No confirmation. Rows are
        /// matched by comparing row text with KeywordName, so every keyword sharing a checked name
        /// is removed. Nothing is deleted when no row is checked.
        /// </summary>
        private void deleteBTN_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> keywordsChecked = new List<string>();

                int checkedItems = 0;

                if (treeListView.Items.Count > 0)
                {
                    for (int i = 0; i < treeListView.Items.Count; i++)
                    {
                        if (treeListView.Items[i].Checked == true)
                        {
                            checkedItems++;
                            keywordsChecked.Add(treeListView.Items[i].Text);
                        }
                    }
                }

                if (checkedItems > 0)
                {
                    string keywordText = "keyword";

                    if (checkedItems > 1)
                        keywordText = "keywords";

                    DialogResult result = MessageBox.Show("Do you really want to delete selected " + keywordText + "?", "Warning", MessageBoxButtons.YesNo);

                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // When every row is checked, the whole list is cleared in one call instead
                        // of matching names.
                        if (checkedItems == treeListView.Items.Count)
                        {

                            main.project.Keywords.Clear();
                        }
                        else
                        {
                            if (main.project.Keywords.Count > 0)
                            {
                                // Without this, a name checked on two rows would put the same
                                // index into keywordIndex twice, and RemoveAt would then hit an
                                // extra keyword that was not checked.
                                keywordsChecked = removeDuplicates(keywordsChecked);

                                List<int> keywordIndex = new List<int>();

                                for (int i = 0; i < main.project.Keywords.Count; i++)
                                {
                                    foreach (string a in keywordsChecked)
                                    {
                                        if (main.project.Keywords[i].KeywordName.CompareTo(a) == 0)
                                        {
                                            keywordIndex.Add(i);
                                        }
                                    }
                                }

                                // Indices are collected in ascending order; reversing them removes
                                // from the back first, so the earlier indices stay valid. With
                                // indices 1 and 3, removing 3 and then 1 hits the right items,
                                // while removing 1 first would shift the old item 3 down to 2.
                                keywordIndex.Reverse();

                                if (keywordIndex.Count > 0)
                                {
                                    for (int i = 0; i < keywordIndex.Count; i++)
                                    {
                                        main.project.Keywords.RemoveAt(keywordIndex[i]);
                                    }
                                }
                            }
                        }
                    }
                }

                // Runs whether or not anything was deleted, so answering No still rebuilds the
                // list.
                displayInformation();
            }
            catch (Exception x)
            {
                // An exception from the matching or from RemoveAt lands here and is shown with its
                // stack trace; the list is not rebuilt in that case.
                MessageBox.Show(x.Message + Environment.NewLine + x.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the tree from main.project.Keywords. Each keyword gets one top-level row
        /// showing its newest Result, the last one in Results, with that result's SecResults as
        /// child rows. Call it on the UI thread; the workers reach it through Invoke with the
        /// refreshList delegate.
        /// </summary>
        private void displayInformation()
        {
            treeListView.ClearObjects();
            // A row can expand only if it is a Result with at least one secondary result; no other
            // object can expand.
            this.treeListView.CanExpandGetter = delegate(Object x) { return (x is Result && ((Result)x).SecResults.Count > 0); };
            this.treeListView.ChildrenGetter = delegate(Object x) {
                if (x is Result)
                {
                    return ((Result)x).SecResults;
                }
                else
                {
                    return null;
                }
            };

            // Every cell in the three engine columns gets the "arrow" image and every Graph cell
            // gets "graph_ico". Both keys are names set in the image list that dashboard_Load
            // builds.
            this.olvColumn2.ImageGetter = delegate(Object x) { return "arrow"; };
            this.olvColumn3.ImageGetter = delegate(Object x) { return "arrow"; };
            this.olvColumn4.ImageGetter = delegate(Object x) { return "arrow"; };
            this.olvColumn7.ImageGetter = delegate(Object x) { return "graph_ico"; };

            foreach (Keyword a in main.project.Keywords)
            {
                if (a.Results.Count > 0)
                {
                    treeListView.AddObject(a.Results[a.Results.Count - 1]);
                    // Month names come from the current culture and are lower case in some
                    // cultures, so the first character is upper-cased. The label is overwritten
                    // for each keyword, so it ends up showing the newest result of the last
                    // keyword that has any results.
                    string date = string.Format("{0:MMMM d, yyyy}", a.Results[a.Results.Count - 1].DateRanked);
                    latestUpdateLBL.Text = Char.ToUpper(date[0]) + date.Substring(1);

                    // ToRelativeDate returns text such as "2 days ago", which is wrapped here in
                    // parentheses.
                    latestUpdateAgoLBL.Text = "(" + dashboard.ToRelativeDate(a.Results[a.Results.Count - 1].DateRanked) + ")";
                }
                else
                {
                    // in case no results are in database
                    a.Results.Add(new Result(a.KeywordName));
                    // The placeholder stays in the keyword's Results, so the project itself gains
                    // an entry and the next call takes the first branch for this keyword.
                    treeListView.AddObject(a.Results[a.Results.Count - 1]);
                }
            }
        }

        /// <summary>
        /// Turns the gap between now and input into rough English. A negative gap means input lies
        /// in the future, so the size of the gap is used with " from now" instead of " ago". The
        /// Abs calls inside the lambdas cover that case for the hour, day, month and year counts.
        /// </summary>
        public static string ToRelativeDate(DateTime input)
        {
            TimeSpan oSpan = DateTime.Now.Subtract(input);
            double TotalMinutes = oSpan.TotalMinutes;
            string Suffix = " ago";

            if (TotalMinutes < 0.0)
            {
                TotalMinutes = Math.Abs(TotalMinutes);
                Suffix = " from now";
            }

            // Keys are upper bounds in minutes, checked in the order listed: 0.75, 1.5, 45, 90,
            // 1440 (one day), 2880 (two days), 43200 (30 days), 86400 (60 days), 525600 (365 days)
            // and 1051200 (730 days). double.MaxValue catches every larger span, so First always
            // finds an entry. Only the chosen entry's lambda runs.
            var aProlongedDays = new Dictionary<double, Func<string>>
        {
            { 0.75, () => "less than a minute" },
            { 1.5, () => "about a minute" },
            { 45, () => string.Format("{0} minutes", Math.Round(TotalMinutes)) },
            { 90, () => "about an hour" },
            { 1440, () => string.Format("about {0} hours", Math.Round(Math.Abs(oSpan.TotalHours))) },
            { 2880, () => "a day" },
            { 43200, () => string.Format("{0} days", Math.Floor(Math.Abs(oSpan.TotalDays))) },
            { 86400, () => "about a month" },
            { 525600, () => string.Format("{0} months", Math.Floor(Math.Abs(oSpan.TotalDays/30))) },
            { 1051200, () => "about a year" },
            { double.MaxValue, () => string.Format("{0} years", Math.Floor(Math.Abs(oSpan.TotalDays/365))) }
        };

            // First relies on the entries being enumerated in the order they were added. A result
            // 3 hours old gives 180 minutes, which passes 0.75, 1.5, 45 and 90 and stops at 1440,
            // giving "about 3 hours ago". 3180 minutes stops at 43200, and 2.2 days is floored to
            // "2 days ago".
            return aProlongedDays.First(n => TotalMinutes < n.Key).Value() + Suffix;
        }

        /// <summary>
        /// Copies the project's settings into the controls, then builds the list. Setting the
        /// engine and auto-run check boxes raises their CheckedChanged handlers whenever the value
        /// changes. Those handlers write back into main.project, set the rank column widths and
        /// touch the registry, so these assignments also bring the columns in line with the
        /// project.
        /// </summary>
        private void dashboard_Load(object sender, EventArgs e)
        {
            domainLBL.Text = main.project.Domain;

            if (main.project.AllowGoogle)
            {
                googleCHK.Checked = true;
            }
            else
            {
                googleCHK.Checked = false;
            }

            if (main.project.AllowYahoo)
            {
                yahooCHK.Checked = true;
            }
            else
            {
                yahooCHK.Checked = false;
            }

            if (main.project.AllowBing)
            {
                bingCHK.Checked = true;
            }
            else
            {
                bingCHK.Checked = false
                    ;
            }

            // The designer starts with Google checked. If the project allows no engine at all,
            // Google is switched back on, and googleCHK_CheckedChanged then sets AllowGoogle to
            // true, so the project keeps at least one engine.
            if (!googleCHK.Checked && !yahooCHK.Checked && !bingCHK.Checked)
            {
                googleCHK.Checked = true;
            }

            // A project with no stored country takes the default from general settings. This must
            // happen before the flag lookups below, which read Code from each country.
            if (main.project.GoogleCountry == null)
                main.project.GoogleCountry = main.generalSettings.GoogleCountry;

            if (main.project.YahooCountry == null)
                main.project.YahooCountry = main.generalSettings.YahooCountry;

            if (main.project.BingCountry == null)
                main.project.BingCountry = main.generalSettings.BingCountry;

            // The flag bitmap is looked up by name: "country_flag_" plus the lower-cased country
            // code. ResourceManager.GetObject returns null for a name with no resource, which
            // leaves the picture empty.
            googleCountryFlagPIC.Image = (Bitmap)RankChecker.Properties.Resources.ResourceManager.GetObject("country_flag_" + main.project.GoogleCountry.Code.ToLower());
            yahooCountryFlagPIC.Image = (Bitmap)RankChecker.Properties.Resources.ResourceManager.GetObject("country_flag_" + main.project.YahooCountry.Code.ToLower());
            bingCountryFlagPIC.Image = (Bitmap)RankChecker.Properties.Resources.ResourceManager.GetObject("country_flag_" + main.project.BingCountry.Code.ToLower());

            // Checking the box runs autoRunCHK_CheckedChanged, which rewrites the startup registry
            // value each time an auto-run project loads. Unchecking raises the event only if the
            // box was checked before.
            if (main.project.AutoRun)
                autoRunCHK.Checked = true;
            if (!main.project.AutoRun)
                autoRunCHK.Checked = false;

            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.Add(RankChecker.Properties.Resources.arrow); // add this first
            imageList.Images.Add(RankChecker.Properties.Resources.graph_ico);
            // The key names depend on the add order above: index 0 is the arrow and index 1 the
            // graph icon, matching the keys returned by the ImageGetter delegates in
            // displayInformation.
            imageList.Images.SetKeyName(0, "arrow");
            imageList.Images.SetKeyName(1, "graph_ico");

            treeListView.SmallImageList = imageList;

            // The list is built only after the image list is attached, so its image keys resolve.
            displayInformation();
            paintAllButtons();
            // Mono stacks the picture box behind the text box over it, hiding the text box and
            // taking its clicks.
            addKeyword_TB.BringToFront();

            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens editKeyword for the one checked row, passing the row text as the keyword name, and
        /// rebuilds the list once the modal dialog closes. If no row or several rows are checked,
        /// it only shows a message.
        /// </summary>
        private void editBTN_Click(object sender, EventArgs e)
        {
            int checkedItems = 0;
            int selectedItem = 0;

            if (treeListView.Items.Count > 0)
            {
                for (int i = 0; i < treeListView.Items.Count; i++)
                {
                    if (treeListView.Items[i].Checked == true)
                    {
                        checkedItems++;
                        // Keeps the index of the last checked row. The checks below make sure
                        // exactly one row is checked.
                        selectedItem = i;
                    }
                }
            }

            if (checkedItems == 0)
            {
                MessageBox.Show("Please check 1 item to edit.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (checkedItems > 1)
            {
                MessageBox.Show("Please check only 1 item to edit.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            editKeyword e1 = new editKeyword(this.main, treeListView.Items[selectedItem].Text);
            e1.ShowDialog();

            displayInformation();
        }

        /// <summary>
        /// Writes the checked keywords to a CSV file the user chooses, passing false as
        /// ExportToCSV's last argument. exportHistoryBTN_Click is the same except that it passes
        /// true.
        /// </summary>
        private void exportBTN_Click(object sender, EventArgs e)
        {
            try
            {

                List<string> keywordsChecked = new List<string>();

                int checkedItems = 0;

                if (treeListView.Items.Count > 0)
                {
                    for (int i = 0; i < treeListView.Items.Count; i++)
                    {
                        if (treeListView.Items[i].Checked == true)
                        {
                            checkedItems++;
                            keywordsChecked.Add(treeListView.Items[i].Text);
                        }
                    }
                }

                // With rows present but none checked, the user gets a message. With an empty list
                // both tests fail and the handler ends without a word.
                if (checkedItems == 0 && treeListView.Items.Count > 0)
                {
                    MessageBox.Show("Please check at least 1 item to export history information", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (checkedItems > 0)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();

                    saveFileDialog.InitialDirectory = "C:\\";
                    saveFileDialog.Title = "Export to CSV";
                    saveFileDialog.CheckFileExists = false;
                    saveFileDialog.CheckPathExists = false;
                    saveFileDialog.DefaultExt = "csv";
                    saveFileDialog.Filter = "CSV|*.csv";
                    saveFileDialog.FilterIndex = 0;
                    saveFileDialog.RestoreDirectory = true;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Names are matched to keyword indices as in deleteBTN_Click and then
                        // reversed, so ExportToCSV receives them in descending order.
                        if (main.project.Keywords.Count > 0)
                        {
                            keywordsChecked = removeDuplicates(keywordsChecked);

                            List<int> keywordIndex = new List<int>();

                            for (int i = 0; i < main.project.Keywords.Count; i++)
                            {
                                foreach (string a in keywordsChecked)
                                {
                                    if (main.project.Keywords[i].KeywordName.CompareTo(a) == 0)
                                    {
                                        keywordIndex.Add(i);
                                    }
                                }
                            }

                            keywordIndex.Reverse();

                            ExportToCSV.ExportCSV(main.project, keywordIndex, saveFileDialog.FileName, false);
                        }

                        // The prompt appears only when a file exists at the chosen path. It opens
                        // with the program associated with .csv, and any failure to start that
                        // program is ignored.
                        if (File.Exists(saveFileDialog.FileName))
                        {
                            if (MessageBox.Show("Would you like to open exported CSV now?", "Open exported CSV", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                try
                                {
                                    Process.Start(saveFileDialog.FileName); //open excel file
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + Environment.NewLine + x.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same flow as exportBTN_Click; the only difference is the true passed as
        /// ExportToCSV's last argument.
        /// </summary>
        private void exportHistoryBTN_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> keywordsChecked = new List<string>();

                int checkedItems = 0;

                if (treeListView.Items.Count > 0)
                {
                    for (int i = 0; i < treeListView.Items.Count; i++)
                    {
                        if (treeListView.Items[i].Checked == true)
                        {
                            checkedItems++;
                            keywordsChecked.Add(treeListView.Items[i].Text);
                        }
                    }
                }

                if (checkedItems == 0 && treeListView.Items.Count > 0)
                {
                    MessageBox.Show("Please check at least 1 item to export history information", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (checkedItems > 0)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();

                    saveFileDialog.InitialDirectory = "C:\\";
                    saveFileDialog.Title = "Export to CSV";
                    saveFileDialog.CheckFileExists = false;
                    saveFileDialog.CheckPathExists = false;
                    saveFileDialog.DefaultExt = "csv";
                    saveFileDialog.Filter = "CSV|*.csv";
                    saveFileDialog.FilterIndex = 0;
                    saveFileDialog.RestoreDirectory = true;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (main.project.Keywords.Count > 0)
                        {
                            keywordsChecked = removeDuplicates(keywordsChecked);

                            List<int> keywordIndex = new List<int>();

                            for (int i = 0; i < main.project.Keywords.Count; i++)
                            {
                                foreach (string a in keywordsChecked)
                                {
                                    if (main.project.Keywords[i].KeywordName.CompareTo(a) == 0)
                                    {
                                        keywordIndex.Add(i);
                                    }
                                }
                            }

                            keywordIndex.Reverse();

                            ExportToCSV.ExportCSV(main.project, keywordIndex, saveFileDialog.FileName, true);
                        }

                        if (File.Exists(saveFileDialog.FileName))
                        {
                            if (MessageBox.Show("Would you like to open exported CSV now?", "Open exported CSV", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                try
                                {
                                    Process.Start(saveFileDialog.FileName); //open excel file
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + Environment.NewLine + x.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the position graph for exactly one checked keyword in the lower split panel. Two
        /// or more checked rows, or none while rows exist, stop with a message. An empty list falls
        /// through to the "not found" message.
        /// </summary>
        private void generatePositionGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> keywordsChecked = new List<string>();

            int checkedItems = 0;

            List<int> nrOfKeyword = new List<int>();

            try
            {
                if (treeListView.Items.Count > 0)
                {
                    for (int i = 0; i < treeListView.Items.Count; i++)
                    {
                        if (treeListView.Items[i].Checked == true)
                        {
                            checkedItems++;
                            keywordsChecked.Add(treeListView.Items[i].Text);
                        }
                    }
                }

                if ((checkedItems == 0 && treeListView.Items.Count > 0) || checkedItems > 1)
                {
                    MessageBox.Show("Please check at 1 item to generate graphs.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (checkedItems > 0 && main.project.Keywords.Count > 0)
                {
                    keywordsChecked = removeDuplicates(keywordsChecked);

                    for (int i = 0; i < main.project.Keywords.Count; i++)
                    {
                        foreach (string a in keywordsChecked)
                        {
                            if (main.project.Keywords[i].KeywordName.CompareTo(a) == 0)
                            {
                                nrOfKeyword.Add(i);
                                // Stops at the first matching name, so each keyword index is added
                                // at most once; only the first entry of nrOfKeyword is used below.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + Environment.NewLine + x.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after the try block even if it threw, in which case nrOfKeyword may be empty
            // and the "not found" message follows. Panel2 starts collapsed in the designer and
            // opens the first time a graph is shown.
            if (splitContainer.Panel2Collapsed == true)
                splitContainer.Panel2Collapsed = false;

            // Panel2 holds a single control: the previous graph, or the designer's empty panel1
            // the first time. It is disposed as well as removed, because Controls.Clear does not
            // dispose what it removes.
            if (splitContainer.Panel2.Controls.Count > 0)
            {
                splitContainer.Panel2.Controls[0].Dispose();
                splitContainer.Panel2.Controls.Clear();
            }

            if (nrOfKeyword.Count > 0)
            {
                // The first Graphs argument is true for the position graph. The links graph item
                // passes false, and a click on the Graph column in treeListView_CellClick passes
                // true.
                splitContainer.Panel2.Controls.Add(new Graphs(true, main, splitContainer, main.project.Keywords[nrOfKeyword[0]]));
            }
            else
            {
                MessageBox.Show("Graph couldn't be generated. Keyowrd not found error.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Uses the same selection and panel handling as
        /// generatePositionGraphToolStripMenuItem_Click, with false as the first Graphs argument.
        /// </summary>
        private void generateLinksGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> keywordsChecked = new List<string>();

            int checkedItems = 0;

            List<int> nrOfKeyword = new List<int>();

            try
            {
                if (treeListView.Items.Count > 0)
                {
                    for (int i = 0; i < treeListView.Items.Count; i++)
                    {
                        if (treeListView.Items[i].Checked == true)
                        {
                            checkedItems++;
                            keywordsChecked.Add(treeListView.Items[i].Text);
                        }
                    }
                }

                if ((checkedItems == 0 && treeListView.Items.Count > 0) || checkedItems > 1)
                {
                    MessageBox.Show("Please check at 1 item to generate graphs.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (checkedItems > 0 && main.project.Keywords.Count > 0)
                {
                    keywordsChecked = removeDuplicates(keywordsChecked);

                    for (int i = 0; i < main.project.Keywords.Count; i++)
                    {
                        foreach (string a in keywordsChecked)
                        {
                            if (main.project.Keywords[i].KeywordName.CompareTo(a) == 0)
                            {
                                nrOfKeyword.Add(i);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + Environment.NewLine + x.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (splitContainer.Panel2Collapsed == true)
                splitContainer.Panel2Collapsed = false;

            if (splitContainer.Panel2.Controls.Count > 0)
            {
                splitContainer.Panel2.Controls[0].Dispose();
                splitContainer.Panel2.Controls.Clear();
            }

            if (nrOfKeyword.Count > 0)
            {
                splitContainer.Panel2.Controls.Add(new Graphs(false, main, splitContainer, main.project.Keywords[nrOfKeyword[0]]));
            }
            else
            {
                MessageBox.Show("Graph couldn't be generated. Keyowrd not found error.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Gives each image button its resting bitmap through BitmapRegion.CreateControlRegion. The
        /// stop button starts with its disabled image, matching Enabled = false in the designer.
        /// The hover and run handlers below swap the bitmaps later.
        /// </summary>
        private void paintAllButtons()
        {
            BitmapRegion.CreateControlRegion(startBTN, RankChecker.Properties.Resources.start_btn);
            BitmapRegion.CreateControlRegion(stopBTN, RankChecker.Properties.Resources.stop_btn_disabled);
            BitmapRegion.CreateControlRegion(selectAllBTN, RankChecker.Properties.Resources.selectAll);
            BitmapRegion.CreateControlRegion(editBTN, RankChecker.Properties.Resources.edit);
            BitmapRegion.CreateControlRegion(deleteBTN, RankChecker.Properties.Resources.delete);
            BitmapRegion.CreateControlRegion(exportBTN, RankChecker.Properties.Resources.export);
            BitmapRegion.CreateControlRegion(exportHistoryBTN, RankChecker.Properties.Resources.exportHistory);
        }

        /// <summary>
        /// Shows the spinner and the status text, then checks and selects row poz. The workers pass
        /// the keyword's index in main.project.Keywords, which is also its row index while no row
        /// is expanded. Rows checked this way stay checked, so a later delete, export or update
        /// includes them.
        /// </summary>
        public void writeStatus(string text, int poz)
        {
            statusPicture.Visible = true;
            statusLBL.Text = text;
            treeListView.DeselectAll();

            try
            {
                // An index with no row, such as the -1 from stopBTN_Click, makes the indexer
                // throw. The catch swallows it, so only the text changes.
                treeListView.Items[poz].Checked = true;
                treeListView.Items[poz].Selected = true;
                treeListView.Select();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles between checking and unchecking every top-level row and its children, driven by
        /// selectButton. The flag and the button image flip even if the loop threw part way, since
        /// the exception is swallowed.
        /// </summary>
        private void selectAllBTN_Click(object sender, EventArgs e)
        {
            if (selectButton == true)
            {
                try
                {
                    foreach (object x in treeListView.Objects)
                    {
                        treeListView.CheckObject(x);

                        IEnumerable children = treeListView.GetChildren(x);
                        foreach (Object child in children)
                        {
                            treeListView.CheckObject(child);
                        }
                    }
                }
                catch
                {
                }

                selectButton = false;
                BitmapRegion.CreateControlRegion(selectAllBTN, RankChecker.Properties.Resources.deselectAll);
            }
            else
            {
                try
                {
                    foreach (object x in treeListView.Objects)
                    {
                        treeListView.UncheckObject(x);

                        IEnumerable children = treeListView.GetChildren(x);
                        foreach (Object child in children)
                        {
                            treeListView.UncheckObject(child);
                        }
                    }
                }
                catch
                {
                }

                selectButton = true;
                BitmapRegion.CreateControlRegion(selectAllBTN, RankChecker.Properties.Resources.selectAll);
            }
        }

        private void selectAllBTN_MouseEnter(object sender, EventArgs e)
        {
            if (selectButton == true)
                BitmapRegion.CreateControlRegion(selectAllBTN, RankChecker.Properties.Resources.selectAll_hover);
            else
                BitmapRegion.CreateControlRegion(selectAllBTN, RankChecker.Properties.Resources.deselectAll_hover);
        }

        private void selectAllBTN_MouseLeave(object sender, EventArgs e)
        {
            if (selectButton == true)
                BitmapRegion.CreateControlRegion(selectAllBTN, RankChecker.Properties.Resources.selectAll);
            else
                BitmapRegion.CreateControlRegion(selectAllBTN, RankChecker.Properties.Resources.deselectAll);
        }

        /// <summary>
        /// True means the next click checks everything and the button shows the select-all image;
        /// false means the next click clears the checks. The hover handlers read it to pick the
        /// matching hover image.
        /// </summary>
        private bool selectButton = true;

        /// <summary>
        /// Draws Text over the bar with a Graphics from CreateGraphics. A null or empty Text
        /// becomes the filled share as a whole percent: Value 3 with Minimum 0 and Maximum 8 gives
        /// 3 / 8 * 100 = 37.5, truncated to "37%". Left places the text 5 pixels from the left
        /// edge. Centered subtracts half the measured text width from half the bar width, and the
        /// vertical position is worked out the same way from the heights.
        /// </summary>
        private void SetProgressBarText(ProgressBar Target, string Text, ProgressBarTextLocation Location, Color TextColor, Font TextFont)
        {
            if (Target == null)
            {
                throw new ArgumentException("Null Target");
            }

            if (string.IsNullOrEmpty(Text))
                Text = (((int)((double)(Target.Value - Target.Minimum) / (double)(Target.Maximum - Target.Minimum) * 100)).ToString()) + "%";

            using (Graphics ProgressBarGraphics = Target.CreateGraphics())
            {
                ProgressBarGraphics.DrawString(Text, TextFont, new SolidBrush(TextColor),
                    new PointF((Location == ProgressBarTextLocation.Left) ? 5.0f : ((Target.Width / 2) - (ProgressBarGraphics.MeasureString(Text, TextFont).Width / 2.0F)),
                    ((Target.Height / 2) - (ProgressBarGraphics.MeasureString(Text, TextFont).Height / 2.0F))));
            }
        }

        /// <summary>
        /// Starts a full update of every keyword on a new BackgroundWorker. It refuses to run with
        /// no engine checked, and asks first if the last keyword already has a ranked result from
        /// today.
        /// </summary>
        private void startBTN_Click(object sender, EventArgs e)
        {
            if ((yahooCHK.Checked == false && googleCHK.Checked == false && bingCHK.Checked == false))
            {
                MessageBox.Show("Please select at least 1 search engine.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only the last keyword's newest result is inspected. Dates are compared as short-date
            // strings, so the time of day is ignored. The prompt appears only if at least one of
            // the three ranks parses as an integer, so a result whose ranks are all text such as
            // "-" counts as no update.
            if (main.project.Keywords.Count > 0)
            {
                Keyword lastKeyword = main.project.Keywords[main.project.Keywords.Count - 1];

                if (lastKeyword.Results.Count > 0)
                {
                    int checkInt, checkRankings;
                    DateTime updateDate = lastKeyword.Results[lastKeyword.Results.Count - 1].DateRanked;

                    if (updateDate.ToShortDateString().CompareTo(DateTime.Today.ToShortDateString()) == 0)
                    {
                        checkInt = -1;
                        checkRankings = 0;

                        if (int.TryParse(lastKeyword.Results[lastKeyword.Results.Count - 1].GoogleRank, out checkInt))
                            checkRankings++;

                        if (int.TryParse(lastKeyword.Results[lastKeyword.Results.Count - 1].YahooRank, out checkInt))
                            checkRankings++;

                        if (int.TryParse(lastKeyword.Results[lastKeyword.Results.Count - 1].BingRank, out checkInt))
                            checkRankings++;

                        if (checkRankings != 0)
                        {
                            if (MessageBox.Show("You have already ran a rankings update today.\nAre you sure that you want to run another update?", "Update exists today", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                }
            }


        BitmapRegion.CreateControlRegion(startBTN, RankChecker.Properties.Resources.start_btn_disabled);
            startBTN.Enabled = false;

            BitmapRegion.CreateControlRegion(stopBTN, RankChecker.Properties.Resources.stop_btn);
            stopBTN.Enabled = true;

            statusPicture.Visible = true;
            statusLBL.Text = "Loading information...";

            progressBar.Minimum = 0;
            // The bar counts keywords: worker_DoWork reports i + 1 after each one, so the last
            // report equals Keywords.Count.
            progressBar.Maximum = main.project.Keywords.Count;

            // The list is emptied here and rebuilt from the current data at the end of this
            // handler; the worker rebuilds it again after each keyword.
            treeListView.ClearObjects();

            // A fresh worker for each run keeps the three handlers from being attached twice to
            // one instance. IsBusy is false on a new worker, so the guard below passes.
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            if (!worker.IsBusy)
            {
                worker.RunWorkerAsync();
            }

            displayInformation();
        }

        /// <summary>
        /// CancelAsync only raises CancellationPending. The workers check it after finishing the
        /// current keyword, so the run stops once that keyword and its delay are done. The index -1
        /// matches no row, so no row gets checked.
        /// </summary>
        private void stopBTN_Click(object sender, EventArgs e)
        {
            if (worker.IsBusy)
            {
                worker.CancelAsync();
                Invoke(new statusDelegate(writeStatus), ("Status: Operation canceled by user! Please wait..."), -1);
            }
        }

        /// <summary>
        /// Opens Google results in the default browser for each checked row, with one browser call
        /// per keyword. num carries the search depth setting and gl the project's lower-cased
        /// Google country code.
        /// </summary>
        private void visitGoogleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> keywordsChecked = new List<string>();

            int checkedItems = 0;

            if (treeListView.Items.Count > 0)
            {
                for (int i = 0; i < treeListView.Items.Count; i++)
                {
                    if (treeListView.Items[i].Checked == true)
                    {
                        checkedItems++;
                        keywordsChecked.Add(treeListView.Items[i].Text);
                    }
                }
            }

            if (checkedItems > 0)
            {
                string packedKeyword;
                string url;

                foreach (string a in keywordsChecked)
                {
                    packedKeyword = a;
                    // Spaces become '+', and characters such as '&', '#', '+' and '%' are escaped.
                    packedKeyword = System.Web.HttpUtility.UrlEncode(packedKeyword);

                    url = string.Empty;

                    // With phrase match, the quotes go around the encoded keyword, so "red shoes"
                    // becomes q="red+shoes"; OpenWebsite later turns the quotes into %22.
                    if (phraseCHK.Checked)
                    {
                        url = "http://www.google.com/search?q=\"" + packedKeyword + "\"&num=" + main.generalSettings.SearchDepthAggressiveness.ToString() + "&btnG=Search&gl=" + main.project.GoogleCountry.Code.ToLower();
                    }
                    else
                    {
                        url = "http://www.google.com/search?q=" + packedKeyword + "&num=" + main.generalSettings.SearchDepthAggressiveness.ToString() + "&btnG=Search&gl=" + main.project.GoogleCountry.Code.ToLower();
                    }

                    OpenWebsite(url);
                }
            }
        }

        /// <summary>
        /// Same flow as the Google item, with the search depth sent as n and no country parameter.
        /// </summary>
        private void visitYahooResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> keywordsChecked = new List<string>();

            int checkedItems = 0;

            if (treeListView.Items.Count > 0)
            {
                for (int i = 0; i < treeListView.Items.Count; i++)
                {
                    if (treeListView.Items[i].Checked == true)
                    {
                        checkedItems++;
                        keywordsChecked.Add(treeListView.Items[i].Text);
                    }
                }
            }

            if (checkedItems > 0)
            {
                string packedKeyword;
                string url;

                foreach (string a in keywordsChecked)
                {
                    packedKeyword = a;
                    packedKeyword = System.Web.HttpUtility.UrlEncode(packedKeyword);

                    if (phraseCHK.Checked)
                    {
                        // Quotes are added after the encoding. OpenWebsite later turns them
                        // into %22.
                        packedKeyword = '"' + packedKeyword + '"';
                    }

                    url = "http://www.search.yahoo.com/search?p=" + packedKeyword + "&n=" + main.generalSettings.SearchDepthAggressiveness.ToString();

                    OpenWebsite(url);
                }
            }
        }

        /// <summary>
        /// Same flow again for Bing, with the depth sent as count. Unlike the Bing cell click, it
        /// never sets a first-result offset.
        /// </summary>
        private void visitBingResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> keywordsChecked = new List<string>();

            int checkedItems = 0;

            if (treeListView.Items.Count > 0)
            {
                for (int i = 0; i < treeListView.Items.Count; i++)
                {
                    if (treeListView.Items[i].Checked == true)
                    {
                        checkedItems++;
                        keywordsChecked.Add(treeListView.Items[i].Text);
                    }
                }
            }

            if (checkedItems > 0)
            {
                string packedKeyword;
                string url;

                foreach (string a in keywordsChecked)
                {
                    packedKeyword = a;
                    packedKeyword = System.Web.HttpUtility.UrlEncode(packedKeyword);

                    if (phraseCHK.Checked)
                    {
                        packedKeyword = '"' + packedKeyword + '"';
                    }

                    url = "http://www.bing.com/search?q=" + packedKeyword + "&go=&form=QBRE&count=" + main.generalSettings.SearchDepthAggressiveness.ToString();
                    OpenWebsite(url);
                }
            }
        }

        /// <summary>
        /// Uses only the project domain, so no row needs to be checked.
        /// </summary>
        private void showBacklinksDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = "http://www.majesticseo.com/reports/site-explorer/summary/" + main.project.Domain + "?oq=" + main.project.Domain + "&IndexDataSource=H";
            OpenWebsite(url);
        }

        /// <summary>
        /// Re-checks only the checked keywords. If every row is checked, it hands over to
        /// startBTN_Click, whose engine check and same-day prompt then apply. Otherwise it sets up
        /// the buttons and progress bar itself and passes the checked names to
        /// workerSelectedItems_DoWork.
        /// </summary>
        private void updateSelectedItemsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Like the disabled Start button, this waits until the running update has finished.
            if (worker.IsBusy)
            {
                return;
            }

            try
            {
                List<string> keywordsChecked = new List<string>();

                int checkedItems = 0;

                if (treeListView.Items.Count > 0)
                {
                    for (int i = 0; i < treeListView.Items.Count; i++)
                    {
                        if (treeListView.Items[i].Checked == true)
                        {
                            checkedItems++;
                            keywordsChecked.Add(treeListView.Items[i].Text);
                        }
                    }
                }

                if (checkedItems > 0)
                {
                    if (checkedItems == treeListView.Items.Count)
                    {
                        startBTN_Click(this, null);
                    }
                    else
                    {
                        BitmapRegion.CreateControlRegion(startBTN, RankChecker.Properties.Resources.start_btn_disabled);
                        startBTN.Enabled = false;

                        BitmapRegion.CreateControlRegion(stopBTN, RankChecker.Properties.Resources.stop_btn);
                        stopBTN.Enabled = true;

                        statusPicture.Visible = true;
                        statusLBL.Text = "Loading information...";

                        progressBar.Minimum = 0;
                        // The bar runs from 0 to the number of checked names, and
                        // workerSelectedItems_DoWork reports i + 1 after each matched keyword.
                        progressBar.Maximum = keywordsChecked.Count;

                        treeListView.ClearObjects();

                        BackgroundWorker workerThread = new BackgroundWorker();
                        // Kept in the field, so that stopBTN_Click cancels this run too.
                        worker = workerThread;
                        workerThread.WorkerReportsProgress = true;
                        workerThread.WorkerSupportsCancellation = true;
                        workerThread.DoWork += new DoWorkEventHandler(workerSelectedItems_DoWork);
                        workerThread.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
                        workerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

                        if (!workerThread.IsBusy)
                        {
                            // The name list reaches the worker as DoWorkEventArgs.Argument.
                            workerThread.RunWorkerAsync(keywordsChecked);
                        }

                        displayInformation();
                    }
                }

                // Also runs when nothing was checked or when the full update was started, so the
                // list is rebuilt unless an exception was caught.
                displayInformation();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + Environment.NewLine + x.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Names are mapped to keyword indices as in deleteBTN_Click,
        /// and each keyword is then ranked in project order. Status text and list refreshes go to
        /// the UI thread through Invoke, each keyword is followed by a delay, and cancellation is
        /// checked after that delay.
        /// </summary>
        private void workerSelectedItems_DoWork(object sender, DoWorkEventArgs e)
        {
            // This local hides the worker field and refers to the instance that raised DoWork.
            BackgroundWorker worker = sender as BackgroundWorker;
            List<string> checkedItems = e.Argument as List<string>;

            if (main.project.Keywords.Count > 0)
            {
                checkedItems = removeDuplicates(checkedItems);

                List<int> keywordIndex = new List<int>();

                for (int i = 0; i < main.project.Keywords.Count; i++)
                {
                    foreach (string a in checkedItems)
                    {
                        if (main.project.Keywords[i].KeywordName.CompareTo(a) == 0)
                        {
                            keywordIndex.Add(i);
                        }
                    }
                }

                if (keywordIndex.Count > 0)
                {
                    for (int i = 0; i < keywordIndex.Count; i++)
                    {
                        string text = "Establishing Connection ...";

                        if (main.proxySettings.UseBuiltInProxy || main.proxySettings.UserCustomHTTPProxy)
                        {
                            text += " (using proxy - might be slower)";
                        }

                        Invoke(new statusDelegate(writeStatus), (text), keywordIndex[i]);

                        // Here the engines come from the check boxes, while worker_DoWork passes
                        // the project's Allow flags; the CheckedChanged handlers keep the two in
                        // step.
                        main.project.Keywords[keywordIndex[i]].getRanksToday(yahooCHK.Checked, googleCHK.Checked, bingCHK.Checked, phraseCHK.Checked, main.project.Domain, main.proxySettings, main.generalSettings, main.project.GoogleCountry, main.project.YahooCountry, main.project.BingCountry);
                        // Progress is the number of selected keywords finished so far, not a
                        // percentage; worker_ProgressChanged converts it.
                        worker.ReportProgress(i + 1);

                        text = "Finished keyword: " + main.project.Keywords[keywordIndex[i]].KeywordName;

                        if (main.proxySettings.UseBuiltInProxy || main.proxySettings.UserCustomHTTPProxy)
                        {
                            text += " (using proxy - might be slower)";
                        }

                        Invoke(new statusDelegate(writeStatus), text, keywordIndex[i]);
                        // Rebuilds the whole list so that the outcome for this keyword shows at
                        // once.
                        Invoke(new refreshList(displayInformation));

                        // Waits DelaySearches milliseconds plus 0 to 99 more after every keyword,
                        // the last one included, before checking for cancellation. Unlike
                        // worker_DoWork, this path has no extra Yahoo wait.
                        Random a = new Random();
                        System.Threading.Thread.Sleep(main.generalSettings.DelaySearches + a.Next(100));

                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and ranks every keyword in project order. main.inUse is raised
        /// for the whole run and lowered in worker_RunWorkerCompleted. Cancellation is checked
        /// after each keyword and ends the loop with e.Cancel set.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            main.inUse = true;

            for (int i = 0; i < main.project.Keywords.Count; i++)
            {
                // The first keyword starts at once; each later one waits DelaySearches plus 0 to
                // 99 ms first.
                if (i > 0)
                {
                    Random r = new Random();

                    System.Threading.Thread.Sleep(main.generalSettings.DelaySearches + r.Next(100));

                    // With Yahoo checked, each keyword after the first waits another 30000 to
                    // 49999 ms, since Next excludes its upper bound. Five keywords therefore add
                    // four such waits, about 2 to 3.3 minutes, on top of the normal delays.
                    if (yahooCHK.CheckState == CheckState.Checked)
                    {
                        int m = r.Next(30000, 50000);

                        string text = " Waiting for a few senconds to prevent Yahoo from blocking your IP.";

                        Invoke(new statusDelegate(writeStatus), (text), i);
                        System.Threading.Thread.Sleep(m);
                    }
                }

                string text2 = "Establishing Connection ...";

                if (main.proxySettings.UseBuiltInProxy || main.proxySettings.UserCustomHTTPProxy)
                {
                    text2 += " (using proxy - might be slower)";
                }

                Invoke(new statusDelegate(writeStatus), (text2), i);
                // The engines come from the project's Allow flags and phrase matching from the
                // hidden phraseCHK box.
                main.project.Keywords[i].getRanksToday(main.project.AllowYahoo, main.project.AllowGoogle, main.project.AllowBing, phraseCHK.Checked, main.project.Domain, main.proxySettings, main.generalSettings, main.project.GoogleCountry, main.project.YahooCountry, main.project.BingCountry);
                worker.ReportProgress(i + 1);

                text2 = "Finished keyword: " + main.project.Keywords[i].KeywordName;
                if (main.proxySettings.UseBuiltInProxy || main.proxySettings.UserCustomHTTPProxy)
                {
                    text2 += " (using proxy - might be slower)";
                }

                Invoke(new statusDelegate(writeStatus), (text2), i);
                Invoke(new refreshList(displayInformation));

                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
        }

        /// <summary>
        /// ProgressPercentage holds a count of finished keywords; the bar takes it as is and the
        /// label turns it into a percent. With 3 of 8 keywords done, (3 - 0) / (8 - 0) * 100 =
        /// 37.5, shown as "37%".
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            int currProgress = (int)(((double)(progressBar.Value - progressBar.Minimum) / (double)(progressBar.Maximum - progressBar.Minimum)) * 100);
            progressLBL.Text = currProgress.ToString() + "%";
        }
        /// <summary>
        /// Runs on the UI thread however the run ended, including after a stop, so the same
        /// finished message appears then too. It returns the start and stop buttons to their idle
        /// state and clears main.inUse.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            statusLBL.Text = "Status: Research finished.";
            statusPicture.Visible = false;

            startBTN.Enabled = true;
            BitmapRegion.CreateControlRegion(startBTN, RankChecker.Properties.Resources.start_btn);
            startBTN.Refresh();

            stopBTN.Enabled = false;
            BitmapRegion.CreateControlRegion(stopBTN, RankChecker.Properties.Resources.stop_btn_disabled);
            stopBTN.Refresh();

            main.inUse = false;
        }

        /// <summary>
        /// The hover image changes only while the button is enabled, so a disabled start or stop
        /// button keeps its disabled bitmap.
        /// </summary>
        private void startBTN_MouseEnter(object sender, EventArgs e)
        {
            if (startBTN.Enabled == true)
                BitmapRegion.CreateControlRegion(startBTN, RankChecker.Properties.Resources.start_btn_hover);
        }

        private void startBTN_MouseLeave(object sender, EventArgs e)
        {
            if (startBTN.Enabled == true)
                BitmapRegion.CreateControlRegion(startBTN, RankChecker.Properties.Resources.start_btn);
        }

        private void stopBTN_MouseEnter(object sender, EventArgs e)
        {
            if (stopBTN.Enabled == true)
                BitmapRegion.CreateControlRegion(stopBTN, RankChecker.Properties.Resources.stop_btn_hover);
        }

        private void stopBTN_MouseLeave(object sender, EventArgs e)
        {
            if (stopBTN.Enabled == true)
                BitmapRegion.CreateControlRegion(stopBTN, RankChecker.Properties.Resources.stop_btn);
        }

        /// <summary>
        /// Unlike start and stop, the edit, delete and export hover swaps do not check Enabled.
        /// </summary>
        private void editBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(editBTN, RankChecker.Properties.Resources.edit_hover);
        }

        private void editBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(editBTN, RankChecker.Properties.Resources.edit);
        }

        private void deleteBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(deleteBTN, RankChecker.Properties.Resources.delete_hover);
        }

        private void deleteBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(deleteBTN, RankChecker.Properties.Resources.delete);
        }

        private void exportBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(exportBTN, RankChecker.Properties.Resources.export_hover);
        }

        private void exportBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(exportBTN, RankChecker.Properties.Resources.export);
        }

        private void exportHistoryBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(exportHistoryBTN, RankChecker.Properties.Resources.exportHistory_hover);
        }

        private void exportHistoryBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(exportHistoryBTN, RankChecker.Properties.Resources.exportHistory);
        }

        /// <summary>
        /// The read-only text box acts as a button: any click opens the addKeywords dialog modally.
        /// The list is rebuilt afterwards, even if opening the dialog threw.
        /// </summary>
        private void addKeyword_TB_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                addKeywords add = new addKeywords(this.main);
                add.ShowDialog();
            }
            catch
            {
            }

            displayInformation();
        }

        public static void OpenWebsite(string url)
        {
            // The whole URL is passed as one quoted argument. Its own double quotes, such as those
            // added for phrase match, become %22 so they cannot end the argument early. As on the
            // welcome screen, a missing key or a command without quotes opens nothing.
            try
            {
                Process.Start(GetDefaultBrowserPath(), "\"" + url.Replace("\"", "%22") + "\"");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the default value of HKEY_CLASSES_ROOT\http\shell\open\command and returns the
        /// text between its first pair of double quotes. A value like "browser.exe" -- "%1" splits
        /// into "", browser.exe, " -- ", %1 and "", so element 1 is the executable path.
        /// </summary>
        private static string GetDefaultBrowserPath()
        {
            string key = @"http\shell\open\command";
            using (RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(key, false))
            {
                return ((string)registryKey.GetValue(null, null)).Split('"')[1];
            }
        }

        /// <summary>
        /// Read only by SetProgressBarText, to choose where the text goes.
        /// </summary>
        public enum ProgressBarTextLocation
        {
            Left, Centered
        }

        /// <summary>
        /// Lets worker threads run displayInformation on the UI thread through Invoke.
        /// </summary>
        private delegate void refreshList();

        /// <summary>
        /// Matches writeStatus, so the workers and stopBTN_Click can pass status text and a row
        /// index through Invoke.
        /// </summary>
        private delegate void statusDelegate(string currentKeyword, Int32 selectItem);

        /// <summary>
        /// Copies the names of selected rows, one per line; the other menu items act on checked
        /// rows instead. The clipboard is cleared first, so with nothing selected it ends up empty.
        /// </summary>
        private void copyKeywordToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();

            StringBuilder sb = new StringBuilder();

            if (treeListView.Items.Count > 0)
            {
                for (int i = 0; i < treeListView.Items.Count; i++)
                {
                    if (treeListView.Items[i].Selected == true)
                    {
                        sb.Append(treeListView.Items[i].Text);
                        sb.AppendLine();
                    }
                }
            }

            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                Clipboard.SetText(sb.ToString());
            }
        }

        /// <summary>
        /// Shows a hand cursor over the clickable columns. Columns are recognised by header text
        /// here, in treeListView_FormatCell and in treeListView_CellClick, so renaming a header
        /// turns off its behaviour.
        /// </summary>
        private void treeListView_CellOver(object sender, CellOverEventArgs e)
        {
            try
            {
                if (e.Column.Text.CompareTo("Graph") == 0 || e.Column.Text.CompareTo("Google") == 0 || e.Column.Text.CompareTo("Yahoo") == 0 || e.Column.Text.CompareTo("Bing") == 0)
                {
                    Cursor.Current = Cursors.Hand;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours numeric rank cells against the keyword's previous result: red when the position
        /// number grew, green when it shrank, and the default colour when it is equal or cannot be
        /// compared. Text ranks such as "-" fail TryParse and are left alone.
        /// </summary>
        private void treeListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Column.Text.CompareTo("Google") == 0 || e.Column.Text.CompareTo("Bing") == 0 || e.Column.Text.CompareTo("Yahoo") == 0)
            {
                try
                {
                    int checkInt = -1;

                    if (int.TryParse(e.SubItem.Text, out checkInt))
                    {
                        int better = isBetterThan(checkInt, e.Item.Text, e.Column.Text);
                        if (better == -1)
                        {
                            e.SubItem.ForeColor = Color.Red;
                        }
                        else if (better == 1)
                        {
                            e.SubItem.ForeColor = Color.Green;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Compares currentPosition with the rank stored for searchEngine in the second-newest
        /// result of a keyword that is named keyword and has more than two results. Lower numbers
        /// are better: previous 7 and current 4 give 1, previous 3 and current 9 give -1. The
        /// result is 0 when no such keyword has a numeric earlier rank for that engine.
        /// </summary>
        private int isBetterThan(int currentPosition, string keyword, string searchEngine)
        {
            if (main.project.Keywords.Count > 0)
            {
                foreach (Keyword a in main.project.Keywords)
                {
                    if (a.KeywordName.CompareTo(keyword) == 0 && a.Results.Count > 2)
                    {
                        int checkInt = -1;

                        if (searchEngine.CompareTo("Google") == 0 && int.TryParse(a.Results[a.Results.Count - 2].GoogleRank, out checkInt))
                        {
                            if (checkInt < currentPosition)
                            {
                                return -1;
                            }
                            else if (checkInt > currentPosition)
                            {
                                return 1;
                            }
                            else
                                return 0;
                        }
                        else if (searchEngine.CompareTo("Yahoo") == 0 && int.TryParse(a.Results[a.Results.Count - 2].YahooRank, out checkInt))
                        {
                            if (checkInt < currentPosition)
                            {
                                return -1;
                            }
                            else if (checkInt > currentPosition)
                            {
                                return 1;
                            }
                            else
                                return 0;
                        }
                        else if (searchEngine.CompareTo("Bing") == 0 && int.TryParse(a.Results[a.Results.Count - 2].BingRank, out checkInt))
                        {
                            if (checkInt < currentPosition)
                            {
                                return -1;
                            }
                            else if (checkInt > currentPosition)
                            {
                                return 1;
                            }
                            else
                                return 0;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the strings in first-seen order with repeats dropped; the dictionary only serves
        /// as a set of names already taken. For example, [a, b, a] gives [a, b]. The comparison is
        /// ordinal and case-sensitive, so "Shoes" and "shoes" both stay.
        /// </summary>
        private static List<string> removeDuplicates(List<string> inputList)
        {
            Dictionary<string, int> uniqueStore = new Dictionary<string, int>();
            List<string> finalList = new List<string>();

            foreach (string currValue in inputList)
            {
                if (!uniqueStore.ContainsKey(currValue))
                {
                    uniqueStore.Add(currValue, 0);
                    finalList.Add(currValue);
                }
            }

            return finalList;
        }

        /// <summary>
        /// Handles single clicks by column header. Graph opens the position graph in the lower
        /// panel, and an engine column opens that engine's results for the row's keyword. Any
        /// exception, such as a failed cast or number conversion, is swallowed and nothing opens.
        /// </summary>
        private void treeListView_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                int nrKeyword = -1;

                if (e.ClickCount == 1 && e.Column.Text.CompareTo("Graph") == 0)
                {
                    if (main.project.Keywords.Count > 0)
                    {
                        for (int i = 0; i < main.project.Keywords.Count; i++)
                        {
                            // Only the first keyword with the row's name is used.
                            if (main.project.Keywords[i].KeywordName.CompareTo(e.Item.Text) == 0)
                            {
                                nrKeyword = i;
                                break;
                            }
                        }
                    }

                    if (splitContainer.Panel2Collapsed == true)
                        splitContainer.Panel2Collapsed = false;

                    if (splitContainer.Panel2.Controls.Count > 0)
                    {
                        splitContainer.Panel2.Controls[0].Dispose();
                        splitContainer.Panel2.Controls.Clear();
                    }

                    if (nrKeyword != -1)
                        splitContainer.Panel2.Controls.Add(new Graphs(true, main, splitContainer, main.project.Keywords[nrKeyword]));
                    else
                    {
                        MessageBox.Show("Graph couldn't be generated. Keyowrd not found error.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    return;
                }


                if (e.ClickCount == 1 && e.Column.Text.CompareTo("Google") == 0)
                {
                    string packedKeyword = e.Item.Text;
                    packedKeyword = System.Web.HttpUtility.UrlEncode(packedKeyword);

                    string url = string.Empty;

                    if (phraseCHK.Checked)
                    {
                        // Unlike the context-menu item, this URL carries as_qdr=all and no country
                        // code.
                        url = "http://www.google.com/search?q=\"" + packedKeyword + "\"&num=" + main.generalSettings.SearchDepthAggressiveness.ToString() + "&btnG=Search&as_qdr=all";
                    }
                    else
                    {
                        url = "http://www.google.com/search?q=" + packedKeyword + "&num=" + main.generalSettings.SearchDepthAggressiveness.ToString() + "&btnG=Search&as_qdr=all";
                    }

                    OpenWebsite(url);
                    return;
                }

                if (e.ClickCount == 1 && e.Column.Text.CompareTo("Yahoo") == 0)
                {
                    string packedKeyword = e.Item.Text;
                    packedKeyword = System.Web.HttpUtility.UrlEncode(packedKeyword);

                    if (phraseCHK.Checked)
                    {
                        packedKeyword = '"' + packedKeyword + '"';
                    }

                    string url = "http://www.search.yahoo.com/search?p=" + packedKeyword + "&n=" + main.generalSettings.SearchDepthAggressiveness.ToString();

                    OpenWebsite(url);
                    return;
                }

                if (e.ClickCount == 1 && e.Column.Text.CompareTo("Bing") == 0)
                {
                    string packedKeyword = e.Item.Text;

                    int count = main.generalSettings.SearchDepthAggressiveness;
                    int first = 1;

                    // At a depth setting of exactly 100, the Bing request asks for 50 results per
                    // page. When the row's Bing rank is above 50, the page starting at result 51
                    // opens instead. Rank 73 gives count=50 and first=51, while "-" or 12 keeps
                    // first=1.
                    if (main.generalSettings.SearchDepthAggressiveness == 100)
                    {
                        count = 50;

                        if (((Result)e.Item.RowObject).BingRank != "-")
                        {
                            if (Convert.ToInt32(((Result)e.Item.RowObject).BingRank) > count)
                            {
                                first = count + 1;
                            }
                        }
                    }

                    packedKeyword = System.Web.HttpUtility.UrlEncode(packedKeyword);

                    if (phraseCHK.Checked)
                    {
                        packedKeyword = '"' + packedKeyword + '"';
                    }

                    string url = "http://www.bing.com/search?q=" + packedKeyword + "&go=&form=QBRE&count=" + count.ToString() + "&first=" + first.ToString();

                    OpenWebsite(url);
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checking Yahoo asks for confirmation unless the project already allows it, as it does
        /// when dashboard_Load copies a stored setting. Index 2 is the Yahoo column in designer
        /// order (Keyword, Google, Yahoo, Bing); width 70 shows it and width 0 hides it.
        /// </summary>
        private void yahooCHK_CheckedChanged(object sender, EventArgs e)
        {
            if (yahooCHK.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                if (this.main.project.AllowYahoo || DialogResult.Yes == MessageBox.Show("To prevent IP blocking from Yahoo, Caldeza will pause longer between queries. This can slow down your search. Are you sure you wish to continue?", "Notice", MessageBoxButtons.YesNo))
                {
                    treeListView.Columns[2].Width = 70;
                    this.main.project.AllowYahoo = true;
                }
                else
                {
                    // Unchecking here raises this handler again through the else branch, which
                    // hides the column; AllowYahoo ends up false either way.
                    yahooCHK.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    this.main.project.AllowYahoo = false;
                }
            }
            else
            {
                treeListView.Columns[2].Width = 0;
                this.main.project.AllowYahoo = false;
            }
        }

        /// <summary>
        /// Index 3 is the Bing rank column; the project flag follows the box.
        /// </summary>
        private void bingCHK_CheckedChanged(object sender, EventArgs e)
        {
            if (bingCHK.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                treeListView.Columns[3].Width = 70;
                this.main.project.AllowBing = true;
            }
            else
            {
                treeListView.Columns[3].Width = 0;
                this.main.project.AllowBing = false;
            }
        }

        /// <summary>
        /// Index 1 is the Google rank column; width 0 hides it without removing it.
        /// </summary>
        private void googleCHK_CheckedChanged(object sender, EventArgs e)
        {
            if (googleCHK.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                treeListView.Columns[1].Width = 70;
                this.main.project.AllowGoogle = true;
            }
            else
            {
                treeListView.Columns[1].Width = 0;
                this.main.project.AllowGoogle = false;
            }
        }

        /// <summary>
        /// Mirrors the box into main.project.AutoRun and into the current user's Run registry key.
        /// Checking writes a value that starts the program from Application.StartupPath with a
        /// silent argument; unchecking deletes that value. Registry failures, such as deleting a
        /// value that is absent, are swallowed.
        /// </summary>
        private void autoRunCHK_CheckedChanged(object sender, EventArgs e)
        {
            if (autoRunCHK.CheckState == CheckState.Checked)
            {
                main.project.AutoRun = true;

                try
                {
                    using (RegistryKey registry = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                    {
                        registry.SetValue("Caldeza", Application.StartupPath + "\\Caldeza.exe silent");
                    }
                }
                catch
                {
                }
            }
            else
            {
                main.project.AutoRun = false;

                try
                {
                    using (RegistryKey registry = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                    {
                        registry.DeleteValue("Caldeza");
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens changeCountry for the Google country and, on OK, takes the choice from
        /// main.countryList at main.lastCountryIndex and reloads the flag image by country code.
        /// Any other result leaves the project unchanged. The Yahoo and Bing handlers below work
        /// the same way.
        /// </summary>
        private void googleCountryFlagPIC_Click(object sender, EventArgs e)
        {
            changeCountry cC = new changeCountry(main, main.project.GoogleCountry);
            cC.ShowDialog();

            if (cC.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                main.project.GoogleCountry = main.countryList[main.lastCountryIndex];
                googleCountryFlagPIC.Image = (Bitmap)RankChecker.Properties.Resources.ResourceManager.GetObject("country_flag_" + main.project.GoogleCountry.Code.ToLower());
            }
        }

        private void yahooCountryFlagPIC_Click(object sender, EventArgs e)
        {
            changeCountry cC = new changeCountry(main, main.project.YahooCountry);
            cC.ShowDialog();

            if (cC.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                main.project.YahooCountry = main.countryList[main.lastCountryIndex];
                yahooCountryFlagPIC.Image = (Bitmap)RankChecker.Properties.Resources.ResourceManager.GetObject("country_flag_" + main.project.YahooCountry.Code.ToLower());
            }
        }

        private void bingCountryFlagPIC_Click(object sender, EventArgs e)
        {
            changeCountry cC = new changeCountry(main, main.project.BingCountry);
            cC.ShowDialog();

            if (cC.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                main.project.BingCountry = main.countryList[main.lastCountryIndex];
                bingCountryFlagPIC.Image = (Bitmap)RankChecker.Properties.Resources.ResourceManager.GetObject("country_flag_" + main.project.BingCountry.Code.ToLower());
            }
        }

        /// <summary>
        /// The standard designer disposal of the components container, which holds the context
        /// menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; several settings here are relied on elsewhere. The rank columns are
        /// added in the order Keyword, Google, Yahoo, Bing, which fixes the indices the check-box
        /// handlers use. Yahoo and Bing start at width 0 with only Google checked. Panel2 of the
        /// split container starts collapsed until a graph is shown. The phrase check box is hidden,
        /// and stop starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dashboard));
            this.splitContainer = new SplitContainer();
            this.autoRunCHK = new CheckBox();
            this.treeListView = new TreeListView();
            this.olvColumn1 = new OLVColumn();
            this.olvColumn2 = new OLVColumn();
            this.olvColumn3 = new OLVColumn();
            this.olvColumn4 = new OLVColumn();
            this.olvColumn5 = new OLVColumn();
            this.olvColumn6 = new OLVColumn();
            this.olvColumn8 = new OLVColumn();
            this.olvColumn7 = new OLVColumn();
            this.MenuStripListView = new ContextMenuStrip(this.components);
            this.visitGoogleToolStripMenuItem = new ToolStripMenuItem();
            this.visitYahooResultsToolStripMenuItem = new ToolStripMenuItem();
            this.visitBingResultsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.updateSelectedItemsToolStripMenu = new ToolStripMenuItem();
            this.copyKeywordToClipboardToolStripMenuItem = new ToolStripMenuItem();
            this.showBacklinksDataToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.generatePositionGraphToolStripMenuItem = new ToolStripMenuItem();
            this.generateLinksGraphToolStripMenuItem = new ToolStripMenuItem();
            this.optionsBottomPanel = new Panel();
            this.statusPicture = new PictureBox();
            this.statusLBL = new Label();
            this.exportHistoryBTN = new Button();
            this.exportBTN = new Button();
            this.deleteBTN = new Button();
            this.editBTN = new Button();
            this.selectAllBTN = new Button();
            this.labelDomain = new Label();
            this.progressPanel = new Panel();
            this.bingCountryFlagPIC = new PictureBox();
            this.yahooCountryFlagPIC = new PictureBox();
            this.googleCountryFlagPIC = new PictureBox();
            this.progressLBL = new Label();
            this.latestUpdateAgoLBL = new Label();
            this.latestUpdateLBL = new Label();
            this.phraseCHK = new CheckBox();
            this.bingCHK = new CheckBox();
            this.yahooCHK = new CheckBox();
            this.googleCHK = new CheckBox();
            this.label3 = new Label();
            this.progressBar = new ProgressBar();
            this.label2 = new Label();
            this.label1 = new Label();
            this.addKeyword_TB = new TextBox();
            this.domainLBL = new Label();
            this.pictureBox1 = new PictureBox();
            this.startBTN = new Button();
            this.stopBTN = new Button();
            this.panel1 = new Panel();
            this.bing = new ColumnHeader();
            this.google = new ColumnHeader();
            this.yahoo = new ColumnHeader();
            this.keywordHeader = new ColumnHeader();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListView)).BeginInit();
            this.MenuStripListView.SuspendLayout();
            this.optionsBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).BeginInit();
            this.progressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bingCountryFlagPIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yahooCountryFlagPIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.googleCountryFlagPIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.autoRunCHK);
            this.splitContainer.Panel1.Controls.Add(this.treeListView);
            this.splitContainer.Panel1.Controls.Add(this.optionsBottomPanel);
            this.splitContainer.Panel1.Controls.Add(this.labelDomain);
            this.splitContainer.Panel1.Controls.Add(this.progressPanel);
            this.splitContainer.Panel1.Controls.Add(this.addKeyword_TB);
            this.splitContainer.Panel1.Controls.Add(this.domainLBL);
            this.splitContainer.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer.Panel1.Controls.Add(this.startBTN);
            this.splitContainer.Panel1.Controls.Add(this.stopBTN);
            this.splitContainer.Panel2.BackColor = Color.White;
            this.splitContainer.Panel2.Controls.Add(this.panel1);
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.Size = new Size(884, 538);
            this.splitContainer.SplitterDistance = 377;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 0;
            // 
            // autoRunCHK
            // 
            this.autoRunCHK.AutoSize = true;
            this.autoRunCHK.Location = new Point(272, 54);
            this.autoRunCHK.Name = "autoRunCHK";
            this.autoRunCHK.Size = new Size(133, 17);
            this.autoRunCHK.TabIndex = 43;
            this.autoRunCHK.Text = "Auto Run (once a day)";
            this.autoRunCHK.UseVisualStyleBackColor = true;
            this.autoRunCHK.CheckedChanged += new EventHandler(this.autoRunCHK_CheckedChanged);
            // 
            // treeListView
            // 
            this.treeListView.AllColumns.Add(this.olvColumn1);
            this.treeListView.AllColumns.Add(this.olvColumn2);
            this.treeListView.AllColumns.Add(this.olvColumn3);
            this.treeListView.AllColumns.Add(this.olvColumn4);
            this.treeListView.AllColumns.Add(this.olvColumn5);
            this.treeListView.AllColumns.Add(this.olvColumn6);
            this.treeListView.AllColumns.Add(this.olvColumn8);
            this.treeListView.AllColumns.Add(this.olvColumn7);
            this.treeListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeListView.CheckBoxes = true;
            this.treeListView.Columns.AddRange(new ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5,
            this.olvColumn6,
            this.olvColumn8,
            this.olvColumn7});
            this.treeListView.ContextMenuStrip = this.MenuStripListView;
            this.treeListView.FullRowSelect = true;
            this.treeListView.GridLines = true;
            this.treeListView.Location = new Point(3, 95);
            this.treeListView.Name = "treeListView";
            this.treeListView.OwnerDraw = true;
            this.treeListView.ShowGroups = false;
            this.treeListView.ShowImagesOnSubItems = true;
            this.treeListView.Size = new Size(878, 412);
            this.treeListView.TabIndex = 42;
            this.treeListView.UseCellFormatEvents = true;
            this.treeListView.UseCompatibleStateImageBehavior = false;
            this.treeListView.View = View.Details;
            this.treeListView.VirtualMode = true;
            this.treeListView.CellOver += new EventHandler<CellOverEventArgs>(this.treeListView_CellOver);
            this.treeListView.FormatCell += new EventHandler<FormatCellEventArgs>(this.treeListView_FormatCell);
            this.treeListView.CellClick += new EventHandler<CellClickEventArgs>(this.treeListView_CellClick);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "KeywordName";
            this.olvColumn1.Text = "Keyword";
            this.olvColumn1.Width = 270;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "GoogleRank";
            this.olvColumn2.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColumn2.Text = "Google";
            this.olvColumn2.TextAlign = HorizontalAlignment.Center;
            this.olvColumn2.Width = 70;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "YahooRank";
            this.olvColumn3.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColumn3.Text = "Yahoo";
            this.olvColumn3.TextAlign = HorizontalAlignment.Center;
            this.olvColumn3.Width = 0;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "BingRank";
            this.olvColumn4.Text = "Bing";
            this.olvColumn4.Width = 0;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "DomainPage";
            this.olvColumn5.Text = "Ranking URL (Domain or Page)";
            this.olvColumn5.Width = 200;
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = "Backlinks";
            this.olvColumn6.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColumn6.Text = "Backlinks";
            this.olvColumn6.TextAlign = HorizontalAlignment.Center;
            this.olvColumn6.Width = 65;
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = "PageRank";
            this.olvColumn8.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColumn8.Text = "PageRank";
            this.olvColumn8.TextAlign = HorizontalAlignment.Center;
            this.olvColumn8.Width = 65;
            // 
            // olvColumn7
            // 
            this.olvColumn7.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColumn7.Text = "Graph";
            this.olvColumn7.TextAlign = HorizontalAlignment.Center;
            // 
            // MenuStripListView
            // 
            this.MenuStripListView.Items.AddRange(new ToolStripItem[] {
            this.visitGoogleToolStripMenuItem,
            this.visitYahooResultsToolStripMenuItem,
            this.visitBingResultsToolStripMenuItem,
            this.toolStripSeparator1,
            this.updateSelectedItemsToolStripMenu,
            this.copyKeywordToClipboardToolStripMenuItem,
            this.showBacklinksDataToolStripMenuItem,
            this.toolStripSeparator2,
            this.generatePositionGraphToolStripMenuItem,
            this.generateLinksGraphToolStripMenuItem});
            this.MenuStripListView.Name = "MenuStripListView";
            this.MenuStripListView.Size = new Size(226, 192);
            // 
            // visitGoogleToolStripMenuItem
            // 
            this.visitGoogleToolStripMenuItem.Image = ((Image)(resources.GetObject("visitGoogleToolStripMenuItem.Image")));
            this.visitGoogleToolStripMenuItem.Name = "visitGoogleToolStripMenuItem";
            this.visitGoogleToolStripMenuItem.Size = new Size(225, 22);
            this.visitGoogleToolStripMenuItem.Text = "Visit Google Results";
            this.visitGoogleToolStripMenuItem.Click += new EventHandler(this.visitGoogleToolStripMenuItem_Click);
            // 
            // visitYahooResultsToolStripMenuItem
            // 
            this.visitYahooResultsToolStripMenuItem.Image = ((Image)(resources.GetObject("visitYahooResultsToolStripMenuItem.Image")));
            this.visitYahooResultsToolStripMenuItem.Name = "visitYahooResultsToolStripMenuItem";
            this.visitYahooResultsToolStripMenuItem.Size = new Size(225, 22);
            this.visitYahooResultsToolStripMenuItem.Text = "Visit Yahoo Results";
            this.visitYahooResultsToolStripMenuItem.Click += new EventHandler(this.visitYahooResultsToolStripMenuItem_Click);
            // 
            // visitBingResultsToolStripMenuItem
            // 
            this.visitBingResultsToolStripMenuItem.Image = ((Image)(resources.GetObject("visitBingResultsToolStripMenuItem.Image")));
            this.visitBingResultsToolStripMenuItem.Name = "visitBingResultsToolStripMenuItem";
            this.visitBingResultsToolStripMenuItem.Size = new Size(225, 22);
            this.visitBingResultsToolStripMenuItem.Text = "Visit Bing Results";
            this.visitBingResultsToolStripMenuItem.Click += new EventHandler(this.visitBingResultsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(222, 6);
            // 
            // updateSelectedItemsToolStripMenu
            // 
            this.updateSelectedItemsToolStripMenu.Name = "updateSelectedItemsToolStripMenu";
            this.updateSelectedItemsToolStripMenu.Size = new Size(225, 22);
            this.updateSelectedItemsToolStripMenu.Text = "Update Checked Keywords";
            this.updateSelectedItemsToolStripMenu.Click += new EventHandler(this.updateSelectedItemsToolStripMenu_Click);
            // 
            // copyKeywordToClipboardToolStripMenuItem
            // 
            this.copyKeywordToClipboardToolStripMenuItem.Name = "copyKeywordToClipboardToolStripMenuItem";
            this.copyKeywordToClipboardToolStripMenuItem.Size = new Size(225, 22);
            this.copyKeywordToClipboardToolStripMenuItem.Text = "Copy Keywords to Clipboard";
            this.copyKeywordToClipboardToolStripMenuItem.Click += new EventHandler(this.copyKeywordToClipboardToolStripMenuItem_Click);
            // 
            // showBacklinksDataToolStripMenuItem
            // 
            this.showBacklinksDataToolStripMenuItem.Name = "showBacklinksDataToolStripMenuItem";
            this.showBacklinksDataToolStripMenuItem.Size = new Size(225, 22);
            this.showBacklinksDataToolStripMenuItem.Text = "Show Backlinks Data";
            this.showBacklinksDataToolStripMenuItem.Click += new EventHandler(this.showBacklinksDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(222, 6);
            // 
            // generatePositionGraphToolStripMenuItem
            // 
            this.generatePositionGraphToolStripMenuItem.Name = "generatePositionGraphToolStripMenuItem";
            this.generatePositionGraphToolStripMenuItem.Size = new Size(225, 22);
            this.generatePositionGraphToolStripMenuItem.Text = "Generate Position Graph";
            this.generatePositionGraphToolStripMenuItem.Click += new EventHandler(this.generatePositionGraphToolStripMenuItem_Click);
            // 
            // generateLinksGraphToolStripMenuItem
            // 
            this.generateLinksGraphToolStripMenuItem.Name = "generateLinksGraphToolStripMenuItem";
            this.generateLinksGraphToolStripMenuItem.Size = new Size(225, 22);
            this.generateLinksGraphToolStripMenuItem.Text = "Generate Links Graph";
            this.generateLinksGraphToolStripMenuItem.Click += new EventHandler(this.generateLinksGraphToolStripMenuItem_Click);
            // 
            // optionsBottomPanel
            // 
            this.optionsBottomPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.optionsBottomPanel.BackColor = Color.FromArgb(216, 226, 231);
            this.optionsBottomPanel.Controls.Add(this.statusPicture);
            this.optionsBottomPanel.Controls.Add(this.statusLBL);
            this.optionsBottomPanel.Controls.Add(this.exportHistoryBTN);
            this.optionsBottomPanel.Controls.Add(this.exportBTN);
            this.optionsBottomPanel.Controls.Add(this.deleteBTN);
            this.optionsBottomPanel.Controls.Add(this.editBTN);
            this.optionsBottomPanel.Controls.Add(this.selectAllBTN);
            this.optionsBottomPanel.Location = new Point(3, 506);
            this.optionsBottomPanel.Name = "optionsBottomPanel";
            this.optionsBottomPanel.Size = new Size(878, 30);
            this.optionsBottomPanel.TabIndex = 39;
            // 
            // statusPicture
            // 
            this.statusPicture.Image = RankChecker.Properties.Resources.loading;
            this.statusPicture.Location = new Point(422, 8);
            this.statusPicture.Name = "statusPicture";
            this.statusPicture.Size = new Size(16, 16);
            this.statusPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            this.statusPicture.TabIndex = 6;
            this.statusPicture.TabStop = false;
            this.statusPicture.Visible = false;
            // 
            // statusLBL
            // 
            this.statusLBL.AutoSize = true;
            this.statusLBL.Location = new Point(443, 9);
            this.statusLBL.Name = "statusLBL";
            this.statusLBL.Size = new Size(0, 13);
            this.statusLBL.TabIndex = 5;
            // 
            // exportHistoryBTN
            // 
            this.exportHistoryBTN.FlatAppearance.BorderSize = 0;
            this.exportHistoryBTN.FlatStyle = FlatStyle.Flat;
            this.exportHistoryBTN.Location = new Point(291, 3);
            this.exportHistoryBTN.Name = "exportHistoryBTN";
            this.exportHistoryBTN.Size = new Size(110, 23);
            this.exportHistoryBTN.TabIndex = 4;
            this.exportHistoryBTN.UseVisualStyleBackColor = true;
            this.exportHistoryBTN.MouseLeave += new EventHandler(this.exportHistoryBTN_MouseLeave);
            this.exportHistoryBTN.Click += new EventHandler(this.exportHistoryBTN_Click);
            this.exportHistoryBTN.MouseEnter += new EventHandler(this.exportHistoryBTN_MouseEnter);
            // 
            // exportBTN
            // 
            this.exportBTN.FlatAppearance.BorderSize = 0;
            this.exportBTN.FlatStyle = FlatStyle.Flat;
            this.exportBTN.Location = new Point(219, 3);
            this.exportBTN.Name = "exportBTN";
            this.exportBTN.Size = new Size(66, 23);
            this.exportBTN.TabIndex = 3;
            this.exportBTN.UseVisualStyleBackColor = true;
            this.exportBTN.MouseLeave += new EventHandler(this.exportBTN_MouseLeave);
            this.exportBTN.Click += new EventHandler(this.exportBTN_Click);
            this.exportBTN.MouseEnter += new EventHandler(this.exportBTN_MouseEnter);
            // 
            // deleteBTN
            // 
            this.deleteBTN.FlatAppearance.BorderSize = 0;
            this.deleteBTN.FlatStyle = FlatStyle.Flat;
            this.deleteBTN.Location = new Point(147, 3);
            this.deleteBTN.Name = "deleteBTN";
            this.deleteBTN.Size = new Size(66, 23);
            this.deleteBTN.TabIndex = 2;
            this.deleteBTN.UseVisualStyleBackColor = true;
            this.deleteBTN.MouseLeave += new EventHandler(this.deleteBTN_MouseLeave);
            this.deleteBTN.Click += new EventHandler(this.deleteBTN_Click);
            this.deleteBTN.MouseEnter += new EventHandler(this.deleteBTN_MouseEnter);
            // 
            // editBTN
            // 
            this.editBTN.FlatAppearance.BorderSize = 0;
            this.editBTN.FlatStyle = FlatStyle.Flat;
            this.editBTN.Location = new Point(90, 3);
            this.editBTN.Name = "editBTN";
            this.editBTN.Size = new Size(51, 23);
            this.editBTN.TabIndex = 1;
            this.editBTN.UseVisualStyleBackColor = true;
            this.editBTN.MouseLeave += new EventHandler(this.editBTN_MouseLeave);
            this.editBTN.Click += new EventHandler(this.editBTN_Click);
            this.editBTN.MouseEnter += new EventHandler(this.editBTN_MouseEnter);
            // 
            // selectAllBTN
            // 
            this.selectAllBTN.FlatAppearance.BorderSize = 0;
            this.selectAllBTN.FlatStyle = FlatStyle.Flat;
            this.selectAllBTN.Location = new Point(4, 3);
            this.selectAllBTN.Name = "selectAllBTN";
            this.selectAllBTN.Size = new Size(80, 24);
            this.selectAllBTN.TabIndex = 0;
            this.selectAllBTN.UseVisualStyleBackColor = true;
            this.selectAllBTN.MouseLeave += new EventHandler(this.selectAllBTN_MouseLeave);
            this.selectAllBTN.Click += new EventHandler(this.selectAllBTN_Click);
            this.selectAllBTN.MouseEnter += new EventHandler(this.selectAllBTN_MouseEnter);
            // 
            // labelDomain
            // 
            this.labelDomain.AutoSize = true;
            this.labelDomain.Font = new Font("Arial", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.labelDomain.Location = new Point(3, 69);
            this.labelDomain.Name = "labelDomain";
            this.labelDomain.Size = new Size(74, 19);
            this.labelDomain.TabIndex = 34;
            this.labelDomain.Text = "Domain:";
            // 
            // progressPanel
            // 
            this.progressPanel.BackgroundImage = RankChecker.Properties.Resources.options_right_BG;
            this.progressPanel.Controls.Add(this.bingCountryFlagPIC);
            this.progressPanel.Controls.Add(this.yahooCountryFlagPIC);
            this.progressPanel.Controls.Add(this.googleCountryFlagPIC);
            this.progressPanel.Controls.Add(this.progressLBL);
            this.progressPanel.Controls.Add(this.latestUpdateAgoLBL);
            this.progressPanel.Controls.Add(this.latestUpdateLBL);
            this.progressPanel.Controls.Add(this.phraseCHK);
            this.progressPanel.Controls.Add(this.bingCHK);
            this.progressPanel.Controls.Add(this.yahooCHK);
            this.progressPanel.Controls.Add(this.googleCHK);
            this.progressPanel.Controls.Add(this.label3);
            this.progressPanel.Controls.Add(this.progressBar);
            this.progressPanel.Controls.Add(this.label2);
            this.progressPanel.Controls.Add(this.label1);
            this.progressPanel.Location = new Point(486, 3);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new Size(395, 84);
            this.progressPanel.TabIndex = 37;
            // 
            // bingCountryFlagPIC
            // 
            this.bingCountryFlagPIC.BackColor = Color.Transparent;
            this.bingCountryFlagPIC.Cursor = Cursors.Hand;
            this.bingCountryFlagPIC.Image = RankChecker.Properties.Resources.country_flag_us;
            this.bingCountryFlagPIC.Location = new Point(296, 38);
            this.bingCountryFlagPIC.Name = "bingCountryFlagPIC";
            this.bingCountryFlagPIC.Size = new Size(16, 11);
            this.bingCountryFlagPIC.TabIndex = 24;
            this.bingCountryFlagPIC.TabStop = false;
            this.bingCountryFlagPIC.Click += new EventHandler(this.bingCountryFlagPIC_Click);
            // 
            // yahooCountryFlagPIC
            // 
            this.yahooCountryFlagPIC.BackColor = Color.Transparent;
            this.yahooCountryFlagPIC.Cursor = Cursors.Hand;
            this.yahooCountryFlagPIC.Image = RankChecker.Properties.Resources.country_flag_us;
            this.yahooCountryFlagPIC.Location = new Point(226, 38);
            this.yahooCountryFlagPIC.Name = "yahooCountryFlagPIC";
            this.yahooCountryFlagPIC.Size = new Size(16, 11);
            this.yahooCountryFlagPIC.TabIndex = 23;
            this.yahooCountryFlagPIC.TabStop = false;
            this.yahooCountryFlagPIC.Click += new EventHandler(this.yahooCountryFlagPIC_Click);
            // 
            // googleCountryFlagPIC
            // 
            this.googleCountryFlagPIC.BackColor = Color.Transparent;
            this.googleCountryFlagPIC.Cursor = Cursors.Hand;
            this.googleCountryFlagPIC.Image = RankChecker.Properties.Resources.country_flag_us;
            this.googleCountryFlagPIC.Location = new Point(146, 38);
            this.googleCountryFlagPIC.Name = "googleCountryFlagPIC";
            this.googleCountryFlagPIC.Size = new Size(16, 11);
            this.googleCountryFlagPIC.TabIndex = 22;
            this.googleCountryFlagPIC.TabStop = false;
            this.googleCountryFlagPIC.Click += new EventHandler(this.googleCountryFlagPIC_Click);
            // 
            // progressLBL
            // 
            this.progressLBL.AutoSize = true;
            this.progressLBL.BackColor = Color.White;
            this.progressLBL.Location = new Point(209, 13);
            this.progressLBL.Name = "progressLBL";
            this.progressLBL.Size = new Size(0, 13);
            this.progressLBL.TabIndex = 21;
            // 
            // latestUpdateAgoLBL
            // 
            this.latestUpdateAgoLBL.AutoSize = true;
            this.latestUpdateAgoLBL.BackColor = Color.Transparent;
            this.latestUpdateAgoLBL.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.latestUpdateAgoLBL.ForeColor = Color.FromArgb(0, 62, 221);
            this.latestUpdateAgoLBL.Location = new Point(186, 59);
            this.latestUpdateAgoLBL.Name = "latestUpdateAgoLBL";
            this.latestUpdateAgoLBL.Size = new Size(0, 13);
            this.latestUpdateAgoLBL.TabIndex = 20;
            // 
            // latestUpdateLBL
            // 
            this.latestUpdateLBL.AutoSize = true;
            this.latestUpdateLBL.BackColor = Color.Transparent;
            this.latestUpdateLBL.ForeColor = Color.FromArgb(0, 62, 221);
            this.latestUpdateLBL.Location = new Point(98, 59);
            this.latestUpdateLBL.Name = "latestUpdateLBL";
            this.latestUpdateLBL.Size = new Size(34, 13);
            this.latestUpdateLBL.TabIndex = 19;
            this.latestUpdateLBL.Text = "never";
            // 
            // phraseCHK
            // 
            this.phraseCHK.AutoSize = true;
            this.phraseCHK.BackColor = Color.Transparent;
            this.phraseCHK.Location = new Point(257, 55);
            this.phraseCHK.Name = "phraseCHK";
            this.phraseCHK.Size = new Size(133, 17);
            this.phraseCHK.TabIndex = 18;
            this.phraseCHK.Text = "Phrase Match (hidden)";
            this.phraseCHK.UseVisualStyleBackColor = false;
            this.phraseCHK.Visible = false;
            // 
            // bingCHK
            // 
            this.bingCHK.AutoSize = true;
            this.bingCHK.BackColor = Color.Transparent;
            this.bingCHK.Location = new Point(253, 35);
            this.bingCHK.Name = "bingCHK";
            this.bingCHK.Size = new Size(47, 17);
            this.bingCHK.TabIndex = 17;
            this.bingCHK.Text = "Bing";
            this.bingCHK.UseVisualStyleBackColor = false;
            this.bingCHK.CheckedChanged += new EventHandler(this.bingCHK_CheckedChanged);
            // 
            // yahooCHK
            // 
            this.yahooCHK.AutoSize = true;
            this.yahooCHK.BackColor = Color.Transparent;
            this.yahooCHK.Location = new Point(173, 35);
            this.yahooCHK.Name = "yahooCHK";
            this.yahooCHK.Size = new Size(57, 17);
            this.yahooCHK.TabIndex = 16;
            this.yahooCHK.Text = "Yahoo";
            this.yahooCHK.UseVisualStyleBackColor = false;
            this.yahooCHK.CheckedChanged += new EventHandler(this.yahooCHK_CheckedChanged);
            // 
            // googleCHK
            // 
            this.googleCHK.AutoSize = true;
            this.googleCHK.BackColor = Color.Transparent;
            this.googleCHK.Checked = true;
            this.googleCHK.CheckState = CheckState.Checked;
            this.googleCHK.Location = new Point(90, 35);
            this.googleCHK.Name = "googleCHK";
            this.googleCHK.Size = new Size(60, 17);
            this.googleCHK.TabIndex = 15;
            this.googleCHK.Text = "Google";
            this.googleCHK.UseVisualStyleBackColor = false;
            this.googleCHK.CheckedChanged += new EventHandler(this.googleCHK_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(4, 36);
            this.label3.Name = "label3";
            this.label3.Size = new Size(85, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Search Engines:";
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(61, 9);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(326, 20);
            this.progressBar.Step = 1;
            this.progressBar.Style = ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(5, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Progress:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(5, 59);
            this.label1.Name = "label1";
            this.label1.Size = new Size(96, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Latest Full Update:";
            // 
            // addKeyword_TB
            // 
            this.addKeyword_TB.BackColor = Color.White;
            this.addKeyword_TB.BorderStyle = BorderStyle.None;
            this.addKeyword_TB.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.addKeyword_TB.ForeColor = Color.FromArgb(136, 136, 136);
            this.addKeyword_TB.Location = new Point(17, 21);
            this.addKeyword_TB.Multiline = true;
            this.addKeyword_TB.Name = "addKeyword_TB";
            this.addKeyword_TB.ReadOnly = true;
            this.addKeyword_TB.Size = new Size(236, 18);
            this.addKeyword_TB.TabIndex = 36;
            this.addKeyword_TB.Text = "Add your keyword(s) to list...";
            this.addKeyword_TB.MouseClick += new MouseEventHandler(this.addKeyword_TB_MouseClick);
            // 
            // domainLBL
            // 
            this.domainLBL.AutoSize = true;
            this.domainLBL.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.domainLBL.Location = new Point(78, 69);
            this.domainLBL.Name = "domainLBL";
            this.domainLBL.Size = new Size(0, 18);
            this.domainLBL.TabIndex = 35;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = RankChecker.Properties.Resources.addKeywords_BG;
            this.pictureBox1.Location = new Point(3, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(261, 42);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // startBTN
            // 
            this.startBTN.BackColor = Color.Transparent;
            this.startBTN.FlatAppearance.BorderSize = 0;
            this.startBTN.FlatStyle = FlatStyle.Flat;
            this.startBTN.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.startBTN.ForeColor = Color.White;
            this.startBTN.Location = new Point(272, 6);
            this.startBTN.Name = "startBTN";
            this.startBTN.Size = new Size(90, 42);
            this.startBTN.TabIndex = 32;
            this.startBTN.UseVisualStyleBackColor = false;
            this.startBTN.MouseLeave += new EventHandler(this.startBTN_MouseLeave);
            this.startBTN.Click += new EventHandler(this.startBTN_Click);
            this.startBTN.MouseEnter += new EventHandler(this.startBTN_MouseEnter);
            // 
            // stopBTN
            // 
            this.stopBTN.BackColor = Color.Transparent;
            this.stopBTN.Enabled = false;
            this.stopBTN.FlatAppearance.BorderSize = 0;
            this.stopBTN.FlatStyle = FlatStyle.Flat;
            this.stopBTN.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.stopBTN.ForeColor = Color.White;
            this.stopBTN.Location = new Point(372, 6);
            this.stopBTN.Name = "stopBTN";
            this.stopBTN.Size = new Size(90, 42);
            this.stopBTN.TabIndex = 40;
            this.stopBTN.UseVisualStyleBackColor = false;
            this.stopBTN.MouseLeave += new EventHandler(this.stopBTN_MouseLeave);
            this.stopBTN.Click += new EventHandler(this.stopBTN_Click);
            this.stopBTN.MouseEnter += new EventHandler(this.stopBTN_MouseEnter);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(150, 46);
            this.panel1.TabIndex = 0;
            // 
            // bing
            // 
            this.bing.Text = "Bing";
            this.bing.TextAlign = HorizontalAlignment.Center;
            this.bing.Width = 70;
            // 
            // google
            // 
            this.google.Text = "Google";
            this.google.TextAlign = HorizontalAlignment.Center;
            this.google.Width = 70;
            // 
            // yahoo
            // 
            this.yahoo.Text = "Yahoo";
            this.yahoo.TextAlign = HorizontalAlignment.Center;
            this.yahoo.Width = 70;
            // 
            // keywordHeader
            // 
            this.keywordHeader.Text = "Keyword";
            this.keywordHeader.Width = 200;
            // 
            // dashboard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.splitContainer);
            this.Name = "dashboard";
            this.Size = new Size(884, 538);
            this.Load += new EventHandler(this.dashboard_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListView)).EndInit();
            this.MenuStripListView.ResumeLayout(false);
            this.optionsBottomPanel.ResumeLayout(false);
            this.optionsBottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).EndInit();
            this.progressPanel.ResumeLayout(false);
            this.progressPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bingCountryFlagPIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yahooCountryFlagPIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.googleCountryFlagPIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
