/*
 * Finds where a domain ranks for one keyword on Yahoo, Google and Bing, and records the first
 * matching page and its backlink count. Each calculate method builds a search URL from the
 * keyword, the search depth setting and an optional Country. It fetches the page through the first
 * proxy that answers, or else directly, and scans the result links with a regex. The first result
 * whose host equals the domain sets that engine's rank. Later hits on the same domain become
 * SecondaryResults. domainPage and backlinks are shared across the three engines, so the first
 * engine call that finds the domain fills them. Proxies marked for removal are taken out of the
 * ProxySettings lists after each fetch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Text.RegularExpressions;
using RankChecker.Projects.MajesticSEO;
using RankChecker.Settings;
using RankChecker.Settings.Proxy;

namespace RankChecker.Projects
{
    /// <summary>
    /// Holds one keyword's ranking state. Rank fields are strings holding a 1-based position, or
    /// "-" when the domain was not found or no check has run.
    /// </summary>
    public class Result
    {
        private string keywordName;
        private DateTime dateRanked;
        /// <summary>
        /// Each of the three rank strings is written only by its own calculate method, at the end
        /// of a successful run.
        /// </summary>
        private string yahooRank;
        private string googleRank;
        private string bingRank;
        private string domainPage;
        /// <summary>
        /// Filled by getBacklinks in the same step that first sets domainPage, so it always
        /// describes that page.
        /// </summary>
        private int backlinks;
        /// <summary>
        /// No method in this class computes this value; it changes only through the PageRank
        /// property.
        /// </summary>
        private int pageRank;
        /// <summary>
        /// Extra hits on the domain after the first one, collected from every engine call on this
        /// instance, so the list grows with each call.
        /// </summary>
        private List<SecondaryResults> secResults;

        /// <summary>
        /// Leaves every field at its default, so secResults is null and the ranks are null rather
        /// than "-". The keyword constructor is the one that prepares an instance for the calculate
        /// methods.
        /// </summary>
        public Result()
        {
        }

        /// <summary>
        /// Starts each rank at "-" (not found) and stamps the check time. It also creates the
        /// secondary list the calculate methods append to.
        /// </summary>
        public Result(string key)
        {
            keywordName = key;
            dateRanked = DateTime.Now;
            yahooRank = "-";
            googleRank = "-";
            bingRank = "-";
            domainPage = string.Empty;
            backlinks = 0;
            pageRank = 0;
            secResults = new List<SecondaryResults>();
        }

        public void calculateYahooRank(string keyword, string domain, ProxySettings proxySettings, GeneralSettings generalSettings)
        {
            calculateYahooRank(keyword, domain, proxySettings, generalSettings, null);
        }

        /// <summary>
        /// Fetches one Yahoo results page and updates yahooRank, possibly domainPage and backlinks,
        /// and secResults. It may also remove failed proxies from proxySettings. It returns
        /// nothing, and errors surface only as message boxes or are swallowed.
        /// </summary>
        public void calculateYahooRank
            (string keyword, string domain, ProxySettings proxySettings, GeneralSettings generalSettings, Country country)
        {
            // This outer catch silently absorbs anything the inner handler lets through, including
            // failures while removing proxies.
            try
            {
                // Indexes of failed proxies are only collected during the loop and removed
                // afterwards, so the loop index keeps pointing at the same list entry while it
                // iterates.
                List<int> proxyToRemoveDefault = new List<int>();
                List<int> proxyToRemoveUser = new List<int>();

                try
                {
                    Uri domainUri = null;
                    if (domain.Contains("www."))
                    {
                        domainUri = new Uri("http://" + domain);
                    }
                    else
                    {
                        domainUri = new Uri("http://www." + domain);
                    }

                    string serv = "www";
                    string demSuffix = ".com";
                    string langRest = "";
                    if (country != null)
                    {
                        if (country.YahooCode != "")
                        {
                            if (country.YahooCode[0] == '.')
                                demSuffix = country.YahooCode;
                            else
                                serv = country.YahooCode;
                        }
                        else
                        {
                            if (country.Code != "US")
                                langRest = "&vc=" + country.Code.ToLower();
                        }
                    }
                    // The n parameter asks for SearchDepthAggressiveness results. {0} is left in
                    // place for the encoded keyword on the next line.
                    string uri = ("http://" + serv + ".search.yahoo" + demSuffix + "/search?p={0}&n="
                        + generalSettings.SearchDepthAggressiveness.ToString() + langRest);

                    // UrlEncode turns spaces into '+' and escapes reserved characters, so "red
                    // shoes" is sent as "red+shoes".
                    uri = string.Format(uri, HttpUtility.UrlEncode(keyword));
                    HttpWebResponse response = null;

                    // yPos stays 0 until the first matching result, and first keeps later matches
                    // out of the primary rank.
                    int yPos = 0;
                    bool first = false;
                    bool hasProxy = false;

                    HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(uri);
                    myRequest.Accept = "*/*";

                    // Built-in proxies are tried in list order, and the first one that returns a
                    // response ends the loop. GetResponse throws on error status codes too, so a
                    // refusing search page counts as a failed proxy.
                    if (proxySettings.UseBuiltInProxy)
                    {
                        try
                        {
                            if (proxySettings.DefaultProxy.Count > 0)
                            {
                                for (int i = 0; i < proxySettings.DefaultProxy.Count; i++)
                                {
                                    try
                                    {
                                        myRequest.Proxy = proxySettings.DefaultProxy[i].getProxy();
                                        response = (HttpWebResponse)myRequest.GetResponse();
                                        hasProxy = true;
                                        break;
                                    }
                                    catch
                                    {
                                        // A sent request cannot be sent again, so the next proxy gets a new one.
                                        myRequest = (HttpWebRequest)WebRequest.Create(uri);
                                        myRequest.Accept = "*/*";
                                        // Whatever WhenAProxyFails says, the loop moves on to the
                                        // next proxy. Only the exact "Remove it..." text also
                                        // marks the index for removal, and any other text behaves
                                        // like "Skip".
                                        if (proxySettings.WhenAProxyFails.CompareTo("Skip it and retry with a different one") == 0)
                                        {
                                            continue;
                                        }
                                        else if (proxySettings.WhenAProxyFails.CompareTo("Remove it and retry with a different one") == 0)
                                        {
                                            proxyToRemoveDefault.Add(i);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catches failures outside a single proxy attempt, such as a null
                            // DefaultProxy list, and shows them without stopping the rank check.
                            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }
                    else if (!hasProxy && response == null && proxySettings.UserCustomHTTPProxy)
                    {
                        try
                        {
                            if (proxySettings.UserProxy.Count > 0)
                            {
                                for (int i = 0; i < proxySettings.UserProxy.Count; i++)
                                {
                                    try
                                    {
                                        myRequest.Proxy = proxySettings.UserProxy[i].getProxy();
                                        response = (HttpWebResponse)myRequest.GetResponse();
                                        hasProxy = true;
                                        break;
                                    }
                                    catch
                                    {
                                        // A sent request cannot be sent again, so the next proxy gets a new one.
                                        myRequest = (HttpWebRequest)WebRequest.Create(uri);
                                        myRequest.Accept = "*/*";
                                        if (proxySettings.WhenAProxyFails.CompareTo("Skip it and retry with a different one") == 0)
                                        {
                                            continue;
                                        }
                                        else if (proxySettings.WhenAProxyFails.CompareTo("Remove it and retry with a different one") == 0)
                                        {
                                            proxyToRemoveUser.Add(i);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }

                    // When every proxy failed or none were configured, one direct attempt is made.
                    // It uses a fresh request whose Proxy is the platform default and has no
                    // Accept header set. If it fails too, response stays null and the rank ends as
                    // "-".
                    if (response == null)
                        try
                        {
                            myRequest.Abort();

                            myRequest = (HttpWebRequest)WebRequest.Create(uri);
                            response = (HttpWebResponse)myRequest.GetResponse();
                        }
                        catch
                        {
                        }

                    if (response != null)
                    {
                        // The body is decoded as ASCII, so any non-ASCII character in it becomes
                        // '?'. Disposing the reader closes the response stream.
                        using (StreamReader SR = new StreamReader(response.GetResponseStream(), Encoding.ASCII))
                        {
                            String res = SR.ReadToEnd();

                            // Bold tags are removed so highlighted keywords don't split URLs. Line
                            // breaks are removed because (.*?) does not cross newlines without
                            // Singleline mode, and one anchor may span lines.
                            res = res.Replace("<b>", "");
                            res = res.Replace("</b>", "");
                            res = res.Replace("\r", "");
                            res = res.Replace("\n", "");

                            string patternheadings = "<a class=\"?yschttl (.*?)href(.*?)http://([^\"]*)\"([^>]*)>(.*?)</a>"
                                            + "(.*?)<(span)?(em)? class=\"?(.*?)url\"?>(.*?)</(span)?(em)?>";
                            MatchCollection mc = Regex.Matches(res, patternheadings);

                            for (int i = 0; i < mc.Count; i++)
                            {
                                string urla = mc[i].Groups[3].Value;
                                string total = domainUri.Host;

                                if (domainUri.Host.Contains("www."))
                                {
                                    total = domainUri.Host.Remove(0, 4);
                                }

                                // Keeps the text before any stray tag that ended up inside the
                                // captured URL.
                                if (urla.Contains("<"))
                                {
                                    urla = urla.Substring(0, urla.IndexOf('<'));
                                }

                                MatchCollection mcc = Regex.Matches(urla, "^(www.)?([^/$]*)");

                                String val = "";
                                if (mcc.Count > 0)
                                {
                                    val = mcc[0].Groups[2].Value;
                                }

                                // Exact, case-sensitive comparison of the bare host with the bare
                                // domain.
                                if (val == total)
                                {
                                    if (!first)
                                    {
                                        // The rank is the 1-based index among regex matches, not
                                        // the engine's own numbering. Results the pattern skips
                                        // are not counted.
                                        yPos = i + 1;
                                        first = true;
                                        // Skipped when an earlier engine call already stored a
                                        // page, so backlinks is fetched only once per instance.
                                        if (string.IsNullOrEmpty(domainPage))
                                        {
                                            domainPage = urla;

                                            if (domainPage.Contains("<"))
                                            {
                                                domainPage = domainPage.Substring(0, domainPage.IndexOf('<'));
                                            }

                                            if (domainPage.EndsWith("/"))
                                            {
                                                domainPage = domainPage.Substring(0, domainPage.LastIndexOf('/'));
                                            }

                                            // Makes a network request to the backlink service; its
                                            // failures come back as 0.
                                            backlinks = getBacklinks(domainPage);
                                        }
                                    }
                                    else
                                    {
                                        // Secondary URLs are trimmed like domainPage, plus one
                                        // trailing '-'. The slash is trimmed first, so
                                        // "site.com/a-/" becomes "site.com/a".
                                        string uri1 = urla;
                                        if (uri1.Contains("<"))
                                        {
                                            uri1 = uri1.Substring(0, uri1.IndexOf('<'));
                                        }

                                        if (uri1.EndsWith("/"))
                                        {
                                            uri1 = uri1.Substring(0, uri1.LastIndexOf('/'));
                                        }

                                        if (uri1.EndsWith("-"))
                                        {
                                            uri1 = uri1.Substring(0, uri1.LastIndexOf('-'));
                                        }

                                        // Page rank is looked up only when CheckPR is on and the
                                        // URL is non-empty. Any lookup failure gives 0.
                                        int page_rank = 0;
                                        if (!string.IsNullOrEmpty(uri1))
                                            try
                                            {
                                                if (generalSettings.CheckPR)
                                                {
                                                    page_rank = GooglePageRank.GetPageRank(uri1);
                                                }
                                                else
                                                {
                                                    page_rank = 0;
                                                }
                                            }
                                            catch
                                            {
                                                page_rank = 0;
                                            }
                                        else
                                        {
                                            page_rank = 0;
                                        }

                                        // The position goes in the third argument here, the fourth
                                        // for Google and the fifth for Bing, with " - " in the
                                        // other two. Each secondary hit also triggers its own
                                        // backlink request.
                                        secResults.Add(new SecondaryResults
                                            (keywordName, dateRanked, (i + 1).ToString(), " - ", " - ", uri1, getBacklinks(uri1), page_rank));
                                    }
                                }
                            }
                        }
                    }

                    // A run that found nothing resets yahooRank to "-", overwriting any earlier
                    // value.
                    if (yPos == 0)
                    {
                        yahooRank = "-";
                    }
                    else
                    {
                        yahooRank = yPos.ToString();
                    }
                }
                catch (Exception ex)
                {
                    // An exception anywhere in the fetch or parse is shown here, and yahooRank
                    // keeps whatever value it had before.
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                }

                // Runs even after an error was shown. Indexes were added in ascending order and
                // are removed from the highest down, so earlier removals don't shift later ones.
                // For example, [1, 3] removes entry 3 and then entry 1.
                if (proxyToRemoveDefault.Count > 0)
                {
                    for (int i = proxyToRemoveDefault.Count - 1; i >= 0; i--)
                    {
                        proxySettings.DefaultProxy.RemoveAt(proxyToRemoveDefault[i]);
                    }
                }

                if (proxyToRemoveUser.Count > 0)
                {
                    for (int i = proxyToRemoveUser.Count - 1; i >= 0; i--)
                    {
                        proxySettings.UserProxy.RemoveAt(proxyToRemoveUser[i]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passing a null country gives google.com with no country restriction.
        /// </summary>
        public void calculateGoogleRank(string keyword, string domain, ProxySettings proxySettings, GeneralSettings generalSettings)
        {
            calculateGoogleRank(keyword, domain, proxySettings, generalSettings, null);
        }

        /// <summary>
        /// Google counterpart of the Yahoo method, with the same proxy handling and removal order.
        /// Errors while reading or parsing the page are swallowed silently instead of shown.
        /// </summary>
        public void calculateGoogleRank
            (string keyword, string domain, ProxySettings proxySettings, GeneralSettings generalSettings, Country country)
        {
            List<int> proxyToRemoveDefault = new List<int>();
            List<int> proxyToRemoveUser = new List<int>();

            try
            {
                try
                {
                    Uri domainUri = null;
                    if (domain.Contains("www."))
                    {
                        domainUri = new Uri("http://" + domain);
                    }
                    else
                    {
                        domainUri = new Uri("http://www." + domain);
                    }

                    string serv = "com";
                    string langRest = "";
                    if (country != null)
                    {
                        if (country.GoogleCode != "")
                            serv = country.GoogleCode;
                        else
                        {
                            langRest = "&cr=country" + country.Code.ToLower();
                        }
                    }
                    // num sets how many results come back, and as_qdr=all asks for results from
                    // any time.
                    string uri = ("http://www.google." + serv + "/search?num=" + generalSettings.SearchDepthAggressiveness.ToString()
                        + "&q={0}&btnG=Search&as_qdr=all" + langRest);

                    uri = string.Format(uri, HttpUtility.UrlEncode(keyword));
                    HttpWebResponse response = null;

                    int yPos = 0;
                    bool first = false;
                    bool hasProxy = false;

                    HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(uri);
                    myRequest.Accept = "*/*";

                    // Same proxy order as Yahoo: built-in proxies if enabled, otherwise user
                    // proxies. Each failure replaces the request, and only the "Remove" option
                    // records the index.
                    if (proxySettings.UseBuiltInProxy)
                    {
                        try
                        {
                            if (proxySettings.DefaultProxy.Count > 0)
                            {
                                for (int i = 0; i < proxySettings.DefaultProxy.Count; i++)
                                {
                                    try
                                    {
                                        myRequest.Proxy = proxySettings.DefaultProxy[i].getProxy();
                                        response = (HttpWebResponse)myRequest.GetResponse();
                                        hasProxy = true;
                                        break;
                                    }
                                    catch
                                    {
                                        // A sent request cannot be sent again, so the next proxy gets a new one.
                                        myRequest = (HttpWebRequest)WebRequest.Create(uri);
                                        myRequest.Accept = "*/*";
                                        if (proxySettings.WhenAProxyFails.CompareTo("Skip it and retry with a different one") == 0)
                                        {
                                            continue;
                                        }
                                        else if (proxySettings.WhenAProxyFails.CompareTo("Remove it and retry with a different one") == 0)
                                        {
                                            proxyToRemoveDefault.Add(i);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }
                    else if (!hasProxy && response == null && proxySettings.UserCustomHTTPProxy)
                    {
                        try
                        {
                            if (proxySettings.UserProxy.Count > 0)
                            {
                                for (int i = 0; i < proxySettings.UserProxy.Count; i++)
                                {
                                    try
                                    {
                                        myRequest.Proxy = proxySettings.UserProxy[i].getProxy();
                                        response = (HttpWebResponse)myRequest.GetResponse();
                                        hasProxy = true;
                                        break;
                                    }
                                    catch
                                    {
                                        // A sent request cannot be sent again, so the next proxy gets a new one.
                                        myRequest = (HttpWebRequest)WebRequest.Create(uri);
                                        myRequest.Accept = "*/*";
                                        if (proxySettings.WhenAProxyFails.CompareTo("Skip it and retry with a different one") == 0)
                                        {
                                            continue;
                                        }
                                        else if (proxySettings.WhenAProxyFails.CompareTo("Remove it and retry with a different one") == 0)
                                        {
                                            proxyToRemoveUser.Add(i);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }

                    // Direct fallback without a list proxy or an Accept header; a failure here
                    // leaves the rank at "-".
                    if (response == null)
                        try
                        {
                            myRequest.Abort();

                            myRequest = (HttpWebRequest)WebRequest.Create(uri);
                            response = (HttpWebResponse)myRequest.GetResponse();
                        }
                        catch
                        {
                        }

                    if (response != null)
                    {
                        // Unlike Yahoo, a parse failure here is caught silently. The code below it
                        // still sets googleRank from whatever yPos was reached.
                        try
                        {
                            using (StreamReader SR = new StreamReader(response.GetResponseStream(), Encoding.ASCII))
                            {
                                String res = SR.ReadToEnd();

                                res = res.Replace("<b>", "");
                                res = res.Replace("</b>", "");

                                // Group 2 is the first href after an h3 whose class is "r",
                                // including its scheme.
                                string patternheading = "<h3 class=\"r\"(.*?)href=\"([^\"]*)\"";
                                MatchCollection mc = Regex.Matches(res, patternheading);

                                for (int i = 0; i < mc.Count; i++)
                                {
                                    string urla = mc[i].Groups[2].Value;
                                    string total = domainUri.Host;

                                    if (domainUri.Host.Contains("www."))
                                    {
                                        total = domainUri.Host.Remove(0, 4);
                                    }

                                    MatchCollection mc1 = Regex.Matches(urla, "://(www.)?([^/$]*)");

                                    String val = "";
                                    if (mc1.Count > 0)
                                    {
                                        val = mc1[0].Groups[2].Value;
                                    }

                                    // Same exact host comparison as Yahoo. The first hit sets the
                                    // rank and later hits become secondary results.
                                    if (val == total)
                                    {
                                        if (!first)
                                        {
                                            yPos = i + 1;
                                            first = true;
                                            if (string.IsNullOrEmpty(domainPage))
                                            {
                                                domainPage = urla;

                                                if (domainPage.Contains("<"))
                                                {
                                                    domainPage = domainPage.Substring(0, domainPage.IndexOf('<'));
                                                }

                                                if (domainPage.EndsWith("/"))
                                                {
                                                    domainPage = domainPage.Substring(0, domainPage.LastIndexOf('/'));
                                                }

                                                backlinks = getBacklinks(domainPage);
                                            }
                                        }
                                        else
                                        {
                                            string uri1 = urla;
                                            if (uri1.Contains("<"))
                                            {
                                                uri1 = uri1.Substring(0, uri1.IndexOf('<'));
                                            }

                                            if (uri1.EndsWith("/"))
                                            {
                                                uri1 = uri1.Substring(0, uri1.LastIndexOf('/'));
                                            }

                                            if (uri1.EndsWith("-"))
                                            {
                                                uri1 = uri1.Substring(0, uri1.LastIndexOf('-'));
                                            }

                                            int page_rank = 0;
                                            if (!string.IsNullOrEmpty(uri1))
                                                try
                                                {
                                                    if (generalSettings.CheckPR)
                                                    {
                                                        page_rank = GooglePageRank.GetPageRank(uri1);
                                                    }
                                                    else
                                                    {
                                                        page_rank = 0;
                                                    }
                                                }
                                                catch
                                                {
                                                    page_rank = 0;
                                                }
                                            else
                                            {
                                                page_rank = 0;
                                            }

                                            // The Google position goes in the fourth argument.
                                            secResults.Add(new SecondaryResults
                                                (keywordName, dateRanked, " - ", (i + 1).ToString(), " - ", uri1, getBacklinks(uri1), page_rank));
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (yPos == 0)
                    {
                        googleRank = "-";
                    }
                    else
                    {
                        googleRank = yPos.ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                }

                // Failed proxies are removed highest index first, as in the Yahoo method.
                if (proxyToRemoveDefault.Count > 0)
                {
                    for (int i = proxyToRemoveDefault.Count - 1; i >= 0; i--)
                    {
                        proxySettings.DefaultProxy.RemoveAt(proxyToRemoveDefault[i]);
                    }
                }

                if (proxyToRemoveUser.Count > 0)
                {
                    for (int i = proxyToRemoveUser.Count - 1; i >= 0; i--)
                    {
                        proxySettings.UserProxy.RemoveAt(proxyToRemoveUser[i]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts at result 1 with no country.
        /// </summary>
        public void calculateBingRank(string keyword, string domain, ProxySettings proxySettings, GeneralSettings generalSettings)
        {
            calculateBingRank(keyword, domain, proxySettings, generalSettings, 1);
        }

        /// <summary>
        /// Starts at result 1 for the given country.
        /// </summary>
        public void calculateBingRank
            (string keyword, string domain, ProxySettings proxySettings, GeneralSettings generalSettings, Country country)
        {
            calculateBingRank(keyword, domain, proxySettings, generalSettings, 1, country);
        }

        /// <summary>
        /// Starts at the given 1-based result offset with no country.
        /// </summary>
        public void calculateBingRank
            (string keyword, string domain, ProxySettings proxySettings, GeneralSettings generalSettings, int startFrom)
        {
            calculateBingRank(keyword, domain, proxySettings, generalSettings, startFrom, null);
        }

        /// <summary>
        /// Bing counterpart. It differs in sending a browser user agent, capping the page size, and
        /// offsetting the rank by startFrom.
        /// </summary>
        public void calculateBingRank
            (string keyword, string domain, ProxySettings proxySettings, GeneralSettings generalSettings, int startFrom, Country country)
        {
            List<int> proxyToRemoveDefault = new List<int>();
            List<int> proxyToRemoveUser = new List<int>();

            try
            {
                try
                {
                    Uri domainUri = null;
                    if (domain.Contains("www."))
                    {
                        domainUri = new Uri("http://" + domain);
                    }
                    else
                    {
                        domainUri = new Uri("http://www." + domain);
                    }

                    // The count is capped at 50: a depth of 100 requests 50 results.
                    int page_size = generalSettings.SearchDepthAggressiveness;
                    if (page_size > 50)
                        page_size = 50;

                    string langRest = "";
                    // US, or no country, adds nothing. Otherwise a BingCode becomes a setmkt
                    // market parameter. Without one, " loc:" plus the upper-cased code is appended
                    // to the keyword itself: "shoes" with DE searches "shoes loc:DE". Only the
                    // local copy of keyword changes.
                    if (country != null)
                    {
                        if (country.Code != "US")
                        {
                            if (country.BingCode != "")
                            {
                                langRest = "&setmkt=" + country.BingCode;
                            }
                            else
                            {
                                keyword += " loc:" + country.Code.ToUpper();
                            }
                        }
                    }
                    // first is the 1-based index of the first result on the page, taken from
                    // startFrom.
                    string uri = ("http://www.bing.com/search?q={0}&go=&form=QBRE&count="
                        + page_size.ToString() + "&first=" + startFrom.ToString() + langRest);

                    uri = string.Format(uri, HttpUtility.UrlEncode(keyword));
                    HttpWebResponse response = null;

                    int yPos = 0;
                    bool first = false;
                    bool hasProxy = false;

                    HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(uri);
                    // Each replacement request after a proxy failure gets the same user agent and
                    // Accept header. The direct fallback request at the end gets neither.
                    myRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Win32)";
                    myRequest.Accept = "*/*";

                    if (proxySettings.UseBuiltInProxy)
                    {
                        try
                        {
                            if (proxySettings.DefaultProxy.Count > 0)
                            {
                                for (int i = 0; i < proxySettings.DefaultProxy.Count; i++)
                                {
                                    try
                                    {
                                        myRequest.Proxy = proxySettings.DefaultProxy[i].getProxy();
                                        response = (HttpWebResponse)myRequest.GetResponse();
                                        hasProxy = true;
                                        break;
                                    }
                                    catch
                                    {
                                        // A sent request cannot be sent again, so the next proxy gets a new one.
                                        myRequest = (HttpWebRequest)WebRequest.Create(uri);
                                        myRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Win32)";
                                        myRequest.Accept = "*/*";
                                        if (proxySettings.WhenAProxyFails.CompareTo("Skip it and retry with a different one") == 0)
                                        {
                                            continue;
                                        }
                                        else if (proxySettings.WhenAProxyFails.CompareTo("Remove it and retry with a different one") == 0)
                                        {
                                            proxyToRemoveDefault.Add(i);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }
                    else if (!hasProxy && response == null && proxySettings.UserCustomHTTPProxy)
                    {
                        try
                        {
                            if (proxySettings.UserProxy.Count > 0)
                            {
                                for (int i = 0; i < proxySettings.UserProxy.Count; i++)
                                {
                                    try
                                    {
                                        myRequest.Proxy = proxySettings.UserProxy[i].getProxy();
                                        response = (HttpWebResponse)myRequest.GetResponse();
                                        hasProxy = true;
                                        break;
                                    }
                                    catch
                                    {
                                        // A sent request cannot be sent again, so the next proxy gets a new one.
                                        myRequest = (HttpWebRequest)WebRequest.Create(uri);
                                        myRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Win32)";
                                        myRequest.Accept = "*/*";
                                        if (proxySettings.WhenAProxyFails.CompareTo("Skip it and retry with a different one") == 0)
                                        {
                                            continue;
                                        }
                                        else if (proxySettings.WhenAProxyFails.CompareTo("Remove it and retry with a different one") == 0)
                                        {
                                            proxyToRemoveUser.Add(i);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }

                    // Direct attempt with a fresh request when no proxy produced a response.
                    if (response == null)
                        try
                        {
                            myRequest.Abort();

                            myRequest = (HttpWebRequest)WebRequest.Create(uri);
                            response = (HttpWebResponse)myRequest.GetResponse();
                        }
                        catch
                        {
                        }

                    if (response != null)
                    {
                        try
                        {
                            using (StreamReader SR = new StreamReader(response.GetResponseStream(), Encoding.ASCII))
                            {
                                String res = SR.ReadToEnd();

                                // Bing also wraps keywords in strong tags, which would otherwise
                                // break up the captured URLs.
                                res = res.Replace("<b>", "");
                                res = res.Replace("</b>", "");
                                res = res.Replace("<strong>", "");
                                res = res.Replace("</strong>", "");

                                // Group 2 is the first link href after a list item with class
                                // sa_wr.
                                string patternheading = "<li class=\"sa_wr\"(.*?)a href=\"([^\"]*)\"";
                                MatchCollection mc = Regex.Matches(res, patternheading);

                                for (int i = 0; i < mc.Count; i++)
                                {
                                    string urla = mc[i].Groups[2].Value;
                                    string total = domainUri.Host;

                                    if (domainUri.Host.Contains("www."))
                                    {
                                        total = domainUri.Host.Remove(0, 4);
                                    }

                                    MatchCollection mc1 = Regex.Matches(urla, "://(www.)?([^/$]*)");

                                    String val = "";
                                    if (mc1.Count > 0)
                                    {
                                        val = mc1[0].Groups[2].Value;
                                    }

                                    if (val == total)
                                    {
                                        if (!first)
                                        {
                                            // The primary rank is absolute. With startFrom 51, the
                                            // third match (i = 2) gives rank 53.
                                            yPos = i + startFrom;
                                            first = true;
                                            if (string.IsNullOrEmpty(domainPage))
                                            {
                                                domainPage = urla;

                                                if (domainPage.Contains("<"))
                                                {
                                                    domainPage = domainPage.Substring(0, domainPage.IndexOf('<'));
                                                }

                                                if (domainPage.EndsWith("/"))
                                                {
                                                    domainPage = domainPage.Substring(0, domainPage.LastIndexOf('/'));
                                                }

                                                backlinks = getBacklinks(domainPage);
                                            }
                                        }
                                        else
                                        {
                                            string uri1 = urla;
                                            if (uri1.Contains("<"))
                                            {
                                                uri1 = uri1.Substring(0, uri1.IndexOf('<'));
                                            }

                                            if (uri1.EndsWith("/"))
                                            {
                                                uri1 = uri1.Substring(0, uri1.LastIndexOf('/'));
                                            }

                                            if (uri1.EndsWith("-"))
                                            {
                                                uri1 = uri1.Substring(0, uri1.LastIndexOf('-'));
                                            }

                                            int page_rank = 0;
                                            if (!string.IsNullOrEmpty(uri1))
                                                try
                                                {
                                                    if (generalSettings.CheckPR)
                                                    {
                                                        page_rank = GooglePageRank.GetPageRank(uri1);
                                                    }
                                                    else
                                                    {
                                                        page_rank = 0;
                                                    }
                                                }
                                                catch
                                                {
                                                    page_rank = 0;
                                                }
                                            else
                                            {
                                                page_rank = 0;
                                            }

                                            // Secondary positions use i + 1, counted from the
                                            // start of this page rather than offset by startFrom.
                                            // The position goes in the fifth argument.
                                            secResults.Add(new SecondaryResults(keywordName, dateRanked, " - ", " - ", (i + 1).ToString(), uri1, getBacklinks(uri1), page_rank));
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    // As with the other engines, no match sets bingRank back to "-".
                    if (yPos == 0)
                    {
                        bingRank = "-";
                    }
                    else
                    {
                        bingRank = yPos.ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                }

                // Failed proxies are removed highest index first, so the recorded indexes stay
                // valid.
                if (proxyToRemoveDefault.Count > 0)
                {
                    for (int i = proxyToRemoveDefault.Count - 1; i >= 0; i--)
                    {
                        proxySettings.DefaultProxy.RemoveAt(proxyToRemoveDefault[i]);
                    }
                }

                if (proxyToRemoveUser.Count > 0)
                {
                    for (int i = proxyToRemoveUser.Count - 1; i >= 0; i--)
                    {
                        proxySettings.UserProxy.RemoveAt(proxyToRemoveUser[i]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Splits the input on ", " and sends all parts in one GetIndexItemInfo request. "a.com,
        /// b.com" becomes two items. It returns the ExtBackLinks value of the last row in the
        /// Results table; any failure gives 0.
        /// </summary>
        public int getBacklinks(string domainPage)
        {
            int links = 0;
            try
            {
                string APIKey = "YOUR_MAJESTIC_API_KEY";
                string[] requestItems = Regex.Split(domainPage, ", ");
                GetIndexItemInfo request = new GetIndexItemInfo(APIKey, requestItems);
                Response response = request.getResponse();

                // A response that is not OK gives 0 backlinks rather than an error.
                if (!response.isOK())
                {
                    links = 0;
                }
                else
                {
                    DataTable dataResults = response.getTableForName("Results");
                    List<Dictionary<string, string>> tableRows = dataResults.getTableRows();
                    // Each row overwrites links, so with several items only the last row's count
                    // survives. A missing or non-numeric ExtBackLinks on that row gives 0.
                    foreach (Dictionary<string, string> row in tableRows)
                    {
                        try
                        {
                            links = int.Parse(row["ExtBackLinks"]);
                        }
                        catch
                        {
                            links = 0;
                        }
                    }
                }
            }
            catch
            {
            }

            return links;
        }

        /// <summary>
        /// Plain accessor; the calculate methods read keywordName when building each
        /// SecondaryResults.
        /// </summary>
        public string KeywordName
        {
            get
            {
                return keywordName;
            }
            set
            {
                keywordName = value;
            }
        }

        /// <summary>
        /// dateRanked is copied into every SecondaryResults, so changing it affects only hits added
        /// later.
        /// </summary>
        public DateTime DateRanked
        {
            get
            {
                return dateRanked;
            }
            set
            {
                dateRanked = value;
            }
        }

        /// <summary>
        /// Holds a position string or "-". The setter lets callers restore saved results without
        /// running a check.
        /// </summary>
        public string BingRank
        {
            get
            {
                return bingRank;
            }
            set
            {
                bingRank = value;
            }
        }

        public string GoogleRank
        {
            get
            {
                return googleRank;
            }
            set
            {
                googleRank = value;
            }
        }

        public string YahooRank
        {
            get
            {
                return yahooRank;
            }
            set
            {
                yahooRank = value;
            }
        }

        /// <summary>
        /// Denotes the URL of the first ranked page in the search engines
        /// </summary>
        public string DomainPage
        {
            get
            {
                return domainPage;
            }
            set
            {
                domainPage = value;
            }
        }

        /// <summary>
        /// Denotes the number of backlinks of domainPage
        /// </summary>
        public int Backlinks
        {
            get
            {
                return backlinks;
            }
            set
            {
                backlinks = value;
            }
        }

        /// <summary>
        /// Replaces the list the calculate methods append to. Assigning null makes later secondary
        /// hits fail inside their method's handlers.
        /// </summary>
        public List<SecondaryResults> SecResults
        {
            get
            {
                return secResults;
            }
            set
            {
                secResults = value;
            }
        }

        /// <summary>
        /// The only way pageRank changes; it stays 0 after the keyword constructor.
        /// </summary>
        public int PageRank
        {
            get
            {
                return pageRank;
            }
            set
            {
                pageRank = value;
            }
        }
    }
}
