/*
 * Edits one advanced OCR extraction rule in a WinForms dialog built on DevExpress controls, with a
 * live preview. The constructor copies the rule's settings into the controls and into private
 * fields. Load then opens the starting document and page in the imgPage viewer, where the user
 * draws or picks a zone. Navigation, the page-selection settings and the zone feed SetPage and
 * SetImage. Test builds a temporary rule from the current settings, runs it on the viewed page and
 * shows the result. Auto test uses a restartable timer so that a burst of edits leads to one run.
 * After OK the caller reads the rule back through the internal properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA;
using GALRANIA.Common;
using MisaRo.Controls;
using MisaRo.Dialog;
using MisaRo.Ocr;
using MisaRoLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;
using Timer = System.Windows.Forms.Timer;

namespace MisaRo.Rules.Extract.Extract.AdvancedOcr
{
    internal class CRuleExtractAdvancedOcrSetupDialog : XtraForm
    {
        /// <summary>
        /// Passed through unchanged to the temporary rule's Apply call in Test.
        /// </summary>
        private readonly IList<IExporter> m_Exporters;
        private readonly BrowseMode m_BrowseMode;
        private readonly string m_JobName;
        private readonly string m_BatchName;
        private readonly DateTime m_SetupStart;
        private readonly List<string> m_IndexFieldNames;
        /// <summary>
        /// Documents the user can browse; positions into this array are zero-based, while page
        /// numbers passed to GetPage are one-based.
        /// </summary>
        private readonly ICbDocument[] m_Document;
        /// <summary>
        /// Document and page shown first when the form loads; they are stored here because
        /// navigation cannot run until Load.
        /// </summary>
        private readonly int m_StartDocument;
        private readonly int m_StartPage;
        /// <summary>
        /// Zero-based index of the shown document, or -1 until SetDocument accepts one; SetPage and
        /// SetRulePage do nothing while it is negative.
        /// </summary>
        private int m_DocumentIndex;
        /// <summary>
        /// Zero-based index of the shown page, or -1 when the document has no pages; Test runs the
        /// rule on this page, not on the configured page.
        /// </summary>
        private int m_PageIndex;
        /// <summary>
        /// Last zone rectangle in centimetres, taken from the viewer while it is enabled, and
        /// returned to the caller through SelectionCm.
        /// </summary>
        private RectangleF m_SelectionCm;
        /// <summary>
        /// Page size in centimetres of the last shown image; together with the alignment it offsets
        /// the zone when another page is loaded.
        /// </summary>
        private SizeF m_ImageSizeCm;
        /// <summary>
        /// Output file of the shown page, or empty when no page is loaded; ValidSnippet refuses to
        /// test while it is empty.
        /// </summary>
        private string m_TifFileName = string.Empty;
        /// <summary>
        /// These four hold the image-processing values last applied to the viewer; -1 means stale
        /// and forces Test to reload and reprocess the image.
        /// </summary>
        private int m_BwBrightness = -1;
        private int m_BwDropOut = -1;
        private int m_HThickening = -1;
        private int m_VThickening = -1;
        /// <summary>
        /// Condition details come from and return to the rule; only ConditionSetupDialog edits
        /// them.
        /// </summary>
        private string m_ConditionField;
        private string m_ConditionSetup;
        /// <summary>
        /// Settings below have no control of their own; they move between the rule, the child
        /// dialogs and OcrSettings.
        /// </summary>
        private short[] AvoidCharSet;
        private bool Rotate;
        private TocrSettings.Orientation OrientationType;
        private TocrSettings.Speed SpeedType;
        private bool InvertPage;
        /// <summary>
        /// The readonly settings can be set only in the constructor, so they pass from the rule
        /// into OcrSettings unchanged; the processing-options dialog does not edit them.
        /// </summary>
        private readonly bool Deskew;
        private readonly bool RemoveNoise;
        private readonly bool RemoveLines;
        private readonly bool RemoveShading;
        private bool InvertZones;
        private bool SectionPage;
        private bool MergeBreakChars;
        private bool RejectRubbish;
        private readonly bool RejectPoor;
        private bool OcrB;
        private bool RemoveSpacesBefore;
        private bool RemoveSpacesBetween;
        private bool RemoveSpacesAfter;
        private bool DetectLongSpaces;
        private float LongSpaceLength;
        private string LongSpaceSymbol;

        private IContainer components;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private PopupMenu popupMenuSelection;
        private BarButtonItem btnMnuSelectionLasso;
        private BarButtonItem btnMnuSelectionFullPage;
        private BarButtonItem btnMnuSelectionTopHalf;
        private BarButtonItem btnMnuSelectionBottomHalf;
        private BarManager barManagerForPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Single-shot delay timer for auto test; see AutoTest and timerTest_Tick.
        /// </summary>
        private Timer timerTest;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private GroupControl grpZone;
        private DropDownButton btnZoneLocation;
        private GroupControl grpPage;
        private LabelControl lblPageNumber;
        private LabelControl txtPageCount;
        private LabelControl txtPageNumber;
        private SimpleButton btnLastPage;
        private SimpleButton btnNextPage;
        private SimpleButton btnPreviousPage;
        private SimpleButton btnFirstPage;
        private GroupControl grpDocument;
        private SimpleButton btnGoToDocument;
        private LabelControl lblDocumentNumber;
        private LabelControl txtDocumentCount;
        private SimpleButton btnLastDocument;
        private LabelControl txtDocumentNumber;
        private SimpleButton btnNextDocument;
        private SimpleButton btnPreviousDocument;
        private SimpleButton btnFirstDocument;
        private PictureEdit tipDescription;
        private SplitContainerControl splitOCRSettings;
        private SplitContainerControl splitOCRResult;
        private ListBoxControl lblBorder;
        private GroupControl grpOCRResult;
        private MemoEdit txtOCRResult;
        private CheckEdit chkAutoTest;
        private SimpleButton btnTest;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private GroupControl grpIndexField;
        private ComboBoxEdit lstIndexField;
        private GroupControl grpColorImageProcessing;
        private ComboBoxEdit lstDropOut;
        private GroupControl grpOCR;
        private LabelControl lblPage;
        private PanelControl panelZoneAlignment;
        private PictureEdit tipZoneAlignment;
        private RadioGroup radZoneAlignment;
        private LabelControl lblZoneAlignment;
        private PanelControl panelPage;
        private PictureEdit tipPages;
        private SpinEdit txtBrightness;
        private LabelControl lblBrightness;
        private LabelControl lblDropOut;
        private TextEdit txtPages;
        private RadioGroup radPages;
        private PanelControl panelFontSize;
        private LabelControl lblFontSize3;
        private LabelControl lblFontSize2;
        private RadioGroup radFontSize;
        private LabelControl lblFontSize;
        private SimpleButton btnCharSet;
        private CheckEdit chkClear;
        private CheckEdit chkAppend;
        private PictureEdit tipClear;
        private PictureEdit tipAppend;
        private SpinEdit txtFontSizeHigh;
        private SpinEdit txtFontSizeLow;
        private PanelControl panelLex;
        private PictureEdit tipLex;
        private LabelControl lblLex;
        private SimpleButton btnAdvancedSettings;
        private SpinEdit txtPage;
        private PanelControl panelBetween;
        private ComboBoxEdit lstLex;
        private PictureEdit pictureEdit2;
        private PictureEdit pictureEdit1;
        private SpinEdit txtConfidence;
        private LabelControl lblConfidence;
        private LabelControl lblResultConfidence;
        private LabelControl txtResultConfidence;
        private PictureEdit tipConfidence;
        private PictureEdit tipFontSize;
        private LabelControl lblResultLargest;
        private LabelControl txtResultLargest;
        private LabelControl lblResultSmallest;
        private LabelControl txtResultSmallest;
        private ComboBoxEdit lstBetweenKeep;
        private LabelControl lblBetweenKeep;
        private PictureEdit tipBetweenKeep;
        private PanelControl panelSide;
        private LabelControl lblSide;
        private RadioGroup radSides;
        /// <summary>
        /// Image viewer and zone editor; its RectangleChanged and RectangleChanging events both go
        /// to RectangleChanged.
        /// </summary>
        private DrawSelection imgPage;
        private ComboBoxEdit lstHThickening;
        private ComboBoxEdit lstVThickening;
        private LabelControl lblThickening;
        private PictureEdit lblVThickening;
        private PictureEdit lblHThickening;
        private PictureEdit yipBrightness;
        private PictureEdit tipThickening;
        private LabelControl lblCondition;
        private PictureEdit tipCondition;
        private SimpleButton btnConditionSetup;
        private ComboBoxEdit lstCondition;
        private SimpleButton btnHelp;

        /// <summary>
        /// Cast from the combo index, so the order of the lstCondition items must match the
        /// ApplyCondition values.
        /// </summary>
        internal CRuleExtractAdvancedOcr.ApplyCondition Condition { get { return (CRuleExtractAdvancedOcr.ApplyCondition)lstCondition.SelectedIndex; } }
        internal string ConditionField { get { return m_ConditionField; } private set { m_ConditionField = value; } }
        internal string ConditionSetup { get { return m_ConditionSetup; } private set { m_ConditionSetup = value; } }

        internal CRuleExtractAdvancedOcr.SideSelection OnSide { get { return (CRuleExtractAdvancedOcr.SideSelection)radSides.SelectedIndex; } }
        internal string IndexFieldName { get { return lstIndexField.Text; } }
        internal bool AppendToField { get { return chkAppend.Checked; } }
        internal bool ClearIfBlank { get { return chkClear.Checked; } }
        internal CRuleExtractAdvancedOcr.PageSelection PageSelectionType { get { return (CRuleExtractAdvancedOcr.PageSelection)radPages.SelectedIndex; } }
        /// <summary>
        /// Turns the spin value back into the rule's stored form: positive one-based numbers become
        /// zero-based, while zero and negative values pass through. Example: spin 3 gives 2, and
        /// spin -1 stays -1.
        /// </summary>
        internal int PageIndex { get { int ret = (int)txtPage.Value; if (0 < ret) ret--; return ret; } }
        internal string PageList { get { return txtPages.Text.Trim(); } }

        /// <summary>
        /// The four menu items act as an exclusive group, so the first item found Down decides;
        /// when none is Down the result is Lasso.
        /// </summary>
        internal SelectionType SelectionType
        {
            get
            {
                if (btnMnuSelectionFullPage.Down)
                    return MisaRoLib.SelectionType.All;
                if (btnMnuSelectionTopHalf.Down)
                    return MisaRoLib.SelectionType.Upper;
                if (btnMnuSelectionBottomHalf.Down)
                    return MisaRoLib.SelectionType.Lower;

                return MisaRoLib.SelectionType.Lasso;
            }
        }

        internal RectangleF SelectionCm { get { return m_SelectionCm; } }
        internal SizeF ImageSizeCm { get { return m_ImageSizeCm; } }
        /// <summary>
        /// Array order follows the radZoneAlignment items: top left, bottom left, top right, bottom
        /// right.
        /// </summary>
        internal ContentAlignment Alignment
        {
            get
            {
                return (new[]
                        {
                            ContentAlignment.TopLeft, ContentAlignment.BottomLeft, ContentAlignment.TopRight,
                            ContentAlignment.BottomRight
                        })[radZoneAlignment.SelectedIndex];
            }
        }
        /// <summary>
        /// Builds a new TocrSettings on every read from controls and fields. A reversed font range
        /// is swapped, so low 30 and high 12 give minimum 12 and maximum 30.
        /// </summary>
        internal TocrSettings OcrSettings { get { var ret = new TocrSettings(); ret.Brightness = Brightness; ret.DropOut = DropOut; ret.HorizontalThickness = HorizontalThickness; ret.VerticalThickness = VerticalThickness; ret.AvoidCharSet = AvoidCharSet; ret.Rotate = Rotate; ret.OrientationType = OrientationType; ret.SpeedType = SpeedType; ret.InvertPage = InvertPage; ret.Deskew = Deskew; ret.RemoveNoise = RemoveNoise; ret.RemoveLines = RemoveLines; ret.RemoveShading = RemoveShading; ret.InvertZones = InvertZones; ret.SectionPage = SectionPage; ret.MergeBreakChars = MergeBreakChars; ret.RejectRubbish = RejectRubbish; ret.RejectPoor = RejectPoor; ret.OcrB = OcrB; ret.RemoveSpacesBefore = RemoveSpacesBefore; ret.RemoveSpacesBetween = RemoveSpacesBetween; ret.RemoveSpacesAfter = RemoveSpacesAfter; ret.DetectLongSpaces = DetectLongSpaces; ret.LongSpaceLength = LongSpaceLength; ret.LongSpaceSymbol = LongSpaceSymbol; ret.LexType = LexType; ret.Confidence = Confidence; ret.FontSize = FontSize; if (FontSizeMinimum > FontSizeMaximum) { ret.FontSizeMinimum = FontSizeMaximum; ret.FontSizeMaximum = FontSizeMinimum; } else { ret.FontSizeMinimum = FontSizeMinimum; ret.FontSizeMaximum = FontSizeMaximum; } ret.FontMatching = FontMatching; return ret; } }

        private int Brightness { get { return (int)txtBrightness.Value; } }
        /// <summary>
        /// These casts and indexes rely on the designed order of the combo items; the thickening
        /// index equals the shown number 0 to 9.
        /// </summary>
        private TocrSettings.ColorDropOut DropOut { get { return (TocrSettings.ColorDropOut)lstDropOut.SelectedIndex; } }
        private int HorizontalThickness { get { return lstHThickening.SelectedIndex; } }
        private int VerticalThickness { get { return lstVThickening.SelectedIndex; } }
        private TocrSettings.Lex LexType { get { return (TocrSettings.Lex)lstLex.SelectedIndex; } }
        private int Confidence { get { return (int)txtConfidence.Value; } }
        /// <summary>
        /// Index 0 is "All"; any other choice means the font size range applies.
        /// </summary>
        private bool FontSize { get { return 0 != radFontSize.SelectedIndex; } }
        private int FontSizeMinimum { get { return (int)txtFontSizeLow.Value; } }
        private int FontSizeMaximum { get { return (int)txtFontSizeHigh.Value; } }
        private TocrSettings.Matching FontMatching { get { return (TocrSettings.Matching)lstBetweenKeep.SelectedIndex; } }

        internal string Description { get { return txtDescription.Text; } }

        /// <summary>
        /// Needs the combo items filled before the rule's indexes are assigned, since a
        /// SelectedIndex beyond the item list cannot select anything. Document and page indexes
        /// start at -1, so no page loads until Load runs.
        /// </summary>
        public CRuleExtractAdvancedOcrSetupDialog(DateTime setupStart, IList<IExporter> exporters, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames, CRuleExtractAdvancedOcr rule)
        {
            InitializeComponent();

            m_Exporters = exporters;
            m_BrowseMode = browseMode;
            m_JobName = jobName;
            m_BatchName = batchName;
            m_SetupStart = setupStart;
            m_IndexFieldNames = indexFieldNames;

            // In Document mode the side choice is hidden; in Sheet mode the side panel takes the
            // page panel's place and the page choices are hidden.
            switch (m_BrowseMode)
            {
                case (BrowseMode.Document):
                    panelSide.Enabled = panelSide.Visible = false;
                    break;
                case (BrowseMode.Sheet):
                    panelSide.Location = panelPage.Location;
                    panelPage.Enabled = panelPage.Visible = false;
                    break;
            }

            m_Document = documents;
            m_StartDocument = currentDocument;
            m_DocumentIndex = -1;
            m_StartPage = currentPage;
            m_PageIndex = -1;

            txtDocumentNumber.Text = string.Empty;
            txtDocumentCount.Text = m_Document.Length.ToString();
            btnGoToDocument.Enabled = (0 < m_Document.Length);

            txtPageNumber.Text = string.Empty;
            txtPageCount.Text = string.Empty;

            // Keeps the viewer one pixel inside the border list box on every side, so the border
            // stays visible.
            imgPage.Left = lblBorder.Left + 1;
            imgPage.Top = lblBorder.Top + 1;
            imgPage.Width = lblBorder.Width - 2;
            imgPage.Height = lblBorder.Height - 2;
            imgPage.ScrollWheelStep = 2;
            imgPage.RectangleChanged += RectangleChanged;
            imgPage.RectangleChanging += RectangleChanged;

            // Only the index-field combo is filled from the names passed in; the fixed lists
            // follow.
            foreach (ComboBoxEdit comboBox in new[] { lstIndexField })
                comboBox.Properties.Items.AddRange(indexFieldNames);
            lstDropOut.Properties.Items.AddRange(new object[] { "None", "Red", "Green", "Blue" });
            lstLex.Properties.Items.AddRange(new object[] { "Automatic", "On", "Off" });
            lstBetweenKeep.Properties.Items.AddRange(new object[] { "matching lines", "matching words", "matching characters" });

            // Set from rule

            txtDescription.Text = rule.Description;
            lstCondition.SelectedIndex = (int)rule.Condition;
            ConditionField = rule.ConditionField;
            ConditionSetup = rule.ConditionSetup;
            radSides.SelectedIndex = (int)rule.OnSide;
            lstIndexField.Text = rule.IndexFieldName;
            chkAppend.Checked = rule.AppendToField;
            chkClear.Checked = rule.ClearIfBlank;
            radPages.SelectedIndex = (int)rule.PageSelectionType;
            int k = rule.PageIndex;
            // Shows zero-based rule pages as one-based numbers and leaves negative ones as they
            // are, so 2 shows as 3 and -1 stays -1. PageIndex reverses this.
            txtPage.Value = 0 <= k ? k + 1 : k;
            txtPages.Text = rule.PageList;
            m_SelectionCm = rule.SelectionCm;
            m_ImageSizeCm = rule.ImageSizeCm;
            // Unknown alignments fall back to index 0, top left.
            radZoneAlignment.SelectedIndex = rule.Alignment == ContentAlignment.BottomLeft ? 1 : rule.Alignment == ContentAlignment.TopRight ? 2 : rule.Alignment == ContentAlignment.BottomRight ? 3 : 0;
            // PerformClick raises the item's ItemClick handler, which sets the Down states, the
            // button glyph and the viewer's selection type.
            switch (rule.SelectionType)
            {
                case (MisaRoLib.SelectionType.All): btnMnuSelectionFullPage.PerformClick(); break;
                case (MisaRoLib.SelectionType.Upper): btnMnuSelectionTopHalf.PerformClick(); break;
                case (MisaRoLib.SelectionType.Lower): btnMnuSelectionBottomHalf.PerformClick(); break;
                default: btnMnuSelectionLasso.PerformClick(); break;
            }
            txtBrightness.Value = rule.OcrSettings.Brightness;
            lstDropOut.SelectedIndex = (int)rule.OcrSettings.DropOut;
            lstHThickening.SelectedIndex = rule.OcrSettings.HorizontalThickness;
            lstVThickening.SelectedIndex = rule.OcrSettings.VerticalThickness;
            AvoidCharSet = rule.OcrSettings.AvoidCharSet;
            Rotate = rule.OcrSettings.Rotate;
            OrientationType = rule.OcrSettings.OrientationType;
            SpeedType = rule.OcrSettings.SpeedType;
            InvertPage = rule.OcrSettings.InvertPage;
            Deskew = rule.OcrSettings.Deskew;
            RemoveNoise = rule.OcrSettings.RemoveNoise;
            RemoveLines = rule.OcrSettings.RemoveLines;
            RemoveShading = rule.OcrSettings.RemoveShading;
            InvertZones = rule.OcrSettings.InvertZones;
            SectionPage = rule.OcrSettings.SectionPage;
            MergeBreakChars = rule.OcrSettings.MergeBreakChars;
            RejectRubbish = rule.OcrSettings.RejectRubbish;
            RejectPoor = rule.OcrSettings.RejectPoor;
            OcrB = rule.OcrSettings.OcrB;
            RemoveSpacesBefore = rule.OcrSettings.RemoveSpacesBefore;
            RemoveSpacesBetween = rule.OcrSettings.RemoveSpacesBetween;
            RemoveSpacesAfter = rule.OcrSettings.RemoveSpacesAfter;
            DetectLongSpaces = rule.OcrSettings.DetectLongSpaces;
            LongSpaceLength = rule.OcrSettings.LongSpaceLength;
            LongSpaceSymbol = rule.OcrSettings.LongSpaceSymbol;
            lstLex.SelectedIndex = (int)rule.OcrSettings.LexType;
            txtConfidence.Value = rule.OcrSettings.Confidence;
            radFontSize.SelectedIndex = rule.OcrSettings.FontSize ? 1 : 0;
            txtFontSizeLow.Value = rule.OcrSettings.FontSizeMinimum;
            txtFontSizeHigh.Value = rule.OcrSettings.FontSizeMaximum;
            lstBetweenKeep.SelectedIndex = (int)rule.OcrSettings.FontMatching;
        }

        private void CRuleExtractAdvancedOcrSetupDialog_Load(object sender, EventArgs e)
        {
            // Fixes the designed size as the minimum before maximizing, so the layout cannot
            // shrink below it.
            MinimumSize = new Size(Size.Width, Size.Height);
            WindowState = FormWindowState.Maximized;
            // SetDocument picks the page from the rule's page settings; the later SetPage then
            // overrides it with the caller's start page.
            SetDocument(m_StartDocument);
            SetPage(m_StartPage);
        }

        private void CRuleExtractAdvancedOcrSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reads the image size before Clear empties the viewer, so ImageSizeCm describes the
            // last shown page.
            m_ImageSizeCm = imgPage.ImageSizeCm;
            imgPage.Clear();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult stays None until every check passes, so a failed check keeps the form
            // open; each check throws and the catch shows its message.
            DialogResult = DialogResult.None;
            try
            {
                if (-1 == lstIndexField.SelectedIndex)
                {
                    lstIndexField.Focus();
                    throw new Exception("Please select the index field to be set.");
                }

                // Page choices are checked only in Document mode, because Sheet mode hides them.
                if (BrowseMode.Document == m_BrowseMode)
                {
                    switch (PageSelectionType)
                    {
                        case (CRuleExtractAdvancedOcr.PageSelection.One):
                            // Zero is the only spin value without a page: positive numbers count
                            // from the start and negative ones from the end.
                            if (0 == txtPage.Value)
                            {
                                txtPage.Focus();
                                throw new Exception("Please select the page to be processed.");
                            }
                            break;
                        case (CRuleExtractAdvancedOcr.PageSelection.List):
                            // Focus moves first so that, if Validate throws on bad list text, the
                            // field with the error has focus.
                            txtPages.Focus();
                            NumberList.Validate(PageList);
                            break;
                    }
                }

                // Full page and half-page zones need no drawn rectangle.
                if (SelectionType == SelectionType.Lasso && !imgPage.IsRectangleValid())
                {
                    imgPage.Focus();
                    throw new Exception("Please draw a rectangle around the image part to be processed.");
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, Text);
            }
        }

        #region Document navigation

        private void btnFirstDocument_Click(object sender, EventArgs e) { SetDocument(0); }

        private void btnPreviousDocument_Click(object sender, EventArgs e) { SetDocument(m_DocumentIndex - 1); }

        private void btnNextDocument_Click(object sender, EventArgs e) { SetDocument(m_DocumentIndex + 1); }

        private void btnLastDocument_Click(object sender, EventArgs e) { SetDocument(m_Document.Length - 1); }

        /// <summary>
        /// The dialog returns a one-based number that is turned into an index here; SetDocument
        /// ignores values out of range.
        /// </summary>
        private void btnGoToDocument_Click(object sender, EventArgs e)
        {
            using (var dialog = new GoToDocumentDialog(m_Document.Length))
                if (DialogResult.OK == dialog.ShowDialog())
                    SetDocument(dialog.DocumentNumber - 1);
        }
        #endregion

        #region Page navigation

        private void btnFirstPage_Click(object sender, EventArgs e) { SetPage(0); }

        private void btnPreviousPage_Click(object sender, EventArgs e) { SetPage(m_PageIndex - 1); }

        private void btnNextPage_Click(object sender, EventArgs e) { SetPage(m_PageIndex + 1); }

        /// <summary>
        /// Only reachable with a document loaded, since the page buttons start disabled and are
        /// enabled by SetPage.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e) { SetPage(m_Document[m_DocumentIndex].PageCount - 1); }

        /// <summary>
        /// Ignores out-of-range indexes. On a valid one it shows the new counts and lets
        /// SetRulePage choose the page from the page settings.
        /// </summary>
        private void SetDocument(int documentIndex)
        {
            if (m_Document.Length > documentIndex && 0 <= documentIndex)
            {
                m_DocumentIndex = documentIndex;
                txtDocumentNumber.Text = (m_DocumentIndex + 1).ToString();
                txtPageNumber.Text = string.Empty;
                txtPageCount.Text = m_Document[m_DocumentIndex].PageCount.ToString();
                SetRulePage();
            }
        }

        /// <summary>
        /// Updates the document buttons here rather than in SetDocument, so every page change
        /// refreshes them. A page index is accepted when it is in range, or in any case when the
        /// document has no pages; then -1 leaves the viewer empty. Rejected indexes change nothing
        /// but still request an auto test.
        /// </summary>
        private void SetPage(int pageIndex)
        {
            if (0 <= m_DocumentIndex)
            {
                btnFirstDocument.Enabled = (0 < m_DocumentIndex);
                btnPreviousDocument.Enabled = (0 < m_DocumentIndex);
                btnNextDocument.Enabled = (m_Document.Length > m_DocumentIndex + 1);
                btnLastDocument.Enabled = (m_Document.Length > m_DocumentIndex + 1);

                txtOCRResult.Text = string.Empty;

                // With zero pages SetRulePage passes -1, which takes this branch and clears the
                // viewer and page number.
                if ((0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex) || m_Document[m_DocumentIndex].PageCount == 0)
                {
                    m_PageIndex = pageIndex;
                    txtPageNumber.Text = string.Empty;

                    if (0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex)
                        txtPageNumber.Text = Convert.ToString(m_PageIndex + 1);

                    SetImage(m_DocumentIndex, m_PageIndex);

                    btnFirstPage.Enabled = (0 < m_PageIndex);
                    btnPreviousPage.Enabled = (0 < m_PageIndex);
                    btnNextPage.Enabled = (m_Document[m_DocumentIndex].PageCount > (m_PageIndex + 1));
                    btnLastPage.Enabled = (m_Document[m_DocumentIndex].PageCount > (m_PageIndex + 1));
                }
            }

            AutoTest(500);
        }
        #endregion

        #region Image viewer

        /// <summary>
        /// Saves the size of the outgoing image first, so the zone can be offset on the new page.
        /// The offset is the old width for right alignments and the old height for bottom
        /// alignments, and zero otherwise. GetPage takes a one-based number.
        /// </summary>
        private void SetImage(int documentIndex, int pageIndex)
        {
            if (0 < imgPage.ImageSizeCm.Width && 0 < imgPage.ImageSizeCm.Height)
                m_ImageSizeCm = imgPage.ImageSizeCm;

            m_TifFileName = string.Empty;
            imgPage.ClearImage();
            if (0 <= pageIndex && m_Document[documentIndex].PageCount > pageIndex)
            {
                m_TifFileName = m_Document[documentIndex].GetPage(pageIndex + 1).OutputFileName;
                imgPage.SetImage(m_TifFileName, SelectionType,
                    (ContentAlignment.TopRight == Alignment) || (ContentAlignment.MiddleRight == Alignment) || (ContentAlignment.BottomRight == Alignment) ? m_ImageSizeCm.Width : 0,
                    (ContentAlignment.BottomLeft == Alignment) || (ContentAlignment.BottomCenter == Alignment) || (ContentAlignment.BottomRight == Alignment) ? m_ImageSizeCm.Height : 0,
                    m_SelectionCm);
            }

            // A new image is unprocessed, so all cached processing values are marked stale for the
            // next Test.
            m_BwBrightness = -1;
            m_BwDropOut = -1;
            m_HThickening = -1;
            m_VThickening = -1;
        }
        #endregion

        /// <summary>
        /// Stops first so each scheduled test runs once.
        /// </summary>
        private void timerTest_Tick(object sender, EventArgs e) { timerTest.Stop(); Test(); }

        /// <summary>
        /// Disables Test while the viewer has no clip. The rectangle is copied only while the
        /// viewer is enabled. Test is clickable only when auto test is off and the zone is
        /// complete: any non-lasso type, or a lasso of nonzero width and height.
        /// </summary>
        private void RectangleChanged(object sender, EventArgs e)
        {
            if (!imgPage.Clip)
            {
                btnTest.Enabled = false;
                return;
            }

            if (imgPage.Enabled)
                m_SelectionCm = imgPage.ClipCoordinatesRectangleCm;
            btnTest.Enabled = (!chkAutoTest.Checked) && ((SelectionType != SelectionType.Lasso) || (0 < m_SelectionCm.Width && 0 < m_SelectionCm.Height));
            AutoTest(500);
        }

        private void btnTest_Click(object sender, EventArgs e) { Test(); }

        private void chkAutoTest_CheckedChanged(object sender, EventArgs e) { btnTest.Enabled = (!chkAutoTest.Checked) && ((SelectionType != SelectionType.Lasso) || (0 < m_SelectionCm.Width && 0 < m_SelectionCm.Height)); AutoTest(0); }

        /// <summary>
        /// Restarting the timer drops any pending run, so edits within the delay cause one test. A
        /// WinForms Timer rejects an interval of zero, so 0 becomes 1 ms.
        /// </summary>
        private void AutoTest(int delay) { if (chkAutoTest.Checked) { timerTest.Stop(); timerTest.Interval = 0 >= delay ? 1 : delay; timerTest.Start(); } }

        /// <summary>
        /// Runs the current settings on the viewed page through a throwaway rule whose only index
        /// field is "Text", so no real field is written. The result comes back through indexInfo.
        /// </summary>
        private void Test()
        {
            if (!ValidSnippet())
                return;

            var indexInfo = new[] { new IndexInfo("Text", string.Empty) };

            var rule = new CRuleExtractAdvancedOcr();
            rule.OnSide = OnSide;
            rule.IndexFieldName = indexInfo[0].Label;
            rule.AppendToField = AppendToField;
            rule.ClearIfBlank = ClearIfBlank;
            rule.PageSelectionType = PageSelectionType;
            // The viewed page, not the configured page, so the user can test any page.
            rule.PageIndex = m_PageIndex;
            rule.PageList = PageList;
            rule.SelectionType = SelectionType;
            rule.SelectionCm = SelectionCm;
            rule.ImageSizeCm = ImageSizeCm;
            rule.Alignment = Alignment;
            rule.OcrSettings = OcrSettings;
            rule.SetCharacterSize = true;
            using (new WaitCursor(this))
            {
                // Reloads and reprocesses the image only when a processing value differs from the
                // cached one; other settings reuse the processed image.
                if (m_BwBrightness != Brightness || m_BwDropOut != lstDropOut.SelectedIndex || m_HThickening != lstHThickening.SelectedIndex || m_VThickening != lstVThickening.SelectedIndex)
                {
                    m_BwBrightness = Brightness;
                    m_BwDropOut = lstDropOut.SelectedIndex;
                    m_HThickening = lstHThickening.SelectedIndex;
                    m_VThickening = lstVThickening.SelectedIndex;
                    imgPage.SetImage(m_TifFileName, SelectionType,
                        (ContentAlignment.TopRight == Alignment) || (ContentAlignment.MiddleRight == Alignment) || (ContentAlignment.BottomRight == Alignment) ? m_ImageSizeCm.Width : 0,
                        (ContentAlignment.BottomLeft == Alignment) || (ContentAlignment.BottomCenter == Alignment) || (ContentAlignment.BottomRight == Alignment) ? m_ImageSizeCm.Height : 0,
                        m_SelectionCm);
                    imgPage.ImageProcessing(m_BwBrightness, m_BwDropOut, m_HThickening, m_VThickening);
                }
                try
                {
                    txtResultConfidence.Text = string.Empty;
                    txtResultSmallest.Text = string.Empty;
                    txtResultLargest.Text = string.Empty;
                    txtOCRResult.Text = string.Empty;

                    btnTest.Enabled = false;
                    // Repaints the cleared result and disabled button before OCR starts.
                    Update();

                    rule.StartExtract();
                    // Page numbers passed to Apply are one-based, hence m_PageIndex + 1.
                    rule.Apply(
                        false,
                        m_Exporters,
                        null,
                        "",
                        m_BrowseMode,
                        m_JobName,
                        m_BatchName,
                        13579,
                        54321,
                        36791,
                        m_SetupStart,
                        49384,
                        m_Document[m_DocumentIndex],
                        DateTime.Now,
                        m_PageIndex + 1,
                        ref indexInfo
                        );
                    rule.EndExtract();

                    // No values means nothing was recognized; otherwise confidence and character
                    // sizes are shown, with a size of zero shown as blank.
                    if (0 == indexInfo[0].Values.Length)
                        txtOCRResult.Text = "{No text found}";
                    else
                    {
                        txtResultConfidence.Text = Convert.ToString(rule.MinimumConfidence);
                        txtResultSmallest.Text = (0 == rule.MinimumCharacterSize) ? string.Empty : Convert.ToString(rule.MinimumCharacterSize);
                        txtResultLargest.Text = (0 == rule.MaximumCharacterSize) ? string.Empty : Convert.ToString(rule.MaximumCharacterSize);
                        txtOCRResult.Lines = indexInfo[0].Values;
                    }
                }
                finally
                {
                    // Test stays disabled while auto test is on, since the timer starts runs.
                    btnTest.Enabled = !chkAutoTest.Checked;
                }
            }
        }

        /// <summary>
        /// Uses exceptions to carry the message; returns false after showing it, or true when a
        /// page is loaded and any lasso rectangle is valid.
        /// </summary>
        private bool ValidSnippet()
        {
            try
            {
                if (string.IsNullOrEmpty(m_TifFileName))
                    throw new Exception("No page is currently selected.");

                if (SelectionType == SelectionType.Lasso && !imgPage.IsRectangleValid())
                    throw new Exception("Please draw a rectangle around the image part to be processed.");

                return true;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, Text);
            }

            return false;
        }

        #region New page(s)
        private void txtPage_EditValueChanged(object sender, EventArgs e) { SetRulePage(); }

        /// <summary>
        /// Shows the page the rule would process. One uses PageIndex, a list uses its first number,
        /// and All keeps 0. Negatives count from the end, so -1 on 10 pages gives 9. The result is
        /// clamped to the page range; with zero pages it becomes -1.
        /// </summary>
        private void SetRulePage()
        {
            if (0 <= m_DocumentIndex)
            {
                int pageIndex = 0;

                switch (PageSelectionType)
                {
                    case (CRuleExtractAdvancedOcr.PageSelection.List):
                        try
                        {
                            // Any exception, such as from unreadable list text or an empty result
                            // at pages[0], leaves pageIndex at 0.
                            List<int> pages = NumberList.Evaluate(PageList, m_Document[m_DocumentIndex].PageCount);
                            pageIndex = pages[0] - 1;
                        }
                        catch (Exception) { /* ignore */ }
                        break;
                    case (CRuleExtractAdvancedOcr.PageSelection.One):
                        pageIndex = PageIndex;
                        break;
                }

                if (pageIndex < 0)
                    pageIndex = m_Document[m_DocumentIndex].PageCount + pageIndex;
                if (pageIndex < 0)
                    pageIndex = 0;
                else if (pageIndex >= m_Document[m_DocumentIndex].PageCount)
                    pageIndex = (m_Document[m_DocumentIndex].PageCount - 1);

                SetPage(pageIndex);
            }
        }
        #endregion

        #region Zone location

        /// <summary>
        /// The four zone handlers share a pattern: set the glyph, caption and viewer selection
        /// type, then mark one item Down. Only lasso uses the zone alignment, and only a lasso
        /// needs a nonzero rectangle before Test can run.
        /// </summary>
        private void btnMnuSelectionLasso_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionLasso.Glyph;
            btnZoneLocation.Text = btnMnuSelectionLasso.Caption;
            imgPage.SelectionType = SelectionType.Lasso;
            panelZoneAlignment.Enabled = true;
            btnTest.Enabled = m_SelectionCm.Width != 0 && m_SelectionCm.Height != 0;

            btnMnuSelectionLasso.Down = true;
            btnMnuSelectionFullPage.Down = false;
            btnMnuSelectionTopHalf.Down = false;
            btnMnuSelectionBottomHalf.Down = false;
        }

        private void btnMnuSelectionFullPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionFullPage.Glyph;
            btnZoneLocation.Text = btnMnuSelectionFullPage.Caption;
            imgPage.SelectionType = SelectionType.All;
            panelZoneAlignment.Enabled = false;
            btnTest.Enabled = true;

            btnMnuSelectionLasso.Down = false;
            btnMnuSelectionFullPage.Down = true;
            btnMnuSelectionTopHalf.Down = false;
            btnMnuSelectionBottomHalf.Down = false;
        }

        private void btnMnuSelectionTopHalf_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionTopHalf.Glyph;
            btnZoneLocation.Text = btnMnuSelectionTopHalf.Caption;
            imgPage.SelectionType = SelectionType.Upper;
            panelZoneAlignment.Enabled = false;
            btnTest.Enabled = true;

            btnMnuSelectionLasso.Down = false;
            btnMnuSelectionFullPage.Down = false;
            btnMnuSelectionTopHalf.Down = true;
            btnMnuSelectionBottomHalf.Down = false;
        }

        private void btnMnuSelectionBottomHalf_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionBottomHalf.Glyph;
            btnZoneLocation.Text = btnMnuSelectionBottomHalf.Caption;
            imgPage.SelectionType = SelectionType.Lower;
            panelZoneAlignment.Enabled = false;
            btnTest.Enabled = true;

            btnMnuSelectionLasso.Down = false;
            btnMnuSelectionFullPage.Down = false;
            btnMnuSelectionTopHalf.Down = false;
            btnMnuSelectionBottomHalf.Down = true;
        }

        private void btnZoneLocation_Click(object sender, EventArgs e) { Utilities.ShowMenu(this, btnZoneLocation, popupMenuSelection); }
        #endregion

        #region Arguments
        /// <summary>
        /// Clearing a cached value forces Test to reprocess the image; brightness waits 500 ms,
        /// since spin edits often come in bursts.
        /// </summary>
        private void txtBrightness_EditValueChanged(object sender, EventArgs e) { m_BwBrightness = -1; AutoTest(500); }
        private void lstDropOut_SelectedIndexChanged(object sender, EventArgs e) { m_BwDropOut = -1; AutoTest(0); }
        private void lstHThickening_SelectedIndexChanged(object sender, EventArgs e) { m_HThickening = -1; AutoTest(0); }
        private void lstVThickening_SelectedIndexChanged(object sender, EventArgs e) { m_VThickening = -1; AutoTest(0); }

        /// <summary>
        /// Array positions follow the radPages items; index 1, All, has no editor, so both editors
        /// are disabled for it.
        /// </summary>
        private void radPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            var controls = new Control[] { txtPage, null, txtPages };
            for (int i = 0; i < controls.Length; i++) if (controls[i] != null) controls[i].Enabled = (i == radPages.SelectedIndex);
            SetRulePage();
        }

        private void txtPages_EditValueChanged(object sender, EventArgs e) { SetRulePage(); }

        private void txtConfidence_EditValueChanged(object sender, EventArgs e) { AutoTest(500); }

        /// <summary>
        /// The keep choice and size range apply only when "Between" (index 1) is selected.
        /// </summary>
        private void radFontSize_SelectedIndexChanged(object sender, EventArgs e) { lblBetweenKeep.Enabled = tipBetweenKeep.Enabled = panelBetween.Enabled = (1 == radFontSize.SelectedIndex); AutoTest(500); }
        /// <summary>
        /// Each bound pushes the other so that low never exceeds high; the second change then finds
        /// them ordered, so the handlers do not loop.
        /// </summary>
        private void txtFontSizeLow_EditValueChanged(object sender, EventArgs e) { if (txtFontSizeHigh.Value < txtFontSizeLow.Value) txtFontSizeHigh.Value = txtFontSizeLow.Value; AutoTest(500); }
        private void txtFontSizeHigh_EditValueChanged(object sender, EventArgs e) { if (txtFontSizeLow.Value > txtFontSizeHigh.Value) txtFontSizeLow.Value = txtFontSizeHigh.Value; AutoTest(500); }

        private void chkClear_CheckedChanged(object sender, EventArgs e) { }
        private void chkAppend_CheckedChanged(object sender, EventArgs e) { }
        #endregion

        #region Other settings
        /// <summary>
        /// The character set is stored only when the dialog returns OK, followed by an immediate
        /// auto test.
        /// </summary>
        private void btnCharSet_Click(object sender, EventArgs e)
        {
            using (var dialog = new CharacterSetSetupDialog())
            {
                dialog.AvoidCharSet = AvoidCharSet;
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    AvoidCharSet = dialog.AvoidCharSet;
                    AutoTest(0);
                }
            }
        }

        /// <summary>
        /// Fields are copied into the dialog and back only on OK, so Cancel leaves them unchanged.
        /// </summary>
        private void btnAdvancedSettings_Click(object sender, EventArgs e)
        {
            using (var dialog = new ProcessingOptionsSetupDialog())
            {
                dialog.Rotate = Rotate;
                dialog.OrientationType = OrientationType;
                dialog.SpeedType = SpeedType;
                dialog.InvertPage = InvertPage;
                dialog.InvertZones = InvertZones;
                dialog.RejectRubbish = RejectRubbish;
                dialog.MergeBreakChars = MergeBreakChars;
                dialog.OcrB = OcrB;
                dialog.SectionPage = SectionPage;
                dialog.RemoveSpacesBefore = RemoveSpacesBefore;
                dialog.RemoveSpacesBetween = RemoveSpacesBetween;
                dialog.RemoveSpacesAfter = RemoveSpacesAfter;
                dialog.DetectLongSpaces = DetectLongSpaces;
                dialog.LongSpaceLength = LongSpaceLength;
                dialog.LongSpaceSymbol = LongSpaceSymbol;
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    Rotate = dialog.Rotate;
                    OrientationType = dialog.OrientationType;
                    SpeedType = dialog.SpeedType;
                    InvertPage = dialog.InvertPage;
                    InvertZones = dialog.InvertZones;
                    RejectRubbish = dialog.RejectRubbish;
                    MergeBreakChars = dialog.MergeBreakChars;
                    OcrB = dialog.OcrB;
                    SectionPage = dialog.SectionPage;
                    RemoveSpacesBefore = dialog.RemoveSpacesBefore;
                    RemoveSpacesBetween = dialog.RemoveSpacesBetween;
                    RemoveSpacesAfter = dialog.RemoveSpacesAfter;
                    DetectLongSpaces = dialog.DetectLongSpaces;
                    LongSpaceLength = dialog.LongSpaceLength;
                    LongSpaceSymbol = dialog.LongSpaceSymbol;
                    AutoTest(0);
                }
            }
        }
        private void lstLex_SelectedIndexChanged(object sender, EventArgs e) { AutoTest(0); }
        #endregion

        /// <summary>
        /// KeyPreview lets the form see these keys first, so the viewer learns the Ctrl and Shift
        /// state while its own focus is elsewhere.
        /// </summary>
        private void CRuleExtractAdvancedOcrSetupDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
                imgPage.CtrlDown();
            else if (Keys.ShiftKey == e.KeyCode)
                imgPage.ShiftDown();
        }

        private void CRuleExtractAdvancedOcrSetupDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
                imgPage.CtrlUp();
            else if (Keys.ShiftKey == e.KeyCode)
                imgPage.ShiftUp();
        }

        /// <summary>
        /// Only index 2 and above, the field-value condition, needs setup.
        /// </summary>
        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e) { btnConditionSetup.Enabled = (2 <= lstCondition.SelectedIndex); }

        private void btnConditionSetup_Click(object sender, EventArgs e)
        {
            // The dialog gets the current document's input file name, or empty when no document is
            // shown.
            using (var dialog = new ConditionSetupDialog(m_JobName, m_BatchName, 0 <= m_DocumentIndex ? OriginalFileName(m_Document[m_DocumentIndex]) : string.Empty, Condition, m_IndexFieldNames))
            {
                dialog.ConditionField = ConditionField;
                dialog.ConditionSetup = ConditionSetup;
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    ConditionField = dialog.ConditionField;
                    ConditionSetup = dialog.ConditionSetup;
                }
            }
        }

        /// <summary>
        /// Reads the "InputFileName" property of page 1. It returns empty for no pages, a page that
        /// is not IPageEx, or a missing or null value.
        /// </summary>
        private static String OriginalFileName(ICbDocument document)
        {
            string ret = string.Empty;
            if (0 < document.PageCount)
            {
                var page = document.GetPage(1) as IPageEx;
                if (null != page)
                {
                    if (!page.Properties.TryGetValue("InputFileName", out ret) || ret == null)
                        ret = string.Empty;
                }
            }
            return ret;
        }

        /// <summary>
        /// Opens the rule's help page with the system default handler.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.metatool-docs.example/metatool/metatool-help/extraction/060-520/");
        }

        /// <summary>
        /// Disposes the designer container, which owns the timer, tooltip controller, popup menu
        /// and bar manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Combo and radio items are added here in the order the casts above rely
        /// on. Value limits are also set here: confidence 0 to 100, brightness up to 255, font
        /// sizes 4 to 255, page -9999 to 9999. btnOK has no DialogResult, so btnOK_Click decides,
        /// while btnCancel closes with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTipDescription = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemDescription = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipTest = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemTest = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipConfidence = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemConfidence = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipClear = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemClear = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipBetweenKeep = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemBetweenKeep = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRuleExtractAdvancedOcrSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTipFontSize = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemFontSize = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipCondition = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemCondition = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipPages = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemPages = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipLex = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemLex = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipAppend = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemAppend = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipZoneAlignment = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemZoneAlignment = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipThickening = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemThickening = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemThickening = new DevExpress.Utils.ToolTipTitleItem();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuSelection = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnMnuSelectionLasso = new DevExpress.XtraBars.BarButtonItem();
            this.btnMnuSelectionFullPage = new DevExpress.XtraBars.BarButtonItem();
            this.btnMnuSelectionTopHalf = new DevExpress.XtraBars.BarButtonItem();
            this.btnMnuSelectionBottomHalf = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnZoneLocation = new DevExpress.XtraEditors.DropDownButton();
            this.timerTest = new System.Windows.Forms.Timer(this.components);
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.grpZone = new DevExpress.XtraEditors.GroupControl();
            this.grpPage = new DevExpress.XtraEditors.GroupControl();
            this.lblPageNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtPageCount = new DevExpress.XtraEditors.LabelControl();
            this.txtPageNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnLastPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnFirstPage = new DevExpress.XtraEditors.SimpleButton();
            this.grpDocument = new DevExpress.XtraEditors.GroupControl();
            this.btnGoToDocument = new DevExpress.XtraEditors.SimpleButton();
            this.lblDocumentNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtDocumentCount = new DevExpress.XtraEditors.LabelControl();
            this.btnLastDocument = new DevExpress.XtraEditors.SimpleButton();
            this.txtDocumentNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnNextDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnFirstDocument = new DevExpress.XtraEditors.SimpleButton();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.splitOCRSettings = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitOCRResult = new DevExpress.XtraEditors.SplitContainerControl();
            this.imgPage = new MisaRo.Controls.DrawSelection();
            this.lblBorder = new DevExpress.XtraEditors.ListBoxControl();
            this.grpOCRResult = new DevExpress.XtraEditors.GroupControl();
            this.lblResultLargest = new DevExpress.XtraEditors.LabelControl();
            this.txtResultLargest = new DevExpress.XtraEditors.LabelControl();
            this.lblResultSmallest = new DevExpress.XtraEditors.LabelControl();
            this.txtResultSmallest = new DevExpress.XtraEditors.LabelControl();
            this.txtResultConfidence = new DevExpress.XtraEditors.LabelControl();
            this.txtOCRResult = new DevExpress.XtraEditors.MemoEdit();
            this.lblResultConfidence = new DevExpress.XtraEditors.LabelControl();
            this.chkAutoTest = new DevExpress.XtraEditors.CheckEdit();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.grpOCR = new DevExpress.XtraEditors.GroupControl();
            this.tipConfidence = new DevExpress.XtraEditors.PictureEdit();
            this.txtConfidence = new DevExpress.XtraEditors.SpinEdit();
            this.lblConfidence = new DevExpress.XtraEditors.LabelControl();
            this.btnAdvancedSettings = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.tipClear = new DevExpress.XtraEditors.PictureEdit();
            this.panelFontSize = new DevExpress.XtraEditors.PanelControl();
            this.tipBetweenKeep = new DevExpress.XtraEditors.PictureEdit();
            this.lblBetweenKeep = new DevExpress.XtraEditors.LabelControl();
            this.tipFontSize = new DevExpress.XtraEditors.PictureEdit();
            this.panelBetween = new DevExpress.XtraEditors.PanelControl();
            this.lstBetweenKeep = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtFontSizeHigh = new DevExpress.XtraEditors.SpinEdit();
            this.txtFontSizeLow = new DevExpress.XtraEditors.SpinEdit();
            this.lblFontSize2 = new DevExpress.XtraEditors.LabelControl();
            this.lblFontSize3 = new DevExpress.XtraEditors.LabelControl();
            this.lblFontSize = new DevExpress.XtraEditors.LabelControl();
            this.radFontSize = new DevExpress.XtraEditors.RadioGroup();
            this.btnCharSet = new DevExpress.XtraEditors.SimpleButton();
            this.panelPage = new DevExpress.XtraEditors.PanelControl();
            this.panelSide = new DevExpress.XtraEditors.PanelControl();
            this.lblSide = new DevExpress.XtraEditors.LabelControl();
            this.radSides = new DevExpress.XtraEditors.RadioGroup();
            this.btnConditionSetup = new DevExpress.XtraEditors.SimpleButton();
            this.tipCondition = new DevExpress.XtraEditors.PictureEdit();
            this.lblCondition = new DevExpress.XtraEditors.LabelControl();
            this.lstCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtPage = new DevExpress.XtraEditors.SpinEdit();
            this.txtPages = new DevExpress.XtraEditors.TextEdit();
            this.tipPages = new DevExpress.XtraEditors.PictureEdit();
            this.lblPage = new DevExpress.XtraEditors.LabelControl();
            this.radPages = new DevExpress.XtraEditors.RadioGroup();
            this.panelLex = new DevExpress.XtraEditors.PanelControl();
            this.lstLex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipLex = new DevExpress.XtraEditors.PictureEdit();
            this.lblLex = new DevExpress.XtraEditors.LabelControl();
            this.tipAppend = new DevExpress.XtraEditors.PictureEdit();
            this.panelZoneAlignment = new DevExpress.XtraEditors.PanelControl();
            this.tipZoneAlignment = new DevExpress.XtraEditors.PictureEdit();
            this.radZoneAlignment = new DevExpress.XtraEditors.RadioGroup();
            this.lblZoneAlignment = new DevExpress.XtraEditors.LabelControl();
            this.chkClear = new DevExpress.XtraEditors.CheckEdit();
            this.chkAppend = new DevExpress.XtraEditors.CheckEdit();
            this.grpColorImageProcessing = new DevExpress.XtraEditors.GroupControl();
            this.tipThickening = new DevExpress.XtraEditors.PictureEdit();
            this.yipBrightness = new DevExpress.XtraEditors.PictureEdit();
            this.lblVThickening = new DevExpress.XtraEditors.PictureEdit();
            this.lblHThickening = new DevExpress.XtraEditors.PictureEdit();
            this.lblThickening = new DevExpress.XtraEditors.LabelControl();
            this.lblDropOut = new DevExpress.XtraEditors.LabelControl();
            this.lstHThickening = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtBrightness = new DevExpress.XtraEditors.SpinEdit();
            this.lblBrightness = new DevExpress.XtraEditors.LabelControl();
            this.lstVThickening = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstDropOut = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpIndexField = new DevExpress.XtraEditors.GroupControl();
            this.lstIndexField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZone)).BeginInit();
            this.grpZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).BeginInit();
            this.grpPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocument)).BeginInit();
            this.grpDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRSettings)).BeginInit();
            this.splitOCRSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRResult)).BeginInit();
            this.splitOCRResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOCRResult)).BeginInit();
            this.grpOCRResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOCRResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoTest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOCR)).BeginInit();
            this.grpOCR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipConfidence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfidence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFontSize)).BeginInit();
            this.panelFontSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipBetweenKeep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBetween)).BeginInit();
            this.panelBetween.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstBetweenKeep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSizeHigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSizeLow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).BeginInit();
            this.panelPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSide)).BeginInit();
            this.panelSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSides.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLex)).BeginInit();
            this.panelLex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAppend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelZoneAlignment)).BeginInit();
            this.panelZoneAlignment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipZoneAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radZoneAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColorImageProcessing)).BeginInit();
            this.grpColorImageProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipThickening.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yipBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVThickening.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHThickening.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstHThickening.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVThickening.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDropOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIndexField)).BeginInit();
            this.grpIndexField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipControllerForPopupMenu
            // 
            this.toolTipControllerForPopupMenu.AutoPopDelay = 30000;
            // 
            // popupMenuSelection
            // 
            this.popupMenuSelection.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMnuSelectionLasso),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMnuSelectionFullPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMnuSelectionTopHalf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMnuSelectionBottomHalf)});
            this.popupMenuSelection.Manager = this.barManagerForPopupMenu;
            this.popupMenuSelection.Name = "popupMenuSelection";
            // 
            // btnMnuSelectionLasso
            // 
            this.btnMnuSelectionLasso.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnMnuSelectionLasso.Caption = "Lasso";
            this.btnMnuSelectionLasso.Glyph = global::MisaRo.Properties.Resources.SelectionTypeLasso_32;
            this.btnMnuSelectionLasso.Id = 0;
            this.btnMnuSelectionLasso.Name = "btnMnuSelectionLasso";
            this.btnMnuSelectionLasso.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMnuSelectionLasso_ItemClick);
            // 
            // btnMnuSelectionFullPage
            // 
            this.btnMnuSelectionFullPage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnMnuSelectionFullPage.Caption = "Full Page";
            this.btnMnuSelectionFullPage.Glyph = global::MisaRo.Properties.Resources.SelectionTypeAll_32;
            this.btnMnuSelectionFullPage.Id = 1;
            this.btnMnuSelectionFullPage.Name = "btnMnuSelectionFullPage";
            this.btnMnuSelectionFullPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMnuSelectionFullPage_ItemClick);
            // 
            // btnMnuSelectionTopHalf
            // 
            this.btnMnuSelectionTopHalf.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnMnuSelectionTopHalf.Caption = "Top Half";
            this.btnMnuSelectionTopHalf.Glyph = global::MisaRo.Properties.Resources.SelectionTypeTop_32;
            this.btnMnuSelectionTopHalf.Id = 2;
            this.btnMnuSelectionTopHalf.Name = "btnMnuSelectionTopHalf";
            this.btnMnuSelectionTopHalf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMnuSelectionTopHalf_ItemClick);
            // 
            // btnMnuSelectionBottomHalf
            // 
            this.btnMnuSelectionBottomHalf.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnMnuSelectionBottomHalf.Caption = "Bottom Half";
            this.btnMnuSelectionBottomHalf.Glyph = global::MisaRo.Properties.Resources.SelectionTypeBottom_32;
            this.btnMnuSelectionBottomHalf.Id = 3;
            this.btnMnuSelectionBottomHalf.Name = "btnMnuSelectionBottomHalf";
            this.btnMnuSelectionBottomHalf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMnuSelectionBottomHalf_ItemClick);
            // 
            // barManagerForPopupMenu
            // 
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerForPopupMenu.Form = this;
            this.barManagerForPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnMnuSelectionLasso,
            this.btnMnuSelectionFullPage,
            this.btnMnuSelectionTopHalf,
            this.btnMnuSelectionBottomHalf});
            this.barManagerForPopupMenu.MaxItemId = 6;
            // 
            // btnZoneLocation
            // 
            this.btnZoneLocation.AllowFocus = false;
            this.btnZoneLocation.DropDownControl = this.popupMenuSelection;
            this.btnZoneLocation.Image = global::MisaRo.Properties.Resources.SelectionTypeBottom_32;
            this.btnZoneLocation.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnZoneLocation.Location = new System.Drawing.Point(5, 25);
            this.btnZoneLocation.Name = "btnZoneLocation";
            this.barManagerForPopupMenu.SetPopupContextMenu(this.btnZoneLocation, this.popupMenuSelection);
            this.btnZoneLocation.Size = new System.Drawing.Size(94, 74);
            this.btnZoneLocation.TabIndex = 16;
            this.btnZoneLocation.Text = "Bottom Half";
            this.btnZoneLocation.Click += new System.EventHandler(this.btnZoneLocation_Click);
            // 
            // timerTest
            // 
            this.timerTest.Interval = 500;
            this.timerTest.Tick += new System.EventHandler(this.timerTest_Tick);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(110, 118);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(662, 20);
            this.txtDescription.TabIndex = 5;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(7, 121);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // grpZone
            // 
            this.grpZone.Controls.Add(this.btnZoneLocation);
            this.grpZone.Location = new System.Drawing.Point(472, 8);
            this.grpZone.Name = "grpZone";
            this.grpZone.Size = new System.Drawing.Size(104, 104);
            this.grpZone.TabIndex = 2;
            this.grpZone.Text = "Zone";
            // 
            // grpPage
            // 
            this.grpPage.Controls.Add(this.lblPageNumber);
            this.grpPage.Controls.Add(this.txtPageCount);
            this.grpPage.Controls.Add(this.txtPageNumber);
            this.grpPage.Controls.Add(this.btnLastPage);
            this.grpPage.Controls.Add(this.btnNextPage);
            this.grpPage.Controls.Add(this.btnPreviousPage);
            this.grpPage.Controls.Add(this.btnFirstPage);
            this.grpPage.Location = new System.Drawing.Point(264, 8);
            this.grpPage.Name = "grpPage";
            this.grpPage.Size = new System.Drawing.Size(202, 104);
            this.grpPage.TabIndex = 1;
            this.grpPage.Text = "Page";
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblPageNumber.Appearance.Options.UseForeColor = true;
            this.lblPageNumber.Location = new System.Drawing.Point(99, 3);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(4, 13);
            this.lblPageNumber.TabIndex = 1;
            this.lblPageNumber.Text = "/";
            // 
            // txtPageCount
            // 
            this.txtPageCount.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtPageCount.Appearance.Options.UseForeColor = true;
            this.txtPageCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtPageCount.Location = new System.Drawing.Point(108, 4);
            this.txtPageCount.Name = "txtPageCount";
            this.txtPageCount.Size = new System.Drawing.Size(35, 13);
            this.txtPageCount.TabIndex = 2;
            this.txtPageCount.Text = "98765";
            // 
            // txtPageNumber
            // 
            this.txtPageNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtPageNumber.Appearance.Options.UseForeColor = true;
            this.txtPageNumber.Appearance.Options.UseTextOptions = true;
            this.txtPageNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPageNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtPageNumber.Location = new System.Drawing.Point(59, 4);
            this.txtPageNumber.Name = "txtPageNumber";
            this.txtPageNumber.Size = new System.Drawing.Size(35, 13);
            this.txtPageNumber.TabIndex = 0;
            this.txtPageNumber.Text = "15";
            // 
            // btnLastPage
            // 
            this.btnLastPage.AllowFocus = false;
            this.btnLastPage.Appearance.Options.UseTextOptions = true;
            this.btnLastPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLastPage.Enabled = false;
            this.btnLastPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_LastPage_32;
            this.btnLastPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnLastPage.Location = new System.Drawing.Point(152, 25);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(45, 74);
            this.btnLastPage.TabIndex = 6;
            this.btnLastPage.Text = "Last";
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.AllowFocus = false;
            this.btnNextPage.Appearance.Options.UseTextOptions = true;
            this.btnNextPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNextPage.Enabled = false;
            this.btnNextPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_NextPage_32;
            this.btnNextPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnNextPage.Location = new System.Drawing.Point(103, 25);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(45, 74);
            this.btnNextPage.TabIndex = 5;
            this.btnNextPage.Text = "Next";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.AllowFocus = false;
            this.btnPreviousPage.Appearance.Options.UseTextOptions = true;
            this.btnPreviousPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPreviousPage.Enabled = false;
            this.btnPreviousPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_PreviousPage_32;
            this.btnPreviousPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPreviousPage.Location = new System.Drawing.Point(54, 25);
            this.btnPreviousPage.Name = "btnPreviousPage";
            this.btnPreviousPage.Size = new System.Drawing.Size(45, 74);
            this.btnPreviousPage.TabIndex = 4;
            this.btnPreviousPage.Text = "Prev.";
            this.btnPreviousPage.Click += new System.EventHandler(this.btnPreviousPage_Click);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.AllowFocus = false;
            this.btnFirstPage.Appearance.Options.UseTextOptions = true;
            this.btnFirstPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFirstPage.Enabled = false;
            this.btnFirstPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_FirstPage_32;
            this.btnFirstPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnFirstPage.Location = new System.Drawing.Point(5, 25);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(45, 74);
            this.btnFirstPage.TabIndex = 3;
            this.btnFirstPage.Text = "First";
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            // 
            // grpDocument
            // 
            this.grpDocument.Controls.Add(this.btnGoToDocument);
            this.grpDocument.Controls.Add(this.lblDocumentNumber);
            this.grpDocument.Controls.Add(this.txtDocumentCount);
            this.grpDocument.Controls.Add(this.btnLastDocument);
            this.grpDocument.Controls.Add(this.txtDocumentNumber);
            this.grpDocument.Controls.Add(this.btnNextDocument);
            this.grpDocument.Controls.Add(this.btnPreviousDocument);
            this.grpDocument.Controls.Add(this.btnFirstDocument);
            this.grpDocument.Location = new System.Drawing.Point(7, 8);
            this.grpDocument.Name = "grpDocument";
            this.grpDocument.Size = new System.Drawing.Size(251, 104);
            this.grpDocument.TabIndex = 0;
            this.grpDocument.Text = "Document";
            // 
            // btnGoToDocument
            // 
            this.btnGoToDocument.AllowFocus = false;
            this.btnGoToDocument.Appearance.Options.UseTextOptions = true;
            this.btnGoToDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGoToDocument.Enabled = false;
            this.btnGoToDocument.Image = global::MisaRo.Properties.Resources.goto_32;
            this.btnGoToDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnGoToDocument.Location = new System.Drawing.Point(201, 25);
            this.btnGoToDocument.Name = "btnGoToDocument";
            this.btnGoToDocument.Size = new System.Drawing.Size(45, 74);
            this.btnGoToDocument.TabIndex = 7;
            this.btnGoToDocument.Text = "Go To";
            this.btnGoToDocument.Click += new System.EventHandler(this.btnGoToDocument_Click);
            // 
            // lblDocumentNumber
            // 
            this.lblDocumentNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblDocumentNumber.Appearance.Options.UseForeColor = true;
            this.lblDocumentNumber.Location = new System.Drawing.Point(99, 3);
            this.lblDocumentNumber.Name = "lblDocumentNumber";
            this.lblDocumentNumber.Size = new System.Drawing.Size(4, 13);
            this.lblDocumentNumber.TabIndex = 1;
            this.lblDocumentNumber.Text = "/";
            // 
            // txtDocumentCount
            // 
            this.txtDocumentCount.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtDocumentCount.Appearance.Options.UseForeColor = true;
            this.txtDocumentCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtDocumentCount.Location = new System.Drawing.Point(108, 4);
            this.txtDocumentCount.Name = "txtDocumentCount";
            this.txtDocumentCount.Size = new System.Drawing.Size(35, 13);
            this.txtDocumentCount.TabIndex = 2;
            this.txtDocumentCount.Text = "98765";
            // 
            // btnLastDocument
            // 
            this.btnLastDocument.AllowFocus = false;
            this.btnLastDocument.Appearance.Options.UseTextOptions = true;
            this.btnLastDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLastDocument.Enabled = false;
            this.btnLastDocument.Image = global::MisaRo.Properties.Resources.ImgEdtr_Last_32;
            this.btnLastDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnLastDocument.Location = new System.Drawing.Point(152, 25);
            this.btnLastDocument.Name = "btnLastDocument";
            this.btnLastDocument.Size = new System.Drawing.Size(45, 74);
            this.btnLastDocument.TabIndex = 6;
            this.btnLastDocument.Text = "Last";
            this.btnLastDocument.Click += new System.EventHandler(this.btnLastDocument_Click);
            // 
            // txtDocumentNumber
            // 
            this.txtDocumentNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtDocumentNumber.Appearance.Options.UseForeColor = true;
            this.txtDocumentNumber.Appearance.Options.UseTextOptions = true;
            this.txtDocumentNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDocumentNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtDocumentNumber.Location = new System.Drawing.Point(59, 4);
            this.txtDocumentNumber.Name = "txtDocumentNumber";
            this.txtDocumentNumber.Size = new System.Drawing.Size(35, 13);
            this.txtDocumentNumber.TabIndex = 0;
            this.txtDocumentNumber.Text = "15";
            // 
            // btnNextDocument
            // 
            this.btnNextDocument.AllowFocus = false;
            this.btnNextDocument.Appearance.Options.UseTextOptions = true;
            this.btnNextDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNextDocument.Enabled = false;
            this.btnNextDocument.Image = global::MisaRo.Properties.Resources.ImgEdtr_Next_32;
            this.btnNextDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnNextDocument.Location = new System.Drawing.Point(103, 25);
            this.btnNextDocument.Name = "btnNextDocument";
            this.btnNextDocument.Size = new System.Drawing.Size(45, 74);
            this.btnNextDocument.TabIndex = 5;
            this.btnNextDocument.Text = "Next";
            this.btnNextDocument.Click += new System.EventHandler(this.btnNextDocument_Click);
            // 
            // btnPreviousDocument
            // 
            this.btnPreviousDocument.AllowFocus = false;
            this.btnPreviousDocument.Appearance.Options.UseTextOptions = true;
            this.btnPreviousDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPreviousDocument.Enabled = false;
            this.btnPreviousDocument.Image = global::MisaRo.Properties.Resources.ImgEdtr_Previous_32;
            this.btnPreviousDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPreviousDocument.Location = new System.Drawing.Point(54, 25);
            this.btnPreviousDocument.Name = "btnPreviousDocument";
            this.btnPreviousDocument.Size = new System.Drawing.Size(45, 74);
            this.btnPreviousDocument.TabIndex = 4;
            this.btnPreviousDocument.Text = "Prev.";
            this.btnPreviousDocument.Click += new System.EventHandler(this.btnPreviousDocument_Click);
            // 
            // btnFirstDocument
            // 
            this.btnFirstDocument.AllowFocus = false;
            this.btnFirstDocument.Appearance.Options.UseTextOptions = true;
            this.btnFirstDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFirstDocument.Enabled = false;
            this.btnFirstDocument.Image = global::MisaRo.Properties.Resources.ImgEdtr_First_32;
            this.btnFirstDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnFirstDocument.Location = new System.Drawing.Point(5, 25);
            this.btnFirstDocument.Name = "btnFirstDocument";
            this.btnFirstDocument.Size = new System.Drawing.Size(45, 74);
            this.btnFirstDocument.TabIndex = 3;
            this.btnFirstDocument.Text = "First";
            this.btnFirstDocument.Click += new System.EventHandler(this.btnFirstDocument_Click);
            // 
            // tipDescription
            // 
            this.tipDescription.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(82, 115);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItemDescription.Text = "Describe the purpose of the rule here (optional). ";
            superToolTipDescription.Items.Add(toolTipItemDescription);
            this.tipDescription.SuperTip = superToolTipDescription;
            this.tipDescription.TabIndex = 4;
            this.tipDescription.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // splitOCRSettings
            // 
            this.splitOCRSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitOCRSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitOCRSettings.Location = new System.Drawing.Point(7, 145);
            this.splitOCRSettings.Name = "splitOCRSettings";
            this.splitOCRSettings.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitOCRSettings.Panel1.Controls.Add(this.splitOCRResult);
            this.splitOCRSettings.Panel1.Text = "Panel1";
            this.splitOCRSettings.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitOCRSettings.Panel2.Controls.Add(this.grpOCR);
            this.splitOCRSettings.Panel2.Controls.Add(this.grpColorImageProcessing);
            this.splitOCRSettings.Panel2.Controls.Add(this.grpIndexField);
            this.splitOCRSettings.Panel2.Text = "Panel2";
            this.splitOCRSettings.Size = new System.Drawing.Size(765, 517);
            this.splitOCRSettings.SplitterPosition = 342;
            this.splitOCRSettings.TabIndex = 6;
            this.splitOCRSettings.Text = "splitContainerControl1";
            // 
            // splitOCRResult
            // 
            this.splitOCRResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitOCRResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitOCRResult.Location = new System.Drawing.Point(0, 0);
            this.splitOCRResult.Name = "splitOCRResult";
            this.splitOCRResult.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitOCRResult.Panel1.Controls.Add(this.imgPage);
            this.splitOCRResult.Panel1.Controls.Add(this.lblBorder);
            this.splitOCRResult.Panel1.MinSize = 150;
            this.splitOCRResult.Panel1.Text = "Panel1";
            this.splitOCRResult.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitOCRResult.Panel2.Controls.Add(this.grpOCRResult);
            this.splitOCRResult.Panel2.MinSize = 200;
            this.splitOCRResult.Panel2.Text = "Panel2";
            this.splitOCRResult.Size = new System.Drawing.Size(417, 517);
            this.splitOCRResult.SplitterPosition = 192;
            this.splitOCRResult.TabIndex = 7;
            this.splitOCRResult.Text = "splitContainerControl1";
            // 
            // imgPage
            // 
            this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPage.Location = new System.Drawing.Point(16, 16);
            this.imgPage.Name = "imgPage";
            this.imgPage.Size = new System.Drawing.Size(162, 482);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            // 
            // lblBorder
            // 
            this.lblBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorder.Enabled = false;
            this.lblBorder.Location = new System.Drawing.Point(0, 0);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(192, 517);
            this.lblBorder.TabIndex = 0;
            this.lblBorder.TabStop = false;
            // 
            // grpOCRResult
            // 
            this.grpOCRResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOCRResult.Controls.Add(this.lblResultLargest);
            this.grpOCRResult.Controls.Add(this.txtResultLargest);
            this.grpOCRResult.Controls.Add(this.lblResultSmallest);
            this.grpOCRResult.Controls.Add(this.txtResultSmallest);
            this.grpOCRResult.Controls.Add(this.txtResultConfidence);
            this.grpOCRResult.Controls.Add(this.txtOCRResult);
            this.grpOCRResult.Controls.Add(this.lblResultConfidence);
            this.grpOCRResult.Controls.Add(this.chkAutoTest);
            this.grpOCRResult.Controls.Add(this.btnTest);
            this.grpOCRResult.Location = new System.Drawing.Point(0, 0);
            this.grpOCRResult.Name = "grpOCRResult";
            this.grpOCRResult.Size = new System.Drawing.Size(219, 517);
            this.grpOCRResult.TabIndex = 0;
            this.grpOCRResult.Text = "OCR Result";
            // 
            // lblResultLargest
            // 
            this.lblResultLargest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblResultLargest.Location = new System.Drawing.Point(5, 121);
            this.lblResultLargest.Name = "lblResultLargest";
            this.lblResultLargest.Size = new System.Drawing.Size(101, 13);
            this.lblResultLargest.TabIndex = 6;
            this.lblResultLargest.Text = "Largest character:";
            // 
            // txtResultLargest
            // 
            this.txtResultLargest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtResultLargest.Location = new System.Drawing.Point(113, 121);
            this.txtResultLargest.Name = "txtResultLargest";
            this.txtResultLargest.Size = new System.Drawing.Size(46, 13);
            this.txtResultLargest.TabIndex = 7;
            // 
            // lblResultSmallest
            // 
            this.lblResultSmallest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblResultSmallest.Location = new System.Drawing.Point(5, 98);
            this.lblResultSmallest.Name = "lblResultSmallest";
            this.lblResultSmallest.Size = new System.Drawing.Size(101, 13);
            this.lblResultSmallest.TabIndex = 4;
            this.lblResultSmallest.Text = "Smallest character:";
            // 
            // txtResultSmallest
            // 
            this.txtResultSmallest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtResultSmallest.Location = new System.Drawing.Point(113, 98);
            this.txtResultSmallest.Name = "txtResultSmallest";
            this.txtResultSmallest.Size = new System.Drawing.Size(46, 13);
            this.txtResultSmallest.TabIndex = 5;
            // 
            // txtResultConfidence
            // 
            this.txtResultConfidence.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtResultConfidence.Location = new System.Drawing.Point(113, 75);
            this.txtResultConfidence.Name = "txtResultConfidence";
            this.txtResultConfidence.Size = new System.Drawing.Size(33, 13);
            this.txtResultConfidence.TabIndex = 3;
            // 
            // txtOCRResult
            // 
            this.txtOCRResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOCRResult.Location = new System.Drawing.Point(5, 141);
            this.txtOCRResult.Name = "txtOCRResult";
            this.txtOCRResult.Size = new System.Drawing.Size(209, 371);
            this.txtOCRResult.TabIndex = 8;
            // 
            // lblResultConfidence
            // 
            this.lblResultConfidence.Location = new System.Drawing.Point(5, 75);
            this.lblResultConfidence.Name = "lblResultConfidence";
            this.lblResultConfidence.Size = new System.Drawing.Size(58, 13);
            this.lblResultConfidence.TabIndex = 2;
            this.lblResultConfidence.Text = "Confidence:";
            // 
            // chkAutoTest
            // 
            this.chkAutoTest.Location = new System.Drawing.Point(111, 36);
            this.chkAutoTest.Name = "chkAutoTest";
            this.chkAutoTest.Properties.Caption = "Auto te&st";
            this.chkAutoTest.Size = new System.Drawing.Size(75, 19);
            this.chkAutoTest.TabIndex = 1;
            this.chkAutoTest.CheckedChanged += new System.EventHandler(this.chkAutoTest_CheckedChanged);
            // 
            // btnTest
            // 
            this.btnTest.Appearance.Options.UseTextOptions = true;
            this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnTest.Enabled = false;
            this.btnTest.Image = global::MisaRo.Properties.Resources.test_32;
            this.btnTest.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnTest.Location = new System.Drawing.Point(5, 23);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(94, 46);
            toolTipItemTest.Text = "Test OCR result";
            superToolTipTest.Items.Add(toolTipItemTest);
            this.btnTest.SuperTip = superToolTipTest;
            this.btnTest.TabIndex = 0;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // grpOCR
            // 
            this.grpOCR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOCR.Controls.Add(this.panelSide);
            this.grpOCR.Controls.Add(this.tipConfidence);
            this.grpOCR.Controls.Add(this.txtConfidence);
            this.grpOCR.Controls.Add(this.lblConfidence);
            this.grpOCR.Controls.Add(this.btnAdvancedSettings);
            this.grpOCR.Controls.Add(this.pictureEdit2);
            this.grpOCR.Controls.Add(this.pictureEdit1);
            this.grpOCR.Controls.Add(this.tipClear);
            this.grpOCR.Controls.Add(this.panelFontSize);
            this.grpOCR.Controls.Add(this.btnCharSet);
            this.grpOCR.Controls.Add(this.panelPage);
            this.grpOCR.Controls.Add(this.panelLex);
            this.grpOCR.Controls.Add(this.tipAppend);
            this.grpOCR.Controls.Add(this.panelZoneAlignment);
            this.grpOCR.Controls.Add(this.chkClear);
            this.grpOCR.Controls.Add(this.chkAppend);
            this.grpOCR.Location = new System.Drawing.Point(3, 131);
            this.grpOCR.Name = "grpOCR";
            this.grpOCR.Size = new System.Drawing.Size(339, 386);
            this.grpOCR.TabIndex = 2;
            this.grpOCR.Text = "OCR";
            // 
            // tipConfidence
            // 
            this.tipConfidence.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipConfidence.Location = new System.Drawing.Point(172, 176);
            this.tipConfidence.Name = "tipConfidence";
            this.tipConfidence.Properties.AllowFocused = false;
            this.tipConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipConfidence.Properties.Appearance.Options.UseBackColor = true;
            this.tipConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipConfidence.Size = new System.Drawing.Size(24, 24);
            toolTipItemConfidence.Text = "Characters with a confidence level lower than the set confidence level will be ignored.\r\nAt level 0, all characters are accepted";
            superToolTipConfidence.Items.Add(toolTipItemConfidence);
            this.tipConfidence.SuperTip = superToolTipConfidence;
            this.tipConfidence.TabIndex = 5;
            this.tipConfidence.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // txtConfidence
            // 
            this.txtConfidence.EditValue = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.txtConfidence.Location = new System.Drawing.Point(104, 177);
            this.txtConfidence.Name = "txtConfidence";
            this.txtConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtConfidence.Properties.Mask.EditMask = "###0";
            this.txtConfidence.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtConfidence.Size = new System.Drawing.Size(64, 20);
            this.txtConfidence.TabIndex = 4;
            this.txtConfidence.EditValueChanged += new System.EventHandler(this.txtConfidence_EditValueChanged);
            // 
            // lblConfidence
            // 
            this.lblConfidence.Location = new System.Drawing.Point(8, 180);
            this.lblConfidence.Name = "lblConfidence";
            this.lblConfidence.Size = new System.Drawing.Size(58, 13);
            this.lblConfidence.TabIndex = 3;
            this.lblConfidence.Text = "Confidence:";
            // 
            // btnAdvancedSettings
            // 
            this.btnAdvancedSettings.Location = new System.Drawing.Point(172, 304);
            this.btnAdvancedSettings.Name = "btnAdvancedSettings";
            this.btnAdvancedSettings.Size = new System.Drawing.Size(162, 23);
            this.btnAdvancedSettings.TabIndex = 9;
            this.btnAdvancedSettings.Text = "Processing Options";
            this.btnAdvancedSettings.Click += new System.EventHandler(this.btnAdvancedSettings_Click);
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit2.Enabled = false;
            this.pictureEdit2.Location = new System.Drawing.Point(1, 171);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Size = new System.Drawing.Size(337, 1);
            this.pictureEdit2.TabIndex = 2;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit1.Enabled = false;
            this.pictureEdit1.Location = new System.Drawing.Point(1, 331);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Size = new System.Drawing.Size(337, 1);
            this.pictureEdit1.TabIndex = 10;
            // 
            // tipClear
            // 
            this.tipClear.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(8, 357);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItemClear.Text = "If the OCR process returns nothing, the selected index field will be cleared.";
            superToolTipClear.Items.Add(toolTipItemClear);
            this.tipClear.SuperTip = superToolTipClear;
            this.tipClear.TabIndex = 14;
            this.tipClear.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // panelFontSize
            // 
            this.panelFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFontSize.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFontSize.Controls.Add(this.tipBetweenKeep);
            this.panelFontSize.Controls.Add(this.lblBetweenKeep);
            this.panelFontSize.Controls.Add(this.tipFontSize);
            this.panelFontSize.Controls.Add(this.panelBetween);
            this.panelFontSize.Controls.Add(this.lblFontSize);
            this.panelFontSize.Controls.Add(this.radFontSize);
            this.panelFontSize.Location = new System.Drawing.Point(3, 227);
            this.panelFontSize.Name = "panelFontSize";
            this.panelFontSize.Size = new System.Drawing.Size(335, 71);
            this.panelFontSize.TabIndex = 7;
            // 
            // tipBetweenKeep
            // 
            this.tipBetweenKeep.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipBetweenKeep.Enabled = false;
            this.tipBetweenKeep.Location = new System.Drawing.Point(169, 46);
            this.tipBetweenKeep.Name = "tipBetweenKeep";
            this.tipBetweenKeep.Properties.AllowFocused = false;
            this.tipBetweenKeep.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBetweenKeep.Properties.Appearance.Options.UseBackColor = true;
            this.tipBetweenKeep.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBetweenKeep.Size = new System.Drawing.Size(24, 24);
            toolTipItemBetweenKeep.Text = resources.GetString("toolTipItem4.Text");
            superToolTipBetweenKeep.Items.Add(toolTipItemBetweenKeep);
            this.tipBetweenKeep.SuperTip = superToolTipBetweenKeep;
            this.tipBetweenKeep.TabIndex = 4;
            this.tipBetweenKeep.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblBetweenKeep
            // 
            this.lblBetweenKeep.Enabled = false;
            this.lblBetweenKeep.Location = new System.Drawing.Point(130, 50);
            this.lblBetweenKeep.Name = "lblBetweenKeep";
            this.lblBetweenKeep.Size = new System.Drawing.Size(28, 13);
            this.lblBetweenKeep.TabIndex = 3;
            this.lblBetweenKeep.Text = "Keep:";
            // 
            // tipFontSize
            // 
            this.tipFontSize.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipFontSize.Location = new System.Drawing.Point(5, 20);
            this.tipFontSize.Name = "tipFontSize";
            this.tipFontSize.Properties.AllowFocused = false;
            this.tipFontSize.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipFontSize.Properties.Appearance.Options.UseBackColor = true;
            this.tipFontSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipFontSize.Size = new System.Drawing.Size(24, 24);
            toolTipItemFontSize.Text = "Only lines containing at least one character with a font size in the set range will be accepted.";
            superToolTipFontSize.Items.Add(toolTipItemFontSize);
            this.tipFontSize.SuperTip = superToolTipFontSize;
            this.tipFontSize.TabIndex = 1;
            this.tipFontSize.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // panelBetween
            // 
            this.panelBetween.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBetween.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBetween.Controls.Add(this.lstBetweenKeep);
            this.panelBetween.Controls.Add(this.txtFontSizeHigh);
            this.panelBetween.Controls.Add(this.txtFontSizeLow);
            this.panelBetween.Controls.Add(this.lblFontSize2);
            this.panelBetween.Controls.Add(this.lblFontSize3);
            this.panelBetween.Enabled = false;
            this.panelBetween.Location = new System.Drawing.Point(195, 22);
            this.panelBetween.Name = "panelBetween";
            this.panelBetween.Size = new System.Drawing.Size(138, 49);
            this.panelBetween.TabIndex = 5;
            // 
            // lstBetweenKeep
            // 
            this.lstBetweenKeep.Location = new System.Drawing.Point(5, 25);
            this.lstBetweenKeep.Name = "lstBetweenKeep";
            this.lstBetweenKeep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstBetweenKeep.Properties.DropDownRows = 15;
            this.lstBetweenKeep.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstBetweenKeep.Size = new System.Drawing.Size(132, 20);
            this.lstBetweenKeep.TabIndex = 4;
            // 
            // txtFontSizeHigh
            // 
            this.txtFontSizeHigh.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtFontSizeHigh.Location = new System.Drawing.Point(75, 2);
            this.txtFontSizeHigh.Name = "txtFontSizeHigh";
            this.txtFontSizeHigh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtFontSizeHigh.Properties.Mask.EditMask = "##0";
            this.txtFontSizeHigh.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtFontSizeHigh.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtFontSizeHigh.Size = new System.Drawing.Size(40, 20);
            this.txtFontSizeHigh.TabIndex = 2;
            this.txtFontSizeHigh.EditValueChanged += new System.EventHandler(this.txtFontSizeHigh_EditValueChanged);
            // 
            // txtFontSizeLow
            // 
            this.txtFontSizeLow.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtFontSizeLow.Location = new System.Drawing.Point(5, 2);
            this.txtFontSizeLow.Name = "txtFontSizeLow";
            this.txtFontSizeLow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtFontSizeLow.Properties.Mask.EditMask = "##0";
            this.txtFontSizeLow.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtFontSizeLow.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtFontSizeLow.Size = new System.Drawing.Size(40, 20);
            this.txtFontSizeLow.TabIndex = 0;
            this.txtFontSizeLow.EditValueChanged += new System.EventHandler(this.txtFontSizeLow_EditValueChanged);
            // 
            // lblFontSize2
            // 
            this.lblFontSize2.Location = new System.Drawing.Point(51, 5);
            this.lblFontSize2.Name = "lblFontSize2";
            this.lblFontSize2.Size = new System.Drawing.Size(18, 13);
            this.lblFontSize2.TabIndex = 1;
            this.lblFontSize2.Text = "and";
            // 
            // lblFontSize3
            // 
            this.lblFontSize3.Location = new System.Drawing.Point(121, 5);
            this.lblFontSize3.Name = "lblFontSize3";
            this.lblFontSize3.Size = new System.Drawing.Size(10, 13);
            this.lblFontSize3.TabIndex = 3;
            this.lblFontSize3.Text = "pt";
            // 
            // lblFontSize
            // 
            this.lblFontSize.Location = new System.Drawing.Point(5, 4);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(47, 13);
            this.lblFontSize.TabIndex = 0;
            this.lblFontSize.Text = "Font size:";
            // 
            // radFontSize
            // 
            this.radFontSize.Location = new System.Drawing.Point(97, -3);
            this.radFontSize.Name = "radFontSize";
            this.radFontSize.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radFontSize.Properties.Appearance.Options.UseBackColor = true;
            this.radFontSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radFontSize.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Between")});
            this.radFontSize.Size = new System.Drawing.Size(93, 55);
            this.radFontSize.TabIndex = 2;
            this.radFontSize.SelectedIndexChanged += new System.EventHandler(this.radFontSize_SelectedIndexChanged);
            // 
            // btnCharSet
            // 
            this.btnCharSet.Location = new System.Drawing.Point(5, 304);
            this.btnCharSet.Name = "btnCharSet";
            this.btnCharSet.Size = new System.Drawing.Size(162, 23);
            this.btnCharSet.TabIndex = 8;
            this.btnCharSet.Text = "Character Set";
            this.btnCharSet.Click += new System.EventHandler(this.btnCharSet_Click);
            // 
            // panelPage
            // 
            this.panelPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPage.Controls.Add(this.btnConditionSetup);
            this.panelPage.Controls.Add(this.tipCondition);
            this.panelPage.Controls.Add(this.lblCondition);
            this.panelPage.Controls.Add(this.lstCondition);
            this.panelPage.Controls.Add(this.txtPage);
            this.panelPage.Controls.Add(this.txtPages);
            this.panelPage.Controls.Add(this.tipPages);
            this.panelPage.Controls.Add(this.lblPage);
            this.panelPage.Controls.Add(this.radPages);
            this.panelPage.Location = new System.Drawing.Point(3, 22);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(335, 94);
            this.panelPage.TabIndex = 0;
            // 
            // panelSide
            // 
            this.panelSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSide.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSide.Controls.Add(this.lblSide);
            this.panelSide.Controls.Add(this.radSides);
            this.panelSide.Location = new System.Drawing.Point(295, 12);
            this.panelSide.Name = "panelSide";
            this.panelSide.Size = new System.Drawing.Size(335, 94);
            this.panelSide.TabIndex = 0;
            // 
            // lblSide
            // 
            this.lblSide.Location = new System.Drawing.Point(5, 4);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(24, 13);
            this.lblSide.TabIndex = 0;
            this.lblSide.Text = "Side:";
            // 
            // radSides
            // 
            this.radSides.Location = new System.Drawing.Point(97, -3);
            this.radSides.Name = "radSides";
            this.radSides.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radSides.Properties.Appearance.Options.UseBackColor = true;
            this.radSides.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radSides.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Front only"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Back only"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Both")});
            this.radSides.Size = new System.Drawing.Size(93, 78);
            this.radSides.TabIndex = 1;
            // 
            // btnConditionSetup
            // 
            this.btnConditionSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConditionSetup.Location = new System.Drawing.Point(242, 0);
            this.btnConditionSetup.Name = "btnConditionSetup";
            this.btnConditionSetup.Size = new System.Drawing.Size(90, 23);
            this.btnConditionSetup.TabIndex = 3;
            this.btnConditionSetup.Text = "Setup...";
            this.btnConditionSetup.Click += new System.EventHandler(this.btnConditionSetup_Click);
            // 
            // tipCondition
            // 
            this.tipCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tipCondition.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipCondition.Location = new System.Drawing.Point(215, 1);
            this.tipCondition.Name = "tipCondition";
            this.tipCondition.Properties.AllowFocused = false;
            this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
            this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCondition.Size = new System.Drawing.Size(24, 24);
            toolTipItemCondition.Text = "The OCR process will only be performed on the selected documents. If you select a condition, configure the condition by pressing Setup. Only documents that pass the condition will be processed.";
            superToolTipCondition.Items.Add(toolTipItemCondition);
            this.tipCondition.SuperTip = superToolTipCondition;
            this.tipCondition.TabIndex = 2;
            // 
            // lblCondition
            // 
            this.lblCondition.Location = new System.Drawing.Point(5, 5);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(81, 13);
            this.lblCondition.TabIndex = 0;
            this.lblCondition.Text = "On document(s):";
            // 
            // lstCondition
            // 
            this.lstCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCondition.Location = new System.Drawing.Point(101, 2);
            this.lstCondition.Name = "lstCondition";
            this.lstCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstCondition.Properties.DropDownRows = 15;
            this.lstCondition.Properties.Items.AddRange(new object[] {
            "All",
            "First document",
            "If field value is equal to"});
            this.lstCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCondition.Size = new System.Drawing.Size(110, 20);
            this.lstCondition.TabIndex = 1;
            this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
            // 
            // txtPage
            // 
            this.txtPage.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtPage.Enabled = false;
            this.txtPage.Location = new System.Drawing.Point(200, 27);
            this.txtPage.Name = "txtPage";
            this.txtPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPage.Properties.Mask.EditMask = "###0";
            this.txtPage.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtPage.Properties.MinValue = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.txtPage.Size = new System.Drawing.Size(55, 20);
            this.txtPage.TabIndex = 6;
            this.txtPage.EditValueChanged += new System.EventHandler(this.txtPage_EditValueChanged);
            // 
            // txtPages
            // 
            this.txtPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPages.Enabled = false;
            this.txtPages.Location = new System.Drawing.Point(200, 71);
            this.txtPages.Name = "txtPages";
            this.txtPages.Size = new System.Drawing.Size(132, 20);
            this.txtPages.TabIndex = 8;
            this.txtPages.EditValueChanged += new System.EventHandler(this.txtPages_EditValueChanged);
            // 
            // tipPages
            // 
            this.tipPages.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipPages.Location = new System.Drawing.Point(164, 70);
            this.tipPages.Name = "tipPages";
            this.tipPages.Properties.AllowFocused = false;
            this.tipPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPages.Properties.Appearance.Options.UseBackColor = true;
            this.tipPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPages.Size = new System.Drawing.Size(24, 24);
            toolTipItemPages.Text = "Type page numbers or ranges separated by commas.\r\nNegative numbers identify pages starting from the end\r\nof the document.\r\nFor example, type 1, 3, 5-12, -7, -4--1";
            superToolTipPages.Items.Add(toolTipItemPages);
            this.tipPages.SuperTip = superToolTipPages;
            this.tipPages.TabIndex = 7;
            this.tipPages.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(5, 28);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(58, 13);
            this.lblPage.TabIndex = 4;
            this.lblPage.Text = "On page(s):";
            // 
            // radPages
            // 
            this.radPages.Location = new System.Drawing.Point(97, 21);
            this.radPages.Name = "radPages";
            this.radPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radPages.Properties.Appearance.Options.UseBackColor = true;
            this.radPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radPages.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Page"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Range")});
            this.radPages.Size = new System.Drawing.Size(93, 78);
            this.radPages.TabIndex = 5;
            this.radPages.SelectedIndexChanged += new System.EventHandler(this.radPages_SelectedIndexChanged);
            // 
            // panelLex
            // 
            this.panelLex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLex.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLex.Controls.Add(this.lstLex);
            this.panelLex.Controls.Add(this.tipLex);
            this.panelLex.Controls.Add(this.lblLex);
            this.panelLex.Location = new System.Drawing.Point(3, 199);
            this.panelLex.Name = "panelLex";
            this.panelLex.Size = new System.Drawing.Size(335, 25);
            this.panelLex.TabIndex = 6;
            // 
            // lstLex
            // 
            this.lstLex.Location = new System.Drawing.Point(101, 3);
            this.lstLex.Name = "lstLex";
            this.lstLex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLex.Properties.DropDownRows = 15;
            this.lstLex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstLex.Size = new System.Drawing.Size(100, 20);
            this.lstLex.TabIndex = 2;
            this.lstLex.SelectedIndexChanged += new System.EventHandler(this.lstLex_SelectedIndexChanged);
            // 
            // tipLex
            // 
            this.tipLex.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipLex.Location = new System.Drawing.Point(34, 0);
            this.tipLex.Name = "tipLex";
            this.tipLex.Properties.AllowFocused = false;
            this.tipLex.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLex.Properties.Appearance.Options.UseBackColor = true;
            this.tipLex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLex.Size = new System.Drawing.Size(24, 24);
            toolTipItemLex.Text = resources.GetString("toolTipItem8.Text");
            superToolTipLex.Items.Add(toolTipItemLex);
            this.tipLex.SuperTip = superToolTipLex;
            this.tipLex.TabIndex = 1;
            this.tipLex.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblLex
            // 
            this.lblLex.Location = new System.Drawing.Point(5, 4);
            this.lblLex.Name = "lblLex";
            this.lblLex.Size = new System.Drawing.Size(21, 13);
            this.lblLex.TabIndex = 0;
            this.lblLex.Text = "Lex:";
            // 
            // tipAppend
            // 
            this.tipAppend.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipAppend.Location = new System.Drawing.Point(8, 334);
            this.tipAppend.Name = "tipAppend";
            this.tipAppend.Properties.AllowFocused = false;
            this.tipAppend.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipAppend.Properties.Appearance.Options.UseBackColor = true;
            this.tipAppend.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipAppend.Size = new System.Drawing.Size(24, 24);
            toolTipItemAppend.Text = "The result will be added to the value that is already in the index field. Disable the option to overwrite with the result.";
            superToolTipAppend.Items.Add(toolTipItemAppend);
            this.tipAppend.SuperTip = superToolTipAppend;
            this.tipAppend.TabIndex = 12;
            this.tipAppend.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // panelZoneAlignment
            // 
            this.panelZoneAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelZoneAlignment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelZoneAlignment.Controls.Add(this.tipZoneAlignment);
            this.panelZoneAlignment.Controls.Add(this.radZoneAlignment);
            this.panelZoneAlignment.Controls.Add(this.lblZoneAlignment);
            this.panelZoneAlignment.Location = new System.Drawing.Point(3, 120);
            this.panelZoneAlignment.Name = "panelZoneAlignment";
            this.panelZoneAlignment.Size = new System.Drawing.Size(335, 48);
            this.panelZoneAlignment.TabIndex = 1;
            // 
            // tipZoneAlignment
            // 
            this.tipZoneAlignment.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipZoneAlignment.Location = new System.Drawing.Point(5, 20);
            this.tipZoneAlignment.Name = "tipZoneAlignment";
            this.tipZoneAlignment.Properties.AllowFocused = false;
            this.tipZoneAlignment.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipZoneAlignment.Properties.Appearance.Options.UseBackColor = true;
            this.tipZoneAlignment.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipZoneAlignment.Size = new System.Drawing.Size(24, 24);
            toolTipItemZoneAlignment.Text = "Select “with bottom” when you have mixed paper sizes in a batch and you rather want to align your OCR zone in relation to the bottom edge of the image.";
            superToolTipZoneAlignment.Items.Add(toolTipItemZoneAlignment);
            this.tipZoneAlignment.SuperTip = superToolTipZoneAlignment;
            this.tipZoneAlignment.TabIndex = 1;
            this.tipZoneAlignment.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // radZoneAlignment
            // 
            this.radZoneAlignment.Location = new System.Drawing.Point(97, -3);
            this.radZoneAlignment.Name = "radZoneAlignment";
            this.radZoneAlignment.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radZoneAlignment.Properties.Appearance.Options.UseBackColor = true;
            this.radZoneAlignment.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radZoneAlignment.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "with Top Left"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "with Bottom Left"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "with Top Right"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "with Bottom Right")});
            this.radZoneAlignment.Size = new System.Drawing.Size(238, 55);
            this.radZoneAlignment.TabIndex = 2;
            // 
            // lblZoneAlignment
            // 
            this.lblZoneAlignment.Location = new System.Drawing.Point(5, 4);
            this.lblZoneAlignment.Name = "lblZoneAlignment";
            this.lblZoneAlignment.Size = new System.Drawing.Size(53, 13);
            this.lblZoneAlignment.TabIndex = 0;
            this.lblZoneAlignment.Text = "Align zone:";
            // 
            // chkClear
            // 
            this.chkClear.Location = new System.Drawing.Point(32, 360);
            this.chkClear.Name = "chkClear";
            this.chkClear.Properties.Caption = "Clear original value if result is blank";
            this.chkClear.Size = new System.Drawing.Size(217, 19);
            this.chkClear.TabIndex = 15;
            this.chkClear.CheckedChanged += new System.EventHandler(this.chkClear_CheckedChanged);
            // 
            // chkAppend
            // 
            this.chkAppend.Location = new System.Drawing.Point(32, 337);
            this.chkAppend.Name = "chkAppend";
            this.chkAppend.Properties.Caption = "Append to original value";
            this.chkAppend.Size = new System.Drawing.Size(178, 19);
            this.chkAppend.TabIndex = 13;
            this.chkAppend.CheckedChanged += new System.EventHandler(this.chkAppend_CheckedChanged);
            // 
            // grpColorImageProcessing
            // 
            this.grpColorImageProcessing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpColorImageProcessing.Controls.Add(this.tipThickening);
            this.grpColorImageProcessing.Controls.Add(this.yipBrightness);
            this.grpColorImageProcessing.Controls.Add(this.lblVThickening);
            this.grpColorImageProcessing.Controls.Add(this.lblHThickening);
            this.grpColorImageProcessing.Controls.Add(this.lblThickening);
            this.grpColorImageProcessing.Controls.Add(this.lblDropOut);
            this.grpColorImageProcessing.Controls.Add(this.lstHThickening);
            this.grpColorImageProcessing.Controls.Add(this.txtBrightness);
            this.grpColorImageProcessing.Controls.Add(this.lblBrightness);
            this.grpColorImageProcessing.Controls.Add(this.lstVThickening);
            this.grpColorImageProcessing.Controls.Add(this.lstDropOut);
            this.grpColorImageProcessing.Location = new System.Drawing.Point(3, 54);
            this.grpColorImageProcessing.Name = "grpColorImageProcessing";
            this.grpColorImageProcessing.Size = new System.Drawing.Size(339, 73);
            this.grpColorImageProcessing.TabIndex = 1;
            this.grpColorImageProcessing.Text = "Image Processing";
            // 
            // tipThickening
            // 
            this.tipThickening.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipThickening.Location = new System.Drawing.Point(198, 45);
            this.tipThickening.Name = "tipThickening";
            this.tipThickening.Properties.AllowFocused = false;
            this.tipThickening.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipThickening.Properties.Appearance.Options.UseBackColor = true;
            this.tipThickening.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipThickening.Size = new System.Drawing.Size(24, 24);
            toolTipItemThickening.Text = resources.GetString("toolTipItem11.Text");
            toolTipTitleItemThickening.Appearance.Image = global::MisaRo.Properties.Resources.Thickening;
            toolTipTitleItemThickening.Appearance.Options.UseImage = true;
            toolTipTitleItemThickening.Image = global::MisaRo.Properties.Resources.Thickening;
            superToolTipThickening.Items.Add(toolTipItemThickening);
            superToolTipThickening.Items.Add(toolTipTitleItemThickening);
            this.tipThickening.SuperTip = superToolTipThickening;
            this.tipThickening.TabIndex = 6;
            this.tipThickening.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // yipBrightness
            // 
            this.yipBrightness.EditValue = global::MisaRo.Properties.Resources.Brightness_16;
            this.yipBrightness.Location = new System.Drawing.Point(8, 22);
            this.yipBrightness.Name = "yipBrightness";
            this.yipBrightness.Properties.AllowFocused = false;
            this.yipBrightness.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.yipBrightness.Properties.Appearance.Options.UseBackColor = true;
            this.yipBrightness.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.yipBrightness.Size = new System.Drawing.Size(24, 24);
            this.yipBrightness.TabIndex = 0;
            this.yipBrightness.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblVThickening
            // 
            this.lblVThickening.EditValue = global::MisaRo.Properties.Resources.ThickVert_16;
            this.lblVThickening.Location = new System.Drawing.Point(255, 45);
            this.lblVThickening.Name = "lblVThickening";
            this.lblVThickening.Properties.AllowFocused = false;
            this.lblVThickening.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblVThickening.Properties.Appearance.Options.UseBackColor = true;
            this.lblVThickening.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblVThickening.Size = new System.Drawing.Size(24, 24);
            this.lblVThickening.TabIndex = 9;
            this.lblVThickening.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblHThickening
            // 
            this.lblHThickening.EditValue = global::MisaRo.Properties.Resources.ThickHor_16;
            this.lblHThickening.Location = new System.Drawing.Point(255, 22);
            this.lblHThickening.Name = "lblHThickening";
            this.lblHThickening.Properties.AllowFocused = false;
            this.lblHThickening.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblHThickening.Properties.Appearance.Options.UseBackColor = true;
            this.lblHThickening.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblHThickening.Size = new System.Drawing.Size(24, 24);
            this.lblHThickening.TabIndex = 7;
            this.lblHThickening.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblThickening
            // 
            this.lblThickening.Location = new System.Drawing.Point(187, 28);
            this.lblThickening.Name = "lblThickening";
            this.lblThickening.Size = new System.Drawing.Size(54, 13);
            this.lblThickening.TabIndex = 5;
            this.lblThickening.Text = "Thickening:";
            // 
            // lblDropOut
            // 
            this.lblDropOut.Location = new System.Drawing.Point(8, 50);
            this.lblDropOut.Name = "lblDropOut";
            this.lblDropOut.Size = new System.Drawing.Size(46, 13);
            this.lblDropOut.TabIndex = 3;
            this.lblDropOut.Text = "Drop out:";
            // 
            // lstHThickening
            // 
            this.lstHThickening.Location = new System.Drawing.Point(295, 24);
            this.lstHThickening.Name = "lstHThickening";
            this.lstHThickening.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstHThickening.Properties.DropDownRows = 15;
            this.lstHThickening.Properties.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.lstHThickening.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstHThickening.Size = new System.Drawing.Size(40, 20);
            this.lstHThickening.TabIndex = 8;
            this.lstHThickening.SelectedIndexChanged += new System.EventHandler(this.lstHThickening_SelectedIndexChanged);
            // 
            // txtBrightness
            // 
            this.txtBrightness.EditValue = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.txtBrightness.Location = new System.Drawing.Point(104, 24);
            this.txtBrightness.Name = "txtBrightness";
            this.txtBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtBrightness.Properties.Mask.EditMask = "###0";
            this.txtBrightness.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtBrightness.Size = new System.Drawing.Size(64, 20);
            this.txtBrightness.TabIndex = 2;
            this.txtBrightness.EditValueChanged += new System.EventHandler(this.txtBrightness_EditValueChanged);
            // 
            // lblBrightness
            // 
            this.lblBrightness.Location = new System.Drawing.Point(8, 27);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new System.Drawing.Size(54, 13);
            this.lblBrightness.TabIndex = 1;
            this.lblBrightness.Text = "Brightness:";
            this.lblBrightness.Visible = false;
            // 
            // lstVThickening
            // 
            this.lstVThickening.Location = new System.Drawing.Point(295, 47);
            this.lstVThickening.Name = "lstVThickening";
            this.lstVThickening.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstVThickening.Properties.DropDownRows = 15;
            this.lstVThickening.Properties.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.lstVThickening.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstVThickening.Size = new System.Drawing.Size(40, 20);
            this.lstVThickening.TabIndex = 10;
            this.lstVThickening.SelectedIndexChanged += new System.EventHandler(this.lstVThickening_SelectedIndexChanged);
            // 
            // lstDropOut
            // 
            this.lstDropOut.Location = new System.Drawing.Point(104, 47);
            this.lstDropOut.Name = "lstDropOut";
            this.lstDropOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDropOut.Properties.DropDownRows = 15;
            this.lstDropOut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDropOut.Size = new System.Drawing.Size(64, 20);
            this.lstDropOut.TabIndex = 4;
            this.lstDropOut.SelectedIndexChanged += new System.EventHandler(this.lstDropOut_SelectedIndexChanged);
            // 
            // grpIndexField
            // 
            this.grpIndexField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpIndexField.Controls.Add(this.lstIndexField);
            this.grpIndexField.Location = new System.Drawing.Point(3, 0);
            this.grpIndexField.Name = "grpIndexField";
            this.grpIndexField.Size = new System.Drawing.Size(339, 50);
            this.grpIndexField.TabIndex = 0;
            this.grpIndexField.Text = "Index Field";
            // 
            // lstIndexField
            // 
            this.lstIndexField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstIndexField.Location = new System.Drawing.Point(5, 24);
            this.lstIndexField.Name = "lstIndexField";
            this.lstIndexField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstIndexField.Properties.DropDownRows = 15;
            this.lstIndexField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstIndexField.Size = new System.Drawing.Size(330, 20);
            this.lstIndexField.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(586, 670);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(682, 670);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(490, 670);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 23);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // CRuleExtractAdvancedOcrSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 705);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.splitOCRSettings);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.grpZone);
            this.Controls.Add(this.grpPage);
            this.Controls.Add(this.grpDocument);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "CRuleExtractAdvancedOcrSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced OCR - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CRuleExtractAdvancedOcrSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.CRuleExtractAdvancedOcrSetupDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRuleExtractAdvancedOcrSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CRuleExtractAdvancedOcrSetupDialog_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZone)).EndInit();
            this.grpZone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).EndInit();
            this.grpPage.ResumeLayout(false);
            this.grpPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocument)).EndInit();
            this.grpDocument.ResumeLayout(false);
            this.grpDocument.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRSettings)).EndInit();
            this.splitOCRSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRResult)).EndInit();
            this.splitOCRResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOCRResult)).EndInit();
            this.grpOCRResult.ResumeLayout(false);
            this.grpOCRResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOCRResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoTest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOCR)).EndInit();
            this.grpOCR.ResumeLayout(false);
            this.grpOCR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipConfidence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfidence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFontSize)).EndInit();
            this.panelFontSize.ResumeLayout(false);
            this.panelFontSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipBetweenKeep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBetween)).EndInit();
            this.panelBetween.ResumeLayout(false);
            this.panelBetween.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstBetweenKeep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSizeHigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSizeLow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).EndInit();
            this.panelPage.ResumeLayout(false);
            this.panelPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSide)).EndInit();
            this.panelSide.ResumeLayout(false);
            this.panelSide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSides.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLex)).EndInit();
            this.panelLex.ResumeLayout(false);
            this.panelLex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAppend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelZoneAlignment)).EndInit();
            this.panelZoneAlignment.ResumeLayout(false);
            this.panelZoneAlignment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipZoneAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radZoneAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColorImageProcessing)).EndInit();
            this.grpColorImageProcessing.ResumeLayout(false);
            this.grpColorImageProcessing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipThickening.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yipBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVThickening.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHThickening.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstHThickening.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVThickening.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDropOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIndexField)).EndInit();
            this.grpIndexField.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
