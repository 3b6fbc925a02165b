/*
 * Compile-time constants holding the assembly, product and file version strings.
 */
namespace VersionInfo
{
    internal class AppVersion
    {
        public const string AssemblyVersion = "1.3.1.0";
        public const string ProductVersion = "1.3.1";
        public const string FileVersion = "1.3.1";
    }
}
