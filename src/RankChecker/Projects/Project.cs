/*
 * Project holds one domain's keyword list, creation and last-full-update times, and per-engine
 * settings: an enable flag and a Country for each of Google, Yahoo and Bing, plus an AutoRun flag.
 * The two-argument constructor sets the defaults: an empty keyword list, both timestamps set to
 * the current local time, a generated hex id, only Google enabled, AutoRun off and all three
 * countries null. Every other member is a plain get/set property over a private field, with no
 * checks.
 */
using System;
using System.Collections.Generic;

namespace RankChecker.Projects
{
    //A class that holds the Project's settings and Keywords and Project Name
    public class Project
    {
        private string uniqueID;
        private string projectName;
        private string domain;
        private List<Keyword> keywords;
        private DateTime dateCreated;
        private DateTime latestFullUpdate;

        /// <summary>
        /// Each engine has its own enable flag and Country; the flags and countries are stored
        /// independently of each other.
        /// </summary>
        private bool allowGoogle;
        private bool allowYahoo;
        private bool allowBing;
        private bool autoRun;
        private Country googleCountry;
        private Country yahooCountry;
        private Country bingCountry;

        /// <summary>
        /// Leaves every field at its language default: null strings, null Keywords, false flags,
        /// null countries and DateTime.MinValue. Keywords must be assigned before addKeyword is
        /// called.
        /// </summary>
        public Project()
        { }
        public Project(string name, string domain)
        {

            Domain = domain;
            ProjectName = name;
            Keywords = new List<Keyword>();
            DateCreated = DateTime.Now;
            LatestFullUpdate = DateTime.Now;
            // The id is made once, at construction; later edits to name or domain leave it
            // unchanged.
            UniqueID = GenerateId();
            AllowGoogle = true;
            AllowYahoo = false;
            AllowBing = false;
            AutoRun = false;
            GoogleCountry = null;
            YahooCountry = null;
            BingCountry = null;
           
        }

        /// <summary>
        /// Wraps the text in a new Keyword and appends it, with no duplicate check, so the same
        /// text added twice gives two entries.
        /// </summary>
        public void addKeyword(string key)
        {
            Keyword keyword = new Keyword(key);
            this.Keywords.Add(keyword);
        }

        /// <summary>
        /// Multiplies (byte + 1) over the 16 bytes of a new Guid, subtracts the current tick count
        /// and formats the result as lowercase hex.
        /// </summary>
        private string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                // Each factor is 1 to 256, so the product can exceed long's range; unless checked
                // arithmetic is enabled, it wraps around instead of throwing.
                i *= ((int)b + 1);
            }
            // If all bytes were 0, i would be 1, and 1 minus a large tick count is negative; "x"
            // formats a negative long as its 16-digit two's-complement hex form.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        public string UniqueID
        {
            get
            {
                return uniqueID;
            }
            set
            {
                uniqueID = value;
            }
        }
        public string ProjectName
        {
            get
            {
                return projectName;
            }
            set
            {
                projectName = value;
            }
        }
        public string Domain
        {
            get
            {
                return domain;
            }
            set
            {
                domain = value;
            }
        }
        public List<Keyword> Keywords
        {
            get
            {
                return keywords;
            }
            set
            {
                keywords = value;
            }
        }
        public DateTime DateCreated
        {
            get
            {
                return dateCreated;
            }
            set
            {
                dateCreated = value;
            }
        }
        public DateTime LatestFullUpdate
        {
            get
            {
                return latestFullUpdate;
            }
            set
            {
                latestFullUpdate = value;
            }
        }

        public bool AllowGoogle
        {
            get
            {
                return allowGoogle;
            }
            set
            {
                allowGoogle = value;
            }
        }
        public bool AllowYahoo
        {
            get
            {
                return allowYahoo;
            }
            set
            {
                allowYahoo = value;
            }
        }
        public bool AllowBing
        {
            get
            {
                return allowBing;
            }
            set
            {
                allowBing = value;
            }
        }



        public bool AutoRun
        {
            get
            {
                return autoRun;
            }
            set
            {
                autoRun = value;
            }
        }
        public Country GoogleCountry
        {
            get
            {
                return googleCountry;
            }
            set
            {
                googleCountry = value;
            }
        }
        public Country YahooCountry
        {
            get
            {
                return yahooCountry;
            }
            set
            {
                yahooCountry = value;
            }
        }
        public Country BingCountry
        {
            get
            {
                return bingCountry;
            }
            set
            {
                bingCountry = value;
            }
        }


    }
}
