using System;

namespace RankChecker.Serial
{
    /// <summary>
    /// Saves and loads the main form's open project, proxy settings and general settings.
    /// </summary>
    public class Serializer
    {
        private MainForm main;

        public Serializer(MainForm m)
        {
            main = m;
        }

        /// <summary>
        /// Saves what is asked for; false when the project could not be saved.
        /// </summary>
        public bool doSerialization(bool project, bool proxy, bool general)
        {
            bool saved = true;
            if (project)
            {
                SerialProject sp = new SerialProject();
                sp.Project = main.project;
                saved = sp.doSerial();
            }

            if (proxy)
            {
                SerialProxySettings sps = new SerialProxySettings();
                sps.ProxySettings = main.proxySettings;
                sps.doSerial();
            }

            if (general)
            {
                SerialGeneralSettings sgs = new SerialGeneralSettings();
                sgs.GeneralSettings = main.generalSettings;
                sgs.doSerial();
            }
            return saved;
        }

        /// <summary>
        /// Reads back what is asked for. Where a read gives null (no file yet), the main form
        /// keeps its own value.
        /// </summary>
        public void doDeserialization(bool project, string path, bool proxy, bool general)
        {
            if (project)
            {
                SerialProject sp = new SerialProject();
                sp.doDeserial(path);
                if (sp.Project != null)
                {
                    main.project = sp.Project;
                }
            }

            if (proxy)
            {
                Settings.Proxy.ProxySettings proxySettings = new SerialProxySettings().doDeserial();
                if (proxySettings != null)
                {
                    main.proxySettings = proxySettings;
                }
            }

            if (general)
            {
                Settings.GeneralSettings generalSettings = new SerialGeneralSettings().doDeserial();
                if (generalSettings != null)
                {
                    main.generalSettings = generalSettings;
                }
            }
        }
    }
}
