/*
 * Keeps a worker count and a step in memory, reading the count from an XML file in the program
 * folder when constructed and writing it back through SaveCount. The step is never loaded or
 * saved, so it starts at one on each run. Failures while loading or saving are swallowed, so the
 * object works with defaults when the file is missing or unreadable.
 */
namespace Configuration
{
    using PathHelpers;
    using System;

    /// <summary>
    /// Holds the search worker count and the step, both kept above zero by their setters.
    /// </summary>
    internal class CounterConfig
    {
        protected int CurrentCount;
        protected int Step;

        public CounterConfig()
        {
            // Defaults used whenever the file cannot be read; the loaded count replaces only
            // CurrentCount.
            this.CurrentCount = 5;
            this.Step = 1;
            try
            {
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                // A null resolver stops the loader from fetching external DTDs or entities named
                // in the file.
                document.XmlResolver = null;
                document.Load(AppPaths.GetConfigFilePath());
                // A missing node leaves element null, and a missing attribute gives an empty
                // string; both throw in the next line and land in the empty catch, keeping the
                // count at five.
                System.Xml.XmlElement element = document.SelectSingleNode(StringTable.Get(6230)) as System.Xml.XmlElement;
                this.CurrentCount = Convert.ToInt32(element.GetAttribute(StringTable.Get(6272)));
            }
            catch
            {
            }
        }

        public void SaveCount()
        {
            try
            {
                // Builds a new document with one root element holding the count and overwrites the
                // whole file, so any other content in it is lost.
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                System.Xml.XmlElement element = document.CreateElement(StringTable.Get(6288));
                element.SetAttribute(StringTable.Get(6306), this.CurrentCount.ToString());
                document.AppendChild(element);
                document.Save(AppPaths.GetConfigFilePath());
            }
            catch
            {
            }
        }

        public int GetCurrentCount()
        {
            return this.CurrentCount;
        }

        public void SetCurrentCount(int value)
        {
            // Zero or negative values are ignored; for example, SetCurrentCount(0) after
            // construction leaves the count at five.
            if (value > 0)
            {
                this.CurrentCount = value;
            }
        }

        public int GetStep()
        {
            return this.Step;
        }

        public void SetStep(int value)
        {
            if (value > 0)
            {
                this.Step = value;
            }
        }
    }
}
