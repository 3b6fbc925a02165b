namespace KeywordsSpy
{
    using System.Configuration;
    using VersionInfo;

    /// <summary>
    /// The addresses, answer markers and User-Agent strings of the search service and Metrika.
    /// The two request addresses come from the appSettings of the program's config file.
    /// </summary>
    public static class API
    {
        public const string HomeBrewAgent = "KeywordsSpy/" + AppVersion.ProductVersion;
        public const string FirefoxAgent = "Mozilla/5.0 (Windows NT 6.1; rv:31.0) Gecko/20100101 Firefox/31.0";

        /// <summary>The search request; the link is appended to it.</summary>
        public static readonly string YandexXMLURL = ConfigurationManager.AppSettings["YandexXMLURL"];

        /// <summary>Cluster marker in the lowercased answer: "cluster":"(site)".</summary>
        public const string YandexXMLurlklaster = "\"cluster\"";

        /// <summary>
        /// Url marker in the lowercased answer, 19 characters long and free of the characters that
        /// end the domain after it: &amp;host=http%3a%2f%2fsite".
        /// </summary>
        public const string YandexXMLurl = "&host=http%3a%2f%2f";

        /// <summary>The statistics request; the domain is appended to it.</summary>
        public static readonly string MetrikaURL = ConfigurationManager.AppSettings["MetrikaURL"];

        /// <summary>Part of the address Metrika redirects to when a site's statistics are closed.</summary>
        public const string BlockPageURI = "/stat/forbidden";

        public const string DomainTransition = "http://";
    }
}
