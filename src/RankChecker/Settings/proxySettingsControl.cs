/*
 * Edits the program's proxy settings through a panel of controls, reading and writing the shared
 * proxySettings object owned by the MainForm it is given. The constructor draws the image buttons,
 * copies the stored settings into the controls and fills the list from the stored proxies. The
 * add, import, remove and clear handlers change that shared proxy list directly and rebuild the
 * view after each change. save copies the checkbox and combo values back and serializes them. The
 * image buttons get their shapes from bitmaps, swapped for normal, hover and disabled looks as
 * enabled state, selection and mouse position change.
 */
using System;
using System.Windows.Forms;
using System.IO;
using RankChecker.Misc;
using RankChecker.Serial;
using RankChecker.Settings.Proxy;
using RankChecker.Properties;

namespace RankChecker.Settings
{
    public partial class proxySettingsControl : UserControl
    {
        /// <summary>
        /// Holds the form whose proxySettings every handler reads and writes; it must be assigned
        /// before displaySettings or refreshProxyList run, which the constructor does.
        /// </summary>
        MainForm main;

        public proxySettingsControl(MainForm m)
        {
            InitializeComponent();
            main = m;

            // Buttons are painted before displaySettings, because displaySettings may call
            // disableInterface; in the reverse order paintButtons would overwrite the disabled
            // images with the enabled ones.
            paintButtons();

            displaySettings();

            refreshProxyList();
        }

