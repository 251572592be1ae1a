using System.Reflection;
using System.Runtime.InteropServices;

// ExportConnector.Id is this Guid: the host stores a job's connector under it.
[assembly: Guid("BC87DEDC-4D52-48AE-B77C-1DACD02AD373")]
// Shown in the setup dialog caption and reported by ProductInfos.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyTitle("MisaRo")]
[assembly: AssemblyProduct("MisaRo")]
[assembly: ComVisible(false)]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MisaRo.Tests")]
