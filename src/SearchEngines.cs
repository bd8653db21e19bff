/*
 * Fetches result pages from Google, Yahoo and MSN through HttpClient and reads the result count
 * from each page's HTML. Each engine has a pair of methods: one that fetches page i and updates
 * the caller's totals, and one that fetches only the first page to get the starting counts. All of
 * them assume ten results per page. They report failure as false, with the exception message
 * traced, instead of throwing. The cookie container is passed through unchanged, so an engine's
 * cookies carry over between calls that share it.
 */
using System;
using System.Net;
using System.Web;
using System.Diagnostics;
using System.Text.RegularExpressions;

using CreatorDevelopment.HttpLibrary;

namespace PhoneSearcher
{
    class SearchEngines
    {
        #region Methods

        #region Google

        /// <summary>
        /// Returns the raw HTML of zero-based page i and updates the caller's totals through the
        /// ref parameters. When no result count is found, searchResults and totalPages keep the
        /// values the caller passed in. The method can return false after html has already been
        /// filled, for example when the count cannot be parsed.
        /// </summary>
        public static bool GetPageGoogle(CookieContainer cookies, Proxy proxy, string userAgent, string searchString,
            out string html, ref int totalPages, ref int searchResults, int i)
        {
            html = "";
            try
            {
                // Google's start offset is zero-based, so for i = 2 the request asks for start=20,
                // which is results 21 to 30.
                html = HttpClient.Get("http://www.google.com/search?hl=en&q=" +
                    HttpUtility.UrlEncode(searchString) + "&hl=en&start=" + (i * 10).ToString() + "&sa=N"
                    , proxy, cookies, null, userAgent, 60000);
                if (string.IsNullOrEmpty(html))
                    return false;

                //one phrase of it - "We couldn't find any web pages that contain the terms",
                //so that sometimes no error is returned, but no pages are found
                Regex reg = new Regex(" of (about )?<b>([\\d,]*?)</b>");
                // Group 2 holds the digits with their commas; the optional "about " is group 1.
                Match m = reg.Match(html);

                if (m.Success)
                {
                    // For example, "1,234" becomes 1234 and gives 124 pages. An empty match or a
                    // count above int.MaxValue makes int.Parse throw, and the catch then returns
                    // false.
                    searchResults = int.Parse(m.Groups[2].Value.Replace(",", ""));
                    totalPages = (int)Math.Ceiling((double)searchResults / 10);
                }

                // Without a Next link this page is the last one, so the page count is cut down to
                // i + 1, even below the count computed from the result total.
                if (!html.Contains(">Next</"))
                    totalPages = i + 1;

                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetPage: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fetches only the first page. It returns true only when a result count is found, so a
        /// page with no count returns false with totalPages left at 0 and searchResults left
        /// unchanged.
        /// </summary>
        public static bool GetPagesNumberGoogle(CookieContainer cookies, Proxy proxy, string userAgent, string searchString,
            out int totalPages, ref int searchResults)
        {
            totalPages = 0;
            try
            {
                string html = HttpClient.Get("http://www.google.com/search?hl=en&q=" +
                    HttpUtility.UrlEncode(searchString) + "&hl=en&start=0&sa=N", proxy, cookies, null, userAgent, 60000);
                if (string.IsNullOrEmpty(html))
                    return false;

                //one phrase of it - "We couldn't find any web pages that contain the terms",
                //so that sometimes no error is returned, but no pages are found
                Regex reg = new Regex(" of (about )?<b>([\\d,]*?)</b>");
                Match m = reg.Match(html);

                if (m.Success)
                {
                    searchResults = int.Parse(m.Groups[2].Value.Replace(",", ""));
                    totalPages = (int)Math.Ceiling((double)searchResults / 10);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetPagesNumber: " + ex.Message);
                return false;
            }
        }

        #endregion

        #region Yahoo

        public static bool GetPageYahoo(CookieContainer cookies, Proxy proxy, string userAgent, string searchString,
            out string html, ref int totalPages, ref int searchResults, int i)
        {
            html = "";
            try
            {
                // Yahoo's b offset is one-based: i = 0 asks for b=1 and i = 2 asks for b=21.
                html = HttpClient.Get(
                    "http://search.yahoo.com/search?p=" + HttpUtility.UrlEncode(searchString) +
                    "&ei=UTF-8&fr=yfp-t-501&xargs=0&pstart=1&b=" + (i * 10 + 1).ToString(),
                    proxy, cookies, null, userAgent, 60000);
                if (string.IsNullOrEmpty(html))
                    return false;

                // Unlike the Google pattern, this one matches plain text ending in " for", with no
                // bold tags.
                Regex reg = new Regex(" of (about )?([\\d,]*?) for");
                Match m = reg.Match(html);

                if (m.Success)
                {
                    searchResults = int.Parse(m.Groups[2].Value.Replace(",", ""));
                    totalPages = (int)Math.Ceiling((double)searchResults / 10);
                }

                // Here the Next link is matched in its HTML-escaped form ("Next &gt;").
                if (!html.Contains("Next &gt;</a>"))
                    totalPages = i + 1;

                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("YahooGetPage: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same contract as GetPagesNumberGoogle, asking for the first page with b=1.
        /// </summary>
        public static bool GetPagesNumberYahoo(CookieContainer cookies, Proxy proxy, string userAgent, string searchString,
            out int totalPages, ref int searchResults)
        {
            totalPages = 0;
            try
            {
                string html = HttpClient.Get(
                    "http://search.yahoo.com/search?p=" + HttpUtility.UrlEncode(searchString) +
                    "&ei=UTF-8&fr=yfp-t-501&xargs=0&pstart=1&b=1",
                    proxy, cookies, null, userAgent, 60000);
                if (string.IsNullOrEmpty(html))
                    return false;

                Regex reg = new Regex(" of (about )?([\\d,]*?) for");
                Match m = reg.Match(html);

                if (m.Success)
                {
                    searchResults = int.Parse(m.Groups[2].Value.Replace(",", ""));
                    totalPages = (int)Math.Ceiling((double)searchResults / 10);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("YahooGetPagesNumber: " + ex.Message);
                return false;
            }
        }

        #endregion

        #region Msn

        public static bool GetPageMSN(CookieContainer cookies, Proxy proxy, string userAgent, string searchString,
            out string html, ref int totalPages, ref int searchResults, int i)
        {
            html = "";
            try
            {
                // MSN's first offset is one-based, like Yahoo's: i = 1 asks for first=11.
                html = HttpClient.Get("http://search.msn.com/results.aspx?q=" +
                    HttpUtility.UrlEncode(searchString) + "&first=" + (i * 10 + 1).ToString()
                    , proxy, cookies, null, userAgent, 60000);
                if (string.IsNullOrEmpty(html))
                    return false;

                //one phrase of it - "We couldn't find any web pages that contain the terms",
                //so that sometimes no error is returned, but no pages are found
                Regex reg = new Regex(" of ([\\d,]*?) results");
                // This pattern has no optional "about " group, so the digits are in group 1
                // instead of group 2.
                Match m = reg.Match(html);

                if (m.Success)
                {
                    searchResults = int.Parse(m.Groups[1].Value.Replace(",", ""));
                    totalPages = (int)Math.Ceiling((double)searchResults / 10);
                }

                if (!html.Contains(">Next</"))
                    totalPages = i + 1;

                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetPage: " + ex.Message);
                return false;
            }
        }

        public static bool GetPagesNumberMSN(CookieContainer cookies, Proxy proxy, string userAgent, string searchString,
            out int totalPages, ref int searchResults)
        {
            totalPages = 0;
            try
            {
                // Both cookies are added to the caller's container for every .msn.com path, so
                // later GetPageMSN calls that share the container send them too. A null container
                // makes Add throw, and the catch returns false.
                cookies.Add(new Cookie("mkt2", "ui=en-US", "/", ".msn.com"));
                cookies.Add(new Cookie("culture", "a=en-US", "/", ".msn.com"));

                // No offset is given, so this is the first page of results.
                string html = HttpClient.Get("http://search.msn.com/results.aspx?q=" +
                    HttpUtility.UrlEncode(searchString)
                    , proxy, cookies, null, userAgent, 60000);
                if (string.IsNullOrEmpty(html))
                    return false;

                //one phrase of it - "We couldn't find any web pages that contain the terms",
                //so that sometimes no error is returned, but no pages are found
                Regex reg = new Regex(" of ([\\d,]*?) results");
                Match m = reg.Match(html);

                if (m.Success)
                {
                    searchResults = int.Parse(m.Groups[1].Value.Replace(",", ""));
                    totalPages = (int)Math.Ceiling((double)searchResults / 10);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetPagesNumber: " + ex.Message);
                return false;
            }
        }

        #endregion

        #endregion
    }
}
