/*
 * An extraction rule that reads text by OCR from one zone of a single page and stores the lines in
 * a named index field. Its settings live in the serialized fields and are read from a versioned
 * binary stream, changed by Setup through a dialog, and written back by Serialize. Apply chooses
 * the page: in proofing it uses the current page, filtered by sheet side; in export it uses
 * PageIndex, gated by Condition. It then crops the page image to the zone and converts it to PDF
 * with the ExpressPdf exporter. The text is read back either by a child process or in-line and
 * written into the field.
 */
namespace MisaRo.Rules.Extract.Extract.Ocr {
    using GALRANIA;
    using GALRANIA.Common;
    using GALRANIA.Common.PdfLib;
    using GALRANIA.Common.PdfLib.Express;
    using MisaRo.Rules.Extract.Extract.AdvancedOcr;
    using MisaRoLib;
    using DevExpress.XtraEditors;
    using Kofax.Eclipse.Base;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Use in verification.
    /// </summary>
    internal class CRuleExtractOcr : IExtractRuleExtract {
        #region Data ---------------------------------------------------------------------

        // Serialized members
        internal bool On;
        /// <summary>
        /// Only proofing applies this filter; IsBackSide decides whether a page is the front or the
        /// back of its sheet.
        /// </summary>
        internal enum SideSelection { Front, Back, Both };
        /// <summary>
        /// Stored as an int since version 4; older streams always get Both.
        /// </summary>
        internal SideSelection OnSide;

        /// <summary>
        /// Checked only on the export path of Apply; proofing ignores it.
        /// </summary>
        internal CRuleExtractAdvancedOcr.ApplyCondition Condition;  // New
        /// <summary>
        /// Index field whose values, joined with newlines, are compared with the evaluated
        /// ConditionSetup when Condition is EqualTo.
        /// </summary>
        internal string ConditionField;                             // New
        /// <summary>
        /// Expression evaluated by EvaluateSetFieldValue with the batch and document context,
        /// giving the value the condition field must equal exactly.
        /// </summary>
        internal string ConditionSetup;                             // New


        /// <summary>
        /// Target field, resolved by ExtractUtilities.GetIndex both here and for ConditionField.
        /// </summary>
        internal string IndexFieldName;
        /// <summary>
        /// When true, the field's existing values are kept and the OCR lines follow them; when
        /// false, the field is replaced, and cleared if no page is read.
        /// </summary>
        internal bool AppendToField;
        /// <summary>
        /// Zero-based, and negative values count back from the end: Apply turns -1 into the last
        /// page and -2 into the one before it.
        /// </summary>
        internal int PageIndex;
        internal SelectionType m_SelectionType;
        public SelectionType SelectionType { get { return m_SelectionType; } set { m_SelectionType = value; } }
        /// <summary>
        /// Zone in centimetres measured from the top of the sample image; when AlignTop is false,
        /// Apply re-bases it on the bottom edge.
        /// </summary>
        internal RectangleF m_SelectionCm;
        public RectangleF SelectionCm { get { return m_SelectionCm; } set { m_SelectionCm = value; } }
        /// <summary>
        /// Size of the sample image the zone was drawn on; only bottom alignment uses it, and
        /// streams older than version 2 leave it zero.
        /// </summary>
        internal SizeF m_ImageSizeCm;
        public SizeF ImageSizeCm { get { return m_ImageSizeCm; } set { m_ImageSizeCm = value; } }
        /// <summary>
        /// Serialized inverted: 0 means true, 1 means false.
        /// </summary>
        internal bool m_AlignTop;
        public bool AlignTop { get { return m_AlignTop; } set { m_AlignTop = value; } }
        /// <summary>
        /// Passed with OcrFastMode to ExpressPdf.Serialize to configure the converter in Apply.
        /// </summary>
        internal List<string> OcrLanguages;
        internal bool OcrFastMode;
        internal bool OcrRetrySlow;
        /// <summary>
        /// Holds at most one entry when set through Description; an empty list reads back as an
        /// empty string.
        /// </summary>
        internal List<string> m_Description = new List<string>();

