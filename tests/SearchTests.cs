using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static PhoneSearcher.Tests.Program;

namespace PhoneSearcher.Tests
{
    /// <summary>
    /// Starts the sites' stand-in from stubs/ on a free port and points http_proxy at it.
    /// </summary>
    public class Sites : IDisposable
    {
        public readonly string Stubs;
        readonly Process server;

        public Sites()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "sites.py")))
                dir = dir.Parent;
            Stubs = Path.Combine(dir.FullName, "stubs");

            // Binding to port 0 makes the system pick a free port, and the port is released at
            // once so the server can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(Stubs, "sites.py") + "\" " + port);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            server = Process.Start(info);
            // The server's error output is drained so it cannot stall on a full pipe.
            server.ErrorDataReceived += delegate { };
            server.BeginErrorReadLine();
            // Waits until the port accepts a connection, trying every 100 ms and giving up with
            // the last error after about 10 seconds.
            for (int i = 0; ; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { if (i > 100) throw; Thread.Sleep(100); }
            }
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
        }

        /// <summary>
        /// The numbers of the listings that hold every word of the phrase, once each, in order.
        /// </summary>
        public string[] Numbers(string phrase)
        {
            // Words are matched against the lowercased line but are not lowercased themselves, so
            // phrases here must be lowercase. Each line gives its first number, and Distinct keeps
            // the first of any repeats in file order.
            return File.ReadAllLines(Path.Combine(Stubs, "listings.txt"))
                .Where(line => phrase.Split(' ').All(word => line.ToLower().Contains(word)))
                .Select(line => Regex.Match(line, @"\(\d{3}\) \d{3}-\d{4}").Value)
                .Distinct().ToArray();
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    public class SearchTests : IClassFixture<Sites>, IDisposable
    {
        readonly Sites sites;
        // In a folder of its own: Mono's file dialog can hang on a click while it draws thumbnails.
        readonly string output = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "phonesearcher-" + Guid.NewGuid().ToString("N"))).FullName, "output.txt");

        public SearchTests(Sites sites)
        {
            this.sites = sites;
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so each test deletes only its own folder.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(Path.GetDirectoryName(output), true);
        }

        /// <summary>
        /// Runs one search from the main window and returns its log; Stop is pressed as soon as
        /// the log shows stopAt.
        /// </summary>
        string Search(int engine, string phrase, string stopAt = null)
        {
            string log = null;
            Run(() =>
            {
                MainForm form = StartTrial();
                TextBox textBoxLog = Field<TextBox>(form, "textBoxLog");
                // Stop is pressed from the log's own change event, so it lands while the search is
                // still running.
                if (stopAt != null)
                    textBoxLog.TextChanged += delegate
                    {
                        if (textBoxLog.Text.Contains(stopAt))
                            Field<Button>(form, "buttonStop").PerformClick();
                    };
                Field<TextBox>(form, "textBoxPhrase").Text = phrase;
                Field<TextBox>(form, "textBoxOutput").Text = output;
                Field<ComboBox>(form, "comboBoxEngine").SelectedIndex = engine;
                Button start = Field<Button>(form, "buttonStart");
                start.PerformClick();
                DateTime deadline = DateTime.Now.AddSeconds(30);
                // Start stays disabled while a search runs, and DoEvents keeps the window's
                // messages flowing so the log and buttons keep updating.
                while (!start.Enabled && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                Assert.True(start.Enabled, "the search did not end");
                if (phrase == "")
                    Assert.NotEmpty(Field<ErrorProvider>(form, "errorProvider1").GetError(Field<TextBox>(form, "textBoxPhrase")));
                log = textBoxLog.Text;
                form.Close();
            });
            return log;
        }

        [Theory]
        [InlineData(0, "plumbing")] // YouTube
        [InlineData(1, "plumbing")] // Google
        [InlineData(2, "plumbing")] // YellowPages
        [InlineData(2, "acme")]     // YellowPages, one page with no pager
        [InlineData(3, "plumbing")] // Yahoo
        [InlineData(4, "plumbing")] // MSN
        [InlineData(5, "plumbing")] // SuperPages
        [InlineData(6, "plumbing")] // Switchboard
        public void EveryPageIsReadAndEachNumberAppendedOnce(int engine, string phrase)
        {
            // A line already in the file shows that found numbers are appended after it rather
            // than replacing it.
            File.WriteAllText(output, "(555) 000-0000\n");
            string log = Search(engine, phrase);
            Assert.Equal(new[] { "(555) 000-0000" }.Concat(sites.Numbers(phrase)), File.ReadAllLines(output));
            Assert.EndsWith("Ended\r\n", log);
        }

        [Fact]
        public void PhraseWithoutResultsAppendsNothing()
        {
            string log = Search(1, "no such business");
            // ReadAllText would throw on a missing file, so this also shows the search creates the
            // file when it finds nothing.
            Assert.Empty(File.ReadAllText(output));
            Assert.DoesNotContain("Found", log);
            Assert.EndsWith("Ended\r\n", log);
        }

        [Fact]
        public void StopEndsTheRunBeforeTheNextPageAndKeepsWhatWasFound()
        {
            string log = Search(1, "plumbing", "Scrapping Page 0");
            // Take(10) is what one page holds: stopping during page 0 keeps that page's numbers
            // and reads no further pages.
            Assert.Equal(sites.Numbers("plumbing").Take(10), File.ReadAllLines(output));
            Assert.DoesNotContain("Scrapping Page 1", log);
            Assert.EndsWith("Ended\r\n", log);
        }

        [Fact]
        public void EmptyPhraseIsMarkedAndNothingRuns()
        {
            string log = Search(1, "");
            Assert.DoesNotContain("Started", log);
            // The output file is never created when the phrase is refused.
            Assert.False(File.Exists(output));
        }

        [Fact]
        public void BrowseSetsTheChosenFileAndCancelEmptiesIt()
        {
            Run(() =>
            {
                MainForm form = StartTrial();
                // This is the name the save dialog opens with, so accepting it should put this
                // path in the output field.
                Field<SaveFileDialog>(form, "saveFileDialog1").FileName = output;
                // The file dialog is found as any modal Form, and its accept button confirms the
                // preset name.
                WhenShown<Form>(dialog => dialog.AcceptButton.PerformClick());
                Call(form, "buttonBrowseOutput_Click", null, EventArgs.Empty);
                Assert.Equal(output, Field<TextBox>(form, "textBoxOutput").Text);

                // Closing the dialog cancels it, which empties the field instead of keeping the
                // previous path.
                WhenShown<Form>(dialog => dialog.Close());
                Call(form, "buttonBrowseOutput_Click", null, EventArgs.Empty);
                Assert.Equal("", Field<TextBox>(form, "textBoxOutput").Text);
                form.Close();
            });
        }

        [Fact]
        public void LinksAskTheBrowserForTheirAddresses()
        {
            string folder = Path.GetDirectoryName(output);
            // A script named like the browser appends its arguments to IExplore.exe.log next to
            // itself. With its folder first on PATH, each link's launch runs this script.
            File.WriteAllText(Path.Combine(folder, "IExplore.exe"), "#!/bin/sh\necho \"$*\" >> \"$0.log\"\n");
            Process.Start("chmod", "+x " + Path.Combine(folder, "IExplore.exe")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));

            Call(new LicenseForm(), "linkLabelPurchase_LinkClicked", null, null);
            Call(new MainForm(), "linkLabel1_LinkClicked", null, null);
            string log = Path.Combine(folder, "IExplore.exe.log");
            for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++)
                Thread.Sleep(100);
            // The lines are sorted because the two launches may write them in either order.
            Assert.Equal(new[] { "http://www.LanvoVio.com", "http://www.purchase-site.example" },
                         File.ReadAllLines(log).OrderBy(line => line, StringComparer.Ordinal));
        }
    }
}
