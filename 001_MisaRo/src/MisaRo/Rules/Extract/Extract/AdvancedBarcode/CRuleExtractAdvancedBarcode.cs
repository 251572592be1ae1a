/*
 * Reads barcodes from a chosen region of a document's pages and writes the decoded text into a
 * named index field. Setup shows a dialog and copies its choices into the public fields. The
 * deserializing constructor and Serialize persist those same fields in one fixed order. Apply
 * chooses the pages, crops each page image to a zone, a half or the full page, saves the crop as a
 * temporary TIFF, collects the barcode values and merges them into the field. In Verify browse
 * mode only the current page is read, filtered by sheet side, and neither the apply condition nor
 * the page selection is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using GALRANIA;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Extract.Extract.AdvancedBarcode
{
    /// <summary>
    /// The public fields hold the rule's whole configuration: defaults come from the constructor,
    /// stored values from deserialization or Setup, and Apply only reads them, except
    /// m_BarcodeTypes.
    /// </summary>
    internal class CRuleExtractAdvancedBarcode : IExtractRuleExtract
    {
        /// <summary>
        /// Only Apply's Verify path uses this, together with IsBackSide, to accept or skip the
        /// current page.
        /// </summary>
        internal enum SideSelection
        {
            Front,
            Back,
            Both
        }
       
        /// <summary>
        /// Backing value for Enabled; Setup never changes it.
        /// </summary>
        internal bool                     On;
        /// <summary>
        /// All always applies; FirstDocument applies only to the document whose Number is 1;
        /// EqualTo compares ConditionField's values with the evaluated ConditionSetup text.
        /// </summary>
        internal AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition Condition;
        internal string                   ConditionField;
        internal string                   ConditionSetup;
        internal SideSelection            OnSide;
        /// <summary>
        /// Target field, located by ExtractUtilities.GetIndex in Apply.
        /// </summary>
        internal string                   IndexFieldName;
        /// <summary>
        /// Used only when barcodes were found: true keeps the field's existing values ahead of the
        /// new ones, false replaces them.
        /// </summary>
        internal bool                     AppendToField;
        /// <summary>
        /// Used only when no barcode was found: true empties the field, false leaves its values
        /// untouched.
        /// </summary>
        internal bool                     ClearIfBlank;
        internal PageSelection            PageSelectionType;
        /// <summary>
        /// Zero-based page; a negative value counts back from the end, so -1 means the last page
        /// (see Apply).
        /// </summary>
        internal int                      PageIndex;
        /// <summary>
        /// Text parsed by NumberList.Evaluate against the document's page count into 1-based page
        /// numbers.
        /// </summary>
        internal string                   PageList;
        internal SelectionType            m_SelectionType;
        internal enum PageSelection
        {
            One,
            All,
            List
        }
        /// <summary>
        /// Zone in centimetres measured on an image of size m_ImageSizeCm; m_Alignment decides
        /// which edges the zone stays anchored to on pages of another size.
        /// </summary>
        internal RectangleF               m_SelectionCm;
        internal SizeF                    m_ImageSizeCm;
        internal ContentAlignment         m_Alignment;
        internal Barcode.BarcodeSettings  BarcodeSettings;

        /// <summary>
        /// When true, Apply calls the barcode overload that also fills m_BarcodeTypes.
        /// </summary>
        public bool                       SetBarcodeTypes;
        public SelectionType              SelectionType
        { get { return m_SelectionType; } set { m_SelectionType = value; } }
        public RectangleF                 SelectionCm
        { get { return m_SelectionCm; } set { m_SelectionCm = value; } }
        public SizeF                      ImageSizeCm
        { get { return m_ImageSizeCm; } set { m_ImageSizeCm = value; } }
        public ContentAlignment           Alignment
        { get { return m_Alignment; } set { m_Alignment = value; } }
        /// <summary>
        /// Returns the array itself; it holds whatever the last page read with SetBarcodeTypes set
        /// produced, and starts empty.
        /// </summary>
        internal string[] BarcodeTypes { get { return m_BarcodeTypes; } }
        /// <summary>
        /// Returns a zero-based page index to display. One returns PageIndex as stored, even if
        /// negative. For List the evaluated numbers are 1-based, so defaultPage + 1 is looked up;
        /// if the list is {3, 4} and defaultPage is 0, page 1 is not listed and 2 is returned.
        /// </summary>
        public int ShowPage(BrowseMode browseMode, int defaultPage, ICbDocument document)
        {
            if (BrowseMode.Verify == browseMode)
            {
                // Coordinates will be wrong.
                return defaultPage;
            }

            switch (PageSelectionType)
            {
                case PageSelection.One:
                    return PageIndex;
                case PageSelection.List:
                    List<int> pageNumbers = new List<int>();
                    // An invalid list leaves pageNumbers empty, and the empty-count test below
                    // then returns defaultPage.
                    try
                    {
                        pageNumbers = NumberList.Evaluate(PageList, document.PageCount);
                    }
                    catch (InvalidListException)
                    {
                    }

                    if (!pageNumbers.Contains(defaultPage + 1) && 0 != pageNumbers.Count)
                    {
                        return pageNumbers[0] - 1;
                    }
                    return defaultPage;
                case PageSelection.All:
                default:
                    return defaultPage;
            }
        }
        public Guid Id                { get { return new Guid("{6B8B7CB1-AE14-4234-9773-E0A0067336A3}"); } }
        public string Name            { get { return "Advanced Barcode"; } }
        public bool Enabled
        {
            get { return this.On; }
            set { this.On = value; }
        }
        internal List<string> m_Description = new List<string>();
        public string Description
        {
            get { return 0 >= m_Description.Count ? string.Empty : m_Description[0]; }
            set { m_Description = new List<string>(); m_Description.Add(value); }
        }
        /// <summary>
        /// Builds a one-line summary such as "Field: p.2, Full Page". Outside metric regions
        /// centimetres are divided by 2.54 to give inches, and decimals becomes (int)2.54f = 2. A
        /// 5.08 cm left edge then shows as 2. In metric regions the divisor is 1 and values round
        /// to 1 decimal.
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            bool isMetric = System.Globalization.RegionInfo.CurrentRegion.IsMetric;
            float coversionRate =  isMetric ? 1 : 2.54f;
            int decimals = (int)coversionRate;
            string strResult = string.Format("{0}: ", this.IndexFieldName);

            // In Verify mode only the sheet side is reported, since pages and zones are not used
            // there.
            if (BrowseMode.Verify == browseMode)
            {
                // No check - the page and zone will be wrong.
                strResult += SideSelection.Front == this.OnSide
                             ? "Front"
                             : SideSelection.Back == this.OnSide
                                ? "Back"
                                : "Both";
            }
            else
            {
                switch (this.PageSelectionType)
                {
                    case PageSelection.List:
                        strResult += string.Format("p.{0}", this.PageList);
                        break;
                    case PageSelection.One:
                        // Non-negative indexes are shown 1-based. Negative ones are shown
                        // unchanged, so "p.-1" stands for the last page.
                        strResult += string.Format("p.{0}", this.PageIndex < 0 ? this.PageIndex : this.PageIndex + 1);
                        break;
                    case PageSelection.All:
                        strResult += "all pages";
                        break;
                }
            }
            // A SelectionType outside these four cases adds nothing to the summary.
            switch (SelectionType)
            {
                case SelectionType.Zone:
                    strResult += string.Format(", ({0}, {1}) ({2} x {3})", Math.Round(SelectionCm.Left / coversionRate, decimals), Math.Round(SelectionCm.Top / coversionRate, decimals), Math.Round(SelectionCm.Width / coversionRate, decimals), Math.Round(SelectionCm.Height / coversionRate, decimals));
                    break;
                case SelectionType.FullPage:
                    strResult += ", Full Page";
                    break;
                case SelectionType.TopHalf:
                    strResult += ", Top Half";
                    break;
                case SelectionType.BottomHalf:
                    strResult += ", Bottom Half";
                    break;
            }

            return strResult;
        }

        #region Constructors
        /// <summary>
        /// Defaults: enabled, front side, first page, an empty zone and top-left alignment. The
        /// deserializing constructor also uses these as its fallback.
        /// </summary>
        internal CRuleExtractAdvancedBarcode()
        {
            On = true;
            Condition = AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition.All;
            ConditionField = string.Empty;
            ConditionSetup = string.Empty;
            OnSide = SideSelection.Front;
            IndexFieldName = string.Empty;
            AppendToField = false;
            ClearIfBlank = true;
            PageSelectionType = PageSelection.One;
            PageIndex = 0;
            PageList = string.Empty;
            SelectionType = SelectionType.Zone;
            SelectionCm = new RectangleF();
            ImageSizeCm = new SizeF();
            Alignment = ContentAlignment.TopLeft;
            BarcodeSettings = new Barcode.BarcodeSettings();
            m_Description = new List<string>();
        }
        /// <summary>
        /// Starts as an empty array, so BarcodeTypes has a value before any page is read.
        /// </summary>
        private string[] m_BarcodeTypes = new string[0];

        /// <summary>
        /// Reads a leading version number. Version 0 has no ConditionField or ConditionSetup and
        /// stores the condition as a bool. Version 1 mirrors Serialize field for field. Any
        /// exception, including an unknown version, replaces every field with the defaults of a
        /// fresh instance, so partly read values are discarded.
        /// </summary>
        internal CRuleExtractAdvancedBarcode(Deserializer reader)
        {
            // Preset because version 0 does not store these three, and they would otherwise stay
            // null or zero.
            this.Condition = AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition.All;
            this.ConditionField = string.Empty;
            this.ConditionSetup = string.Empty;

            try
            {
                switch (reader.ReadInt32())
                {
                    case 0:
                        this.On                = reader.ReadBoolean();
                        this.OnSide            = (SideSelection)reader.ReadInt32();
                        // Version 0 bool: true becomes FirstDocument, false becomes All.
                        this.Condition         = reader.ReadBoolean() ? AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition.FirstDocument : AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition.All;
                        this.IndexFieldName    = reader.ReadString();
                        this.AppendToField     = reader.ReadBoolean();
                        this.ClearIfBlank      = reader.ReadBoolean();
                        this.PageSelectionType = (PageSelection)reader.ReadInt32();
                        this.PageIndex         = reader.ReadInt32();
                        this.PageList          = reader.ReadString();
                        this.SelectionType     = (SelectionType)reader.ReadInt32();
                        this.SelectionCm       = reader.ReadRectangleF();
                        this.ImageSizeCm       = reader.ReadSizeF();
                        this.Alignment         = (ContentAlignment)reader.ReadInt32();
                        this.BarcodeSettings   = new Barcode.BarcodeSettings(reader);
                        this.Description       = reader.ReadString();
                        break;
                    case 1:
                        this.On                = reader.ReadBoolean();
                        this.OnSide            = (SideSelection)reader.ReadInt32();
                        this.Condition         = (AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition)reader.ReadInt32();
                        this.ConditionField    = reader.ReadString();
                        this.ConditionSetup    = reader.ReadString();
                        this.IndexFieldName    = reader.ReadString();
                        this.AppendToField     = reader.ReadBoolean();
                        this.ClearIfBlank      = reader.ReadBoolean();
                        this.PageSelectionType = (PageSelection)reader.ReadInt32();
                        this.PageIndex         = reader.ReadInt32();
                        this.PageList          = reader.ReadString();
                        this.SelectionType     = (SelectionType)reader.ReadInt32();
                        this.SelectionCm       = reader.ReadRectangleF();
                        this.ImageSizeCm       = reader.ReadSizeF();
                        this.Alignment         = (ContentAlignment)reader.ReadInt32();
                        this.BarcodeSettings   = new Barcode.BarcodeSettings(reader);
                        this.Description       = reader.ReadString();
                        break;
                    default:
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // A default-built instance supplies the fallback values.
                CRuleExtractAdvancedBarcode oldData = new CRuleExtractAdvancedBarcode();

                this.On                = oldData.On;
                this.OnSide            = oldData.OnSide;
                this.Condition         = oldData.Condition;
                this.ConditionField    = oldData.ConditionField;
                this.ConditionSetup    = oldData.ConditionSetup;
                this.IndexFieldName    = oldData.IndexFieldName;
                this.AppendToField     = oldData.AppendToField;
                this.ClearIfBlank      = oldData.ClearIfBlank;
                this.PageSelectionType = oldData.PageSelectionType;
                this.PageIndex         = oldData.PageIndex;
                this.PageList          = oldData.PageList;
                this.SelectionType     = oldData.SelectionType;
                this.SelectionCm       = oldData.SelectionCm;
                this.ImageSizeCm       = oldData.ImageSizeCm;
                this.Alignment         = oldData.Alignment;
                this.BarcodeSettings   = oldData.BarcodeSettings;

                // The default description is empty, so the list normally ends up empty and
                // Description returns an empty string.
                m_Description = new List<string>();
                if (!string.IsNullOrEmpty(oldData.Description))
                {
                    m_Description.Add(oldData.Description);
                }
            }
        }
        /// <summary>
        /// Always writes version 1. The write order must match case 1 of the deserializing
        /// constructor exactly; a changed layout needs a new version number and a matching case
        /// there.
        /// </summary>
        public void Serialize(Serializer writer)
        {
            writer.Write(1); // version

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
            // BarcodeSettings writes its own block, which new Barcode.BarcodeSettings(reader)
            // reads back at the same position.
            this.BarcodeSettings.Serialize(writer);
            writer.Write(this.Description);
        }
        public override string ToString() { return this.Name; }
        #endregion

        #region Setup
        /// <summary>
        /// Refuses to run without an open document, because the zone is drawn on a page. On OK the
        /// dialog's values replace the fields and true is returned. On cancel nothing changes and
        /// false is returned. On and SetBarcodeTypes are not taken from the dialog.
        /// </summary>
        public bool Setup(DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
        {
            if (0 >= documents.Length)
            {
                XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle around the Barcode zone.", this.Name);
                return false;
            }

            // The dialog receives this rule to show the current values, and the using block
            // disposes it after the values are copied.
            using (CRuleExtractAdvancedBarcodeSetupDialog setupDialog = new CRuleExtractAdvancedBarcodeSetupDialog(setupStart, exporters, browseMode, jobName, batchName, documents, currentDocument, currentPage, indexFieldNames, this))
            {
                if (DialogResult.OK == setupDialog.ShowDialog())
                {
                    OnSide            = setupDialog.OnSide;
                    Condition         = setupDialog.Condition;
                    ConditionField    = setupDialog.ConditionField;
                    ConditionSetup    = setupDialog.ConditionSetup;
                    IndexFieldName    = setupDialog.IndexFieldName;
                    AppendToField     = setupDialog.AppendToField;
                    ClearIfBlank      = setupDialog.ClearIfBlank;
                    PageSelectionType = setupDialog.PageSelectionType;
                    PageIndex         = setupDialog.PageIndex;
                    PageList          = setupDialog.PageList;
                    SelectionType     = setupDialog.SelectionType;
                    SelectionCm       = setupDialog.SelectionCm;
                    ImageSizeCm       = setupDialog.ImageSizeCm;
                    Alignment         = setupDialog.Alignment;
                    BarcodeSettings   = setupDialog.BarcodeSettings;
                    Description       = setupDialog.Description;

                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Extract
        /// <summary>
        /// No per-run state is set up or released; Apply does all of its work per document.
        /// </summary>
        public void StartExtract()
        {
        }
        public void EndExtract()
        {
        }
        /// <summary>
        /// First builds a list of 1-based page numbers: the current page in Verify mode, otherwise
        /// the pages chosen by the page selection once the condition passes. It then reads barcodes
        /// from every valid page and merges them into the target field following AppendToField and
        /// ClearIfBlank.
        /// </summary>
        public void Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo)
        {
            int[] pageNumbers = new int[] { };

            if (BrowseMode.Verify == browseMode)
            {
                pageNumbers = new int[] {pageNumber};
                if (SideSelection.Both != this.OnSide)
                {
                    // Both Front and Back need the side test; Both accepts any page.
                    bool isPageBackSide = IsBackSide(document, pageNumber);
                    if ((SideSelection.Front == this.OnSide && isPageBackSide) ||
                        (SideSelection.Back == this.OnSide && !isPageBackSide))
                    {
                        return; // Wrong page
                    }
                }
            }
            else
            {
                // always set up condition.
                bool apply = false;
                // Each field's values are joined with newlines and passed to the evaluator so
                // ConditionSetup can refer to field contents.
                List<string> indexValues = new List<string>();
                foreach (IndexInfo index in indexInfo)
                {
                    indexValues.Add(index.AllValues("\n"));
                }
                switch (this.Condition)
                {
                    case AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition.All:
                        apply = true;
                        break;
                    case AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition.FirstDocument:
                        apply = 1 == document.Number;
                        break;
                    case AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition.EqualTo:
                        // ConditionSetup is evaluated against the batch and document context
                        // before being compared.
                        string setup = EvaluateSetFieldValue.Instance.Evaluate(this.ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), indexValues.ToArray(), OriginalFileName(document));
                        // ConvertToString throws when no ConditionField is chosen. The match is
                        // exact string equality with the newline-joined values.
                        apply = this.ConvertToString(indexInfo) == setup;
                        break;
                    default:
                        // An unknown condition value throws out of Apply without touching the
                        // field.
                        throw new Exception("Unexpected ApplyCondition.");
                }
                if (!apply)
                {
                    return; // Condition not met.
                }

                switch (this.PageSelectionType)
                {
                    case PageSelection.List:
                        try
                        {
                            // An invalid list leaves pageNumbers empty. No page is read, but the
                            // field is still updated below as if nothing was found.
                            pageNumbers = NumberList.Evaluate(this.PageList, document.PageCount).ToArray();
                        }
                        catch (Exception)
                        {
                        }
                        break;
                    case PageSelection.One:
                        // Converts to 1-based and maps non-positive values from the end. With 5
                        // pages, PageIndex 1 gives page 2 and PageIndex -1 gives 0, then 5.
                        // PageIndex -7 gives -6, then -1, which is rejected and leaves no pages.
                        int pageIndex = this.PageIndex + 1;
                        if (pageIndex <= 0)
                        {
                            pageIndex = document.PageCount + pageIndex;
                        }
                        if (pageIndex <= 0 || pageIndex > document.PageCount)
                        {
                            break; // wrong page number
                        }
                        pageNumbers = new int[] {pageIndex};
                        break;
                    case PageSelection.All:
                        // Pages 1 to PageCount in order.
                        pageNumbers = new int[document.PageCount];
                        for (int i = 0; i < pageNumbers.Length; i++)
                        {
                            pageNumbers[i] = i+1;
                        }
                        break;
                }
            }
            
            // Looked up once; the same entry receives the merged result after all pages are read.
            int index1 = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);
            {
                List<string> values = new List<string>();
                foreach (int number in pageNumbers)
                {
                    // Out-of-range numbers are skipped. This also covers the Verify path, where
                    // pageNumber is not checked earlier, and list entries outside the document.
                    if (0 < number && number <= document.PageCount)
                    {
                        IPage page = document.GetPage(number);
                        Tiff tiff = new Tiff(page.OutputFileName);
                        Rectangle rect;
                        switch (this.SelectionType)
                        {
                            case SelectionType.Zone:
                                RectangleF selectionCm = this.SelectionCm;
                                // Right-aligned zones keep their distance from the right edge. A
                                // zone at X 18 cm drawn on a 21 cm wide image moves to 20 - 21 +
                                // 18 = 17 cm on a 20 cm wide page. Centre and left alignments keep
                                // X as drawn.
                                if (ContentAlignment.TopRight == this.Alignment || ContentAlignment.MiddleRight == this.Alignment || ContentAlignment.BottomRight == this.Alignment)
                                {
                                    selectionCm.X = tiff.SizeCm.Width - this.ImageSizeCm.Width + this.SelectionCm.X;
                                }
                                // Bottom-aligned zones shift Y the same way to keep their distance
                                // from the bottom edge.
                                if (ContentAlignment.BottomLeft == this.Alignment || ContentAlignment.BottomCenter == this.Alignment || ContentAlignment.BottomRight == this.Alignment)
                                {
                                    selectionCm.Y = tiff.SizeCm.Height - this.ImageSizeCm.Height + this.SelectionCm.Y;
                                }
                                // Turns the centimetre zone into a pixel rectangle using the
                                // page's pixel size and resolution.
                                ClipCoordinates clipCoordinates = new ClipCoordinates(tiff.SizePx, tiff.Resolution, selectionCm);
                                rect = clipCoordinates.Rectangle;
                                break;
                            case SelectionType.FullPage:
                                // Leaves an 8-pixel margin on every side. A 1700 x 2200 page gives
                                // a 1684 x 2184 rectangle starting at (8, 8).
                                rect = new Rectangle(new Point(8, 8), new Size(tiff.SizePx.Width - 2*8, tiff.SizePx.Height - 2*8));
                                break;
                            case SelectionType.TopHalf:
                                // Upper half inside the margins. For a height of 2200 the
                                // rectangle is 1092 high and covers rows 8 to 1099.
                                rect = new Rectangle(new Point(8, 8), new Size(tiff.SizePx.Width - 2*8, (tiff.SizePx.Height-2*8) / 2));
                                break;
                            case SelectionType.BottomHalf:
                                // Starts at the page's middle row. For a height of 2200 it starts
                                // at 1100 and is 1092 high, ending 8 pixels above the bottom.
                                rect = new Rectangle(new Point(8, tiff.SizePx.Height - tiff.SizePx.Height/2), new Size(tiff.SizePx.Width - 2*8, (tiff.SizePx.Height-2*8) / 2));
                                break;
                            default:
                                throw new Exception("Zone type not set.");
                        }

                        // Crops to rect and applies the colour, brightness and drop-out settings;
                        // Brightness is passed inverted as 255 minus the setting.
                        tiff.Bitmap = tiff.Bitmap.Snippet(rect, this.BarcodeSettings.ProcessColorImages, 255-this.BarcodeSettings.Brightness, this.BarcodeSettings.DropOut);
                        if (this.BarcodeSettings.ProcessColorImages)
                        {
                            // Bar thickening is applied only when colour processing is on.
                            tiff.Bitmap = tiff.Bitmap.Thicken(this.BarcodeSettings.HorizontalThickness, this.BarcodeSettings.VerticalThickness);
                        }

                        // Softek barcode reads files, so the snippet is saved as a
                        // temporary TIFF file and read from there.
                        string fileName = TempDirectory.NewFileName(".tif");
                        tiff.Save(fileName);
                        // The bitmap is released once the file is written; only the saved file is
                        // read below.
                        tiff.DisposeBitmap();
                        // Values from every page are appended in page order. With SetBarcodeTypes,
                        // m_BarcodeTypes is overwritten for each page, so the last page read
                        // decides its contents.
                        values.AddRange(this.SetBarcodeTypes ? Barcode.Softek.Barcodes(fileName, this.BarcodeSettings, out m_BarcodeTypes) : Barcode.Softek.Barcodes(fileName, this.BarcodeSettings));
                    }
                }

                // clear is true when the existing values are kept. No barcodes and ClearIfBlank
                // gives an empty field; no barcodes without ClearIfBlank keeps the field
                // unchanged; barcodes with AppendToField gives old values then new; otherwise the
                // new values replace the old.
                bool clear;
                if (0 >= values.Count)
                {
                    clear = !this.ClearIfBlank;
                }
                else
                {
                    clear = this.AppendToField;
                }
                List<string> result = new List<string>();
                if (clear)
                {
                    result.AddRange(indexInfo[index1].Values);
                }
                result.AddRange(values);
                indexInfo[index1].Values = result.ToArray();
            }
        }

        #region OriginalFileName
        /// <summary>
        /// Returns the first page's "InputFileName" property. It returns an empty string when the
        /// document has no pages, the page does not expose properties, or the property is missing
        /// or null.
        /// </summary>
        private static string OriginalFileName(ICbDocument document)
        {
            string originalFileName = string.Empty;
            if (0 < document.PageCount)
            {
                IPageEx eclipsePage = document.GetPage(1) as IPageEx;
                if ((null != eclipsePage) && ((!eclipsePage.Properties.TryGetValue("InputFileName", out originalFileName)) || (null == originalFileName)))
                {
                    originalFileName = string.Empty;
                }
            }
            return originalFileName;
        }
        #endregion
        #endregion

        #region BrowseMode to Verify
        /// <summary>
        /// A page counts as a back side when the page before it has the same SheetNumber. Page 1 is
        /// always a front. With pages 1 and 2 on sheet 1, page 2 is a back.
        /// </summary>
        private static bool IsBackSide(ICbDocument document, int pageNumber)
        {
            bool similarToPrevious = 1 < pageNumber && document.GetPage(pageNumber-1).SheetNumber == document.GetPage(pageNumber).SheetNumber;
            return similarToPrevious;
        }
        #endregion

        #region browse-to-ver
        /// <summary>
        /// Joins the condition field's values with newlines, the same format used for indexValues,
        /// so the EqualTo comparison sees the field as the evaluator does.
        /// </summary>
        private string ConvertToString(IndexInfo[] indexInfo)
        {
            if (String.IsNullOrEmpty(this.ConditionField)) { throw new Exception("Condition Setup: No Index field selected."); }
            int index = ExtractUtilities.GetIndex(indexInfo, this.ConditionField);
            return indexInfo[index].AllValues("\n");
        }
        #endregion
    }
}