        /// <summary>
        /// In proofing the caller's default page is shown, because the rule applies to whatever
        /// page is current; otherwise the configured page is shown.
        /// </summary>
        public int ShowPage(BrowseMode browseMode, int defaultPage, ICbDocument document) {
            if (BrowseMode.Proofing == browseMode) {
                return defaultPage;
            }
            return PageIndex;   // 0: first page, 1: second page, negative: from end of document.
        }
        #endregion
        #region Creation -----------------------------------------------------------------

        /// <summary>
        /// Initialization before reading from file.
        /// </summary>
        internal CRuleExtractOcr() {
            // Serialized member default values.
            On = true;
            // These defaults are also copied by the deserializing constructor when a stream cannot
            // be read.
            Condition = CRuleExtractAdvancedOcr.ApplyCondition.All;    // New
            ConditionField = string.Empty;  // New
            ConditionSetup = string.Empty;  // New

            OnSide = SideSelection.Both;

            IndexFieldName = string.Empty;
            AppendToField = true;
            PageIndex = 0;

            SelectionType = SelectionType.Rectangle;
            SelectionCm = new RectangleF();
            ImageSizeCm = new SizeF(0f, 0f);
            AlignTop = true;
            OcrLanguages = new List<string>();
            OcrLanguages.Add("English");
            OcrFastMode = true;
            OcrRetrySlow = false;
            m_Description = new List<string>();
        }

