using System;
using System.Collections.Generic;
using RankChecker.Settings;
using RankChecker.Settings.Proxy;

namespace RankChecker.Projects
{
    /// <summary>
    /// One keyword of a project with its dated results, oldest first, and which engines its
    /// position graph shows.
    /// </summary>
    public class Keyword
    {
        private string keywordName;
        private List<Result> results;
        private bool displyGoogle;
        private bool displayYahoo;
        private bool displayBing;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to read projects back.
        /// </summary>
        public Keyword()
        { }

        public Keyword(string key)
        {
            KeywordName = key;
            Results = new List<Result>();
            DisplyGoogle = true;
            DisplayYahoo = true;
            DisplayBing = true;
        }

        /// <summary>
        /// Checks the keyword on each chosen engine in that engine's country and appends the
        /// outcome to Results as today's result.
        /// </summary>
        public void getRanksToday(bool yahoo, bool google, bool bing, bool phrase, string domain, ProxySettings proxySettings, GeneralSettings generalSettings, Country googleCountry, Country yahooCountry, Country bingCountry)
        {
            Result result = new Result(KeywordName);
            string query = KeywordName;
            if (phrase)
            {
                query = "\"" + query + "\"";
            }

            if (google)
            {
                result.calculateGoogleRank(query, domain, proxySettings, generalSettings, googleCountry);
            }

            if (yahoo)
            {
                result.calculateYahooRank(query, domain, proxySettings, generalSettings, yahooCountry);
            }

            if (bing)
            {
                result.calculateBingRank(query, domain, proxySettings, generalSettings, 1, bingCountry);
                // A Bing request holds at most 50 results, so a deeper search asks for the next
                // page from result 51.
                if (generalSettings.SearchDepthAggressiveness > 50 && result.BingRank == "-")
                {
                    result.calculateBingRank(query, domain, proxySettings, generalSettings, 51, bingCountry);
                }
            }

            if (generalSettings.CheckPR && !string.IsNullOrEmpty(result.DomainPage))
            {
                try
                {
                    result.PageRank = GooglePageRank.GetPageRank(result.DomainPage);
                }
                catch
                {
                    result.PageRank = 0;
                }
            }

            Results.Add(result);
        }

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

        public List<Result> Results
        {
            get
            {
                return results;
            }
            set
            {
                results = value;
            }
        }

        public bool DisplyGoogle
        {
            get
            {
                return displyGoogle;
            }
            set
            {
                displyGoogle = value;
            }
        }

        public bool DisplayYahoo
        {
            get
            {
                return displayYahoo;
            }
            set
            {
                displayYahoo = value;
            }
        }

        public bool DisplayBing
        {
            get
            {
                return displayBing;
            }
            set
            {
                displayBing = value;
            }
        }
    }
}
