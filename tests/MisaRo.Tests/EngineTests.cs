/*
 * Runs extract rules through a full host release of a batch built by HostRun, then reads the
 * resulting index values back per document. Each test fills MetaToolSettings with its rules,
 * describes the documents' field values and page text, and calls Release. The barcode test first
 * writes its own page image over the batch's first TIFF, so it must do that before Release.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GALRANIA.Common;
using MisaRo.Rules.Extract;
using MisaRo.Rules.Extract.Extract.AdvancedBarcode;
using MisaRo.Rules.Extract.Extract.AdvancedOcr;
using MisaRo.Rules.Extract.Extract.Ocr;
using MisaRoLib;
using Xunit;
using ZXing;

namespace MisaRo.Tests
{
	/// <summary>
	/// The zone rules on their engines (Ocr/Tocr.cs on the OCR engine, the host's PDF exporter and
	/// MisaRo_Ext.exe, Barcode/Softek.cs on the barcode reader), through the host's release.
	/// </summary>
	public class EngineTests
	{
		[Fact]
		public void AdvancedOcrPutsTheZonesTextIntoTheIndexField()
		{
			// Replace is on and the condition is FirstDocument, so this rule rewrites only the
			// first document's Number field.
			var replaced = new CRuleExtractAdvancedOcr { IndexFieldName = "Number", SelectionCm = new RectangleF(1f, 1.5f, 5f, 2f), Condition = CRuleExtractAdvancedOcr.ApplyCondition.FirstDocument };
			replaced.OcrSettings.Replace = true;
			// Both sides of the pair go through the same Normalize as field values. Per the
			// assertion, "Invoice 12345" becomes "No. 12345".
			replaced.OcrSettings.TextBy = new[] { new TextBy(EvaluateSetFieldValue.Instance.Normalize("Invoice"), EvaluateSetFieldValue.Instance.Normalize("No.")) };
			MetaToolSettings settings = HostRun.Settings();
			settings.ExtractRules = new IExtractRule[] { new CRuleExtractAdvancedOcr { IndexFieldName = "Text", SelectionCm = new RectangleF(1f, 1.5f, 5f, 2f) }, replaced };
			// The zone covers only the start of the page line. "Total 99", after the run of
			// spaces, falls outside it, so Text gets just "Invoice 12345".
			HostRun run = new HostRun("Text", "Number").Document(new[] { "old", "" }, "Invoice 12345                    Total 99").Document(new[] { "", "kept" }, "Invoice 678").Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal("Invoice 12345", run.Index(0)["Text"]);
			Assert.Equal("No. 12345", run.Index(0)["Number"]);
			// The second document does not meet the first-document condition, so its field stays.
			Assert.Equal("kept", run.Index(1)["Number"]);
		}

		[Fact]
		public void OcrExtraLanguagesAppendsTheZonesTextFromThePdf()
		{
			var rule = new CRuleExtractOcr { IndexFieldName = "Text", SelectionCm = new RectangleF(1f, 1.5f, 5f, 2f) };
			rule.OcrLanguages = new System.Collections.Generic.List<string> { "ENGLISH" };
			MetaToolSettings settings = HostRun.Settings();
			settings.ExtractRules = new IExtractRule[] { rule };
			// The separator joins the field's existing value and the appended OCR text: "old" +
			// "|" + "Invoice 12345".
			settings.LineSeparator = "|";
			HostRun run = new HostRun("Text").Document(new[] { "old" }, "Invoice 12345                    Total 99").Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal("old|Invoice 12345", run.Index(0)["Text"]);
		}

		[Fact]
		public void AdvancedBarcodeReadsTwoBarcodesInPageOrder()
		{
			var rule = new CRuleExtractAdvancedBarcode { IndexFieldName = "Code", SelectionType = SelectionType.FullPage };
			// Allows both barcodes on the page to be read rather than just one.
			rule.BarcodeSettings.SoftekSettings.MaxBarcodesPerPage = 2;
			MetaToolSettings settings = HostRun.Settings();
			settings.ExtractRules = new IExtractRule[] { rule };
			settings.LineSeparator = "|";
			HostRun run = new HostRun("Code").Document(new[] { "" }, "Page");
			// Overwrites the first document's page. The barcodes are given bottom one first (y
			// 1400, then y 300), so the expected "TOP-1|LOW-2" shows the results are sorted by
			// position on the page, not by drawing order.
			Barcodes(Path.Combine(run.Folder, "batch", "001", "001.tif"), new Point(200, 1400), "LOW-2", new Point(800, 300), "TOP-1");
			run.Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal("TOP-1|LOW-2", run.Index(0)["Code"]);
		}

		/// <summary>
		/// A 200 dpi bitonal page with Code 39 barcodes at these places.
		/// </summary>
		static void Barcodes(string file, params object[] placesAndValues)
		{
			var writer = new BarcodeWriter { Format = BarcodeFormat.CODE_39, Options = { Width = 600, Height = 150 } };
			// An A4 page at 200 dpi: 8.27 in × 200 ≈ 1654 and 11.69 in × 200 ≈ 2339 pixels.
			using (Bitmap page = new Bitmap(1654, 2339))
			{
				page.SetResolution(200, 200);
				using (Graphics graphics = Graphics.FromImage(page))
				{
					graphics.Clear(Color.White);
					// The arguments come in pairs, a Point and then its barcode text, so the loop
					// steps by two.
					for (int i = 0; i < placesAndValues.Length; i += 2)
						using (Bitmap code = writer.Write((string)placesAndValues[i + 1]))
							graphics.DrawImage(code, (Point)placesAndValues[i]);
				}
				// Reduces the page to one bit per pixel before saving it as the TIFF the host will
				// read.
				Tiff.FromImage(page.ToPixelFormat(PixelFormat.Format1bppIndexed)).Save(file);
			}
		}
	}
}
