using System;
using System.Net;

namespace RankChecker.Settings.Proxy
{
    /// <summary>
    /// One HTTP proxy: host, port and, when authentication is on, the login it needs. Saved with
    /// the proxy settings by XmlSerializer.
    /// </summary>
    public class ProxyC
    {
        private string host;
        private int port;
        private bool authentication;
        private string username;
        private string password;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to read proxies back.
        /// </summary>
        public ProxyC()
        { }

        public ProxyC(string host, int port, bool authentication)
            : this(host, port, authentication, string.Empty, string.Empty)
        { }

        public ProxyC(string host, int port, bool authentication, string username, string password)
        {
            Host = host;
            Port = port;
            Authentication = authentication;
            Username = username;
            Password = password;
        }

        /// <summary>
        /// A WebProxy for host:port, carrying the login when authentication is on.
        /// </summary>
        public WebProxy getProxy()
        {
            WebProxy proxy = new WebProxy(Host, Port);
            if (Authentication)
            {
                proxy.Credentials = new NetworkCredential(Username, Password);
            }
            return proxy;
        }

        public string Host
        {
            get { return host; }
            set { host = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public bool Authentication
        {
            get { return authentication; }
            set { authentication = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }
    }
}
