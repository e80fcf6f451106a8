/*
 * General settings page hosted in the preferences window. displaySettings fills its inputs from
 * main.generalSettings and main.countryList, and save writes them back. The three country combo
 * boxes are owner-drawn with a flag per country and list the countries in countryList order, so a
 * combo index is also a countryList index. A country choice goes into the shared settings as soon
 * as the selection changes. Search depth, delay and the PageRank flag are written only when save
 * runs, which then serializes the settings through Serializer.
 */
namespace RankChecker.Settings
{
    using RankChecker;
    using RankChecker.Serial;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class generalSettingsControl : UserControl
    {
        private ComboBox aggresiveCB;
        private ComboBox bingCountryCB;
        private CheckBox checkPRCHK;
        private IContainer components;
        private TextBox delayTB;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ComboBox googleCountryCB;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private MainForm main;
        private Label regToLBL;
        private ComboBox yahooCountryCB;

        public generalSettingsControl(MainForm m)
        {
            this.InitializeComponent();
            this.main = m;
            // With owner draw, CB_DrawItem paints every item. This is set after
            // InitializeComponent and before displaySettings fills the lists.
            this.googleCountryCB.DrawMode = DrawMode.OwnerDrawFixed;
            this.yahooCountryCB.DrawMode = DrawMode.OwnerDrawFixed;
            this.bingCountryCB.DrawMode = DrawMode.OwnerDrawFixed;
            this.displaySettings();
        }

        private void bingCountryCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            // The index maps straight into countryList because displaySettings adds the names in
            // list order. This handler also runs while displaySettings sets SelectedIndex, and
            // then it stores the countryList entry whose name matched.
            this.main.generalSettings.BingCountry = this.main.countryList[box.SelectedIndex];
        }

