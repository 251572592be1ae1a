// Stand-in for the Kofax Express host program (KofaxExpress.exe): it does the host's part for the
// export connector ExportConnectors/MisaRo.dll, setting up a job and releasing a batch.
//
//   KofaxExpress.exe setup <jobFolder> [<batchFolder>]   opens the connector's setup dialog (the batch,
//                                                          if given, is the dialog's preview batch) and
//                                                          stores the settings it gives back
//   KofaxExpress.exe release <jobFolder> <batchFolder>   releases the batch through the connector
//
// Job folder:
//   job.ini               [Job] Name=<job name>, DeleteFirstPageWhenReleasing=0|1
//                         then one [IndexField] section a field, in order: Label=, Id=<guid>, and
//                         optionally Default=, Format=, MinimumLength=, ReadOnly=0|1, Required=0|1, Sticky=0|1
//   ExportConnector.bin   the connector's stored settings (written by setup; absent means defaults)
// Batch folder (its name is the batch name):
//   <document>/           one sub-folder a document, in name order
//     *.tif               its pages in name order, one page a sheet
//     index.txt           its index values, Label=Value lines (a missing label gets the field's Default)
//
// The application profile (ThemeName) and the licence (SerialNumber, LicenseLevel) are the
// appSettings of KofaxExpress.exe.config. The program records its folder as ApplicationPath under
// HKLM\SOFTWARE\Kofax\Kofax Express, as the installer would.
// The output formats (IExporter) in Exporters/*.dll are handed to the connector in setup and release.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using Kofax.Eclipse.EclipseStorage.Metadata;
using Microsoft.Win32;

[assembly: AssemblyTitle("Kofax Express")]
[assembly: AssemblyVersion("3.2.0.0")]
[assembly: AssemblyFileVersion("3.2.0.0")]
[assembly: AssemblyInformationalVersion("3.2.0.0")]

namespace KofaxExpress
{
	static class Program
	{
		const string ConnectorFileName = "MisaRo.dll";
		const string SettingsFileName = "ExportConnector.bin";

		[STAThread]
		static int Main(string[] args)
		{
			// Mono's System.Data lacks the ODBC metadata resource that OdbcConnection.GetSchema reads.
			AppDomain.CurrentDomain.ResourceResolve += (sender, e) => "System.Data.Odbc.OdbcMetaData.xml" == e.Name ? typeof(Program).Assembly : null;
			if (2 > args.Length || ("setup" != args[0] && "release" != args[0]) || ("release" == args[0] && 3 > args.Length))
			{
				Console.Error.WriteLine("Usage: KofaxExpress.exe setup <jobFolder> [<batchFolder>] | release <jobFolder> <batchFolder>");
				return 2;
			}
			var connectorFile = Path.Combine(Path.Combine(Application.StartupPath, "ExportConnectors"), ConnectorFileName);
			if (!File.Exists(connectorFile))
			{
				Console.Error.WriteLine("The export connector is missing: {0} is not there (build MisaRo.dll first).", connectorFile);
				return 3;
			}

			try
			{
				using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Kofax\Kofax Express"))
				{
					key.SetValue("ApplicationPath", Application.StartupPath);
				}
				var job = new Job(args[1]);
				var batch = 3 <= args.Length ? new Batch(args[2], job.IndexFields) : null;
				job.Batch = batch;
				var application = new LicenseData();
				var exporters = LoadExporters(Path.Combine(Application.StartupPath, "Exporters"));
				var connector = LoadConnector(connectorFile);
				var settingsFile = Path.Combine(job.JobPath, SettingsFileName);
				using (var input = File.Exists(settingsFile) ? (Stream)File.OpenRead(settingsFile) : new MemoryStream())
				{
					connector.DeserializeSettings(input);
				}

				if ("setup" == args[0])
				{
					var releaseData = new Dictionary<string, string>();
					if (null != batch)
					{
						releaseData["CurrentBatchName"] = batch.Name;
						releaseData["CurrentDocumentNumber"] = "1";
					}
					connector.Setup(exporters, job, releaseData, application);
					using (var output = new MemoryStream())
					{
						connector.SerializeSettings(output);
						File.WriteAllBytes(settingsFile, output.ToArray());
					}
					Console.WriteLine("Settings stored in {0}.", settingsFile);
				}
				else
				{
					Release(connector, exporters, job, batch, application);
					Console.WriteLine("Batch {0} released: {1} document(s).", batch.Name, batch.DocumentCount);
				}
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("{0} failed: {1}", args[0], e.Message);
				Console.Error.WriteLine(e);
				return 1;
			}
		}

		static IReleaseScript2 LoadConnector(string fileName)
		{
			var assembly = Assembly.LoadFile(fileName);
			Type[] types;
			try { types = assembly.GetTypes(); }
			catch (ReflectionTypeLoadException e) { throw new Exception(String.Format("{0} does not load: {1}", fileName, e.LoaderExceptions.First(x => null != x).Message), e); }
			var type = types.FirstOrDefault(t => t.IsClass && t.IsVisible && typeof(IReleaseScript2).IsAssignableFrom(t));
			if (null == type)
			{
				throw new Exception(String.Format("{0} holds no export connector.", fileName));
			}
			return (IReleaseScript2)Activator.CreateInstance(type);
		}

