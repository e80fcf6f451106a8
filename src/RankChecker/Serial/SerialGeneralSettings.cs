/*
 * Saves a GeneralSettings object to an XML file in the user's roaming application data folder and
 * loads it back, by wrapping it in this holder and running XmlSerializer over the holder. doSerial
 * writes the wrapped value, and doDeserial replaces it with the file's contents, or with null when
 * no file exists. Errors in either direction are shown in a message box instead of being thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RankChecker.Settings;

namespace RankChecker.Serial
{
    [Serializable]
    public class SerialGeneralSettings
    {
        private GeneralSettings generalSettings;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the holder during
        /// deserialization.
        /// </summary>
        public SerialGeneralSettings()
		{ }

        public void doSerial()
		{
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rankerizer\\";
            string file = folder+"generalSettings.xml";

            try
            {
				if (!Directory.Exists(folder)) {
					Directory.CreateDirectory(folder);
				}

                if (File.Exists(file))
                {
                    File.Delete(file);
                }

                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(SerialGeneralSettings));
                StreamWriter w = new StreamWriter(file);
                x.Serialize(w, this);
                w.Close();
			}
			catch (Exception ex) {
                MessageBox.Show("Error (Serial.): "+ex.Message+Environment.NewLine+file+Environment.NewLine+ex.StackTrace);
			}
        }
		public GeneralSettings doDeserial () {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rankerizer\\";
            string file = folder+"generalSettings.xml";

            if (!File.Exists(file)) {
                generalSettings = null;
                return generalSettings;
            }

            try
            {
                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(SerialGeneralSettings));
                using (FileStream r = new FileStream(file, FileMode.Open))
                {
                    SerialGeneralSettings dataCollection = (SerialGeneralSettings)x.Deserialize(r);
                    generalSettings = dataCollection.generalSettings;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error (Deserializare): " + e.Message + Environment.NewLine + file + Environment.NewLine + e.StackTrace);
            }
            // After a read error, this returns whatever value the field held before the call.
            return generalSettings;
		}
        /// <summary>
        /// XmlSerializer only writes public members, so this property, not the private field,
        /// carries the settings into and out of the file.
        /// </summary>
        public GeneralSettings GeneralSettings
        {
            get { return generalSettings; }
            set { this.generalSettings = value; }
        }

	}
}