        /// <summary>
        /// Deserialize from file.
        /// </summary>
        /// <param name="reader"></param>
        internal CRuleExtractOcr(Deserializer reader) {
            // Set before the switch because version 5 reads only Condition and older versions read
            // none of the three, so they keep these values.
            Condition = CRuleExtractAdvancedOcr.ApplyCondition.All;    // New
            ConditionField = string.Empty;  // New
            ConditionSetup = string.Empty;  // New

            try {
                // The version number comes first, and each case reads fields in exactly the order
                // that version wrote them. Fields a version lacks get fixed values; note that
                // AppendToField becomes false for versions 0 to 2 while a new rule defaults to
                // true.
                switch (reader.ReadInt32()) {
                case 0:
                    On = reader.ReadBoolean();
                    OnSide = SideSelection.Both;
                    IndexFieldName = reader.ReadString();
                    AppendToField = false;
                    PageIndex = reader.ReadInt32();
                    SelectionType = SelectionType.Rectangle;
                    SelectionCm = reader.ReadRectangleF();
                    ImageSizeCm = new SizeF(0f, 0f);
                    AlignTop = true;
                    OcrLanguages = reader.ReadListString();
                    OcrFastMode = reader.ReadBoolean();
                    OcrRetrySlow = false;
                    Description = string.Empty;
                    break;
                case 1:
                    On = reader.ReadBoolean();
                    OnSide = SideSelection.Both;
                    IndexFieldName = reader.ReadString();
                    AppendToField = false;
                    PageIndex = reader.ReadInt32();
                    SelectionType = (SelectionType)reader.ReadInt32();
                    SelectionCm = reader.ReadRectangleF();
                    ImageSizeCm = new SizeF(0f, 0f);
                    AlignTop = true;
                    OcrLanguages = reader.ReadListString();
                    OcrFastMode = reader.ReadBoolean();
                    OcrRetrySlow = false;
                    Description = string.Empty;
                    break;
                case 2:
                    On = reader.ReadBoolean();
                    OnSide = SideSelection.Both;
                    IndexFieldName = reader.ReadString();
                    AppendToField = false;
                    PageIndex = reader.ReadInt32();
                    SelectionType = (SelectionType)reader.ReadInt32();
                    SelectionCm = reader.ReadRectangleF();
                    ImageSizeCm = reader.ReadSizeF();
                    // A stored 0 means top-aligned, matching Serialize.
                    AlignTop = 0==reader.ReadInt32();
                    OcrLanguages = reader.ReadListString();
                    OcrFastMode = reader.ReadBoolean();
                    OcrRetrySlow = false;
                    Description = reader.ReadString();
                    break;
                case 3:
                    On = reader.ReadBoolean();
                    OnSide = SideSelection.Both;
                    IndexFieldName = reader.ReadString();
                    AppendToField = reader.ReadBoolean();
                    PageIndex = reader.ReadInt32();
                    SelectionType = (SelectionType)reader.ReadInt32();
                    SelectionCm = reader.ReadRectangleF();
                    ImageSizeCm = reader.ReadSizeF();
                    AlignTop = 0 == reader.ReadInt32();
                    OcrLanguages = reader.ReadListString();
                    OcrFastMode = reader.ReadBoolean();
                    OcrRetrySlow = reader.ReadBoolean();
                    Description = reader.ReadString();
                    break;
				case 4:
                    On = reader.ReadBoolean();
                    OnSide = (SideSelection)reader.ReadInt32();
                    IndexFieldName = reader.ReadString();
                    AppendToField = reader.ReadBoolean();
                    PageIndex = reader.ReadInt32();
                    SelectionType = (SelectionType)reader.ReadInt32();
                    SelectionCm = reader.ReadRectangleF();
                    ImageSizeCm = reader.ReadSizeF();
                    AlignTop = 0 == reader.ReadInt32();
                    OcrLanguages = reader.ReadListString();
                    OcrFastMode = reader.ReadBoolean();
                    OcrRetrySlow = reader.ReadBoolean();
                    Description = reader.ReadString();
                    break;
                case 5:
                    On = reader.ReadBoolean();
                    OnSide = (SideSelection)reader.ReadInt32();
                    // Version 5 stored a boolean instead of the enum: true maps to FirstDocument,
                    // false to All.
                    Condition = reader.ReadBoolean() ? CRuleExtractAdvancedOcr.ApplyCondition.FirstDocument : CRuleExtractAdvancedOcr.ApplyCondition.All;
                    IndexFieldName = reader.ReadString();
                    AppendToField = reader.ReadBoolean();
                    PageIndex = reader.ReadInt32();
                    SelectionType = (SelectionType)reader.ReadInt32();
                    SelectionCm = reader.ReadRectangleF();
                    ImageSizeCm = reader.ReadSizeF();
                    AlignTop = 0 == reader.ReadInt32();
                    OcrLanguages = reader.ReadListString();
                    OcrFastMode = reader.ReadBoolean();
                    OcrRetrySlow = reader.ReadBoolean();
                    Description = reader.ReadString();
                    break;
				case 6:
                    On = reader.ReadBoolean();
                    OnSide = (SideSelection)reader.ReadInt32();
                    Condition = (CRuleExtractAdvancedOcr.ApplyCondition)reader.ReadInt32();
                    ConditionField = reader.ReadString();
                    ConditionSetup = reader.ReadString();
                    IndexFieldName = reader.ReadString();
                    AppendToField = reader.ReadBoolean();
                    PageIndex = reader.ReadInt32();
                    SelectionType = (SelectionType)reader.ReadInt32();
                    SelectionCm = reader.ReadRectangleF();
                    ImageSizeCm = reader.ReadSizeF();
                    AlignTop = 0 == reader.ReadInt32();
                    OcrLanguages = reader.ReadListString();
                    OcrFastMode = reader.ReadBoolean();
                    OcrRetrySlow = reader.ReadBoolean();
                    Description = reader.ReadString();
                    break;
                default:
                    // Caught just below, so an unknown version ends with default settings rather
                    // than a failed load.
                    throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception) {
                // Any failure resets every field to a fresh instance's defaults, overwriting
                // fields that were read before the error.
                CRuleExtractOcr scratch = new CRuleExtractOcr();
                On = scratch.On;
                OnSide = scratch.OnSide;
                Condition = scratch.Condition;
                ConditionField = scratch.ConditionField;
                ConditionSetup = scratch.ConditionSetup;
                IndexFieldName = scratch.IndexFieldName;
                AppendToField = scratch.AppendToField;
                PageIndex = scratch.PageIndex;
                SelectionType = scratch.SelectionType;
                SelectionCm = scratch.SelectionCm;
                ImageSizeCm = scratch.ImageSizeCm;
                AlignTop = scratch.AlignTop;
                OcrLanguages = scratch.OcrLanguages;
                OcrFastMode = scratch.OcrFastMode;
                OcrRetrySlow = scratch.OcrRetrySlow;
                m_Description = new List<string>();
                // The fresh instance's description is empty, so the list stays empty and
                // Description returns an empty string.
                if (!string.IsNullOrEmpty(scratch.Description)) {
                    m_Description.Add(scratch.Description);
                }
            }
        }

        /// <summary>
        /// Serialize the rule.
        /// </summary>
        /// <param name="writer"></param>
        public void Serialize(Serializer writer) {
            // Always writes version 6. The write order below must match case 6 of the
            // deserializing constructor, so a layout change needs a new version in both places.
            writer.Write(6);

            writer.Write(On);
            writer.Write((int)OnSide);

            writer.Write((int)Condition);                       // New
            writer.Write(ConditionField);                       // New
            writer.Write(ConditionSetup);                       // New

            writer.Write(IndexFieldName);
            writer.Write(AppendToField);
            writer.Write(PageIndex);
            writer.Write((int)SelectionType);
            writer.Write(SelectionCm);
            writer.Write(ImageSizeCm);
            // Inverted encoding: top alignment is stored as 0.
            writer.Write(AlignTop ? 0 : 1);
            writer.Write(OcrLanguages);
            writer.Write(OcrFastMode);
            writer.Write(OcrRetrySlow);
            writer.Write(Description);
        }
        #endregion

        public override string ToString() {
            return Name;
        }

        // -------------- IExtractRuleBase -----------------------
        public Guid Id { get { return new Guid("C0D53A38-F8AA-4e3c-A26B-B6134D1661FD"); } }
        /// <summary>
        /// Also returned by ToString and used as the caption of Setup's message box.
        /// </summary>
        public string Name { get { return "OCR"; } }
        public bool Enabled { get { return On; } set { On = value; } }
        public string Description { 
            get {
                // An empty list gives an empty string instead of an index error.
                if (0 >= m_Description.Count) {
                    return string.Empty;
                }
                return m_Description[0];
            }
            set {
                // Replaces the list with a single entry, even when the value is null or empty.
                m_Description = new List<string>();
                m_Description.Add(value);
            }
        }
        /// <summary>
        /// Only the vertical position varies: TopLeft when the zone is measured from the top,
        /// BottomLeft when from the bottom.
        /// </summary>
        public ContentAlignment Alignment { 
            get {
                if (AlignTop) {
                    return ContentAlignment.TopLeft;
                }
                return ContentAlignment.BottomLeft;
            }
        }
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames) {
            // Metric regions show centimetres (divisor 1, one decimal); others show inches
            // (divisor 2.54, truncated to 2 decimals). A left edge of 5.08 cm shows as 2 in inches
            // and as 5.1 in centimetres.
            float cmPerInch = RegionInfo.CurrentRegion.IsMetric ? 1f : 2.54f;
            int decimals = (int)cmPerInch;
            
            string s = string.Format("{0}: ", IndexFieldName);
            if (BrowseMode.Proofing == browseMode) {
                s += (SideSelection.Front == OnSide) ? "Front" : ((SideSelection.Back == OnSide) ? "Back" : "Both");
            }
            else {
                // Shown one-based for non-negative indexes (0 gives "p.1"); negative indexes are
                // shown as stored (-1 gives "p.-1").
                s += string.Format("p.{0}", (PageIndex < 0) ? PageIndex : PageIndex + 1);
            }

            // A rectangle gives text such as "Total: p.1, (2, 3.5) (4 x 1)"; the other types
            // append a fixed label.
            switch (SelectionType) {
            case SelectionType.Rectangle:
                s += string.Format(", ({0}, {1}) ({2} x {3})",
                    Math.Round(SelectionCm.Left / cmPerInch, decimals),
                    Math.Round(SelectionCm.Top / cmPerInch, decimals),
                    Math.Round(SelectionCm.Width / cmPerInch, decimals),
                    Math.Round(SelectionCm.Height / cmPerInch, decimals)
                    );
                break;
            case SelectionType.FullPage:
                s += ", Full Page";
                break;
            case SelectionType.TopHalf:
                s += ", Top Half";
                break;
            case SelectionType.BottomHalf:
                s += ", Bottom Half";
                break;
            }
            return s;
        }
        public bool Setup(DateTime setupStart, 
            IList<IExporter> exporters, ProgressSettings progressSettings,
            BrowseMode browseMode, string jobName, string batchName,
            ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames) {
                
            // The zone is drawn on a page image, so the dialog cannot open without at least one
            // document.
            if (0 >= documents.Length) {
                XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle around the OCR zone.", Name);
                return false;
            }
            // The dialog gets this rule to prefill its controls; the fields change only when the
            // user confirms with OK.
            using (CRuleExtractOcrSetupDialog dialog = new CRuleExtractOcrSetupDialog(setupStart, 
                exporters, browseMode, jobName, batchName, documents, currentDocument, currentPage, indexFieldNames, this)) {
                if (DialogResult.OK == dialog.ShowDialog()) {
                    OnSide = dialog.OnSide;

                    Condition = dialog.Condition;
                    ConditionField = dialog.ConditionField;
                    ConditionSetup = dialog.ConditionSetup;
                    
                    IndexFieldName = dialog.IndexFieldName;
                    AppendToField = dialog.AppendToField;
                    PageIndex = dialog.PageIndex;
                    SelectionType = dialog.SelectionType;
                    SelectionCm = dialog.SelectionCm;
                    ImageSizeCm = dialog.ImageSizeCm;
                    AlignTop = dialog.AlignTop;
                    OcrLanguages = dialog.OcrLanguages;
                    OcrFastMode = dialog.OcrFastMode;
                    Description = dialog.Description;
                    return true;
                }
            }
            return false;
        }

