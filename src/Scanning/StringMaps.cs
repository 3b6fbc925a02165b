namespace Scanning
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds three string-to-string lookups plus a revision number; every dictionary starts empty,
    /// never null.
    /// </summary>
    internal class StringMaps
    {
        public int Revision;
        public Dictionary<string, string> Names;
        public Dictionary<string, string> Descriptions;
        public Dictionary<string, string> errordomains;

        public StringMaps()
        {
            // Created here so callers can add entries without a null check.
            this.Names = new Dictionary<string, string>();
            this.Descriptions = new Dictionary<string, string>();
            this.errordomains = new Dictionary<string, string>();
        }
    }
}
