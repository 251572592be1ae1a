// Stand-in for a Kofax Express theme assembly: a placeholder that holds no skin; the host's profile
// (ThemeName in KofaxExpress.exe.config) names it, and the connector loads and registers it.
using System.Reflection;

[assembly: AssemblyTitle("Blue")]
