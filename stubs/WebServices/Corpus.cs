// Stand-in for the outside web services: the small web of pages (corpus.txt) that the stand-in
// search engines, backlink index and PageRank service answer from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace WebServices
{
    public class Page
    {
        public string Url;
        public string Title;
        public string Text;
        public List<string> Links = new List<string>();
    }

    public class Corpus
    {
        public readonly List<Page> Pages = new List<Page>();
        private readonly Dictionary<string, double> pageRank = new Dictionary<string, double>();

        /// <summary>
        /// Reads blocks of "url", "title", "text" and "links" lines, one block a page, blocks
        /// separated by blank lines.
        /// </summary>
        public Corpus(string path)
        {
            Page page = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    page = null;
                    continue;
                }
                int space = line.IndexOf(' ');
                string field = space < 0 ? line : line.Substring(0, space);
                string value = space < 0 ? "" : line.Substring(space + 1).Trim();
                if (page == null)
                {
                    page = new Page();
                    Pages.Add(page);
                }
                if (field == "url") page.Url = value;
                else if (field == "title") page.Title = value;
                else if (field == "text") page.Text = value;
                else if (field == "links") page.Links.AddRange(value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
            ComputePageRank();
        }

        /// <summary>
        /// The same page written with or without scheme, "www." or a trailing slash.
        /// </summary>
        public static string Normalize(string url)
        {
            string u = url.Trim().ToLowerInvariant();
            u = Regex.Replace(u, "^[a-z]+://", "");
            if (u.StartsWith("www.")) u = u.Substring(4);
            return u.TrimEnd('/');
        }

        private static List<string> Words(string text)
        {
            return Regex.Matches(text.ToLowerInvariant(), "[a-z0-9]+").Cast<Match>().Select(m => m.Value).ToList();
        }

        private static int Occurrences(string text, string phrase)
        {
            int count = 0;
            for (int i = text.IndexOf(phrase, StringComparison.Ordinal); i >= 0; i = text.IndexOf(phrase, i + phrase.Length, StringComparison.Ordinal))
                count++;
            return count;
        }

        /// <summary>
        /// The pages holding every word of the query (a quoted query: the exact phrase), best
        /// first by how often they occur, from the 0-based offset, at most count of them.
        /// </summary>
        public List<Page> Search(string query, int offset, int count)
        {
            query = query.Trim();
            bool phrase = query.Length > 1 && query.StartsWith("\"") && query.EndsWith("\"");
            List<string> words = Words(query);
            List<KeyValuePair<Page, int>> hits = new List<KeyValuePair<Page, int>>();
            foreach (Page page in Pages)
            {
                string content = page.Title + " " + page.Text;
                int score;
                if (phrase)
                {
                    score = Occurrences(" " + string.Join(" ", Words(content)) + " ", " " + string.Join(" ", words) + " ");
                }
                else
                {
                    List<string> pageWords = Words(content);
                    int[] counts = words.Select(w => pageWords.Count(p => p == w)).ToArray();
                    score = counts.Length > 0 && counts.All(c => c > 0) ? counts.Sum() : 0;
                }
                if (score > 0)
                    hits.Add(new KeyValuePair<Page, int>(page, score));
            }
            return hits.OrderByDescending(h => h.Value).Select(h => h.Key).Skip(Math.Max(0, offset)).Take(Math.Max(0, count)).ToList();
        }

        /// <summary>
        /// How many other pages of the corpus link to the page.
        /// </summary>
        public int Backlinks(string url)
        {
            string target = Normalize(url);
            return Pages.Count(p => Normalize(p.Url) != target && p.Links.Any(l => Normalize(l) == target));
        }

        /// <summary>
        /// The page's PageRank on the toolbar's scale of 0 to 10, or -1 for a page the corpus
        /// does not hold.
        /// </summary>
        public int ToolbarPageRank(string url)
        {
            double rank;
            if (!pageRank.TryGetValue(Normalize(url), out rank))
                return -1;
            double max = pageRank.Values.Max();
            return (int)Math.Round(10 * rank / max);
        }

        /// <summary>
        /// PageRank by power iteration over the corpus links, damping 0.85; a page without
        /// links shares its rank among all pages.
        /// </summary>
        private void ComputePageRank()
        {
            List<string> urls = Pages.Select(p => Normalize(p.Url)).Distinct().ToList();
            int n = urls.Count;
            Dictionary<string, double> rank = urls.ToDictionary(u => u, u => 1.0 / n);
            for (int iteration = 0; iteration < 50; iteration++)
            {
                Dictionary<string, double> next = urls.ToDictionary(u => u, u => 0.15 / n);
                foreach (Page page in Pages)
                {
                    string from = Normalize(page.Url);
                    List<string> targets = page.Links.Select(Normalize).Where(rank.ContainsKey).Distinct().ToList();
                    if (targets.Count == 0)
                        targets = urls;
                    foreach (string to in targets)
                        next[to] += 0.85 * rank[from] / targets.Count;
                }
                rank = next;
            }
            foreach (KeyValuePair<string, double> entry in rank)
                pageRank[entry.Key] = entry.Value;
        }
    }
}
