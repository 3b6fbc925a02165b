namespace Scanning
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds a search's results: the count of sites found, and each link with its site, by whether
    /// the site's statistics are open or closed, or with the error that stopped it. Every
    /// dictionary starts empty, never null.
    /// </summary>
    internal class StringMaps
    {
        public int foundcount;
        public Dictionary<string, string> opendomains;
        public Dictionary<string, string> closeddomains;
        public Dictionary<string, string> errordomains;

        public StringMaps()
        {
            // Created here so callers can add entries without a null check.
            this.opendomains = new Dictionary<string, string>();
            this.closeddomains = new Dictionary<string, string>();
            this.errordomains = new Dictionary<string, string>();
        }
    }
}
