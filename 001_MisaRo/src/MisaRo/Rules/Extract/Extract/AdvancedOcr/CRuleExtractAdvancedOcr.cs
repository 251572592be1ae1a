/*
 * Defines an extraction rule that runs OCR on a zone of a document's page images and writes the
 * recognized lines into one index field. The settings come from three places: the setup dialog,
 * the versioned binary reader constructor, or the defaults in the parameterless constructor.
 * Serialize writes them back in the version 4 layout. At extract time, Apply decides whether the
 * rule runs and which pages it covers, then processes each page in turn: it crops the zone, cleans
 * and thickens the image, and saves it to a temporary TIFF for OCR. The recognized lines are then
 * merged with the field's existing values according to AppendToField and ClearIfBlank.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using MisaRoLib;
using MisaRo.Ocr;
using GALRANIA.Common;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Extract.Extract.AdvancedOcr
{
    class CRuleExtractAdvancedOcr : IExtractRuleExtract
    {
        #region Version 3.2.40
        /// <summary>
        /// Backs the Enabled property; the setup dialog path does not change it.
        /// </summary>
        internal bool On;

        /// <summary>
        /// Consulted by Apply only outside Document browse mode: All always runs, FirstDocument
        /// runs when the document number is 1, and EqualTo compares ConditionField with the
        /// evaluated ConditionSetup.
        /// </summary>
        internal enum ApplyCondition { All, FirstDocument, EqualTo }
        internal ApplyCondition Condition;
        internal string ConditionField;
        internal string ConditionSetup;

        /// <summary>
        /// Used only in Document browse mode, where IsBackSide decides whether the current page is
        /// a front or a back.
        /// </summary>
        internal enum SideSelection { Front, Back, Both }
        internal SideSelection OnSide;

        /// <summary>
        /// Target index field, looked up by name in Apply and shown at the start of the Settings
        /// summary.
        /// </summary>
        internal string IndexFieldName;
        internal bool AppendToField;
        internal bool ClearIfBlank;

        /// <summary>
        /// PageIndex is zero-based, and Apply treats a negative value as counting back from the
        /// last page; PageList is parsed by NumberList.Evaluate into one-based page numbers.
        /// </summary>
        internal enum PageSelection { One, All, List }
        internal PageSelection PageSelectionType;
        internal int PageIndex;
        internal string PageList;

        internal SelectionType m_SelectionType;
        /// <summary>
        /// Zone in centimetres, measured on a reference page whose size is held in m_ImageSizeCm;
        /// Apply uses that reference size to shift the zone for right or bottom alignment.
        /// </summary>
        internal RectangleF m_SelectionCm;
        internal SizeF m_ImageSizeCm;
        internal ContentAlignment m_Alignment;

        internal TocrSettings OcrSettings;

        /// <summary>
        /// When true, Apply calls the OCR overload that also reports confidence and character-size
        /// figures into the three fields below.
        /// </summary>
        public bool SetCharacterSize;

        /// <summary>
        /// These three fields are reset to zero at the start of each Apply call. They are written
        /// only by the OCR overload used when SetCharacterSize is set; with several pages, the
        /// figures from the last page processed remain.
        /// </summary>
        private int m_MinimumConfidence;
        private int m_MinimumCharacterSize;
        private int m_MaximumCharacterSize;

        public SelectionType SelectionType
        {
            get
            {
                return this.m_SelectionType;
            }
            set
            {
                this.m_SelectionType = value;
            }
        }

        public RectangleF SelectionCm
        {
            get
            {
                return this.m_SelectionCm;
            }
            set
            {
                this.m_SelectionCm = value;
            }
        }

        public SizeF ImageSizeCm
        {
            get
            {
                return this.m_ImageSizeCm;
            }
            set
            {
                this.m_ImageSizeCm = value;
            }
        }

        public ContentAlignment Alignment
        {
            get
            {
                return this.m_Alignment;
            }
            set
            {
                this.m_Alignment = value;
            }
        }

        internal int MinimumConfidence
        {
            get
            {
                return this.m_MinimumConfidence;
            }
        }

        internal int MinimumCharacterSize
        {
            get
            {
                return this.m_MinimumCharacterSize;
            }
        }

        internal int MaximumCharacterSize
        {
            get
            {
                return this.m_MaximumCharacterSize;
            }
        }

        /// <summary>
        /// Chooses the zero-based page to display. In Document mode, or with All, defaultPage is
        /// returned unchanged; One returns PageIndex as stored. With List, defaultPage is kept if
        /// its one-based number is in the list, otherwise the first listed page is used. For
        /// example, with list "3,5" and defaultPage 0, page 1 is not listed, so the result is 2.
        /// </summary>
        public int ShowPage(BrowseMode browseMode, int defaultPage, ICbDocument document)
        {
            int result = defaultPage;

            if (BrowseMode.Document != browseMode)
            {
                switch (this.PageSelectionType)
                {
                    case PageSelection.One:
                        result = this.PageIndex;
                        break;
                    case PageSelection.List:
                        List<int> L = new List<int>();
                        // A list that fails to parse leaves L empty, so the Count test below keeps
                        // defaultPage.
                        try
                        {
                            L = GALRANIA.Common.NumberList.Evaluate(this.PageList, document.PageCount);
                        }
                        catch (GALRANIA.Common.InvalidListException)
                        {
                        }
                        if (!L.Contains(defaultPage + 1) && 0 != L.Count)
                        {
                            result = L[0] - 1;
                        }
                        break;
                }
            }
            return result;
        }
        #endregion

        public Guid Id
        {
            get
            {
                return new Guid("A9D37BC2-8A40-460e-AF48-26BF1BED0498");
            }
        }

        public string Name
        {
            get
            {
                return "Advanced OCR";
            }
        }

        public bool Enabled
        {
            get
            {
                return On;
            }
            set
            {
                On = value;
            }
        }

        public string Description
        {
            get
            {
                if (0 >= m_Description.Count)
                {
                    return String.Empty;
                }
                return m_Description[0];
            }
            set
            {
                m_Description = new List<string>();
                m_Description.Add(value);
            }
        }

        /// <summary>
        /// Builds a one-line summary for the rule list: field name, then side or pages, then the
        /// zone. Zone figures are divided by unitFactor, which is 1 for metric regions and 2.54
        /// otherwise, and rounded to 1 or 2 decimals respectively. For example, a left edge of 5.08
        /// cm shows as 2 on a non-metric system and as 5.1 on a metric one.
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            float unitFactor = RegionInfo.CurrentRegion.IsMetric ? 1f : 2.54f;
            int decimals = (int)unitFactor;
            string result = String.Format("{0}: ", IndexFieldName);

            if (BrowseMode.Document == browseMode)
            {
                result += (SideSelection.Front == OnSide) ? "Front" : (SideSelection.Back == OnSide) ? "Back" : "Both";
            }
            else
            {
                switch (this.PageSelectionType)
                {
                    case PageSelection.List:
                        result += String.Format("p.{0}", PageList);
                        break;
                    case PageSelection.One:
                        // A non-negative PageIndex is shown one-based (0 gives "p.1"), while a
                        // negative one is shown raw (-1 gives "p.-1").
                        result += String.Format("p.{0}", (PageIndex < 0) ? PageIndex : PageIndex + 1);
                        break;
                    case PageSelection.All:
                        result += "All pages";
                        break;
                }
            }

            switch (this.SelectionType)
            {
                case SelectionType.Style:
                    result += String.Format(", ({0}, {1}) ({2} x {3})",
                                            Math.Round((double)(SelectionCm.Left / unitFactor), decimals),
                                            Math.Round((double)(SelectionCm.Top / unitFactor), decimals),
                                            Math.Round((double)(SelectionCm.Width / unitFactor), decimals),
                                            Math.Round((double)(SelectionCm.Height / unitFactor), decimals));
                    break;
                case SelectionType.FullPage:
                    result += ", Full Page";
                    break;
                case SelectionType.TopHalf:
                    result += ", Top Half";
                    break;
                case SelectionType.BottomHalf:
                    result += ", Bottom Half";
                    break;
            }
            return result;
        }

        internal List<string> m_Description = new List<string>();

        /// <summary>
        /// Defaults: enabled, applies to all documents, front side, first page, empty zone,
        /// top-left alignment, and clears the field when nothing is recognized.
        /// </summary>
        internal CRuleExtractAdvancedOcr()
        {
            On = true;
            Condition = ApplyCondition.All;
            ConditionField = String.Empty;
            ConditionSetup = String.Empty;

            OnSide = SideSelection.Front;

            IndexFieldName = String.Empty;
            AppendToField = false;
            ClearIfBlank = true;

            PageSelectionType = PageSelection.One;
            PageIndex = 0;
            PageList = String.Empty;

            SelectionType = SelectionType.Style;
            SelectionCm = new RectangleF();
            ImageSizeCm = new SizeF();
            Alignment = ContentAlignment.TopLeft;

            OcrSettings = new TocrSettings();

            m_Description = new List<string>();
        }

        /// <summary>
        /// Reads settings written in layouts 0 to 4, identified by the leading version number.
        /// Layout 0 has no side (front is assumed) and stores alignment as 0 for top-left and
        /// anything else for bottom-left. Layout 1 adds the side, and layout 2 stores the full
        /// alignment value. Layout 3 adds a flag mapped to FirstDocument or All, and layout 4
        /// stores the condition, its field and its setup before the side. Condition fields default
        /// first, because layouts 0 to 3 never set the field and setup strings.
        /// </summary>
        internal CRuleExtractAdvancedOcr(Deserializer reader)
        {
            Condition = ApplyCondition.All;
            ConditionField = String.Empty;
            ConditionSetup = String.Empty;

            try
            {
                int version = reader.ReadInt32();
                switch (version)
                {
                    case 0:
                        On = reader.ReadBoolean();
                        OnSide = SideSelection.Front;
                        IndexFieldName = reader.ReadString();
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        PageSelectionType = (PageSelection)reader.ReadInt32();
                        PageIndex = reader.ReadInt32();
                        PageList = reader.ReadString();
                        SelectionType = (SelectionType)reader.ReadInt32();
                        SelectionCm = reader.ReadRectangleF();
                        ImageSizeCm = reader.ReadSizeF();
                        Alignment = (reader.ReadInt32() == 0) ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
                        OcrSettings = new TocrSettings(reader);
                        Description = reader.ReadString();
                        break;
                    case 1:
                        On = reader.ReadBoolean();
                        OnSide = (SideSelection)reader.ReadInt32();
                        IndexFieldName = reader.ReadString();
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        PageSelectionType = (PageSelection)reader.ReadInt32();
                        PageIndex = reader.ReadInt32();
                        PageList = reader.ReadString();
                        SelectionType = (SelectionType)reader.ReadInt32();
                        SelectionCm = reader.ReadRectangleF();
                        ImageSizeCm = reader.ReadSizeF();
                        Alignment = (reader.ReadInt32() == 0) ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
                        OcrSettings = new TocrSettings(reader);
                        Description = reader.ReadString();
                        break;
                    case 2:
                        On = reader.ReadBoolean();
                        OnSide = (SideSelection)reader.ReadInt32();
                        IndexFieldName = reader.ReadString();
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        PageSelectionType = (PageSelection)reader.ReadInt32();
                        PageIndex = reader.ReadInt32();
                        PageList = reader.ReadString();
                        SelectionType = (SelectionType)reader.ReadInt32();
                        SelectionCm = reader.ReadRectangleF();
                        ImageSizeCm = reader.ReadSizeF();
                        Alignment = (ContentAlignment)reader.ReadInt32();
                        OcrSettings = new TocrSettings(reader);
                        Description = reader.ReadString();
                        break;
                    case 3:
                        On = reader.ReadBoolean();
                        OnSide = (SideSelection)reader.ReadInt32();
                        Condition = reader.ReadBoolean() ? ApplyCondition.FirstDocument : ApplyCondition.All;      // Chg3.2.37
                        IndexFieldName = reader.ReadString();
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        PageSelectionType = (PageSelection)reader.ReadInt32();
                        PageIndex = reader.ReadInt32();
                        PageList = reader.ReadString();
                        SelectionType = (SelectionType)reader.ReadInt32();
                        SelectionCm = reader.ReadRectangleF();
                        ImageSizeCm = reader.ReadSizeF();
                        Alignment = (ContentAlignment)reader.ReadInt32();
                        OcrSettings = new TocrSettings(reader);
                        Description = reader.ReadString();
                        break;
                    case 4:
                        On = reader.ReadBoolean();
                        Condition = (ApplyCondition)reader.ReadInt32();
                        ConditionField = reader.ReadString();
                        ConditionSetup = reader.ReadString();
                        OnSide = (SideSelection)reader.ReadInt32();
                        IndexFieldName = reader.ReadString();
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        PageSelectionType = (PageSelection)reader.ReadInt32();
                        PageIndex = reader.ReadInt32();
                        PageList = reader.ReadString();
                        SelectionType = (SelectionType)reader.ReadInt32();
                        SelectionCm = reader.ReadRectangleF();
                        ImageSizeCm = reader.ReadSizeF();
                        Alignment = (ContentAlignment)reader.ReadInt32();
                        OcrSettings = new TocrSettings(reader);
                        Description = reader.ReadString();
                        break;
                    default:
                        // An unknown version goes to the same catch block as a read failure, so
                        // the rule falls back to defaults.
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                CRuleExtractAdvancedOcr blank = new CRuleExtractAdvancedOcr();
                On = blank.On;
                Condition = blank.Condition;
                ConditionField = blank.ConditionField;
                ConditionSetup = blank.ConditionSetup;
                OnSide = blank.OnSide;
                IndexFieldName = blank.IndexFieldName;
                AppendToField = blank.AppendToField;
                ClearIfBlank = blank.ClearIfBlank;
                PageSelectionType = blank.PageSelectionType;
                PageIndex = blank.PageIndex;
                PageList = blank.PageList;
                SelectionType = blank.SelectionType;
                SelectionCm = blank.SelectionCm;
                ImageSizeCm = blank.ImageSizeCm;
                Alignment = blank.Alignment;
                OcrSettings = blank.OcrSettings;

                // The default description is empty, so the list stays empty and the Description
                // getter returns an empty string.
                m_Description = new List<string>();
                if (!String.IsNullOrEmpty(blank.Description))
                {
                    m_Description.Add(blank.Description);
                }
            }
        }

        /// <summary>
        /// Always writes layout 4, field for field in the order the constructor's case 4 reads it.
        /// Adding or reordering a field needs a new version number and a matching case there.
        /// </summary>
        public void Serialize(Serializer writer)
        {
            writer.Write(4);
            writer.Write(On);
            writer.Write((int)Condition);
            writer.Write(ConditionField);
            writer.Write(ConditionSetup);
            writer.Write((int)OnSide);
            writer.Write(IndexFieldName);
            writer.Write(AppendToField);
            writer.Write(ClearIfBlank);
            writer.Write((int)PageSelectionType);
            writer.Write(PageIndex);
            writer.Write(PageList);
            writer.Write((int)SelectionType);
            writer.Write(SelectionCm);
            writer.Write(ImageSizeCm);
            writer.Write((int)Alignment);
            OcrSettings.Serialize(writer);
            writer.Write(Description);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Needs at least one open document so the dialog can show a page for drawing the zone;
        /// with none, it shows a message and returns false. Only when the dialog returns OK are its
        /// values copied onto this rule, and only then does the method return true; Enabled is left
        /// as it was.
        /// </summary>
        public bool Setup(DateTime setupStart, IList<Kofax.Eclipse.Base.IExporter> exporters, GALRANIA.Common.ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
        {
            if (0 >= documents.Length)
            {
                XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle around the OCR zone.", Name);
            }
            else
            {
                using (CRuleExtractAdvancedOcrSetupDialog dialog = new CRuleExtractAdvancedOcrSetupDialog(setupStart, exporters, browseMode, jobName, batchName, documents, currentDocument, currentPage, indexFieldNames, this))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        this.Condition = dialog.Condition;
                        this.ConditionField = dialog.ConditionField;
                        this.ConditionSetup = dialog.ConditionSetup;

                        this.OnSide = dialog.OnSide;

                        this.IndexFieldName = dialog.IndexFieldName;
                        this.AppendToField = dialog.AppendToField;
                        this.ClearIfBlank = dialog.ClearIfBlank;

                        this.PageSelectionType = dialog.PageSelectionType;
                        this.PageIndex = dialog.PageIndex;
                        this.PageList = dialog.PageList;

                        this.SelectionType = dialog.SelectionType;
                        this.SelectionCm = dialog.SelectionCm;
                        this.ImageSizeCm = dialog.ImageSizeCm;
                        this.Alignment = dialog.Alignment;

                        this.OcrSettings = dialog.OcrSettings;
                        this.Description = dialog.Description;

                        return true;
                    }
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

        /// <summary>
        /// Runs the rule for one document, or one page in Document browse mode, and replaces or
        /// extends the values of the IndexFieldName entry in indexInfo. It returns early, without
        /// touching the field, when the side or condition does not match.
        /// </summary>
        public void Apply(Boolean exporting, IList<Kofax.Eclipse.Base.IExporter> exporters, GALRANIA.Common.ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, String jobName, String batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo)
        {
            // Stays empty if the page selection yields nothing; the loop then runs no OCR, and the
            // merge below depends only on ClearIfBlank.
            int[] pageNumbers = new int[] { };

            if (BrowseMode.Document == browseMode)
            {
                pageNumbers = new int[] { pageNumber };

                // With Front or Back, a page that IsBackSide classes on the wrong side is skipped.
                // With Both, the check is not made, so every page is processed.
                if (SideSelection.Both != this.OnSide)
                {
                    bool isBackSide = IsBackSide(document, pageNumber);
                    if ((this.OnSide.Equals(SideSelection.Front) && isBackSide.Equals(true)) || (this.OnSide.Equals(SideSelection.Back) && !isBackSide))
                    {
                        return;
                    }
                }
            }
            else
            {
                bool apply = false;

                // Chg3.2.37 Start
                List<string> indexValues = new List<string>();
                // Each field's values are joined with newlines, one string per field, in indexInfo
                // order, for the expression evaluator below.
                foreach (IndexInfo indexValue in indexInfo) 
                {
                    indexValues.Add(indexValue.AllValues("\n"));
                }

                switch (this.Condition)
                {
                    case ApplyCondition.All:
                        apply = true;
                        break;
                    case ApplyCondition.FirstDocument:
                        apply = (1 == document.Number);
                        break;
                    case ApplyCondition.EqualTo:
                        string value = EvaluateSetFieldValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), indexValues.ToArray(), CRuleExtractAdvancedOcr.OriginalFileName(document), null);     // For Index values will use the first page only.
                        // ConvertToString throws when no condition field is set, and that
                        // exception is not caught here, so it propagates out of Apply.
                        apply = (this.ConvertToString(indexInfo) == value);
                        break;
                }

                if (!apply)
                {
                    return;
                }

                // Chg3.2.37 End
                switch (this.PageSelectionType)
                {
                    case PageSelection.List:
                        // A parse failure is swallowed and leaves pageNumbers empty. Listed
                        // numbers outside 1 to PageCount are dropped later by the range check in
                        // the page loop.
                        try
                        {
                            pageNumbers = GALRANIA.Common.NumberList.Evaluate(this.PageList, document.PageCount).ToArray();
                        }
                        catch (Exception)
                        {
                        }

                        break;
                    case PageSelection.One:
                        {
                            // PageIndex is zero-based, so one is added. A result of zero or less
                            // counts back from the end: with 10 pages, PageIndex -1 gives 0 and
                            // then page 10, and -2 gives page 9. Anything still out of range
                            // selects no page.
                            int selectedPage = this.PageIndex + 1;

                            if (selectedPage <= 0)
                            {
                                selectedPage = document.PageCount + selectedPage;
                            }

                            if ((selectedPage > 0) && (selectedPage <= document.PageCount))
                            {
                                pageNumbers = new int[] { selectedPage };
                            }
                        }

                        break;
                    case PageSelection.All:
                        pageNumbers = new int[document.PageCount];
                        for (int count = 0; count < pageNumbers.Length; count++)
                        {
                            pageNumbers[count] = count + 1;
                        }

                        break;
                }
            }

            // Set initial values here;
            m_MinimumConfidence = 0;
            m_MinimumCharacterSize = 0;
            m_MaximumCharacterSize = 0;

            int indexInfoIndex = indexInfo.GetIndex(this.IndexFieldName);
            {
                List<string> result = new List<string>();
                // Each selected page's output image is opened, cropped to the zone, and
                // preprocessed. It is then saved to a new temporary TIFF, and the OCR lines are
                // appended to result in page order.
                foreach (int page in pageNumbers)
                {
                    if ((page > 0) && (page <= document.PageCount))
                    {
                        Kofax.Eclipse.Base.IPage eclipsePage = document.GetPage(page);
                        GALRANIA.Common.Tiff tiffImage = new GALRANIA.Common.Tiff(eclipsePage.OutputFileName);

                        Rectangle region;
                        switch (this.SelectionType)
                        {
                            case SelectionType.Style:
                                RectangleF selectionCm = this.SelectionCm;
                                // For right alignments, X is moved by the width difference between
                                // the actual page and the reference page. For example, a 21 cm
                                // reference, a 21.5 cm page and a stored X of 15 give an X of
                                // 15.5. Centre and middle alignments keep the stored offsets.
                                if (ContentAlignment.TopRight == this.Alignment || ContentAlignment.MiddleRight == this.Alignment || ContentAlignment.BottomRight == this.Alignment)
                                {
                                    selectionCm.X = tiffImage.SizeCm.Width - this.ImageSizeCm.Width + this.SelectionCm.X;
                                }
                                // The same shift applies vertically for bottom alignments, so the
                                // zone keeps its distance from the bottom edge.
                                if (ContentAlignment.BottomLeft == this.Alignment || ContentAlignment.BottomCenter == this.Alignment || ContentAlignment.BottomRight == this.Alignment)
                                {
                                    selectionCm.Y = tiffImage.SizeCm.Height - this.ImageSizeCm.Height + this.SelectionCm.Y;
                                }

                                // Turns the centimetre zone into a pixel rectangle, using the
                                // image's pixel size and resolution.
                                region = new ClipCoordinates(tiffImage.SizePx, tiffImage.Resolution, selectionCm).Rectangle;
                                break;
                            case SelectionType.FullPage:
                                // Uses the whole page less an 8-pixel margin on each side. For a
                                // 2480 × 3508 image, this gives an origin of (8, 8) and a size of
                                // 2464 × 3492.
                                region = new Rectangle(new Point(0 + 8, 0 + 8), new Size(tiffImage.SizePx.Width - (2 * 8), tiffImage.SizePx.Height - (2 * 8)));
                                break;
                            case SelectionType.TopHalf:
                                // Uses the upper half of the margin-reduced page. For 3508 pixels
                                // of height, this is (3508 − 16) / 2 = 1746 rows starting at row
                                // 8.
                                region = new Rectangle(new Point(0 + 8, 0 + 8), new Size(tiffImage.SizePx.Width - (2 * 8), ((tiffImage.SizePx.Height - (2 * 8)) / 2)));
                                break;
                            case SelectionType.BottomHalf:
                                // Starts at H − H / 2 and takes the same height as the top half.
                                // For H = 3508, this starts at row 1754 and ends at 3500, leaving
                                // the 8-pixel bottom margin.
                                region = new Rectangle(new Point(0 + 8, tiffImage.SizePx.Height - (tiffImage.SizePx.Height / 2)), new Size(tiffImage.SizePx.Width - (2 * 8), ((tiffImage.SizePx.Height - (2 * 8)) / 2)));
                                break;
                            default:
                                throw new Exception("Zone type not set.");
                        }

                        // The brightness setting is passed inverted, as 255 minus the value,
                        // together with the drop-out setting; the cropped bitmap then replaces the
                        // page bitmap before thickening.
                        tiffImage.Bitmap = GALRANIA.Common.BitmapExt.Snippet(tiffImage.Bitmap, region, true, 255 - this.OcrSettings.Brightness, this.OcrSettings.DropOut);
                        tiffImage.Bitmap = tiffImage.Bitmap.Thicken(this.OcrSettings.HorizontalThickness, this.OcrSettings.VerticalThickness, null);

                        string tempFile = GALRANIA.Common.TempDirectory.NewFileName(".tif");
                        // The bitmap is released after saving, because OCR reads the saved file
                        // rather than the in-memory image.
                        tiffImage.Save(tempFile);
                        tiffImage.DisposeBitmap();

                        result.AddRange(this.SetCharacterSize ?
                                        Tocr.OcrFile(tempFile, tiffImage.Resolution, this.OcrSettings, out m_MinimumConfidence, out m_MinimumCharacterSize, out m_MaximumCharacterSize) :
                                        Tocr.OcrFile(tempFile, tiffImage.Resolution, this.OcrSettings));
                    }
                }

                // The merge depends on whether any text was recognized. If result has lines,
                // AppendToField decides whether existing values are kept ahead of them. If result
                // is empty, the existing values are kept unless ClearIfBlank is set, in which case
                // the field becomes an empty array. For example, empty OCR with ClearIfBlank false
                // leaves the field unchanged.
                MisaRoLib.IndexInfo indexInfoItem = indexInfo[indexInfoIndex];
                bool append = (0 < result.Count) ? this.AppendToField : !this.ClearIfBlank;
                List<string> newValues = new List<string>();
                if (append)
                {
                    newValues.AddRange(indexInfoItem.Values);
                }
                newValues.AddRange(result);
                indexInfoItem.Values = newValues.ToArray();
            }
        }

        #region Version 3.2.37 Support Methods

        /// <summary>
        /// Returns the first page's "InputFileName" property for the condition expression. It
        /// returns an empty string when the document has no pages, when page 1 does not expose
        /// extended properties, or when the property is missing or null.
        /// </summary>
        private static string OriginalFileName(ICbDocument document)    // Chg3.2.37
        {
            string originalFileName = string.Empty;
            if (0 < document.PageCount)
            {
                Kofax.Eclipse.Base.IPageEx page0Ex = document.GetPage(1) as Kofax.Eclipse.Base.IPageEx;
                if (null != page0Ex)
                {
                    if (!page0Ex.Properties.TryGetValue("InputFileName", out originalFileName) || null == originalFileName)
                    {
                        originalFileName = string.Empty;
                    }
                }
            }
            return originalFileName;
        }

        /// <summary>
        /// Treats a page as a back side when it shares a sheet number with the page before it. For
        /// example, with pages 1 and 2 on sheet 1, page 2 is a back. Page 1 is always a front.
        /// </summary>
        private static bool IsBackSide(ICbDocument document, int pageNumber)    // Chg 3.2.38
        {
            return (pageNumber > 1) && (document.GetPage(pageNumber - 1).SheetNumber == document.GetPage(pageNumber).SheetNumber);
        }

        /// <summary>
        /// Returns all values of ConditionField joined with newlines, which is the form Apply
        /// compares against the evaluated ConditionSetup text.
        /// </summary>
        private string ConvertToString(IndexInfo[] indexInfo)
        {
            if (string.IsNullOrEmpty(this.ConditionField))
            {
                throw new Exception("Condition Setup: No Index field selected.");
            }

            int index = indexInfo.GetIndex(this.ConditionField);

            return indexInfo[index].AllValues("\n");
        }

        #endregion Version 3.2.37
    }
}
