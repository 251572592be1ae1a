using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using MisaRo.Rules.Edit.AddFile;
using MisaRo.Rules.Edit.AddFolder;
using MisaRo.Rules.Edit.Clip;
using MisaRo.Rules.Edit.ClipEditor;
using MisaRo.Rules.Edit.ImageEditor;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// The Edit tab's rules, each run as EndBatch runs it: rule.Batch(...) on the batch so far.
	/// </summary>
	public class EditRuleTests : IDisposable
	{
		private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "misaro-edit-" + Guid.NewGuid().ToString("N"));

		public EditRuleTests()
		{
			Directory.CreateDirectory(m_Folder);
			TempDirectory.Open("EditRuleTests", 759999999);
		}

		public void Dispose()
		{
			TempDirectory.Close();
			Directory.Delete(m_Folder, true);
		}

		[Fact]
		public void AddFileAppendsEveryPageOfATwoPagePdfThroughTheHost()
		{
			HostRun run = new HostRun("Name").Document(new[] { "One" }, "One").Document(new[] { "Two" }, "Two");
			string pdf = Path.Combine(run.Folder, "two.pdf");
			WritePdf(pdf, "200 300", "300 200");
			MetaToolSettings settings = HostRun.Settings();
			settings.EditRules = new IEditRule[] { new ERuleAddFile("\"" + pdf + "\"", 100, true, ERuleAddFile.ErrorMode.Abort, 0) };
			run.Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal(new[] { 3, 3 }, new[] { run.PageCount(0), run.PageCount(1) });
			// The PDF's pages come in their order: a portrait page, then a landscape one.
			using (Image second = Image.FromFile(Path.Combine(run.Exported()[1], "2.tif")))
			using (Image third = Image.FromFile(Path.Combine(run.Exported()[1], "3.tif")))
				Assert.True(second.Height > second.Width && third.Width > third.Height);
		}

		[Fact]
		public void AddFileTakesEachDocumentsImageAndHandlesAMissingOne()
		{
			new Bitmap(300, 200).Save(Path.Combine(m_Folder, "One.png"));
			ICbBatch batch = Batch("One", "Two");
			string perDocument = "\"" + m_Folder + "/\"<IndexValue1>\".png\"";

			ICbBatch result = new ERuleAddFile(perDocument, 300, false, ERuleAddFile.ErrorMode.Continue, 0).Batch("Test", "Job", batch, null);
			Assert.Equal(new[] { 2, 1 }, new[] { result.GetDocument(1).PageCount, result.GetDocument(2).PageCount });
			Assert.Equal(300, new Tiff(result.GetDocument(1).GetPage(2).OutputFileName).Bitmap.Width);

			Exception missing = Record.Exception(() => new ERuleAddFile(perDocument, 300, false, ERuleAddFile.ErrorMode.Abort, 0).Batch("Test", "Job", batch, null));
			Assert.Contains("Two.png", missing?.Message);
			// Selection 1: the first document only.
			result = new ERuleAddFile("\"" + m_Folder + "/One.png\"", 300, false, ERuleAddFile.ErrorMode.Abort, 1).Batch("Test", "Job", batch, null);
			Assert.Equal(new[] { 2, 1 }, new[] { result.GetDocument(1).PageCount, result.GetDocument(2).PageCount });
		}

		[Fact]
		public void AddFolderAppendsItsTiffsByNameAndListsThemInTheIndexField()
		{
			string folder = Path.Combine(m_Folder, "add");
			Directory.CreateDirectory(folder);
			Save(HostRun.Page("B"), "add/b.tif");
			Save(HostRun.Page("A"), "add/a.tif");
			ICbBatch result = new ERuleAddFolder("\"" + folder + "\"", ERuleAddFolder.ErrorMode.Abort, 0, "Name").Batch("Test", "Job", Batch("One", "Two"), null);

			ICbDocument document = result.GetDocument(2);
			Assert.Equal(3, document.PageCount);
			// The evaluated folder is a Windows path.
			string windows = folder.Replace('/', '\\');
			Assert.Equal(Path.Combine(windows, "a.tif") + "\n" + Path.Combine(windows, "b.tif"), document.GetIndexDataValue(0));
			Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "a.tif")), File.ReadAllBytes(document.GetPage(2).OutputFileName));

			Exception missing = Record.Exception(() => new ERuleAddFolder("\"" + folder + "x\"", ERuleAddFolder.ErrorMode.Abort, 0, "").Batch("Test", "Job", Batch("One"), null));
			Assert.Contains("Folder not found", missing?.Message);
		}

		[Fact]
		public void ClippingAppendsTheCropOfTheChosenPage()
		{
			// 2.54 x 1.27 cm of a 200 dpi page: 200 x 100 pixels; a page index of -1 is the last page.
			ICbBatch result = new ERuleClip(-1, new RectangleF(1, 1, 2.54f, 1.27f)).Batch("Test", "Job", Batch("One", "Two"), null);

			Assert.Equal(new[] { 2, 2 }, new[] { result.GetDocument(1).PageCount, result.GetDocument(2).PageCount });
			Bitmap clip = new Tiff(result.GetDocument(2).GetPage(2).OutputFileName).Bitmap;
			Assert.Equal(new Size(200, 100), clip.Size);
			Assert.Equal(1, new ERuleClip(0, new RectangleF(1, 1, 0, 1)).Batch("Test", "Job", Batch("One"), null).GetDocument(1).PageCount);
		}

		[Fact]
		public void ClippingEditorAppendsTheOperatorsClipsAndCancelStopsTheExport()
		{
			ICbBatch batch = Batch("One", "Two");
			ICbBatch result;
			using (new Operator(typeof(ClipEditorDialog), editor => Click(editor, "btnOK_Click"), DialogResult.OK))
				result = new ERuleClipEditor(0, 2, false).Batch("Test", "EditRuleTests", batch, null);
			Assert.Equal(new[] { 2, 2 }, new[] { result.GetDocument(1).PageCount, result.GetDocument(2).PageCount });
			// A document the operator didn't look at takes the default clip, 7 x 2.54 cm.
			Assert.Equal(new Size(551, 200), new Tiff(result.GetDocument(2).GetPage(2).OutputFileName).Bitmap.Size);

			Exception cancelled;
			using (new Operator(typeof(ClipEditorDialog), editor => editor.DialogResult = DialogResult.Cancel, DialogResult.Yes))
				cancelled = Record.Exception(() => new ERuleClipEditor(0, 2, true).Batch("Test", "EditRuleTests", batch, null));
			Assert.Equal("Export cancelled by user.", cancelled?.Message);
		}

		[Fact]
		public void ImageEditorExportsTheOperatorsEditsAndCancelStopsTheExport()
		{
			ICbBatch batch = Batch("One", "Two");
			ICbBatch result;
			using (new Operator(typeof(ImageEditorDialog), editor =>
			{
				Click(editor, "btnRotateRight_Click");
				// A selection that fits only the rotated page, erased with the Edit group's button.
				editor.GetType().GetMethod("SetPage", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(int), typeof(Rectangle) }, null).Invoke(editor, new object[] { 0, new Rectangle(100, 100, 2000, 1000) });
				Click(editor, "btnEraseInside_Click");
				// One Undo takes the erase back and leaves its selection pending, to crop to.
				Click(editor, "btnUndo_Click");
				Click(editor, "btnCrop_Click");
				Click(editor, "btnExport_Click");
			}, DialogResult.Yes))
				result = new ERuleImageEditor().Batch("Test", "Job", batch, null);
			Size cropped = new Tiff(result.GetDocument(1).GetPage(1).OutputFileName).Bitmap.Size;
			Assert.Equal(new Size(2000, 1000), cropped);

			Exception cancelled;
			using (new Operator(typeof(ImageEditorDialog), editor => editor.DialogResult = DialogResult.Cancel, DialogResult.Yes))
				cancelled = Record.Exception(() => new ERuleImageEditor().Batch("Test", "Job", batch, null));
			Assert.Equal("Export cancelled by user.", cancelled?.Message);

			// Stepping back from the first page leaves it unvisited: export is refused, and the next
			// unvisited page is the first one.
			using (new Operator(typeof(ImageEditorDialog), editor =>
			{
				Click(editor, "btnNextDocument_Click");
				Click(editor, "btnFirstDocument_Click");
				Click(editor, "btnPreviousIndex_Click");
				Click(editor, "btnExport_Click");
				Assert.Equal(DialogResult.None, editor.DialogResult);
				Click(editor, "btnNextIndex_Click");
				Assert.Equal(DialogResult.None, editor.DialogResult);
				Click(editor, "btnExport_Click");
			}, DialogResult.Yes))
				new ERuleImageEditor { ExportInvalidBatches = false }.Batch("Test", "Job", batch, null);
		}

		/// <summary>
		/// Acts as the operator: once the rule's dialog has been up for a moment, does what the test
		/// asks of it (after the timer's tick, so that the questions it asks can be answered), and
		/// answers every question. Should that fail, or the dialog still be open after half a
		/// minute, the dialog is cancelled, and the failure is thrown when the operator leaves.
		/// </summary>
		private sealed class Operator : IDisposable
		{
			private readonly Timer m_Timer = new Timer { Interval = 500 };
			private Exception m_Failure;

			internal Operator(Type dialogType, Action<Form> operate, DialogResult answer)
			{
				int ticks = 0;
				m_Timer.Tick += (sender, e) =>
				{
					Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
					Form dialog = forms.FirstOrDefault(dialogType.IsInstanceOfType);
					// The dialog's questions have its caption.
					Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Text == dialog?.Text);
					if (null != box)
						box.DialogResult = answer;
					else if (null != dialog && dialog.Visible && (2 == ++ticks || 60 == ticks))
						dialog.BeginInvoke(new Action(() =>
						{
							try { if (2 == ticks) operate(dialog); else dialog.DialogResult = DialogResult.Cancel; }
							catch (Exception ex) { m_Failure = ex; dialog.DialogResult = DialogResult.Cancel; }
						}));
				};
				m_Timer.Start();
			}

			public void Dispose()
			{
				m_Timer.Dispose();
				if (null != m_Failure)
					throw m_Failure;
			}
		}

		private static void Click(Form form, string handler)
		{
			form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// A batch of one-page documents, a document a name: its index field "Name" holds the name,
		/// its 200 dpi A4 page shows it.
		/// </summary>
		private ICbBatch Batch(params string[] names)
		{
			IndexFieldFromDisk field = new IndexFieldFromDisk { m_Label = "Name", m_Id = Guid.NewGuid() };
			return new BatchFromDisk
			{
				m_Name = "Batch", m_FirstDocumentNumber = 1, m_IndexField = new IIndexField[] { field },
				m_Document = names.Select((name, d) => (ICbDocument)new DocumentFromDisk
				{
					m_Number = d + 1, m_Valid = true, m_IndexId = new[] { field.m_Id }, m_IndexLabel = new[] { "Name" }, m_IndexValue = new[] { name },
					m_Page = new IPage[] { new Page(1, d + 1, DateTime.Now, Save(HostRun.Page(name), name + ".tif"), new Dictionary<string, string>()) }
				}).ToArray()
			};
		}

		private string Save(Tiff tiff, string name)
		{
			string file = Path.Combine(m_Folder, name);
			tiff.Save(file);
			return file;
		}

		/// <summary>
		/// A PDF of blank pages, one a media box size ("width height" in points).
		/// </summary>
		private static void WritePdf(string file, params string[] sizes)
		{
			List<string> objects = new List<string> { "<</Type/Catalog/Pages 2 0 R>>", string.Format("<</Type/Pages/Count {0}/Kids[{1}]>>", sizes.Length, string.Join(" ", sizes.Select((s, i) => (i + 3) + " 0 R"))) };
			objects.AddRange(sizes.Select(s => "<</Type/Page/Parent 2 0 R/MediaBox[0 0 " + s + "]>>"));
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> offsets = new List<int>();
			for (int i = 0; i < objects.Count; i++)
			{
				offsets.Add(pdf.Length);
				pdf.AppendFormat("{0} 0 obj {1} endobj\n", i + 1, objects[i]);
			}
			int xref = pdf.Length;
			pdf.AppendFormat("xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1);
			offsets.ForEach(o => pdf.AppendFormat("{0:D10} 00000 n \n", o));
			pdf.AppendFormat("trailer <</Size {0}/Root 1 0 R>>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, xref);
			File.WriteAllText(file, pdf.ToString());
		}
	}
}
