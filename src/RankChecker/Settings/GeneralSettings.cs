/*
 * Holds general search options with their starting values; every property reads or writes its
 * field directly, with no range or null checks.
 */
namespace RankChecker.Settings
{
    public class GeneralSettings
    {
        private int searchDepthAggressiveness;
        private int delaySearches;
        private bool checkPR;
        private string regTo;
        private Country googleCountry;
        private Country yahooCountry;
        private Country bingCountry;

        /// <summary>
        /// Defaults are aggressiveness 50, delay 500, PR check on, RegTo "-", and all three country
        /// choices null, so GoogleCountry, YahooCountry and BingCountry read as null until they are
        /// set.
        /// </summary>
        public GeneralSettings()
        {
            this.searchDepthAggressiveness = 50;
            this.delaySearches = 500;
            this.checkPR = true;
            this.regTo = "-";
            // These go through the properties rather than the fields; the effect is the same
            // because the setters only assign.
            this.GoogleCountry = null;
            this.YahooCountry = null;
            this.BingCountry = null;
        }

        public int DelaySearches
        {
            get { return this.delaySearches; }
            set { this.delaySearches = value; }
        }

        public int SearchDepthAggressiveness
        {
            get { return this.searchDepthAggressiveness; }
            set { this.searchDepthAggressiveness = value; }
        }

        public bool CheckPR
        {
            get { return this.checkPR; }
            set { this.checkPR = value; }
        }

        public string RegTo
        {
            get { return this.regTo; }
            set { this.regTo = value; }
        }

        public Country GoogleCountry
        {
            get { return this.googleCountry; }
            set { this.googleCountry = value; }
        }

        public Country YahooCountry
        {
            get { return this.yahooCountry; }
            set { this.yahooCountry = value; }
        }

        public Country BingCountry
        {
            get { return this.bingCountry; }
            set { this.bingCountry = value; }
        }
    }
}
