/*
 * Writes the chosen keywords of a project to a CSV file. It writes a header row, then one row per
 * ranking result, and each result's secondary rows follow it directly in the same column order.
 * ExportCSV builds the whole text in memory with the two row writers and writes the file in a
 * single call, so a failure before that call writes nothing.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using RankChecker.Projects;

namespace RankChecker.Misc
{
    public class ExportToCSV
    {
        private static void WriteCSVHeaderRow(StringBuilder result)
        {
            // The column order here must match the order in which WriteCSVRow appends values:
            // date, keyword, Google, Yahoo, Bing, URL, backlinks, PageRank.
            result.Append("Date,\"Keyword\",\"Google Position\",\"Yahoo Position\",\"Bing Position\",\"URL\",\"Backlinks\",\"PageRank\"");
            result.AppendLine();
        }

        private static void WriteCSVRow(StringBuilder result, Result rez)
        {
            // The date goes through default ToString, so its format follows the current culture.
            // It is left unquoted. Quotes inside a field are doubled.
            result.Append(rez.DateRanked + ",\"" + rez.KeywordName.Replace("\"", "\"\"") + "\",\"" + rez.GoogleRank + "\",\"" + rez.YahooRank + "\",\"" + rez.BingRank + "\",\"" + rez.DomainPage.Replace("\"", "\"\"") + "\",\"" + rez.Backlinks + "\",\"" + rez.PageRank + "\",");
            result.AppendLine();

            // Secondary rows carry no marker tying them to a result; their place right after it is
            // the only link.
            if (rez.SecResults.Count > 0)
            {
                foreach (SecondaryResults sec in rez.SecResults)
                {
                    result.Append(sec.DateRanked + ",\"" + sec.KeywordName.Replace("\"", "\"\"") + "\",\"" + sec.GoogleRank + "\",\"" + sec.YahooRank + "\",\"" + sec.BingRank + "\",\"" + sec.DomainPage.Replace("\"", "\"\"") + "\",\"" + sec.Backlinks + "\",\"" + sec.PageRank + "\",");
                    result.AppendLine();
                }
            }
        }

        public static void ExportCSV(Project project, List<int> positions, string filePath, bool exportHistory)
        {
            try
            {
                StringBuilder csvFile = new StringBuilder();
                WriteCSVHeaderRow(csvFile);

                // Each entry in positions is an index into project.Keywords; an out-of-range index
                // throws, which is caught below, and then no file is written.
                for (int i = 0; i < positions.Count; i++)
                {
                    if (exportHistory == true)
                    {
                        if (project.Keywords[positions[i]].Results.Count > 0)
                        {
                            foreach (Result rez in project.Keywords[positions[i]].Results)
                            {
                                WriteCSVRow(csvFile, rez);
                            }
                        }
                    }
                    else
                    {
                        // Without history only the last result in the list is exported: a keyword
                        // with three results writes Results[2] and its secondary rows. A keyword
                        // with no results gives no row in either mode.
                        if (project.Keywords[positions[i]].Results.Count > 0)
                        {
                            WriteCSVRow(csvFile, project.Keywords[positions[i]].Results[project.Keywords[positions[i]].Results.Count - 1]);
                        }
                    }
                }
                File.WriteAllText(filePath, csvFile.ToString());
            }
            catch (Exception exc)
            {
                // Any failure, such as a null keyword or URL text or an I/O error, is shown in a
                // dialog instead of reaching the caller.
                MessageBox.Show(exc.Message + Environment.NewLine + exc.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
