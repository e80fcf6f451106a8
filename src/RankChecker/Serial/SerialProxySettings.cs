/*
 * Saves and loads a ProxySettings value as XML in the fixed file proxySettings.xml, inside a
 * Rankerizer folder under the user's application-data directory. doSerial writes this whole
 * wrapper with XmlSerializer, and doDeserial reads a wrapper back and copies its inner value into
 * this instance before returning it. Both methods build the same path separately, so they must be
 * changed together. Errors are shown in a message box and not rethrown, so callers cannot detect
 * them.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using RankChecker.Settings.Proxy;

namespace RankChecker.Serial
{
    [Serializable]
    public class SerialProxySettings
    {
        private ProxySettings proxySettings;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the instance it fills
        /// during Deserialize.
        /// </summary>
        public SerialProxySettings() { }

        public void doSerial()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rankerizer\\";
            string file = folder + "proxySettings.xml";

            try
            {

                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                // The old file is removed first, so the write starts from an empty file.
                if (File.Exists(file)) File.Delete(file);

                XmlSerializer serializer = new XmlSerializer(typeof(SerialProxySettings));


                StreamWriter strm = new StreamWriter(file);
                serializer.Serialize(strm, this);
                strm.Close();

            }
            catch (Exception exc)
            {
                MessageBox.Show("Error (Serial.): " + exc.Message + Environment.NewLine +
                        file + Environment.NewLine + exc.StackTrace);
            }

        }

        public ProxySettings doDeserial()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rankerizer\\";
            string file = folder + "proxySettings.xml";

            // With no saved file the result is null rather than an empty settings object.
            if (!File.Exists(file))
                proxySettings = null;
            else
            {
                try
                {

                    XmlSerializer serializer = new XmlSerializer(typeof(SerialProxySettings));
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs in the file are skipped and, with no resolver, no external resources
                    // are fetched while reading.
                    readerSettings.DtdProcessing = DtdProcessing.Ignore;
                    readerSettings.XmlResolver = null;
                    using (FileStream dstream = new FileStream(file, FileMode.Open))
                    using (XmlReader reader = XmlReader.Create(dstream, readerSettings))
                    {
                        SerialProxySettings tmp = (SerialProxySettings)serializer.Deserialize(reader);
                        this.proxySettings = tmp.proxySettings;
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Error (Deserializare): " + exc.Message + Environment.NewLine +
                        file + Environment.NewLine + exc.StackTrace);
                }
            }

            // If deserialization failed, the field keeps whatever value it held before, and that
            // value is returned.
            return this.proxySettings;
        }

        public ProxySettings ProxySettings
        {
            get { return this.proxySettings; }
            set { this.proxySettings = value; }
        }
    }
}
