using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;

namespace RankChecker.Projects
{
    /// <summary>
    /// Asks Google's toolbar service for the PageRank of a page.
    /// </summary>
    public class GooglePageRank
    {
        /// <summary>
        /// Returns N from the "Rank_1:1:N" line of the answer, and 0 when there is none.
        /// </summary>
        public static int GetPageRank(string url)
        {
            string uri = "http://toolbarqueries.google.com/tbr?client=navclient-auto&features=Rank&q=info:" + HttpUtility.UrlEncode(url);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                Match match = Regex.Match(reader.ReadToEnd(), "Rank_\\d+:\\d+:(\\d+)");
                if (match.Success)
                {
                    return int.Parse(match.Groups[1].Value);
                }
            }
            return 0;
        }
    }
}
