/*
 * A dialog that edits the settings of an OCR extraction rule. The constructor copies a rule's
 * values into the controls, and the internal properties read them back after OK. The user browses
 * the supplied documents and pages, and imgPage shows the current page so a zone can be drawn on
 * it; the zone is kept in centimetres in m_SelectionCm. Test builds a temporary rule from the
 * current settings, runs it on the current document and page, and shows the extracted lines. Both
 * indices start at -1, so navigation and testing do nothing until Load calls SetDocument and then
 * SetPage.
 */
namespace MisaRo.Rules.Extract.Extract.Ocr
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;

    using Kofax.Eclipse.Base;

    using GALRANIA.Common;
    using GALRANIA.Common.PdfLib.Express;

    using MisaRoLib;

    using MisaRo.Rules.Extract.Extract.AdvancedOcr;

    internal partial class CRuleExtractOcrSetupDialog : XtraForm
    {
        /// <summary>
        /// Passed unchanged to CRuleExtractOcr.Apply when a test runs.
        /// </summary>
        private readonly IList<IExporter> m_Exporters;
        private readonly BrowseMode m_BrowseMode;
        private readonly string m_JobName;

        private readonly string m_BatchName;

        private readonly DateTime m_SetupStart;
        private readonly List<string> m_IndexFieldNames;

        /// <summary>
        /// Documents the dialog browses. m_DocumentIndex and m_PageIndex index into this array and
        /// into the current document's pages, both 0-based.
        /// </summary>
        private readonly ICbDocument[] m_Document;
        /// <summary>
        /// Document and page positions from the caller, applied only in the Load handler.
        /// </summary>
        private readonly int m_StartDocument;
        private readonly int m_StartPage;

        /// <summary>
        /// Both are -1 until Load runs, and every navigation and test method checks m_DocumentIndex
        /// before touching m_Document.
        /// </summary>
        private int m_DocumentIndex;
        private int m_PageIndex;

        /// <summary>
        /// Drawn zone in centimetres, updated by RectangleChanged, and used both to redraw the zone
        /// on each page and as the tested rule's selection.
        /// </summary>
        private RectangleF m_SelectionCm;
        /// <summary>
        /// Size of the last page image with positive dimensions, refreshed in SetImage and on
        /// closing; SetImage uses its height as the vertical offset when aligning to the bottom.
        /// </summary>
        private SizeF m_ImageSizeCm;

        private string m_ConditionField;
        private string m_ConditionSetup;

        /// <summary>
        /// The combo's item order must match the ApplyCondition values, because the selected index
        /// is cast straight to the enum.
        /// </summary>
        internal AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition Condition => (AdvancedOcr.CRuleExtractAdvancedOcr.ApplyCondition)lstCondition.SelectedIndex;

        internal string ConditionField
        {
            get
            {
                return m_ConditionField;
            }

            private set
            {
                m_ConditionField = value;
            }
        }

        internal string ConditionSetup
        {
            get
            {
                return m_ConditionSetup;
            }

            private set
            {
                m_ConditionSetup = value;
            }
        }

        /// <summary>
        /// Cast of the radio index, so the items Front only, Back only and Both must stay in the
        /// enum's order.
        /// </summary>
        internal CRuleExtractOcr.SideSelection OnSide => (CRuleExtractOcr.SideSelection)radSides.SelectedIndex;

        internal string IndexFieldName => lstIndexField.Text;

        internal bool AppendToField => chkAppend.Checked;

        /// <summary>
        /// Converts the spin value to the rule's page index. Positive values are 1-based and are
        /// decremented, while zero and negatives pass through unchanged, so negatives count from
        /// the last page: 3 gives 2, -1 stays -1. OK rejects 0.
        /// </summary>
        internal int PageIndex
        {
            get
            {
                int result = (int)txtPage.Value;
                if (0 < result) result--;
                return result;
            }
        }

        internal SelectionType SelectionType
        {
            get
            {
                // The Down state of the menu items decides the type; when no item is down, the
                // result is Rectangle, the lasso case.
                return btnMnuSelectionFullPage.Down ? SelectionType.All :
                    btnMnuSelectionTopHalf.Down ? SelectionType.Top :
                    btnMnuSelectionBottomHalf.Down ? SelectionType.Bottom :
                    SelectionType.Rectangle;
            }
        }

        internal RectangleF SelectionCm => m_SelectionCm;
        internal SizeF ImageSizeCm => m_ImageSizeCm;

        internal bool AlignTop => 0 == radZoneAlignment.SelectedIndex;

        /// <summary>
        /// Returns the Id of each checked OcrLanguage in list order. The setter only checks items
        /// whose Id is in the value and never unchecks any, so it relies on starting from a freshly
        /// filled list.
        /// </summary>
        internal List<string> OcrLanguages
        {
            get
            {
                List<string> result = new List<string>();

                for (int i = 0; i < lstLanguages.Items.Count; i++)
                {
                    if (CheckState.Checked == lstLanguages.Items[i].CheckState)
                    {
                        result.Add(((OcrLanguage)(lstLanguages.Items[i]).Value).Id);
                    }
                }

                return result;
            }

            set
            {
                for (int i = 0; i < lstLanguages.Items.Count; i++)
                {
                    if (value.Contains(((OcrLanguage)(lstLanguages.Items[i]).Value).Id))
                    {
                        lstLanguages.Items[i].CheckState = CheckState.Checked;
                    }
                }
            }
        }

        internal bool OcrFastMode => chkFastMode.Checked;

        internal string Description => txtDescription.Text;

        #region Constructor

        /// <summary>
        /// Copies the rule into the controls; it shows no image, because the document index stays
        /// -1 until Load.
        /// </summary>
        public CRuleExtractOcrSetupDialog(DateTime setupStart, IList<IExporter> exporters, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames, CRuleExtractOcr rule)
        {
            InitializeComponent();

            m_Exporters = exporters;
            m_BrowseMode = browseMode;
            m_JobName = jobName;
            m_BatchName = batchName;
            m_SetupStart = setupStart;
            m_IndexFieldNames = indexFieldNames;

            // Single mode hides the side choice. Double moves the side panel into the page panel's
            // place and hides the page panel. Any other mode shows both panels.
            switch (m_BrowseMode)
            {
                case BrowseMode.Single:
                    panelSide.Enabled = panelSide.Visible = false;
                    break;
                case BrowseMode.Double:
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
            btnGoToDocument.Enabled = 0 < m_Document.Length;

            txtPageNumber.Text = string.Empty;
            txtPageCount.Text = string.Empty;

            // Places the viewer one pixel inside the disabled list box, which acts only as a frame
            // around it.
            imgPage.Left = lblBorder.Left + 1;
            imgPage.Top = lblBorder.Top + 1;
            imgPage.Width = lblBorder.Width - 2;
            imgPage.Height = lblBorder.Height - 2;

            imgPage.ScrollWheelStep = 2;

            // Handling both the changing and the changed event keeps the stored zone and the Test
            // button current while the user is still dragging.
            imgPage.RectangleChanged += RectangleChanged;
            imgPage.RectangleChanging += RectangleChanged;

            lstLanguages.Items.Clear();
            lstLanguages.Items.AddRange(ExpressPdf.AvailableLanguages());
            if (0 < lstLanguages.Items.Count)
            {
                // Only selects the first language. It checks nothing, so the rule's languages are
                // applied by the OcrLanguages setter further down.
                lstLanguages.SelectedIndex = 0;
            }

            foreach (DevExpress.XtraEditors.ComboBoxEdit indexField in new ComboBoxEdit[] { lstIndexField })
            {
                indexField.Properties.Items.AddRange(indexFieldNames);
            }

            txtDescription.Text = rule.Description;
            
            lstCondition.SelectedIndex = (int)rule.Condition;
            ConditionField = rule.ConditionField;
            ConditionSetup = rule.ConditionSetup;

            radSides.SelectedIndex = (int)rule.OnSide;
            lstIndexField.Text = rule.IndexFieldName;
            chkAppend.Checked = rule.AppendToField;
            int pageIndex = rule.PageIndex;
            // Inverse of PageIndex: a 0-based index 2 is shown as 3, while negative from-the-end
            // indices such as -1 are shown unchanged.
            txtPage.Value = (0 <= pageIndex) ? pageIndex + 1 : pageIndex; 
            OcrLanguages = rule.OcrLanguages;
            chkFastMode.Checked = rule.OcrFastMode;

            // Set before the menu click below, so the lasso handler's Test-button check sees the
            // saved zone.
            m_SelectionCm = rule.SelectionCm;
            m_ImageSizeCm = rule.ImageSizeCm;
            radZoneAlignment.SelectedIndex = rule.AlignTop ? 0 : 1;

            // PerformClick runs the matching menu handler, which updates the zone button's image
            // and caption, the viewer's selection type, the alignment panel and the Down flags
            // together.
            switch (rule.SelectionType)
            {
                case SelectionType.All:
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
        }

        #endregion

        #region Form Events

        /// <summary>
        /// The designed size becomes the minimum before maximizing. SetDocument moves to the start
        /// document and shows the rule's page, then SetPage replaces that with the caller's start
        /// page.
        /// </summary>
        private void CRuleExtractOcrSetupDialog_Load(object sender, EventArgs e)
        {
            MinimumSize = new Size(Size.Width, Size.Height);
            WindowState = FormWindowState.Maximized;

            SetDocument(m_StartDocument);
            SetPage(m_StartPage);
        }

        /// <summary>
        /// Captures the size of the page on screen before the viewer is cleared, so ImageSizeCm
        /// reflects the last page shown.
        /// </summary>
        private void CRuleExtractOcrSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_ImageSizeCm = imgPage.ImageSizeCm;
            imgPage.Clear();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult of its own; resetting to None keeps the dialog open when a
            // check fails, and only the end of the try sets OK.
            DialogResult = DialogResult.None;
            try
            {
                // Each failed check focuses the offending control and throws, and the catch shows
                // the message with the dialog title as caption.
                if (-1 == lstIndexField.SelectedIndex)
                {
                    lstIndexField.Focus();
                    throw new Exception("Please select the index field to be set.");
                }

                if (0 == txtPage.Value)
                {
                    txtPage.Focus();
                    throw new Exception("Please select the page to be processed.");
                }

                // A drawn zone is required only for the lasso; the full and half page types need
                // none.
                if (SelectionType.Rectangle == SelectionType && !imgPage.IsRectangleValid())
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
        /// Forwards modifier keys to the viewer; KeyPreview lets the form see them before the
        /// focused child control.
        /// </summary>
        private void CRuleExtractOcrSetupDialog_KeyDown(object sender, KeyEventArgs e)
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

        private void CRuleExtractOcrSetupDialog_KeyUp(object sender, KeyEventArgs e)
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

        #endregion

        #region Document & Page Controls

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
        /// The dialog returns a 1-based number; SetDocument ignores any result outside the document
        /// range.
        /// </summary>
        private void btnGoToDocument_Click(object sender, EventArgs e)
        {
            using (MisaRo.Dialog.GoToDocumentDialog dialog = new MisaRo.Dialog.GoToDocumentDialog(m_Document.Length))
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
        /// Reachable only after a document is set, since the page buttons start disabled and are
        /// enabled only by SetPage.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            SetPage(m_Document[m_DocumentIndex].PageCount - 1);
        }

        /// <summary>
        /// Out-of-range indices are ignored, leaving the current document in place. For a valid
        /// index it updates the counters, then lets SetRulePage choose the page from the rule's
        /// page setting.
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
        /// Refreshes the document buttons and clears the old result. A page is accepted when it is
        /// in range, or when the document has no pages, in which case any index is stored but no
        /// number or image is shown. A test is scheduled in every case, including when the index is
        /// rejected.
        /// </summary>
        private void SetPage(int pageIndex)
        {
            if (0 <= m_DocumentIndex)
            {
                btnFirstDocument.Enabled = 0 < m_DocumentIndex;
                btnPreviousDocument.Enabled = 0 < m_DocumentIndex;
                btnNextDocument.Enabled = m_Document.Length > m_DocumentIndex + 1;
                btnLastDocument.Enabled = m_Document.Length > m_DocumentIndex + 1;

                txtOCRResult.Text = string.Empty;

                if ((pageIndex >= 0 && pageIndex < m_Document[m_DocumentIndex].PageCount) || (0 == m_Document[m_DocumentIndex].PageCount))
                {
                    m_PageIndex = pageIndex;

                    txtPageNumber.Text = string.Empty;
                    if (0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex)
                    {
                        txtPageNumber.Text = Convert.ToString(m_PageIndex + 1);
                    }

                    SetImage(m_DocumentIndex, m_PageIndex);

                    btnFirstPage.Enabled = 0 < m_PageIndex;
                    btnPreviousPage.Enabled = 0 < m_PageIndex;
                    btnNextPage.Enabled = m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;
                    btnLastPage.Enabled = m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;
                }
            }

            AutoTest(500);
        }

        #endregion

        #region Test OCR results

        /// <summary>
        /// Stopping first makes each scheduled auto test run once.
        /// </summary>
        private void timerTest_Tick(object sender, EventArgs e)
        {
            timerTest.Stop();
            Test();
        }

        private void RectangleChanged(object sender, EventArgs e)
        {
            // Ignores changes while the viewer is not clipping. The zone is stored only while the
            // viewer is enabled.
            if (imgPage.Clip)
            {
                if (imgPage.Enabled)
                {
                    m_SelectionCm = imgPage.ClipCoordinatesRectangleCm;
                }

                // Manual testing is offered only with auto test off and with either a fixed zone
                // type or a zone of positive width and height.
                btnTest.Enabled = !chkAutoTest.Checked && ((SelectionType.Rectangle != SelectionType) || ((0 < m_SelectionCm.Width) && (0 < m_SelectionCm.Height)));

                AutoTest(0);
            }
            else
            {
                btnTest.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the outgoing page's size only when both dimensions are positive, so an empty
        /// viewer does not overwrite the stored size. Pages are fetched 1-based, hence pageIndex +
        /// 1, and an out-of-range index leaves the viewer empty.
        /// </summary>
        private void SetImage(int documentIndex, int pageIndex)
        {
            if ((0 < imgPage.ImageSizeCm.Width) && (0 < imgPage.ImageSizeCm.Height))
            {
                m_ImageSizeCm = imgPage.ImageSizeCm;
            }

            imgPage.ClearImage();

            if (0 <= pageIndex && m_Document[documentIndex].PageCount > pageIndex)
            {
                // The vertical offset is 0 for top alignment and the stored image height for
                // bottom alignment.
                imgPage.SetImage(m_Document[documentIndex].GetPage(pageIndex + 1).OutputFileName, SelectionType, 0, AlignTop ? 0 : m_ImageSizeCm.Height, m_SelectionCm);
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            Test();
        }

        private void chkAutoTest_CheckedChanged(object sender, EventArgs e)
        {
            btnTest.Enabled = !chkAutoTest.Checked && ((SelectionType.Rectangle != SelectionType) || ((0 < m_SelectionCm.Width) && (0 < m_SelectionCm.Height)));

            AutoTest(0);
        }

        /// <summary>
        /// Restarting the timer cancels any pending tick, so repeated changes produce one test
        /// after the last delay. A delay of 0 becomes 1 because a Windows Forms timer interval must
        /// be positive. Language changes pass 2000 so several boxes can be ticked first.
        /// </summary>
        private void AutoTest(int delay)
        {
            if (chkAutoTest.Checked)
            {
                timerTest.Stop();

                timerTest.Interval = (0 < delay) ? delay : 1;
                timerTest.Start();
            }
        }

        /// <summary>
        /// Runs a throwaway rule on the current page and shows what it extracts.
        /// </summary>
        private void Test()
        {
            if (0 > m_DocumentIndex)
            {
                return;
            }

            // The rule's field is named after this single IndexInfo's label, so Apply writes the
            // extracted text into it, and the ref parameter returns the filled array.
            var indexInfo = new IndexInfo[] { new IndexInfo("Text", string.Empty) };

            CRuleExtractOcr rule = new CRuleExtractOcr();

            rule.IndexFieldName = indexInfo[0].Label;
            rule.AppendToField = chkAppend.Checked;
            rule.PageIndex = m_PageIndex;
            rule.SelectionType = SelectionType;
            rule.SelectionCm = m_SelectionCm;
            rule.OcrLanguages = OcrLanguages;
            rule.OcrFastMode = chkFastMode.Checked;

            using (new WaitCursor(this))
            {
                try
                {
                    txtOCRResult.Text = string.Empty;
                    // Forces the cleared box to repaint before the extraction blocks the UI
                    // thread.
                    txtOCRResult.Update();
                    btnTest.Enabled = false;

                    rule.StartExtract();

                    // The page is passed 1-based as m_PageIndex + 1.
                    rule.Apply(false, m_Exporters, null, "", m_BrowseMode, m_JobName, m_BatchName, 13579, 54321, 36791, m_SetupStart, 49384, m_Document[m_DocumentIndex], DateTime.Now, m_PageIndex + 1, ref indexInfo);

                    rule.EndExtract();

                    if (0 == indexInfo[0].Values.Length)
                    {
                        txtOCRResult.Text = "{No text found}";
                    }
                    else
                    {
                        txtOCRResult.Lines = indexInfo[0].Values;
                    }
                }
                finally
                {
                    // Runs even when extraction throws, so the button is restored unless auto test
                    // is on.
                    btnTest.Enabled = !chkAutoTest.Checked;
                }
            }
        }

        #endregion

        #region Set rule page

        private void txtPage_EditValueChanged(object sender, EventArgs e)
        {
            SetRulePage();
        }

        /// <summary>
        /// Turns the rule's page setting into a page of the current document. A negative index
        /// counts from the end, then the result is clamped into range. With 5 pages: -1 gives 4, -7
        /// gives -2 and then 0, and 9 gives 4. With 0 pages, the clamp yields -1, which SetPage
        /// accepts.
        /// </summary>
        private void SetRulePage()
        {
            if (0 <= m_DocumentIndex)
            {
                int pageIndex = PageIndex;

                if (pageIndex < 0)
                {
                    pageIndex = m_Document[m_DocumentIndex].PageCount + pageIndex;
                }

                if (pageIndex < 0)
                {
                    pageIndex = 0;
                }
                else if (pageIndex >= m_Document[m_DocumentIndex].PageCount)
                {
                    pageIndex = m_Document[m_DocumentIndex].PageCount - 1;
                }

                SetPage(pageIndex);
            }
        }

        #endregion

        #region Zone Menu

        /// <summary>
        /// The lasso is the only type that enables zone alignment. Test is enabled only when a
        /// non-zero zone is already stored; the fixed types below always enable it.
        /// </summary>
        private void btnMnuSelectionLasso_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionLasso.Glyph;
            btnZoneLocation.Text = btnMnuSelectionLasso.Caption;
            imgPage.SelectionType = SelectionType.Rectangle;
            panelZoneAlignment.Enabled = true;
            btnTest.Enabled = ((0 != m_SelectionCm.Width) && (0 != m_SelectionCm.Height));

            // The Down flags are set by hand so exactly one item is down, which is what the
            // SelectionType property reads.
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

        #endregion

        #region OCR settings changed

        private void chkFastMode_CheckedChanged(object sender, EventArgs e)
        {
            AutoTest(0);
        }

        private void lstLanguages_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            AutoTest(2000);
        }

        #endregion OCR settings changed

        #region Apply Condition
        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setup is needed only for the third and later conditions; All and First document have
            // nothing to configure.
            btnConditionSetup.Enabled = 2 <= lstCondition.SelectedIndex;
        }

        private void btnConditionSetup_Click(object sender, EventArgs e)
        {
            // Passes the current document's input file name, or an empty string before any
            // document is shown. The field and setup are copied back only when the nested dialog
            // returns OK.
            using (MisaRo.Rules.Extract.Extract.AdvancedOcr.ConditionSetupDialog dialog = new MisaRo.Rules.Extract.Extract.AdvancedOcr.ConditionSetupDialog(m_JobName, m_BatchName, (0 <= m_DocumentIndex) ? OriginalFileName(m_Document[m_DocumentIndex]) : string.Empty, Condition, m_IndexFieldNames))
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
        /// Reads the InputFileName property of the first page; GetPage is 1-based. Returns empty
        /// when there are no pages, the page is not an IPageEx, or the property is missing or null.
        /// </summary>
        private static string OriginalFileName(ICbDocument document)
        {
            string result = string.Empty;

            if (0 < document.PageCount)
            {
                IPageEx pageEx = document.GetPage(1) as IPageEx;

                if (null != pageEx)
                {
                    if (!pageEx.Properties.TryGetValue("InputFileName", out result) || (null == result))
                    {
                        result = string.Empty;
                    }
                }
            }

            return result;
        }

        #endregion Apply Condition

        #region Help

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page through the system shell's default handler.
            Process.Start("https://docs.example/metatool-help/extraction/060-530/");
        }

        #endregion
    }
}
