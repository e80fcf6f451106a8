/*
 * Borderless preferences window with two tabs, general and proxy, that share one content panel
 * holding a single settings control at a time. The ShowGeneral flag records which tab is active.
 * The constructor and the tab click handlers set it, swap the control in panelContent, then call
 * paintButtons so the tab bitmaps match. Save asks the control currently in the panel to save
 * itself and closes with OK. Cancel and the close button close with Cancel and do not call save.
 * Both settings controls get the same MainForm, through which they read and write the program's
 * settings.
 */
namespace RankChecker.Settings
{
    using RankChecker;
    using RankChecker.Misc;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Preference : Form
    {
        private IContainer components;
        private Button cancelBTN;
        private Button closeBTN;
        private Button generalSettingsBTN;
        private Panel panelContent;
        private Button proxySettingsBTN;
        private Button saveBTN;
        /// <summary>
        /// True while the general tab is shown, false for proxy. It decides which control save
        /// looks for and which tab gets the selected bitmap, so it must change together with the
        /// panel contents.
        /// </summary>
        private bool ShowGeneral = false;

        public Preference(MainForm m, bool showGeneralTab)
        {
            this.InitializeComponent();
            this.main = m;
            this.ShowGeneral = showGeneralTab;
            // The panel gets exactly one child here, and later code always treats Controls[0] as
            // the active settings control.
            if (showGeneralTab)
            {
                this.panelContent.Controls.Add(new generalSettingsControl(this.main));
            }
            else
            {
                this.panelContent.Controls.Add(new proxySettingsControl(this.main));
            }
            this.paintButtons();
        }

        private void cancelBTN_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog. The close
            // button's Click event is also wired to this handler.
            base.DialogResult = DialogResult.Cancel;
        }

        private void cancelBTN_MouseEnter(object sender, EventArgs e)
        {
            // Hover and leave handlers swap between the normal and hover bitmaps through
            // BitmapRegion.
            BitmapRegion.CreateControlRegion(this.cancelBTN, Properties.Resources.button_start_cancel_hover);
        }

