/*
 * Keeps the proxy options and two proxy lists, a default list and a user list, where entries are
 * matched by host and port. The delete methods parse a "host:port" string and remove the first
 * matching entry. addCustomProxy appends to the user list and asks before replacing a duplicate.
 * Errors go to message boxes rather than to the caller, so these methods can open dialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RankChecker.Settings.Proxy
{
    public class ProxySettings
    {
        private bool useBuiltInProxy               = false;
        private bool useCustomHTTPProxy            = false;
        private string whenAProxyFails             = "Remove it and retry with a different one";
        private List<ProxyC> defaultProxy = new List<ProxyC>();
        private List<ProxyC> userProxy    = new List<ProxyC>();

        public void deleteDefaultProxy(string _proxy)
        {
            try
            {
                string[] temp = _proxy.Split(':');
                string PROXY = temp[0];
                int PORT = -1;

                if (Int32.TryParse(temp[1], out PORT) == true)
                {
                    if (defaultProxy.Count > 0)
                    {
                        foreach (ProxyC pc in defaultProxy)
                        {
                            // string.CompareTo is culture-aware and case-sensitive, and the port
                            // must match as well.
                            if (pc.Host.CompareTo(PROXY) == 0 && PORT == pc.Port)
                            {
                                defaultProxy.Remove(pc);
                                // The break is required, because removing from a List<T> during
                                // foreach would throw InvalidOperationException on the next step;
                                // it also limits removal to the first match.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A non-numeric port only shows this notice. A valid address matching no entry
                    // also leaves the list unchanged, but shows no message.
                    MessageBox.Show("Invalid proxy type!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + Environment.NewLine + exc.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
 
            }
        }

        /// <summary>
        /// Uses the same parsing and matching as deleteDefaultProxy, applied to the user list.
        /// </summary>
        public void deleteUserProxy(string _proxy)
        {
            try
            {
                string[] temp = _proxy.Split(':');
                string PROXY = temp[0];
                int PORT = -1;

                if (Int32.TryParse(temp[1], out PORT) == true)
                {
                    if (userProxy.Count > 0)
                    {
                        foreach (ProxyC pc in userProxy)
                        {
                            if (pc.Host.CompareTo(PROXY) == 0 && PORT == pc.Port)
                            {
                                userProxy.Remove(pc);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Invalid proxy type!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + Environment.NewLine + exc.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void addCustomProxy(ProxyC proxy)
        {
            try
            {
                bool found = false;
                int index = -1;
                if (userProxy.Count > 0)
                {
                    for (int i = 0; i < userProxy.Count; i++)
                    {
                        // Uses the same host-and-port rule as the delete methods; no other values
                        // on the ProxyC are compared.
                        if (userProxy[i].Host.CompareTo(proxy.Host) == 0 && userProxy[i].Port == proxy.Port)
                        {
                            found = true;
                            index = i;
                            break;
                        }
                    }
                }

                if (found == true)
                {
                    if (MessageBox.Show("Proxy already exists (" + proxy.Host + ":" + proxy.Port + ").\nWould you like to replace the old one?", "Duplicated proxy", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Replacing moves the proxy to the end of the list; answering No leaves
                        // the list as it was.
                        userProxy.RemoveAt(index);
                        userProxy.Add(proxy);
                    }
                }
                else
                {
                    userProxy.Add(proxy);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + Environment.NewLine + exc.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        public bool UseBuiltInProxy
        {
            get { return useBuiltInProxy; }
            set { useBuiltInProxy = value; }
        }

        public bool UserCustomHTTPProxy
        {
            get { return useCustomHTTPProxy; }
            set { useCustomHTTPProxy = value; }
        }

        public string WhenAProxyFails
        {
            get { return whenAProxyFails; }
            set { whenAProxyFails = value; }
        }

        /// <summary>
        /// These setters swap in a whole list, and the add and delete methods then work on
        /// whichever list was assigned.
        /// </summary>
        public List<ProxyC> DefaultProxy
        {
            get { return defaultProxy; }
            set { defaultProxy = value; }
        }

        public List<ProxyC> UserProxy
        {
            get { return userProxy; }
            set { userProxy = value; }
        }
    }
}
