/*
 * Collects phone numbers for a typed phrase from one of seven search or directory sites and
 * appends them to a text file, while keeping a trial licence clock. buttonStart_Click validates
 * the form, locks the settings and runs DoWork on a background thread. DoWork calls one Search
 * method chosen by the combo index. Each Search method fetches result pages, matches phone
 * patterns and adds new numbers to a shared list, polling the canceled flag before each page. The
 * worker never touches the log or buttons directly; it goes through InvokeWriter and
 * InvokeEnableInterface. MainForm_Load and timerReg_Tick run the trial countdown, and the licence
 * dialog can halt a running search.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using CreatorDevelopment.HttpLibrary;

namespace PhoneSearcher
{
    public partial class MainForm : Form
    {
        public MainForm() 
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Signature for marshalling one log line to the UI thread; writeLineHandler holds WriteLine
        /// under this type.
        /// </summary>
        private delegate void TextEventHandler(string text);

        /// <summary>
        /// The worker thread from the last Start click; a new one replaces it on each run.
        /// </summary>
        private Thread thread = null;
        private List<string> useragents = null;
        private Random rand = new Random();
        /// <summary>
        /// Index from comboBoxEngine, copied on the UI thread before the worker starts so DoWork
        /// does not read the combo.
        /// </summary>
        private int searchType = 0;
        /// <summary>
        /// Set by the Stop button or ShowLicenseForm and polled by the Search loops before each
        /// page, so a stop takes effect only between page requests.
        /// </summary>
        private bool canceled = false;

        /// <summary>
        /// Licence state from the registry. The same object is handed to RegistryLocator, so
        /// changes made here are what RegistryLocator works with.
        /// </summary>
        private RegInfo regInfo;
        private TextEventHandler writeLineHandler;
        private MethodInvoker enableInterfaceHandler;

        /// <summary>
        /// Appends a timestamped line and scrolls to the end; it must run on the UI thread. Once
        /// the log exceeds 30000 characters it is wiped first, so the box never grows without
        /// limit. The stamp uses a 12-hour clock with day.month, e.g. "[03:15:42 07.11] Found ...".
        /// </summary>
        private void WriteLine(string str)
        {
            if (textBoxLog.Text.Length > 30000)
                textBoxLog.Clear();
            
            textBoxLog.Text = textBoxLog.Text + "[" + DateTime.Now.ToString("hh:mm:ss dd.MM") + "] " + str + "\r\n";
            textBoxLog.SelectionStart = textBoxLog.Text.Length;
            textBoxLog.ScrollToCaret();
        }

        /// <summary>
        /// Worker-side entry to WriteLine. Control.Invoke blocks until the UI thread has written
        /// the line, so log order matches call order; writeLineHandler must already be set by
        /// MainForm_Load. Once the window has closed, Invoke throws InvalidOperationException (or its
        /// subclass ObjectDisposedException) and the line is dropped, as there is no log left to
        /// write to.
        /// </summary>
        private void InvokeWriter(string text)
        {
            try
            {
                Invoke(writeLineHandler, new object[] { text });
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Worker-side call that re-enables Start and the settings once a run ends; like
        /// InvokeWriter, it does nothing once the window has closed.
        /// </summary>
        public void InvokeEnableInterface()
        {
            try
            {
                Invoke(enableInterfaceHandler);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Picks the output file. Cancelling the dialog empties the path, which VerifyFields then
        /// rejects on the next Start.
        /// </summary>
        private void buttonBrowseOutput_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxOutput.Text = saveFileDialog1.FileName;
            }
            else
            {
                textBoxOutput.Text = "";
            }

        }

        /// <summary>
        /// Reads a text file into a fresh list and assigns it through ref, replacing the caller's
        /// list object rather than adding to it. Empty lines are skipped; every other line is kept
        /// exactly as read.
        /// </summary>
        void LoadList(ref List<string> list, string file)
        {
            list = new List<string>();
            StreamReader sr = new StreamReader(file);
            string line;
            
            while ((line = sr.ReadLine()) != null)
            {
                if (!String.IsNullOrEmpty(line))
                {
                    list.Add(line);
                }
            }

            sr.Close();
        }

        /// <summary>
        /// Loads licence state and decides between registered and trial modes before wiring up the
        /// worker callbacks.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            
            regInfo = new RegInfo();
            RegistryLocator.RegInfo = regInfo;

            // Without readable settings the form stays unusable and the application exits.
            if (!RegistryLocator.ReadSettingsFromRegistry())
            {
                MessageBox.Show("Corrupted registry. Application will exit",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else
            {
                
                SetWindowTitle();
                // A stored serial is checked against the stored name and mail; the result alone
                // sets Registered.
                if (!String.IsNullOrEmpty(regInfo.Serial))
                {
                    Decrypt dd = new Decrypt();
                    regInfo.Registered = dd.DecryptData(regInfo.Serial, regInfo.InputName, regInfo.InputMail);
                
                }
                if (!regInfo.Registered)
                {
                    // Expiry uses the minutes already used in earlier sessions. The modal licence
                    // dialog then gives a chance to register before the countdown starts.
                    regInfo.Expired = regInfo.TimeSpan.Minutes >= 15;
                    ShowLicenseForm();

                    if (!regInfo.Registered)
                    {
                        // Still unregistered, so the minute timer starts. E.g. 9 minutes used
                        // shows 6 remaining.
                        timerReg.Enabled = true;
                        SetWindowTitle(15 - regInfo.TimeSpan.Minutes);
                    }
                }

                // Stops the HTTP stack sending an "Expect: 100-continue" header and waiting for
                // the server's reply before a request body.
                ServicePointManager.Expect100Continue = false;
                enableInterfaceHandler = EnableInterface;
                writeLineHandler = WriteLine;
                // Selects the first engine so searchType is never -1 when Start is pressed.
                comboBoxEngine.SelectedIndex = 0;

                InitUserAgents();
            }
        }

        /// <summary>
        /// Starts one background run; DisableInterface also locks the button so only one worker
        /// runs at a time.
        /// </summary>
        void buttonStart_Click(object sender, EventArgs e)
        {

            if (!VerifyFields())
                return;

            searchType = comboBoxEngine.SelectedIndex;
            DisableInterface();
            thread = new Thread(DoWork);
            thread.Name = "single";
            // A background thread does not keep the process alive when the form closes.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Checks both fields on every call, so both error marks can appear at once. Stale marks
        /// are cleared first.
        /// </summary>
        bool VerifyFields()
        {
            bool result = true;
            errorProvider1.Clear();
            errorProvider2.Clear();

            if (String.IsNullOrEmpty(textBoxPhrase.Text))
            {
                result = false;
                errorProvider1.SetError(textBoxPhrase, "Please enter the phrase to search");
            }

            if (String.IsNullOrEmpty(textBoxOutput.Text))
            {
                result = false;
                errorProvider2.SetError(textBoxOutput, "Please select an output file");
            }
            return result;
        }

        /// <summary>
        /// The canceled reset must come before the thread starts, or a leftover Stop from the
        /// previous run would end the new run at its first check.
        /// </summary>
        void DisableInterface()
        {
            canceled = false;
            buttonStart.Enabled = false;
            buttonStop.Enabled = true;
            groupBoxSettings.Enabled = false;
        }

        void EnableInterface()
        {
            buttonStart.Enabled = true;
            buttonStop.Enabled = false;
            groupBoxSettings.Enabled = true;
        }

        void buttonStop_Click(object sender, EventArgs e)
        {
            canceled = true;
        }

        /// <summary>
        /// Fills the list with six fixed browser identification strings.
        /// </summary>
        void InitUserAgents()
        {
            useragents = new List<string>();

            useragents.Add("Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727");
            useragents.Add("Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)");
            useragents.Add("Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; Maxthon; .NET CLR 2.0.50727)");
            useragents.Add("Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; MEGAUPLOAD 2.0)");
            useragents.Add("Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; YPC 3.2.0; FunWebProducts; .NET CLR 2.0.50727; .NET CLR 1.1.4322; FDM)");
            useragents.Add("Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)");

        }

        /// <summary>
        /// Worker body: runs one search, then saves whatever it collected. The finally block always
        /// logs "Ended" and re-enables the interface, even after an exception.
        /// </summary>
        void DoWork()
        {
            InvokeWriter("Started");

            try
            {                
                if (canceled)
                    return;
 
                string useragent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; iOpus-I-M; SU 3.011; .NET CLR 2.0.50727; .NET CLR 1.1.4322; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022)";

                // One cookie container and one phone list per run. Cookies set by the first page
                // follow on to later page requests, and duplicates are dropped across all pages.
                CookieContainer cookies = new CookieContainer();
                List<string> phones = new List<string>();
                // The case numbers must follow the order of items in comboBoxEngine.
                switch (searchType)
                {
                    case 0: SearchYouTube(phones, cookies, useragent, textBoxPhrase.Text); break;
                    case 1: SearchGoogle(phones, cookies, useragent, textBoxPhrase.Text); break;
                    case 2: SearchYellowPages(phones, cookies, useragent, textBoxPhrase.Text); break;
                    case 3: SearchYahoo(phones, cookies, useragent, textBoxPhrase.Text); break;
                    case 4: SearchMSN(phones, cookies, useragent, textBoxPhrase.Text); break;
                    case 5: SearchSuperPages(phones, cookies, useragent, textBoxPhrase.Text); break;
                    case 6: SearchSwitchboard(phones, cookies, useragent, textBoxPhrase.Text); break;
                }

                // The search's bool result is ignored. After a Stop, the numbers found on the
                // pages already fetched are still appended.
                SavePhones(phones);
            }
            catch (Exception ex)
            {
                InvokeWriter("Exception in StartVisiting: " + ex.Message);
            }
            finally
            {
                InvokeWriter("Ended");
                InvokeEnableInterface();
            }

        }

        /// <summary>
        /// Directory search with 30 listings per page. A first request reads the total count, then
        /// pages are fetched with offsets 0, 30, 60…
        /// </summary>
        bool SearchSuperPages(List<string> phones, CookieContainer cookies, string useragent, string phrase)
        {

            try
            {
                string resultPage = HttpClient.Get("http://yellowpages.superpages.com/listings.jsp?C=" + HttpUtility.UrlEncode(phrase) + "&STYPE=S&paging=1&MBP=1&F=1&OO=1&MCBP=true&PS=30&PI=0",
                                                   null, cookies, null, useragent, 2 * 60 * 1000);

                if (String.IsNullOrEmpty(resultPage))
                    return false;

                // Matches only numbers whose area code is in parentheses, e.g. "(555) 123-4567" or
                // "(555)123.4567".
                Regex findPhonePattern = new Regex(@"(\((?<AreaCode>[0-9]{3})\))[ \.\-]?(?<Exchange>[0-9]{3})[ \.\-](?<Number>[0-9]{4})");
                Regex getPagesNumberPattern = new Regex("<strong>Results [^<^>]*? of ([\\d,]*?)</strong>");
                

                // Get Pages count
                Match getPagesCount = getPagesNumberPattern.Match(resultPage);
                // Stays 0 when the count text is missing or unparsable, so no pages are fetched.
                // E.g. "of 1,234" gives 1234, and ceil(1234/30) = 42 pages with PI 0 to 1230.
                int result = 0;
                if (getPagesCount.Success)
                {
                    Int32.TryParse(getPagesCount.Groups[1].Value.Replace(",", ""), out result);
                    result = (int)Math.Ceiling(((float)result/30));
                }

                // Get Phones


                for (int j = 0; j < result; ++j)
                {
                    if (canceled)
                        return false;
                    InvokeWriter("Scrapping Page " + j);
                    resultPage = HttpClient.Get("http://yellowpages.superpages.com/listings.jsp?C="+ HttpUtility.UrlEncode(phrase) +"&STYPE=S&paging=1&MBP=1&F=1&OO=1&MCBP=true&PS=30&PI=" +j*30,
                                               null, cookies, null, useragent, 2 * 60 * 1000);

                    if (String.IsNullOrEmpty(resultPage))
                        continue;

                    MatchCollection phoneMatches = findPhonePattern.Matches(resultPage);

                    foreach (Match phoneMatch in phoneMatches)
                    {
                        // Duplicates are judged by exact matched text, so "(555) 123-4567" and
                        // "(555)123-4567" are both kept.
                        if (!phones.Contains(phoneMatch.Value))
                        {
                            InvokeWriter("Found " + phoneMatch.Value);
                            phones.Add(phoneMatch.Value);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                InvokeWriter("SuperPagesSearcher: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The page count and page fetching live in SearchEngines; this method only loops and
        /// extracts numbers. totalPages and searchResults are passed by ref, so the loop bound can
        /// change as pages are fetched.
        /// </summary>
        bool SearchMSN(List<string> phones, CookieContainer cookies, string useragent, string phrase)
        {
            try
            {
                // Area code optional, with or without parentheses, and a separator before the last
                // four digits is required. So "555-123-4567", "(555) 123-4567" and "123-4567" all
                // match.
                Regex findPhonePattern = new Regex(@"([\(]?(?<AreaCode>[0-9]{3})[\)]?)?[ \.\-]?(?<Exchange>[0-9]{3})[ \.\-](?<Number>[0-9]{4})");

                string resultPage;

                // Get Pages count
                int totalPages = 0;
                int searchResults = 0;
                if (!SearchEngines.GetPagesNumberMSN(cookies, null, useragent, phrase, out totalPages, ref searchResults))
                    return false;

                // Get Phones


                for (int j = 0; j < totalPages; ++j)
                {
                    if (canceled)
                        return false;

                    resultPage = "";
                    // A failed page is traced and skipped rather than ending the search.
                    if (!SearchEngines.GetPageMSN(cookies, null, useragent, phrase, out resultPage, ref totalPages, ref searchResults, j))
                    {
                        Trace.WriteLine("Could not get page: " + j);
                        continue;
                    }

                    InvokeWriter("Scrapping Page " + j);

                    MatchCollection phoneMatches = findPhonePattern.Matches(resultPage);

                    foreach (Match phoneMatch in phoneMatches)
                    {
                        if (!phones.Contains(phoneMatch.Value))
                        {
                            InvokeWriter("Found " + phoneMatch.Value);
                            phones.Add(phoneMatch.Value);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                InvokeWriter("MSNSearcher: " + ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Same flow as SearchMSN with the Yahoo helpers. totalPages is reread on each loop test
        /// because GetPageYahoo may change it through ref.
        /// </summary>
        bool SearchYahoo(List<string> phones, CookieContainer cookies, string useragent, string phrase)
        {
            try
            {
                Regex findPhonePattern = new Regex(@"([\(]?(?<AreaCode>[0-9]{3})[\)]?)?[ \.\-]?(?<Exchange>[0-9]{3})[ \.\-](?<Number>[0-9]{4})");

                // get the numbers
                int totalPages = 0; // the number of pages
                int searchResults = 0; // the number of results
                if (!SearchEngines.GetPagesNumberYahoo(cookies, null, useragent, phrase, out totalPages, ref searchResults))
                    return false;

                // Get results
                string resultPage;
                for (int j = 0; j < totalPages; ++j)
                {
                    if (canceled)
                        return false;

                    resultPage = "";
                    if (!SearchEngines.GetPageYahoo(cookies, null, useragent, phrase, out resultPage, ref totalPages, ref searchResults, j))
                    {
                        Trace.WriteLine("Could not get page: " + j);
                        continue;
                    }

                    InvokeWriter("Scrapping Page " + j);

                    MatchCollection phoneMatches = findPhonePattern.Matches(resultPage);

                    foreach (Match phoneMatch in phoneMatches)
                    {
                        if (!phones.Contains(phoneMatch.Value))
                        {
                            InvokeWriter("Found " + phoneMatch.Value);
                            phones.Add(phoneMatch.Value);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                InvokeWriter("YahooSearcher: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same flow as SearchMSN with the Google helpers and the same phone pattern.
        /// </summary>
        bool SearchGoogle(List<string> phones, CookieContainer cookies, string useragent, string phrase)
        {
            try
            {
                Regex findPhonePattern = new Regex(@"([\(]?(?<AreaCode>[0-9]{3})[\)]?)?[ \.\-]?(?<Exchange>[0-9]{3})[ \.\-](?<Number>[0-9]{4})");

                string resultPage;

                // Get Pages count
                int totalPages = 0;
                int searchResults = 0;
                if (!SearchEngines.GetPagesNumberGoogle(cookies, null, useragent, phrase, out totalPages, ref searchResults))
                    return false;

                // Get Phones


                for (int j = 0; j < totalPages; ++j)
                {
                    if (canceled)
                        return false;

                    resultPage = "";
                    if (!SearchEngines.GetPageGoogle(cookies, null, useragent, phrase, out resultPage, ref totalPages, ref searchResults, j))
                    {
                        Trace.WriteLine("Could not get page: " + j);
                        continue;
                    }

                    InvokeWriter("Scrapping Page " + j);

                    MatchCollection phoneMatches = findPhonePattern.Matches(resultPage);

                    foreach (Match phoneMatch in phoneMatches)
                    {
                        if (!phones.Contains(phoneMatch.Value))
                        {
                            InvokeWriter("Found " + phoneMatch.Value);
                            phones.Add(phoneMatch.Value);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                InvokeWriter("GoogleSearcher: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Video search with 20 results per page and at most 50 pages. Numbers are taken only from
        /// the description spans, not from the whole page.
        /// </summary>
        bool SearchYouTube(List<string> phones, CookieContainer cookies, string useragent, string phrase)
        {
            try
            {
                string resultPage = HttpClient.Get("http://www.youtube.com/results?search_query=" + HttpUtility.UrlEncode(phrase), 
                                                    null, cookies, null, useragent, 2 * 60 * 1000);

                if (String.IsNullOrEmpty(resultPage))
                    return false;

                // Singleline lets ".*?" cross line breaks inside a description span. Each span is
                // then searched by findPhonePattern2.
                Regex findPhonePattern = new Regex(@"<span  id=""RemainvidDesc(.*?)</span>", RegexOptions.Singleline);
                Regex findPhonePattern2 = new Regex(@"([\(]?(?<AreaCode>[0-9]{3})[\)]?)?[ \.\-]?(?<Exchange>[0-9]{3})[ \.\-](?<Number>[0-9]{4})");
                Regex getPagesNumberPattern = new Regex("of about <strong>([\\d,]*?)</strong>");
                

                // Get Pages count
                Match getPagesCount = getPagesNumberPattern.Match(resultPage);
                // Defaults to one page when no count is shown. A count of 2,000 gives
                // ceil(2000/20) = 100 pages, then capped to 50. Pages are numbered from 1 here.
                int result = 1;
                if (getPagesCount.Success)
                {
                    Int32.TryParse(getPagesCount.Groups[1].Value.Replace(",", ""), out result);
                    result = (int)Math.Ceiling(((float)result/20));
                }
                
                if (result > 50)
                    result = 50;

                // Get Phones
                for (int j = 1; j <= result; ++j)
                {
                    if (canceled)
                        return false;
                    InvokeWriter("Scrapping Page " + j);
                    resultPage = HttpClient.Get("http://www.youtube.com/results?search_query=" + HttpUtility.UrlEncode(phrase) + "&page=" + j, 
                                                    null, cookies, null, useragent, 2 * 60 * 1000);

                    if (String.IsNullOrEmpty(resultPage))
                        continue;

                    MatchCollection match = findPhonePattern.Matches(resultPage);
                    

                    foreach (Match m in match)
                    {
                        MatchCollection phoneMatches = findPhonePattern2.Matches(m.Value);
                        foreach (Match phoneMatch in phoneMatches)
                        {
                            if (!phones.Contains(phoneMatch.Value))
                            {
                                InvokeWriter("Found " + phoneMatch.Value);
                                phones.Add(phoneMatch.Value);
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                InvokeWriter("YouTubeSearcher: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The first page's "Last" link supplies both the paging path and the last page number;
        /// without one, the results fit on one page and the first request's path is used.
        /// Each page URL is the site root plus that path plus the page index.
        /// </summary>
        bool SearchYellowPages(List<string> phones, CookieContainer cookies, string useragent, string phrase)
        {
            try
            {
                string resultPage = HttpClient.Get("http://www.yellowpages.com/search?search_terms=" + HttpUtility.UrlEncode(phrase) + "&expansion_factor=4", 
                                                   null, cookies, null, useragent, 2 * 60 * 1000);

                if (String.IsNullOrEmpty(resultPage))
                    return false;

                // The area code is required here but its parentheses are optional, so "555
                // 123-4567" matches but "123-4567" does not.
                Regex findPhonePattern = new Regex(@"([\(]?(?<AreaCode>[0-9]{3})[\)]?)[ \.\-]?(?<Exchange>[0-9]{3})[ \.\-](?<Number>[0-9]{4})");
                Regex getPagesNumberPattern = new Regex("href=\"([^<^>]*?page=)([\\d,]*?)\">Last</a>");
                

                // Get Pages count
                Match getPagesCount = getPagesNumberPattern.Match(resultPage);
                int result = 1;
                if (getPagesCount.Success)
                    result = Int32.Parse(getPagesCount.Groups[2].Value);

                // Group 1 is the href up to and including "page=", e.g. "/search?…&page=", so
                // appending j selects page j.
                string pagingPath = getPagesCount.Success ? getPagesCount.Groups[1].Value : "/search?search_terms=" + HttpUtility.UrlEncode(phrase) + "&expansion_factor=4&page=";
                // Get Phones
                for (int j = 1; j <= result; ++j)
                {
                    if (canceled)
                        return false;
                    InvokeWriter("Scrapping Page " + j);
                    resultPage = HttpClient.Get("http://www.yellowpages.com" + pagingPath + j, 
                                                   null, cookies, null, useragent, 2 * 60 * 1000);

                    if (String.IsNullOrEmpty(resultPage))
                        continue;

                    MatchCollection phoneMatches = findPhonePattern.Matches(resultPage);
                    

                    foreach (Match phoneMatch in phoneMatches)
                    {
                        if (!phones.Contains(phoneMatch.Value))
                        {
                            InvokeWriter("Found " + phoneMatch.Value);
                            phones.Add(phoneMatch.Value);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                InvokeWriter("YellowPagesSearcher: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Directory search with 10 results per page. A session id taken from the first page is
        /// passed back on every paged request.
        /// </summary>
        bool SearchSwitchboard(List<string> phones, CookieContainer cookies, string useragent, string phrase)
        {
            try
            {
                string resultPage = HttpClient.Get("http://www.switchboard.com/results.htm?KW=" + HttpUtility.UrlEncode(phrase), 
                                                   null, cookies, null, useragent, 2 * 60 * 1000);

                if (String.IsNullOrEmpty(resultPage))
                    return false;

                Regex findPhonePattern = new Regex(@"(\((?<AreaCode>[0-9]{3})\))[ \.\-]?(?<Exchange>[0-9]{3})[ \.\-](?<Number>[0-9]{4})");
                Regex getPagesNumberPattern = new Regex("id=\"resultcount\"> \\([^<^>]*? of ([\\d,]*?)\\) </span>");
                // Captures the session id from its URL-encoded form, up to the next '%'.
                Regex getSessionId = new Regex("sessionId%3D([^<^>]*?)%");

                // Get Pages count
                Match getPagesCount = getPagesNumberPattern.Match(resultPage);
                // Defaults to one page without a count. E.g. "of 95" gives ceil(95/10) = 10 pages,
                // PI 0 to 90.
                int result = 1;
                if (getPagesCount.Success)
                {
                    Int32.TryParse(getPagesCount.Groups[1].Value.Replace(",",""), out result);
                    result = (int)Math.Ceiling(((float)result/10));
                }
                // Get Phones
                Match id = getSessionId.Match(resultPage);
                for (int j = 0; j < result; ++j)
                {
                    if (canceled)
                        return false;
                    InvokeWriter("Scrapping Page " + j);
                    // The phrase is encoded twice because it sits inside PARMAPI, whose own value
                    // is already URL-encoded (%26 for &, %3D for =). The PI offset steps by 10 per
                    // page.
                    resultPage = HttpClient.Get("http://www.switchboard.com/results.htm?KW="+ HttpUtility.UrlEncode(phrase) +"&LO=&R=&SD=&PARMAPI=SRC%3Dswitchboard2%26sessionId%3D" + id.Groups[1].Value + "%26C%3D" + HttpUtility.UrlEncode(HttpUtility.UrlEncode(phrase)) + "%26PS%3D10%26STYPE%3DS%26XSL%3Doff%26paging%3D1%26PBL%3Dtrue%26PI%3D" + (j * 10),
                                                    null, cookies, null, useragent, 2 * 60 * 1000);

                    if (String.IsNullOrEmpty(resultPage))
                        continue;

                    MatchCollection phoneMatches = findPhonePattern.Matches(resultPage);


                    foreach (Match phoneMatch in phoneMatches)
                    {
                        if (!phones.Contains(phoneMatch.Value))
                        {
                            InvokeWriter("Found " + phoneMatch.Value);
                            phones.Add(phoneMatch.Value);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                InvokeWriter("SwitchboardSearcher: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Appends one number per line to the output file; an existing file is extended, not
        /// overwritten. Write errors are logged, and the writer is closed in finally either way.
        /// </summary>
        void SavePhones(List<string> phones)
        {
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(textBoxOutput.Text, true);
                foreach (string phone in phones)
                {
                    sw.WriteLine(phone);
                }
            }
            catch (Exception ex)
            {
                InvokeWriter(ex.Message);
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
        }

        /// <summary>
        /// Appends a single line to the same output file, with the same error handling as
        /// SavePhones.
        /// </summary>
        void SaveAccount(string account)
        {
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(textBoxOutput.Text, true);
                sw.WriteLine(account);
            }
            catch (Exception ex)
            {
                InvokeWriter(ex.Message);
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
        }

        /// <summary>
        /// Starts the browser process with the address shown for the label.
        /// </summary>
        void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("IExplore.exe", "http://www.LanvoVio.com");
        }

        /// <summary>
        /// Fires every 60000 ms and adds one minute to the used trial time. E.g. at 14 used the
        /// tick makes 15, the title shows 0, the timer stops and the licence dialog opens.
        /// </summary>
        void timerReg_Tick(object sender, EventArgs e)
        {
            regInfo.TimeSpan = regInfo.TimeSpan.Add(new TimeSpan(0, 1, 0));
            SetWindowTitle(15 - (int)regInfo.TimeSpan.TotalMinutes);
            if (regInfo.TimeSpan.TotalMinutes >= 15)
            {
                timerReg.Enabled = false;
                regInfo.Expired = true;
                ShowLicenseForm();
            }
        }

        /// <summary>
        /// Writes settings through RegistryLocator, which holds the same regInfo object given to it
        /// in MainForm_Load.
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            RegistryLocator.WriteSettingsToRegistry();
        }

        /// <summary>
        /// Sets canceled first so any running search stops at its next page check. Then the dialog
        /// edits regInfo directly, and the title is switched if it reports registration; an Abort
        /// from it exits.
        /// </summary>
        void ShowLicenseForm()
        {
            buttonStop_Click(null, EventArgs.Empty);
            LicenseForm licenseForm = new LicenseForm();
            licenseForm.RegInfo = regInfo;
            if (licenseForm.ShowDialog(this) == DialogResult.Abort)
                Application.Exit();
            if (regInfo.Registered)
            {
                SetWindowTitle();
            }
        }



        /// <summary>
        /// Trial title showing the whole minutes left.
        /// </summary>
        void SetWindowTitle(int minutes)
        {
            Text = "Phone GOLD Miner 3.0 - Trial REMAINING: " + minutes.ToString();
        }

        void SetWindowTitle()
        {
            Text = "Phone GOLD Miner 3.0 - Registered Version";
        }


    }
}