        private void CB_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            e.DrawBackground();
            // The index is negative when there is no item to draw, and in that case only the
            // background is painted.
            if (e.Index < 0)
            {
                return;
            }
            // The flag resource name is "country_flag_" plus the lowercased country code, so code
            // "DE" gives country_flag_de. Any exception from the lookup or the drawing, such as
            // for a missing resource, is swallowed so the country name is still drawn.
            try
            {
                using (Bitmap flag = (Bitmap)Properties.Resources.ResourceManager.GetObject("country_flag_" + this.main.countryList[e.Index].Code.ToLower()))
                {
                    e.Graphics.DrawImage(flag, (float)(e.Bounds.Left + 2), (float)(e.Bounds.Top + 2));
                }
            }
            catch
            {
            }
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                // The text starts 20 pixels in, leaving room for the flag drawn 2 pixels from the
                // left edge.
                e.Graphics.DrawString(box.Items[e.Index].ToString(), e.Font, brush, e.Bounds.Left + 20, e.Bounds.Top);
            }
        }

        public void displaySettings()
        {
            try
            {
                // The stored depth is compared as text against the items "10", "20", "50" and
                // "100". A value such as 30 matches none and leaves the box with no selection.
                for (int i = 0; i < this.aggresiveCB.Items.Count; i++)
                {
                    if (this.aggresiveCB.Items[i].ToString().CompareTo(this.main.generalSettings.SearchDepthAggressiveness.ToString()) == 0)
                    {
                        this.aggresiveCB.SelectedIndex = i;
                    }
                }
                this.delayTB.Text = this.main.generalSettings.DelaySearches.ToString();
                this.checkPRCHK.Checked = this.main.generalSettings.CheckPR;
                this.regToLBL.Text = this.main.generalSettings.RegTo;
                // Each country loop fills its box and selects the entry whose Name equals the
                // stored country's Name. Setting SelectedIndex raises that box's change handler.
                for (int j = 0; j < this.main.countryList.Count; j++)
                {
                    this.googleCountryCB.Items.Add(this.main.countryList[j].Name);
                    if (this.main.countryList[j].Name == this.main.generalSettings.GoogleCountry.Name)
                    {
                        this.googleCountryCB.SelectedIndex = j;
                    }
                }
                for (int k = 0; k < this.main.countryList.Count; k++)
                {
                    this.yahooCountryCB.Items.Add(this.main.countryList[k].Name);
                    if (this.main.countryList[k].Name == this.main.generalSettings.YahooCountry.Name)
                    {
                        this.yahooCountryCB.SelectedIndex = k;
                    }
                }
                for (int m = 0; m < this.main.countryList.Count; m++)
                {
                    this.bingCountryCB.Items.Add(this.main.countryList[m].Name);
                    if (this.main.countryList[m].Name == this.main.generalSettings.BingCountry.Name)
                    {
                        this.bingCountryCB.SelectedIndex = m;
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure, such as a null stored country, is shown with its stack trace, and
                // the inputs after the failing step stay unfilled.
                MessageBox.Show(exception.Message + Environment.NewLine + exception.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void googleCountryCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            this.main.generalSettings.GoogleCountry = this.main.countryList[box.SelectedIndex];
        }

        private void InitializeComponent()
        {
            this.regToLBL = new Label();
            this.label2 = new Label();
            this.aggresiveCB = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.delayTB = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.checkPRCHK = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.bingCountryCB = new ComboBox();
            this.label8 = new Label();
            this.yahooCountryCB = new ComboBox();
            this.label7 = new Label();
            this.googleCountryCB = new ComboBox();
            this.label6 = new Label();
            this.label1 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.regToLBL.AutoSize = true;
            this.regToLBL.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.regToLBL.Location = new Point(6, 16);
            this.regToLBL.Name = "regToLBL";
            this.regToLBL.Size = new Size(0, 13);
            this.regToLBL.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 62);
            this.label2.Name = "label2";
            this.label2.Size = new Size(153, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Search Depth Aggressiveness:";
            this.aggresiveCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.aggresiveCB.FormattingEnabled = true;
            this.aggresiveCB.Items.AddRange(new object[] { "10", "20", "50", "100" });
            this.aggresiveCB.Location = new Point(169, 59);
            this.aggresiveCB.Name = "aggresiveCB";
            this.aggresiveCB.Size = new Size(64, 21);
            this.aggresiveCB.TabIndex = 2;
            this.groupBox1.Controls.Add(this.regToLBL);
            this.groupBox1.Location = new Point(13, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(344, 37);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Software registered to:";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 117);
            this.label3.Name = "label3";
            this.label3.Size = new Size(127, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Delay between seraches:";
            this.delayTB.Location = new Point(140, 114);
            this.delayTB.Name = "delayTB";
            this.delayTB.Size = new Size(32, 20);
            this.delayTB.TabIndex = 5;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(178, 117);
            this.label4.Name = "label4";
            this.label4.Size = new Size(113, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "miliseconds. (min. 500)";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Italic, GraphicsUnit.Point, 238);
            this.label5.Location = new Point(178, 136);
            this.label5.Name = "label5";
            this.label5.Size = new Size(144, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "1000 miliseconds = 1 second";
            this.checkPRCHK.AutoSize = true;
            this.checkPRCHK.Location = new Point(13, 169);
            this.checkPRCHK.Name = "checkPRCHK";
            this.checkPRCHK.Size = new Size(146, 17);
            this.checkPRCHK.TabIndex = 8;
            this.checkPRCHK.Text = "Enable PageRank check";
            this.checkPRCHK.UseVisualStyleBackColor = true;
            this.groupBox2.Controls.Add(this.bingCountryCB);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.yahooCountryCB);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.googleCountryCB);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new Point(13, 208);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(343, 129);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Default Country Settings:";
            this.bingCountryCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bingCountryCB.FormattingEnabled = true;
            this.bingCountryCB.Location = new Point(99, 101);
            this.bingCountryCB.Name = "bingCountryCB";
            this.bingCountryCB.Size = new Size(176, 21);
            this.bingCountryCB.TabIndex = 6;
            this.bingCountryCB.DrawItem += new DrawItemEventHandler(this.CB_DrawItem);
            this.bingCountryCB.SelectedIndexChanged += new EventHandler(this.bingCountryCB_SelectedIndexChanged);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(9, 104);
            this.label8.Name = "label8";
            this.label8.Size = new Size(70, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Bing Country:";
            this.yahooCountryCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.yahooCountryCB.FormattingEnabled = true;
            this.yahooCountryCB.Location = new Point(99, 74);
            this.yahooCountryCB.Name = "yahooCountryCB";
            this.yahooCountryCB.Size = new Size(176, 21);
            this.yahooCountryCB.TabIndex = 4;
            this.yahooCountryCB.DrawItem += new DrawItemEventHandler(this.CB_DrawItem);
            this.yahooCountryCB.SelectedIndexChanged += new EventHandler(this.yahooCountryCB_SelectedIndexChanged);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(9, 77);
            this.label7.Name = "label7";
            this.label7.Size = new Size(80, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Yahoo Country:";
            this.googleCountryCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.googleCountryCB.FormattingEnabled = true;
            this.googleCountryCB.Location = new Point(99, 47);
            this.googleCountryCB.Name = "googleCountryCB";
            this.googleCountryCB.Size = new Size(176, 21);
            this.googleCountryCB.TabIndex = 2;
            this.googleCountryCB.DrawItem += new DrawItemEventHandler(this.CB_DrawItem);
            this.googleCountryCB.SelectedIndexChanged += new EventHandler(this.googleCountryCB_SelectedIndexChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(9, 50);
            this.label6.Name = "label6";
            this.label6.Size = new Size(83, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Google Country:";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(269, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "(these settings will be used when creating new projects)";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(216, 226, 231);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.checkPRCHK);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.delayTB);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.aggresiveCB);
            base.Controls.Add(this.label2);
            base.Name = "generalSettingsControl";
            base.Size = new Size(372, 428);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void save()
        {
            try
            {
                // This parses the selected item's text. With no selection the text is empty, so
                // Parse throws and the catch reports it before any setting below is written or
                // serialized.
                this.main.generalSettings.SearchDepthAggressiveness = int.Parse(this.aggresiveCB.Text);
                this.main.generalSettings.CheckPR = this.checkPRCHK.Checked;
                int result = this.main.generalSettings.DelaySearches;
                // A delay under 500 is raised to 500, so "200" is stored as 500. Text that is not
                // a number keeps the stored delay and only shows a warning, while the other fields
                // are still saved.
                if (int.TryParse(this.delayTB.Text, out result))
                {
                    if (result < 500)
                    {
                        result = 500;
                    }
                    this.main.generalSettings.DelaySearches = result;
                }
                else
                {
                    result = this.main.generalSettings.DelaySearches;
                    MessageBox.Show("Delay must be a valid number!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                // The settings are serialized with the flag arguments false, false, true, which
                // Serializer interprets.
                new Serializer(this.main).doSerialization(false, false, true);
                // The box is updated to show the delay actually stored, whether it was clamped or
                // left unchanged.
                this.delayTB.Text = result.ToString();
                MessageBox.Show("Changes have been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void yahooCountryCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            // Like the other country handlers, this writes the chosen countryList entry straight
            // into the shared settings without waiting for save.
            this.main.generalSettings.YahooCountry = this.main.countryList[box.SelectedIndex];
        }
    }
}
