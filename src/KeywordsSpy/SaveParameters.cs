/*
 * Pairs a domain list, empty at construction, with a file name string.
 */
namespace KeywordsSpy
{
    using System.Collections.Generic;

    public class SaveParameters
    {
        public List<string> domains;
        public string saveFile;

        public SaveParameters()
        {
            this.domains = new List<string>();
        }
    }
}
