/*
 * Saves a project as XML under the roaming application data folder and loads it back. doSerial
 * names the file from the project's name and unique ID, creates any missing folders and serializes
 * this wrapper. doDeserial reads such a file and copies the loaded project into this instance.
 * Errors in either method are shown in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace RankChecker.Serial
{
    [Serializable]
    public class SerialProject
    {
        /// <summary>
        /// XmlSerializer writes only public members, so this field reaches the XML through the
        /// Project property.
        /// </summary>
        private Projects.Project project;

        public SerialProject()
        {

        }

        public bool doSerial()
        {
            string folderPath = System.Environment.GetFolderPath(
                Environment.SpecialFolder.ApplicationData) + @"\Rankerizer\";

            string fileName = "";

            // Project must be set before saving, because it is read here outside the try block. If
            // Domain is null the name stays empty and the file is saved as ".xml".
            if (project.Domain != null)
            {
                fileName = project.ProjectName + "-+-" + project.UniqueID;
            }

            if (fileName.Contains("http://"))
            {
                fileName = fileName.Remove(fileName.IndexOf("http://"), 7);
            }

            string path = folderPath+@"\Projects\" + fileName + ".xml";

            try
            {
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                if (!Directory.Exists(folderPath + @"\Projects\"))
                {
                    Directory.CreateDirectory(folderPath + @"\Projects\");
                }

                // Any existing file is deleted first, so the new XML replaces it.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                XmlSerializer serializer = new XmlSerializer(typeof(SerialProject));
                using (StreamWriter writer = new StreamWriter(path))
                {
                    serializer.Serialize(writer, this);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures are shown to the user, never rethrown; the result tells the caller
                // whether saving worked.
                MessageBox.Show("Error (Serial.): " + ex.Message + Environment.NewLine + path + Environment.NewLine + ex.StackTrace);
                return false;
            }
        }

        public void doDeserial(string path)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SerialProject));
                XmlReaderSettings settings = new XmlReaderSettings();
                // Prohibiting DTDs makes a file that contains one throw, and the null resolver
                // stops external resources from being fetched.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (FileStream fs = new FileStream(path, System.IO.FileMode.Open))
                using (XmlReader reader = XmlReader.Create(fs, settings))
                {
                    SerialProject loaded = (SerialProject)serializer.Deserialize(reader);
                    // Only the project is taken from the loaded wrapper. If loading fails, Project
                    // keeps its earlier value.
                    this.Project = loaded.Project;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error (Deserialize): " + ex.Message + Environment.NewLine + path + Environment.NewLine + ex.StackTrace);
            }
        }

        public Projects.Project Project
        {
            get { return project; }
            set { project = value; }
        }
    }
}
