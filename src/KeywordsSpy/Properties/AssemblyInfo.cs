using System.Reflection;
using System.Runtime.CompilerServices;
using VersionInfo;

[assembly: AssemblyVersion(AppVersion.AssemblyVersion)]
[assembly: AssemblyFileVersion(AppVersion.FileVersion)]
[assembly: AssemblyInformationalVersion(AppVersion.ProductVersion)]
[assembly: InternalsVisibleTo("KeywordsSpy.Tests")]
