using System;
using System.Collections.Generic;
using System.Globalization;
using GALRANIA.Common;
using MisaRo.Rules;
using MisaRo.Rules.Edit.AddFolder;
using MisaRo.Rules.Extract;
using MisaRo.Rules.Extract.Edit.SetFieldValue;
using MisaRo.Rules.Extract.Message.ShowProgress;
using MisaRo.Rules.Format.Date;
using MisaRo.Rules.Validate.Field.Database;
using MisaRo.SeparateDocuments;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// The expressions a user types in a setup dialog (which stores them Normalized), evaluated
	/// where the export evaluates them.
	/// </summary>
	public class EvaluatorTests
	{
		static readonly DateTime Time = new DateTime(2024, 2, 3);
		static readonly List<string> Labels = new List<string> { "Name", "Target" };

		/// <summary>
		/// Document 2 of a batch of 3 documents and 9 pages, scanned from scan7.tif.
		/// </summary>
		static DocumentAppendPage Document(params string[] values)
		{
			DocumentAppendPage document = new DocumentAppendPage(2, new[] { Guid.NewGuid(), Guid.NewGuid() }, Labels.ToArray(), values);
			document.Add(new GALRANIA.Common.Page(1, 1, Time, "scan7.tif", new Dictionary<string, string> { { "InputFileName", "scan7.tif" } }));
			return document;
		}

		static string Typed(EvaluateText evaluate, string text)
		{
			evaluate.UpdateMenu(null, null, Labels);
			return evaluate.Normalize(text);
		}

		// The Set field value rule of the Extract tab (as DocumentConverted applies it) and of the
		// Separate tab (page by page, as the separation applies it); a value it can't evaluate
		// leaves the field as it was.
		[Theory]
		[InlineData(BrowseMode.Source, true, "{Line number 2}. {@Target}", "01. x\n02. y")]
		[InlineData(BrowseMode.Source, false, "\"{Original file name}\" of {Batch document count}", "\"scan7.tif\" of 3")]
		[InlineData(BrowseMode.Source, false, "{Index value 7}", "x\ny")]
		[InlineData(BrowseMode.Separation, false, "Page {Batch page number} of {Batch page count}", "Page 5 of 9")]
		public void SetFieldValue(BrowseMode mode, bool multiLine, string typed, string expected)
		{
			DocumentAppendPage document = Document("Acme", "x\ny");
			CRuleEditSetFieldValue rule = new CRuleEditSetFieldValue { IndexFieldName = "Target", MultiLine = multiLine };
			if (BrowseMode.Separation != mode)
			{
				rule.Value = Typed(EvaluateSetFieldValue.Instance, typed);
				Assert.Equal(expected, new DocumentConverted(true, null, new ProgressSettings(), "1", "Job", null, "Batch", 3, 9, 9, Time, document, new IExtractRule[] { rule }).GetIndexDataValue(1));
				return;
			}
			rule.Value = Typed(EvaluateSetFieldBatchValue.Instance, typed);
			IndexInfo[] indexInfo = { new IndexInfo("Name", "Acme"), new IndexInfo("Target", "x\ny") };
			rule.Apply(true, null, new ProgressSettings(), "1", mode, "Job", "Batch", 3, 9, 9, Time, 5, document, Time, 1, ref indexInfo);
			Assert.Equal(expected, indexInfo[1].AllValues("\n"));
			Assert.Equal(typed, EvaluateSetFieldBatchValue.Instance.Localize(rule.Value));
		}

		// Month names, read whatever their case, as the Format date rule (applied as
		// DocumentConverted applies the format rules) reads them; a part the input lacks is 1.
		[Theory]
		[InlineData("{MMMM} {D}, {YYYY}", "{D}.{M}.{YY}", "june 3, 2024", "3.6.24")]
		[InlineData("{MMM}-{YYYY}", "{MMM} {DD}", "SEP-2024", "Sep 01")]
		public void DateInputAndOutputFormat(string source, string output, string value, string expected)
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				CRuleFormatDate rule = new CRuleFormatDate { On = true, IndexFieldName = "Target", SourceFormat = Typed(EvaluateDateInputFormat.Instance, source), OutputFormat = Typed(EvaluateDateOutputFormat.Instance, output) };
				Assert.Equal(expected, new DocumentConverted(true, null, new ProgressSettings(), "1", "Job", null, "Batch", 3, 9, 9, Time, Document("Acme", value), new IFormatRule[] { rule }).GetIndexDataValue(1));
			}
			finally { CultureInfo.CurrentCulture = culture; }
		}

		// The Add Folder edit rule takes its folder from the expression, as a Windows path (here
		// one it doesn't find, so it tells it); one that ends in a separator is refused.
		[Fact]
		public void DocumentCopyFile()
		{
			DocumentBatch batch = new DocumentBatch(Labels.ToArray(), new[] { "Acme", "" });
			Exception e = Assert.ThrowsAny<Exception>(() => new ERuleAddFolder(Typed(EvaluateDocumentCopyFile.Instance, "C:/Scans/{Batch name}/{@Name}"), ERuleAddFolder.ErrorMode.Abort, 0, "Target").Batch(ExportConnector.StringId, "Job", batch, null));
			Assert.Equal(@"'Append Kofax Images': Folder not found: C:\Scans\Batch\Acme", e.Message);
			e = Assert.ThrowsAny<Exception>(() => new ERuleAddFolder(Typed(EvaluateDocumentCopyFile.Instance, "C:/Scans/{Batch name}/"), ERuleAddFolder.ErrorMode.Continue, 0, "Target").Batch(ExportConnector.StringId, "Job", batch, null));
			Assert.DoesNotContain("Folder not found", e.Message);
		}

		// A database lookup's filter value, evaluated as VRuleDatabase (and the sample of its filter
		// setup) evaluates it.
		[Fact]
		public void FilterValue()
		{
			string filter = Typed(EvaluateFilterValue.Instance, "{Batch name}-{Document number}-{Document page count}-{@Target} {Original file name} {Year}{Month}{Day}");
			Assert.Equal("Batch-2-1-x\ny scan7.tif 20240203", EvaluateFilterValue.Instance.Evaluate(filter, "Batch", Time, 2, 1, new[] { "Acme", "x\ny" }, "scan7.tif"));
		}

		// The Show progress message, for each document or each page of the batch, as the rule
		// evaluates it; a tag of the other form is refused when the text is stored.
		[Fact]
		public void DescriptionDocumentAndBatch()
		{
			string document = Typed(EvaluateDescriptionDocument.Instance, "{Batch name}: {Document number}/{Batch document count}, {Document page count} pages, {@Name}");
			Assert.Equal("Batch: 2/3, 4 pages, Acme", EvaluateDescriptionDocument.Instance.Evaluate(document, "Batch", 3, Time, 2, 4, new List<string> { "Acme", "x" }));
			string batch = Typed(EvaluateDescriptionBatch.Instance, "Page {Batch page number} of {Batch page count}");
			Assert.Equal("Page 5 of 9", EvaluateDescriptionBatch.Instance.Evaluate(batch, "Batch", 3, Time, 5, 9, Labels));
			Assert.ThrowsAny<Exception>(() => Typed(EvaluateDescriptionBatch.Instance, "{Document number}"));
		}
	}
}