        public void StartExtract() { }  // Not applicable.

        public void EndExtract() { }    // Not applicable.

        public void Apply(
            bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel,
            BrowseMode browseMode, string jobName, string batchName, 
            int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber,
            ICbDocument document, DateTime documentExportTime, int pageNumber,
            ref IndexInfo[] indexInfo) {

            // An empty array skips OCR, but the field is still written at the end of Apply.
            int[] pages = new int[0];
            // Proofing always uses the current page; a single-side setting returns early, leaving
            // the field untouched, when the page is on the other side.
            if (BrowseMode.Proofing == browseMode) {
                pages = new int[] { pageNumber };
                if (SideSelection.Both != OnSide) {
                    bool isBackSide = IsBackSide(document, pageNumber);
                    if (((SideSelection.Front == OnSide) && isBackSide) || ((SideSelection.Back == OnSide) && !isBackSide)) {
                        return;
                    }
                }
            }
            else {  // Export.
                bool applyRule = false;
                List<string> stringValues = new List<string>();
                // Each field's values are joined with newlines so the condition expression can
                // refer to them.
                foreach (IndexInfo info in indexInfo) {
                    stringValues.Add(info.AllValues("\n"));
                }
                
                switch (Condition) {
                case CRuleExtractAdvancedOcr.ApplyCondition.All:
                    applyRule = true;
                    break;
                case CRuleExtractAdvancedOcr.ApplyCondition.FirstDocument:
                    // Relies on document numbers starting at 1 in the batch.
                    applyRule = (1 == document.Number);
                    break;
                case CRuleExtractAdvancedOcr.ApplyCondition.EqualTo:
                    string setup = EvaluateSetFieldValue.Instance.Evaluate(ConditionSetup, 1,
                        jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime,
                        document.Number, document.PageCount, Utilities.DocumentSheetCount(document), stringValues.ToArray(), OriginalFileName(document));
                    // Plain string equality, so case and whitespace must match exactly.
                    applyRule = (ConvertToString(indexInfo) == setup);
                    break;
                }
                if (!applyRule) {
                    return;
                }
                // Examples: PageIndex 0 gives page 1; PageIndex -1 gives 0, then PageCount;
                // PageIndex -2 gives PageCount - 1.
                int page = PageIndex + 1;   // PageIndex is 0 based. Kofax page numbers are 1 based.
                if (0 >= page) {
                    page = document.PageCount + page;
                }
                // A page outside 1..PageCount leaves pages empty, so no OCR runs.
                if ((0 < page) && (document.PageCount >= page)) {
                    pages = new int[] { page };
                }
            }

            // Existing values are copied before OCR so the new lines are appended after them.
            int index = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);
            List<string> values = new List<string>();
            if (AppendToField) {
                values.AddRange(indexInfo[index].Values);
            }

