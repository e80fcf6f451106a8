using System;
using System.Collections.Generic;
using System.Xml;

namespace RankChecker.Projects.MajesticSEO
{
    /// <summary>
    /// One table of the backlink index's answer: each Row's '|'-separated values keyed by the
    /// names in the table's Headers.
    /// </summary>
    public class DataTable
    {
        private List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();

        public DataTable(XmlElement table)
        {
            string[] headers = table.GetAttribute("Headers").Split('|');
            foreach (XmlElement row in table.GetElementsByTagName("Row"))
            {
                string[] values = row.InnerText.Split('|');
                Dictionary<string, string> cells = new Dictionary<string, string>();
                for (int i = 0; i < headers.Length && i < values.Length; i++)
                {
                    cells[headers[i]] = values[i];
                }
                rows.Add(cells);
            }
        }

        public List<Dictionary<string, string>> getTableRows()
        {
            return rows;
        }
    }
}
