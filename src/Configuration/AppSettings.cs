namespace Configuration
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// The licence file: an XML document whose root holds entry elements (key and value
    /// attributes) and one signature element, the vendor's RSA signature (SHA-256) in base64 over
    /// the entries. An entry under ExpiryKey is the licence's own expiry date.
    /// </summary>
    internal static class AppSettings
    {
        private const string ExpiryKey = "Expires";
        private const string DateFormat = "yyyy-MM-dd";
        // The vendor's public key; the private key that signs licences is not part of this source.
        private const string PublicKey = "<RSAKeyValue><Modulus>h9ZOWvbSyEYp9u9n2NGSAcHlW+aFTuweQRakmLoXxLNv2l3SfGE+3U/ISFE8CdRRpxdyPBZZMmvp7BgKiTiLBt/cLe7hZZ0atO6ojB6lp7kyxFGhDsjrGAQsjNx4q05gq1qCiKzO88nnyb2DZs0XYOYksmZ4zW+9QYDDKa2w9tT0+G4UYWPn10mDmOiP1owOv603onORdsFRzBIxGfXpC1Xdr1WmcXuIXRWo+U0It79MfqKfsfigC2SjYJ7zrAjnSFHw8JaQOpKMmy5pnfLzsPPD44UBwdfZ21D7+c2FJyZn86IIw3iQOQwmUqPQArS9zqCTeavWdy9VWCkm91i2lQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        private static SortedList entries = new SortedList(StringComparer.Ordinal);
        private static byte[] signature;

        /// <summary>
        /// Reads the licence file; a file that is missing, not XML, holds a key twice, a signature
        /// that is not base64 or an expiry date that does not parse throws.
        /// </summary>
        public static void Load(string path)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            SortedList loaded = new SortedList(StringComparer.Ordinal);
            foreach (XmlElement element in document.DocumentElement.SelectNodes("entry"))
            {
                loaded.Add(element.GetAttribute("key"), element.GetAttribute("value"));
            }
            XmlNode node = document.DocumentElement.SelectSingleNode("signature");
            byte[] loadedSignature = node == null ? null : Convert.FromBase64String(node.InnerText);
            if (loaded.ContainsKey(ExpiryKey))
            {
                ParseDate((string)loaded[ExpiryKey]);
            }
            entries = loaded;
            signature = loadedSignature;
        }

        public static SortedList GetEntries()
        {
            return entries;
        }

        public static bool HasExpiryDate()
        {
            return entries.ContainsKey(ExpiryKey);
        }

        public static DateTime GetExpiryDate()
        {
            return ParseDate((string)entries[ExpiryKey]);
        }

        public static bool IsValid()
        {
            return Verify(PublicKey);
        }

        internal static bool Verify(string publicKeyXml)
        {
            if (signature == null)
            {
                return false;
            }
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKeyXml);
                return rsa.VerifyData(GetSignedData(), "SHA256", signature);
            }
        }

        /// <summary>
        /// The signed text: every entry in key order as key, NUL, value, NUL, in UTF-8.
        /// </summary>
        internal static byte[] GetSignedData()
        {
            StringBuilder text = new StringBuilder();
            foreach (DictionaryEntry entry in entries)
            {
                text.Append(entry.Key).Append('\0').Append(entry.Value).Append('\0');
            }
            return Encoding.UTF8.GetBytes(text.ToString());
        }

        private static DateTime ParseDate(string text)
        {
            return DateTime.ParseExact(text, DateFormat, CultureInfo.InvariantCulture);
        }
    }
}
