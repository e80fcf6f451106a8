/*
 * Holds one extra ranking row for a keyword: the date, a text rank from each of three search
 * engines, the page URL, a backlink count and a PageRank, all read and written through plain
 * properties.
 */
using System;

namespace RankChecker.Projects
{
    public class SecondaryResults
    {
        private string keywordName;
        private DateTime dateRanked;
        private string yahooRank;
        private string googleRank;
        private string bingRank;
        private string domainPage;
        private int backlinks;
        private int pageRank;

        /// <summary>
        /// Leaves the strings null, the date at DateTime.MinValue and both counts at 0; the CSV
        /// export calls Replace on KeywordName and DomainPage, so those must be set before
        /// exporting.
        /// </summary>
        public SecondaryResults() { }
        /// <summary>
        /// Ranks arrive in the order Yahoo, Google, Bing, unlike the Google, Yahoo, Bing column
        /// order of the export.
        /// </summary>
        public SecondaryResults(string key, DateTime time, string YR, string GR, string BR, string domain, int bLinks, int PR)
        {
            keywordName = key;
            dateRanked  = time;
            yahooRank   = YR;
            googleRank  = GR;
            bingRank    = BR;
            domainPage  = domain;
            backlinks   = bLinks;
            pageRank    = PR;
        }

        public string KeywordName
        {
            set{keywordName = value;}
            get{return keywordName;}
        }

        public DateTime DateRanked
        {
            set{dateRanked = value;}
            get{return dateRanked;}
        }

        public int PageRank
        {
            set { pageRank = value; }
            get { return pageRank; }
        }

        public string BingRank
        {
            set{bingRank = value;}
            get{return bingRank;}
        }

        public string GoogleRank
        {
            set{googleRank = value;}
            get{return googleRank;}
        }

        public string YahooRank
        {
            set{yahooRank = value;}
            get{return yahooRank;}
        }

        public string DomainPage
        {
            set{domainPage = value;}
            get{return domainPage;}
        }

        public int Backlinks
        {
            set { backlinks = value; }
            get { return backlinks; }
        }
    }
}
