/*
 * Resolves the folders and files the connectors use, creating some of them on demand, and reads
 * the installed host application's version from the registry and its executable. Several
 * GetSpecialName cases build on each other. The data directory needs ExpressVer, which calls
 * ExpressVersion, which in turn reads RegistryValue and then the executable's product version.
 * Failures in the registry or version lookup are swallowed and become an empty string rather than
 * an exception.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GALRANIA.Common
{
	internal class Utilities
	{
		/// <summary>
		/// Each member selects one case in GetSpecialName. The param argument is the connector name
		/// for the connector, log, temp and setup cases, a subfolder name for the themes case, and
		/// a full path for ShortPathName.
		/// </summary>
		internal enum SpecialName
		{
			ExpressAppProfileName,
			ExpressDataDirectory,
			ExpressConnectorsDirectory,
			ExpressExportersDirectory,
			ExpressThemesDirectory,
			ConnectorDataDirectory,
			ConnectorDataFileName,
			ExportLogDirectory,
			ExportTempDirectory,
			SetupTempDirectory,
			MyDocuments,
			ShortPathName
		}

		internal const string ExpressVersions = "3.1 or 3.2";

		/// <summary>
		/// Returns a path for the chosen name. Only the file name, log, export temp, setup temp and
		/// documents cases create their folder; the others just compose a path. An unknown value
		/// throws ArgumentException.
		/// </summary>
		internal static string GetSpecialName(SpecialName folder, string param)
		{
			switch (folder)
			{
				case SpecialName.ExpressAppProfileName:
					// Built from the data directory, so it depends on that case's version lookup.
					return Path.Combine(GetSpecialName(SpecialName.ExpressDataDirectory, ""), "App.AppProfile");
				case SpecialName.ExpressDataDirectory:
					return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), string.Format(@"Kofax\Kofax Express {0}", ExpressVer()));
				case SpecialName.ExpressConnectorsDirectory:
					return Path.Combine(Application.StartupPath, "ExportConnectors");
				case SpecialName.ExpressExportersDirectory:
					return Path.Combine(Application.StartupPath, "Exporters");
				case SpecialName.ExpressThemesDirectory:
					return Path.Combine(Path.Combine(Application.StartupPath, "Themes"), param);
				case SpecialName.ConnectorDataDirectory:
					// With param "PostAssist" this gives <common application
					// data>\DorreNia\Express\ExportConnectors\PostAssist.
					return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"DorreNia\Express\ExportConnectors"), param);
				case SpecialName.ConnectorDataFileName:
					{
						var directory = GetSpecialName(SpecialName.ConnectorDataDirectory, param);
						var fileName = Path.Combine(directory, string.Format("{0}.CBConnector", param));
						// Creates the connector's data folder so the caller can write the file
						// straight away.
						Directory.CreateDirectory(Path.GetDirectoryName(fileName));
						return fileName;
					}
				case SpecialName.ExportLogDirectory:
					{
						var directory = Path.Combine(GetSpecialName(SpecialName.ConnectorDataDirectory, param), "Log");
						Directory.CreateDirectory(directory);
						return directory;
					}
				case SpecialName.ExportTempDirectory:
					{
						var directory = Path.Combine(Path.Combine(Path.GetTempPath(), @"DorreNia\Express\ExportConnectors"), param);
						Directory.CreateDirectory(directory);
						return directory;
					}
				case SpecialName.SetupTempDirectory:
					{
						// A fresh GUID is drawn until no folder of that name exists, so each call
						// gets its own new folder under the connector's setup temp path.
						string dir;
						do
						{
							dir = Path.Combine(Path.Combine(Path.Combine(Path.GetTempPath(), @"DorreNia\Kofax\SetupConnectors"), param), Guid.NewGuid().ToString());
						}
						while (Directory.Exists(dir));
						Directory.CreateDirectory(dir);
						return dir;
					}
				case SpecialName.MyDocuments:
					{
						var directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
						Directory.CreateDirectory(directory);
						return directory;
					}
				case SpecialName.ShortPathName:
				{
					// Paths of three characters or fewer, such as the drive root "C:\", are
					// returned unchanged.
					if (param.Length <= 3)
					{
						return param;
					}

					var shortPathName = new StringBuilder(256);
					// A zero result means the call failed; Win32Exception with no arguments picks
					// up the last error kept through SetLastError.
					if (0 == GetShortPathName(param, shortPathName, shortPathName.Capacity))
					{
						throw new System.ComponentModel.Win32Exception();
					}
					return shortPathName.ToString();
				}
				default:
					throw new ArgumentException("GetSpecialName " + folder + ".");
			}
		}

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern int GetShortPathName(
			[MarshalAs(UnmanagedType.LPTStr)] string lpszLongPath,
				[MarshalAs(UnmanagedType.LPTStr)] StringBuilder lpszShortPath,
			int cchBuffer);

		internal static bool IsExpectedKofaxExpressVersion()
		{
			// Accepts a product version whose first two parts are 3.1 or 3.2. An empty version
			// from a failed lookup splits to one empty part and matches neither.
			string[] version = ExpressVersion().Split(new char[] { '.' });
			if (!VersionsMatch(version, "3.1".Split(new char[] { '.' })))
				return VersionsMatch(version, "3.2".Split(new char[] { '.' }));

			return true;
		}

		internal static string ExpressVer()
		{
			string[] productVersion = ExpressVersion().Split(new char[] { '.' });
			return string.Format("{0}.{1}", productVersion[0], productVersion[1]);
		}

		private static string ExpressVersion()
		{
			try
			{
				// Any failure, including a missing registry key or executable, ends in the catch
				// and yields an empty string.
				string applicationPath = RegistryValue(@"SOFTWARE\Kofax\Kofax Express", "ApplicationPath");
				FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo
					(Path.Combine(applicationPath, "KofaxExpress.exe"));

				return fileVersion.ProductVersion;
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		private static bool VersionsMatch(string[] productVersion, string[] expectedVersion)
		{
			if (productVersion != null)
			{
				for (int i = 0; i < productVersion.Length; ++i)
				{
					if (i >= expectedVersion.Length)
					{
						return true;// e.g. "3.0" matches "3.0.0.0"
					}

					if (productVersion[i] != expectedVersion[i])
					{
						return false;
					}
				}
			}

			return false;
		}

		internal static String RegistryValue(string keyName, string valueName)
		{
			try
			{
				// Reads from HKEY_LOCAL_MACHINE. A value that is missing or is not a string gives
				// null through the as cast. A missing key leaves key null, so the call throws and
				// the method returns an empty string.
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
				{
					return key.GetValue(valueName) as string;
				}
			}
			catch (Exception)
			{

			}

			return string.Empty;
		}
	}
}
