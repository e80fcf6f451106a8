// Stand-in for the outside web services that the rank checker and its updater call: an HTTP
// proxy on 127.0.0.1 that answers, by the Host and path of each request, as the search engines
// (Google, Yahoo, Bing), the PageRank service, the backlink index and the update server would,
// computed from corpus.txt. The update server answers only over HTTPS (a CONNECT through the
// proxy), with the certificate in updates.pfx, whose public part is updates.pem. Started without
// a port, it is the stand-in setup program that the update server hands out: it only records
// that it ran.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;

namespace WebServices
{
    public class Program
    {
        /// <summary>
        /// The program's folder; the updater starts the setup by a path written with backslashes.
        /// </summary>
        private static readonly string Folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
        private static Corpus corpus;
        private static X509Certificate2 certificate;

        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                File.AppendAllText(Path.Combine(Folder, "setup.log"), DateTime.Now.ToString("s") + " setup ran" + Environment.NewLine);
                return;
            }
            corpus = new Corpus(Path.Combine(Folder, "corpus.txt"));
            certificate = new X509Certificate2(Path.Combine(Folder, "updates.pfx"), "");
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (Stream network = client.GetStream())
            {
                try
                {
                    Stream stream = network;
                    string scheme = "http://";
                    string[] requestLine;
                    string host = null;
                    while (true)
                    {
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        requestLine = (reader.ReadLine() ?? "").Split(' ');
                        if (requestLine.Length < 2)
                            return;
                        string line;
                        while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                        {
                            if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                                host = line.Substring(5).Trim();
                        }
                        if (requestLine[0] != "CONNECT")
                            break;
                        // An HTTPS request: the tunnel is answered here, and the request inside
                        // it is read over TLS.
                        byte[] established = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                        network.Write(established, 0, established.Length);
                        SslStream tls = new SslStream(network);
                        tls.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
                        stream = tls;
                        scheme = "https://";
                    }
                    Uri uri = requestLine[1].StartsWith("http://") ? new Uri(requestLine[1]) : new Uri(scheme + host + requestLine[1]);
                    string contentType = "text/html; charset=utf-8";
                    byte[] body = Answer(uri, ref contentType);
                    string status = body == null ? "404 Not Found" : "200 OK";
                    body = body ?? Encoding.UTF8.GetBytes("Not found");
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        private static int Number(NameValueCollection query, string name, int fallback)
        {
            int value;
            return int.TryParse(query[name], out value) ? value : fallback;
        }

        /// <summary>
        /// The body answering a request, or null for a page that does not exist.
        /// </summary>
        private static byte[] Answer(Uri uri, ref string contentType)
        {
            string host = uri.Host.ToLowerInvariant();
            string path = uri.AbsolutePath;
            NameValueCollection query = HttpUtility.ParseQueryString(uri.Query);
            StringBuilder html = new StringBuilder("<html><body>\n");

            if ((host.StartsWith("www.google.") || host.StartsWith("google.")) && path == "/search")
            {
                // Only q and num are read here, so every answer starts at the first hit, while
                // Google pages its results by the start parameter.
                foreach (Page page in corpus.Search(query["q"] ?? "", 0, Number(query, "num", 10)))
                    html.Append("<h3 class=\"r\"><a href=\"" + page.Url + "\">" + HttpUtility.HtmlEncode(page.Title) + "</a></h3>\n");
            }
            else if (host.Contains(".search.yahoo.") && path == "/search")
            {
                foreach (Page page in corpus.Search(query["p"] ?? "", 0, Number(query, "n", 10)))
                    html.Append("<li><div><h3><a class=\"yschttl spt\" href=\"" + page.Url + "\">" + HttpUtility.HtmlEncode(page.Title) + "</a></h3></div>"
                        + "<span class=\"url\">" + page.Url.Substring(page.Url.IndexOf("://") + 3) + "</span></li>\n");
            }
            else if (host == "www.bing.com" && path == "/search")
            {
                foreach (Page page in corpus.Search(query["q"] ?? "", Number(query, "first", 1) - 1, Number(query, "count", 10)))
                    html.Append("<li class=\"sa_wr\"><div class=\"sa_cc\"><h3><a href=\"" + page.Url + "\">" + HttpUtility.HtmlEncode(page.Title) + "</a></h3></div></li>\n");
            }
            else if (host == "toolbarqueries.google.com" && path == "/tbr")
            {
                string info = query["q"] ?? "";
                int rank = corpus.ToolbarPageRank(info.StartsWith("info:") ? info.Substring(5) : info);
                contentType = "text/plain";
                return Encoding.ASCII.GetBytes(rank < 0 ? "" : "Rank_1:1:" + rank + "\n");
            }
            else if (host == "enterprise.majesticseo.com" && path == "/api_command" && query["cmd"] == "GetIndexItemInfo")
            {
                // Only cmd, items and the itemN values are read here: the API key that Majestic's
                // API requires is not checked, and each item gets ResultCode OK.
                int items = Number(query, "items", 0);
                StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Result Code=\"OK\" ErrorMessage=\"\">");
                xml.Append("<DataTables Count=\"1\"><DataTable Name=\"Results\" RowsCount=\"" + items + "\" Headers=\"ItemNum|Item|ResultCode|ExtBackLinks\">");
                for (int i = 0; i < items; i++)
                {
                    string item = query["item" + i] ?? "";
                    xml.Append("<Row>" + i + "|" + SecurityElement.Escape(item) + "|OK|" + corpus.Backlinks(item) + "</Row>");
                }
                xml.Append("</DataTable></DataTables></Result>\n");
                contentType = "text/xml";
                return Encoding.UTF8.GetBytes(xml.ToString());
            }
            else if (host == "updates.example" && uri.Scheme == "https" && path == "/checkVersion.php")
            {
                contentType = "text/plain";
                return Encoding.UTF8.GetBytes(File.ReadAllText(Path.Combine(Folder, "version.txt")).Trim());
            }
            else if (host == "updates.example" && uri.Scheme == "https" && path == "/setup.exe")
            {
                contentType = "application/octet-stream";
                return File.ReadAllBytes(typeof(Program).Assembly.Location);
            }
            else
            {
                return null;
            }
            html.Append("</body></html>\n");
            return Encoding.UTF8.GetBytes(html.ToString());
        }
    }
}
