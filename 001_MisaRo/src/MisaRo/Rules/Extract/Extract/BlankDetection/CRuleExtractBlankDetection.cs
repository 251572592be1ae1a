/*
 * Extract rule that finds, on one document page, the distance from the top to the first scanned
 * row whose blank level is at or below a threshold, and writes it in local units as the values of
 * a chosen index field. Its settings live in internal fields. Setup fills them from the setup
 * dialog, and Serialize persists them in a versioned layout that the Deserializer constructor
 * reads back in the same order. Apply resolves the page by browse mode and scans it as a 1-bit
 * image. If no row qualifies, it reports the full page height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MisaRoLib;
using GALRANIA.Common;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Extract.Extract.BlankDetection
{
	internal class CRuleExtractBlankDetection : IExtractRuleExtract
	{
		internal enum SideSelection { Front, Back, Both }

		internal bool On;
		internal SideSelection OnSide;
		internal string IndexFieldName;
		/// <summary>
		/// Zero-based page used outside document mode; negative values count from the end, e.g. -1
		/// is the last page and -2 the one before it.
		/// </summary>
		internal int PageIndex;
		/// <summary>
		/// Threshold compared in Apply, where the first scanned row whose level is less than or
		/// equal to it is taken; the default is 20.
		/// </summary>
		internal int BlankLevel;

		public SelectionType SelectionType => SelectionType.None;

	    public RectangleF SelectionCm => new RectangleF();

	    public SizeF ImageSizeCm => new SizeF();

	    public bool AlignTop => true;


	    /// <summary>
	    /// In document mode the caller's page is shown; otherwise the stored PageIndex is returned
	    /// unchanged, negative values included.
	    /// </summary>
	    public int ShowPage(BrowseMode browseMode, int defaultPage, ICbDocument document)
		{
			if (BrowseMode.Document == browseMode)
				return defaultPage;
			return PageIndex;
		}


		#region IExtractRule Members

		public Guid Id => new Guid("E81803D0-8DBA-4099-8E48-9DA397601307");

	    public string Name => "Blank detection";

	    public bool Enabled {
			get => On;
		    set => On = value;
		}

		internal string m_Description = string.Empty;
		public string Description {
			get => m_Description;
		    set => m_Description = value;
		}

		public System.Drawing.ContentAlignment Alignment => ContentAlignment.TopLeft;


	    /// <summary>
	    /// Example: field 'Height' with PageIndex 0 reads 'Height: p.1', and with PageIndex -1 it
	    /// reads 'Height: p.-1'; in document mode the side is shown instead of a page.
	    /// </summary>
	    public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
		{
			var settings = $"{IndexFieldName}: ";
			if (BrowseMode.Document == browseMode)
				settings += SideSelection.Front == OnSide ? "Front" : SideSelection.Back == OnSide ? "Back" : "Both";
			else
				settings += $"p.{(PageIndex < 0 ? PageIndex : PageIndex + 1):d}";

			return settings;
		}

		#endregion

		internal CRuleExtractBlankDetection()
		{
			On = true;
			OnSide = SideSelection.Both;
			IndexFieldName = string.Empty;
			PageIndex = 0;
			BlankLevel = 20;
			m_Description = string.Empty;
		}

		internal CRuleExtractBlankDetection(Deserializer reader)
		{
			try
			{
				// Fields are read in the order Serialize writes them. Any failure, including a
				// version other than 0, discards what was read and restores the parameterless
				// constructor's defaults.
				var version = reader.ReadInt32();

				if (version == 0)
				{
					On = reader.ReadBoolean();
					OnSide = (SideSelection)reader.ReadInt32();
					IndexFieldName = reader.ReadString();
					PageIndex = reader.ReadInt32();
					BlankLevel = reader.ReadInt32();
					m_Description = reader.ReadString();
				}
				else
				{
					throw new Exception("Deserialization: Unexpected version.");
				}
			}
			catch (Exception)
			{
				var reset = new CRuleExtractBlankDetection();
				On = reset.On;
				OnSide = reset.OnSide;
				IndexFieldName = reset.IndexFieldName;
				PageIndex = reset.PageIndex;
				BlankLevel = reset.BlankLevel;
				m_Description = reset.Description;
			}
		}

		public void Serialize(Serializer writer)
		{
			// The version tag comes first, and the field order must stay in step with the
			// Deserializer constructor.
			writer.Write(0);
			writer.Write(On);
			writer.Write((int)OnSide);
			writer.Write(IndexFieldName);
			writer.Write(PageIndex);
			writer.Write(BlankLevel);
			writer.Write(Description);
		}

		public override string ToString()
		{
			return Name;
		}


		public bool Setup(DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
		{
			using (var dialog = new CRuleExtractBlankDetectionSetupDialog(setupStart, exporters, browseMode, documents, currentDocument, currentPage, indexFieldNames, this))
			{
				// Only an OK result copies the dialog's values back and returns true; the Enabled
				// state is left as it is.
				if (DialogResult.OK == dialog.ShowDialog())
				{
					OnSide = dialog.OnSide;
					IndexFieldName = dialog.IndexFieldName;
					PageIndex = dialog.PageIndex;
					BlankLevel = dialog.BlankLevel;
					Description = dialog.Description;
					return true;
				}
			}
			return false;
		}


		public void StartExtract()
		{
		}

		public void EndExtract()
		{
		}

		public void Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo)
		{
			int page;
			// In document mode the current page is used, and a page on the unselected side returns
			// early, leaving indexInfo untouched.
			if (BrowseMode.Document == browseMode)
			{
				page = pageNumber;
				if (SideSelection.Both != OnSide)
				{
					var back = IsBackSide(document, pageNumber);
					if ((SideSelection.Front == OnSide && back) || (SideSelection.Back == OnSide && !back))
						return;
				}
			}
			else
			{
				// PageIndex 0 gives page 1, while PageIndex -1 gives 0, which becomes PageCount,
				// the last page.
				page = PageIndex + 1;
				if (page <= 0)
					page = document.PageCount + page;
			}

			var index = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);

			var values = new List<string>();
			// An out-of-range page skips scanning, so the field receives an empty value array.
			if (page > 0 && page <= document.PageCount)
			{
				var documentPage = document.GetPage(page);
				var tiff = new Tiff(documentPage.OutputFileName);
				var source = tiff.Bitmap.ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
				// query blank detection
				if (tiff.SizeIn.Height < 2.0 || tiff.SizeIn.Width < 2.0)
				{
					// small page: scan 30 times per inch
					var stepY = tiff.YResolution / 30;
					// Pages under 2 inches in either dimension are scanned every 1/30 inch from
					// the top, e.g. every 10 rows at 300 dpi.
					for (var y = 0; y < tiff.SizePx.Height - stepY; y += stepY)
					{
						var level = source.BlankLevel(y);
						if (BlankLevel >= level)
						{
							// Converts rows to centimetres, e.g. 600 rows at 300 dpi gives 600 ×
							// 2.54 / 300 = 5.08 cm before conversion to local units.
							values.Add(Utilities.CmToLocal(y * 2.54F / tiff.YResolution).ToString());
							break;
						}
					}
				}
				else
				{
					// for label, it is one scan per 1/10 inch: 10 scan per inch
					var stepY = tiff.YResolution / 10;
					// Larger pages step 1/10 inch (30 rows at 300 dpi), starting at row 8 and
					// stopping 100 rows before the bottom.
					for (var y = 8; y < tiff.SizePx.Height - 100; y += stepY)
					{
						var level = source.BlankLevel(y, 20);
						if (BlankLevel >= level)
						{
							values.Add(Utilities.CmToLocal(y * 2.54F / tiff.YResolution).ToString());
							break;
						}
					}
				}
				// no add on marker? use the very bottom
				if (values.Count == 0)
				{
					// No scanned row met the threshold, so the full page height is reported.
					values.Add(Utilities.CmToLocal((tiff.SizePx.Height * 2.54F) / tiff.YResolution).ToString());
				}

				// The converted image is disposed only when it is a separate bitmap from the one
				// the Tiff holds.
				if (tiff.Bitmap != source)
					source.Dispose();
				tiff.DisposeBitmap();
			}

			indexInfo[index].Values = values.ToArray();
		}

		/// <summary>
		/// A page is a back side when the previous page has the same sheet number; page 1 is always
		/// treated as a front side.
		/// </summary>
		private static bool IsBackSide(ICbDocument document, int pageNumber)
		{
			// the previous page should be the front side of the same sheet
			return pageNumber > 1 && document.GetPage(pageNumber - 1).SheetNumber == document.GetPage(pageNumber).SheetNumber;
		}
	}
}
