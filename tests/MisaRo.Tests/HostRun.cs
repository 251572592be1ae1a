using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using GALRANIA.Common;

// The connector keeps one temporary folder a process and deletes it when a run ends: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MisaRo.Tests
{
	/// <summary>
	/// A job and a batch written by a test, released by the host stand-in out/KofaxExpress.exe as the
	/// host program does it, and what the downstream "Folder Export" connector wrote of it.
	/// </summary>
	internal class HostRun
	{
		internal static readonly string Out = FindOut();
		internal readonly string Folder = Path.Combine(Path.GetTempPath(), "misaro-" + Guid.NewGuid().ToString("N"));
		internal readonly string[] Fields;
		internal int ExitCode;
		internal string Output;
		private int m_Documents;

		internal HostRun(params string[] fields)
		{
			Fields = fields;
			Directory.CreateDirectory(Path.Combine(Folder, "batch"));
			Directory.CreateDirectory(Path.Combine(Folder, "tmp"));
			StringBuilder ini = new StringBuilder("[Job]\nName=Job\n");
			for (int i = 0; i < fields.Length; i++)
				ini.AppendFormat("[IndexField]\nLabel={0}\nId={1}\n", fields[i], new Guid(i + 1, 0, 0, new byte[8]));
			Directory.CreateDirectory(Path.Combine(Folder, "job"));
			File.WriteAllText(Path.Combine(Folder, "job", "job.ini"), ini.ToString());
		}

		/// <summary>
		/// Adds a document with its index values (in field order) and one 200 dpi page a text.
		/// </summary>
		internal HostRun Document(string[] values, params string[] pageTexts)
		{
			string folder = Path.Combine(Folder, "batch", (++m_Documents).ToString("D3"));
			Directory.CreateDirectory(folder);
			File.WriteAllLines(Path.Combine(folder, "index.txt"), values.Select((v, i) => Fields[i] + "=" + v));
			for (int i = 0; i < pageTexts.Length; i++)
				Page(pageTexts[i]).Save(Path.Combine(folder, (i + 1).ToString("D3") + ".tif"));
			return this;
		}

		internal static Tiff Page(string text)
		{
			Bitmap bitmap = new Bitmap(1654, 2339);
			bitmap.SetResolution(200, 200);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			using (Font font = new Font(FontFamily.GenericSansSerif, 28))
			{
				graphics.Clear(Color.White);
				graphics.DrawString(text, font, Brushes.Black, 100, 150);
			}
			return Tiff.FromImage(bitmap.ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format1bppIndexed));
		}

		/// <summary>
		/// The settings of a new job, as the connector reads them from the host's empty settings.
		/// </summary>
		internal static MetaToolSettings Settings()
		{
			return (MetaToolSettings)new MetaToolSettings().Deserialize(new MisaRoLib.Deserializer(new MemoryStream()));
		}

		/// <summary>
		/// Stores the connector's settings in the job and releases the batch.
		/// </summary>
		internal HostRun Release(MetaToolSettings settings)
		{
			using (FileStream output = File.Create(Path.Combine(Folder, "job", "ExportConnector.bin")))
				settings.Serialize(ExportConnector.StringId, output);
			ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("\"{0}\" release \"{1}\" \"{2}\"", Path.Combine(Out, "KofaxExpress.exe"), Path.Combine(Folder, "job"), Path.Combine(Folder, "batch")))
			{
				UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Out
			};
			info.EnvironmentVariables["TMPDIR"] = Path.Combine(Folder, "tmp");
			using (Process process = Process.Start(info))
			{
				var error = process.StandardError.ReadToEndAsync();
				Output = process.StandardOutput.ReadToEnd() + error.Result;
				process.WaitForExit();
				ExitCode = process.ExitCode;
			}
			return this;
		}

		/// <summary>
		/// The exported documents' folders, in order.
		/// </summary>
		internal string[] Exported()
		{
			string batch = Path.Combine(Folder, "tmp", "KofaxExpress", "Export", "batch");
			return Directory.Exists(batch) ? Directory.GetDirectories(batch).OrderBy(d => d).ToArray() : new string[0];
		}

		/// <summary>
		/// The index values the downstream connector received for an exported document (0-based).
		/// </summary>
		internal Dictionary<string, string> Index(int document)
		{
			return File.ReadAllLines(Path.Combine(Exported()[document], "index.txt")).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
		}

		internal int PageCount(int document)
		{
			return Directory.GetFiles(Exported()[document], "*.tif").Length;
		}

		/// <summary>
		/// An Export tab slot holding the downstream connector with its output folder, as its setup
		/// stores it; the documents it exports are the folders of folder/batch.
		/// </summary>
		internal static Connector FolderConnector(string folder)
		{
			Guid id = new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}");
			MemoryStream settings = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(settings, Encoding.UTF8);
			writer.Write(folder);
			writer.Flush();
			return new Connector(id, true, new Dictionary<Guid, byte[]> { { id, settings.ToArray() } }, new Dictionary<Guid, byte[]>());
		}

		private static string FindOut()
		{
			for (string dir = AppDomain.CurrentDomain.BaseDirectory; null != dir; dir = Path.GetDirectoryName(dir))
				if (File.Exists(Path.Combine(dir, "out", "KofaxExpress.exe")))
					return Path.Combine(dir, "out");
			throw new Exception("out/KofaxExpress.exe is not built");
		}
	}
}
