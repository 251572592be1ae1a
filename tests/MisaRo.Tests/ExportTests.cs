using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using MisaRo.Rules.Extract.Extract.MarkDetection;
using MisaRo.Rules.Validate;
using MisaRo.Rules.Validate.Field.Text;
using MisaRo.SeparateDocuments;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	public class ExportTests
	{
		[Fact]
		public void ReleaseWithoutRulesExportsStampedPagesAndIndexValues()
		{
			HostRun run = new HostRun("Number", "Name")
				.Document(new[] { "1", "Acme" }, "Page one", "Page two")
				.Document(new[] { "2", "Bolt" }, "Page three")
				.Release(HostRun.Settings());

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal(2, run.Exported().Length);
			Assert.Equal("Acme", run.Index(0)["Name"]);
			Assert.Equal(new[] { 2, 1 }, new[] { run.PageCount(0), run.PageCount(1) });
			// Demonstration mode: BitmapExt.Stamp marks every exported page.
			Assert.True(BlackPixels(Path.Combine(run.Exported()[1], "1.tif")) > BlackPixels(Path.Combine(run.Folder, "batch", "002", "001.tif")));
		}

		static int BlackPixels(string fileName)
		{
			return new Tiff(fileName).Bitmap.BlackPixelCount();
		}

		[Theory]
		[InlineData(11, 1)]
		[InlineData(1, 101)]
		public void DemonstrationModeRefusesMoreThanTenDocumentsOrHundredPages(int documents, int pages)
		{
			HostRun run = new HostRun("Number");
			foreach (int i in Enumerable.Range(1, documents))
				run.Document(new[] { i.ToString() }, "Page");
			for (int i = 2; i <= pages; i++)
				File.Copy(Path.Combine(run.Folder, "batch", "001", "001.tif"), Path.Combine(run.Folder, "batch", "001", i.ToString("D3") + ".tif"));
			run.Release(HostRun.Settings());

			Assert.NotEqual(0, run.ExitCode);
			Assert.Contains("demonstration mode, only batches containing up to 10 documents or a total of 100 images can be exported", run.Output);
			Assert.Empty(run.Exported());
		}

		/// <summary>
		/// The separate rule as the Separate tab sets it up: Mark is "X" on a page with text at the
		/// top left, blank on an empty page.
		/// </summary>
		static IExtractRule[] MarkRule()
		{
			return new IExtractRule[] { new CRuleExtractMarkDetection { IndexFieldName = "Mark", OnSide = CRuleExtractMarkDetection.SideSelection.Both, SelectionCm = new RectangleF(0.5F, 1.5F, 5, 1.5F), ImageSizeCm = new SizeF(21, 29.7F), BlackLevel = 1, ValueIfBlack = "X", ValueIfWhite = "" } };
		}

		static IEnumerable<int> PageCounts(HostRun run)
		{
			return Enumerable.Range(0, run.Exported().Length).Select(run.PageCount);
		}

		// Condition 0 is "is not blank", 1 "is blank"; a document left without pages is dropped.
		[Theory]
		[InlineData(0, new[] { 1, 1 })]
		[InlineData(1, new[] { 1 })]
		public void DeletePageIfIndexField(int condition, int[] pageCounts)
		{
			MetaToolSettings settings = HostRun.Settings();
			settings.Processing = Processing.DeleteFirstImage;
			settings.DeletePageField = "Mark";
			settings.DeletePageFieldCondition = condition;
			settings.SeparateRules = MarkRule();
			HostRun run = new HostRun("Name", "Mark").Document(new[] { "a", "" }, "MARK", "").Document(new[] { "b", "" }, "").Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal(pageCounts, PageCounts(run));
		}

		[Fact]
		public void SeparateDocumentsIfIndexField()
		{
			MetaToolSettings settings = HostRun.Settings();
			settings.Processing = Processing.SeparateBatch;
			settings.SeparateMethod = new SeparateIfIndexField().Id;
			settings.SeparateField = "Mark";
			settings.DeleteSeparator = true;
			settings.SeparatorSide = MetaToolSettings.DeleteSeparatorSide.Both;
			settings.SeparateRules = MarkRule();
			HostRun run = new HostRun("Name", "Mark").Document(new[] { "a", "" }, "SEPARATOR", "", "", "SEPARATOR", "").Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal(new[] { 2, 1 }, PageCounts(run));
			Assert.Equal(new[] { "X", "X" }, Enumerable.Range(0, 2).Select(i => run.Index(i)["Mark"]));
			Assert.Equal("a", run.Index(1)["Name"]);
		}

		// Only the first page of a host document keeps its index values.
		[Fact]
		public void SeparateDocumentsAtEveryPage()
		{
			MetaToolSettings settings = HostRun.Settings();
			settings.Processing = Processing.SeparateBatch;
			settings.SeparateMethod = new SeparateEveryPage().Id;
			HostRun run = new HostRun("Name").Document(new[] { "a" }, "1", "2").Document(new[] { "b" }, "3").Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal(new[] { 1, 1, 1 }, PageCounts(run));
			Assert.Equal(new[] { "a", "", "b" }, Enumerable.Range(0, 3).Select(i => run.Index(i)["Name"]));
		}

		// Pages 1 and 5 have text in the Mark zone.
		static readonly Lazy<string> DuplexPages = new Lazy<string>(() =>
		{
			string folder = Path.Combine(Path.GetTempPath(), "misaro-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			HostRun.Page("SEPARATOR").Save(Path.Combine(folder, "1.tif"));
			HostRun.Page("").Save(Path.Combine(folder, "2.tif"));
			foreach (int page in new[] { 3, 4, 6, 7, 8 })
				File.Copy(Path.Combine(folder, "2.tif"), Path.Combine(folder, page + ".tif"));
			File.Copy(Path.Combine(folder, "1.tif"), Path.Combine(folder, "5.tif"));
			return folder;
		});

		/// <summary>
		/// Separation of duplex sheets (two pages a sheet, numbered through the batch, which the
		/// host stand-in doesn't make), as EndBatch applies it: host documents [separator sheet 1,
		/// sheet 2, separator sheet 3] and [sheet 4], pages 1-8. The result lists each document's
		/// Name and Mark and its pages. The first sheet of the batch (and of a host document kept)
		/// is taken for a separator; starting after a separator, its values go to the document
		/// after it.
		/// </summary>
		[Theory]
		[InlineData(false, (int)MetaToolSettings.DeleteSeparatorSide.Both, false, false, "aX:1,2,3,4|aX:5,6,7,8")]
		[InlineData(true, (int)MetaToolSettings.DeleteSeparatorSide.Front, false, false, "aX:2,3,4|aX:6,7,8")]
		[InlineData(true, (int)MetaToolSettings.DeleteSeparatorSide.Back, false, false, "aX:1,3,4|aX:5,7,8")]
		[InlineData(true, (int)MetaToolSettings.DeleteSeparatorSide.Both, false, false, "aX:3,4|aX:7,8")]
		[InlineData(true, (int)MetaToolSettings.DeleteSeparatorSide.Both, true, false, "aX:1,2,3,4,5,6|aX:7,8")]
		[InlineData(false, (int)MetaToolSettings.DeleteSeparatorSide.Both, false, true, "aX:1,2,3,4|aX:5,6|b:7,8")]
		public void SeparateDuplexSheets(bool deleteSeparator, int side, bool separateAfter, bool keepExpressDocuments, string expected)
		{
			string folder = DuplexPages.Value;
			DocumentBatch batch = new DocumentBatch(new[] { "Name", "Mark" }, new[] { "a", "" }, new[] { "b", "" });
			for (int page = 1; page <= 8; page++)
				batch.Documents[page <= 6 ? 0 : 1].Add(new GALRANIA.Common.Page(page, (page + 1) / 2, DateTime.Now, Path.Combine(folder, page + ".tif"), new Dictionary<string, string>()));

			ICbBatch separated = new SeparateIfIndexField().Apply(true, null, new ProgressSettings(), "1", "Job", batch, "Mark", deleteSeparator, separateAfter, (MetaToolSettings.DeleteSeparatorSide)side, keepExpressDocuments, MarkRule());

			Assert.Equal(expected, string.Join("|", Enumerable.Range(1, separated.DocumentCount).Select(separated.GetDocument)
				.Select(d => d.GetIndexDataValue(0) + d.GetIndexDataValue(1) + ":" + string.Join(",", Enumerable.Range(1, d.PageCount).Select(p => Path.GetFileNameWithoutExtension(d.GetPage(p).OutputFileName))))));
		}

		// Equal Key values (case aside) are merged, with the first or the last document's values; a
		// merge field the job doesn't have stops the release before any export.
		[Theory]
		[InlineData(0, "Key", "a")]
		[InlineData(1, "Key", "C")]
		[InlineData(0, "Missing", null)]
		public void MergeDocumentsWithEqualIndexValues(int indexDocumentIndex, string mergeField, string name)
		{
			MetaToolSettings settings = HostRun.Settings();
			settings.MergeDocuments = true;
			settings.MergeField = mergeField;
			settings.IndexDocumentIndex = indexDocumentIndex;
			HostRun run = new HostRun("Key", "Name").Document(new[] { "k1", "a" }, "1").Document(new[] { "k2", "b" }, "2").Document(new[] { "K1", "C" }, "3").Release(settings);

			if (null == name)
			{
				Assert.Contains("Unable to find the index field selected to merge documents.", run.Output);
				Assert.Empty(run.Exported());
				return;
			}
			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal(new[] { 2, 1 }, PageCounts(run));
			Assert.Equal(new[] { name, "b" }, Enumerable.Range(0, 2).Select(i => run.Index(i)["Name"]));
		}

		// The values of a multi-value field reach the downstream connector joined with the separator.
		[Fact]
		public void LineSeparatorJoinsMultiValueFields()
		{
			MetaToolSettings settings = HostRun.Settings();
			settings.LineSeparator = ",";
			HostRun run = new HostRun("Name").Document(new[] { "a;b" }, "1").Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal("a,b", run.Index(0)["Name"]);
		}

		/// <summary>
		/// With Retry a failed export is saved, to be recovered on the next release. The recovery
		/// itself asks the operator (RecoverBatchDialog, modal), so this test reads the saved batch
		/// back as StartBatch does, then checks that a release without Retry discards it.
		/// </summary>
		[Fact]
		public void FailedExportIsSavedForRetry()
		{
			HostRun run = new HostRun("Name").Document(new[] { "a" }, "1", "2");
			string job = Path.GetFileName(run.Folder), ini = Path.Combine(run.Folder, "job", "job.ini");
			File.WriteAllText(ini, File.ReadAllText(ini).Replace("Name=Job", "Name=" + job));
			MetaToolSettings settings = HostRun.Settings();
			settings.Retry = true;
			settings.Connector[0] = HostRun.FolderConnector(Path.Combine(ini, "unwritable"));
			run.Release(settings);

			string saved = Path.Combine(Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataDirectory, ExportConnector.StringId), "Batches", job, "batch", "CB_Export_MetaTool_0");
			Assert.NotEqual(0, run.ExitCode);
			Assert.True(File.Exists(Path.Combine(saved, "Saved.CBExportFailed")), run.Output);
			ICbBatch batch = BatchFromDisk.Deserialize(saved);
			Assert.Equal("a", batch.GetDocument(1).GetIndexDataValue(0));
			Assert.Equal(2, batch.GetDocument(1).PageCount);
			Assert.True(File.Exists(batch.GetDocument(1).GetPage(2).OutputFileName));

			run.Release(HostRun.Settings());
			Assert.True(0 == run.ExitCode, run.Output);
			Assert.False(Directory.Exists(saved));
			Assert.Single(run.Exported());
		}
	}

	/// <summary>
	/// Host documents built by a test, with pages of its choice.
	/// </summary>
	internal class DocumentBatch : ICbBatch
	{
		internal readonly List<DocumentAppendPage> Documents = new List<DocumentAppendPage>();
		readonly IIndexField[] m_Fields;

		internal DocumentBatch(string[] labels, params string[][] values)
		{
			m_Fields = labels.Select(l => new IndexFieldFromDisk { m_Label = l, m_Id = Guid.NewGuid() }).ToArray();
			foreach (string[] documentValues in values)
				Documents.Add(new DocumentAppendPage(Documents.Count + 1, m_Fields.Select(f => f.Id).ToArray(), labels, documentValues));
		}

		public string Name => "Batch";
		public DateTime CreationDateTime => DateTime.Now;
		public int IndexFieldCount => m_Fields.Length;
		public IIndexField GetIndexField(int position) => m_Fields[position];
		public int DocumentCount => Documents.Count;
		public int FirstDocumentNumber => 1;
		public int LastDocumentNumber => Documents.Count;
		public ICbDocument GetDocument(int docNumber) => Documents[docNumber - 1];
		public int BitonalImagesCount => 0;
		public int ColorImagesCount => 0;
		public int GrayscaleImagesCount => 0;
		public int ManuallyDeletedPagesCount => 0;
		public int TotalImagesCount => 0;
		public int TotalPagesCount => 0;
		public int VRSDeletedPagesCount => 0;
	}
}
