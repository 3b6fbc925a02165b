/*
 * Turns a list of keywords into a report on which sites have openly readable statistics. Keywords
 * are typed in or imported from a text file into KeywordsList. On start, the checked keywords are
 * cleaned and deduplicated, then dealt out to a number of BackgroundWorker instances set by
 * Program.Config.GetCurrentCount(). Each worker fetches a search response per keyword, cuts a
 * domain out of the response text, and sorts the keyword into open, closed or error maps depending
 * on where the statistics page for that domain ends up. The completion handler merges every
 * worker's maps into getsitesResult, which the domain list, the HTML report and the plain-text
 * export all read. UpdateFormControl runs after almost every event and enables or disables
 * controls depending on whether any worker is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Configuration;
using Hosting;
using Scanning;

namespace KeywordsSpy
{
    public partial class MainForm : Form
    {
        private const string semi = ";";
        private const int MAX_EXPORT = 1000;
        /// <summary>
        /// One worker per configured count. It stays null until the first search starts and is
        /// rebuilt on every start.
        /// </summary>
        private MyBackgroundWorker[] getSitesWorkers;
        /// <summary>
        /// Last percentage reported by each search worker, indexed by that worker's ThreadID. The
        /// overall progress bar is derived from it.
        /// </summary>
        private int[] PGress;
        /// <summary>
        /// Merged results of all search workers, keyed by keyword. It is replaced at the start of
        /// each run and again when a run ends cancelled. ShowDomains, OpenDomain and both exports
        /// read it.
        /// </summary>
        private StringMaps getsitesResult = new StringMaps();
        /// <summary>
        /// Writes the HTML report. Its handlers are attached in MainForm_Load, so it can only be
        /// started after the form has loaded.
        /// </summary>
        private MyBackgroundWorker CSVExportWorker;

        public MainForm()
        {
            InitializeComponent();
            // ThreadID is never used as an index for this worker, because its progress goes to
            // CSVExportWorkerProgressChanged and not to the PGress-based handler.
            CSVExportWorker = new MyBackgroundWorker() { ThreadID = -137 };
            // The configuration must exist before Load and before any run, because
            // UpdateFormControl, BeginKeywordsClick and the worker handlers all read the worker
            // count from it, and FormClosing saves it.
            Program.Config = new CounterConfig();
        }

        /// <summary>
        /// Returns the whole response body as text. Any HTTP or network error propagates to the
        /// caller. The response and reader are closed before returning, so the pooled connection
        /// is free for the next request.
        /// </summary>
        protected string getResponse(string uri)
        {

            // A static setting, so it applies to every HttpWebRequest in the process, not only to
            // this one.
            HttpWebRequest.DefaultMaximumErrorResponseLength = 1048576;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(uri);
            webRequest.Accept = "text/html";
            webRequest.UserAgent = API.HomeBrewAgent;
            webRequest.KeepAlive = true;
            // The system default proxy is used, with the current user's credentials attached.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            webRequest.Proxy = proxy;
            using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
            {
                var responseStream = response.GetResponseStream();
                using (var sr = new StreamReader(responseStream))
                {
                    var yandexXMLJson = sr.ReadToEnd();
                    return yandexXMLJson;
                }
            }
        }

        /// <summary>
        /// Returns false only when the final response address contains API.BlockPageURI after any
        /// redirects, and true for every other successful response. The body is never read. A
        /// failed request throws to the caller, and getSitesWorkerDoWork records it as an error for
        /// that keyword.
        /// </summary>
        protected bool IsMetrikaOpen(string uri)
        {
            HttpWebRequest.DefaultMaximumErrorResponseLength = 1048576;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(uri);
            webRequest.Accept = "text/html";
            webRequest.UserAgent = API.FirefoxAgent;
            webRequest.KeepAlive = true;
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            webRequest.Proxy = proxy;

            using (var response = (HttpWebResponse)webRequest.GetResponse())
            {
                if(response.ResponseUri.AbsoluteUri.Contains(API.BlockPageURI))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Treats the form as busy while any search worker or the export worker is running. While
        /// busy, every input is disabled and only Stop stays enabled. While idle, some buttons
        /// depend on extra conditions: text in the box, a found count above zero, a selected
        /// domain, or selected keywords.
        /// </summary>
        private void UpdateFormControl() 
        {
            bool bWork = false;
            if (this.getSitesWorkers != null) 
            {
                for (int i = 0; i < this.getSitesWorkers.Length; i++)
                    if (this.getSitesWorkers[i] != null && this.getSitesWorkers[i].IsBusy) 
                    {
                        bWork = true;
                        break;
                    }
            }
            // The export worker counts as busy work too, so a report cannot be started while a
            // search runs, and the other way round.
            if(CSVExportWorker.IsBusy)
                bWork = true;
            if (bWork) 
            {
                this.KeywordsList.Enabled = false;
                this.AddKeyword.Enabled = false;
                this.KeywordText.Enabled = false;
                this.CheckAll.Enabled = false;
                this.UncheckAll.Enabled = false;
                this.keywordsImport.Enabled = false;
                this.BeginKeywords.Enabled = false;
                this.GoToSite.Enabled = false;
                this.OpenDomain.Enabled = false;
                this.SaveAsCSV.Enabled = false;
                this.RemoveChecked.Enabled = false;
                this.ExportDomains.Enabled = false;
                this.UncheckAllDomains.Enabled = false;
                this.CheckAllDomains.Enabled = false;
                this.настройкиToolStripMenuItem.Enabled = false;
                this.StopKeywords.Enabled = true;
            }
            else 
            {
                this.KeywordsList.Enabled = true;
                if(KeywordText.Text.Length == 0)
                    this.AddKeyword.Enabled = false;
                else
                    this.AddKeyword.Enabled = true;
                this.KeywordText.Enabled = true;
                this.CheckAll.Enabled = true;
                this.UncheckAll.Enabled = true;
                this.UncheckAllDomains.Enabled = true;
                this.CheckAllDomains.Enabled = true;
                this.keywordsImport.Enabled = true;
                this.BeginKeywords.Enabled = true;
                this.GoToSite.Enabled = true;
                if (getsitesResult != null && getsitesResult.foundcount > 0)
                    this.ExportDomains.Enabled = true;
                else
                    this.ExportDomains.Enabled = false;

                if (this.GoToSite.SelectedItem != null)
                    this.OpenDomain.Enabled = true;
                else
                    this.OpenDomain.Enabled = false;
                this.SaveAsCSV.Enabled = true;
                // This test uses selected items, while Rem_Click removes checked items.
                if (this.KeywordsList.SelectedItems.Count > 0)
                    this.RemoveChecked.Enabled = true;
                else
                    this.RemoveChecked.Enabled = false;
                this.настройкиToolStripMenuItem.Enabled = true;
                this.StopKeywords.Enabled = false;
            }
        }

        /// <summary>
        /// Attaching the export handlers here, once, keeps them from being added again on later
        /// runs. SaveAsCSV_Click depends on them being present.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.CSVExportWorker.DoWork += new DoWorkEventHandler(CSVExportWorkerDoWork );
            this.CSVExportWorker.ProgressChanged += new ProgressChangedEventHandler(CSVExportWorkerProgressChanged);
            this.CSVExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CSVExportWorkerRunWorkerCompleted);
            this.CSVExportWorker.WorkerReportsProgress = true;
            this.CSVExportWorker.WorkerSupportsCancellation = true;

            this.Text = "MetricaSpy";
            // Sets the starting enabled state, for example Stop off and AddKeyword off while the
            // text box is empty.
            UpdateFormControl();
        }

        private void GenericFormEvent(object sender, EventArgs e)
        {
            UpdateFormControl();
        }

        /// <summary>
        /// Each non-blank line of the chosen file is trimmed and added as a checked item.
        /// Duplicates are kept here and are removed only when a search starts.
        /// </summary>
        private void keywordsImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            var fileName = ofd.FileNames[0];
            var tr = new StreamReader(fileName);
            var keyword = "";
            while (!tr.EndOfStream)
            {
                keyword = tr.ReadLine().Trim();
                if (!String.IsNullOrWhiteSpace(keyword))
                    KeywordsList.Items.Add(keyword, true);
            }

            tr.Close();
            UpdateFormControl();
        }

        private void BeginKeywordsClick(object sender, EventArgs e)
        {
            // labelKeywordsTotal shows the checked count before deduplication, and
            // LabelProcessedTotal below shows the count after it.
            labelKeywordsTotal.Text = KeywordsList.CheckedIndices.Count.ToString();
            List<string> keywords = new List<string>();
            foreach (int i in KeywordsList.CheckedIndices)
            {
                String kw = KeywordsList.Items[i].ToString().Trim();
                if (kw.IndexOf("http://") == 0)
                    kw = kw.Remove(0, 7);
                if (kw.IndexOf("https://") == 0)
                    kw = kw.Remove(0, 8);
                String keyword = kw.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)[0];

                if (!keywords.Contains(keyword))
                    keywords.Add(keyword);
            }
            LabelProcessedTotal.Text = keywords.Count.ToString();
            this.ProgressBar.Value = 0;


            // The configured count N sets the number of workers, the number of word lists and the
            // size of PGress.
            this.getSitesWorkers = new MyBackgroundWorker[Program.Config.GetCurrentCount()];
            for (int i = 0; i < Program.Config.GetCurrentCount(); i++)
            {
                this.getSitesWorkers[i] = new MyBackgroundWorker();
                this.getSitesWorkers[i].DoWork += new DoWorkEventHandler(getSitesWorkerDoWork);
                this.getSitesWorkers[i].ProgressChanged += new ProgressChangedEventHandler(getSitesWorkerProgressChanged);
                this.getSitesWorkers[i].RunWorkerCompleted += new RunWorkerCompletedEventHandler(getSitesWorkerRunWorkerCompleted);
                this.getSitesWorkers[i].WorkerReportsProgress = true;
                this.getSitesWorkers[i].WorkerSupportsCancellation = true;
            }

            List<string>[] words = new List<string>[Program.Config.GetCurrentCount()];
            for (int i = 0; i < Program.Config.GetCurrentCount(); i++)
            {
                words[i] = new List<string>();
            }
            // Keywords are dealt out round-robin. With 5 keywords and N=2, worker 0 gets keywords
            // 1, 3 and 5, and worker 1 gets keywords 2 and 4. A worker whose list is empty
            // finishes at once with an empty result.
            int j = 0;
            foreach (var keyword in keywords)
            {
                words[j].Add(keyword);
                j++;
                if (j >= Program.Config.GetCurrentCount())
                    j = 0;
            }
            // The progress and result state is reset before any worker starts, so that no handler
            // sees stale values from the previous run.
            this.PGress = new int[Program.Config.GetCurrentCount()];
            this.getsitesResult = new StringMaps();
            this.GoToSite.Items.Clear();
            for (int i = 0; i < Program.Config.GetCurrentCount(); i++)
            {
                PGress[i] = 0;
                // ThreadID must be set before RunWorkerAsync, because the progress handler uses it
                // to index PGress.
                this.getSitesWorkers[i].ThreadID = i;
                this.getSitesWorkers[i].RunWorkerAsync(words[i]);
            }
            LabelFoundSitesTotal.Text = "0";
            labelWithMetrica.Text = "0";
            // The workers are now busy, so this call disables the inputs and enables Stop.
            UpdateFormControl();
        }

        /// <summary>
        /// Raised on the UI thread once for each finished worker. The worker raising it already
        /// reports that it is not busy, so finish becomes true only for the last worker to end.
        /// </summary>
        private void getSitesWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (this.getSitesWorkers)
            {
                bool finish = true;
                for (int i = 0; i < Program.Config.GetCurrentCount(); i++)
                    if (this.getSitesWorkers[i].IsBusy)
                    {
                        finish = false;
                        break;
                    }

                if (!e.Cancelled)
                {
                    // Adding by key cannot collide across workers, because each deduplicated
                    // keyword went to exactly one worker and each worker records a keyword at most
                    // once.
                    StringMaps result = (StringMaps)e.Result;
                    getsitesResult.foundcount += result.foundcount;
                    foreach (KeyValuePair<string, string> pair in result.opendomains)
                        getsitesResult.opendomains.Add(pair.Key, pair.Value);
                    foreach (KeyValuePair<string, string> pair in result.closeddomains)
                        getsitesResult.closeddomains.Add(pair.Key, pair.Value);
                    foreach (KeyValuePair<string, string> pair in result.errordomains)
                        getsitesResult.errordomains.Add(pair.Key, pair.Value);
                }

                if (finish)
                {
                    // Only the last worker's cancel flag decides this. If that worker was
                    // cancelled, everything merged so far is thrown away and the labels show the
                    // interrupted message.
                    if (e.Cancelled)
                    {
                        labelKeywordsTotal.Text = "Операция прервана";
                        LabelProcessedTotal.Text = "Операция прервана";
                        LabelFoundSitesTotal.Text = "Операция прервана";
                        labelWithMetrica.Text = "Операция прервана";

                        getsitesResult = new StringMaps();
                    }
                    else
                    {
                        LabelFoundSitesTotal.Text = getsitesResult.foundcount.ToString();
                        labelWithMetrica.Text = getsitesResult.opendomains.Count.ToString();
                    }

                    // Filling the list only once all workers are done means the user never sees a
                    // partial list.
                    ShowDomains();
                    this.ProgressBar.Value = 0;
                }
            }

            UpdateFormControl();
        }

        /// <summary>
        /// The list holds the keywords that map to open domains, not the domains themselves.
        /// OpenDomain_Click and SaveAsCSV_Click look the keywords back up in opendomains.
        /// </summary>
        private void ShowDomains()
        {
            this.GoToSite.Items.Clear();
            foreach (KeyValuePair<string, string> pair in getsitesResult.opendomains)
                this.GoToSite.Items.Add(pair.Key);
        }

        /// <summary>
        /// Each worker's share is truncated on its own. With N=3 and reports of 50, 50 and 100, the
        /// bar shows 16+16+33=65. With all three at 100 it shows 99.
        /// </summary>
        private void getSitesWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lock (this.PGress)
            {
                MyBackgroundWorker instance = sender as MyBackgroundWorker;
                if (instance != null)
                {
                    this.PGress[instance.ThreadID] = e.ProgressPercentage;
                    int Progress = 0;
                    for (int i = 0; i < Program.Config.GetCurrentCount(); i++)
                        Progress += (int)((double)this.PGress[i] / Program.Config.GetCurrentCount());
                    this.ProgressBar.Value = Progress;
                    this.ProgressBar.Update();
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread. The local getsitesResult hides the field, so each worker fills
        /// only its own maps and hands them back through e.Result.
        /// </summary>
        private void getSitesWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            List<string> words = (List<string>)e.Argument;
            StringMaps getsitesResult = new StringMaps();
            BackgroundWorker worker = sender as MyBackgroundWorker;
            if (worker == null)
            {
                e.Cancel = true;
                return;
            }
            int progress = 0;
            foreach (string word in words)
            {
                // Cancellation is checked only between keywords, so a request already under way
                // finishes first.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                try
                {
                    progress++;
                    // Progress is reported before each request. With 4 words, the reports are 25,
                    // 50, 75 and 100.
                    worker.ReportProgress((int)(100.0d * progress / words.Count));
                    // The response is lowercased so that the marker searches match regardless of
                    // case. As a result, the stored domains are lowercase too.
                    string jsonString = getResponse(
                      API.YandexXMLURL +
                        Uri.EscapeDataString(word)).ToLower();

                    string domain = "";
                    // Two ways of parsing are tried: first after API.YandexXMLurlklaster, then
                    // after API.YandexXMLurl.
                    int urlindex = jsonString.IndexOf(API.YandexXMLurlklaster);
                    if (urlindex >= 0)
                    {
                        int urlindexStart = jsonString.IndexOf(":\"", urlindex);
                        var c = new char[] { '}', ')', ',' };
                        int urlindexEnd = jsonString.IndexOfAny(c, urlindexStart);
                        // The domain text starts three characters past the start of the ":\""
                        // match, so the value is taken after the colon, the quote and one more
                        // character, and ends before the first '}', ')' or ','. If urlindexStart
                        // is -1 the start offset becomes 2, and if no terminator follows,
                        // IndexOfAny returns -1 and Substring throws; the outer catch then records
                        // the word as an error.
                        string domainHost = jsonString.Substring(urlindexStart + 3, urlindexEnd - urlindexStart - 3);
                        // Each listed escape sequence, as literal text in the response, is
                        // replaced with '/', and escaped slashes are then unescaped.
                        domainHost = domainHost.Replace(@"\\u2044", @"/");
                        domainHost = domainHost.Replace(@"\\u2022", @"/");
                        domainHost = domainHost.Replace(@"\\u00a0", @"/");
                        domainHost = domainHost.Replace(@"\\u2026", @"/");
                        domainHost = domainHost.Replace(@"\\u200b", @"/");
                        domainHost = domainHost.Replace(@"\/", @"/");
                        domain = domainHost.Trim();
                    }
                    else 
                    {
                        // If neither marker is present, the keyword is recorded as an error and
                        // the loop moves on without counting it as found.
                        urlindex = jsonString.IndexOf(API.YandexXMLurl);
                        if(urlindex<0)
                        {
                            getsitesResult.errordomains.Add(word, "не найдено");
                            continue;
                        }
                        else
                        {
                            var c = new char[] { '}', ')', ',','"','?'};
                            int urlindexEnd = jsonString.IndexOfAny(c, urlindex);
                            if (urlindexEnd < 0)
                            {
                                getsitesResult.errordomains.Add(word, "отсутствует конец строки");
                                continue;
                            }
                            // The domain starts 19 characters after the start of the marker and
                            // ends before the first of }, ), a comma, a quote or ?.
                            domain = jsonString.Substring(urlindex+19, urlindexEnd - urlindex - 19);
                        }
                    }
                    // A keyword counts as found once a domain has been extracted, even if the
                    // later check throws and the keyword ends up among the errors.
                    getsitesResult.foundcount++;
                    
                    // This inner catch keeps a failed check from ending the loop. The keyword is
                    // recorded with the exception message, and the worker goes on to the next
                    // word.
                    try
                    {
                        if (IsMetrikaOpen(API.MetrikaURL + domain))
                            getsitesResult.opendomains.Add(word, domain);
                        else
                            getsitesResult.closeddomains.Add(word, domain);
                    }
                    catch (Exception ex) { getsitesResult.errordomains.Add(word, ex.Message); continue; }
                }
                catch (Exception ex) { getsitesResult.errordomains.Add(word, ex.Message); }
            }
            e.Result = getsitesResult;
        }

        /// <summary>
        /// The trimmed text is added as a checked item. Duplicates are allowed here, because
        /// BeginKeywordsClick removes them.
        /// </summary>
        private void AddKeywordClick(object sender, EventArgs e)
        {
            if (!String.IsNullOrWhiteSpace(KeywordText.Text))
            {
                int index = KeywordsList.Items.Add(KeywordText.Text.Trim(), true);
                KeywordsList.SetItemChecked(index, true);
            }
            UpdateFormControl();
        }

        private void CheckAllClick(object sender, EventArgs e)
        {
            for (int i = 0; i < KeywordsList.Items.Count; i++)
                KeywordsList.SetItemChecked(i, true);
            UpdateFormControl();
        }

        private void UncheckAllClick(object sender, EventArgs e)
        {
            for (int i = 0; i < KeywordsList.Items.Count; i++)
                KeywordsList.SetItemChecked(i, false);
            UpdateFormControl();
        }
        /// <summary>
        /// Cancellation is only requested here. The workers stop at their next check, and the
        /// completion handlers update the labels and the result.
        /// </summary>
        private void StopKeywordsClick(object sender, EventArgs e)
        {
            // getSitesWorkers is null until Begin has been clicked once.
            if (getSitesWorkers != null)
                for (int i = 0; i < Program.Config.GetCurrentCount(); i++)
                    if (getSitesWorkers[i].IsBusy)
                        getSitesWorkers[i].CancelAsync();
            if (CSVExportWorker.IsBusy)
                CSVExportWorker.CancelAsync();
            UpdateFormControl();
        }

        private void Rem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Вы уверены, что хотите удалить выбранные ключевые слова?", "Подтверждение удаления", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Always removing element 0 works because CheckedItems shrinks after each removal. The
            // loop ends when no checked items remain.
            while (KeywordsList.CheckedItems.Count > 0)
                KeywordsList.Items.Remove(KeywordsList.CheckedItems[0]);
            UpdateFormControl();
        }

        private void KeywordChecked(object sender, EventArgs e)
        {
            UpdateFormControl();
        }

        /// <summary>
        /// The selected list entry is a keyword. Its open domain is looked up and appended to
        /// API.DomainTransition to build the address that is opened.
        /// </summary>
        private void OpenDomain_Click(object sender, EventArgs e)
        {
            if (GoToSite.SelectedItem != null)
            {
                var s = GoToSite.SelectedItem.ToString();
                if (getsitesResult.opendomains.ContainsKey(s))
                {
                    var dn = getsitesResult.opendomains[s];
                    string targetURL = API.DomainTransition + dn;
                    ProcessStartInfo psi = new ProcessStartInfo(targetURL);
                    // Mono on Unix cannot start an address itself; the desktop's opener can.
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                        psi = new ProcessStartInfo("xdg-open", targetURL);
                    Process.Start(psi);
                }
                else
                    MessageBox.Show("Данный домен не содержит Яндекс.Метрику", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GoToSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFormControl();
        }

        /// <summary>
        /// The save dialog filters for .xml files, but CSVExportWorkerDoWork writes HTML to the
        /// chosen path.
        /// </summary>
        private void SaveAsCSV_Click(object sender, EventArgs e)
        {
            SaveParameters results = new SaveParameters();
            if (SitemapExportDialog1.ShowDialog() != DialogResult.OK)
                return;
            results.saveFile = SitemapExportDialog1.FileNames[0];
            // Only domains that are checked and have open statistics are written to the open
            // table; with none checked, every domain with open statistics is.
            foreach (string dname in GoToSite.CheckedItems)
                if (getsitesResult.opendomains.ContainsKey(dname))
                    results.domains.Add(dname);
            if (results.domains.Count == 0)
                results.domains.AddRange(getsitesResult.opendomains.Keys);
            // Running a BackgroundWorker that is already busy throws. UpdateFormControl keeps this
            // button disabled while any worker runs, which prevents that.
            CSVExportWorker.RunWorkerAsync(results);
            UpdateFormControl();
        }

        /// <summary>
        /// Writes an HTML page with three tables: the chosen open domains, all closed domains and
        /// all error keywords. Values are HTML-encoded. The page reads getsitesResult from the
        /// worker thread, and no new search can replace it meanwhile because the controls stay
        /// disabled.
        /// </summary>
        private void CSVExportWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            MyBackgroundWorker worker = sender as MyBackgroundWorker;
            if (worker == null)
                return;
            SaveParameters args = e.Argument as SaveParameters;
            if (args == null)
                return;
            worker.ReportProgress(0);
            // Encoding.Default writes in the system's default code page. The file is overwritten,
            // not appended to.
            var writer = new StreamWriter(args.saveFile, false, Encoding.Default);

            writer.WriteLine("<html><body>");
            writer.WriteLine("<h3>Сайты с открытой метрикой</h3><table border=\"1\">");
            foreach (string word in args.domains)
            {
                // Every name in args.domains came from opendomains keys in SaveAsCSV_Click, so
                // this lookup by keyword finds an entry.
                string site = WebUtility.HtmlEncode(this.getsitesResult.opendomains[word].ToString());
                writer.WriteLine("<tr>");
                writer.WriteLine("<td>");
                writer.WriteLine(WebUtility.HtmlEncode(word));
                writer.WriteLine("</td>");
                writer.WriteLine("<td>");
                writer.WriteLine("<a href=\"http://" + site + "/\">" + site + "</a>");
                writer.WriteLine("</td>");
                writer.WriteLine("</tr>");
            }
            writer.WriteLine("</table><h3>Сайты с закрытой метрикой</h3><table border=\"1\">");
            foreach (string word in this.getsitesResult.closeddomains.Keys)
            {
                string site = WebUtility.HtmlEncode(this.getsitesResult.closeddomains[word].ToString());
                writer.WriteLine("<tr>");
                writer.WriteLine("<td>");
                writer.WriteLine(WebUtility.HtmlEncode(word));
                writer.WriteLine("</td>");
                writer.WriteLine("<td>");
                writer.WriteLine("<a href=\"http://" + site + "/\">" + site + "</a>");
                writer.WriteLine("</td>");
                writer.WriteLine("</tr>");
            }
            writer.WriteLine("</table><h3>Ошибки</h3><table border=\"1\">");
            // Error rows show only the keyword, because an error keyword has no domain to show.
            foreach (string word in this.getsitesResult.errordomains.Keys)
            {
                writer.WriteLine("<tr>");
                writer.WriteLine("<td>");
                writer.WriteLine(WebUtility.HtmlEncode(word));
                writer.WriteLine("</td>");
                writer.WriteLine("<td>");
                writer.WriteLine("домен не определён");
                writer.WriteLine("</td>");
                writer.WriteLine("</tr>");
            }
            writer.WriteLine("</table></body></html>");

            writer.Flush();
            writer.Close();
            // The path is returned so the completion handler can show it. An early return leaves
            // the result null, and the handler reports that as a failure.
            e.Result = args.saveFile;
        }

        /// <summary>
        /// Resets the bar and refreshes the controls before any message box, so the form is usable
        /// again even if the user leaves the message open.
        /// </summary>
        private void CSVExportWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProgressBar.Value = 0;
            UpdateFormControl();
            if (e.Cancelled)
                return;
            // An exception in CSVExportWorkerDoWork, such as a bad path, arrives here as e.Error
            // instead of crashing the form.
            if (e.Error != null || String.IsNullOrWhiteSpace((string)e.Result))
            {
                MessageBox.Show("Не удалось сохранить файл. \nПроверьте правильность указания пути.", "Ошибка экспорта", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Файл сохранен в \n" + (string)e.Result, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void CSVExportWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Values above 100 are clamped, because the ProgressBar rejects values outside its
            // range.
            if (e.ProgressPercentage <= 100)
                ProgressBar.Value = e.ProgressPercentage;
            else
                ProgressBar.Value = 100;
            ProgressBar.Update();
        }

        private void ExportDomains_Click(object sender, EventArgs e)
        {
            // Checks foundcount rather than the number of open domains. The file can therefore be
            // empty when domains were found but none of them was open.
            if (getsitesResult == null || getsitesResult.foundcount < 1)
            {
                MessageBox.Show("Нет результатов, которые вы хотите сохранить.", "Ошибка экспорта", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (DialogResult.OK != DomainsExportDialog.ShowDialog())
                return;

            string filename = DomainsExportDialog.FileName;
            // The file is overwritten, with one keyword per line, in the system's default code
            // page.
            var writer = new StreamWriter(filename, false, Encoding.Default);

            // The keyword keys of opendomains are written, not the domains they map to.
            foreach (string dname in getsitesResult.opendomains.Keys)
                writer.WriteLine(dname);

            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Only the check marks change. The list contents and the selection stay as they are.
        /// </summary>
        private void UncheckAllDomainsClick(object sender, EventArgs e)
        {
            for (int i = 0; i < GoToSite.Items.Count; i++)
                GoToSite.SetItemChecked(i, false);
            UpdateFormControl();
        }

        private void CheckAllDomainsClick(object sender, EventArgs e)
        {
            for (int i = 0; i < GoToSite.Items.Count; i++)
                GoToSite.SetItemChecked(i, true);
            UpdateFormControl();
        }

        private void оПрограммеToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AboutDlg about = new AboutDlg();
            about.ShowDialog();
        }

        /// <summary>
        /// UpdateFormControl disables this menu item while any worker runs.
        /// </summary>
        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsDialog Settings = new SettingsDialog();
            Settings.ShowDialog();
        }

        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the configuration's count on every close. Running workers are not stopped first.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.Config.SaveCount();
        }
    }
}
