/*
 * Stand-in for the outside library CreatorDevelopment.HttpLibrary, which no registry serves: a
 * plain GET through HttpWebRequest that returns the page's text. The caller's CookieContainer is
 * used as it is, so cookies carry over between calls; a null proxy keeps the runtime's default
 * proxy, which follows the standard http_proxy setting.
 */
using System.IO;
using System.Net;

namespace CreatorDevelopment.HttpLibrary
{
    public static class HttpClient
    {
        public static string Get(string url, Proxy proxy, CookieContainer cookies, string referer, string userAgent, int timeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            if (proxy != null)
                request.Proxy = proxy;
            request.CookieContainer = cookies;
            request.UserAgent = userAgent;
            request.Timeout = timeout;
            if (referer != null)
                request.Referer = referer;

            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