        private void displaySettings()
        {
            try
            {
                useBuildProxyCHK.Checked = main.proxySettings.UseBuiltInProxy;
                useCustomProxyCHK.Checked = main.proxySettings.UserCustomHTTPProxy;

                // Setting Checked above raises CheckedChanged only when the value changes, so when
                // the stored value is false the checkbox stays unchanged and no event fires; this
                // explicit call still applies the matching enabled or disabled state.
                if (useCustomProxyCHK.Checked)
                {
                    enableInterface();
                }
                else
                {
                    disableInterface();
                }

                if (whenProxyFailsCB.Items.Count > 0)
                {
                    // With no stored choice the first option is selected; otherwise the item whose
                    // text equals the stored string exactly is selected, and if none matches the
                    // combo is left without a selection.
                    if (string.IsNullOrEmpty(main.proxySettings.WhenAProxyFails))
                    {
                        whenProxyFailsCB.SelectedIndex = 0;
                    }
                    else
                    {
                        for (int i = 0; i < whenProxyFailsCB.Items.Count; i++)
                        {
                            if (whenProxyFailsCB.Items[i].ToString().CompareTo(main.proxySettings.WhenAProxyFails) == 0)
                            {
                                whenProxyFailsCB.SelectedIndex = i;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void enableInterface()
        {
            interfaceBox.Enabled = true;
            // Only the three buttons inside the group are repainted here; the remove button's
            // image follows the list selection instead.
            BitmapRegion.CreateControlRegion(importBTN, Resources.import);
            BitmapRegion.CreateControlRegion(clearBTN, Resources.clear);
            BitmapRegion.CreateControlRegion(addProxyBTN, Resources.add_proxy);
        }

        private void disableInterface()
        {
            interfaceBox.Enabled = false;
            BitmapRegion.CreateControlRegion(importBTN, Resources.import_disabled);
            BitmapRegion.CreateControlRegion(clearBTN, Resources.clear_disabled);
            BitmapRegion.CreateControlRegion(addProxyBTN, Resources.add_proxy_disabled);
        }

        public void save()
        {
            try
            {
                main.proxySettings.UseBuiltInProxy = useBuildProxyCHK.Checked;
                main.proxySettings.UserCustomHTTPProxy = useCustomProxyCHK.Checked;

                // The combo's display text is stored, not its index, which is why displaySettings
                // matches items by string.
                main.proxySettings.WhenAProxyFails = whenProxyFailsCB.Text;

                Serializer s = new Serializer(main);
                // If serialization throws, the catch shows the error and the success message below
                // is skipped.
                s.doSerialization(false, true, false);

                MessageBox.Show("Changes have been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void authReqCHK_CheckedChanged(object sender, EventArgs e)
        {
            // The two labels and two text boxes are enabled or disabled together with the
            // checkbox.
            if (authReqCHK.Checked)
            {
                this.usernameLBL.Enabled = true;
                this.usernameTB.Enabled = true;
                this.passwordLBL.Enabled = true;
                this.passwordTB.Enabled = true;
            }
            else
            {
                this.usernameLBL.Enabled = false;
                this.usernameTB.Enabled = false;
                this.passwordLBL.Enabled = false;
                this.passwordTB.Enabled = false;
            }
        }

        private void addProxyBTN_Click(object sender, EventArgs e)
        {
            int port = -1;

            if (string.IsNullOrEmpty(hostTB.Text))
            {
                MessageBox.Show("Host name (address) could not be empty. Please fill host name.\r\n For example 192.168.0.1");
                return;
            }

            if (string.IsNullOrEmpty(portTB.Text))
            {
                MessageBox.Show("Port could not be empty. Please fill it. For example 8080.");
                return;
            }
            else
            {
                if (!int.TryParse(portTB.Text, out port))
                {
                    MessageBox.Show("Port must be a number (integer). Please fill it right. For example 8080.");
                    return;
                }
            }

            // Username, Password validations in case of authentication is required
            if (authReqCHK.Checked)
            {
                if (string.IsNullOrEmpty(usernameTB.Text))
                { 
                    MessageBox.Show("Username could not be empty. Please fill it."); 
                    return; 
                }

                if (string.IsNullOrEmpty(passwordTB.Text)) 
                { 
                    MessageBox.Show("Password could not be empty. Please fill it."); 
                    return; 
                }
            }

            // Credentials are passed only when authentication is checked; otherwise the shorter
            // constructor is used.
            if (authReqCHK.Checked)
            {
                var proxy = new ProxyC(hostTB.Text, port, authReqCHK.Checked, usernameTB.Text, passwordTB.Text);
                main.proxySettings.addCustomProxy(proxy);
            }
            else
            {
                var proxy = new ProxyC(hostTB.Text, port, authReqCHK.Checked);
                main.proxySettings.addCustomProxy(proxy);
            }

            hostTB.Text = string.Empty;
            portTB.Text = string.Empty;
            // Unchecking raises authReqCHK_CheckedChanged, which disables the username and
            // password fields again for the next entry.
            authReqCHK.Checked = false;
            usernameTB.Text = string.Empty;
            passwordTB.Text = string.Empty;

            refreshProxyList();
        }

        private void refreshProxyList()
        {
            try
            {
                // The view is rebuilt from scratch on every call, so it always mirrors the shared
                // list rather than being patched item by item.
                proxyListLB.Items.Clear();
                if (main.proxySettings.UserProxy.Count > 0)
                {
                    foreach (ProxyC proxy in main.proxySettings.UserProxy)
                    {
                        ListViewItem item1 = new ListViewItem(proxy.Host + ":" + proxy.Port);
                        proxyListLB.Items.Add(item1);
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void removeBTN_Click(object sender, EventArgs e)
        {
            if (proxyListLB.SelectedItems.Count > 0)
            {
                string s = "proxy";
                // Only the wording of the confirmation changes with the selection count.
                if (proxyListLB.SelectedItems.Count > 1) s = "proxies";

                if (MessageBox.Show("Do you really want to delete selected " + s + "?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    foreach (ListViewItem item1 in proxyListLB.SelectedItems)
                    {
                        // The list view is not touched while iterating its selection; it is
                        // rebuilt once after all deletions.
                        main.proxySettings.deleteUserProxy(item1.Text);
                    }

                    refreshProxyList();
                }
            }
        }

        private void clearBTN_Click(object sender, EventArgs e)
        {
            // The confirmation is shown only when the list holds a proxy. When confirmed, every
            // proxy is removed, not only the selected rows.
            if (proxyListLB.Items.Count > 0)
            {
                if (MessageBox.Show("Do you really want to delete all proxies?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The shared list is emptied in place, then the view is rebuilt to match.
                    main.proxySettings.UserProxy.Clear();
                    refreshProxyList();
                }
            }
        }

        private void importBTN_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "TXT Files (*.txt)|*.txt";
                open.InitialDirectory = "C:\\";
                open.Title = "Select a text file";

                if (open.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(open.FileName))
                    {
                        string ctr = string.Empty;
                        StreamReader str = null;
                        try
                        {
                            str = new StreamReader(open.FileName);
                            while ((ctr = str.ReadLine()) != null)
                            {
                                string[] host_port = ctr.Split(new char[] {':'});
                                if (host_port.Length < 2) continue;
                                string host = host_port[0]; 
                                int port = -1; 

                                if (int.TryParse(host_port[1], out port))
                                {
                                    ProxyC proxy = new ProxyC(host, port, false);
                                    main.proxySettings.addCustomProxy(proxy);
                                }
                            }
                        }
                        finally
                        {
                            // The reader is closed even when a line throws; proxies added before
                            // the failure stay in the list, but the refresh below is skipped
                            // because the exception goes to the outer catch.
                            if (str != null) str.Close();
                        }
                    }
                    // Runs after any OK from the dialog, including when the chosen file no longer
                    // exists.
                    refreshProxyList();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void proxyListLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The remove button is usable only while at least one row is selected, and its image
            // is swapped to match.
            if (proxyListLB.SelectedItems.Count == 0)
            {
                removeBTN.Enabled = false;

                BitmapRegion.CreateControlRegion(removeBTN, Resources.remove_disabled);
            }
            else
            {
                removeBTN.Enabled = true;

                BitmapRegion.CreateControlRegion(removeBTN, Resources.remove_enabled);
            }
        }

        private void paintButtons()
        {
            BitmapRegion.CreateControlRegion(importBTN, Resources.import);
            BitmapRegion.CreateControlRegion(clearBTN, Resources.clear);
            // The designer creates the remove button disabled, so at startup it gets the disabled
            // image until a row is selected.
            if (removeBTN.Enabled) BitmapRegion.CreateControlRegion(removeBTN, Resources.remove_enabled);
            else BitmapRegion.CreateControlRegion(removeBTN, Resources.remove_disabled);
            BitmapRegion.CreateControlRegion(addProxyBTN, Resources.add_proxy);
        }

        private void importBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(importBTN, Resources.import_hover);
        }

        private void importBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(importBTN, Resources.import);
        }

        private void clearBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(clearBTN, Resources.clear_hover);
        }

        private void clearBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(clearBTN, Resources.clear);
        }

        private void removeBTN_MouseEnter(object sender, EventArgs e)
        {
            // The hover swap is skipped while disabled so the disabled image stays in place.
            if (removeBTN.Enabled)
            {
                BitmapRegion.CreateControlRegion(removeBTN, Resources.remove_hover);
            }
        }

        private void removeBTN_MouseLeave(object sender, EventArgs e)
        {
            // Restoring only when enabled keeps a disabled button from getting the enabled image
            // on mouse leave.
            if (removeBTN.Enabled)
            {
                BitmapRegion.CreateControlRegion(removeBTN, Resources.remove_enabled);
            }
        }

        private void addProxyBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(addProxyBTN, Resources.add_proxy_hover);
        }

        private void addProxyBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(addProxyBTN, Resources.add_proxy);
        }

        private void useCustomProxyCHK_CheckedChanged(object sender, EventArgs e)
        {
            // Turns the whole group of proxy controls on or off and repaints its image buttons to
            // match.
            if (useCustomProxyCHK.Checked)
            {
                enableInterface();
            }
            else
            {
                disableInterface();
            }
        }
    }
}
