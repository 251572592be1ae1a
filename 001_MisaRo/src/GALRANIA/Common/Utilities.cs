/*
 * Static helpers for an export connector that runs alongside a host scanning application: path
 * resolution, clipboard copy and paste of settings, file and directory handling, host version and
 * license checks, plugin discovery, settings serialization, date and unit conversion, and batch
 * page and sheet counting. Several helpers build on GetSpecialName, and the path cases there
 * create their directories as a side effect, so callers receive a folder that exists.
 * LoadConnector, LoadConnectorInfo, LoadExporters and LoadDbTypes load every DLL in a folder with
 * Assembly.LoadFile, instantiate public classes that implement an interface found by name, and
 * skip any DLL that fails. Settings move between plugins and a Guid-keyed byte-array dictionary,
 * with a missing entry read as an empty stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using MisaRoLib;
using Control=System.Windows.Forms.Control;
using System.Globalization;
using DevExpress.Skins;
using Kofax.Eclipse.Base;
using Kofax.Eclipse.MainForm;
using Microsoft.Win32;
using DevExpress.XtraBars;
using MisaRo.Rules.Validate.Field.Database.Odbc;
using DevExpress.XtraEditors;


namespace GALRANIA.Common
{
    internal class Utilities
    {
        /// <summary>
        /// Keys for GetSpecialName; each value picks one switch case there, and the string
        /// parameter is used only by the cases that need it.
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

        /// <summary>
        /// Marker text that Serialize writes into every clipboard header; FromClipboard looks for
        /// it before trying to parse anything.
        /// </summary>
        private const string ClipboardTitle = "DorreNia - Express Export Connector";
        internal const string ExpressVersions = "3.1 or 3.2";

        /// <summary>
        /// Returns a path or name for the given key and builds most cases from other cases by
        /// recursion. Every case except ExpressAppProfileName, ExpressDataDirectory,
        /// ExpressConnectorsDirectory, ExpressExportersDirectory, ExpressThemesDirectory,
        /// ConnectorDataDirectory and ShortPathName creates the folder before returning. A key with
        /// no case falls through to the ArgumentException at the end.
        /// </summary>
        internal static string GetSpecialName(SpecialName folder, string param)
        {
            switch (folder)
            {
                case SpecialName.ExpressAppProfileName:
                    return Path.Combine(GetSpecialName(SpecialName.ExpressDataDirectory, ""), "App.AppProfile");
                case SpecialName.ExpressDataDirectory:
                    // The folder name depends on ExpressVer, so it reads the host's installed
                    // major.minor version from the registry and the executable on every call.
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Kofax\\Kofax Express " + ExpressVer());
                case SpecialName.ExpressConnectorsDirectory:
                    return Path.Combine(Application.StartupPath, "ExportConnectors");
                case SpecialName.ExpressExportersDirectory:
                    return Path.Combine(Application.StartupPath, "Exporters");
                case SpecialName.ExpressThemesDirectory:
                    return Path.Combine(Path.Combine(Application.StartupPath, "Themes"), param); // where param is the theme name
                case SpecialName.ConnectorDataDirectory:
                    return Path.Combine(Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.CommonApplicationData), "DorreNia\\Express\\ExportConnectors"), param);
                case SpecialName.ConnectorDataFileName:
                    // With param "Foo" the result is the shared application-data connector folder
                    // joined with Foo\Foo.CBConnector, and the containing Foo folder is created
                    // first.
                    string fileName =
                        Path.Combine(GetSpecialName(SpecialName.ConnectorDataDirectory, param),
                                     string.Format("{0}.CBConnector", param));
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    return fileName;
                case SpecialName.ExportLogDirectory:
                    string logDirectory =
                        Path.Combine(GetSpecialName(SpecialName.ConnectorDataDirectory, param), "Log");
                    Directory.CreateDirectory(logDirectory);
                    return logDirectory;
                case SpecialName.ExportTempDirectory:
                    string tempDirectory =
                        Path.Combine(
                            Path.Combine(Path.GetTempPath(), "DorreNia\\Express\\ExportConnectors"), param);
                    Directory.CreateDirectory(tempDirectory);
                    return tempDirectory;
                case SpecialName.SetupTempDirectory:
                    string setupDirectory;
                    // Each attempt adds a fresh GUID under the param subfolder; the loop retries
                    // only if that exact folder already exists, so each call gets a new empty
                    // directory.
                    do
                    {
                        setupDirectory =
                            Path.Combine(
							Path.Combine(
                                Path.Combine(Path.GetTempPath(), "DorreNia\\Kofax\\SetupConnectors"), param), Guid.NewGuid().ToString());
                    } while (Directory.Exists(setupDirectory));
                    Directory.CreateDirectory(setupDirectory);
                    return setupDirectory;
                case SpecialName.MyDocuments:
                    string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    Directory.CreateDirectory(myDocuments);
                    return myDocuments;
                case SpecialName.ShortPathName:
                    // Paths of three characters or fewer, such as a bare drive root "C:\", are
                    // returned unchanged without calling the API.
                    if (3 >= param.Length)
                        return param;
                    StringBuilder sb = new StringBuilder(256);
                    // The Windows call returns 0 on failure. Because of SetLastError=true on the
                    // import, the parameterless Win32Exception picks up that error code.
                    if (0 == GetShortPathName(param, sb, sb.Capacity))
                        throw new System.ComponentModel.Win32Exception();
                    return sb.ToString();
            }
            throw new ArgumentException("GetSpecialName " + folder + ".");
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, int cchBuffer);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Copies non-empty text to the clipboard; an empty string is ignored, and any clipboard
        /// exception is shown to the user in a message box instead of being thrown.
        /// </summary>
        public static void ToClipboard(string text)
        {
            try
            {
                if (0 < text.Length)
                    Clipboard.SetText(text);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Puts the full serialized form of the settings, header and body, on the clipboard as
        /// text.
        /// </summary>
        public static void ToClipboard(ISerializable settings)
        {
            ToClipboard(Serialize(settings, false));
        }

        /// <summary>
        /// Writes a header of a separator line, ClipboardTitle, the settings label and TypeId. When
        /// headerOnly is false it then writes the settings body and a closing separator.
        /// FromClipboard calls this with headerOnly true to rebuild the exact header text to search
        /// for.
        /// </summary>
        private static string Serialize(ISerializable settings, bool headerOnly)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (Serializer serializer = new Serializer(stream))
                {
                    serializer.Write("=========================");
                    serializer.Write(ClipboardTitle);
                    string label = settings.Label;
                    serializer.Write(label);
                    serializer.Write(settings.TypeId);

                    if (!headerOnly)
                    {
                        settings.Serialize(serializer);
                        serializer.Write("=========================");
                    }

                    // The serializer has already written into the stream, so the position is
                    // rewound before the whole buffer is read back as text.
                    stream.Position = 0;
                    StreamReader reader = new StreamReader(stream);
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Parses clipboard text back into settings of the same type. It returns null if the marker
        /// or the type's header is missing, or if deserialization fails.
        /// </summary>
        public static ISerializable FromClipboard(ISerializable settings)
        {
            string text = FromClipboard();
            if (-1 != text.IndexOf(ClipboardTitle, StringComparison.Ordinal))
            {
                // Two attempts: first the raw clipboard text, then the same text with each doubled
                // CRLF collapsed to one. The second form covers text whose blank lines were
                // doubled after it was copied. An exception on the first attempt moves on to the
                // second.
                for (int i = 0; i < 2; ++i)
                {
                    try
                    {
                        string normalized = new string[] {text, text.Replace("\r\n\r\n", "\r\n")}[i];
                        string serialized = Serialize(settings, true);
                        // The header search includes the label and TypeId, so settings copied from
                        // another type or label do not match; the break then skips the second
                        // attempt and returns null.
                        int index = normalized.IndexOf(serialized, StringComparison.Ordinal);
                        if (-1 == index)
                            break;
                        // Everything after the header is the serialized body; it is re-encoded as
                        // UTF-8 bytes so the Deserializer can read it from a stream.
                        string data = normalized.Substring(index+serialized.Length);
                        byte[] byteArray = Encoding.UTF8.GetBytes(data); 
                        using (MemoryStream stream = new MemoryStream())
                        {
                            stream.Write(byteArray, 0, byteArray.Length);
                            stream.Position = 0;
                            using (Deserializer serializer = new Deserializer(stream))
                            {
                                return settings.Deserialize(serializer);
                            }
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
            return null;
        }

        /// <summary>
        /// Any clipboard exception yields an empty string, so callers never receive an exception
        /// from here.
        /// </summary>
        public static string FromClipboard()
        {
            try
            {
                return Clipboard.GetText();
            }
            catch (Exception)
            { }

            return string.Empty;
        }

        /// <summary>
        /// Paths of four characters or fewer are rejected with an exception before anything is
        /// deleted. A missing file is ignored, and I/O or permission errors are swallowed, so the
        /// file may still exist afterwards.
        /// </summary>
        internal static void DeleteFile(string fileName)
        {
            if (fileName.Length <= 4) // Minimal tolerance
                throw new Exception(string.Format("Trying to delete a file with a very short path: {0}", fileName));
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (IOException)
                { }
                catch (UnauthorizedAccessException)
                { }
            }
        }

        /// <summary>
        /// Copies the tree recursively and creates each destination folder first. Existing
        /// destination files are overwritten because the copy passes true.
        /// </summary>
        internal static void CopyDirectory(string sourcePath, string destinationPath)
        {
            Directory.CreateDirectory(destinationPath);

            foreach (string item in Directory.GetFileSystemEntries(sourcePath))
            {
                string destinationItem = Path.Combine(destinationPath, Path.GetFileName(item));

                if (Directory.Exists(item))
                    CopyDirectory(item, destinationItem);
                else
                    File.Copy(item, destinationItem, true);
            }
        }

        /// <summary>
        /// Uses the same four-character guard as DeleteFile, then deletes recursively; I/O and
        /// permission errors are swallowed, leaving the directory possibly in place.
        /// </summary>
        internal static void DeleteDirectory(string directory)
        {
            if (directory.Length <= 4) // Minimal tolerance
                throw new Exception(string.Format("Trying to delete a directory with a very short path: {0}", directory));
            if (Directory.Exists(directory))
            {
                try
                {
                    Directory.Delete(directory, true);
                }
                catch (IOException)
                { }
                catch (UnauthorizedAccessException)
                { }
            }
        }

        /// <summary>
        /// Uses the same four-character guard; unlike the delete helpers, errors from
        /// Directory.CreateDirectory are not caught here.
        /// </summary>
        internal static void CreateDirectory(string directory)
        {
            if (directory.Length <= 4) // Minimal tolerance
                throw new Exception(string.Format("Trying to create a directory with a very short path: {0}", directory));
            Directory.CreateDirectory(directory);
        }

        internal static void Explore(string directory)
        {
            // For an existing file, Explorer's "/select," switch opens the containing folder with
            // that file highlighted; any other path is passed as the folder to open.
            Process.Start("explorer.exe", string.Format("{0}{1}", File.Exists(directory) ? "/select, " : "", directory));
        }

        internal static string GetAssemblyVersion(Type type)
        {
            Version version = System.Reflection.Assembly.GetAssembly(type).GetName().Version;
            return string.Format("{0}.{1}({2})", version.Major, version.Minor, version.Build);
        }

        /// <returns>
        /// true if highest version (e.g. 3.x.y.z) matches expected (e.g. 3.x)
        /// </returns>
        internal static bool IsExpectedKofaxExpressVersion()
        {
            string[] version = ExpressVersion().Split('.');

            return (VersionsMatch(version, "3.1".Split('.')) ||
                    VersionsMatch(version, "3.2".Split('.')));
        }

        internal static string ExpressVer()
        {
            string[] strVer = ExpressVersion().Split('.');
            return string.Format("{0}.{1}", strVer[0], strVer[1]);
        }

        /// <returns>
        /// highest version (e.g. 3.1.2.500) of the installed Kofax Express
        /// </returns>
        private static string ExpressVersion()
        {
            try
            {
                string dir = RegistryValue(@"SOFTWARE\Kofax\Kofax Express", "ApplicationPath");
                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(Path.Combine(dir, "KofaxExpress.exe"));

                return fileInfo.ProductVersion;
            }
            catch (Exception) { }

            return string.Empty;
        }

        private static bool VersionsMatch(string[] productVersion, string[] expectedVersion)
        {
            if (null != productVersion)
            {
                for (int i = 0; i < productVersion.Length; ++i)
                {
                    if (i >= expectedVersion.Length)
                        return true; // all meaningful fields matches!

                    if (productVersion[i] != expectedVersion[i])
                        return false;
                }
            }

            return false; //  productVersion is invalid
        }

        /// <summary>
        /// Opens the key read-only under HKLM. A missing key makes OpenSubKey return null, so the
        /// call that follows throws and the catch returns an empty string; a non-string value comes
        /// back as null through the "as" cast.
        /// </summary>
        internal static string RegistryValue(string keyName, string valueName)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
                {
                    return key.GetValue(valueName) as string;
                }
            }
            catch (Exception) { }

            return string.Empty;
        }

        /// <summary>
        /// Builds an id of "2", a check letter, the license-level digit and the serial number. For
        /// serial "AB" at level Desktop (0): sum starts at 0+2=2, adds (1*65)%26=13 and (2*66)%26=2
        /// to reach 17, and 'A'+17 gives 'R', so the result is "2R0AB".
        /// </summary>
        internal static string ExpressId(string expressSerialNumber, string expressLicenseLevel)
        {
            try
            {
                int sum = LicenseLevelNumber(expressLicenseLevel) + expressSerialNumber.Length;
                for (int i = 0; i < expressSerialNumber.Length; ++i)
                    sum += (i + 1) * Convert.ToInt32(expressSerialNumber[i]) % 26;

                return string.Format("2{0}{1}{2}", Convert.ToChar(Convert.ToByte('A') + sum % 26), LicenseLevelNumber(expressLicenseLevel), expressSerialNumber);
            }
            catch (Exception)
            {
                throw new Exception("Unable to retrieve license information.");
            }
        }

        /// <summary>
        /// Maps a license level name to a single digit, ignoring case; the digits do not follow
        /// declaration order (Workstation is 6), and any other name throws.
        /// </summary>
        private static int LicenseLevelNumber(string expressLicenseLevel)
        {
            if (0 == string.Compare(expressLicenseLevel, "Desktop", StringComparison.OrdinalIgnoreCase))
                return 0;
            if (0 == string.Compare(expressLicenseLevel, "Workgroup", StringComparison.OrdinalIgnoreCase))
                return 1;
            if (0 == string.Compare(expressLicenseLevel, "Workstation", StringComparison.OrdinalIgnoreCase))
                return 6;
            if (0 == string.Compare(expressLicenseLevel, "LV", StringComparison.OrdinalIgnoreCase))
                return 2;
            if (0 == string.Compare(expressLicenseLevel, "MV", StringComparison.OrdinalIgnoreCase))
                return 3;
            if (0 == string.Compare(expressLicenseLevel, "HV", StringComparison.OrdinalIgnoreCase))
                return 4;
            if (0 == string.Compare(expressLicenseLevel, "SHV", StringComparison.OrdinalIgnoreCase))
                return 5;
            throw new Exception("Unhandled license level: " + expressLicenseLevel);
        }

        /// <summary>
        /// Drops spaces and dashes, then regroups the rest in blocks of five separated by dashes.
        /// "ABCDE FGHIJK" becomes "ABCDE-FGHIJ-K". The count starts at -1 so that the first dash
        /// goes in before the sixth kept character.
        /// </summary>
        internal static string Format(string str)
        {
            StringBuilder sb = new StringBuilder();
            int count = -1;
            foreach (char c in str)
            {
                if (' ' != c && '-' != c)
                {
                    if (5 <= ++count)
                    {
                        count = 0;
                        sb.Append('-');
                    }
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces a leading special-folder path with a %FolderName% tag so the stored path can be
        /// expanded on another machine or profile. The prefix comparison ignores case, and the
        /// first matching folder in this order wins.
        /// </summary>
        internal static string TagPath(string path)
        {
            foreach (Environment.SpecialFolder folder in new Environment.SpecialFolder[]
            {
                Environment.SpecialFolder.CommonApplicationData,
                Environment.SpecialFolder.DesktopDirectory,
                Environment.SpecialFolder.Personal
            })
            {
                string special = Environment.GetFolderPath(folder);
                // Compares only the first special.Length characters, so "C:\ProgramData\X" under
                // CommonApplicationData becomes "%CommonApplicationData%\X".
                if (0== string.Compare(special, 0, path, 0, special.Length, true))
                    return string.Format("%{0}%", folder)+path.Substring(special.Length);
            }
            return path;
        }

        /// <summary>
        /// Reverses TagPath for any Environment.SpecialFolder name. A path that starts with '%' but
        /// has no known tag throws, and paths without a leading '%' are returned unchanged.
        /// </summary>
        internal static string ExpandPathTag(string taggedPath)
        {
            if (0 < taggedPath.Length && '%' == taggedPath[0])
            {
                foreach (Environment.SpecialFolder folder in Enum.GetValues(typeof(Environment.SpecialFolder)))
                {
                    string tag = string.Format("%{0}%", folder);
                    // The tag includes its closing '%', so "%Desktop%" cannot match the start of
                    // "%DesktopDirectory%..." and the ignore-case comparison still matches the
                    // right folder.
                    if (0 == string.Compare(tag, 0, taggedPath, 0, tag.Length, true))
                        return Environment.GetFolderPath(folder)+taggedPath.Substring(tag.Length);
                }
                throw new Exception(string.Format("Unexpected path tag: {0}", taggedPath));
            }
            return taggedPath;
        }

        /// <summary>
        /// Inclusive range check: both minimum and maximum count as inside. The decimal and float
        /// overloads below follow the same rule.
        /// </summary>
        public static bool In(int value, int minimum, int maximum)
        {
            return minimum <= value && value <= maximum;
        }

        public static bool In(decimal value, decimal minimum, decimal maximum)
        {
            return minimum <= value && value <= maximum;
        }

        public static bool In(float value, float minimum, float maximum)
        {
            return minimum <= value && value <= maximum;
        }

        /// <summary>
        /// Scans every DLL in the connectors folder and returns a new instance of the first public
        /// class implementing IReleaseScript2 whose Id equals the guid. A DLL that fails to load or
        /// to instantiate is skipped along with its remaining types, and no match throws.
        /// </summary>
        internal static IReleaseScript2 LoadConnector(Guid guid)
        {
            foreach (string dllFileName in
                Directory.GetFiles(GetSpecialName(SpecialName.ExpressConnectorsDirectory, ""), "*.dll"))
            {
                try
                {
                    // Assembly.LoadFile loads each file into the process, so scanning loads every
                    // DLL in the folder.
                    Assembly assembly = Assembly.LoadFile(dllFileName);
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type.IsClass && type.IsVisible &&
                            null != type.GetInterface("IReleaseScript2"))
                        {
                            IReleaseScript2 releaseScript = assembly.CreateInstance(type.FullName) as IReleaseScript2;
                            if (null != releaseScript)
                            {
                                if (releaseScript.Id.Equals(guid))
                                    return releaseScript;
                            }
                        }
                    }
                }
                catch (Exception)
                { } // Not Found
            }
            throw new Exception(string.Format("Export Connector not found: {0}", guid));
        }

        /// <summary>
        /// Uses the same scan as LoadConnector but collects every connector's Name and Id; when two
        /// connectors share a Name, the first one found is kept.
        /// </summary>
        internal static List<ConnectorInfo> LoadConnectorInfo(string connectorId)
        {
            IDictionary<string, Guid> dict = new Dictionary<string, Guid>();

            foreach (string dllFileName in
                Directory.GetFiles(GetSpecialName(SpecialName.ExpressConnectorsDirectory, ""), "*.dll"))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFile(dllFileName);
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type.IsClass && type.IsVisible &&
                            null != type.GetInterface("IReleaseScript2"))
                        {
                            IReleaseScript2 releaseScript = assembly.CreateInstance(type.FullName) as IReleaseScript2;
                            if (null != releaseScript)
                            {
                                if (!dict.ContainsKey(releaseScript.Name))
                                    dict.Add(releaseScript.Name, releaseScript.Id);
                            }
                        }
                    }
                }
                catch (Exception)
                { } // Not Found
            }
            List<ConnectorInfo> list = new List<ConnectorInfo>();
            foreach (KeyValuePair<string, Guid> item in dict)
            {
                list.Add(new ConnectorInfo(item.Key, item.Value));
            }
            return list;
        }

        /// <summary>
        /// Loads the connector by guid and feeds it its stored bytes; a guid with no entry gets an
        /// empty stream, so the connector's DeserializeSettings must handle zero bytes.
        /// </summary>
        internal static IReleaseScript2 DeserializeConnector(Guid guid, IDictionary<Guid, byte[]> connectorSettings)
        {
            IReleaseScript2 connector = LoadConnector(guid);
            byte[] data = connectorSettings.ContainsKey(guid) ? connectorSettings[guid] : new byte[] { };
            using (MemoryStream stream = new MemoryStream(data))
            {
                connector.DeserializeSettings(stream);
            }
            return connector;
        }

        /// <summary>
        /// Inserts or replaces the connector's serialized bytes under its Id; the dictionary itself
        /// is updated in place, not reassigned.
        /// </summary>
        internal static void SerializeConnector(IReleaseScript2 subConnector, ref IDictionary<Guid, byte[]> connectorSettings)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                subConnector.SerializeSettings(stream);
                byte[] data = stream.ToArray();
                if (connectorSettings.ContainsKey(subConnector.Id))
                    connectorSettings[subConnector.Id] = data;
                else
                    connectorSettings.Add(subConnector.Id, data);
            }
        }

        /// <summary>
        /// Returns the ODBC type first registered here plus every public IDbType found in the
        /// MisaRo_*.dll files and CyviTra.dll in the startup folder. Types are keyed by StringId,
        /// and Dictionary.Add throws on a duplicate id. That exception is caught per DLL, so the
        /// rest of that DLL's types are skipped. A listed DLL that does not exist is skipped the
        /// same way.
        /// </summary>
        internal static IDbType[] LoadDbTypes()
        {
            IDictionary<string, IDbType> connectors = new Dictionary<string, IDbType>();
            IDbType sql = new OdbcDb();
            connectors.Add(sql.StringId, sql);

            foreach (string dll in new List<string>(Directory.GetFiles(Application.StartupPath, "MisaRo_*.dll")) { Path.Combine(Application.StartupPath, "CyviTra.dll") })
            {
                try
                {
                    Assembly assembly = Assembly.LoadFile(dll);
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type.IsClass && type.IsVisible &&
                            null != type.GetInterface("IDbType"))
                        {
                            IDbType connector = assembly.CreateInstance(type.FullName) as IDbType;
                            if (null != connector)
                            {
                                connectors.Add(connector.StringId, connector);
                            }
                        }
                    }
                }
                catch (Exception)
                { }
            }

            List<IDbType> list = new List<IDbType>();
            foreach (KeyValuePair<string, IDbType> kvp in connectors)
            {
                list.Add(kvp.Value);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Takes the first process with the host's executable name. Control.FromHandle returns a
        /// control only for windows owned by the current process, so this is non-null only when
        /// running inside the host; no process or any error yields null.
        /// </summary>
        internal static MainForm KofaxExpressMainWindow()
        {
            try
            {
                return Control.FromHandle(Process.GetProcessesByName("KofaxExpress")[0].MainWindowHandle) as MainForm;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Loads the skin DLL from Themes\&lt;host folder&gt;\&lt;name&gt;\&lt;name&gt;.dll,
        /// registers it with the DevExpress skin manager, and then selects a skin by the same name.
        /// The skin inside the DLL must therefore be named exactly as the theme folder.
        /// </summary>
        public static void SetThemeName(string themeName)
        {
            // Path.Combine first yields the pattern "{0}\{0}.dll", and string.Format puts the
            // theme name into both slots.
            string themeDirectory = Path.Combine(GetSpecialName(SpecialName.ExpressThemesDirectory, "Kofax Express"), string.Format(Path.Combine("{0}", "{0}.dll"), themeName));
            Assembly assembly = Assembly.LoadFile(themeDirectory);
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(assembly);
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(themeName);
        }

        /// <summary>
        /// HWND_TOPMOST (-1) with the no-size and no-move flags only changes the window's z-order
        /// to topmost; it then asks Windows to bring the window to the foreground.
        /// </summary>
        internal static void SetWindowTopMost(IntPtr hWnd)
        {
            const uint SWP_NOSIZE = 0x0001;
            const uint SWP_NOMOVE = 0x0002;
            IntPtr HWND_TOPMOST = new IntPtr(-1);
            SetWindowPos(hWnd, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
            SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// Uses the same DLL scan as the connector loaders, over the Exporters folder and the
        /// IExporter interface; exporters are keyed by Name, and the first one with a given Name
        /// wins.
        /// </summary>
        private static IDictionary<string, IExporter> LoadExporters()
        {
            IDictionary<string, IExporter> exporters = new Dictionary<string, IExporter>();

            foreach (string dllFileName in Directory.GetFiles(GetSpecialName(SpecialName.ExpressExportersDirectory, ""), "*.dll"))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFile(dllFileName);
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type.IsClass && type.IsVisible && null != type.GetInterface("IExporter"))
                        {
                            IExporter exporter = assembly.CreateInstance(type.FullName) as IExporter;
                            if (null != exporter)
                            {
                                if (!exporters.ContainsKey(exporter.Name))
                                    exporters.Add(exporter.Name, exporter);
                            }
                        }
                    }
                }
                catch (Exception) { } // Not Found
            }

            return exporters;
        }

        /// <summary>
        /// Loads every exporter fresh and applies its stored settings by Id; an exporter with no
        /// entry or with unreadable data keeps its default settings.
        /// </summary>
        internal static List<IExporter> DeserializeExporters(IDictionary<Guid, byte[]> exporterSettings)
        {
            List<IExporter> out_exporters = new List<IExporter>();
            foreach (KeyValuePair<string, IExporter> kvp in LoadExporters())
            {
                out_exporters.Add(kvp.Value);
                DeserializeExporter(kvp.Value, exporterSettings);
            }
            return out_exporters;
        }

        /// <summary>
        /// Writes each exporter's current settings into the dictionary, replacing any existing
        /// entry with the same Id.
        /// </summary>
        internal static void SerializeExporters(IList<IExporter> exporters, IDictionary<Guid, byte[]> exporterSettings)
        {
            foreach (IExporter exporter in exporters)
            {
                SerializeExporter(exporter, exporterSettings);
            }
        }

        internal static void DeserializeExporter(IExporter exporter, IDictionary<Guid, byte[]> exporterSettings)
        {
            byte[] exporterData = exporterSettings.ContainsKey(exporter.Id) ? exporterSettings[exporter.Id] : new byte[] { };
            DeserializeExporter(exporter, exporterData);
        }

        /// <summary>
        /// Errors during deserialization are swallowed, leaving the exporter in whatever state it
        /// reached.
        /// </summary>
        internal static void DeserializeExporter(IExporter exporter, byte[] exporterData)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(exporterData))
                {
                    exporter.DeserializeSettings(stream);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// SerializeExporter returns an empty array on failure, so a failing exporter has its
        /// stored entry replaced by empty data.
        /// </summary>
        private static void SerializeExporter(IExporter exporter, IDictionary<Guid, byte[]> exporterSettings)
        {
            byte[] data = SerializeExporter(exporter);
            if (exporterSettings.ContainsKey(exporter.Id))
                exporterSettings[exporter.Id] = data;
            else
                exporterSettings.Add(exporter.Id, data);
        }

        internal static byte[] SerializeExporter(IExporter exporter)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    exporter.SerializeSettings(stream);
                    return stream.ToArray();
                }
            }
            catch (Exception) { }
            return new byte[] { };
        }

        /// <summary>
        /// Counts down from the number passed in and returns the first free nine-digit name, for
        /// example 000000002.tif when 3 is passed. The updated number goes back through ref, so the
        /// next call continues below the last name tried, and reaching -1 throws.
        /// </summary>
        internal static string GetTempFileName(string path, ref int fileNameNumber, string fileExtension)
        {
            while (0 <= --fileNameNumber)
            {
                string fileName = Path.Combine(path, string.Format("{0:D9}{1}", fileNameNumber, fileExtension));
                if (!File.Exists(fileName))
                {
                    return fileName;
                }
            }
            throw new Exception("No temp file name available.");
        }

        /// <summary>
        /// A missing key makes the indexer throw, and the catch turns that into an empty string.
        /// </summary>
        internal static string GetValue(IDictionary<string, string> table, string key)
        {
            try
            {
                return table[key];
            }
            catch (Exception) { }
            return string.Empty;
        }

        /// <summary>
        /// A null list, an index at or beyond Count, or a null entry all yield an empty string.
        /// </summary>
        internal static string GetValue(IList<string> values, int index)
        {
            if (null != values && index < values.Count && null != values[index])
                return values[index];
            return string.Empty;
        }

        /// <summary>
        /// Reads day, month and year from value at the same positions the tokens DD, MM and YYYY
        /// occupy in dateFormat. With "DD/MM/YYYY", the day comes from characters 0-1, the month
        /// from 3-4 and the year from 6-9. Tokens are case-sensitive, and any other character only
        /// advances the position.
        /// </summary>
        internal static DateTime ToDate(string dateFormat, string value)
        {
            int year = -1, day = -1, month = -1;
            for (int i = 0; i < dateFormat.Length; )
            {
                try
                {
                    // DD is tried before MM and MM before YYYY at each position; the length check
                    // keeps Substring from reading past the end of the format.
                    if (i <= dateFormat.Length - "DD".Length && "DD" == dateFormat.Substring(i, "DD".Length))
                    {
                        day = Convert.ToInt32(value.Substring(i, "DD".Length));
                        i += "DD".Length;
                    }
                    else if (i <= dateFormat.Length - "MM".Length && "MM" == dateFormat.Substring(i, "MM".Length))
                    {
                        month = Convert.ToInt32(value.Substring(i, "MM".Length));
                        i += "MM".Length;
                    }
                    else if (i <= dateFormat.Length - "YYYY".Length && "YYYY" == dateFormat.Substring(i, "YYYY".Length))
                    {
                        year = Convert.ToInt32(value.Substring(i, "YYYY".Length));
                        i += "YYYY".Length;
                    }
                    else
                    {
                        ++i;
                    }
                }
                catch (Exception)
                {
                    // A value too short for the format, or non-digits in a token, ends here with
                    // one generic message.
                    throw new Exception("Invalid date.");
                }
            }
            // A format missing any of the three tokens is rejected. Out-of-range numbers such as
            // month 13 pass the parsing above and then throw from the DateTime constructor.
            if (-1 == day || -1 == month || -1 == year)
                throw new Exception("Unexpected date format.");
            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Sums page counts over the inclusive document number range from FirstDocumentNumber to
        /// LastDocumentNumber. The ICbBatch overload below does the same for the other batch
        /// interface.
        /// </summary>
        internal static int BatchPageCount(IBatch batch)
        {
            int count = 0;
            for (int i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; ++i)
            {
                count += batch.GetDocument(i).PageCount;
            }
            return count;
        }

        internal static int BatchPageCount(ICbBatch batch)
        {
            int count = 0;
            for (int i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; ++i)
            {
                count += batch.GetDocument(i).PageCount;
            }
            return count;
        }

        /// <summary>
        /// Returns the highest SheetNumber on any page, visiting documents 1 to DocumentCount; a
        /// batch with no pages gives 0.
        /// </summary>
        internal static int BatchSheeNumber(ICbBatch batch)
        {
            int count = 0;
            for (int d = 0; d < batch.DocumentCount; d++)
            {
                ICbDocument document = batch.GetDocument(d + 1);
                for (int p = 1; p <= document.PageCount; p++)
                {
                    int sheetNumber = document.GetPage(p).SheetNumber;
                    if (count < sheetNumber)
                    {
                        count = sheetNumber;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Adds up DocumentSheetCount over the inclusive document number range, so a sheet is
        /// counted again in each document whose pages it appears on.
        /// </summary>
        internal static int BatchSheetCount(ICbBatch batch)
        {
            int count = 0;
            for (int i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; ++i)
            {
                count += DocumentSheetCount(batch.GetDocument(i));
            }
            return count;
        }

        /// <summary>
        /// Counts each change of SheetNumber between consecutive pages. Sheet numbers 1,1,2,2,3
        /// give 3, while 1,2,1 also gives 3 because a return to an earlier sheet counts again. The
        /// starting value of -1 makes the first page always count.
        /// </summary>
        internal static int DocumentSheetCount(ICbDocument document)
        {
            int count = 0;
            int sheetNumber = -1;

            for (int i = 1; i <= document.PageCount; ++i)
            {
                IPage page = document.GetPage(i);
                if (sheetNumber != page.SheetNumber)
                {
                    ++count;
                    sheetNumber = page.SheetNumber;
                }
            }
            return count;
        }

        /// <summary>
        /// A placeholder name in braces, not a real printer name, used to mean the system default
        /// printer.
        /// </summary>
        internal static string DefaultPrinter { get { return "{Default Printer}"; } }
        internal static string UserName { get { return Environment.UserName; } }
        internal static string ComputerName { get { return Environment.MachineName; } }
        /// <summary>
        /// Calls a public property getter by name through reflection; a missing property or a null
        /// obj throws.
        /// </summary>
        internal static object GetProperty(object obj, string propertyName)
        {
            return obj.GetType().InvokeMember(propertyName,
                System.Reflection.BindingFlags.GetProperty, null, obj, null);
        }

        /// <summary>
        /// Format a size in cm as inch if region is not metric.
        /// </summary>
        /// <param name="cm">Size in cm to format</param>
        /// <returns>The size in cm or inch</returns>
        internal static string FormatSizeCm(SizeF cm)
        {
            return FormatSizeCm(cm.Width) + " x " + FormatSizeCm(cm.Height);
        }

        /// <summary>
        /// Converts to the local unit and then shows two decimal places.
        /// </summary>
        internal static string FormatSizeCm(float cm)
        {
            return string.Format("{0:0.00}", CmToLocal(cm));
        }

        internal static decimal CmToLocal(float value)
        {
            return CmToLocal(value, 2);
        }

        /// <summary>
        /// Uses inches when the current region is not metric. The precision comes from the first
        /// decimals+1 characters of "10000000000", giving 100 for 2 decimals, so decimals can be at
        /// most 10. For 5.08 cm in a non-metric region, 100*5.08/2.54+0.5 = 200.5, which truncates
        /// to 200 and gives 2.00.
        /// </summary>
        internal static decimal CmToLocal(float value, int decimals)
        {
            const float cmPerInch = 2.54F;
            float cm = RegionInfo.CurrentRegion.IsMetric ? 1 : cmPerInch;

            float precision = Convert.ToSingle("10000000000".Substring(0, decimals + 1));

            // The +0.5 is used for rounding
            return Convert.ToDecimal((int)((precision * value) / cm + 0.5) / (precision));
        }

        /// <summary>
        /// Inverse of CmToLocal without rounding: in a non-metric region 2 is read as inches and
        /// becomes 5.08 cm; in a metric region the value passes through unchanged.
        /// </summary>
        internal static float LocalToCm(decimal value)
        {
            const float CmPerInch = 2.54F;
            float cm = RegionInfo.CurrentRegion.IsMetric ? 1 : CmPerInch;
            return (float)value * cm;
        }

        /// <summary>
        /// Converts cm to inches and multiplies by the horizontal DPI, truncating: 2.54 cm at 96
        /// DPI gives 96 pixels. CmToPixelsV does the same with the vertical DPI.
        /// </summary>
        internal static int CmToPixelsH(Graphics graphics, float cm)
        {
            return (int)(cm/2.54* graphics.DpiX);
        }

        internal static int CmToPixelsV(Graphics graphics, float cm)
        {
            return (int)(cm / 2.54 * graphics.DpiY);
        }

        /// <summary>
        /// Starts just below the control, at (0, Height), and adds each Location on the way up to
        /// the form, which yields form client coordinates before the conversion to screen. The
        /// control must sit inside form, or the walk reaches a null parent.
        /// </summary>
        internal static void ShowMenu(Form form, Control control, PopupMenu popupMenuMask)
        {
            Point location = new Point(0, control.Height);
            for (Control parent = control; form != parent; parent = parent.Parent)
                location.Offset(parent.Location);
            popupMenuMask.ShowPopup(form.PointToScreen(location));
        }

        /// <summary>
        /// Stores the current time in sortable "s" format on the first call, so later calls with
        /// the same release data return the same export time.
        /// </summary>
        internal static DateTime ExportDate(IDictionary<string, string> releaseData)
        {
            if (!releaseData.Keys.Contains("CB_ExportDate"))
                releaseData.Add("CB_ExportDate", DateTime.Now.ToString("s"));
            return DateTime.Parse(releaseData["CB_ExportDate"]);
        }

        /// <summary>
        /// Reserves the first free "CB_Export_&lt;exporterId&gt;_&lt;n&gt;" key by storing
        /// "Reserved" under it. With _0 and _1 already present, it returns and reserves _2.
        /// </summary>
        internal static string ExportId(IDictionary<string, string> releaseData, string exporterId)
        {
            int n = 0;
            while (true)
            {
                string name = string.Format("{0}_{1}_{2}", "CB_Export", exporterId, n);
                if (!releaseData.Keys.Contains(name))
                {
                    releaseData.Add(name, "Reserved");
                    return name;
                }
                ++n;
            }
        }

        /// <summary>
        /// Looks up "CB_Export_&lt;key&gt;" and returns null, not an empty string, when the entry
        /// is absent.
        /// </summary>
        internal static string GetKey(IDictionary<string, string> releaseData, string key)
        {
            string name = string.Format("{0}_{1}", "CB_Export", key);

            if (!releaseData.Keys.Contains(name))
                return null;
            return releaseData[name];
        }

        /// <summary>
        /// Removing first and then adding makes this an insert-or-replace for
        /// "CB_Export_&lt;key&gt;".
        /// </summary>
        internal static void SetKey(IDictionary<string, string> releaseData, string key, string value)
        {
            string name = string.Format("{0}_{1}", "CB_Export", key);
            if (releaseData.Keys.Contains(name))
                releaseData.Remove(name);
            releaseData.Add(name, value);
        }

        /// <summary>
        /// Matches the MIME type exactly and with case, for example "image/tiff", against the
        /// installed image encoders; no match throws.
        /// </summary>
        internal static ImageCodecInfo GetImageCodecInfo(string mimeType)
        {
            foreach (ImageCodecInfo info in ImageCodecInfo.GetImageEncoders())
                if (info.MimeType == mimeType)
                    return info;
            throw new Exception(string.Format("Cannot find encoder of type '{0}'.", mimeType));
        }
    }
}