            if (0 < pages.Length) {
                int selectedPage = pages[0];
                // Re-checked here because the proofing page number was not range-checked above.
                if ((0 < selectedPage) && (selectedPage <= document.PageCount)) {
                    IPage page = document.GetPage(selectedPage);
    
                    Tiff tiff = new Tiff(page.OutputFileName);
                    Rectangle rectanglePx;
                    // Add clipping to rectangle
                    switch (SelectionType) {
                    case SelectionType.Rectangle: {
                        RectangleF selection = SelectionCm;
                        if (!AlignTop) {
                            // Keeps the zone's distance from the bottom edge of the sample image.
                            // With a sample 27.9 cm tall, Y 25 and a page 29.7 cm tall, Y becomes
                            // 29.7 - 27.9 + 25 = 26.8.
                            selection.Y = tiff.SizeCm.Height - ImageSizeCm.Height + SelectionCm.Y;
                        }
                        // Converts the centimetre zone to pixels using the page's pixel size and
                        // resolution.
                        rectanglePx = new ClipCoordinates(tiff.SizePx, tiff.Resolution, selection).Rectangle;
                        }
                        break;
                    case SelectionType.FullPage:
                        // An 8-pixel margin on every side: a 2480 x 3508 page gives a rectangle at
                        // (8, 8) of 2464 x 3492.
                        rectanglePx = new Rectangle(new Point(8, 8), new Size(tiff.SizePx.Width - 16, tiff.SizePx.Height - 16)); // Avoid noise around edge of image.
                        break;
                    case SelectionType.TopHalf:
                        // Half of the margin-trimmed height: 3508 pixels gives (3508 - 16) / 2 =
                        // 1746.
                        rectanglePx = new Rectangle(new Point(8, 8), new Size(tiff.SizePx.Width - 16, (tiff.SizePx.Height - 16) / 2)); // Avoid noise around edge of image.
                        break;
                    case SelectionType.BottomHalf:
                        // Starts at H - H/2, so 3508 gives 1754, and ends at 1754 + 1746 = 3500,
                        // keeping the 8-pixel bottom margin.
                        rectanglePx = new Rectangle(new Point(8, tiff.SizePx.Height - tiff.SizePx.Height / 2), new Size(tiff.SizePx.Width - 16, (tiff.SizePx.Height - 16) / 2)); // Avoid noise around edge of image.
                        break;
                    default:
                        throw new Exception("Zone type not set.");
                    }
    
                    // The crop is saved to a new temporary TIFF and the bitmap is released before
                    // conversion starts.
                    tiff.Bitmap = tiff.Bitmap.Snippet(rectanglePx);
                    string tiffFile = TempDirectory.NewFileName(".tif");
                    tiff.Save(tiffFile);
                    tiff.DisposeBitmap();
    
                    // Wraps the cropped file as a one-page input numbered 1, keeping the source
                    // sheet number and creation time.
                    IPage inputPage = new Page(1, page.SheetNumber, page.CreationDateTime, tiffFile, new Dictionary<string, string>());
    
                    // The ExpressPdf exporter must be among the exporters, or GetConverter throws
                    // and Apply fails.
                    Kofax.Eclipse.Base.IPageOutputConverter pageConverter = GetConverter(exporters, ExpressPdf.Id);
    
                    Dictionary<Guid, byte[]> converterSerial = new Dictionary<Guid, byte[]>();
                    // Configures the converter with this rule's OCR languages and mode by handing
                    // it serialized settings keyed by its own Id.
                    converterSerial.Add(((Kofax.Eclipse.Base.IExporter)pageConverter).Id, ExpressPdf.Serialize(OcrLanguages, OcrFastMode));
                    Utilities.DeserializeExporter((Kofax.Eclipse.Base.IExporter)pageConverter, converterSerial);
    
                    // The PDF sits beside the temporary TIFF with the same base name.
                    string pdfFile = Path.ChangeExtension(tiffFile, ".pdf");
                    pageConverter.Convert(inputPage, pdfFile);
    
                    if ("3.1" != Utilities.ExpressVer()) {
                        // Create a child process to protect against floating point exceptions in itext.dll.
                        Process extract = new Process {
                            StartInfo = { 
                                FileName = Path.Combine(Application.StartupPath, "MisaRo_Ext.exe"),
                                Arguments = "\"" + pdfFile + "\""
                            }
                        };
                        extract.Start();
                        extract.WaitForExit();
                        if (0 != extract.ExitCode) {
                            throw new Exception(string.Format("Unable to extract text. Error #{0}.", extract.ExitCode));
                        }
                        // Path.ChangeExtension adds a dot, so "a.pdf" gives "a._0000.TXT", then
                        // "a._0001.TXT", and reading stops at the first missing file. Each line
                        // becomes one value.
                        int textFileIndex = 0;
                        for (;;) {
                            string textFile = Path.ChangeExtension(pdfFile, string.Format("_{0:D4}.TXT", textFileIndex));
                            if (!File.Exists(textFile)) {
                                break;
                            }
                            string[] text = File.ReadAllLines(textFile);
                            values.AddRange(text);
                            textFileIndex += 1;
                        }
                    }
                    else {    // Do it in-line.
                        // Reads the first (0-based) page of the one-page PDF and sorts its
                        // paragraphs into text lines.
                        using (Pdf onePagePdf = new Pdf(pdfFile)) {
                            Paragraph[] incomingText = onePagePdf.ReadPageText(0, true);
                            values.AddRange(Paragraph.SortedText(incomingText, 2f, false, 0f, ""));
                        }
                    }
                }
            }
            // Always assigns the field, so with AppendToField false and no page read, the field
            // ends up empty.
            indexInfo[index].Values = values.ToArray();
        }
        /// <summary>
        /// Gives the InputFileName property of the document's first page, or an empty string when
        /// there are no pages, the page lacks extended properties, or the value is missing or null.
        /// </summary>
        private static string OriginalFileName(ICbDocument document) {
            string originalFileName = string.Empty;
            if (0 < document.PageCount) {
                IPageEx page = document.GetPage(1) as IPageEx;
                if (null != page) {
                    if (!page.Properties.TryGetValue("InputFileName", out originalFileName) || (null == originalFileName)) {
                        originalFileName = string.Empty;
                    }
                }
            }
            return originalFileName;
        }
        private static bool IsBackSide(ICbDocument document, int pageNumber) {
            // A page is a back side when the page before it has the same sheet number, so page 1
            // is always a front. For example, pages 1 and 2 on sheet 1 make page 2 a back.
            return (1 < pageNumber) && (document.GetPage(pageNumber - 1).SheetNumber == document.GetPage(pageNumber).SheetNumber);
        }
        private string ConvertToString(IndexInfo[] indexInfo) {
            // Reached only for the EqualTo condition, which needs a field to compare.
            if (string.IsNullOrEmpty(ConditionField)) {
                throw new Exception("Condition Setup: No Index field selected.");
            }
            int index = ExtractUtilities.GetIndex(indexInfo, ConditionField);
            return indexInfo[index].AllValues("\n");
        }
        /// <summary>
        /// Returns the first exporter whose Id matches and which can convert pages; throws if there
        /// is none.
        /// </summary>
        private static IPageOutputConverter GetConverter(IEnumerable<IExporter> exporters, Guid converterId) {
            foreach (IExporter exporter in exporters) {
                if (exporter.Id.Equals(converterId) && (exporter is IPageOutputConverter)) {
                    return exporter as IPageOutputConverter;
                }
            }
            throw new Exception("Image converter not found.");
        }
    }
}
