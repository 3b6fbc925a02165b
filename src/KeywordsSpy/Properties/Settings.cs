/*
 * Application settings class that declares no settings and exposes one shared instance through
 * Default.
 */
namespace KeywordsSpy.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a wrapper that serializes access to settings values across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings) SettingsBase.Synchronized(new Settings()));

        public Settings()
        {
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