		/// <summary>
		/// The output formats (exporters) in the Exporters folder, one of each public IExporter class.
		/// </summary>
		static List<IExporter> LoadExporters(string folder)
		{
			return Directory.GetFiles(folder, "*.dll").SelectMany(f => Assembly.LoadFile(f).GetTypes())
				.Where(t => t.IsClass && t.IsVisible && typeof(IExporter).IsAssignableFrom(t)).Select(t => (IExporter)Activator.CreateInstance(t)).ToList();
		}

		/// <summary>
		/// The host's release of one batch, with a fresh release data dictionary. EndBatch runs only
		/// after StartBatch succeeded, and EndRelease always after StartRelease, with Failed when a
		/// step before threw.
		/// </summary>
		static void Release(IReleaseScript2 connector, IList<IExporter> exporters, Job job, Batch batch, IApplication application)
		{
			if (ReleaseMode.ReleaseBatch != connector.WorkingMode)
			{
				throw new Exception("Only batch-mode export connectors are supported.");
			}
			connector.CustomizeSettings(exporters, job, application);
			var releaseHandle = connector.StartRelease(exporters, job.IndexFields, new Dictionary<string, string>(), application);
			var releaseStarted = true;
			var batchStarted = false;
			object batchHandle = null;
			try
			{
				batchHandle = connector.StartBatch(batch);
				batchStarted = true;
				for (var i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; i++)
				{
					connector.Release(batch.GetDocument(i));
				}
				batchStarted = false;
				connector.EndBatch(batch, batchHandle, ReleaseResult.OK);
				releaseStarted = false;
				connector.EndRelease(releaseHandle, ReleaseResult.OK);
			}
			finally
			{
				if (releaseStarted)
				{
					try
					{
						if (batchStarted) { connector.EndBatch(batch, batchHandle, ReleaseResult.Failed); }
					}
					finally { connector.EndRelease(releaseHandle, ReleaseResult.Failed); }
				}
			}
		}

		/// <summary>
		/// Reads Key=Value lines into sections; lines before the first [Section] go into a section
		/// named "".
		/// </summary>
		internal static List<KeyValuePair<string, Dictionary<string, string>>> ReadIni(string fileName)
		{
			var sections = new List<KeyValuePair<string, Dictionary<string, string>>> { new KeyValuePair<string, Dictionary<string, string>>("", new Dictionary<string, string>()) };
			foreach (var line in File.ReadAllLines(fileName).Select(l => l.Trim()).Where(l => 0 < l.Length && !l.StartsWith(";")))
			{
				var equals = line.IndexOf('=');
				if (line.StartsWith("[") && line.EndsWith("]")) { sections.Add(new KeyValuePair<string, Dictionary<string, string>>(line.Substring(1, line.Length - 2), new Dictionary<string, string>())); }
				else if (0 < equals) { sections.Last().Value[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim(); }
			}
			return sections;
		}

		internal static string Get(Dictionary<string, string> values, string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : string.Empty;
		}

		internal static bool Flag(Dictionary<string, string> values, string key)
		{
			return "1" == Get(values, key) || "true" == Get(values, key).ToLowerInvariant();
		}
	}

	class LicenseData : IApplication
	{
		public string SerialNumber { get { return ConfigurationManager.AppSettings["SerialNumber"]; } }
		public string LicenseLevel { get { return ConfigurationManager.AppSettings["LicenseLevel"]; } }
	}

	class IndexField : IIndexField
	{
		readonly Dictionary<string, string> m_Values;

		internal IndexField(Dictionary<string, string> values)
		{
			m_Values = values;
			Id = new Guid(Program.Get(values, "Id"));
		}

		public string Default { get { return Program.Get(m_Values, "Default"); } }
		public string Format { get { return Program.Get(m_Values, "Format"); } }
		public Guid Id { get; private set; }
		public string Label { get { return Program.Get(m_Values, "Label"); } }
		public int MinimumLength { get { var value = Program.Get(m_Values, "MinimumLength"); return 0 == value.Length ? 0 : Convert.ToInt32(value); } }
		public bool ReadOnly { get { return Program.Flag(m_Values, "ReadOnly"); } }
		public bool Required { get { return Program.Flag(m_Values, "Required"); } }
		public bool Sticky { get { return Program.Flag(m_Values, "Sticky"); } }
	}

	/// <summary>
	/// The job: Name and Profile are public properties because connectors read them by reflection.
	/// </summary>
	public class Job : IJob
	{
		internal Batch Batch;

