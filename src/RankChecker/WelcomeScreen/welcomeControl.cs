/*
 * Fills its parent with a welcome screen offering a new project, an existing project and a product
 * page. Construction shapes the three buttons to the button bitmap and turns off the main form's
 * save and close project menu items. The hover handlers swap each button between the normal and
 * hover bitmaps. The project buttons open their windows modally, passing in the main form.
 */
using System;
using System.Windows.Forms;
using RankChecker.Misc;
using RankChecker.Properties;
using Microsoft.Win32;
using System.Diagnostics;

namespace RankChecker.WelcomeScreen
{
    public partial class welcomeControl : UserControl
    {
        private MainForm main;

        public welcomeControl(MainForm m)
        {
            InitializeComponent();

            this.main = m;

            // Each button's region is cut from the bitmap's outline, so the button takes the
            // bitmap's shape.
            BitmapRegion.CreateControlRegion(newProjectBTN, Resources.button_bg_210x55);
            BitmapRegion.CreateControlRegion(openProjectBTN, Resources.button_bg_210x55);
            BitmapRegion.CreateControlRegion(this.learnMoreBTN, Resources.button_bg_210x55);

            this.Dock = DockStyle.Fill;

            // Saving and closing a project are turned off when this control is built; nothing in
            // this control turns them back on.
            this.main.saveProjectToolStripMenuItem.Enabled = false;
            this.main.closeProjectToolStripMenuItem.Enabled = false;
        }

        private void newProjectBTN_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the window closes; any further work is left to the window,
            // which receives the main form.
            newProjectWindow window = new newProjectWindow(this.main);
            window.ShowDialog();
        }

        private void openProjectBTN_Click(object sender, EventArgs e)
        {
            loadProjectWindow window = new loadProjectWindow(this.main);
            window.ShowDialog();
        }

        private void newProjectBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(newProjectBTN, Resources.button_bg_hover_210x55);
        }

        private void newProjectBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(newProjectBTN, Resources.button_bg_210x55);
        }

        private void openProjectBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(openProjectBTN, Resources.button_bg_hover_210x55);
        }

        private void openProjectBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(openProjectBTN, Resources.button_bg_210x55);
        }

        private void learnMoreBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.learnMoreBTN, Resources.button_bg_hover_210x55);
        }

        private void learnMoreBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.learnMoreBTN, Resources.button_bg_210x55);
        }

        private void learnMoreBTN_Click(object sender, EventArgs e)
        {
            try
            {
                // Finds the browser the same way the chart's domain link does, from the quoted
                // path in the default value of the http open command. A missing key, an unquoted
                // value or a failed start throws, and the empty catch leaves the click doing
                // nothing.
                string key = @"http\shell\open\command";
                using (RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(key, false))
                {
                    string defaultBrowser = ((string)registryKey.GetValue(null, null)).Split('"')[1];
                    Process.Start(defaultBrowser, "http://www.toolmaker.example/product.php");
                }
            }
            catch
            {
            }
        }
    }
}
