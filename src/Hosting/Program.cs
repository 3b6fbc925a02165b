/*
 * Application entry point: validates the license and requires exactly one settings file matching a
 * pattern in the program folder. It then checks an expiry date and the settings' own validity, and
 * only then runs MainForm. Each failed check shows a message box and returns before any form
 * opens.
 */
namespace Hosting
{
    using Configuration;
    using KeywordsSpy;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    [LicenseProvider(typeof(AppLicenseProvider))]
    internal static class Program
    {
        /// <summary>
        /// Shared configuration that SettingsDialog reads and writes.
        /// </summary>
        public static CounterConfig Config;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // LicenseManager.Validate throws when the provider from the class attribute grants no
            // license, which ends Main before settings are read.
            LicenseManager.Validate(typeof(Program));
            string[] files;
            try
            {
                // A search that finds no files and one that finds more than one both stop
                // start-up. Any exception from the search or the load goes to the catch below.
                files = System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(6322));
                if (files.Length > 1)
                {
                    MessageBox.Show(StringTable.Get(6344), StringTable.Get(6498), MessageBoxButtons.OK);
                    return;
                }
                if (files.Length == 1)
                {
                    AppSettings.Load(files[0]);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(6514), StringTable.Get(6572), MessageBoxButtons.OK);
                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.Get(6588), StringTable.Get(6682), MessageBoxButtons.OK);
                return;
            }
            DateTime expiryDate;
            expiryDate = new DateTime();
            // Without a stored expiry date, expiry is one year after the later of a fixed base
            // date and a date parsed from an optional settings entry. A parsed date later than the
            // base moves expiry to a year after it, while an earlier or unparseable date leaves
            // the base.
            if (AppSettings.HasExpiryDate())
            {
                expiryDate = AppSettings.GetExpiryDate();
            }
            else
            {
                DateTime time = new DateTime(2014, 11, 1);
                if (AppSettings.GetEntries().GetKeyList().Contains(StringTable.Get(6698)))
                {
                    try
                    {
                        DateTime time3 = DateTime.ParseExact(AppSettings.GetEntries()[StringTable.Get(6720)] as string, StringTable.Get(6742), null);
                        if (time3 > time)
                        {
                            time = time3;
                        }
                    }
                    catch
                    {
                    }
                }
                expiryDate = time.AddYears(1);
            }
            // The computed dates fall at midnight, so the program stops starting once local time
            // passes that moment.
            if (expiryDate < DateTime.Now)
            {
                MessageBox.Show(StringTable.Get(6762), StringTable.Get(6834), MessageBoxButtons.OK);
                return;
            }
            if (!AppSettings.IsValid())
            {
                MessageBox.Show(StringTable.Get(6850), StringTable.Get(6900), MessageBoxButtons.OK);
                return;
            }
            MainForm form = new MainForm();
            Application.Run(form);
        }
    }
}