		internal Job(string folder)
		{
			JobPath = Path.GetFullPath(folder).TrimEnd('/');
			var ini = Program.ReadIni(Path.Combine(JobPath, "job.ini"));
			var job = ini.FirstOrDefault(s => "Job" == s.Key).Value ?? new Dictionary<string, string>();
			Name = Program.Get(job, "Name");
			if (0 == Name.Length) { Name = Path.GetFileName(JobPath); }
			Profile = new JobProfile { DeleteFirstPageWhenReleasing = Program.Flag(job, "DeleteFirstPageWhenReleasing") };
			IndexFields = ini.Where(s => "IndexField" == s.Key).Select(s => (IIndexField)new IndexField(s.Value)).ToArray();
		}

		public string Name { get; private set; }
		public JobProfile Profile { get; private set; }
		public string JobPath { get; private set; }
		public IIndexField[] IndexFields { get; private set; }

		public IBatch GetBatch(string batchName)
		{
			return null != Batch && batchName == Batch.Name ? Batch : null;
		}
	}

	class Page : IPageEx
	{
		public int Number { get; internal set; }
		public int SheetNumber { get; internal set; }
		public DateTime CreationDateTime { get; internal set; }
		public string OutputFileName { get; internal set; }
		public IDictionary<string, string> Properties { get; internal set; }
	}

	class Document : IDocument
	{
		readonly IIndexField[] m_Fields;
		readonly Dictionary<string, string> m_Values;
		readonly List<Page> m_Pages;

		internal Document(int number, string folder, IIndexField[] fields)
		{
			Number = number;
			CreationDateTime = Directory.GetCreationTime(folder);
			m_Fields = fields;
			var indexFile = Path.Combine(folder, "index.txt");
			m_Values = File.Exists(indexFile) ? Program.ReadIni(indexFile)[0].Value : new Dictionary<string, string>();
			m_Pages = Directory.GetFiles(folder).Where(f => f.EndsWith(".tif", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".tiff", StringComparison.OrdinalIgnoreCase))
				.OrderBy(f => f, StringComparer.Ordinal)
				.Select((f, i) => new Page { Number = i + 1, CreationDateTime = File.GetCreationTime(f), OutputFileName = f, Properties = new Dictionary<string, string> { { "InputFileName", Path.GetFileName(f) } } })
				.ToList();
		}

		internal IEnumerable<Page> Pages { get { return m_Pages; } }

		public int Number { get; private set; }
		public DateTime CreationDateTime { get; private set; }
		public int IndexDataCount { get { return m_Fields.Length; } }
		public Guid GetIndexDataId(int position) { return m_Fields[position].Id; }
		public string GetIndexDataLabel(int position) { return m_Fields[position].Label; }

		public string GetIndexDataValue(int position)
		{
			string value;
			return m_Values.TryGetValue(m_Fields[position].Label, out value) ? value : m_Fields[position].Default;
		}

		public int PageCount { get { return m_Pages.Count; } }
		public IPage GetPage(int pageNumber) { return m_Pages[pageNumber - 1]; }
	}

	/// <summary>
	/// The batch: documents numbered from 1; the image statistics come from the pages' pixel formats.
	/// </summary>
	class Batch : IBatchEx
	{
		readonly IIndexField[] m_Fields;
		readonly List<Document> m_Documents;

		internal Batch(string folder, IIndexField[] fields)
		{
			folder = Path.GetFullPath(folder).TrimEnd('/');
			Name = Path.GetFileName(folder);
			CreationDateTime = Directory.GetCreationTime(folder);
			m_Fields = fields;
			m_Documents = Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.Ordinal).Select((d, i) => new Document(i + 1, d, fields)).ToList();
			foreach (var page in m_Documents.SelectMany(d => d.Pages))
			{
				using (var image = Image.FromFile(page.OutputFileName))
				{
					if (PixelFormat.Format1bppIndexed == image.PixelFormat) { BitonalImagesCount++; }
					else if (PixelFormat.Format8bppIndexed == image.PixelFormat && image.Palette.Entries.All(c => c.R == c.G && c.G == c.B)) { GrayscaleImagesCount++; }
					else { ColorImagesCount++; }
				}
				// Sheets are numbered through the whole batch.
				page.SheetNumber = ++TotalPagesCount;
			}
		}

		public string Name { get; private set; }
		public DateTime CreationDateTime { get; private set; }
		public int IndexFieldCount { get { return m_Fields.Length; } }
		public IIndexField GetIndexField(int position) { return m_Fields[position]; }
		public int DocumentCount { get { return m_Documents.Count; } }
		public int FirstDocumentNumber { get { return 1; } }
		public int LastDocumentNumber { get { return m_Documents.Count; } }
		public IDocument GetDocument(int documentNumber) { return m_Documents[documentNumber - 1]; }
		public int BitonalImagesCount { get; private set; }
		public int ColorImagesCount { get; private set; }
		public int GrayscaleImagesCount { get; private set; }
		public int ManuallyDeletedPagesCount { get { return 0; } }
		public int TotalImagesCount { get { return TotalPagesCount; } }
		public int TotalPagesCount { get; private set; }
		public int VRSDeletedPagesCount { get { return 0; } }
	}
}
