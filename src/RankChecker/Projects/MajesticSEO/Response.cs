using System;
using System.Collections.Generic;
using System.Xml;

namespace RankChecker.Projects.MajesticSEO
{
    /// <summary>
    /// The XML answer of the backlink index: a result code and named data tables.
    /// </summary>
    public class Response
    {
        private string code = string.Empty;
        private Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();

        public Response(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            XmlElement result = document.DocumentElement;
            code = result.GetAttribute("Code");
            foreach (XmlElement table in result.GetElementsByTagName("DataTable"))
            {
                tables[table.GetAttribute("Name")] = new DataTable(table);
            }
        }

        public bool isOK()
        {
            return code == "OK";
        }

        /// <summary>
        /// Returns null when the answer holds no table of that name.
        /// </summary>
        public DataTable getTableForName(string name)
        {
            DataTable table;
            tables.TryGetValue(name, out table);
            return table;
        }
    }
}
