namespace RankChecker
{
    /// <summary>
    /// Holds one country for rank checks: a name, a two-letter registry code and a separate code
    /// for each of three search engines. All five properties stay settable after construction.
    /// </summary>
    public class Country
    {
        private string name;
        private string code;
        private string googleCode;
        private string yahooCode;
        private string bingCode;

        /// <summary>
        /// Country class constructor. Initializes the name, code, googleCode, yahooCode, and bingCode to an empty string.
        /// </summary>
        public Country()
        {
            // An empty string, not null, marks every value as unset until it is assigned.
            this.Name = "";
            this.Code = "";
            this.GoogleCode = "";
            this.YahooCode = "";
            this.BingCode = "";
        }

        /// <summary>
        /// Country class constructor. Sets a new country with a given name and two letter code.
        /// </summary>
        /// <param name="name">The country's name.</param>
        /// <param name="code">The country's two-letter "whois" code.</param>
        public Country(string name, string code)
        {
            // Constructors assign through the properties rather than the fields, so any check
            // later added to a setter also runs at construction.
            this.Name = name;
            this.Code = code;
            // A code that is not given is stored as an empty string, not null, so callers can test
            // for an unset code without a null check.
            this.GoogleCode = "";
            this.YahooCode = "";
            this.BingCode = "";
        }

        /// <summary>
        /// Country class constructor. Sets a new country with a given name, code, and googleCode; yahooCode and bingCode are set to an empty string.
        /// </summary>
        /// <param name="name">The country's name.</param>
        /// <param name="code">The country's two-letter "whois" code.</param>
        /// <param name="googleCode">The country's two-letter Google code.</param>
        public Country(string name, string code, string googleCode)
        {
            this.Name = name;
            this.Code = code;
            this.GoogleCode = googleCode;
            this.YahooCode = "";
            this.BingCode = "";
        }

        /// <summary>
        /// Country class constructor. Sets a new country with a given name, code, googleCode, and yahooCode.
        /// </summary>
        /// <param name="name">The country's name.</param>
        /// <param name="code">The country's two-letter "whois" code.</param>
        /// <param name="googleCode">The country's two-letter Google code.</param>
        /// <param name="yahooCode">The country's two-letter Yahoo code.</param>
        public Country(string name, string code, string googleCode, string yahooCode)
        {
            this.Name = name;
            this.Code = code;
            this.GoogleCode = googleCode;
            this.YahooCode = yahooCode;
            this.BingCode = "";
        }

        /// <summary>
        /// Country class constructor. Sets a new country with a given name, code, googleCode, yahooCode, and bingCode.
        /// </summary>
        /// <param name="name">The country's name.</param>
        /// <param name="code">The country's two-letter "whois" code.</param>
        /// <param name="googleCode">The country's two-letter Google code.</param>
        /// <param name="yahooCode">The country's two-letter Yahoo code.</param>
        /// <param name="bingCode">The country's two-letter Bing code.</param>
        public Country(string name, string code, string googleCode, string yahooCode, string bingCode)
        {
            // Every argument is stored as passed, so a null argument leaves that property null
            // rather than empty.
            this.Name = name;
            this.Code = code;
            this.GoogleCode = googleCode;
            this.YahooCode = yahooCode;
            this.BingCode = bingCode;
        }

        #region Getters and Setters
        /// <summary>
        /// Gets/sets the Country's name.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // The value is stored exactly as given: null is accepted, and nothing enforces the
                // two-letter length the summaries describe.
                name = value;
            }
        }
        /// <summary>
        /// Gets/sets the Country's two-letter "whois" code.
        /// </summary>
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        /// <summary>
        /// Gets/sets the Country's two-letter Google code.
        /// </summary>
        public string GoogleCode
        {
            get
            {
                return googleCode;
            }
            set
            {
                googleCode = value;
            }
        }
        /// <summary>
        /// Gets/sets the Country's two-letter Yahoo code.
        /// </summary>
        public string YahooCode
        {
            get
            {
                return yahooCode;
            }
            set
            {
                yahooCode = value;
            }
        }
        /// <summary>
        /// Gets/sets the Country's two-letter Bing code.
        /// </summary>
        public string BingCode
        {
            get
            {
                return bingCode;
            }
            set
            {
                bingCode = value;
            }
        }
        #endregion
    }
}
