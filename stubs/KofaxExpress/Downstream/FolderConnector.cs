// Stand-in for a Kofax Express export connector that MisaRo hands its batches on to (the default
// slot id {9AC3FD0C-5753-42fc-907A-587948AC9585}, batch mode). It writes each document's pages and
// index values to <output folder>/<batch name>/<document number>/: the pages as 1.tif, 2.tif, ...
// and the index values as Label=Value lines in index.txt. Its setup dialog sets the output folder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Kofax.Eclipse.Base;

namespace Downstream
{
	public class FolderConnector : IReleaseScript2
	{
		string m_Folder = DefaultFolder;
		string m_BatchFolder;

		static string DefaultFolder { get { return Path.Combine(Path.Combine(Path.GetTempPath(), "KofaxExpress"), "Export"); } }

		public Guid Id { get { return new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}"); } }
		public string Name { get { return "Folder Export"; } }
		public string Description { get { return "Writes each document's pages and index values to a folder."; } }
		public ReleaseMode WorkingMode { get { return ReleaseMode.ReleaseBatch; } }
		public bool IsSupported(ReleaseMode mode) { return ReleaseMode.ReleaseBatch == mode; }

		/// <summary>
		/// The settings are the output folder; an empty stream gives the default folder.
		/// </summary>
		public void DeserializeSettings(Stream input)
		{
			m_Folder = 0 == input.Length ? DefaultFolder : new BinaryReader(input, Encoding.UTF8).ReadString();
		}

		public void SerializeSettings(Stream output)
		{
			var writer = new BinaryWriter(output, Encoding.UTF8);
			writer.Write(m_Folder);
			writer.Flush();
		}

		public void Setup(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication licenseData)
		{
			using (var dialog = new SetupDialog(m_Folder))
			{
				if (DialogResult.OK == dialog.ShowDialog()) { m_Folder = dialog.Folder; }
			}
		}

		public void Setup(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData)
		{
			Setup(exporters, (IJob)null, releaseData, null);
		}

		public void CustomizeSettings(IList<IExporter> exporters, IJob job, IApplication licenseData) { }

		public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData, IApplication licenseData)
		{
			Directory.CreateDirectory(m_Folder);
			return null;
		}

		public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData)
		{
			return StartRelease(exporters, indexFields, releaseData, null);
		}

		/// <summary>
		/// A batch released again replaces what an earlier release of it wrote.
		/// </summary>
		public object StartBatch(IBatch batch)
		{
			m_BatchFolder = Path.Combine(m_Folder, batch.Name);
			if (Directory.Exists(m_BatchFolder)) { Directory.Delete(m_BatchFolder, true); }
			Directory.CreateDirectory(m_BatchFolder);
			return null;
		}

		/// <summary>
		/// The pages are copied here, while their files still exist.
		/// </summary>
		public void Release(IDocument document)
		{
			var folder = Path.Combine(m_BatchFolder, document.Number.ToString("D4"));
			Directory.CreateDirectory(folder);
			for (var i = 1; i <= document.PageCount; i++)
			{
				var page = document.GetPage(i);
				File.Copy(page.OutputFileName, Path.Combine(folder, i + Path.GetExtension(page.OutputFileName)), true);
			}
			var index = new StringBuilder();
			for (var i = 0; i < document.IndexDataCount; i++)
			{
				index.AppendFormat("{0}={1}\n", document.GetIndexDataLabel(i), document.GetIndexDataValue(i));
			}
			File.WriteAllText(Path.Combine(folder, "index.txt"), index.ToString());
		}

		public object StartDocument(IDocument document) { throw new NotSupportedException("This connector releases whole batches."); }
		public void Release(IPage page) { throw new NotSupportedException("This connector releases whole batches."); }
		public void EndDocument(IDocument document, object handle, ReleaseResult result) { throw new NotSupportedException("This connector releases whole batches."); }

		/// <summary>
		/// A failed batch leaves nothing behind.
		/// </summary>
		public void EndBatch(IBatch batch, object handle, ReleaseResult result)
		{
			if (ReleaseResult.OK != result && Directory.Exists(m_BatchFolder)) { Directory.Delete(m_BatchFolder, true); }
		}

		public void EndRelease(object handle, ReleaseResult result) { }
	}

	class SetupDialog : Form
	{
		readonly TextBox m_Folder = new TextBox { Left = 12, Top = 32, Width = 300 };

		internal SetupDialog(string folder)
		{
			Text = "Folder Export - Setup";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(420, 104);
			m_Folder.Text = folder;
			var browse = new Button { Text = "Browse...", Left = 320, Top = 30, Width = 88 };
			browse.Click += (sender, e) =>
			{
				using (var dialog = new FolderBrowserDialog { SelectedPath = m_Folder.Text })
				{
					if (DialogResult.OK == dialog.ShowDialog(this)) { m_Folder.Text = dialog.SelectedPath; }
				}
			};
			var ok = new Button { Text = "OK", Left = 232, Top = 68, Width = 84, DialogResult = DialogResult.OK };
			var cancel = new Button { Text = "Cancel", Left = 324, Top = 68, Width = 84, DialogResult = DialogResult.Cancel };
			Controls.AddRange(new Control[] { new Label { Text = "Output folder:", Left = 12, Top = 12, AutoSize = true }, m_Folder, browse, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		internal string Folder { get { return m_Folder.Text; } }
	}
}
