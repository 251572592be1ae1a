/*
 * Implements a "Mark Detection" extraction rule: it crops a zone from one or more page images,
 * counts black pixels, and writes one of two configured strings into an index field depending on
 * whether the black share reaches a threshold. Setup fills the settings from a dialog, and
 * Serialize and the Deserializer constructor persist them in a versioned binary layout that both
 * must keep in the same field order. Apply picks the pages (by side in data verification,
 * otherwise by condition and page selection) and measures each one. It then replaces or appends
 * the field values. ShowPage and Settings use the same page settings to choose the preview page
 * and build a one-line summary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using DevExpress.XtraEditors;

using GALRANIA;
using GALRANIA.TextHelpers;
using GALRANIA.Common;
using MisaRoLib;

using MisaRo.Ocr;
using MisaRo.Rules.Extract.Extract.AdvancedOcr;

namespace MisaRo.Rules.Extract.Extract.MarkDetection
{
	class CRuleExtractMarkDetection : IExtractRuleExtract
	{
		internal enum SideSelection { Front, Back, Both };
		internal enum PageSelection { One, All, List };

		/// <summary>
		/// Holds the description as a list whose first entry is the Description value; an empty
		/// list reads back as an empty string.
		/// </summary>
		internal List<string> m_Description = new List<string>();
		public string Description { get { return 0 < m_Description.Count ? m_Description[0] : string.Empty; } set { m_Description = new List<string>(); m_Description.Add(value); } }

		# region IRule Members

		/// <summary>
		/// Fixed identity returned on every call, so every instance of this rule reports the same
		/// Id.
		/// </summary>
		public Guid Id { get { return new Guid("2181C10E-B79D-4176-BCA9-0404BF2A22F8"); } }
		public string Name { get { return "Mark Detection"; } }
		/// <summary>
		/// Enabled is only a property view of the On field, which is what gets serialized.
		/// </summary>
		public bool Enabled { get { return On; } set { On = value; } }

		internal bool On;
		internal SideSelection OnSide;
		/// <summary>
		/// The condition enum is shared with the Advanced OCR rule; Apply handles All,
		/// FirstDocument and EqualTo, and any other value makes Apply return without changing
		/// anything.
		/// </summary>
		internal AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition Condition;
		internal string ConditionField;
		internal string ConditionSetup;
		internal string IndexFieldName;
		internal bool AppendToField;
		internal bool ClearIfBlank;

		internal PageSelection PageSelectionType;
		/// <summary>
		/// Zero-based page index; Apply treats negative values as counting back from the last page.
		/// </summary>
		internal int PageIndex;
		internal string PageList;
		
		internal SelectionType m_SelectionType; public SelectionType SelectionType { get { return m_SelectionType; } set { m_SelectionType = value; } }
		/// <summary>
		/// Zone in centimetres, measured on an image of size ImageSizeCm; Alignment decides which
		/// page edge the zone is anchored to when a later page has a different size.
		/// </summary>
		internal RectangleF m_SelectionCm; public RectangleF SelectionCm { get { return m_SelectionCm; } set { m_SelectionCm = value; } }
		internal SizeF m_ImageSizeCm; public SizeF ImageSizeCm { get { return m_ImageSizeCm; } set { m_ImageSizeCm = value; } }
		internal ContentAlignment m_Alignment; public ContentAlignment Alignment { get { return m_Alignment; } set { m_Alignment = value; } }
		internal int Brightness;
		internal TocrSettings.ColorDropOut DropOut;
		internal int HorizontalThickness;
		internal int VerticalThickness;
		internal float BlackLevel;
		internal string ValueIfBlack;
		internal string ValueIfWhite;
		/// <summary>
		/// The measurement fields are overwritten for each page Apply processes, so after a run
		/// they describe the last page measured.
		/// </summary>
		int m_PixelCount; internal int PixelCount { get { return m_PixelCount; } }
		int m_BlackPixelCount; internal int BlackPixelCount { get { return m_BlackPixelCount; } }
		float m_BlackPercentage; internal float BlackPercentage { get { return m_BlackPercentage; } }

		public int ShowPage(BrowseMode browseMode, int defaultPage, ICbDocument document)
		{
			// During data verification the viewer stays on the page it was given.
			if (BrowseMode.VerifyData == browseMode) return defaultPage;

			switch (this.PageSelectionType)
			{
				// Returns the stored index unchanged, so a negative PageIndex is passed through as
				// is.
				case PageSelection.One: return this.PageIndex;

				case PageSelection.List:
				var list = new List<int>();
				// An invalid list leaves the list empty, which falls through to defaultPage.
				try { list = NumberList.Evaluate(this.PageList, document.PageCount); }
				catch (InvalidListException) { }
				// The list is one-based and defaultPage is zero-based; if the list yields {3,5}
				// and defaultPage is 0, page 1 is not listed and 2 (page 3) is returned.
				if (!list.Contains(defaultPage + 1) && 0 != list.Count) return list[0]-1;
				return defaultPage;

				case PageSelection.All:
				default: return defaultPage;
			}
		}

		public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
		{
			// Converts centimetres to inches outside metric regions; the cast gives 1 decimal for
			// centimetres and 2 for inches (2.54 truncates to 2).
			float measureScaler = RegionInfo.CurrentRegion.IsMetric ? 1f : 2.54f;
			int decimals = (int)measureScaler;

			var description = string.Format("{0}: ", this.IndexFieldName);
			// Verification mode summarises by side rather than by pages, matching how Apply picks
			// pages in that mode.
			if (BrowseMode.VerifyData == browseMode) description += (int)OnSide == (int)SideSelection.Front ? "Front" : SideSelection.Back == OnSide ? "Back" : "Both";
			else
			{
				switch (this.PageSelectionType)
				{
					case PageSelection.List: description += string.Format("p.{0}", this.PageList); break;
					// Non-negative indexes are shown one-based; negative ones are shown raw, e.g.
					// -1 for the last page.
					case PageSelection.One: description += string.Format("p.{0}", PageIndex < 0 ? PageIndex : PageIndex + 1); break;
					case PageSelection.All: description += "All pages"; break;
					default: break;
				}
			}

			switch (this.SelectionType)
			{
				case SelectionType.Manual:
					// Example: a Left of 5.08 cm in a non-metric region prints as 2 (inches,
					// rounded to 2 decimals).
					description += string.Format(", ({0}, {1}) ({2} x {3})", Math.Round(SelectionCm.Left / measureScaler, decimals), Math.Round(SelectionCm.Top / measureScaler, decimals), Math.Round(SelectionCm.Width / measureScaler, decimals), Math.Round(SelectionCm.Height / measureScaler, decimals));
					break;

				case SelectionType.FullPage:
					description += ", Full Page";
					break;

				case SelectionType.TopHalf:
					description += ", Top Half";
					break;

				case SelectionType.BottomHalf:
					description += ", Bottom Half";
					break;

				default:
					break;
			}
			return description;
		}

		#region Constructors

		/// <summary>
		/// Default settings, also used by the deserializing constructor as the fallback when
		/// reading fails.
		/// </summary>
		internal CRuleExtractMarkDetection()
		{
			this.On = true;
			this.OnSide = SideSelection.Front;

			this.Condition = AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition.All;
			this.ConditionField = string.Empty;
			this.ConditionSetup = string.Empty;

			this.IndexFieldName = string.Empty;
			this.AppendToField = false;
			this.ClearIfBlank = true;

			this.PageSelectionType = PageSelection.One;
			this.PageIndex = 0;
			this.PageList = string.Empty;

			this.SelectionType = SelectionType.Manual;
			this.SelectionCm = new RectangleF();
			this.ImageSizeCm = new SizeF();
			this.Alignment = ContentAlignment.TopLeft;

			this.Brightness = 75;
			this.DropOut = TocrSettings.ColorDropOut.None;
			this.HorizontalThickness = 0;
			this.VerticalThickness = 0;
			this.BlackLevel = 5F;
			this.ValueIfBlack = "MARKED";
			this.ValueIfWhite = "UNMARKED";

			this.m_Description = new List<string>();
		}

		internal CRuleExtractMarkDetection(Deserializer reader)
		{
			// Condition fields are set before reading because version 0 data carries no condition
			// field or setup string.
			this.Condition = AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition.All;
			this.ConditionField = string.Empty;
			this.ConditionSetup = string.Empty;

			try
			{
				// The leading integer selects the layout; any other value throws and ends in the
				// reset to defaults below.
				switch (reader.ReadInt32())//Version
				{
					case 0:
					{
						this.On = reader.ReadBoolean();
						this.OnSide = (SideSelection)reader.ReadInt32();
#pragma warning disable 612, 618
						// Version 0 stores the condition as a boolean, mapped to enum value 1 for
						// true and 0 for false.
						this.Condition = (AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition)(reader.ReadBoolean() ? 1 : 0);
#pragma warning restore 612, 618

						this.IndexFieldName = reader.ReadString();

						// This slot holds either boolean text, in which case AppendToField,
						// ClearIfBlank and the page selection integer follow, or the page
						// selection number itself, with append off and clear on.
						var deserializedString = reader.ReadString();
						if (string.Compare(deserializedString, "true", StringComparison.CurrentCultureIgnoreCase) == 0 || string.Compare(deserializedString, "false", StringComparison.CurrentCultureIgnoreCase) == 0)
						{
							this.AppendToField = Convert.ToBoolean(deserializedString);
							this.ClearIfBlank = reader.ReadBoolean();
							this.PageSelectionType = (PageSelection)reader.ReadInt32();
						}
						else
						{
							this.AppendToField = false;
							this.ClearIfBlank = true;
							this.PageSelectionType = (PageSelection)Convert.ToInt32(deserializedString, CultureInfo.InvariantCulture);
						}

						this.PageIndex = reader.ReadInt32();
						this.PageList = reader.ReadString();

						this.SelectionType = (SelectionType)reader.ReadInt32();
						this.SelectionCm = reader.ReadRectangleF();
						this.ImageSizeCm = reader.ReadSizeF();
						this.Alignment = (ContentAlignment)reader.ReadInt32();

						this.Brightness = reader.ReadInt32();
						this.DropOut = (TocrSettings.ColorDropOut)reader.ReadInt32();
						this.HorizontalThickness = reader.ReadInt32();
						this.VerticalThickness = reader.ReadInt32();
						this.BlackLevel = reader.ReadSingle();
						this.ValueIfBlack = reader.ReadString();
						this.ValueIfWhite = reader.ReadString();
						this.Description = reader.ReadString();
						break;
					}
					// Same as version 0 except that the condition is a full enum value followed by
					// its field name and setup expression.
					case 1:
					{
						this.On = reader.ReadBoolean();
						this.OnSide = (SideSelection)reader.ReadInt32();

						this.Condition = (AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition)reader.ReadInt32();
						this.ConditionField = reader.ReadString();
						this.ConditionSetup = reader.ReadString();

						this.IndexFieldName = reader.ReadString();

						var deserializedString = reader.ReadString();
						if (string.Compare(deserializedString, "true", StringComparison.CurrentCultureIgnoreCase) == 0 || string.Compare(deserializedString, "false", StringComparison.CurrentCultureIgnoreCase) == 0)
						{
							this.AppendToField = Convert.ToBoolean(deserializedString);
							this.ClearIfBlank = reader.ReadBoolean();
							this.PageSelectionType = (PageSelection)reader.ReadInt32();
						}
						else
						{
							this.AppendToField = false;
							this.ClearIfBlank = true;
							this.PageSelectionType = (PageSelection)Convert.ToInt32(deserializedString, CultureInfo.InvariantCulture);
						}

						this.PageIndex = reader.ReadInt32();
						this.PageList = reader.ReadString();

						this.SelectionType = (SelectionType)reader.ReadInt32();
						this.SelectionCm = reader.ReadRectangleF();
						this.ImageSizeCm = reader.ReadSizeF();
						this.Alignment = (ContentAlignment)reader.ReadInt32();

						this.Brightness = reader.ReadInt32();
						this.DropOut = (TocrSettings.ColorDropOut)reader.ReadInt32();
						this.HorizontalThickness = reader.ReadInt32();
						this.VerticalThickness = reader.ReadInt32();
						this.BlackLevel = reader.ReadSingle();
						this.ValueIfBlack = reader.ReadString();
						this.ValueIfWhite = reader.ReadString();
						this.Description = reader.ReadString();
						break;
					}

					default:
					{
						throw new Exception("Deserialization: Unexpected version.");
					}
				}
			}
			catch (Exception)
			{
				// Any read failure, including an unknown version, replaces every setting with the
				// defaults of a fresh instance, so a partly read stream never leaves mixed values.
				var empty = new CRuleExtractMarkDetection();
				On = empty.On;
				OnSide = empty.OnSide;
				Condition = empty.Condition;
				ConditionField = empty.ConditionField;
				ConditionSetup = empty.ConditionSetup;
				IndexFieldName = empty.IndexFieldName;
				AppendToField = empty.AppendToField;
				ClearIfBlank = empty.ClearIfBlank;
				PageSelectionType = empty.PageSelectionType;
				PageIndex = empty.PageIndex;
				PageList = empty.PageList;
				SelectionType = empty.SelectionType;
				SelectionCm = empty.SelectionCm;
				ImageSizeCm = empty.ImageSizeCm;
				Alignment = empty.Alignment;
				Brightness = empty.Brightness;
				DropOut = empty.DropOut;
				HorizontalThickness = empty.HorizontalThickness;
				VerticalThickness = empty.VerticalThickness;
				BlackLevel = empty.BlackLevel;
				ValueIfBlack = empty.ValueIfBlack;
				ValueIfWhite = empty.ValueIfWhite;

				this.m_Description = new List<string>();
				if (!string.IsNullOrEmpty(empty.Description)) this.m_Description.Add(empty.Description);
			}
		}

		public void Serialize(Serializer writer)
		{
			// Writes version 1; the order below must match the version 1 branch of the
			// deserializing constructor.
			writer.Write((int)1);//Version

			writer.Write(this.On);
			writer.Write((int)this.OnSide);

			writer.Write((int)this.Condition);
			writer.Write(this.ConditionField);
			writer.Write(this.ConditionSetup);

			writer.Write(this.IndexFieldName);
			writer.Write(this.AppendToField);
			writer.Write(this.ClearIfBlank);
			writer.Write((int)this.PageSelectionType);

			writer.Write(this.PageIndex);
			writer.Write(this.PageList);

			writer.Write((int)this.SelectionType);
			writer.Write(this.SelectionCm);
			writer.Write(this.ImageSizeCm);
			writer.Write((int)this.Alignment);

			writer.Write(this.Brightness);
			writer.Write((int)this.DropOut);
			writer.Write(this.HorizontalThickness);
			writer.Write(this.VerticalThickness);
			writer.Write(this.BlackLevel);
			writer.Write(this.ValueIfBlack);
			writer.Write(this.ValueIfWhite);

			writer.Write(this.Description);
		}

		public override string ToString()
		{
			return this.Name;
		}
		#endregion

		public bool Setup(DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
		{
			// The dialog needs an open document to draw the zone on, so setup is refused when none
			// is loaded.
			if (0 >= documents.Length)
			{
				XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle around the OCR zone.", this.Name);
				return false;
			}

			using (var setupDialog = new CRuleExtractMarkDetectionSetupDialog(setupStart, exporters, browseMode, jobName, batchName, documents, currentDocument, currentPage, indexFieldNames, this))
			{
				// Settings change only when the dialog is confirmed; cancelling leaves the rule as
				// it was and returns false.
				if (System.Windows.Forms.DialogResult.OK == setupDialog.ShowDialog())
				{
					this.OnSide = setupDialog.OnSide;
					this.Condition = setupDialog.Condition;
					this.ConditionField = setupDialog.ConditionField;
					this.ConditionSetup = setupDialog.ConditionSetup;
					this.IndexFieldName = setupDialog.IndexFieldName;
					this.AppendToField = setupDialog.AppendToField;
					this.ClearIfBlank = setupDialog.ClearIfBlank;
					this.PageSelectionType = setupDialog.PageSelectionType;
					this.PageIndex = setupDialog.PageIndex;
					this.PageList = setupDialog.PageList;
					this.SelectionType = setupDialog.SelectionType;
					this.SelectionCm = setupDialog.SelectionCm;
					this.ImageSizeCm = setupDialog.ImageSizeCm;
					this.Alignment = setupDialog.Alignment;
					this.Brightness = setupDialog.Brightness;
					this.DropOut = setupDialog.DropOut;
					this.HorizontalThickness = setupDialog.HorizontalThickness;
					this.VerticalThickness = setupDialog.VerticalThickness;
					this.BlackLevel = setupDialog.BlackLevel;
					this.ValueIfBlack = setupDialog.ValueIfBlack;
					this.ValueIfWhite = setupDialog.ValueIfWhite;
					this.Description = setupDialog.Description;
					return true;
				}
			}
			return false;
		}

		#endregion

		#region IExtractRuleExtract Members

		public void StartExtract()
		{
		}

		public void EndExtract()
		{
		}

		public void Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo)
		{
			//--- Which pages of the document ---
			int[] pageNumbers = new int[0];
			// In data verification only the current page is measured, filtered by physical side.
			if (BrowseMode.VerifyData == browseMode)
			{
				pageNumbers = new int[] { pageNumber };

				//--- back side, order independent ---
				if (SideSelection.Both != this.OnSide)
				{
					bool isBackSide = IsBackSide(document, pageNumber);
					// With Front selected, a back side is skipped; with Back selected, a front
					// side is skipped; in both cases the field stays untouched.
					if (((int)SideSelection.Front == (int)this.OnSide && isBackSide) || (SideSelection.Back == this.OnSide && !isBackSide)) return;
				}
			}
			else
			{
				// Test Condition
				bool condition = false;
				var documentIndexValues = new List<string>();
				// Each field's values are joined with newlines so the EqualTo expression can refer
				// to document index values.
				foreach (IndexInfo ii in indexInfo) documentIndexValues.Add(ii.AllValues("\n"));

				switch (this.Condition)
				{
					case CRuleExtractAdvancedOcr.ApplyCondition.All: condition = true; break;
					case CRuleExtractAdvancedOcr.ApplyCondition.FirstDocument: condition = 1 == document.Number; break;

					case CRuleExtractAdvancedOcr.ApplyCondition.EqualTo:
					var valother = EvaluateSetFieldValue.Instance.Evaluate(this.ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), documentIndexValues.ToArray(), OriginalFileName(document));
					// The condition field's values, joined with newlines, must equal the evaluated
					// setup text exactly.
					condition = this.ConvertToString(indexInfo) == valother;
					break;
				}
				if (!condition) return;

				switch (this.PageSelectionType)
				{
					case PageSelection.List:
					// A list that fails to evaluate leaves pageNumbers empty, so no page is
					// measured.
					try { pageNumbers = NumberList.Evaluate(PageList, document.PageCount).ToArray(); }
					catch (System.Exception) { }//Ignore pages out of the list
					break;

					case PageSelection.One:
					// Converts to one-based and wraps negatives: on a 5-page document PageIndex -1
					// gives p 0, hence page 5, and -2 gives page 4; anything still out of range
					// leaves no pages.
					int p = this.PageIndex + 1;
					if (0 >= p) p = document.PageCount + p;
					if (0 >= p || p > document.PageCount) break;
					pageNumbers = new int[] { p };
					break;

					case PageSelection.All:
					pageNumbers = new int[document.PageCount];
					for (int i = 0; i < pageNumbers.Length; i++) pageNumbers[i] = i + 1;
					break;

					default:
					break;
				}
			}

			// Counts are reset so a run with no valid pages reports zero pixels.
			m_PixelCount = 0;
			m_BlackPixelCount = 0;

			//--- Index values ---
			int indexFieldIndex = ExtractUtilities.GetIndex(indexInfo, this.IndexFieldName);

			//--- OCR of page zones ---
			var valuesToSet = new List<string>();
			foreach (int pn in pageNumbers)
			{
				// List entries outside the document are skipped rather than failing.
				if (0 >= pn || pn > document.PageCount) continue;

				//--- OCR of page zones ---
				var page = document.GetPage(pn);
				var tiff = new GALRANIA.Common.Tiff(page.OutputFileName);

				//--- Calculate zone area ---
				Rectangle roiPx;
				switch (SelectionType)
				{
					case SelectionType.Manual:
					var roiCm = SelectionCm;
					// Right-anchored zones keep their distance from the right edge: with a 21 cm
					// setup image, X 18 and a 21.6 cm page, X becomes 18.6.
					if (ContentAlignment.TopRight == Alignment || ContentAlignment.MiddleRight == Alignment || ContentAlignment.BottomRight == Alignment) roiCm.X = tiff.SizeCm.Width - this.ImageSizeCm.Width + SelectionCm.X;
					// Bottom-anchored zones are shifted the same way vertically, using the height
					// difference.
					if (ContentAlignment.BottomLeft == Alignment || ContentAlignment.BottomCenter == Alignment || ContentAlignment.BottomRight == Alignment) roiCm.Y = tiff.SizeCm.Height - this.ImageSizeCm.Height + SelectionCm.Y;
					roiPx = new ClipCoordinates(tiff.SizePx, tiff.Resolution, roiCm).Rectangle;
					break;

					case SelectionType.FullPage:
					// The whole-page zones leave an 8-pixel margin on every side.
					roiPx = new Rectangle(new Point(8, 8), new Size(tiff.SizePx.Width - 16, tiff.SizePx.Height - 16));
					break;

					case SelectionType.TopHalf:
					roiPx = new Rectangle(new Point(8, 8), new Size(tiff.SizePx.Width - 16, (tiff.SizePx.Height - 16) / 2));
					break;

					case SelectionType.BottomHalf:
					// Starts at half the height (rounded up), e.g. 1650 for a 3300-pixel page,
					// with height (3300-16)/2 = 1642.
					roiPx = new Rectangle(new Point(8, tiff.SizePx.Height - tiff.SizePx.Height / 2), new Size(tiff.SizePx.Width - 16, (tiff.SizePx.Height - 16) / 2));
					break;

					default:
					throw new Exception("Zone type not set.");
				}

				// With the default Brightness of 75 the value passed is 180.
				tiff.Bitmap = tiff.Bitmap.Snippet(roiPx, true, 255 - this.Brightness, this.DropOut);
				tiff.Bitmap = tiff.Bitmap.Thicken(this.HorizontalThickness, this.VerticalThickness, null);
				m_PixelCount = tiff.Bitmap.Width * tiff.Bitmap.Height;
				m_BlackPixelCount = tiff.Bitmap.BlackPixelCount();
				// Black share as a percentage: 200 black pixels in 10000 gives 2.
				m_BlackPercentage = m_BlackPixelCount / (m_PixelCount / 100f);
				tiff.DisposeBitmap();

				// Value to use
				string val = BlackPercentage >= BlackLevel ? ValueIfBlack : ValueIfWhite;
				// An empty result string adds nothing for this page, which can leave valuesToSet
				// empty.
				if (string.IsNullOrEmpty(val)) continue;

				valuesToSet.Add(val);
			}

			//--- Set new values ---
			bool append = 0 >= valuesToSet.Count ? !this.ClearIfBlank : this.AppendToField;

			var newValues = new List<string>();
			// Existing values come first and new results follow in page order.
			if (append) newValues.AddRange(indexInfo[indexFieldIndex].Values);
			newValues.AddRange(valuesToSet);
			indexInfo[indexFieldIndex].Values = newValues.ToArray();
		}

		/// <summary>
		/// Supplies the EqualTo expression with the first page's "InputFileName" property, or an
		/// empty string when there are no pages, the page is not an IPageEx, or the property is
		/// missing.
		/// </summary>
		private static string OriginalFileName(ICbDocument document)
		{
			string fileName = string.Empty;
			if (0 < document.PageCount)
			{
				var page = document.GetPage(1) as IPageEx;
				if (page != null)
				{
					if (!page.Properties.TryGetValue("InputFileName", out fileName) || fileName == null) fileName = string.Empty;
				}
			}
			return fileName;
		}

		private static bool IsBackSide(ICbDocument document, int pageNumber)
		{
			// A page is a back side when the page before it has the same sheet number; page 1 is
			// always a front.
			return pageNumber > 1 && document.GetPage(pageNumber - 1).SheetNumber == document.GetPage(pageNumber).SheetNumber;
		}

		private string ConvertToString(IndexInfo[] indexInfo)
		{
			// EqualTo requires a condition field, so a missing one throws instead of comparing
			// against nothing.
			if (string.IsNullOrEmpty(this.ConditionField)) throw new Exception("Condition Setup: No Index field selected.");

			int index = ExtractUtilities.GetIndex(indexInfo, this.ConditionField);
			return indexInfo[index].AllValues("\n");
		}
		#endregion
	}
}
