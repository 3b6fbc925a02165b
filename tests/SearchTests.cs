using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Hosting;
using KeywordsSpy;
using Xunit;

/// <summary>
/// Starts the search and Metrika stand-in (stubs/services.py) on the port that the tests'
/// App.config names, and puts stubs/ first on PATH, so that the browser is the recording xdg-open.
/// </summary>
public class StandIn : IDisposable
{
    public readonly string BrowserLog = Path.Combine(Ui.Folder, "browser.log");
    private readonly Process server;

    public StandIn()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binaries' folder to the first parent that holds stubs. TrimEnd
        // removes a trailing slash, so GetDirectoryName moves up one level instead of only
        // stripping the slash.
        while (!Directory.Exists(Path.Combine(root, "stubs")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        string stubs = Path.Combine(root, "stubs");
        // With stubs first on PATH, the program's browser launch finds the recording command
        // there, and BROWSER_LOG tells that command where to write.
        Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("BROWSER_LOG", BrowserLog);
        // The server listens on the port of the configured search address.
        int port = new Uri(API.YandexXMLURL).Port;
        server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(stubs, "services.py") + "\" " + port) { UseShellExecute = false });
        // Polls until a TCP connection succeeds, so no test sends a request before the server
        // listens; WaitUntil fails after 30 seconds.
        Ui.WaitUntil(() =>
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        });
    }

    public void Dispose()
    {
        // Runs once every test in the collection has finished.
        server.Kill();
    }
}

/// <summary>
/// xUnit builds one StandIn for the whole collection, and tests within one collection do not run in
/// parallel.
/// </summary>
[CollectionDefinition("stand-in")]
public class StandInCollection : ICollectionFixture<StandIn>
{
}

[Collection("stand-in")]
public class SearchTests
{
    private readonly StandIn standIn;

    public SearchTests(StandIn standIn)
    {
        this.standIn = standIn;
    }

    /// <summary>
    /// Seven links, of which Search unchecks the last, so six are searched. They vary the scheme,
    /// the path and trailing words, and include a domain with no site.
    /// </summary>
    private static readonly string[] Links =
    {
        "alpha.test/news", "http://gamma.test", "beta.test", "delta.test more words", "nosuch.test", "https://alpha.test/news", "gamma.test/unchecked",
    };

    /// <summary>Adds the links, the last one unchecked, and runs a search with that many workers.</summary>
    private static void Search(MainForm form, int workers, params string[] links)
    {
        Program.Config.SetCurrentCount(workers);
        MainFormTests.AddLinks(form, links);
        var list = Ui.Get<CheckedListBox>(form, "KeywordsList");
        list.SetItemChecked(list.Items.Count - 1, false);
        Ui.Click(form, "Начать!");
        // The run counts as finished once the start button is enabled again.
        Ui.WaitUntil(() => Ui.Get<Button>(form, "BeginKeywords").Enabled);
    }

    private static string[] Counters(MainForm form)
    {
        return new[] { "labelKeywordsTotal", "LabelProcessedTotal", "LabelFoundSitesTotal", "labelWithMetrica" }
            .Select(name => Ui.Get<Label>(form, name).Text).ToArray();
    }

    private static string[] Results(MainForm form)
    {
        // Sorted, because the workers can finish in any order.
        return Ui.Get<CheckedListBox>(form, "GoToSite").Items.Cast<string>().OrderBy(s => s).ToArray();
    }

    [Theory]
    [InlineData(1)]
    [InlineData(8)]
    public void SearchListsTheLinksWhoseSiteHasOpenStatistics(int workers)
    {
        MainFormTests.WithMainForm(form =>
        {
            Search(form, workers, Links);
            // In label order: links, processed, sites found and sites with open statistics.
            Assert.Equal(new[] { "6", "5", "4", "2" }, Counters(form));
            Assert.Equal(new[] { "alpha.test/news", "gamma.test" }, Results(form));
            Assert.True(Ui.Get<Button>(form, "ExportDomains").Enabled);
        });
    }

