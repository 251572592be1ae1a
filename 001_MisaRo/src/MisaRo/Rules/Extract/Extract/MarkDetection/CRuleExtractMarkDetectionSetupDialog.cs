/*
 * Edits a mark-detection extraction rule in a DevExpress dialog while previewing pages of the
 * batch that is open. The constructor copies the rule's settings into the controls, and Load picks
 * the starting document and page. From there, navigation runs through SetDocument, SetRulePage,
 * SetPage and SetImage, which loads the page image into the selection control. Test builds a
 * temporary rule from the current control values, runs it on the displayed page, and shows the
 * black percentage, the pixel counts and the resulting value. With auto-test on, edits restart a
 * timer that runs Test once the user pauses. After OK, the caller reads the edited settings back
 * through the internal properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Dialog;
using MisaRo.Ocr;
using MisaRoLib;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Kofax.Eclipse.Base;

// ReSharper disable LocalizableElement
namespace MisaRo.Rules.Extract.Extract.MarkDetection
{
    internal class CRuleExtractMarkDetectionSetupDialog : XtraForm
    {
        /// <summary>
        /// Exporters, browse mode, job and batch names and setup start are only passed through: to
        /// the trial run of the rule in Test and to the condition setup dialog.
        /// </summary>
        private readonly IList<IExporter> m_Exporters;
        private readonly BrowseMode m_BrowseMode;
        private readonly string m_JobName;
        private readonly string m_BatchName;
        private readonly DateTime m_SetupStart;
        private readonly List<string> m_IndexFieldNames;

        /// <summary>
        /// Documents of the batch that can be previewed; both indexes below refer into this array.
        /// </summary>
        private readonly ICbDocument[] m_Document;
        /// <summary>
        /// Caller's current document and page, applied once in Load; a page out of range there is
        /// ignored by SetPage.
        /// </summary>
        private readonly int m_StartDocument;
        private readonly int m_StartPage;

        /// <summary>
        /// Zero-based index of the shown document and page; -1 means none yet, which makes
        /// SetRulePage and SetPage skip their work while the constructor fills controls.
        /// </summary>
        private int m_DocumentIndex;
        private int m_PageIndex;
        /// <summary>
        /// Lasso rectangle in centimetres, kept in sync with imgPage by RectangleChanged and passed
        /// back to imgPage whenever an image is loaded.
        /// </summary>
        private RectangleF m_SelectionCm;
        /// <summary>
        /// Size in centimetres of the last image that had a real size; it supplies the right or
        /// bottom offset for aligned zones.
        /// </summary>
        private SizeF m_ImageSizeCm;

        /// <summary>
        /// Output file of the displayed page; empty means no page is loaded, and ValidSnippet
        /// refuses to test in that case.
        /// </summary>
        private string m_TifFileName = string.Empty;

        /// <summary>
        /// Processing parameters last applied to the loaded image; -1 marks them as stale so Test
        /// reloads and reprocesses the image on its next run.
        /// </summary>
        private int m_BwBrightness = -1;
        private int m_BwDropOut = -1;
        private int m_HThickening = -1;
        private int m_VThickening = -1;

        /// <summary>
        /// Control setup runs while m_DocumentIndex is still -1, so the change handlers that fire
        /// as values are assigned do not navigate. The actual page load happens in Load.
        /// </summary>
        public CRuleExtractMarkDetectionSetupDialog(DateTime setupStart, IList<IExporter> exporters,
            BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument,
            int currentPage, List<string> indexFieldNames, CRuleExtractMarkDetection rule)
        {
            InitializeComponent();
            m_Exporters = exporters;
            m_BrowseMode = browseMode;
            m_JobName = jobName;
            m_BatchName = batchName;
            m_SetupStart = setupStart;
            m_IndexFieldNames = indexFieldNames;

            // Document mode hides the side selector. Pages mode moves the side selector into the
            // page panel's place and hides the page panel.
            switch (m_BrowseMode)
            {
                case BrowseMode.Document:
                    panelSide.Enabled = panelSide.Visible = false;
                    break;
                case BrowseMode.Pages:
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
            // Go To is offered only when the batch holds at least one document.
            btnGoToDocument.Enabled = 0 < m_Document.Length;

            txtPageNumber.Text = string.Empty;
            txtPageCount.Text = string.Empty;

            // Fits the image control one pixel inside the list box, which serves as its frame.
            imgPage.Left = lblBorder.Left + 1;
            imgPage.Top = lblBorder.Top + 1;
            imgPage.Width = lblBorder.Width - 2;
            imgPage.Height = lblBorder.Height - 2;
            imgPage.ScrollWheelStep = 2;

            imgPage.RectangleChanged += RectangleChanged;
            imgPage.RectangleChanging += RectangleChanged;

            foreach (var combo in new[] { lstIndexField })
            {
                combo.Properties.Items.AddRange(indexFieldNames);
            }
            // Drop-out items are added here rather than in the designer. They must exist before
            // SelectedIndex is set further down, and their order must match
            // TocrSettings.ColorDropOut.
            lstDropOut.Properties.Items.AddRange(new object[] { "None", "Red", "Green", "Blue"});

            txtDescription.Text = rule.Description;
            lstCondition.SelectedIndex = (int)rule.Condition;
            ConditionField = rule.ConditionField;
            ConditionSetup = rule.ConditionSetup;
            lstSides.SelectedIndex = (int)rule.OnSide;
            lstIndexField.Text = rule.IndexFieldName;
            chkAppend.Checked = rule.AppendToField;
            chkClear.Checked = rule.ClearIfBlank;
            radPages.SelectedIndex = (int)rule.PageSelectionType;
            var index = rule.PageIndex;
            // Stores the rule's zero-based page as a one-based spinner value, while negative
            // values (counted from the end) are kept as they are. For example, 0 shows as 1 and -2
            // stays -2; the PageIndex property reverses this.
            txtPage.Value = (0 <= index ? index + 1 : index);
            txtPages.Text = rule.PageList;
            m_SelectionCm = rule.SelectionCm;
            m_ImageSizeCm = rule.ImageSizeCm;
            // Maps the rule's alignment to a radio index in the same order as the Alignment
            // property's array. Any other alignment, including the middle ones, falls back to
            // top-left.
            radZoneAlignment.SelectedIndex = rule.Alignment == ContentAlignment.BottomLeft ? 1 :
                rule.Alignment == ContentAlignment.TopRight ? 2 : rule.Alignment == ContentAlignment.BottomRight ? 3 : 0;

            // PerformClick runs the menu item's ItemClick handler, which sets the Down flags that
            // the SelectionType property reads. It also sets imgPage's mode and enables or
            // disables the zone alignment panel. Any value other than Page, Top or Bottom selects
            // lasso.
            switch (rule.SelectionType)
            {
                case SelectionType.Page:
                    btnMnuSelectionFullPage.PerformClick();
                    break;
                case SelectionType.Top:
                    btnMnuSelectionTopHalf.PerformClick();
                    break;
                case SelectionType.Bottom:
                    btnMnuSelectionBottomHalf.PerformClick();
                    break;
                default:
                    btnMnuSelectionLasso.PerformClick();
                    break;
            }

            txtBrightness.Value = rule.Brightness;
            lstDropOut.SelectedIndex = (int)rule.DropOut;
            lstHThickening.SelectedIndex = rule.HorizontalThickness;
            lstVThickening.SelectedIndex = rule.VerticalThickness;
            txtBlackLevel.Value = Convert.ToDecimal(rule.BlackLevel);
            txtValueIfBlack.Text = rule.ValueIfBlack;
            txtValueIfWhite.Text = rule.ValueIfWhite;
        }

        /// <summary>
        /// MinimumSize is set to the designed size before maximizing, so the user cannot shrink the
        /// window below its layout. SetDocument already shows the page chosen by the rule's page
        /// selection; SetPage then switches to the caller's page if that page is in range.
        /// </summary>
        private void CRuleExtractMarkDetectionSetupDialog_Load(object sender, EventArgs e)
        {
            MinimumSize = new Size(Size.Width, Size.Height);
            WindowState = FormWindowState.Maximized;
            SetDocument(m_StartDocument);
            SetPage(m_StartPage);
        }

        /// <summary>
        /// Captures the size of the displayed image before clearing the control, so ImageSizeCm
        /// reports the last page shown.
        /// </summary>
        private void CRuleExtractMarkDetectionSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_ImageSizeCm = imgPage.ImageSizeCm;
            imgPage.Clear();
        }

        /// <summary>
        /// DialogResult is reset to None so that a failed check keeps the form open. Each check
        /// focuses the control at fault and then throws. The catch shows the message, including any
        /// exception from NumberList.Validate.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                if (-1 == lstIndexField.SelectedIndex)
                {
                    lstIndexField.Focus();
                    throw new Exception("Please select the index field to be set.");
                }

                // Page selection is only checked in Document mode; a One selection of 0 has no
                // page, because PageIndex keeps 0 as 0.
                if (m_BrowseMode == BrowseMode.Document)
                {
                    switch (PageSelectionType)
                    {
                        case CRuleExtractMarkDetection.PageSelection.One:
                            if (0 == txtPage.Value)
                            {
                                txtPage.Focus();
                                throw new Exception("Please select the page to be processed.");
                            }
                            break;
                        case CRuleExtractMarkDetection.PageSelection.List:
                            txtPages.Focus();
                            NumberList.Validate(PageList);
                            break;
                    }
                }
                if (SelectionType == SelectionType.Lasso && !imgPage.IsRectangleValid())
                {
                    imgPage.Focus();
                    throw new Exception("Please draw a rectangle around the image part to be processed.");
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// All document and page buttons pass a raw index, and SetDocument and SetPage ignore
        /// values outside the valid range.
        /// </summary>
        private void btnFirstDocument_Click(object sender, EventArgs e)
        {
            SetDocument(0);
        }

        private void btnPreviousDocument_Click(object sender, EventArgs e)
        {
            SetDocument(m_DocumentIndex - 1);
        }

        private void btnNextDocument_Click(object sender, EventArgs e)
        {
            SetDocument(m_DocumentIndex + 1);
        }

        private void btnLastDocument_Click(object sender, EventArgs e)
        {
            SetDocument(m_Document.Length - 1);
        }

        /// <summary>
        /// The dialog returns a one-based number, which is converted to a zero-based index.
        /// </summary>
        private void btnGoToDocument_Click(object sender, EventArgs e)
        {
            using (var dialog = new GoToDocumentDialog(m_Document.Length))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    SetDocument(dialog.DocumentNumber - 1);
                }
            }
        }

        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            SetPage(0);
        }

        private void btnPreviousPage_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex - 1);
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex + 1);
        }

        /// <summary>
        /// Relies on a selected document; this button is only enabled by SetPage once a document is
        /// shown.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            SetPage(m_Document[m_DocumentIndex].PageCount - 1);
        }

        /// <summary>
        /// An index out of range leaves the dialog unchanged. Otherwise the page label is blanked
        /// and the page count updated, and SetRulePage then picks the page that matches the rule's
        /// page selection.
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
        /// Document buttons are refreshed here, so they reflect the document even when the page
        /// request is rejected. With 3 documents at index 2, First and Prev are enabled and Next
        /// and Last are disabled. The OCR result is cleared, and an auto-test is scheduled whether
        /// or not the page changed.
        /// </summary>
        private void SetPage(int pageIndex)
        {
            if (0 <= m_DocumentIndex)
            {
                btnFirstDocument.Enabled = 0 < m_DocumentIndex;
                btnPreviousDocument.Enabled = 0 < m_DocumentIndex;
                btnNextDocument.Enabled = m_Document.Length > (m_DocumentIndex + 1);
                btnLastDocument.Enabled = m_Document.Length > (m_DocumentIndex + 1);

                txtOCRResult.Text = string.Empty;

                // A page is accepted if it is in range, or with any index when the document has no
                // pages. In the empty case SetImage just clears the image and the page label stays
                // blank.
                if ((0 <= pageIndex && (m_Document[m_DocumentIndex].PageCount > pageIndex)) ||
                    m_Document[m_DocumentIndex].PageCount == 0)
                {
                    m_PageIndex = pageIndex;

                    txtPageNumber.Text = string.Empty;
                    if (0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex)
                        txtPageNumber.Text = Convert.ToString(m_PageIndex + 1);

                    SetImage(m_DocumentIndex, m_PageIndex);

                    // For 5 pages at index 4, First and Prev are enabled and Next and Last are
                    // disabled.
                    btnFirstPage.Enabled = 0 < m_PageIndex;
                    btnPreviousPage.Enabled = 0 < m_PageIndex;
                    btnNextPage.Enabled = m_Document[m_DocumentIndex].PageCount > (m_PageIndex + 1);
                    btnLastPage.Enabled = m_Document[m_DocumentIndex].PageCount > (m_PageIndex + 1);
                }
            }

            AutoTest(500);
        }

        /// <summary>
        /// The timer is stopped first, so each scheduled test runs only once.
        /// </summary>
        private void timerTest_Tick(object sender, EventArgs e)
        {
            timerTest.Stop();
            Test();
        }

        /// <summary>
        /// Handles both RectangleChanging and RectangleChanged, so the stored rectangle and the
        /// Test button follow the drag while it happens. With clipping off, Test is disabled and
        /// nothing is stored.
        /// </summary>
        private void RectangleChanged(object sender, EventArgs e)
        {
            if (!imgPage.Clip)
            {
                btnTest.Enabled = false;
                return;
            }

            if (imgPage.Enabled)
            {
                m_SelectionCm = imgPage.ClipCoordinatesRectangleCm;
            }
            // Manual Test is allowed only with auto-test off, and, for a lasso, only with a
            // rectangle of positive width and height.
            btnTest.Enabled = !chkAutoTest.Checked && ((SelectionType != SelectionType.Lasso) ||
                                                       (0 < m_SelectionCm.Width && 0 < m_SelectionCm.Height));
            AutoTest(500);
        }

        /// <summary>
        /// The previous image's size is kept only if both of its dimensions are positive, so a
        /// cleared control does not overwrite the stored size.
        /// </summary>
        private void SetImage(int documentIndex, int pageIndex)
        {
            if (0.0f < imgPage.ImageSizeCm.Width)
            {
                if (0.0f < imgPage.ImageSizeCm.Height)
                {
                    m_ImageSizeCm = imgPage.ImageSizeCm;
                }
            }
            m_TifFileName = string.Empty;
            imgPage.ClearImage();
            if (0 <= pageIndex && m_Document[documentIndex].PageCount > pageIndex)
            {
                // GetPage takes a one-based page number.
                m_TifFileName = m_Document[documentIndex].GetPage(pageIndex + 1).OutputFileName;

                // The X offset is the stored image width for right-hand alignments and 0
                // otherwise; Y works the same way with height for bottom alignments. For example,
                // BottomRight with a 20 x 30 cm image passes (20, 30), and TopLeft passes (0, 0).
                imgPage.SetImage(m_TifFileName, SelectionType,
                    (ContentAlignment.TopRight == Alignment ||
                     ContentAlignment.MiddleRight == Alignment ||
                     ContentAlignment.BottomRight == Alignment
                        ? m_ImageSizeCm.Width
                        : 0.0f),
                    (ContentAlignment.BottomLeft == Alignment ||
                     ContentAlignment.BottomCenter == Alignment ||
                     ContentAlignment.BottomRight == Alignment
                        ? m_ImageSizeCm.Height
                        : 0.0f),
                    m_SelectionCm);
            }

            // A newly loaded image has no processing applied yet, so the cache is marked stale.
            m_BwBrightness = -1;
            m_BwDropOut = -1;
            m_HThickening = -1;
            m_VThickening = -1;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            Test();
        }

        /// <summary>
        /// Test is disabled while auto-test is on. Turning auto-test on runs a test almost at once;
        /// turning it off does nothing more, because AutoTest checks the box.
        /// </summary>
        private void chkAutoTest_CheckedChanged(object sender, EventArgs e)
        {
            btnTest.Enabled = !chkAutoTest.Checked && ((SelectionType != SelectionType.Lasso) ||
                                                       (0 < m_SelectionCm.Width && 0 < m_SelectionCm.Height));
            AutoTest(0);
        }

        /// <summary>
        /// Restarting the timer coalesces edits made in quick succession into one test after the
        /// last of them. A delay of 0 or less becomes 1 ms, because a Windows Forms timer needs a
        /// positive interval.
        /// </summary>
        private void AutoTest(int delay)
        {
            if (chkAutoTest.Checked)
            {
                timerTest.Stop();
                timerTest.Interval = (0 >= delay ? 1 : delay);
                timerTest.Start();
            }
        }

        /// <summary>
        /// Casts the combo index directly, so the combo items must stay in the enum's order; the
        /// Setup button is enabled only from the third item on.
        /// </summary>
        internal AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition Condition =>
            (AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition)lstCondition.SelectedIndex;

        internal string ConditionField { get; private set; }

        internal string ConditionSetup { get; private set; }

        internal CRuleExtractMarkDetection.SideSelection OnSide => 
            (CRuleExtractMarkDetection.SideSelection)lstSides.SelectedIndex;

        internal string IndexFieldName => lstIndexField.Text;

        internal bool AppendToField => chkAppend.Checked;

        internal bool ClearIfBlank => chkClear.Checked;

        internal CRuleExtractMarkDetection.PageSelection PageSelectionType =>
            (CRuleExtractMarkDetection.PageSelection)radPages.SelectedIndex;

        /// <summary>
        /// Converts the one-based spinner value to a zero-based index; 0 and negative values pass
        /// through unchanged. For example, 3 gives 2 and -1 gives -1.
        /// </summary>
        internal int PageIndex
        {
            get
            {
                var page = (int) txtPage.Value;
                if (0 < page)
                {
                    page--;
                }
                return page;
            }
        }

        internal string PageList => txtPages.Text.Trim();

        /// <summary>
        /// Reads which menu item is down, in the order full page, top half, bottom half, and falls
        /// back to lasso.
        /// </summary>
        internal SelectionType SelectionType
        {
            get
            {
                if (btnMnuSelectionFullPage.Down) return SelectionType.Page;
                if (btnMnuSelectionTopHalf.Down) return SelectionType.Top;
                return btnMnuSelectionBottomHalf.Down ? SelectionType.Bottom : SelectionType.Lasso;
            }
        }

        internal RectangleF SelectionCm => m_SelectionCm;

        internal SizeF ImageSizeCm => m_ImageSizeCm;

        /// <summary>
        /// The array order must match the radio items and the mapping in the constructor.
        /// </summary>
        internal ContentAlignment Alignment => new[]
        {
            ContentAlignment.TopLeft,
            ContentAlignment.BottomLeft,
            ContentAlignment.TopRight,
            ContentAlignment.BottomRight
        } [radZoneAlignment.SelectedIndex];

        internal int Brightness => (int) txtBrightness.Value;

        internal TocrSettings.ColorDropOut DropOut => (TocrSettings.ColorDropOut) lstDropOut.SelectedIndex;

        internal int HorizontalThickness => lstHThickening.SelectedIndex;

        internal int VerticalThickness => lstVThickening.SelectedIndex;

        internal float BlackLevel => (float)txtBlackLevel.Value;

        internal string ValueIfBlack => txtValueIfBlack.Text;

        internal string ValueIfWhite => txtValueIfWhite.Text;

        internal string Description => txtDescription.Text;

        /// <summary>
        /// Runs the rule on the displayed page without touching the real index fields. The result
        /// goes into one scratch entry labelled "Text", which is then shown in the memo.
        /// </summary>
        private void Test()
        {
            if (!ValidSnippet())
            {
                return;
            }
            var indexes = new[]
            {
                new IndexInfo("Text", string.Empty)
            };
            var rule = new CRuleExtractMarkDetection
            {
                IndexFieldName = indexes[0].Label,
                PageSelectionType = PageSelectionType,
                PageIndex = m_PageIndex,
                PageList = PageList,
                SelectionType = SelectionType,
                SelectionCm = SelectionCm,
                ImageSizeCm = ImageSizeCm,
                Alignment = Alignment,
                Brightness = Brightness,
                DropOut = DropOut,
                HorizontalThickness = HorizontalThickness,
                VerticalThickness = VerticalThickness,
                BlackLevel = BlackLevel,
                ValueIfBlack = ValueIfBlack,
                ValueIfWhite = ValueIfWhite
            };
            using (new WaitCursor(this))
            {
                // The image is reloaded and reprocessed only when brightness, drop-out or
                // thickening differ from the values last applied. The change handlers set the
                // cached values to -1 to force this step.
                if (m_BwBrightness != Brightness || m_BwDropOut != lstDropOut.SelectedIndex ||
                    m_HThickening != lstHThickening.SelectedIndex ||
                    m_VThickening != lstVThickening.SelectedIndex)
                {
                    m_BwBrightness = Brightness;
                    m_BwDropOut = lstDropOut.SelectedIndex;
                    m_HThickening = lstHThickening.SelectedIndex;
                    m_VThickening = lstVThickening.SelectedIndex;

                    imgPage.SetImage(m_TifFileName, SelectionType,
                        (ContentAlignment.TopRight == Alignment ||
                         ContentAlignment.MiddleRight == Alignment ||
                         ContentAlignment.BottomRight == Alignment
                            ? m_ImageSizeCm.Width
                            : 0.0f),
                        (ContentAlignment.BottomLeft == Alignment ||
                         ContentAlignment.BottomCenter == Alignment ||
                         ContentAlignment.BottomRight == Alignment
                            ? m_ImageSizeCm.Height
                            : 0.0f),
                        m_SelectionCm);

                    imgPage.ImageProcessing(m_BwBrightness, m_BwDropOut, m_HThickening, m_VThickening);
                }

                try
                {
                    txtResultBlackLevel.Text = string.Empty;
                    txtBlackPixelCount.Text = string.Empty;
                    txtPixelCount.Text = string.Empty;
                    txtOCRResult.Text = string.Empty;
                    // Result fields are cleared and Test disabled, and Update repaints the form
                    // before the run, which can take a while, starts.
                    btnTest.Enabled = false;
                    Update();
                    // StartExtract, Apply and EndExtract run in this order around the single page;
                    // the page number passed to Apply is one-based.
                    rule.StartExtract();
                    rule.Apply(false, m_Exporters, null, "",
                        m_BrowseMode, m_JobName, m_BatchName,
                        13579, 54321, 36791, m_SetupStart, 49384,
                        m_Document[m_DocumentIndex], DateTime.Now, m_PageIndex + 1, ref indexes);
                    rule.EndExtract();

                    // Black percentage is shown with three decimals, and the counts with group
                    // separators, so 12345 shows as 12,345.
                    txtResultBlackLevel.Text = rule.BlackPercentage.ToString("0.000");
                    txtBlackPixelCount.Text = rule.BlackPixelCount.ToString("0,0");
                    txtPixelCount.Text = rule.PixelCount.ToString("0,0");
                    txtOCRResult.Lines = indexes[0].Values;
                }
                finally
                {
                    // The finally block re-enables Test even if the run throws, unless auto-test
                    // is on.
                    btnTest.Enabled = !chkAutoTest.Checked;
                }
            }
        }

        /// <summary>
        /// Turns the checks into a message box and a false result, so Test can simply return. A
        /// non-empty file name also guarantees that a document is selected.
        /// </summary>
        private bool ValidSnippet()
        {
            try
            {
                if (string.IsNullOrEmpty(m_TifFileName))
                {
                    throw new Exception("No page is currently selected.");
                }
                else if (SelectionType == SelectionType.Lasso && !imgPage.IsRectangleValid())
                {
                    throw new Exception("Please draw a rectangle around the image part to be processed.");
                }
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }
            return false;
        }

        private void txtPage_EditValueChanged(object sender, EventArgs e)
        {
            SetRulePage();
        }

        /// <summary>
        /// Works out which page to preview from the page selection. One uses PageIndex, List uses
        /// the first number of the evaluated list made zero-based, and All, or a list that fails to
        /// evaluate, gives 0.
        /// </summary>
        private void SetRulePage()
        {
            if (0 <= m_DocumentIndex)
            {
                var index = 0;
                switch (PageSelectionType)
                {
                    case CRuleExtractMarkDetection.PageSelection.List:
                        try
                        {
                            var list = NumberList.Evaluate(PageList, m_Document[m_DocumentIndex].PageCount);
                            index = list[0] - 1;
                        }
                        catch (Exception)
                        {
                            // No point surfacing any exception in UI
                        }
                        break;
                    case CRuleExtractMarkDetection.PageSelection.One:
                        index = PageIndex;
                        break;
                }
                // A negative index counts from the end, so in a 10-page document -1 becomes 9. The
                // result is then clamped to the valid range; with 0 pages the index ends at -1,
                // which SetPage accepts for an empty document.
                if (index < 0)
                {
                    index = m_Document[m_DocumentIndex].PageCount + index;
                }

                if (index < 0)
                {
                    index = 0;
                }
                else if (index >= m_Document[m_DocumentIndex].PageCount)
                {
                    index = m_Document[m_DocumentIndex].PageCount - 1;
                }

                SetPage(index);
            }
        }

        /// <summary>
        /// Each selection handler sets its own item down and the other three up, so exactly one is
        /// down for SelectionType to read. Only lasso enables zone alignment; its Test button
        /// depends on a stored rectangle with nonzero size.
        /// </summary>
        private void btnMnuSelectionLasso_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionLasso.Glyph;
            btnZoneLocation.Text = btnMnuSelectionLasso.Caption;
            imgPage.SelectionType = SelectionType.Lasso;
            panelZoneAlignment.Enabled = true;
            btnTest.Enabled = ((m_SelectionCm.Width != 0.0f) && (m_SelectionCm.Height != 0.0f));
            btnMnuSelectionLasso.Down = true;
            btnMnuSelectionFullPage.Down = false;
            btnMnuSelectionTopHalf.Down = false;
            btnMnuSelectionBottomHalf.Down = false;
        }

        private void btnMnuSelectionFullPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionFullPage.Glyph;
            btnZoneLocation.Text = btnMnuSelectionFullPage.Caption;
            imgPage.SelectionType = SelectionType.Page;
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
            imgPage.SelectionType = SelectionType.Top;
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
            imgPage.SelectionType = SelectionType.Bottom;
            panelZoneAlignment.Enabled = false;
            btnTest.Enabled = true;
            btnMnuSelectionLasso.Down = false;
            btnMnuSelectionFullPage.Down = false;
            btnMnuSelectionTopHalf.Down = false;
            btnMnuSelectionBottomHalf.Down = true;
        }

        private void btnZoneLocation_Click(object sender, EventArgs e)
        {
            Utilities.ShowMenu(this, btnZoneLocation, popupMenuSelection);
        }

        /// <summary>
        /// Clearing the cached brightness forces reprocessing on the next test. Typing in the
        /// spinner waits 500 ms, while the combo handlers below test at once.
        /// </summary>
        private void txtBrightness_EditValueChanged(object sender, EventArgs e)
        {
            m_BwBrightness = -1;
            AutoTest(500);
        }

        private void lstDropOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_BwDropOut = -1;
            AutoTest(0);
        }

        private void lstHThickening_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_HThickening = -1;
            AutoTest(0);
        }

        private void lstVThickening_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_VThickening = -1;
            AutoTest(0);
        }

        /// <summary>
        /// Maps radio index to its input control: Page to txtPage, All to none, Range to txtPages.
        /// Only the control of the selected item is enabled.
        /// </summary>
        private void radPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (var index = 0; index < 3; index++)
            {
                var control = new[] { txtPage, null, txtPages }[index];
                if (control != null)
                {
                    control.Enabled = (index == radPages.SelectedIndex);
                }
            }

            SetRulePage();
        }

        private void txtPages_EditValueChanged(object sender, EventArgs e)
        {
            SetRulePage();
        }

        private void txtBlackLevel_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        /// <summary>
        /// With KeyPreview on, the form sees key presses first and passes the Ctrl and Shift states
        /// on to the image control.
        /// </summary>
        private void CRuleExtractMarkDetectionSetupDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
            {
                imgPage.CtrlDown();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                imgPage.ShiftDown();
            }
        }

        private void CRuleExtractMarkDetectionSetupDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
            {
                imgPage.CtrlUp();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                imgPage.ShiftUp();
            }
        }

        /// <summary>
        /// Converts the point just below the button from client to screen coordinates to place the
        /// popup.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            var pt = btnSettings.Location;
            pt.Offset(0, btnSettings.Height);
            popupMenuSettings.ShowPopup(PointToScreen(pt));
        }

        /// <summary>
        /// Copy items need lasso mode. Paste items also need the clipboard to hold settings of the
        /// matching type, which FromClipboard signals by returning non-null.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            mnuCopySelection.Enabled = SelectionType.Lasso == SelectionType;
            mnuPasteSelection.Enabled = ((SelectionType == SelectionType.Lasso) &&
                                         (null != Utilities.FromClipboard(new LassoSelectionSettings())));
            mnuCopySelectionSize.Enabled = SelectionType.Lasso == SelectionType;
            mnuPasteSelectionSize.Enabled = ((SelectionType == SelectionType.Lasso) &&
                                             (null != Utilities.FromClipboard(new LassoSizeSettings())));
        }

        private void mnuCopySelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utilities.ToClipboard(new LassoSelectionSettings
            {
                SelectionCm = imgPage.ClipCoordinatesRectangleCm
            });
        }

        private void mnuPasteSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            var settings = (LassoSelectionSettings)Utilities.FromClipboard(new LassoSelectionSettings());
            if (null != settings)
            {
                imgPage.SetSelectionCm(settings.SelectionCm);
            }
        }

        private void mnuCopySelectionSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utilities.ToClipboard(new LassoSizeSettings
            {
                SizeCm = imgPage.ClipCoordinatesRectangleCm.Size
            });
        }

        /// <summary>
        /// Keeps the current rectangle's position and replaces only its size.
        /// </summary>
        private void mnuPasteSelectionSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            var settings = (LassoSizeSettings)Utilities.FromClipboard(new LassoSizeSettings());
            if (null != settings)
            {
                imgPage.SetSelectionCm(new RectangleF(imgPage.ClipCoordinatesRectangleCm.Location, settings.SizeCm));
            }
        }

        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnConditionSetup.Enabled = 2 <= lstCondition.SelectedIndex;
        }

        /// <summary>
        /// The condition dialog works on copies of the condition fields, which are written back
        /// only on OK.
        /// </summary>
        private void btnConditionSetup_Click(object sender, EventArgs e)
        {
            // With no selected document, the original file name is passed as an empty string.
            using (var d = new AdvancedOcr.ConditionSetupDialog(m_JobName, m_BatchName,
                0 <= m_DocumentIndex ? OriginalFileName(m_Document[m_DocumentIndex]) : string.Empty,
                Condition, m_IndexFieldNames))
            {
                d.ConditionField = ConditionField;
                d.ConditionSetup = ConditionSetup;
                if (DialogResult.OK == d.ShowDialog())
                {
                    ConditionField = d.ConditionField;
                    ConditionSetup = d.ConditionSetup;
                }
            }
        }

        /// <summary>
        /// Reads the InputFileName property of the first page (GetPage is one-based). A document
        /// with no pages, a page without extended properties, a missing key or a null value all
        /// give an empty string.
        /// </summary>
        private static string OriginalFileName(ICbDocument document)
        {
            var originalFileName = string.Empty;
            if (0 < document.PageCount)
            {
                var pageEx = document.GetPage(1) as IPageEx;
                if (null != pageEx)
                {
                    if ((false == pageEx.Properties.TryGetValue(
                        "InputFileName", out originalFileName)) ||
                        (null == originalFileName))
                    {
                        originalFileName = string.Empty;
                    }
                }
            }
            return originalFileName;
        }

        /// <summary>
        /// Opens the online help page for this rule.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://help.example/metatool/metatool-help/extraction/060-550/");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The code above depends on these control names, on the order of the
        /// combo and radio items, and on the event wiring done here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip4 = new SuperToolTip();
            ToolTipItem toolTipItem4 = new ToolTipItem();
            SuperToolTip superToolTip5 = new SuperToolTip();
            ToolTipItem toolTipItem5 = new ToolTipItem();
            SuperToolTip superToolTip6 = new SuperToolTip();
            ToolTipItem toolTipItem6 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CRuleExtractMarkDetectionSetupDialog));
            SuperToolTip superToolTip7 = new SuperToolTip();
            ToolTipItem toolTipItem7 = new ToolTipItem();
            SuperToolTip superToolTip8 = new SuperToolTip();
            ToolTipItem toolTipItem8 = new ToolTipItem();
            SuperToolTip superToolTip9 = new SuperToolTip();
            ToolTipItem toolTipItem9 = new ToolTipItem();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            toolTipControllerForPopupMenu = new ToolTipController(components);
            popupMenuSelection = new PopupMenu(components);
            btnMnuSelectionLasso = new BarButtonItem();
            btnMnuSelectionFullPage = new BarButtonItem();
            btnMnuSelectionTopHalf = new BarButtonItem();
            btnMnuSelectionBottomHalf = new BarButtonItem();
            barManagerForPopupMenu = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mnuCopySelection = new BarButtonItem();
            mnuPasteSelection = new BarButtonItem();
            mnuCopySelectionSize = new BarButtonItem();
            mnuPasteSelectionSize = new BarButtonItem();
            btnZoneLocation = new DropDownButton();
            timerTest = new System.Windows.Forms.Timer(components);
            txtDescription = new TextEdit();
            lblDescription = new LabelControl();
            grpZone = new GroupControl();
            grpPage = new GroupControl();
            lblPageNumber = new LabelControl();
            txtPageCount = new LabelControl();
            txtPageNumber = new LabelControl();
            btnLastPage = new SimpleButton();
            btnNextPage = new SimpleButton();
            btnPreviousPage = new SimpleButton();
            btnFirstPage = new SimpleButton();
            grpDocument = new GroupControl();
            btnGoToDocument = new SimpleButton();
            lblDocumentNumber = new LabelControl();
            txtDocumentCount = new LabelControl();
            btnLastDocument = new SimpleButton();
            txtDocumentNumber = new LabelControl();
            btnNextDocument = new SimpleButton();
            btnPreviousDocument = new SimpleButton();
            btnFirstDocument = new SimpleButton();
            tipDescription = new PictureEdit();
            splitOCRSettings = new SplitContainerControl();
            splitOCRResult = new SplitContainerControl();
            imgPage = new MisaRo.Controls.DrawSelection();
            lblBorder = new ListBoxControl();
            grpOCRResult = new GroupControl();
            lblResultBlackLevelPercent = new LabelControl();
            lblPixelCount = new LabelControl();
            txtPixelCount = new LabelControl();
            lblBlackPixelCount = new LabelControl();
            txtBlackPixelCount = new LabelControl();
            txtResultBlackLevel = new LabelControl();
            txtOCRResult = new MemoEdit();
            lblResultBlackLevel = new LabelControl();
            chkAutoTest = new CheckEdit();
            btnTest = new SimpleButton();
            grpOCR = new GroupControl();
            pictureEdit1 = new PictureEdit();
            tipClear = new PictureEdit();
            tipAppend = new PictureEdit();
            chkClear = new CheckEdit();
            chkAppend = new CheckEdit();
            txtBlackLevel = new SpinEdit();
            lblValueIfBlack = new LabelControl();
            lblValueIfWhite = new LabelControl();
            lblValue = new LabelControl();
            txtValueIfWhite = new TextEdit();
            txtValueIfBlack = new TextEdit();
            lblPercent = new LabelControl();
            panelSide = new PanelControl();
            lstSides = new ComboBoxEdit();
            lblSide = new LabelControl();
            tipBlackLevel = new PictureEdit();
            lblBlackLevel = new LabelControl();
            pictureEdit2 = new PictureEdit();
            panelPage = new PanelControl();
            btnConditionSetup = new SimpleButton();
            tipCondition = new PictureEdit();
            lblCondition = new LabelControl();
            lstCondition = new ComboBoxEdit();
            txtPage = new SpinEdit();
            txtPages = new TextEdit();
            tipPages = new PictureEdit();
            lblPage = new LabelControl();
            radPages = new RadioGroup();
            panelZoneAlignment = new PanelControl();
            tipZoneAlignment = new PictureEdit();
            radZoneAlignment = new RadioGroup();
            lblZoneAlignment = new LabelControl();
            grpColorImageProcessing = new GroupControl();
            tipThickening = new PictureEdit();
            yipBrightness = new PictureEdit();
            lblVThickening = new PictureEdit();
            lblHThickening = new PictureEdit();
            lblThickening = new LabelControl();
            lblDropOut = new LabelControl();
            lstHThickening = new ComboBoxEdit();
            txtBrightness = new SpinEdit();
            lblBrightness = new LabelControl();
            lstVThickening = new ComboBoxEdit();
            lstDropOut = new ComboBoxEdit();
            grpIndexField = new GroupControl();
            lstIndexField = new ComboBoxEdit();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            btnSettings = new SimpleButton();
            popupMenuSettings = new PopupMenu(components);
            btnHelp = new SimpleButton();
            ((ISupportInitialize)popupMenuSelection).BeginInit();
            ((ISupportInitialize)barManagerForPopupMenu).BeginInit();
            ((ISupportInitialize)txtDescription.Properties).BeginInit();
            ((ISupportInitialize)grpZone).BeginInit();
            grpZone.SuspendLayout();
            ((ISupportInitialize)grpPage).BeginInit();
            grpPage.SuspendLayout();
            ((ISupportInitialize)grpDocument).BeginInit();
            grpDocument.SuspendLayout();
            ((ISupportInitialize)tipDescription.Properties).BeginInit();
            ((ISupportInitialize)splitOCRSettings).BeginInit();
            splitOCRSettings.SuspendLayout();
            ((ISupportInitialize)splitOCRResult).BeginInit();
            splitOCRResult.SuspendLayout();
            ((ISupportInitialize)lblBorder).BeginInit();
            ((ISupportInitialize)grpOCRResult).BeginInit();
            grpOCRResult.SuspendLayout();
            ((ISupportInitialize)txtOCRResult.Properties).BeginInit();
            ((ISupportInitialize)chkAutoTest.Properties).BeginInit();
            ((ISupportInitialize)grpOCR).BeginInit();
            grpOCR.SuspendLayout();
            ((ISupportInitialize)pictureEdit1.Properties).BeginInit();
            ((ISupportInitialize)tipClear.Properties).BeginInit();
            ((ISupportInitialize)tipAppend.Properties).BeginInit();
            ((ISupportInitialize)chkClear.Properties).BeginInit();
            ((ISupportInitialize)chkAppend.Properties).BeginInit();
            ((ISupportInitialize)txtBlackLevel.Properties).BeginInit();
            ((ISupportInitialize)txtValueIfWhite.Properties).BeginInit();
            ((ISupportInitialize)txtValueIfBlack.Properties).BeginInit();
            ((ISupportInitialize)panelSide).BeginInit();
            panelSide.SuspendLayout();
            ((ISupportInitialize)lstSides.Properties).BeginInit();
            ((ISupportInitialize)tipBlackLevel.Properties).BeginInit();
            ((ISupportInitialize)pictureEdit2.Properties).BeginInit();
            ((ISupportInitialize)panelPage).BeginInit();
            panelPage.SuspendLayout();
            ((ISupportInitialize)tipCondition.Properties).BeginInit();
            ((ISupportInitialize)lstCondition.Properties).BeginInit();
            ((ISupportInitialize)txtPage.Properties).BeginInit();
            ((ISupportInitialize)txtPages.Properties).BeginInit();
            ((ISupportInitialize)tipPages.Properties).BeginInit();
            ((ISupportInitialize)radPages.Properties).BeginInit();
            ((ISupportInitialize)panelZoneAlignment).BeginInit();
            panelZoneAlignment.SuspendLayout();
            ((ISupportInitialize)tipZoneAlignment.Properties).BeginInit();
            ((ISupportInitialize)radZoneAlignment.Properties).BeginInit();
            ((ISupportInitialize)grpColorImageProcessing).BeginInit();
            grpColorImageProcessing.SuspendLayout();
            ((ISupportInitialize)tipThickening.Properties).BeginInit();
            ((ISupportInitialize)yipBrightness.Properties).BeginInit();
            ((ISupportInitialize)lblVThickening.Properties).BeginInit();
            ((ISupportInitialize)lblHThickening.Properties).BeginInit();
            ((ISupportInitialize)lstHThickening.Properties).BeginInit();
            ((ISupportInitialize)txtBrightness.Properties).BeginInit();
            ((ISupportInitialize)lstVThickening.Properties).BeginInit();
            ((ISupportInitialize)lstDropOut.Properties).BeginInit();
            ((ISupportInitialize)grpIndexField).BeginInit();
            grpIndexField.SuspendLayout();
            ((ISupportInitialize)lstIndexField.Properties).BeginInit();
            ((ISupportInitialize)popupMenuSettings).BeginInit();
            SuspendLayout();
            // 
            // toolTipControllerForPopupMenu
            // 
            toolTipControllerForPopupMenu.AutoPopDelay = 30000;
            // 
            // popupMenuSelection
            // 
            popupMenuSelection.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(btnMnuSelectionLasso),
                new LinkPersistInfo(btnMnuSelectionFullPage),
                new LinkPersistInfo(btnMnuSelectionTopHalf),
                new LinkPersistInfo(btnMnuSelectionBottomHalf)
            });
            popupMenuSelection.Manager = barManagerForPopupMenu;
            popupMenuSelection.Name = "popupMenuSelection";
            // 
            // btnMnuSelectionLasso
            // 
            btnMnuSelectionLasso.ButtonStyle = BarButtonStyle.Check;
            btnMnuSelectionLasso.Caption = "Lasso";
            btnMnuSelectionLasso.Glyph = MisaRo.Properties.Resources.SelectionTypeLasso_32;
            btnMnuSelectionLasso.Id = 0;
            btnMnuSelectionLasso.Name = "btnMnuSelectionLasso";
            btnMnuSelectionLasso.ItemClick += btnMnuSelectionLasso_ItemClick;
            // 
            // btnMnuSelectionFullPage
            // 
            btnMnuSelectionFullPage.ButtonStyle = BarButtonStyle.Check;
            btnMnuSelectionFullPage.Caption = "Full Page";
            btnMnuSelectionFullPage.Glyph = MisaRo.Properties.Resources.SelectionTypeAll_32;
            btnMnuSelectionFullPage.Id = 1;
            btnMnuSelectionFullPage.Name = "btnMnuSelectionFullPage";
            btnMnuSelectionFullPage.ItemClick += btnMnuSelectionFullPage_ItemClick;
            // 
            // btnMnuSelectionTopHalf
            // 
            btnMnuSelectionTopHalf.ButtonStyle = BarButtonStyle.Check;
            btnMnuSelectionTopHalf.Caption = "Top Half";
            btnMnuSelectionTopHalf.Glyph = MisaRo.Properties.Resources.SelectionTypeTop_32;
            btnMnuSelectionTopHalf.Id = 2;
            btnMnuSelectionTopHalf.Name = "btnMnuSelectionTopHalf";
            btnMnuSelectionTopHalf.ItemClick += btnMnuSelectionTopHalf_ItemClick;
            // 
            // btnMnuSelectionBottomHalf
            // 
            btnMnuSelectionBottomHalf.ButtonStyle = BarButtonStyle.Check;
            btnMnuSelectionBottomHalf.Caption = "Bottom Half";
            btnMnuSelectionBottomHalf.Glyph = MisaRo.Properties.Resources.SelectionTypeBottom_32;
            btnMnuSelectionBottomHalf.Id = 3;
            btnMnuSelectionBottomHalf.Name = "btnMnuSelectionBottomHalf";
            btnMnuSelectionBottomHalf.ItemClick += btnMnuSelectionBottomHalf_ItemClick;
            // 
            // barManagerForPopupMenu
            // 
            barManagerForPopupMenu.DockControls.Add(barDockControlTop);
            barManagerForPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerForPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerForPopupMenu.DockControls.Add(barDockControlRight);
            barManagerForPopupMenu.Form = this;
            barManagerForPopupMenu.Items.AddRange(new BarItem[]
            {
                btnMnuSelectionLasso,
                btnMnuSelectionFullPage,
                btnMnuSelectionTopHalf,
                btnMnuSelectionBottomHalf,
                mnuCopySelection,
                mnuPasteSelection,
                mnuCopySelectionSize,
                mnuPasteSelectionSize
            });
            barManagerForPopupMenu.MaxItemId = 10;
            // 
            // mnuCopySelection
            // 
            mnuCopySelection.Caption = "Copy Selection Coordinates";
            mnuCopySelection.Id = 6;
            mnuCopySelection.Name = "mnuCopySelection";
            mnuCopySelection.ItemClick += mnuCopySelection_ItemClick;
            // 
            // mnuPasteSelection
            // 
            mnuPasteSelection.Caption = "Paste Selection Coordinates";
            mnuPasteSelection.Id = 7;
            mnuPasteSelection.Name = "mnuPasteSelection";
            mnuPasteSelection.ItemClick += mnuPasteSelection_ItemClick;
            // 
            // mnuCopySelectionSize
            // 
            mnuCopySelectionSize.Caption = "Copy Selection Size";
            mnuCopySelectionSize.Id = 8;
            mnuCopySelectionSize.Name = "mnuCopySelectionSize";
            mnuCopySelectionSize.ItemClick += mnuCopySelectionSize_ItemClick;
            // 
            // mnuPasteSelectionSize
            // 
            mnuPasteSelectionSize.Caption = "Paste Selection Size";
            mnuPasteSelectionSize.Id = 9;
            mnuPasteSelectionSize.Name = "mnuPasteSelectionSize";
            mnuPasteSelectionSize.ItemClick += mnuPasteSelectionSize_ItemClick;
            // 
            // btnZoneLocation
            // 
            btnZoneLocation.AllowFocus = false;
            btnZoneLocation.DropDownControl = popupMenuSelection;
            btnZoneLocation.Image = MisaRo.Properties.Resources.SelectionTypeBottom_32;
            btnZoneLocation.ImageLocation = ImageLocation.MiddleCenter;
            btnZoneLocation.Location = new Point(5, 25);
            btnZoneLocation.Name = "btnZoneLocation";
            barManagerForPopupMenu.SetPopupContextMenu(btnZoneLocation, popupMenuSelection);
            btnZoneLocation.Size = new Size(94, 74);
            btnZoneLocation.TabIndex = 16;
            btnZoneLocation.Text = "Bottom Half";
            btnZoneLocation.Click += btnZoneLocation_Click;
            // 
            // timerTest
            // 
            timerTest.Interval = 500;
            timerTest.Tick += timerTest_Tick;
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.EditValue = "";
            txtDescription.Location = new Point(110, 118);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(662, 20);
            txtDescription.TabIndex = 5;
            // 
            // lblDescription
            // 
            lblDescription.Location = new Point(7, 121);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(57, 13);
            lblDescription.TabIndex = 3;
            lblDescription.Text = "Description:";
            // 
            // grpZone
            // 
            grpZone.Controls.Add(btnZoneLocation);
            grpZone.Location = new Point(472, 8);
            grpZone.Name = "grpZone";
            grpZone.Size = new Size(104, 104);
            grpZone.TabIndex = 2;
            grpZone.Text = "Zone";
            // 
            // grpPage
            // 
            grpPage.Controls.Add(lblPageNumber);
            grpPage.Controls.Add(txtPageCount);
            grpPage.Controls.Add(txtPageNumber);
            grpPage.Controls.Add(btnLastPage);
            grpPage.Controls.Add(btnNextPage);
            grpPage.Controls.Add(btnPreviousPage);
            grpPage.Controls.Add(btnFirstPage);
            grpPage.Location = new Point(264, 8);
            grpPage.Name = "grpPage";
            grpPage.Size = new Size(202, 104);
            grpPage.TabIndex = 1;
            grpPage.Text = "Page";
            // 
            // lblPageNumber
            // 
            lblPageNumber.Appearance.ForeColor = Color.White;
            lblPageNumber.Appearance.Options.UseForeColor = true;
            lblPageNumber.Location = new Point(99, 3);
            lblPageNumber.Name = "lblPageNumber";
            lblPageNumber.Size = new Size(4, 13);
            lblPageNumber.TabIndex = 1;
            lblPageNumber.Text = "/";
            // 
            // txtPageCount
            // 
            txtPageCount.Appearance.ForeColor = Color.White;
            txtPageCount.Appearance.Options.UseForeColor = true;
            txtPageCount.AutoSizeMode = LabelAutoSizeMode.None;
            txtPageCount.Location = new Point(108, 4);
            txtPageCount.Name = "txtPageCount";
            txtPageCount.Size = new Size(35, 13);
            txtPageCount.TabIndex = 2;
            txtPageCount.Text = "98765";
            // 
            // txtPageNumber
            // 
            txtPageNumber.Appearance.ForeColor = Color.White;
            txtPageNumber.Appearance.Options.UseForeColor = true;
            txtPageNumber.Appearance.Options.UseTextOptions = true;
            txtPageNumber.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtPageNumber.AutoSizeMode = LabelAutoSizeMode.None;
            txtPageNumber.Location = new Point(59, 4);
            txtPageNumber.Name = "txtPageNumber";
            txtPageNumber.Size = new Size(35, 13);
            txtPageNumber.TabIndex = 0;
            txtPageNumber.Text = "15";
            // 
            // btnLastPage
            // 
            btnLastPage.AllowFocus = false;
            btnLastPage.Appearance.Options.UseTextOptions = true;
            btnLastPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnLastPage.Enabled = false;
            btnLastPage.Image = MisaRo.Properties.Resources.ImgEdtr_LastPage_32;
            btnLastPage.ImageLocation = ImageLocation.MiddleCenter;
            btnLastPage.Location = new Point(152, 25);
            btnLastPage.Name = "btnLastPage";
            btnLastPage.Size = new Size(45, 74);
            btnLastPage.TabIndex = 6;
            btnLastPage.Text = "Last";
            btnLastPage.Click += btnLastPage_Click;
            // 
            // btnNextPage
            // 
            btnNextPage.AllowFocus = false;
            btnNextPage.Appearance.Options.UseTextOptions = true;
            btnNextPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnNextPage.Enabled = false;
            btnNextPage.Image = MisaRo.Properties.Resources.ImgEdtr_NextPage_32;
            btnNextPage.ImageLocation = ImageLocation.MiddleCenter;
            btnNextPage.Location = new Point(103, 25);
            btnNextPage.Name = "btnNextPage";
            btnNextPage.Size = new Size(45, 74);
            btnNextPage.TabIndex = 5;
            btnNextPage.Text = "Next";
            btnNextPage.Click += btnNextPage_Click;
            // 
            // btnPreviousPage
            // 
            btnPreviousPage.AllowFocus = false;
            btnPreviousPage.Appearance.Options.UseTextOptions = true;
            btnPreviousPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnPreviousPage.Enabled = false;
            btnPreviousPage.Image = MisaRo.Properties.Resources.ImgEdtr_PreviousPage_32;
            btnPreviousPage.ImageLocation = ImageLocation.MiddleCenter;
            btnPreviousPage.Location = new Point(54, 25);
            btnPreviousPage.Name = "btnPreviousPage";
            btnPreviousPage.Size = new Size(45, 74);
            btnPreviousPage.TabIndex = 4;
            btnPreviousPage.Text = "Prev.";
            btnPreviousPage.Click += btnPreviousPage_Click;
            // 
            // btnFirstPage
            // 
            btnFirstPage.AllowFocus = false;
            btnFirstPage.Appearance.Options.UseTextOptions = true;
            btnFirstPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnFirstPage.Enabled = false;
            btnFirstPage.Image = MisaRo.Properties.Resources.ImgEdtr_FirstPage_32;
            btnFirstPage.ImageLocation = ImageLocation.MiddleCenter;
            btnFirstPage.Location = new Point(5, 25);
            btnFirstPage.Name = "btnFirstPage";
            btnFirstPage.Size = new Size(45, 74);
            btnFirstPage.TabIndex = 3;
            btnFirstPage.Text = "First";
            btnFirstPage.Click += btnFirstPage_Click;
            // 
            // grpDocument
            // 
            grpDocument.Controls.Add(btnGoToDocument);
            grpDocument.Controls.Add(lblDocumentNumber);
            grpDocument.Controls.Add(txtDocumentCount);
            grpDocument.Controls.Add(btnLastDocument);
            grpDocument.Controls.Add(txtDocumentNumber);
            grpDocument.Controls.Add(btnNextDocument);
            grpDocument.Controls.Add(btnPreviousDocument);
            grpDocument.Controls.Add(btnFirstDocument);
            grpDocument.Location = new Point(7, 8);
            grpDocument.Name = "grpDocument";
            grpDocument.Size = new Size(251, 104);
            grpDocument.TabIndex = 0;
            grpDocument.Text = "Document";
            // 
            // btnGoToDocument
            // 
            btnGoToDocument.AllowFocus = false;
            btnGoToDocument.Appearance.Options.UseTextOptions = true;
            btnGoToDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnGoToDocument.Enabled = false;
            btnGoToDocument.Image = MisaRo.Properties.Resources.goto_32;
            btnGoToDocument.ImageLocation = ImageLocation.MiddleCenter;
            btnGoToDocument.Location = new Point(201, 25);
            btnGoToDocument.Name = "btnGoToDocument";
            btnGoToDocument.Size = new Size(45, 74);
            btnGoToDocument.TabIndex = 7;
            btnGoToDocument.Text = "Go To";
            btnGoToDocument.Click += btnGoToDocument_Click;
            // 
            // lblDocumentNumber
            // 
            lblDocumentNumber.Appearance.ForeColor = Color.White;
            lblDocumentNumber.Appearance.Options.UseForeColor = true;
            lblDocumentNumber.Location = new Point(99, 3);
            lblDocumentNumber.Name = "lblDocumentNumber";
            lblDocumentNumber.Size = new Size(4, 13);
            lblDocumentNumber.TabIndex = 1;
            lblDocumentNumber.Text = "/";
            // 
            // txtDocumentCount
            // 
            txtDocumentCount.Appearance.ForeColor = Color.White;
            txtDocumentCount.Appearance.Options.UseForeColor = true;
            txtDocumentCount.AutoSizeMode = LabelAutoSizeMode.None;
            txtDocumentCount.Location = new Point(108, 4);
            txtDocumentCount.Name = "txtDocumentCount";
            txtDocumentCount.Size = new Size(35, 13);
            txtDocumentCount.TabIndex = 2;
            txtDocumentCount.Text = "98765";
            // 
            // btnLastDocument
            // 
            btnLastDocument.AllowFocus = false;
            btnLastDocument.Appearance.Options.UseTextOptions = true;
            btnLastDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnLastDocument.Enabled = false;
            btnLastDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Last_32;
            btnLastDocument.ImageLocation = ImageLocation.MiddleCenter;
            btnLastDocument.Location = new Point(152, 25);
            btnLastDocument.Name = "btnLastDocument";
            btnLastDocument.Size = new Size(45, 74);
            btnLastDocument.TabIndex = 6;
            btnLastDocument.Text = "Last";
            btnLastDocument.Click += btnLastDocument_Click;
            // 
            // txtDocumentNumber
            // 
            txtDocumentNumber.Appearance.ForeColor = Color.White;
            txtDocumentNumber.Appearance.Options.UseForeColor = true;
            txtDocumentNumber.Appearance.Options.UseTextOptions = true;
            txtDocumentNumber.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtDocumentNumber.AutoSizeMode = LabelAutoSizeMode.None;
            txtDocumentNumber.Location = new Point(59, 4);
            txtDocumentNumber.Name = "txtDocumentNumber";
            txtDocumentNumber.Size = new Size(35, 13);
            txtDocumentNumber.TabIndex = 0;
            txtDocumentNumber.Text = "15";
            // 
            // btnNextDocument
            // 
            btnNextDocument.AllowFocus = false;
            btnNextDocument.Appearance.Options.UseTextOptions = true;
            btnNextDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnNextDocument.Enabled = false;
            btnNextDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Next_32;
            btnNextDocument.ImageLocation = ImageLocation.MiddleCenter;
            btnNextDocument.Location = new Point(103, 25);
            btnNextDocument.Name = "btnNextDocument";
            btnNextDocument.Size = new Size(45, 74);
            btnNextDocument.TabIndex = 5;
            btnNextDocument.Text = "Next";
            btnNextDocument.Click += btnNextDocument_Click;
            // 
            // btnPreviousDocument
            // 
            btnPreviousDocument.AllowFocus = false;
            btnPreviousDocument.Appearance.Options.UseTextOptions = true;
            btnPreviousDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnPreviousDocument.Enabled = false;
            btnPreviousDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Previous_32;
            btnPreviousDocument.ImageLocation = ImageLocation.MiddleCenter;
            btnPreviousDocument.Location = new Point(54, 25);
            btnPreviousDocument.Name = "btnPreviousDocument";
            btnPreviousDocument.Size = new Size(45, 74);
            btnPreviousDocument.TabIndex = 4;
            btnPreviousDocument.Text = "Prev.";
            btnPreviousDocument.Click += btnPreviousDocument_Click;
            // 
            // btnFirstDocument
            // 
            btnFirstDocument.AllowFocus = false;
            btnFirstDocument.Appearance.Options.UseTextOptions = true;
            btnFirstDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnFirstDocument.Enabled = false;
            btnFirstDocument.Image = MisaRo.Properties.Resources.ImgEdtr_First_32;
            btnFirstDocument.ImageLocation = ImageLocation.MiddleCenter;
            btnFirstDocument.Location = new Point(5, 25);
            btnFirstDocument.Name = "btnFirstDocument";
            btnFirstDocument.Size = new Size(45, 74);
            btnFirstDocument.TabIndex = 3;
            btnFirstDocument.Text = "First";
            btnFirstDocument.Click += btnFirstDocument_Click;
            // 
            // tipDescription
            // 
            tipDescription.EditValue = MisaRo.Properties.Resources.Info;
            tipDescription.Location = new Point(82, 115);
            tipDescription.Name = "tipDescription";
            tipDescription.Properties.AllowFocused = false;
            tipDescription.Properties.Appearance.BackColor = Color.Transparent;
            tipDescription.Properties.Appearance.Options.UseBackColor = true;
            tipDescription.Properties.BorderStyle = BorderStyles.NoBorder;
            tipDescription.Size = new Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            tipDescription.SuperTip = superToolTip1;
            tipDescription.TabIndex = 4;
            tipDescription.ToolTipController = toolTipControllerForPopupMenu;
            // 
            // splitOCRSettings
            // 
            splitOCRSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitOCRSettings.FixedPanel = SplitFixedPanel.Panel2;
            splitOCRSettings.Location = new Point(7, 145);
            splitOCRSettings.Name = "splitOCRSettings";
            splitOCRSettings.Panel1.BorderStyle = BorderStyles.NoBorder;
            splitOCRSettings.Panel1.Controls.Add(splitOCRResult);
            splitOCRSettings.Panel1.Text = "Panel1";
            splitOCRSettings.Panel2.BorderStyle = BorderStyles.NoBorder;
            splitOCRSettings.Panel2.Controls.Add(grpOCR);
            splitOCRSettings.Panel2.Controls.Add(grpColorImageProcessing);
            splitOCRSettings.Panel2.Controls.Add(grpIndexField);
            splitOCRSettings.Panel2.Text = "Panel2";
            splitOCRSettings.Size = new Size(765, 517);
            splitOCRSettings.SplitterPosition = 342;
            splitOCRSettings.TabIndex = 6;
            splitOCRSettings.Text = "splitContainerControl1";
            // 
            // splitOCRResult
            // 
            splitOCRResult.Dock = DockStyle.Fill;
            splitOCRResult.FixedPanel = SplitFixedPanel.None;
            splitOCRResult.Location = new Point(0, 0);
            splitOCRResult.Name = "splitOCRResult";
            splitOCRResult.Panel1.BorderStyle = BorderStyles.NoBorder;
            splitOCRResult.Panel1.Controls.Add(imgPage);
            splitOCRResult.Panel1.Controls.Add(lblBorder);
            splitOCRResult.Panel1.MinSize = 150;
            splitOCRResult.Panel1.Text = "Panel1";
            splitOCRResult.Panel2.BorderStyle = BorderStyles.NoBorder;
            splitOCRResult.Panel2.Controls.Add(grpOCRResult);
            splitOCRResult.Panel2.MinSize = 200;
            splitOCRResult.Panel2.Text = "Panel2";
            splitOCRResult.Size = new Size(417, 517);
            splitOCRResult.SplitterPosition = 192;
            splitOCRResult.TabIndex = 7;
            splitOCRResult.Text = "splitContainerControl1";
            // 
            // imgPage
            // 
            imgPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            imgPage.Location = new Point(16, 16);
            imgPage.Name = "imgPage";
            imgPage.Size = new Size(162, 482);
            imgPage.TabIndex = 0;
            imgPage.TabStop = false;
            // 
            // lblBorder
            // 
            lblBorder.Dock = DockStyle.Fill;
            lblBorder.Enabled = false;
            lblBorder.Location = new Point(0, 0);
            lblBorder.Name = "lblBorder";
            lblBorder.Size = new Size(192, 517);
            lblBorder.TabIndex = 0;
            lblBorder.TabStop = false;
            // 
            // grpOCRResult
            // 
            grpOCRResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpOCRResult.Controls.Add(lblResultBlackLevelPercent);
            grpOCRResult.Controls.Add(lblPixelCount);
            grpOCRResult.Controls.Add(txtPixelCount);
            grpOCRResult.Controls.Add(lblBlackPixelCount);
            grpOCRResult.Controls.Add(txtBlackPixelCount);
            grpOCRResult.Controls.Add(txtResultBlackLevel);
            grpOCRResult.Controls.Add(txtOCRResult);
            grpOCRResult.Controls.Add(lblResultBlackLevel);
            grpOCRResult.Controls.Add(chkAutoTest);
            grpOCRResult.Controls.Add(btnTest);
            grpOCRResult.Location = new Point(0, 0);
            grpOCRResult.Name = "grpOCRResult";
            grpOCRResult.Size = new Size(225, 517);
            grpOCRResult.TabIndex = 0;
            grpOCRResult.Text = "OCR Result";
            // 
            // lblResultBlackLevelPercent
            // 
            lblResultBlackLevelPercent.Location = new Point(168, 75);
            lblResultBlackLevelPercent.Name = "lblResultBlackLevelPercent";
            lblResultBlackLevelPercent.Size = new Size(11, 13);
            lblResultBlackLevelPercent.TabIndex = 12;
            lblResultBlackLevelPercent.Text = "%";
            // 
            // lblPixelCount
            // 
            lblPixelCount.AutoSizeMode = LabelAutoSizeMode.None;
            lblPixelCount.Location = new Point(5, 121);
            lblPixelCount.Name = "lblPixelCount";
            lblPixelCount.Size = new Size(101, 13);
            lblPixelCount.TabIndex = 6;
            lblPixelCount.Text = "Pixel count:";
            // 
            // txtPixelCount
            // 
            txtPixelCount.Appearance.Options.UseTextOptions = true;
            txtPixelCount.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtPixelCount.AutoSizeMode = LabelAutoSizeMode.None;
            txtPixelCount.Location = new Point(113, 121);
            txtPixelCount.Name = "txtPixelCount";
            txtPixelCount.Size = new Size(73, 13);
            txtPixelCount.TabIndex = 7;
            // 
            // lblBlackPixelCount
            // 
            lblBlackPixelCount.AutoSizeMode = LabelAutoSizeMode.None;
            lblBlackPixelCount.Location = new Point(5, 98);
            lblBlackPixelCount.Name = "lblBlackPixelCount";
            lblBlackPixelCount.Size = new Size(101, 13);
            lblBlackPixelCount.TabIndex = 4;
            lblBlackPixelCount.Text = "Black pixel count:";
            // 
            // txtBlackPixelCount
            // 
            txtBlackPixelCount.Appearance.Options.UseTextOptions = true;
            txtBlackPixelCount.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtBlackPixelCount.AutoSizeMode = LabelAutoSizeMode.None;
            txtBlackPixelCount.Location = new Point(113, 98);
            txtBlackPixelCount.Name = "txtBlackPixelCount";
            txtBlackPixelCount.Size = new Size(73, 13);
            txtBlackPixelCount.TabIndex = 5;
            // 
            // txtResultBlackLevel
            // 
            txtResultBlackLevel.Appearance.Options.UseTextOptions = true;
            txtResultBlackLevel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtResultBlackLevel.AutoSizeMode = LabelAutoSizeMode.None;
            txtResultBlackLevel.Location = new Point(113, 75);
            txtResultBlackLevel.Name = "txtResultBlackLevel";
            txtResultBlackLevel.Size = new Size(49, 13);
            txtResultBlackLevel.TabIndex = 3;
            // 
            // txtOCRResult
            // 
            txtOCRResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtOCRResult.Location = new Point(5, 141);
            txtOCRResult.Name = "txtOCRResult";
            txtOCRResult.Size = new Size(215, 371);
            txtOCRResult.TabIndex = 8;
            // 
            // lblResultBlackLevel
            // 
            lblResultBlackLevel.Location = new Point(5, 75);
            lblResultBlackLevel.Name = "lblResultBlackLevel";
            lblResultBlackLevel.Size = new Size(53, 13);
            lblResultBlackLevel.TabIndex = 2;
            lblResultBlackLevel.Text = "Black level:";
            // 
            // chkAutoTest
            // 
            chkAutoTest.Location = new Point(111, 36);
            chkAutoTest.Name = "chkAutoTest";
            chkAutoTest.Properties.Caption = "Auto te&st";
            chkAutoTest.Size = new Size(75, 19);
            chkAutoTest.TabIndex = 1;
            chkAutoTest.CheckedChanged += chkAutoTest_CheckedChanged;
            // 
            // btnTest
            // 
            btnTest.Appearance.Options.UseTextOptions = true;
            btnTest.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnTest.Enabled = false;
            btnTest.Image = MisaRo.Properties.Resources.test_32;
            btnTest.ImageLocation = ImageLocation.TopCenter;
            btnTest.Location = new Point(5, 23);
            btnTest.Name = "btnTest";
            btnTest.Size = new Size(94, 46);
            toolTipItem2.Text = "Test OCR result";
            superToolTip2.Items.Add(toolTipItem2);
            btnTest.SuperTip = superToolTip2;
            btnTest.TabIndex = 0;
            btnTest.Text = "Test";
            btnTest.Click += btnTest_Click;
            // 
            // grpOCR
            // 
            grpOCR.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpOCR.Controls.Add(pictureEdit1);
            grpOCR.Controls.Add(tipClear);
            grpOCR.Controls.Add(tipAppend);
            grpOCR.Controls.Add(chkClear);
            grpOCR.Controls.Add(chkAppend);
            grpOCR.Controls.Add(txtBlackLevel);
            grpOCR.Controls.Add(lblValueIfBlack);
            grpOCR.Controls.Add(lblValueIfWhite);
            grpOCR.Controls.Add(lblValue);
            grpOCR.Controls.Add(txtValueIfWhite);
            grpOCR.Controls.Add(txtValueIfBlack);
            grpOCR.Controls.Add(lblPercent);
            grpOCR.Controls.Add(panelSide);
            grpOCR.Controls.Add(tipBlackLevel);
            grpOCR.Controls.Add(lblBlackLevel);
            grpOCR.Controls.Add(pictureEdit2);
            grpOCR.Controls.Add(panelPage);
            grpOCR.Controls.Add(panelZoneAlignment);
            grpOCR.Location = new Point(3, 131);
            grpOCR.Name = "grpOCR";
            grpOCR.Size = new Size(339, 386);
            grpOCR.TabIndex = 2;
            grpOCR.Text = "OCR";
            // 
            // pictureEdit1
            // 
            pictureEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pictureEdit1.Enabled = false;
            pictureEdit1.Location = new Point(1, 202);
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.Appearance.BackColor = Color.Transparent;
            pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit1.Size = new Size(337, 1);
            pictureEdit1.TabIndex = 13;
            // 
            // tipClear
            // 
            tipClear.EditValue = MisaRo.Properties.Resources.Info;
            tipClear.Location = new Point(8, 205);
            tipClear.Name = "tipClear";
            tipClear.Properties.AllowFocused = false;
            tipClear.Properties.Appearance.BackColor = Color.Transparent;
            tipClear.Properties.Appearance.Options.UseBackColor = true;
            tipClear.Properties.BorderStyle = BorderStyles.NoBorder;
            tipClear.Size = new Size(24, 24);
            toolTipItem4.Text = "If the OCR process returns nothing, the selected index field will be cleared.";
            superToolTip4.Items.Add(toolTipItem4);
            tipClear.SuperTip = superToolTip4;
            tipClear.TabIndex = 16;
            tipClear.ToolTipController = toolTipControllerForPopupMenu;
            // 
            // tipAppend
            // 
            tipAppend.EditValue = MisaRo.Properties.Resources.Info;
            tipAppend.Location = new Point(8, 182);
            tipAppend.Name = "tipAppend";
            tipAppend.Properties.AllowFocused = false;
            tipAppend.Properties.Appearance.BackColor = Color.Transparent;
            tipAppend.Properties.Appearance.Options.UseBackColor = true;
            tipAppend.Properties.BorderStyle = BorderStyles.NoBorder;
            tipAppend.Size = new Size(24, 24);
            toolTipItem5.Text = "The result will be added to the value that is already in the index field. Disable the option to overwrite with the result.";
            superToolTip5.Items.Add(toolTipItem5);
            tipAppend.SuperTip = superToolTip5;
            tipAppend.TabIndex = 14;
            tipAppend.ToolTipController = toolTipControllerForPopupMenu;
            // 
            // chkClear
            // 
            chkClear.Location = new Point(32, 231);
            chkClear.Name = "chkClear";
            chkClear.Properties.Caption = "Clear original value if result is blank";
            chkClear.Size = new Size(217, 19);
            chkClear.TabIndex = 17;
            // 
            // chkAppend
            // 
            chkAppend.Location = new Point(32, 208);
            chkAppend.Name = "chkAppend";
            chkAppend.Properties.Caption = "Append to original value";
            chkAppend.Size = new Size(178, 19);
            chkAppend.TabIndex = 15;
            // 
            // txtBlackLevel
            // 
            txtBlackLevel.EditValue = new decimal(new int[] { 10000, 0, 0, 131072 });
            txtBlackLevel.Location = new Point(104, 131);
            txtBlackLevel.Name = "txtBlackLevel";
            txtBlackLevel.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtBlackLevel.Properties.Mask.EditMask = "###.###";
            txtBlackLevel.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 131072 });
            txtBlackLevel.Size = new Size(64, 20);
            txtBlackLevel.TabIndex = 5;
            txtBlackLevel.EditValueChanged += txtBlackLevel_EditValueChanged;
            // 
            // lblValueIfBlack
            // 
            lblValueIfBlack.Location = new Point(104, 157);
            lblValueIfBlack.Name = "lblValueIfBlack";
            lblValueIfBlack.Size = new Size(79, 13);
            lblValueIfBlack.TabIndex = 9;
            lblValueIfBlack.Text = "If level reached:";
            // 
            // lblValueIfWhite
            // 
            lblValueIfWhite.Location = new Point(104, 180);
            lblValueIfWhite.Name = "lblValueIfWhite";
            lblValueIfWhite.Size = new Size(53, 13);
            lblValueIfWhite.TabIndex = 11;
            lblValueIfWhite.Text = "Otherwise:";
            // 
            // lblValue
            // 
            lblValue.Location = new Point(8, 157);
            lblValue.Name = "lblValue";
            lblValue.Size = new Size(30, 13);
            lblValue.TabIndex = 8;
            lblValue.Text = "Value:";
            // 
            // txtValueIfWhite
            // 
            txtValueIfWhite.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtValueIfWhite.Location = new Point(203, 177);
            txtValueIfWhite.Name = "txtValueIfWhite";
            txtValueIfWhite.Size = new Size(132, 20);
            txtValueIfWhite.TabIndex = 12;
            // 
            // txtValueIfBlack
            // 
            txtValueIfBlack.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtValueIfBlack.Location = new Point(203, 154);
            txtValueIfBlack.Name = "txtValueIfBlack";
            txtValueIfBlack.Size = new Size(132, 20);
            txtValueIfBlack.TabIndex = 10;
            // 
            // lblPercent
            // 
            lblPercent.Location = new Point(174, 134);
            lblPercent.Name = "lblPercent";
            lblPercent.Size = new Size(11, 13);
            lblPercent.TabIndex = 6;
            lblPercent.Text = "%";
            // 
            // panelSide
            // 
            panelSide.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelSide.BorderStyle = BorderStyles.NoBorder;
            panelSide.Controls.Add(lstSides);
            panelSide.Controls.Add(lblSide);
            panelSide.Location = new Point(258, 2);
            panelSide.Name = "panelSide";
            panelSide.Size = new Size(335, 25);
            panelSide.TabIndex = 0;
            // 
            // lstSides
            // 
            lstSides.Location = new Point(101, 1);
            lstSides.Name = "lstSides";
            lstSides.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstSides.Properties.DropDownRows = 15;
            lstSides.Properties.Items.AddRange(new object[] { "Front only", "Back only", "Both" });
            lstSides.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstSides.Size = new Size(91, 20);
            lstSides.TabIndex = 11;
            // 
            // lblSide
            // 
            lblSide.Location = new Point(5, 4);
            lblSide.Name = "lblSide";
            lblSide.Size = new Size(24, 13);
            lblSide.TabIndex = 0;
            lblSide.Text = "Side:";
            // 
            // tipBlackLevel
            // 
            tipBlackLevel.EditValue = MisaRo.Properties.Resources.Info;
            tipBlackLevel.Location = new Point(193, 130);
            tipBlackLevel.Name = "tipBlackLevel";
            tipBlackLevel.Properties.AllowFocused = false;
            tipBlackLevel.Properties.Appearance.BackColor = Color.Transparent;
            tipBlackLevel.Properties.Appearance.Options.UseBackColor = true;
            tipBlackLevel.Properties.BorderStyle = BorderStyles.NoBorder;
            tipBlackLevel.Size = new Size(24, 24);
            toolTipItem6.Text = "Characters with a confidence level lower than the set confidence level will be ignored.\r\nAt level 0, all characters are accepted";
            superToolTip6.Items.Add(toolTipItem6);
            tipBlackLevel.SuperTip = superToolTip6;
            tipBlackLevel.TabIndex = 7;
            tipBlackLevel.ToolTipController = toolTipControllerForPopupMenu;
            tipBlackLevel.Visible = false;
            // 
            // lblBlackLevel
            // 
            lblBlackLevel.Location = new Point(8, 134);
            lblBlackLevel.Name = "lblBlackLevel";
            lblBlackLevel.Size = new Size(53, 13);
            lblBlackLevel.TabIndex = 4;
            lblBlackLevel.Text = "Black level:";
            // 
            // pictureEdit2
            // 
            pictureEdit2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pictureEdit2.Enabled = false;
            pictureEdit2.Location = new Point(1, 125);
            pictureEdit2.Name = "pictureEdit2";
            pictureEdit2.Properties.Appearance.BackColor = Color.Transparent;
            pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit2.Size = new Size(337, 1);
            pictureEdit2.TabIndex = 3;
            // 
            // panelPage
            // 
            panelPage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelPage.BorderStyle = BorderStyles.NoBorder;
            panelPage.Controls.Add(btnConditionSetup);
            panelPage.Controls.Add(tipCondition);
            panelPage.Controls.Add(lblCondition);
            panelPage.Controls.Add(lstCondition);
            panelPage.Controls.Add(txtPage);
            panelPage.Controls.Add(txtPages);
            panelPage.Controls.Add(tipPages);
            panelPage.Controls.Add(lblPage);
            panelPage.Controls.Add(radPages);
            panelPage.Location = new Point(3, 23);
            panelPage.Name = "panelPage";
            panelPage.Size = new Size(335, 48);
            panelPage.TabIndex = 1;
            // 
            // btnConditionSetup
            // 
            btnConditionSetup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnConditionSetup.Location = new Point(242, -1);
            btnConditionSetup.Name = "btnConditionSetup";
            btnConditionSetup.Size = new Size(90, 23);
            btnConditionSetup.TabIndex = 3;
            btnConditionSetup.Text = "Setup...";
            btnConditionSetup.Click += btnConditionSetup_Click;
            // 
            // tipCondition
            // 
            tipCondition.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tipCondition.EditValue = MisaRo.Properties.Resources.Info;
            tipCondition.Location = new Point(215, 0);
            tipCondition.Name = "tipCondition";
            tipCondition.Properties.AllowFocused = false;
            tipCondition.Properties.Appearance.BackColor = Color.Transparent;
            tipCondition.Properties.Appearance.Options.UseBackColor = true;
            tipCondition.Properties.BorderStyle = BorderStyles.NoBorder;
            tipCondition.Size = new Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            tipCondition.SuperTip = superToolTip3;
            tipCondition.TabIndex = 2;
            // 
            // lblCondition
            // 
            lblCondition.Location = new Point(5, 4);
            lblCondition.Name = "lblCondition";
            lblCondition.Size = new Size(81, 13);
            lblCondition.TabIndex = 0;
            lblCondition.Text = "On document(s):";
            // 
            // lstCondition
            // 
            lstCondition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstCondition.Location = new Point(101, 1);
            lstCondition.Name = "lstCondition";
            lstCondition.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstCondition.Properties.DropDownRows = 15;
            lstCondition.Properties.Items.AddRange(new object[] { "All", "First document", "If field value is equal to" });
            lstCondition.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstCondition.Size = new Size(110, 20);
            lstCondition.TabIndex = 1;
            lstCondition.SelectedIndexChanged += lstCondition_SelectedIndexChanged;
            // 
            // txtPage
            // 
            txtPage.EditValue = new decimal(new int[] { 20, 0, 0, 0 });
            txtPage.Enabled = false;
            txtPage.Location = new Point(101, 24);
            txtPage.Name = "txtPage";
            txtPage.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtPage.Properties.Mask.EditMask = "###0";
            txtPage.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            txtPage.Properties.MinValue = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            txtPage.Size = new Size(64, 20);
            txtPage.TabIndex = 6;
            txtPage.EditValueChanged += txtPage_EditValueChanged;
            // 
            // txtPages
            // 
            txtPages.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPages.Enabled = false;
            txtPages.Location = new Point(185, 24);
            txtPages.Name = "txtPages";
            txtPages.Size = new Size(147, 20);
            txtPages.TabIndex = 8;
            txtPages.Visible = false;
            txtPages.EditValueChanged += txtPages_EditValueChanged;
            // 
            // tipPages
            // 
            tipPages.EditValue = MisaRo.Properties.Resources.Info;
            tipPages.Enabled = false;
            tipPages.Location = new Point(154, 23);
            tipPages.Name = "tipPages";
            tipPages.Properties.AllowFocused = false;
            tipPages.Properties.Appearance.BackColor = Color.Transparent;
            tipPages.Properties.Appearance.Options.UseBackColor = true;
            tipPages.Properties.BorderStyle = BorderStyles.NoBorder;
            tipPages.Size = new Size(24, 24);
            toolTipItem7.Text = "Type page numbers or ranges separated by commas.\r\nNegative numbers identify pages starting from the end\r\nof the document.\r\nFor example, type 1, 3, 5-12, -7, -4--1";
            superToolTip7.Items.Add(toolTipItem7);
            tipPages.SuperTip = superToolTip7;
            tipPages.TabIndex = 7;
            tipPages.ToolTipController = toolTipControllerForPopupMenu;
            tipPages.Visible = false;
            // 
            // lblPage
            // 
            lblPage.Location = new Point(5, 27);
            lblPage.Name = "lblPage";
            lblPage.Size = new Size(45, 13);
            lblPage.TabIndex = 4;
            lblPage.Text = "On page:";
            // 
            // radPages
            // 
            radPages.Enabled = false;
            radPages.Location = new Point(97, 20);
            radPages.Name = "radPages";
            radPages.Properties.Appearance.BackColor = Color.Transparent;
            radPages.Properties.Appearance.Options.UseBackColor = true;
            radPages.Properties.BorderStyle = BorderStyles.NoBorder;
            radPages.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(null, "Page"),
                new RadioGroupItem(null, "All"),
                new RadioGroupItem(null, "Range")
            });
            radPages.Size = new Size(93, 78);
            radPages.TabIndex = 5;
            radPages.Visible = false;
            radPages.SelectedIndexChanged += radPages_SelectedIndexChanged;
            // 
            // panelZoneAlignment
            // 
            panelZoneAlignment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelZoneAlignment.BorderStyle = BorderStyles.NoBorder;
            panelZoneAlignment.Controls.Add(tipZoneAlignment);
            panelZoneAlignment.Controls.Add(radZoneAlignment);
            panelZoneAlignment.Controls.Add(lblZoneAlignment);
            panelZoneAlignment.Location = new Point(3, 74);
            panelZoneAlignment.Name = "panelZoneAlignment";
            panelZoneAlignment.Size = new Size(335, 48);
            panelZoneAlignment.TabIndex = 2;
            // 
            // tipZoneAlignment
            // 
            tipZoneAlignment.EditValue = MisaRo.Properties.Resources.Info;
            tipZoneAlignment.Location = new Point(5, 20);
            tipZoneAlignment.Name = "tipZoneAlignment";
            tipZoneAlignment.Properties.AllowFocused = false;
            tipZoneAlignment.Properties.Appearance.BackColor = Color.Transparent;
            tipZoneAlignment.Properties.Appearance.Options.UseBackColor = true;
            tipZoneAlignment.Properties.BorderStyle = BorderStyles.NoBorder;
            tipZoneAlignment.Size = new Size(24, 24);
            toolTipItem8.Text = "Select “with bottom” when you have mixed paper sizes in a batch and you rather want to align your OCR zone in relation to the bottom edge of the image.";
            superToolTip8.Items.Add(toolTipItem8);
            tipZoneAlignment.SuperTip = superToolTip8;
            tipZoneAlignment.TabIndex = 1;
            tipZoneAlignment.ToolTipController = toolTipControllerForPopupMenu;
            // 
            // radZoneAlignment
            // 
            radZoneAlignment.Location = new Point(97, -3);
            radZoneAlignment.Name = "radZoneAlignment";
            radZoneAlignment.Properties.Appearance.BackColor = Color.Transparent;
            radZoneAlignment.Properties.Appearance.Options.UseBackColor = true;
            radZoneAlignment.Properties.BorderStyle = BorderStyles.NoBorder;
            radZoneAlignment.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(null, "with Top Left"),
                new RadioGroupItem(null, "with Bottom Left"),
                new RadioGroupItem(null, "with Top Right"),
                new RadioGroupItem(null, "with Bottom Right")
            });
            radZoneAlignment.Size = new Size(238, 55);
            radZoneAlignment.TabIndex = 2;
            // 
            // lblZoneAlignment
            // 
            lblZoneAlignment.Location = new Point(5, 4);
            lblZoneAlignment.Name = "lblZoneAlignment";
            lblZoneAlignment.Size = new Size(53, 13);
            lblZoneAlignment.TabIndex = 0;
            lblZoneAlignment.Text = "Align zone:";
            // 
            // grpColorImageProcessing
            // 
            grpColorImageProcessing.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpColorImageProcessing.Controls.Add(tipThickening);
            grpColorImageProcessing.Controls.Add(yipBrightness);
            grpColorImageProcessing.Controls.Add(lblVThickening);
            grpColorImageProcessing.Controls.Add(lblHThickening);
            grpColorImageProcessing.Controls.Add(lblThickening);
            grpColorImageProcessing.Controls.Add(lblDropOut);
            grpColorImageProcessing.Controls.Add(lstHThickening);
            grpColorImageProcessing.Controls.Add(txtBrightness);
            grpColorImageProcessing.Controls.Add(lblBrightness);
            grpColorImageProcessing.Controls.Add(lstVThickening);
            grpColorImageProcessing.Controls.Add(lstDropOut);
            grpColorImageProcessing.Location = new Point(3, 54);
            grpColorImageProcessing.Name = "grpColorImageProcessing";
            grpColorImageProcessing.Size = new Size(339, 73);
            grpColorImageProcessing.TabIndex = 1;
            grpColorImageProcessing.Text = "Image Processing";
            // 
            // tipThickening
            // 
            tipThickening.EditValue = MisaRo.Properties.Resources.Info;
            tipThickening.Location = new Point(198, 45);
            tipThickening.Name = "tipThickening";
            tipThickening.Properties.AllowFocused = false;
            tipThickening.Properties.Appearance.BackColor = Color.Transparent;
            tipThickening.Properties.Appearance.Options.UseBackColor = true;
            tipThickening.Properties.BorderStyle = BorderStyles.NoBorder;
            tipThickening.Size = new Size(24, 24);
            toolTipTitleItem1.Appearance.Image = MisaRo.Properties.Resources.Thickening;
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.Image = MisaRo.Properties.Resources.Thickening;
            superToolTip9.Items.Add(toolTipItem9);
            superToolTip9.Items.Add(toolTipTitleItem1);
            tipThickening.SuperTip = superToolTip9;
            tipThickening.TabIndex = 6;
            tipThickening.ToolTipController = toolTipControllerForPopupMenu;
            // 
            // yipBrightness
            // 
            yipBrightness.EditValue = MisaRo.Properties.Resources.Brightness_16;
            yipBrightness.Location = new Point(8, 22);
            yipBrightness.Name = "yipBrightness";
            yipBrightness.Properties.AllowFocused = false;
            yipBrightness.Properties.Appearance.BackColor = Color.Transparent;
            yipBrightness.Properties.Appearance.Options.UseBackColor = true;
            yipBrightness.Properties.BorderStyle = BorderStyles.NoBorder;
            yipBrightness.Size = new Size(24, 24);
            yipBrightness.TabIndex = 0;
            yipBrightness.ToolTipController = toolTipControllerForPopupMenu;
            // 
            // lblVThickening
            // 
            lblVThickening.EditValue = MisaRo.Properties.Resources.ThickVert_16;
            lblVThickening.Location = new Point(255, 45);
            lblVThickening.Name = "lblVThickening";
            lblVThickening.Properties.AllowFocused = false;
            lblVThickening.Properties.Appearance.BackColor = Color.Transparent;
            lblVThickening.Properties.Appearance.Options.UseBackColor = true;
            lblVThickening.Properties.BorderStyle = BorderStyles.NoBorder;
            lblVThickening.Size = new Size(24, 24);
            lblVThickening.TabIndex = 9;
            lblVThickening.ToolTipController = toolTipControllerForPopupMenu;
            // 
            // lblHThickening
            // 
            lblHThickening.EditValue = MisaRo.Properties.Resources.ThickHor_16;
            lblHThickening.Location = new Point(255, 22);
            lblHThickening.Name = "lblHThickening";
            lblHThickening.Properties.AllowFocused = false;
            lblHThickening.Properties.Appearance.BackColor = Color.Transparent;
            lblHThickening.Properties.Appearance.Options.UseBackColor = true;
            lblHThickening.Properties.BorderStyle = BorderStyles.NoBorder;
            lblHThickening.Size = new Size(24, 24);
            lblHThickening.TabIndex = 7;
            lblHThickening.ToolTipController = toolTipControllerForPopupMenu;
            // 
            // lblThickening
            // 
            lblThickening.Location = new Point(187, 28);
            lblThickening.Name = "lblThickening";
            lblThickening.Size = new Size(54, 13);
            lblThickening.TabIndex = 5;
            lblThickening.Text = "Thickening:";
            // 
            // lblDropOut
            // 
            lblDropOut.Location = new Point(8, 50);
            lblDropOut.Name = "lblDropOut";
            lblDropOut.Size = new Size(46, 13);
            lblDropOut.TabIndex = 3;
            lblDropOut.Text = "Drop out:";
            // 
            // lstHThickening
            // 
            lstHThickening.Location = new Point(295, 24);
            lstHThickening.Name = "lstHThickening";
            lstHThickening.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstHThickening.Properties.DropDownRows = 15;
            lstHThickening.Properties.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            lstHThickening.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstHThickening.Size = new Size(40, 20);
            lstHThickening.TabIndex = 8;
            lstHThickening.SelectedIndexChanged += lstHThickening_SelectedIndexChanged;
            // 
            // txtBrightness
            // 
            txtBrightness.EditValue = new decimal(new int[] { 128, 0, 0, 0 });
            txtBrightness.Location = new Point(104, 24);
            txtBrightness.Name = "txtBrightness";
            txtBrightness.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtBrightness.Properties.Mask.EditMask = "###0";
            txtBrightness.Properties.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
            txtBrightness.Size = new Size(64, 20);
            txtBrightness.TabIndex = 2;
            txtBrightness.EditValueChanged += txtBrightness_EditValueChanged;
            // 
            // lblBrightness
            // 
            lblBrightness.Location = new Point(8, 27);
            lblBrightness.Name = "lblBrightness";
            lblBrightness.Size = new Size(54, 13);
            lblBrightness.TabIndex = 1;
            lblBrightness.Text = "Brightness:";
            lblBrightness.Visible = false;
            // 
            // lstVThickening
            // 
            lstVThickening.Location = new Point(295, 47);
            lstVThickening.Name = "lstVThickening";
            lstVThickening.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstVThickening.Properties.DropDownRows = 15;
            lstVThickening.Properties.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            lstVThickening.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstVThickening.Size = new Size(40, 20);
            lstVThickening.TabIndex = 10;
            lstVThickening.SelectedIndexChanged += lstVThickening_SelectedIndexChanged;
            // 
            // lstDropOut
            // 
            lstDropOut.Location = new Point(104, 47);
            lstDropOut.Name = "lstDropOut";
            lstDropOut.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstDropOut.Properties.DropDownRows = 15;
            lstDropOut.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstDropOut.Size = new Size(64, 20);
            lstDropOut.TabIndex = 4;
            lstDropOut.SelectedIndexChanged += lstDropOut_SelectedIndexChanged;
            // 
            // grpIndexField
            // 
            grpIndexField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpIndexField.Controls.Add(lstIndexField);
            grpIndexField.Location = new Point(3, 0);
            grpIndexField.Name = "grpIndexField";
            grpIndexField.Size = new Size(339, 50);
            grpIndexField.TabIndex = 0;
            grpIndexField.Text = "Index Field";
            // 
            // lstIndexField
            // 
            lstIndexField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstIndexField.Location = new Point(5, 24);
            lstIndexField.Name = "lstIndexField";
            lstIndexField.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstIndexField.Properties.DropDownRows = 15;
            lstIndexField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstIndexField.Size = new Size(330, 20);
            lstIndexField.TabIndex = 0;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(586, 670);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(90, 23);
            btnOK.TabIndex = 9;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(682, 670);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(90, 23);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "Cancel";
            // 
            // btnSettings
            // 
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.Location = new Point(7, 670);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new Size(75, 23);
            btnSettings.TabIndex = 7;
            btnSettings.Text = "Settings...";
            btnSettings.Click += btnSettings_Click;
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(mnuCopySelection),
                new LinkPersistInfo(mnuPasteSelection),
                new LinkPersistInfo(mnuCopySelectionSize),
                new LinkPersistInfo(mnuPasteSelectionSize)
            });
            popupMenuSettings.Manager = barManagerForPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new Point(490, 670);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(90, 23);
            btnHelp.TabIndex = 8;
            btnHelp.Text = "Help";
            btnHelp.Click += btnHelp_Click;
            // 
            // CRuleExtractMarkDetectionSetupDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(784, 705);
            Controls.Add(btnHelp);
            Controls.Add(btnSettings);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(splitOCRSettings);
            Controls.Add(txtDescription);
            Controls.Add(lblDescription);
            Controls.Add(grpZone);
            Controls.Add(grpPage);
            Controls.Add(grpDocument);
            Controls.Add(tipDescription);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            KeyPreview = true;
            MinimizeBox = false;
            Name = "CRuleExtractMarkDetectionSetupDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Mark Detection - Setup";
            FormClosing += CRuleExtractMarkDetectionSetupDialog_FormClosing;
            Load += CRuleExtractMarkDetectionSetupDialog_Load;
            KeyDown += CRuleExtractMarkDetectionSetupDialog_KeyDown;
            KeyUp += CRuleExtractMarkDetectionSetupDialog_KeyUp;
            ((ISupportInitialize)popupMenuSelection).EndInit();
            ((ISupportInitialize)barManagerForPopupMenu).EndInit();
            ((ISupportInitialize)txtDescription.Properties).EndInit();
            ((ISupportInitialize)grpZone).EndInit();
            grpZone.ResumeLayout(false);
            ((ISupportInitialize)grpPage).EndInit();
            grpPage.ResumeLayout(false);
            grpPage.PerformLayout();
            ((ISupportInitialize)grpDocument).EndInit();
            grpDocument.ResumeLayout(false);
            grpDocument.PerformLayout();
            ((ISupportInitialize)tipDescription.Properties).EndInit();
            ((ISupportInitialize)splitOCRSettings).EndInit();
            splitOCRSettings.ResumeLayout(false);
            ((ISupportInitialize)splitOCRResult).EndInit();
            splitOCRResult.ResumeLayout(false);
            ((ISupportInitialize)lblBorder).EndInit();
            ((ISupportInitialize)grpOCRResult).EndInit();
            grpOCRResult.ResumeLayout(false);
            grpOCRResult.PerformLayout();
            ((ISupportInitialize)txtOCRResult.Properties).EndInit();
            ((ISupportInitialize)chkAutoTest.Properties).EndInit();
            ((ISupportInitialize)grpOCR).EndInit();
            grpOCR.ResumeLayout(false);
            grpOCR.PerformLayout();
            ((ISupportInitialize)pictureEdit1.Properties).EndInit();
            ((ISupportInitialize)tipClear.Properties).EndInit();
            ((ISupportInitialize)tipAppend.Properties).EndInit();
            ((ISupportInitialize)chkClear.Properties).EndInit();
            ((ISupportInitialize)chkAppend.Properties).EndInit();
            ((ISupportInitialize)txtBlackLevel.Properties).EndInit();
            ((ISupportInitialize)txtValueIfWhite.Properties).EndInit();
            ((ISupportInitialize)txtValueIfBlack.Properties).EndInit();
            ((ISupportInitialize)panelSide).EndInit();
            panelSide.ResumeLayout(false);
            panelSide.PerformLayout();
            ((ISupportInitialize)lstSides.Properties).EndInit();
            ((ISupportInitialize)tipBlackLevel.Properties).EndInit();
            ((ISupportInitialize)pictureEdit2.Properties).EndInit();
            ((ISupportInitialize)panelPage).EndInit();
            panelPage.ResumeLayout(false);
            panelPage.PerformLayout();
            ((ISupportInitialize)tipCondition.Properties).EndInit();
            ((ISupportInitialize)lstCondition.Properties).EndInit();
            ((ISupportInitialize)txtPage.Properties).EndInit();
            ((ISupportInitialize)txtPages.Properties).EndInit();
            ((ISupportInitialize)tipPages.Properties).EndInit();
            ((ISupportInitialize)radPages.Properties).EndInit();
            ((ISupportInitialize)panelZoneAlignment).EndInit();
            panelZoneAlignment.ResumeLayout(false);
            panelZoneAlignment.PerformLayout();
            ((ISupportInitialize)tipZoneAlignment.Properties).EndInit();
            ((ISupportInitialize)radZoneAlignment.Properties).EndInit();
            ((ISupportInitialize)grpColorImageProcessing).EndInit();
            grpColorImageProcessing.ResumeLayout(false);
            grpColorImageProcessing.PerformLayout();
            ((ISupportInitialize)tipThickening.Properties).EndInit();
            ((ISupportInitialize)yipBrightness.Properties).EndInit();
            ((ISupportInitialize)lblVThickening.Properties).EndInit();
            ((ISupportInitialize)lblHThickening.Properties).EndInit();
            ((ISupportInitialize)lstHThickening.Properties).EndInit();
            ((ISupportInitialize)txtBrightness.Properties).EndInit();
            ((ISupportInitialize)lstVThickening.Properties).EndInit();
            ((ISupportInitialize)lstDropOut.Properties).EndInit();
            ((ISupportInitialize)grpIndexField).EndInit();
            grpIndexField.ResumeLayout(false);
            ((ISupportInitialize)lstIndexField.Properties).EndInit();
            ((ISupportInitialize)popupMenuSettings).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;
        private ToolTipController toolTipControllerForPopupMenu;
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
        /// Debounce timer for auto-test; AutoTest sets its interval each time it starts it.
        /// </summary>
        private System.Windows.Forms.Timer timerTest;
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
        /// <summary>
        /// Disabled list box used only as a frame; the constructor places imgPage inside its
        /// bounds.
        /// </summary>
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
        private SpinEdit txtPage;
        private PictureEdit pictureEdit2;
        private LabelControl lblBlackLevel;
        private LabelControl lblResultBlackLevel;
        private LabelControl txtResultBlackLevel;
        private PictureEdit tipBlackLevel;
        private LabelControl lblPixelCount;
        private LabelControl txtPixelCount;
        private LabelControl lblBlackPixelCount;
        private LabelControl txtBlackPixelCount;
        private PanelControl panelSide;
        private LabelControl lblSide;
        /// <summary>
        /// Shows the page image, handles the lasso rectangle, and applies the image processing that
        /// Test requests.
        /// </summary>
        private MisaRo.Controls.DrawSelection imgPage;
        private ComboBoxEdit lstHThickening;
        private ComboBoxEdit lstVThickening;
        private LabelControl lblThickening;
        private PictureEdit lblVThickening;
        private PictureEdit lblHThickening;
        private PictureEdit yipBrightness;
        private PictureEdit tipThickening;
        private LabelControl lblValueIfWhite;
        private LabelControl lblValue;
        private TextEdit txtValueIfWhite;
        private TextEdit txtValueIfBlack;
        private LabelControl lblPercent;
        private LabelControl lblValueIfBlack;
        private SpinEdit txtBlackLevel;
        private ComboBoxEdit lstSides;
        private LabelControl lblResultBlackLevelPercent;
        private SimpleButton btnSettings;
        private PopupMenu popupMenuSettings;
        private BarButtonItem mnuCopySelection;
        private BarButtonItem mnuPasteSelection;
        private PictureEdit pictureEdit1;
        private PictureEdit tipClear;
        private PictureEdit tipAppend;
        private CheckEdit chkClear;
        private CheckEdit chkAppend;
        private BarButtonItem mnuCopySelectionSize;
        private BarButtonItem mnuPasteSelectionSize;
        private SimpleButton btnHelp;
        private SimpleButton btnConditionSetup;
        private PictureEdit tipCondition;
        private LabelControl lblCondition;
        private ComboBoxEdit lstCondition;
    }
}
