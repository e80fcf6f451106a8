/*
 * Runs the main window of a keyword rank checker: a menu for project and preference dialogs, a
 * panel that shows the welcome control or a project view, a table of countries, and a tray icon.
 * MainForm_Load builds the country table once, loads saved settings through Serializer, gives each
 * search country that is still null the US entry, and sets up the tray. A timer drives unattended
 * runs. A tick scans the Projects folder under the user's AppData for auto-run projects not yet
 * updated today and queues them. Later ticks hand one project at a time to a BackgroundWorker,
 * coordinated through hiddenStarted, hiddenWorking, hiddenWaitingList and hiddenProject. Closing
 * the window writes or removes a per-user Run entry that starts the app with "silent" while
 * auto-run projects exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RankChecker.Settings;
using RankChecker.Projects;
using RankChecker.Settings.Proxy;
using RankChecker.Serial;
using RankChecker.Misc;
using System.IO;
using Microsoft.Win32;
using RankChecker.Properties;
using RankChecker.Misc.MenuRender;
using System.Threading;

namespace RankChecker
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// True from the moment a tick scans the Projects folder until a tick finds the waiting
        /// list empty and no run active. While it is true, no rescan happens, so a project cannot
        /// be queued twice.
        /// </summary>
        public bool hiddenStarted = false;
        /// <summary>
        /// True while a BackgroundWorker is checking hiddenProject. It is set in the timer tick and
        /// cleared only in hiddenWorker_RunWorkerCompleted, so at most one unattended run is active
        /// at a time.
        /// </summary>
        public bool hiddenWorking = false;
        /// <summary>
        /// Public flag read by hiddenWorker_DoWork before every keyword. While it is true, the
        /// background run waits in 60000 ms steps.
        /// </summary>
        public bool inUse = false;
        public Settings.GeneralSettings generalSettings = new Settings.GeneralSettings();
        public Settings.Proxy.ProxySettings proxySettings = new Settings.Proxy.ProxySettings();
        /// <summary>
        /// The project open in the window. It is separate from hiddenProject, so an unattended run
        /// does not touch what the user is editing.
        /// </summary>
        public Projects.Project project = new Projects.Project();
        /// <summary>
        /// The project being checked by the background worker. It is replaced each time the tick
        /// takes the next entry from hiddenWaitingList.
        /// </summary>
        public Projects.Project hiddenProject = new Projects.Project();
        /// <summary>
        /// First-in, first-out queue of auto-run projects found by a scan. It is filled only while
        /// hiddenStarted is false and is emptied one entry per dispatch.
        /// </summary>
        public List<Project> hiddenWaitingList = new List<Project>(); 
        /// <summary>
        /// Filled once in MainForm_Load. Every country lookup in this file matches on Code against
        /// this list.
        /// </summary>
        public List<Country> countryList = new List<Country>();
        /// <summary>
        /// Overwritten by the constructor argument and copied to generalSettings.RegTo in
        /// MainForm_Load.
        /// </summary>
        string regTo = "-";
        public int lastCountryIndex = -1;
        /// <summary>
        /// Command-line arguments. MainForm_Load reads args.Length, so the array passed in must not
        /// be null. Only args[0] == "silent" has an effect.
        /// </summary>
        private string[] args;
        /// <summary>
        /// Tray icon created in MainForm_Load and disposed in MainForm_FormClosed, or in
        /// ExitFromTrayBar once the form is disposed.
        /// </summary>
        private NotifyIcon trayIcon;
        private ContextMenu trayMenu;

        /// <summary>
        /// InitializeComponent builds the menu, panel and timer, and wires their handlers. The
        /// registration text and arguments are only stored here and are used in MainForm_Load.
        /// </summary>
        public MainForm(string reg, string[] args)
        {
            InitializeComponent();
            regTo = reg;
            this.args = args;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Mono raises Load again each time ShowInTaskbar re-creates the window; the form is
            // set up once.
            if (countryList.Count > 0)
                return;
            // Alphabetical table of countries, each given two to five strings, some of them empty.
            // The loops below keep the last entry whose Code matches, so a new entry needs a Code
            // no other entry uses, or it will shadow or be shadowed.
            countryList.Add(new Country("AFGHANISTAN", "AF", "com.af", ""));
            countryList.Add(new Country("ÅLAND ISLANDS", "AX", ""));
            countryList.Add(new Country("ALBANIA", "AL", ""));
            countryList.Add(new Country("ALGERIA", "DZ", "dz", "", "en-xa"));
            countryList.Add(new Country("AMERICAN SAMOA", "AS", "as"));
            countryList.Add(new Country("ANDORRA", "AD", "ad"));
            countryList.Add(new Country("ANGOLA", "AO", "co.ao"));
            countryList.Add(new Country("ANGUILLA", "AI", ""));
            countryList.Add(new Country("ANTIGUA AND BARBUDA", "AG", "com.ag"));
            countryList.Add(new Country("ARGENTINA", "AR", "com.ar", "ar", "es-AR"));
            countryList.Add(new Country("ARMENIA", "AM", "am"));
            countryList.Add(new Country("ARUBA", "AW", ""));
            countryList.Add(new Country("AUSTRALIA", "AU", "com.au", "au", "en-AU"));
            countryList.Add(new Country("AUSTRIA", "AT", "at", "at", "de-AT"));
            countryList.Add(new Country("AZERBAIJAN", "AZ", "az"));
            countryList.Add(new Country("BAHAMAS", "BS", "bs"));
            countryList.Add(new Country("BAHRAIN", "BH", "com.bh", "", "en-xa"));
            countryList.Add(new Country("BANGLADESH", "BD", "com.bd"));
            countryList.Add(new Country("BARBADOS", "BB"));
            countryList.Add(new Country("BELARUS", "BY", "by"));
            countryList.Add(new Country("BELGIUM", "BE", ".be", "", "en-BE"));
            countryList.Add(new Country("BELIZE", "BZ", "com.bz"));
            countryList.Add(new Country("BENIN", "BJ", "bj"));
            countryList.Add(new Country("BERMUDA", "BM"));
            countryList.Add(new Country("BHUTAN", "BT"));
            countryList.Add(new Country("BOLIVIA, PLURINATIONAL STATE OF", "BO", "com.bo", "", "es-xl"));
            countryList.Add(new Country("BOSNIA AND HERZEGOVINA", "BA", "ba"));
            countryList.Add(new Country("BOTSWANA", "BW", "co.bw"));
            countryList.Add(new Country("BOUVET ISLAND", "BV"));
            countryList.Add(new Country("BRAZIL", "BR", "com.br", "br", "pt-BR"));
            countryList.Add(new Country("BRITISH INDIAN OCEAN TERRITORY", "IO"));
            countryList.Add(new Country("BRUNEI DARUSSALAM", "BN", "bn"));
            countryList.Add(new Country("BULGARIA", "BG", "bg"));
            countryList.Add(new Country("BURKINA FASO", "BF", "bf"));
            countryList.Add(new Country("BURUNDI", "BI", "bi"));
            countryList.Add(new Country("CAMBODIA", "KH", "com.kh"));
            countryList.Add(new Country("CAMEROON", "CM", "cm"));
            countryList.Add(new Country("CANADA", "CA", "ca", "ca", "en-CA"));
            countryList.Add(new Country("CAPE VERDE", "CV"));
            countryList.Add(new Country("CAYMAN ISLANDS", "KY"));
            countryList.Add(new Country("CENTRAL AFRICAN REPUBLIC", "CF"));
            countryList.Add(new Country("CHAD", "TD", "td"));
            countryList.Add(new Country("CHILE", "CL", "cl", "cl", "es-CL"));
            countryList.Add(new Country("CHINA", "CN", "com.hk/intl/en", "cn", "en-CN"));
            countryList.Add(new Country("CHRISTMAS ISLAND", "CX"));
            countryList.Add(new Country("COCOS (KEELING) ISLANDS", "CC"));
            countryList.Add(new Country("COLOMBIA", "CO", "com.co", "co", "es-xl"));
            countryList.Add(new Country("COMOROS", "KM", "", "", "en-xa"));
            countryList.Add(new Country("CONGO", "CG"));
            countryList.Add(new Country("CONGO, THE DEMOCRATIC REPUBLIC OF THE", "CD", "cd"));
            countryList.Add(new Country("COOK ISLANDS", "CK", "co.ck"));
            countryList.Add(new Country("COSTA RICA", "CR", "co.cr", "", "es-xl"));
            countryList.Add(new Country("CÔTE D'IVOIRE", "CI", "ci"));
            countryList.Add(new Country("CROATIA", "HR", "hr"));
            countryList.Add(new Country("CUBA", "CU", "com.cu", "", "es-xl"));
            countryList.Add(new Country("CYPRUS", "CY", "com.cy"));
            countryList.Add(new Country("CZECH REPUBLIC", "CZ", "com/intl/cs"));
            countryList.Add(new Country("DENMARK", "DK", "dk", "dk", "da-DK"));
            countryList.Add(new Country("DJIBOUTI", "DJ", "dj", "", "en-xa"));
            countryList.Add(new Country("DOMINICA", "DM"));
            countryList.Add(new Country("DOMINICAN REPUBLIC", "DO", "com.do", "", "es-xl"));
            countryList.Add(new Country("ECUADOR", "EC", "com.ec", "", "es-xl"));
            countryList.Add(new Country("EGYPT", "EG", "com.eg", "", "en-xa"));
            countryList.Add(new Country("EL SALVADOR", "SV", "com.sv", "", "es-xl"));
            countryList.Add(new Country("EQUATORIAL GUINEA", "GQ"));
            countryList.Add(new Country("ERITREA", "ER"));
            countryList.Add(new Country("ESTONIA", "EE", "ee"));
            countryList.Add(new Country("ETHIOPIA", "ET", "com/intl/et"));
            countryList.Add(new Country("FALKLAND ISLANDS (MALVINAS)", "FK"));
            countryList.Add(new Country("FAROE ISLANDS", "FO"));
            countryList.Add(new Country("FIJI", "FJ", "com.fj"));
            countryList.Add(new Country("FINLAND", "FI", "fi", "fi", "fi-FI"));
            countryList.Add(new Country("FRANCE", "FR", "fr", "fr", "fr-FR"));
            countryList.Add(new Country("FRENCH GUIANA", "GF"));
            countryList.Add(new Country("FRENCH POLYNESIA", "PF"));
            countryList.Add(new Country("FRENCH SOUTHERN TERRITORIES", "TF"));
            countryList.Add(new Country("GABON", "GA", "ga"));
            countryList.Add(new Country("GAMBIA", "GM", "gm"));
            countryList.Add(new Country("GEORGIA", "GE", "ge"));
            countryList.Add(new Country("GERMANY", "DE", "de", "de", "de-DE"));
            countryList.Add(new Country("GHANA", "GH", "com.gh"));
            countryList.Add(new Country("GIBRALTAR", "GI", "com.gi"));
            countryList.Add(new Country("GREECE", "GR", "gr", "gr"));
            countryList.Add(new Country("GREENLAND", "GL", "gl"));
            countryList.Add(new Country("GRENADA", "GD"));
            countryList.Add(new Country("GUADELOUPE", "GP", "gp"));
            countryList.Add(new Country("GUAM", "GU"));
            countryList.Add(new Country("GUATEMALA", "GT", "com.gt", "", "es-xl"));
            countryList.Add(new Country("GUINEA", "GN"));
            countryList.Add(new Country("GUINEA-BISSAU", "GW"));
            countryList.Add(new Country("GUYANA", "GY", "gy"));
            countryList.Add(new Country("HAITI", "HT", "ht", "", "es-xl"));
            countryList.Add(new Country("HEARD ISLAND AND MCDONALD ISLANDS", "HM"));
            countryList.Add(new Country("HOLY SEE (VATICAN CITY STATE)", "VA"));
            countryList.Add(new Country("HONDURAS", "HN", "hn", "", "es-xl"));
            countryList.Add(new Country("HONG KONG", "HK", "com.hk/intl/en", "hk", "en-HK"));
            countryList.Add(new Country("HUNGARY", "HU", "hu"));
            countryList.Add(new Country("ICELAND", "IS", "is"));
            countryList.Add(new Country("INDIA", "IN", "co.in", "in", "en-IN"));
            countryList.Add(new Country("INDONESIA", "ID", "co.id", "id"));
            countryList.Add(new Country("IRAN, ISLAMIC REPUBLIC OF", "IR"));
            countryList.Add(new Country("IRAQ", "IQ", "", "", "en-xa"));
            countryList.Add(new Country("IRELAND", "IE", "ie", "ie", "en-IE"));
            countryList.Add(new Country("ISRAEL", "IL", "co.il"));
            countryList.Add(new Country("ITALY", "IT", "it", "it", "it-IT"));
            countryList.Add(new Country("JAMAICA", "JM", "com.jm"));
            countryList.Add(new Country("JAPAN", "JP", "co.jp", ".co.jp", "en-JP"));
            countryList.Add(new Country("JORDAN", "JO", "jo", "", "en-xa"));
            countryList.Add(new Country("KAZAKHSTAN", "KZ", "kz"));
            countryList.Add(new Country("KENYA", "KE", "co.ke"));
            countryList.Add(new Country("KIRIBATI", "KI", "ki"));
            countryList.Add(new Country("KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF", "KP"));
            countryList.Add(new Country("KOREA, REPUBLIC OF", "KR", "co.kr/intl/en", "kr", "en-KR"));
            countryList.Add(new Country("KUWAIT", "KW", "com.kw", "", "en-xa"));
            countryList.Add(new Country("KYRGYZSTAN", "KG", "kg"));
            countryList.Add(new Country("LAO PEOPLE'S DEMOCRATIC REPUBLIC", "LA"));
            countryList.Add(new Country("LATVIA", "LV", "lv"));
            countryList.Add(new Country("LEBANON", "LB", "com.lb", "", "en-xa"));
            countryList.Add(new Country("LESOTHO", "LS", "co.ls"));
            countryList.Add(new Country("LIBERIA", "LR"));
            countryList.Add(new Country("LIBYA", "LY", "com.ly", "", "en-xa"));
            countryList.Add(new Country("LIECHTENSTEIN", "LI", "li"));
            countryList.Add(new Country("LITHUANIA", "LT", "lt"));
            countryList.Add(new Country("LUXEMBOURG", "LU", "lu"));
            countryList.Add(new Country("MACAO", "MO"));
            countryList.Add(new Country("MACEDONIA, THE FORMER YUGOSLAV REPUBLIC OF", "MK", "com/intl/mk"));
            countryList.Add(new Country("MADAGASCAR", "MG", "mg"));
            countryList.Add(new Country("MALAWI", "MW", "mw"));
            countryList.Add(new Country("MALAYSIA", "MY", "com.my", "malaysia"));
            countryList.Add(new Country("MALDIVES", "MV", "mv"));
            countryList.Add(new Country("MALI", "ML", "ml"));
            countryList.Add(new Country("MALTA", "MT", "com.mt"));
            countryList.Add(new Country("MARSHALL ISLANDS", "MH"));
            countryList.Add(new Country("MARTINIQUE", "MQ"));
            countryList.Add(new Country("MAURITANIA", "MR", "", "", "en-xa"));
            countryList.Add(new Country("MAURITIUS", "MU", "mu"));
            countryList.Add(new Country("MAYOTTE", "YT"));
            countryList.Add(new Country("MEXICO", "MX", "com.mx", "mx", "es-MX"));
            countryList.Add(new Country("MICRONESIA, FEDERATED STATES OF", "FM", "fm"));
            countryList.Add(new Country("MOLDOVA, REPUBLIC OF", "MD", "md"));
            countryList.Add(new Country("MONACO", "MC"));
            countryList.Add(new Country("MONGOLIA", "MN", "mn"));
            countryList.Add(new Country("MONTENEGRO", "ME"));
            countryList.Add(new Country("MONTSERRAT", "MS", "ms"));
            countryList.Add(new Country("MOROCCO", "MA", "co.ma", "", "en-xa"));
            countryList.Add(new Country("MOZAMBIQUE", "MZ"));
            countryList.Add(new Country("MYANMAR", "MM"));
            countryList.Add(new Country("NAMIBIA", "NA", "com.na"));
            countryList.Add(new Country("NAURU", "NR"));
            countryList.Add(new Country("NEPAL", "NP", "com.np"));
            countryList.Add(new Country("NETHERLANDS", "NL", "nl", "nl", "nl-NL"));
            countryList.Add(new Country("NEW CALEDONIA", "NC"));
            countryList.Add(new Country("NEW ZEALAND", "NZ", "co.nz", "nz", "en-NZ"));
            countryList.Add(new Country("NICARAGUA", "NI", "com.ni", "", "es-xl"));
            countryList.Add(new Country("NIGER", "NE", "ne"));
            countryList.Add(new Country("NIGERIA", "NG", "com.ng"));
            countryList.Add(new Country("NIUE", "NU", "nu"));
            countryList.Add(new Country("NORFOLK ISLAND", "NF", "com.nf"));
            countryList.Add(new Country("NORTHERN MARIANA ISLANDS", "MP"));
            countryList.Add(new Country("NORWAY", "NO", "no", "no", "nb-NO"));
            countryList.Add(new Country("OMAN", "OM", "com.om", "", "en-xa"));
            countryList.Add(new Country("PAKISTAN", "PK", "com.pk"));
            countryList.Add(new Country("PALAU", "PW"));
            countryList.Add(new Country("PALESTINIAN TERRITORY, OCCUPIED", "PS", "ps", "", "en-xa"));
            countryList.Add(new Country("PANAMA", "PA", "com.pa", "", "es-xl"));
            countryList.Add(new Country("PAPUA NEW GUINEA", "PG"));
            countryList.Add(new Country("PARAGUAY", "PY", "com.py", "", "es-xl"));
            countryList.Add(new Country("PERU", "PE", "com.pe", "pe", "es-xl"));
            countryList.Add(new Country("PHILIPPINES", "PH", "com.ph", "ph", "en-PH"));
            countryList.Add(new Country("PITCAIRN", "PN", "pn"));
            countryList.Add(new Country("POLAND", "PL", "pl", "pl"));
            countryList.Add(new Country("PORTUGAL", "PT", "pt", "", "pt-PT"));
            countryList.Add(new Country("PUERTO RICO", "PR", "com.pr"));
            countryList.Add(new Country("QATAR", "QA", "com.qa", "", "en-xa"));
            countryList.Add(new Country("RÉUNION", "RE"));
            countryList.Add(new Country("ROMANIA", "RO", "ro", "ro"));
            countryList.Add(new Country("RUSSIAN FEDERATION", "RU", "ru", "ru", "ru-RU"));
            countryList.Add(new Country("RWANDA", "RW", "rw"));
            countryList.Add(new Country("SAINT HELENA, ASCENSION AND TRISTAN DA CUNHA", "SH", "sh"));
            countryList.Add(new Country("SAINT KITTS AND NEVIS", "KN"));
            countryList.Add(new Country("SAINT LUCIA", "LC"));
            countryList.Add(new Country("SAINT PIERRE AND MIQUELON", "PM"));
            countryList.Add(new Country("SAINT VINCENT AND THE GRENADINES", "VC", "com.vc"));
            countryList.Add(new Country("SAMOA", "WS", "ws"));
            countryList.Add(new Country("SAN MARINO", "SM", "sm"));
            countryList.Add(new Country("SAO TOME AND PRINCIPE", "ST", "st"));
            countryList.Add(new Country("SAUDI ARABIA", "SA", "com.sa", "", "en-xa"));
            countryList.Add(new Country("SENEGAL", "SN", "sn"));
            countryList.Add(new Country("SERBIA", "RS", "rs"));
            countryList.Add(new Country("SEYCHELLES", "SC", "sc"));
            countryList.Add(new Country("SIERRA LEONE", "SL", "com.sl"));
            countryList.Add(new Country("SINGAPORE", "SG", ".com.sg", "sg", "en-SG"));
            countryList.Add(new Country("SLOVAKIA", "SK", "sk"));
            countryList.Add(new Country("SLOVENIA", "SI", "si"));
            countryList.Add(new Country("SOLOMON ISLANDS", "SB", "com.sb"));
            countryList.Add(new Country("SOMALIA", "SO", "com/intl/so", "", "en-xa"));
            countryList.Add(new Country("SOUTH AFRICA", "ZA", "co.za"));
            countryList.Add(new Country("SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS", "GS"));
            countryList.Add(new Country("SPAIN", "ES", "es", "es", "es-ES"));
            countryList.Add(new Country("SRI LANKA", "LK", "lk"));
            countryList.Add(new Country("SUDAN", "SD", "", "", "en-xa"));
            countryList.Add(new Country("SURINAME", "SR"));
            countryList.Add(new Country("SVALBARD AND JAN MAYEN", "SJ"));
            countryList.Add(new Country("SWAZILAND", "SZ"));
            countryList.Add(new Country("SWEDEN", "SE", "se", "se", "sv-SE"));
            countryList.Add(new Country("SWITZERLAND", "CH", "ch", "ch", "en-CH"));
            countryList.Add(new Country("SYRIA", "SY", "", "", "en-xa"));
            countryList.Add(new Country("TAIWAN, PROVINCE OF CHINA", "TW", "com.tw", "tw", "en-TW"));
            countryList.Add(new Country("TAJIKISTAN", "TJ", "com.tj"));
            countryList.Add(new Country("TANZANIA, UNITED REPUBLIC OF", "TZ", "co.tz"));
            countryList.Add(new Country("THAILAND", "TH", "co.th/intl/en", "th"));
            countryList.Add(new Country("TIMOR-LESTE", "TL", "tl"));
            countryList.Add(new Country("TOGO", "TG", "tg"));
            countryList.Add(new Country("TOKELAU", "TK", "tk"));
            countryList.Add(new Country("TONGA", "TO", "to"));
            countryList.Add(new Country("TRINIDAD AND TOBAGO", "TT", "tt"));
            countryList.Add(new Country("TUNISIA", "TN", "", "", "en-xa"));
            countryList.Add(new Country("TURKEY", "TR", "com.tr", "tr"));
            countryList.Add(new Country("TURKMENISTAN", "TM", "tm"));
            countryList.Add(new Country("TURKS AND CAICOS ISLANDS", "TC"));
            countryList.Add(new Country("TUVALU", "TV"));
            countryList.Add(new Country("UGANDA", "UG", "co.ug"));
            countryList.Add(new Country("UKRAINE", "UA", "com.ua"));
            countryList.Add(new Country("UNITED ARAB EMIRATES", "AE", "ae/intl/en", "", "en-xa"));
            countryList.Add(new Country("UNITED KINGDOM", "GB", "co.uk", "uk", "en-GB"));
            countryList.Add(new Country("UNITED STATES", "US", "com", ".com", "en-US"));
            countryList.Add(new Country("UNITED STATES MINOR OUTLYING ISLANDS", "UM"));
            countryList.Add(new Country("URUGUAY", "UY", "com.uy", "", "es-xl"));
            countryList.Add(new Country("UZBEKISTAN", "UZ", "co.uz"));
            countryList.Add(new Country("VANUATU", "VU", "vu"));
            countryList.Add(new Country("VENEZUELA, BOLIVARIAN REPUBLIC OF", "VE", "co.ve", "ve", "es-xl"));
            countryList.Add(new Country("VIETNAM", "VN", "com.vn", "vn"));
            countryList.Add(new Country("VIRGIN ISLANDS, BRITISH", "VG", "vg"));
            countryList.Add(new Country("VIRGIN ISLANDS, U.S.", "VI"));
            countryList.Add(new Country("WALLIS AND FUTUNA", "WF"));
            countryList.Add(new Country("WESTERN SAHARA", "EH"));
            countryList.Add(new Country("YEMEN", "YE", "", "", "en-xa"));
            countryList.Add(new Country("ZAMBIA", "ZM", "co.zm"));
            countryList.Add(new Country("ZIMBABWE", "ZW", "co.zw"));

            // ToTitleCase leaves words in all capitals unchanged, so each name is lowercased
            // first. For example, "UNITED KINGDOM" becomes "united kingdom" and then "United
            // Kingdom". The casing follows the current culture.
            for (int i = 0; i < countryList.Count; i++)
            {
                countryList[i].Name = countryList[i].Name.ToLower();
                countryList[i].Name = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(countryList[i].Name);
            }

            // Uses the icon embedded in the running executable as the window icon.
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Replaces the menu strip's renderer with one built from the topMenu_BG resource.
            menuStrip.Renderer = new CustomRender(Resources.topMenu_BG);
            mainPanel.Controls.Clear();
            // The welcome control receives this form, so it can reach its public fields and panel.
            mainPanel.Controls.Add(new WelcomeScreen.welcomeControl(this));
            Serializer ser = new Serializer(this);
            // Loads saved settings before the defaults below, so only search countries still null
            // after loading fall back to the United States.
            ser.doDeserialization(false, "", true, true);
            // The same search is done for Google, Yahoo and Bing. The loop has no break, so the
            // last entry with Code "US" wins, and the table holds only one.
            if (generalSettings.GoogleCountry == null)
            {
                for (int i = 0; i < countryList.Count; i++)
                {
                    if (countryList[i].Code == "US")
                    {
                        generalSettings.GoogleCountry = countryList[i];
                    }
                }
            }

            if (generalSettings.YahooCountry == null)
            {
                for (int i = 0; i < countryList.Count; i++)
                {
                    if (countryList[i].Code == "US")
                    {
                        generalSettings.YahooCountry = countryList[i];
                    }
                }
            }

            if (generalSettings.BingCountry == null)
            {
                for (int i = 0; i < countryList.Count; i++)
                {
                    if (countryList[i].Code == "US")
                    {
                        generalSettings.BingCountry = countryList[i];
                    }
                }
            }

            // Copies the registration text given to the constructor into the settings object.
            generalSettings.RegTo = regTo;
            // Tray context menu. "Show" toggles the window through toggleForm, and "Exit" runs the
            // full exit path in ExitFromTrayBar.
            this.trayMenu = new ContextMenu();
            this.trayMenu.MenuItems.Add("Show Rankerizer", new EventHandler(this.toggleForm));
            this.trayMenu.MenuItems.Add("Exit", new EventHandler(this.ExitFromTrayBar));

            this.trayIcon = new NotifyIcon();
            this.trayIcon.Text = "Rankerizer";
            // Builds a 40 by 40 icon from the logo resource for the notification area.
            this.trayIcon.Icon = new System.Drawing.Icon(Resources.logo_256x256, 40, 40);

            // Every click on the tray icon reaches toggleForm, which acts only on a left click or
            // on an event without mouse data.
            this.trayIcon.Click += new EventHandler(this.toggleForm);
            this.trayIcon.ContextMenu = this.trayMenu;
            this.trayIcon.Visible = true;

            // The Run value written in MainForm_FormClosing passes "silent", so a start at login
            // begins minimised with no taskbar button, reachable only from the tray.
            if (args.Length > 0 && args[0] == "silent")
            {
                this.ShowInTaskbar = false;
                this.WindowState = FormWindowState.Minimized;
                autoRunTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on every close attempt, including one that only hides the window. Auto-run projects
        /// decide first whether the per-user Run entry is written or deleted. After that, either
        /// the close is turned into a hide, or the user confirms and the state is saved.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (HaveAutoRunProjects())
            {
                try
                {
                    // Opens the current user's Run key for writing. Its value is the startup
                    // folder, the executable name and the "silent" argument, which MainForm_Load
                    // recognises.
                    using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                    {
                        rk.SetValue("Rankerizer", Application.StartupPath + "\\Rankerizer.exe silent");
                    }
                }
                catch (Exception ex)
                {
                    // Shows a failure to write the value with its stack trace; closing still goes
                    // on.
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                }
            }
            else
            {
                try
                {
                    using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                    {
                        // With no auto-run project left, the Run value is removed. Any failure,
                        // including a value that is not there, is ignored.
                        rk.DeleteValue("Rankerizer");
                    }
                }
                catch
                { }
            }

            // With auto-run projects present, closing the window only hides it to the tray, and
            // the app keeps running for the timer. Exit, from the menu or the tray, and Windows
            // shutting down close for real. This calls HaveAutoRunProjects a second time, which
            // reads every project file again.
            if(e.CloseReason == CloseReason.UserClosing && HaveAutoRunProjects())
            {
                // Cancelling the close keeps the process and the timer alive; the window goes to
                // the tray as in toggleForm.
                e.Cancel = true;
                this.ShowInTaskbar = false;
                this.WindowState = FormWindowState.Minimized;
                return;
            }

            // The default button is the second one, No, so pressing Enter keeps the app open.
            string message = "Do you want to exit?";
            string title = "Warning!";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(this, message, title, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                Serializer ser = new Serializer(this);
                // The first doSerialization argument is true only when the open project has both a
                // UniqueID and a Domain. In either case the other two arguments are true.
                if (string.IsNullOrEmpty(project.UniqueID) || string.IsNullOrEmpty(project.Domain))
                {
                    ser.doSerialization(false, true, true);
                }
                else
                {
                    ser.doSerialization(true, true, true);
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Opens the preference dialog modally with true; the proxy item opens the same form with
        /// false.
        /// </summary>
        private void generalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RankChecker.Settings.Preference pref = new Settings.Preference(this, true);
            pref.ShowDialog();
        }

        private void proxySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RankChecker.Settings.Preference pref = new Settings.Preference(this, false);
            pref.ShowDialog();
        }

        /// <summary>
        /// Modal dialog that receives this form so it can replace the project and the panel
        /// contents.
        /// </summary>
        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RankChecker.WelcomeScreen.newProjectWindow newProject = new WelcomeScreen.newProjectWindow(this);
            newProject.ShowDialog();
        }

        /// <summary>
        /// Modal dialog that receives this form, in the same way as the new-project dialog.
        /// </summary>
        private void loadProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RankChecker.WelcomeScreen.loadProjectWindow loadProject = new WelcomeScreen.loadProjectWindow(this);
            loadProject.ShowDialog();
        }

        /// <summary>
        /// Saves without any check for an open project beyond the null test. Any exception from the
        /// serializer is swallowed, and after a failed save, which the serializer shows, the
        /// confirmation box is not shown.
        /// </summary>
        private void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (project != null)
            {
                try
                {
                    Serializer ser = new Serializer(this);
                    if (ser.doSerialization(true, false, false))
                    {
                        MessageBox.Show("Project saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Saves the current project, swaps the panel back to the welcome control, and starts a
        /// fresh empty project. A project whose save failed stays open.
        /// </summary>
        private void closeProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (project != null)
            {
                try
                {
                    Serializer ser = new Serializer(this);
                    if (!ser.doSerialization(true, false, false))
                    {
                        return;
                    }
                    MessageBox.Show("Project saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                catch
                { }
            }
            // Only the first panel control is disposed before the panel is cleared, then a new
            // welcome control is shown.
            if (mainPanel.Controls.Count > 0)
            {
                mainPanel.Controls[0].Dispose();
                mainPanel.Controls.Clear();
                mainPanel.Controls.Add(new WelcomeScreen.welcomeControl(this));
            }

            // A project without a UniqueID is kept as it is, and one with an ID is replaced by an
            // empty Project.
            if (!string.IsNullOrEmpty(project.UniqueID))
            {
                project = new RankChecker.Projects.Project();
            }
        }
        
        /// <summary>
        /// Application.Exit closes the form with a reason other than UserClosing.
        /// MainForm_FormClosing therefore goes on to the exit prompt even when auto-run projects
        /// exist.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RankChecker.WelcomeScreen.AboutBox ab = new WelcomeScreen.AboutBox();
            ab.ShowDialog();
        }

        /// <summary>
        /// Opens a support page in the program registered for the http protocol. Any failure, such
        /// as a missing key or an unexpected format, is ignored, and nothing opens.
        /// </summary>
        private void contactUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string sub = @"http\shell\open\command";
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(sub, false))
                {
                    // Takes the text between the first pair of double quotes in the default
                    // command. For example, "C:\b\browser.exe" -- "%1" splits into "",
                    // C:\b\browser.exe, " -- ", "%1", "" and yields the executable path. A value
                    // with no quotes throws here.
                    string path = ((string)key.GetValue(null, null)).Split('"')[1];
                    System.Diagnostics.Process.Start(path, "http://www.vendor.example/support");
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Runs only after a close that was not cancelled. It removes the tray icon so it does not
        /// linger after exit, then ends the message loop.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            trayIcon.Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Tray "Exit" handler. It goes through Application.Exit, so the FormClosing logic (Run
        /// entry, exit prompt) applies, without hiding to the tray. Only when the window has closed
        /// is the tray icon disposed.
        /// </summary>
        private void ExitFromTrayBar(object sender, EventArgs e)
        {
            Application.Exit();
            if (this.IsDisposed)
                this.trayIcon.Dispose();
        }

        /// <summary>
        /// Reports whether any saved project file has AutoRun set. It deserialises each *.xml file
        /// in the Projects folder in turn and returns true at the first match. A missing folder, an
        /// empty folder, or files whose Project is null all give false.
        /// </summary>
        public bool HaveAutoRunProjects()
        {
            string[] xmlFiles = null;
            // Per-user base folder; project files live in its Projects subfolder.
            string location = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rankerizer\\";
            if (Directory.Exists(location + "\\Projects\\"))
            {
                xmlFiles = Directory.GetFiles(location + "\\Projects\\", "*.xml");
            }
            if (xmlFiles != null)
            {
                if (xmlFiles.Length > 0)
                {
                    for (int i = 0; i < xmlFiles.Length; i++)
                    {
                        string xmlPath = xmlFiles[i];
                        try
                        {
                            SerialProject sp = new SerialProject();
                            sp.doDeserial(xmlPath);
                            if (sp.Project != null)
                            {
                                if (sp.Project.AutoRun)
                                {
                                    return true;
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            // A file that fails to load is reported in a message box and skipped,
                            // so one bad file does not hide auto-run projects in the others.
                            MessageBox.Show(exp.Message + Environment.NewLine + exp.StackTrace);
                            continue;
                        }
                    }
                }
            }
            return false;
        }
    
        /// <summary>
        /// Shared by the tray icon click and the tray menu item. It hides a normal or maximised
        /// window to the tray and restores a minimised one.
        /// </summary>
        public void toggleForm(object sender, EventArgs e)
        {
            // Click events from the tray icon carry MouseEventArgs, and only the left button
            // toggles, so a right click opens the context menu without moving the window. The menu
            // item passes other event args and always toggles.
            if ((e.GetType().ToString() == "System.Windows.Forms.MouseEventArgs" && ((MouseEventArgs)e).Button == MouseButtons.Left) || e.GetType().ToString() != "System.Windows.Forms.MouseEventArgs")
            {
                if (this.WindowState == FormWindowState.Normal || WindowState == FormWindowState.Maximized)
                {
                    // Minimised with no taskbar button, the window is reachable only through the
                    // tray icon.
                    // The taskbar button goes first: Mono re-creates the window for it and waits
                    // for a minimised window to appear forever.
                    this.ShowInTaskbar = false;
                    this.WindowState = FormWindowState.Minimized;
                }
                else
                {
                    // On restore, the window state is set first and the taskbar button second, the
                    // reverse of the hide order above.
                    this.WindowState = FormWindowState.Normal;
                    this.ShowInTaskbar = true;
                }
            }
        }

        /// <summary>
        /// Timer loop for unattended runs. When no scan is active, it reads every project file,
        /// queues auto-run projects not updated today, then starts a run if none is active. It
        /// polls every 5000 ms while work is queued or running and every 300000 ms when idle. pos
        /// records the last step reached so that an error message shows where it failed.
        /// </summary>
        private void autoRunTimer_Tick(object sender, EventArgs e)
        {
            // Step marker shown in brackets in the error box: 3 means loading a file or matching
            // its countries, 9 and 10 mean preparing the dequeued project.
            int pos = 0;
            try
            {
                // hiddenStarted is cleared once nothing is left to run, so the Projects folder is
                // read again on a later tick, and projects due on a later day are found.
                if (!hiddenStarted)
                {
                    pos = 1;
                    hiddenStarted = true;
                    string[] xmlFiles = null;
                    string location = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rankerizer\\";
                    if (Directory.Exists(location + "\\Projects\\"))
                    {
                        xmlFiles = Directory.GetFiles(location + "\\Projects\\", "*.xml");
                    }
                    pos = 2;
                    if (xmlFiles != null)
                    {
                        if (xmlFiles.Length > 0)
                        {
                            // An exception from any file ends this scan at the outer catch.
                            // Projects already queued stay queued, and hiddenStarted stays true,
                            // so no rescan happens until the queue empties.
                            foreach (string xmlPath in xmlFiles)
                            {
                                pos = 3;
                                SerialProject sp = new SerialProject();
                                sp.doDeserial(xmlPath);
                                // A file that holds no project is skipped, as HaveAutoRunProjects does.
                                if (sp.Project == null)
                                    continue;

                                // Countries missing from a saved project take the general settings
                                // values, which MainForm_Load has already filled in.
                                if(sp.Project.GoogleCountry == null)
                                    sp.Project.GoogleCountry = generalSettings.GoogleCountry;
                                if(sp.Project.YahooCountry == null)
                                    sp.Project.YahooCountry = generalSettings.YahooCountry;
                                if(sp.Project.BingCountry == null)
                                    sp.Project.BingCountry =generalSettings.BingCountry;
                                // Swaps each country for the entry in countryList with the same
                                // Code, so the run uses the objects from the table. A code not in
                                // the table keeps the loaded object.
                                for (int i = 0; i < countryList.Count; i++)
                                {
                                    if (countryList[i].Code == sp.Project.GoogleCountry.Code)
                                    {
                                        sp.Project.GoogleCountry = countryList[i];
                                    }
                                    if (countryList[i].Code == sp.Project.YahooCountry.Code)
                                    {
                                        sp.Project.YahooCountry = countryList[i];
                                    }
                                    if (countryList[i].Code == sp.Project.BingCountry.Code)
                                    {
                                        sp.Project.BingCountry = countryList[i];
                                    }
                                }
                                pos = 4;
                                if (sp.Project != null)
                                {
                                    if (sp.Project.AutoRun)
                                    {
                                        // Compares short date strings in the current culture, so
                                        // any other day, earlier or later, queues the project. For
                                        // example, a project last updated yesterday has a
                                        // different string from today and is queued, while one
                                        // stamped this morning is skipped.
                                        if (sp.Project.LatestFullUpdate.ToShortDateString().CompareTo(DateTime.Today.ToShortDateString()) != 0)
                                        {
                                            pos = 5;
                                            hiddenWaitingList.Add(sp.Project);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                pos = 6;
                // Dispatch step, reached on every tick. A new run starts only when the previous
                // worker has completed and cleared hiddenWorking.
                if (!hiddenWorking)
                {
                    pos = 7;
                    if (hiddenWaitingList.Count > 0)
                    {
                        pos = 8;
                        // Returns to 5000 ms polling, since a scan after an idle period may have
                        // just queued work.
                        autoRunTimer.Interval = 5000;
                        hiddenWorking = true;
                        // Takes projects in the order their files were listed, one per run.
                        hiddenProject = hiddenWaitingList.First();
                        hiddenWaitingList.RemoveAt(0);

                        // Repeats the defaulting and table matching for the project taken from the
                        // queue.
                        pos = 9;
                        if (hiddenProject.GoogleCountry == null)
                            hiddenProject.GoogleCountry = generalSettings.GoogleCountry;
                        if (hiddenProject.YahooCountry == null)
                            hiddenProject.YahooCountry = generalSettings.YahooCountry;
                        if (hiddenProject.BingCountry == null)
                            hiddenProject.BingCountry = generalSettings.BingCountry;

                        pos = 10;
                        for (int i = 0; i < countryList.Count; i++)
                        {
                            if (countryList[i].Code == hiddenProject.GoogleCountry.Code)
                            {
                                hiddenProject.GoogleCountry = countryList[i];
                            }
                            if (countryList[i].Code == hiddenProject.YahooCountry.Code)
                            {
                                hiddenProject.YahooCountry = countryList[i];
                            }
                            if (countryList[i].Code == hiddenProject.BingCountry.Code)
                            {
                                hiddenProject.BingCountry = countryList[i];
                            }
                        }
                        pos = 11;
                        // A fresh worker for each project. DoWork runs off the UI thread.
                        // RunWorkerCompleted is raised back on the UI thread, where it saves the
                        // project and clears hiddenWorking.
                        BackgroundWorker bw = new BackgroundWorker();
                        bw.DoWork += new DoWorkEventHandler(hiddenWorker_DoWork);
                        bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(hiddenWorker_RunWorkerCompleted);
                        if (!bw.IsBusy)
                            bw.RunWorkerAsync();
                    }
                    else
                    {
                        pos = 12;
                        // Nothing is left to run, so it polls every 300000 ms (5 minutes) instead,
                        // and reads the Projects folder again then.
                        autoRunTimer.Interval = 300000;
                        hiddenStarted = false;
                    }
                }
                pos = 13;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + " (" + pos.ToString() + ")\n" + exp.StackTrace);
            }
        }

        /// <summary>
        /// Checks every keyword of hiddenProject in sequence on the worker thread, updating the
        /// keywords in place. A pause comes before each keyword, and the check waits while inUse is
        /// set.
        /// </summary>
        private void hiddenWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Random random = new Random();
            for (int i = 0; i < hiddenProject.Keywords.Count; i++)
            {
                if (hiddenProject.AllowYahoo)
                {
                    // With Yahoo allowed, each keyword waits a random 30000 to 49999 ms. Otherwise
                    // it waits DelaySearches plus 0 to 99, so a DelaySearches of 2000 gives 2000
                    // to 2099 ms.
                    int delay = random.Next(30000, 50000);
                    Thread.Sleep(delay);
                }
                else
                    Thread.Sleep(generalSettings.DelaySearches + random.Next(100));
                
                // Checked after the delay and again every 60000 ms, so a run can be held at a
                // keyword boundary for as long as inUse stays true.
                while (inUse)
                    Thread.Sleep(60000);

                // Passes the project's domain, the proxy and general settings, and the three
                // search countries matched from the table; the keyword object records the outcome.
                hiddenProject.Keywords[i].getRanksToday(hiddenProject.AllowYahoo, hiddenProject.AllowGoogle, hiddenProject.AllowBing, false, hiddenProject.Domain, proxySettings, generalSettings, hiddenProject.GoogleCountry, hiddenProject.YahooCountry, hiddenProject.BingCountry);
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends, whether it finished or threw. The outcome is in
        /// e.Error.
        /// </summary>
        private void hiddenWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set before saving so that the value written to the file makes a later scan on the
            // same day skip this project. A run that failed is saved unstamped, to be run again.
            if (e.Error == null)
                hiddenProject.LatestFullUpdate = DateTime.Now;
            // Writes the checked project back through SerialProject, with its keyword results and,
            // after a run without error, the new date.
            SerialProject sp = new SerialProject();
            sp.Project = hiddenProject;
            sp.doSerial();
            // Cleared only after saving, so the next tick can dispatch the next queued project, or
            // go idle and later rescan.
            hiddenWorking = false;
        }
    }
}
