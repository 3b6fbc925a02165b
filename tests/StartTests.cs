/*
 * Tests of the start-up licence checks and of how AppSettings reads and verifies a licence. The
 * theory writes a licence file next to the test binaries, runs Program.Main through reflection on
 * the UI thread, and records what opens first: a message box's text or the main form. Each case
 * deletes the file afterwards, so the next one starts without it. The AppSettings tests use
 * temporary files and sign entries with a freshly generated RSA key to exercise both the passing
 * and the failing verification.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using Configuration;
using Hosting;
using KeywordsSpy;
using Xunit;

public class StartTests
{
    private static readonly string LicencePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(6322));

    private static string Licence(string entries, string signature = "")
    {
        return "<licence>" + entries + signature + "</licence>";
    }

    [Theory]
    [InlineData(null, 6514)]
    [InlineData("<licence><entry", 6588)]
    [InlineData("<licence><entry key=\"Expires\" value=\"2020-01-01\"/></licence>", 6762)]
    [InlineData("<licence><entry key=\"Expires\" value=\"2099-01-01\"/></licence>", 6850)]
    public void StartStopsAtItsMessageWithoutAValidLicence(string licence, int message)
    {
        if (licence != null)
            File.WriteAllText(LicencePath, licence);
        try
        {
            string shown = null;
            Ui.Run(() =>
            {
                Ui.Answer(box =>
                {
                    // If the main form opens, start-up passed every check, and the comparison then
                    // fails.
                    shown = box is MainForm ? "MainForm" : Ui.MessageText(box);
                    box.Close();
                });
                // Main is not public, so it is found and called through reflection.
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            Assert.Equal(StringTable.Get(message), shown);
        }
        finally
        {
            // Runs even when the test fails, so a leftover file cannot change the next case.
            File.Delete(LicencePath);
        }
    }

    [Fact]
    public void LicenceReadsEntriesAndExpiryAndRejectsWhatItCannotRead()
    {
        string path = Path.GetTempFileName();
        // A non-ASCII value must be read back unchanged.
        File.WriteAllText(path, Licence("<entry key=\"Name\" value=\"Тест\"/><entry key=\"Expires\" value=\"2030-05-01\"/>"));
        AppSettings.Load(path);
        Assert.Equal("Тест", AppSettings.GetEntries()["Name"]);
        Assert.True(AppSettings.HasExpiryDate());
        Assert.Equal(new DateTime(2030, 5, 1), AppSettings.GetExpiryDate());

        File.WriteAllText(path, Licence("<entry key=\"Expires\" value=\"1 May\"/>"));
        // The expiry must match yyyy-MM-dd exactly, so Load throws and the bad entries are never
        // stored.
        Assert.ThrowsAny<Exception>(() => AppSettings.Load(path));
        File.WriteAllText(path, "not a licence");
        Assert.ThrowsAny<Exception>(() => AppSettings.Load(path));
        File.Delete(path);
        // The file is gone by now, so Load must throw on a missing file.
        Assert.ThrowsAny<Exception>(() => AppSettings.Load(path));
    }

    [Fact]
    public void LicenceIsValidOnlyWithTheSignatureOverItsOwnEntries()
    {
        string path = Path.GetTempFileName();
        string entries = "<entry key=\"Name\" value=\"Тест\"/>";
        File.WriteAllText(path, Licence(entries));
        AppSettings.Load(path);
        // Without a signature element, verification fails before any key is used.
        Assert.False(AppSettings.IsValid());

        // A key of this test's own signs the entries: the vendor's key still refuses them, the
        // test's key takes them until an entry is changed.
        using (var testKey = new RSACryptoServiceProvider(2048))
        {
            string signature = "<signature>" + Convert.ToBase64String(testKey.SignData(AppSettings.GetSignedData(), "SHA256")) + "</signature>";
            File.WriteAllText(path, Licence(entries, signature));
            AppSettings.Load(path);
            Assert.True(AppSettings.Verify(testKey.ToXmlString(false)));
            // A signature made with another key is refused by the vendor's key.
            Assert.False(AppSettings.IsValid());

            // Changing one value changes the signed bytes, so the same signature no longer
            // verifies.
            File.WriteAllText(path, Licence(entries.Replace("Тест", "Другой"), signature));
            AppSettings.Load(path);
            Assert.False(AppSettings.Verify(testKey.ToXmlString(false)));
        }
        File.Delete(path);
    }
}
