/*
 * Builds the configuration file path from the executing assembly's directory and a fixed suffix
 * taken from the string table.
 */
namespace PathHelpers
{
    using System.IO;
    using System.Reflection;

    internal class AppPaths
    {
        public static string GetConfigFilePath()
        {
            string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The parts are joined by plain concatenation rather than Path.Combine, so any
            // separator must come from the suffix.
            return directoryName + StringTable.Get(7772);
        }
    }
}
