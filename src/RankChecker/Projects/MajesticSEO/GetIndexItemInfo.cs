/*
 * Builds a GET address holding the URL-encoded key and items, sends it, and parses the answer into
 * a Response. Any failure while sending, reading or parsing becomes a Response with Code "Error",
 * so its isOK is false.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace RankChecker.Projects.MajesticSEO
{
    /// <summary>
    /// The backlink index's GetIndexItemInfo command for a list of pages or domains.
    /// </summary>
    public class GetIndexItemInfo
    {
        private string apiKey;
        private string[] items;

        public GetIndexItemInfo(string apiKey, string[] items)
        {
            this.apiKey = apiKey;
            this.items = items;
        }

        /// <summary>
        /// Sends the command. A failed request gives a Response that is not OK.
        /// </summary>
        public Response getResponse()
        {
            StringBuilder uri = new StringBuilder("http://enterprise.majesticseo.com/api_command?app_api_key=");
            uri.Append(HttpUtility.UrlEncode(apiKey));
            // The count is followed by item0 to itemN-1, so two items give
            // items=2&item0=…&item1=….
            uri.Append("&cmd=GetIndexItemInfo&items=" + items.Length);
            // The items array is read here, before the try, so a null array throws instead of
            // giving an error Response.
            for (int i = 0; i < items.Length; i++)
            {
                uri.Append("&item" + i + "=" + HttpUtility.UrlEncode(items[i]));
            }
            uri.Append("&datasource=fresh");

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri.ToString());
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return new Response(reader.ReadToEnd());
                }
            }
            catch
            {
                // The Response constructor runs inside the try, so a malformed XML answer also
                // lands here.
                return new Response("<Result Code=\"Error\" />");
            }
        }
    }
}