    [Fact]
    public void StopCancelsTheWorkersAndDropsTheResults()
    {
        MainFormTests.WithMainForm(form =>
        {
            Program.Config.SetCurrentCount(2);
            // Forty links keep the two workers busy, so the stop press comes while the run is
            // still going.
            MainFormTests.AddLinks(form, Enumerable.Range(0, 40).Select(i => "alpha.test/" + i).ToArray());
            Ui.Click(form, "Начать!");
            Ui.Click(form, "Остановить");
            Ui.WaitUntil(() => Ui.Get<Button>(form, "BeginKeywords").Enabled);
            // Every counter shows the same interruption text instead of a number.
            Assert.All(Counters(form), text => Assert.Equal("Операция прервана", text));
            Assert.Empty(Results(form));
            Assert.False(Ui.Get<Button>(form, "ExportDomains").Enabled);
        });
    }

    [Fact]
    public void OpenSiteHandsTheSelectedSiteToTheBrowser()
    {
        // Empties the browser log, because the shared fixture keeps the file from one test to the
        // next.
        File.WriteAllText(standIn.BrowserLog, "");
        MainFormTests.WithMainForm(form =>
        {
            Search(form, 2, Links);
            Ui.Get<CheckedListBox>(form, "GoToSite").SelectedItem = "gamma.test";
            Ui.Click(form, "Перейти на сайт");
            Ui.WaitUntil(() => File.ReadAllText(standIn.BrowserLog).Length > 0);
        });
        Assert.Equal(new[] { "http://gamma.test" }, File.ReadAllLines(standIn.BrowserLog));
    }

    [Fact]
    public void SaveReportWritesTheThreeTablesOrSaysItCannot()
    {
        string path = Path.Combine(Ui.Folder, "report.html");
        MainFormTests.WithMainForm(form =>
        {
            Search(form, 2, Links);
            string message = null;
            // Two answers: the save dialog receives the path, and then the message box that
            // follows is read and closed.
            Ui.Answer(Ui.FileName(path), box => { message = Ui.MessageText(box); box.Close(); });
            Ui.Click(form, "Сохранить отчёт");
            Ui.WaitUntil(() => message != null);
            Assert.Contains(path, message);

            message = null;
            // A folder that does not exist makes the save fail, and the message then starts with
            // the failure text.
            Ui.Answer(Ui.FileName("/no-such-folder/report.html"), box => { message = Ui.MessageText(box); box.Close(); });
            Ui.Click(form, "Сохранить отчёт");
            Ui.WaitUntil(() => message != null);
            Assert.StartsWith("Не удалось сохранить файл.", message);
        });
        // Splitting on <h3> gives the text before the first heading plus one part per table, so
        // four parts mean three tables.
        string[] tables = File.ReadAllText(path).Split(new[] { "<h3>" }, StringSplitOptions.None);
        File.Delete(path);
        Assert.Equal(4, tables.Length);
        // The open-statistics results belong in the first table, beta.test and delta.test in the
        // second only, and nosuch.test in the third.
        Assert.All(new[] { "alpha.test/news", "http://gamma.test/" }, text => Assert.Contains(text, tables[1]));
        Assert.All(new[] { "beta.test", "delta.test" }, text => Assert.Contains(text, tables[2]));
        Assert.DoesNotContain("beta.test", tables[1]);
        Assert.Contains("nosuch.test", tables[3]);
    }

    [Fact]
    public void ExportWritesOneLinePerResultWithOpenStatistics()
    {
        string path = Path.Combine(Ui.Folder, "domains.txt");
        MainFormTests.WithMainForm(form =>
        {
            Search(form, 2, Links);
            Ui.Answer(Ui.FileName(path));
            Ui.Click(form, "Экспорт доменов");
        });
        // Sorted, because the file's line order follows the order in which the workers finished.
        Assert.Equal(new[] { "alpha.test/news", "gamma.test" }, File.ReadAllLines(path).OrderBy(s => s));
        File.Delete(path);
    }
}
