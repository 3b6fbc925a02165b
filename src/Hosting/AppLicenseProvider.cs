namespace Hosting
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Grants a licence for runtime use only; the licence proper is the file that Program checks
    /// next. Refusing design-time use makes LicenseManager.Validate throw LicenseException.
    /// </summary>
    internal class AppLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (context == null || context.UsageMode != LicenseUsageMode.Runtime)
            {
                return null;
            }
            return new RuntimeLicense(type.FullName);
        }

        private class RuntimeLicense : License
        {
            private readonly string key;

            public RuntimeLicense(string key)
            {
                this.key = key;
            }

            public override string LicenseKey
            {
                get
                {
                    return this.key;
                }
            }

            public override void Dispose()
            {
            }
        }
    }
}