        private void cancelBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.cancelBTN, Properties.Resources.button_start_cancel);
        }

        private void closeBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.closeBTN, Properties.Resources.close_hover_24x24);
        }

        private void closeBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.closeBTN, Properties.Resources.close_24x24);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void generalSettingsBTN_Click(object sender, EventArgs e)
        {
            this.ShowGeneral = true;
            if (this.panelContent.Controls.Count > 0)
            {
                // Clear on its own does not dispose removed controls, so the old page is disposed
                // first. Because each tab click builds a new page, unsaved text and checkbox edits
                // on the page being left are lost.
                this.panelContent.Controls[0].Dispose();
            }
            this.panelContent.Controls.Clear();
            this.panelContent.Controls.Add(new generalSettingsControl(this.main));
            this.paintButtons();
        }

        private void generalSettingsBTN_MouseEnter(object sender, EventArgs e)
        {
            // Only the unselected tab reacts to hover, so the selected tab keeps its bitmap.
            if (!this.ShowGeneral)
            {
                BitmapRegion.CreateControlRegion(this.generalSettingsBTN, Properties.Resources.preference_tab);
            }
        }

        private void generalSettingsBTN_MouseLeave(object sender, EventArgs e)
        {
            if (!this.ShowGeneral)
            {
                BitmapRegion.CreateControlRegion(this.generalSettingsBTN, Properties.Resources.preference_tab_unselected);
            }
        }

        private void InitializeComponent()
        {
            this.cancelBTN = new Button();
            this.saveBTN = new Button();
            this.generalSettingsBTN = new Button();
            this.proxySettingsBTN = new Button();
            this.closeBTN = new Button();
            this.panelContent = new Panel();
            base.SuspendLayout();
            this.cancelBTN.BackColor = Color.Transparent;
            this.cancelBTN.FlatAppearance.BorderSize = 0;
            this.cancelBTN.FlatStyle = FlatStyle.Flat;
            this.cancelBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.cancelBTN.Location = new Point(287, 513);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new Size(97, 45);
            this.cancelBTN.TabIndex = 10;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = false;
            this.cancelBTN.MouseLeave += new EventHandler(this.cancelBTN_MouseLeave);
            this.cancelBTN.Click += new EventHandler(this.cancelBTN_Click);
            this.cancelBTN.MouseEnter += new EventHandler(this.cancelBTN_MouseEnter);
            this.saveBTN.BackColor = Color.Transparent;
            this.saveBTN.FlatAppearance.BorderSize = 0;
            this.saveBTN.FlatStyle = FlatStyle.Flat;
            this.saveBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.saveBTN.Location = new Point(183, 513);
            this.saveBTN.Name = "saveBTN";
            this.saveBTN.Size = new Size(97, 45);
            this.saveBTN.TabIndex = 9;
            this.saveBTN.Text = "Save";
            this.saveBTN.UseVisualStyleBackColor = false;
            this.saveBTN.MouseLeave += new EventHandler(this.saveBTN_MouseLeave);
            this.saveBTN.Click += new EventHandler(this.saveBTN_Click);
            this.saveBTN.MouseEnter += new EventHandler(this.saveBTN_MouseEnter);
            this.generalSettingsBTN.FlatAppearance.BorderSize = 0;
            this.generalSettingsBTN.FlatStyle = FlatStyle.Flat;
            this.generalSettingsBTN.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.generalSettingsBTN.Location = new Point(12, 39);
            this.generalSettingsBTN.Name = "generalSettingsBTN";
            this.generalSettingsBTN.Size = new Size(119, 40);
            this.generalSettingsBTN.TabIndex = 11;
            this.generalSettingsBTN.Text = "General Settings";
            this.generalSettingsBTN.UseVisualStyleBackColor = true;
            this.generalSettingsBTN.MouseLeave += new EventHandler(this.generalSettingsBTN_MouseLeave);
            this.generalSettingsBTN.Click += new EventHandler(this.generalSettingsBTN_Click);
            this.generalSettingsBTN.MouseEnter += new EventHandler(this.generalSettingsBTN_MouseEnter);
            this.proxySettingsBTN.FlatAppearance.BorderSize = 0;
            this.proxySettingsBTN.FlatStyle = FlatStyle.Flat;
            this.proxySettingsBTN.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.proxySettingsBTN.Location = new Point(131, 39);
            this.proxySettingsBTN.Name = "proxySettingsBTN";
            this.proxySettingsBTN.Size = new Size(119, 40);
            this.proxySettingsBTN.TabIndex = 12;
            this.proxySettingsBTN.Text = "Proxy Settings";
            this.proxySettingsBTN.UseVisualStyleBackColor = true;
            this.proxySettingsBTN.MouseLeave += new EventHandler(this.proxySettingsBTN_MouseLeave);
            this.proxySettingsBTN.Click += new EventHandler(this.proxySettingsBTN_Click);
            this.proxySettingsBTN.MouseEnter += new EventHandler(this.proxySettingsBTN_MouseEnter);
            this.closeBTN.BackColor = Color.Transparent;
            this.closeBTN.BackgroundImage = Properties.Resources.close_24x24;
            this.closeBTN.FlatAppearance.BorderSize = 0;
            this.closeBTN.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            this.closeBTN.FlatStyle = FlatStyle.Flat;
            this.closeBTN.Location = new Point(360, 5);
            this.closeBTN.Name = "closeBTN";
            this.closeBTN.Size = new Size(24, 24);
            this.closeBTN.TabIndex = 13;
            this.closeBTN.UseVisualStyleBackColor = false;
            this.closeBTN.MouseLeave += new EventHandler(this.closeBTN_MouseLeave);
            this.closeBTN.Click += new EventHandler(this.cancelBTN_Click);
            this.closeBTN.MouseEnter += new EventHandler(this.closeBTN_MouseEnter);
            this.panelContent.Location = new Point(12, 78);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(372, 428);
            this.panelContent.TabIndex = 14;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.PreferenceWindow;
            base.ClientSize = new Size(396, 566);
            base.Controls.Add(this.closeBTN);
            base.Controls.Add(this.proxySettingsBTN);
            base.Controls.Add(this.generalSettingsBTN);
            base.Controls.Add(this.cancelBTN);
            base.Controls.Add(this.saveBTN);
            base.Controls.Add(this.panelContent);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "Preference";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Preference";
            base.ResumeLayout(false);
        }

        private MainForm main;

        /// <summary>
        /// Resets both action buttons and the close button to their normal bitmaps, then gives the
        /// selected bitmap to the tab chosen by ShowGeneral and the unselected bitmap to the other
        /// tab.
        /// </summary>
        private void paintButtons()
        {
            BitmapRegion.CreateControlRegion(this.saveBTN, Properties.Resources.button_start_cancel);
            BitmapRegion.CreateControlRegion(this.cancelBTN, Properties.Resources.button_start_cancel);
            BitmapRegion.CreateControlRegion(this.closeBTN, Properties.Resources.close_24x24);
            if (this.ShowGeneral)
            {
                BitmapRegion.CreateControlRegion(this.generalSettingsBTN, Properties.Resources.preference_tab);
                BitmapRegion.CreateControlRegion(this.proxySettingsBTN, Properties.Resources.preference_tab_unselected);
            }
            else
            {
                BitmapRegion.CreateControlRegion(this.generalSettingsBTN, Properties.Resources.preference_tab_unselected);
                BitmapRegion.CreateControlRegion(this.proxySettingsBTN, Properties.Resources.preference_tab);
            }
        }

        private void proxySettingsBTN_Click(object sender, EventArgs e)
        {
            this.ShowGeneral = false;
            if (this.panelContent.Controls.Count > 0)
            {
                this.panelContent.Controls[0].Dispose();
            }
            this.panelContent.Controls.Clear();
            this.panelContent.Controls.Add(new proxySettingsControl(this.main));
            this.paintButtons();
        }

        private void proxySettingsBTN_MouseEnter(object sender, EventArgs e)
        {
            // When ShowGeneral is true the proxy tab is the unselected one, so only then does it
            // get hover feedback.
            if (this.ShowGeneral)
            {
                BitmapRegion.CreateControlRegion(this.proxySettingsBTN, Properties.Resources.preference_tab);
            }
        }

        private void proxySettingsBTN_MouseLeave(object sender, EventArgs e)
        {
            if (this.ShowGeneral)
            {
                BitmapRegion.CreateControlRegion(this.proxySettingsBTN, Properties.Resources.preference_tab_unselected);
            }
        }

        private void saveBTN_Click(object sender, EventArgs e)
        {
            // Only the active page is saved. The other tab's page was already disposed on the
            // switch, so it has nothing to save.
            if (this.ShowGeneral)
            {
                this.saveGeneral();
            }
            else
            {
                this.saveProxy();
            }
            base.DialogResult = DialogResult.OK;
        }

        private void saveBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.saveBTN, Properties.Resources.button_start_cancel_hover);
        }

        private void saveBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.saveBTN, Properties.Resources.button_start_cancel);
        }

        private void saveGeneral()
        {
            // The type check covers an empty panel or one holding the other tab's page. In either
            // case nothing is saved, but the dialog still closes with OK.
            if ((this.panelContent.Controls.Count > 0) && (this.panelContent.Controls[0] is generalSettingsControl))
            {
                generalSettingsControl control = this.panelContent.Controls[0] as generalSettingsControl;
                control.save();
            }
        }

        private void saveProxy()
        {
            if ((this.panelContent.Controls.Count > 0) && (this.panelContent.Controls[0] is proxySettingsControl))
            {
                proxySettingsControl control = this.panelContent.Controls[0] as proxySettingsControl;
                control.save();
            }
        }
    }
}
