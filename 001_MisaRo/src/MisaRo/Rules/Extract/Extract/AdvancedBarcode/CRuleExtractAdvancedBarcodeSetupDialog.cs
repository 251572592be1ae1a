using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MisaRo.Barcode;
using MisaRo.Controls;
using MisaRo.Dialog;
using MisaRo.Rules.Extract.Extract.AdvancedOcr;
using GALRANIA.Common;
using MisaRoLib;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Extract.Extract.AdvancedBarcode
{
    /// <summary>
    /// A single form class holding both the dialog logic and the designer-built controls declared
    /// at its end.
    /// </summary>
    internal class CRuleExtractAdvancedBarcodeSetupDialog : XtraForm
    {
        /// <summary>
        /// Passed unchanged to rule.Apply when a test runs.
        /// </summary>
        readonly IList<IExporter> m_Exporters;
        /// <summary>
        /// Decides which of the side and page panels are shown, whether OK checks the page input,
        /// and is handed to rule.Apply.
        /// </summary>
        readonly BrowseMode       m_BrowseMode;
        /// <summary>
        /// The job and batch names go to rule.Apply and to ConditionSetupDialog.
        /// </summary>
        readonly string           m_JobName;
        readonly string           m_BatchName;
        readonly DateTime         m_SetupStart;
        /// <summary>
        /// Fills the index field list and is handed to ConditionSetupDialog for the condition
        /// setup.
        /// </summary>
        readonly List<string>     m_IndexFieldNames;
        /// <summary>
        /// The documents the user can browse; array positions are zero-based document indexes.
        /// </summary>
        readonly ICbDocument[]    m_Document;
        /// <summary>
        /// Zero-based document and page positions to show first, applied in the Load handler.
        /// </summary>
        readonly int              m_StartDocument;
        readonly int              m_StartPage;
        /// <summary>
        /// Zero-based index of the shown document and page; both stay -1 until the Load handler
        /// shows something.
        /// </summary>
        Int32                     m_DocumentIndex;
        Int32                     m_PageIndex;
        /// <summary>
        /// Zone rectangle in centimetres, taken from the rule and then tracked from imgPage while
        /// the user draws.
        /// </summary>
        RectangleF                m_SelectionCm;
        /// <summary>
        /// Size of the last loaded image; SetImage passes it as the offset for right- and
        /// bottom-aligned zones.
        /// </summary>
        SizeF                     m_ImageSizeCm;

        /// <summary>
        /// The condition field and setup strings change only through ConditionSetupDialog;
        /// otherwise the rule's values are returned unchanged.
        /// </summary>
        string m_ConditionField;
        string m_ConditionSetup;
        /// <summary>
        /// The rule's reference is kept as is; the same object goes to BarcodeOptionsSetupDialog
        /// and into every BarcodeSettings built here.
        /// </summary>
        readonly SoftekSettings SoftekSettings;
        /// <summary>
        /// Apply-checkbox state last used to render the preview in Test; compared with the control
        /// to decide whether to reprocess.
        /// </summary>
        bool m_ProcessColorImages;

        internal CRuleExtractAdvancedOcr.ApplyCondition Condition
        {
            // Casts the combo position to the enum, so the combo items must stay in the enum's
            // order.
            get { return (CRuleExtractAdvancedOcr.ApplyCondition)lstCondition.SelectedIndex; }
        }

        internal string ConditionField
        {
            get { return m_ConditionField; }
            private set { m_ConditionField = value; }
        }

        internal string ConditionSetup
        {
            get { return m_ConditionSetup; }
            private set { m_ConditionSetup = value; }
        }

        internal CRuleExtractAdvancedBarcode.SideSelection OnSide
        {
            // Radio positions Front only, Back only and Both map onto SideSelection by position.
            get { return (CRuleExtractAdvancedBarcode.SideSelection)radSides.SelectedIndex; }
        }

        internal string IndexFieldName
        {
            // Returns the combo text rather than the selected item, so the rule's stored name
            // comes back even when it is not in the list.
            get { return lstIndexField.Text; }
        }

        internal bool AppendToField
        {
            get { return chkAppend.Checked; }
        }

        internal bool ClearIfBlank
        {
            get { return chkClear.Checked; }
        }

        internal CRuleExtractAdvancedBarcode.PageSelection PageSelectionType
        {
            // Radio positions Page, All and Range map onto PageSelection by position.
            get { return (CRuleExtractAdvancedBarcode.PageSelection)radPages.SelectedIndex; }
        }

        internal Int32 PageIndex
        {
            // Turns the one-based spin value into a zero-based index only when it is positive. A
            // value of 3 gives 2, while -1 stays -1 and means the last page when SetRulePage
            // resolves it; 0 stays 0.
            get
            {
                Int32 pageIndex = (Int32)txtPage.Value;
                if (0 < pageIndex)
                    pageIndex--;
                return pageIndex;
            }
        }

        internal string PageList
        {
            get { return txtPages.Text.Trim(); }
        }

        internal SelectionType SelectionType
        {
            get
            {
                // The first button found down wins, and Lasso is the result when none of the other
                // three is down, so the menu handlers must keep exactly one button down.
                return btnMnuSelectionFullPage.Down ?
                       SelectionType.FullPage : btnMnuSelectionTopHalf.Down ?
                       SelectionType.TopHalf : btnMnuSelectionBottomHalf.Down ?
                       SelectionType.BottomHalf : SelectionType.Lasso;
            }
        }

        internal RectangleF SelectionCm
        {
            get { return m_SelectionCm; }
        }

        internal SizeF ImageSizeCm
        {
            get { return m_ImageSizeCm; }
        }

        internal ContentAlignment Alignment
        {
            get
            {
                // Radio positions map to TopLeft, BottomLeft, TopRight and BottomRight; the
                // constructor does the reverse lookup.
                return (new ContentAlignment[]
                        { ContentAlignment.TopLeft
                        , ContentAlignment.BottomLeft
                        , ContentAlignment.TopRight
                        , ContentAlignment.BottomRight
                        })[radZoneAlignment.SelectedIndex];
            }
        }

        internal BarcodeSettings BarcodeSettings
        {
            get
            {
                // Builds a new settings object from the controls on every call.
                return new BarcodeSettings
                       { ProcessColorImages = ProcessColorImages
                       , Brightness         = Brightness
                       , DropOut            = DropOut
                       , HorizontalThickness= HorizontalThickness
                       , VerticalThickness  = VerticalThickness
                       , SoftekSettings     = SoftekSettings
                       };
            }
        }

        bool ProcessColorImages
        {
            get { return chkProcessColorImages.Checked; }
        }

        Int32 Brightness
        {
            get { return (Int32)txtBrightness.Value; }
        }

        BarcodeSettings.ColorDropOut DropOut
        {
            get { return (BarcodeSettings.ColorDropOut)lstDropOut.SelectedIndex; }
        }

        Int32 HorizontalThickness
        {
            // The thickening combos hold the items "0" to "9", so the selected index equals the
            // value shown.
            get { return (Int32)lstHThickening.SelectedIndex; }
        }

        Int32 VerticalThickness
        {
            get { return (Int32)lstVThickening.SelectedIndex; }
        }

        internal string Description
        {
            get { return txtDescription.Text; }
        }


        /// <summary>
        /// Path of the page image currently shown; it is empty when no page is shown, and
        /// ValidSnippet then refuses to test.
        /// </summary>
        string m_TifFileName = string.Empty;

        /// <summary>
        /// A value of -1 differs from any real control value, so the next Test must reload and
        /// reprocess the image.
        /// </summary>
        Int32 m_BwBrightness = -1;
        Int32 m_BwDropOut    = -1;
        Int32 m_HThickening  = -1;
        Int32 m_VThickening  = -1;


        /// <summary>
        /// Copies the rule into the controls. InitializeComponent must run first because every
        /// later step uses the controls it creates and the event handlers it wires.
        /// </summary>
        public CRuleExtractAdvancedBarcodeSetupDialog(DateTime              setupStart,
                                                      IList<IExporter>      exporters,
                                                      BrowseMode            browseMode,
                                                      string                jobName,
                                                      string                batchName,
                                                      ICbDocument[]         documents,
                                                      Int32                 currentDocument,
                                                      Int32                 currentPage,
                                                      List<string>          indexFieldNames,
                                                      CRuleExtractAdvancedBarcode rule)
        {
            InitializeComponent();

            m_Exporters       = exporters;

            m_BrowseMode      = browseMode;
            m_JobName         = jobName;
            m_BatchName       = batchName;
            m_SetupStart      = setupStart;
            m_IndexFieldNames = indexFieldNames;
            // Document mode hides the side choice. Page mode moves the side panel into the page
            // panel's place and hides the page panel. Any other mode shows both panels.
            switch (m_BrowseMode)
            {
                case BrowseMode.Document:
                    panelSide.Enabled = panelSide.Visible = false;
                    break;
                case BrowseMode.Page:
                    panelSide.Location = panelPage.Location;
                    panelPage.Enabled = panelPage.Visible = false;
                    break;
            }

            m_Document          = documents;
            m_StartDocument     = currentDocument;
            // Left at -1 so that the handlers fired by the assignments below find no document and
            // do no navigation.
            m_DocumentIndex     = -1;
            m_StartPage         = currentPage;
            m_PageIndex         = -1;
            txtDocumentNumber.Text = string.Empty;
            txtDocumentCount.Text  = m_Document.Length.ToString();
            // Go To stays disabled for an empty document list.
            btnGoToDocument.Enabled= (0 < m_Document.Length);

            txtPageNumber.Text  = string.Empty;
            txtPageCount.Text   = string.Empty;

            // Puts imgPage one pixel inside lblBorder, which serves only as its frame.
            imgPage.Left        = lblBorder.Left + 1;
            imgPage.Top         = lblBorder.Top + 1;
            imgPage.Width       = lblBorder.Width - 2;
            imgPage.Height      = lblBorder.Height - 2;
            imgPage.ScrollWheelStep = 2;
            // Both the changing and the changed event feed the same handler, so the zone and the
            // Test button follow the mouse while a rectangle is drawn.
            imgPage.RectangleChanged += RectangleChanged;
            imgPage.RectangleChanging += RectangleChanged;

            foreach (ComboBoxEdit control in new ComboBoxEdit[]{ lstIndexField })
                control.Properties.Items.AddRange(indexFieldNames);

            // The drop-out entries must match BarcodeSettings.ColorDropOut by position, because
            // DropOut casts the selected index.
            lstDropOut.Properties.Items.AddRange(new object[]{"None","Red","Green","Blue"});

            //
            // Set initial page and zone to selected page/area
            //
            txtDescription.Text            = rule.Description;
            // This assignment raises lstCondition_SelectedIndexChanged, which enables the Setup
            // button for the third condition or later.
            lstCondition.SelectedIndex     = (Int32)rule.Condition;
            ConditionField                 = rule.ConditionField;
            ConditionSetup                 = rule.ConditionSetup;
            radSides.SelectedIndex         = (Int32)rule.OnSide;
            lstIndexField.Text             = rule.IndexFieldName;
            chkAppend.Checked              = rule.AppendToField;
            chkClear.Checked               = rule.ClearIfBlank;
            // This raises radPages_SelectedIndexChanged, which enables the matching page input;
            // its SetRulePage call does nothing yet because no document is shown.
            radPages.SelectedIndex         = (Int32)rule.PageSelectionType;
            int pageIndex                  = rule.PageIndex;
            // Does the reverse of the PageIndex getter: a stored index of 2 shows as 3, while
            // negative end-relative values such as -1 show unchanged.
            txtPage.Value                  = (decimal)(0 <= pageIndex ? pageIndex + 1 : pageIndex);
            txtPages.Text                  = rule.PageList;
            // The zone is set before the selection button is clicked, so the Lasso handler sees
            // the rule's rectangle when it enables Test.
            m_SelectionCm                  = rule.SelectionCm;
            m_ImageSizeCm                  = rule.ImageSizeCm;
            // Reverse of the Alignment getter; any other alignment falls back to Top Left.
            radZoneAlignment.SelectedIndex = rule.Alignment == ContentAlignment.BottomLeft  ? 1 :
                                             rule.Alignment == ContentAlignment.TopRight    ? 2 :
                                             rule.Alignment == ContentAlignment.BottomRight ? 3 : 0;
            // Clicking the menu item runs its ItemClick handler, which sets the Down flags, the
            // imgPage mode and the zone button face.
            switch (rule.SelectionType)
            {
                case SelectionType.FullPage: btnMnuSelectionFullPage.PerformClick();   break;
                case SelectionType.TopHalf:  btnMnuSelectionTopHalf.PerformClick();    break;
                case SelectionType.BottomHalf:  btnMnuSelectionBottomHalf.PerformClick(); break;
                default:                           btnMnuSelectionLasso.PerformClick();   break;
            }

            // Each of these assignments raises its change handler; those handlers reset the
            // processing cache and call AutoTest, which does nothing while auto test is unchecked.
            chkProcessColorImages.Checked = rule.BarcodeSettings.ProcessColorImages;
            txtBrightness.Value           = rule.BarcodeSettings.Brightness;
            lstDropOut.SelectedIndex      = (Int32)rule.BarcodeSettings.DropOut;
            lstHThickening.SelectedIndex  = (Int32)rule.BarcodeSettings.HorizontalThickness;
            lstVThickening.SelectedIndex  = (Int32)rule.BarcodeSettings.VerticalThickness;
            SoftekSettings                = rule.BarcodeSettings.SoftekSettings;
        }


        private void CRuleExtractAdvancedBarcodeSetupDialog_Load(object sender, EventArgs e)
        {
            // Fixes the designed size as the minimum before maximizing, so the layout cannot be
            // shrunk below it.
            MinimumSize = new Size(Size.Width, Size.Height);

            WindowState   = FormWindowState.Maximized;

            // SetDocument already shows the page chosen by the rule's page selection. SetPage then
            // moves to the caller's page, but it ignores an index outside the document, and in
            // that case the rule's page stays shown.
            SetDocument(m_StartDocument);
            SetPage    (m_StartPage   );
        }


        private void CRuleExtractAdvancedBarcodeSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the size of the last shown image before imgPage is cleared, so ImageSizeCm
            // still returns it after the dialog closes.
            m_ImageSizeCm = imgPage.ImageSizeCm;

            imgPage.Clear();
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Starts from None so that the dialog stays open whenever a check below fails; only
            // the last line of the try sets OK.
            DialogResult = DialogResult.None;

            try
            {
                //
                // Can we evaluate the input given?
                //
                if (lstIndexField.SelectedIndex == -1)
                {
                    lstIndexField.Focus();
                    throw new Exception("Please select the index field to be set.");
                }

                // The page input is checked only in Document mode, the only mode that shows the
                // page panel.
                if (m_BrowseMode == BrowseMode.Document)
                {
                    switch (PageSelectionType)
                    {
                        case CRuleExtractAdvancedBarcode.PageSelection.One:
                            // A spin value of 0 is not a page number, whereas negative values
                            // count from the end and are accepted.
                            if (0 == txtPage.Value)
                            {
                                txtPage.Focus();
                                throw new Exception("Please select the page to be processed.");
                            }
                            break;
                        case CRuleExtractAdvancedBarcode.PageSelection.List:
                            // Focus moves first so that the list box is focused if
                            // NumberList.Validate throws.
                            txtPages.Focus();
                            NumberList.Validate(PageList);
                            break;
                    }
                }

                //
                // Can evaluate the zone input
                //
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


        private void btnFirstDocument_Click (object sender, EventArgs e)
        {
            // SetDocument ignores indexes outside the list, so Previous on the first document and
            // Next on the last do nothing.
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


        private void btnGoToDocument_Click(object sender, EventArgs e)
        {
            // The dialog works with one-based document numbers, hence the -1.
            using (var dlg = new GoToDocumentDialog(m_Document.Length))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                    SetDocument(dlg.DocumentNumber - 1);
            }
        }


        private void btnFirstPage_Click (object sender, EventArgs e)
        {
            // SetPage ignores indexes outside the current document, so these buttons cannot move
            // past either end.
            SetPage(0);
        }


        private void btnPreviousPage_Click (object sender, EventArgs e)
        {
            SetPage(m_PageIndex - 1);
        }


        private void btnNextPage_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex + 1);
        }


        private void btnLastPage_Click(object sender, EventArgs e)
        {
            SetPage(m_Document[m_DocumentIndex].PageCount - 1);
        }


        /// <summary>
        /// Shows a document only for an index inside the list. It blanks the page number and leaves
        /// the choice of page to SetRulePage, which ends in SetPage.
        /// </summary>
        private void SetDocument(Int32 documentIndex)
        {
            if (m_Document.Length > documentIndex && 0 <= documentIndex)
            {
                m_DocumentIndex = documentIndex;
                txtDocumentNumber.Text = (m_DocumentIndex + 1).ToString();
                txtPageNumber    .Text = string.Empty;
                txtPageCount     .Text = m_Document[m_DocumentIndex].PageCount.ToString();

                SetRulePage();
            }
        }


        /// <summary>
        /// Updates the document buttons here rather than in SetDocument, because every document
        /// change ends in this method. A page index is accepted only when it lies inside the
        /// document, or for any index when the document has no pages; in that case the page number
        /// stays blank and SetImage shows nothing.
        /// </summary>
        private void SetPage(Int32 pageIndex)
        {
            if (0 <= m_DocumentIndex)
            {
                btnFirstDocument   .Enabled = 0 <  m_DocumentIndex;
                btnPreviousDocument.Enabled = 0 <  m_DocumentIndex;
                btnNextDocument    .Enabled = m_Document.Length > m_DocumentIndex + 1;
                btnLastDocument    .Enabled = m_Document.Length > m_DocumentIndex + 1;

                txtBarcodeResult        .Text = string.Empty;

                if ((0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex) ||
                    0 == m_Document[m_DocumentIndex].PageCount)
                {
                    m_PageIndex    = pageIndex;
                    txtPageNumber.Text = string.Empty;
                    if (0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex)
                        txtPageNumber.Text = Convert.ToString(m_PageIndex + 1);

                    SetImage(m_DocumentIndex, m_PageIndex);

                    btnFirstPage   .Enabled = 0 <  m_PageIndex;
                    btnPreviousPage.Enabled = 0 <  m_PageIndex;
                    btnNextPage    .Enabled = m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;
                    btnLastPage    .Enabled = m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;
                }
            }

            // Schedules a test even when the index was rejected, so auto test also reruns after a
            // click that does not move.
            AutoTest(500);
        }


        private void timerTest_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot, so each schedule leads to a single Test.
            timerTest.Stop();
            Test();
        }


        private void RectangleChanged(object sender, EventArgs e)
        {
            // Without clipping there is no zone to test, so the Test button is disabled and the
            // rectangle is left as it was.
            if (!imgPage.Clip)
            {
                btnTest.Enabled = false;
                return;
            }

            //
            // Get window info
            //
            if (imgPage.Enabled)
                m_SelectionCm = imgPage.ClipCoordinatesRectangleCm;

            // Test is clickable only with auto test off and a usable zone: always for the fixed
            // zones, and for a lasso only when both sides are positive.
            btnTest.Enabled = !chkAutoTest.Checked && (SelectionType != SelectionType.Lasso || (0 < m_SelectionCm.Width && 0 < m_SelectionCm.Height));
            AutoTest(500);
        }


        private void SetImage(Int32 documentIndex, Int32 pageIndex)
        {
            // Keeps the previous image's size when it is valid, so a zone aligned right or bottom
            // is placed on the new page relative to the size it was drawn on.
            if (0 < imgPage.ImageSizeCm.Width)
                if (0 < imgPage.ImageSizeCm.Height)
                    m_ImageSizeCm = imgPage.ImageSizeCm;
            
            m_TifFileName = string.Empty;
            imgPage.ClearImage();
 
            // Only an index inside the document loads an image; otherwise the view stays cleared
            // and m_TifFileName stays empty.
            if (0 <= pageIndex && m_Document[documentIndex].PageCount > pageIndex)
            {
                // GetPage takes a one-based page number.
                m_TifFileName = m_Document[documentIndex].GetPage(pageIndex + 1).OutputFileName;
                // Only right-hand alignments pass the width and only bottom alignments pass the
                // height. With Bottom Right and a 21 x 29.7 cm image the offsets are 21 and 29.7,
                // and with Top Left both are 0.
                imgPage.SetImage(m_TifFileName,
                                 SelectionType,
                                 (ContentAlignment.TopRight    == Alignment ||
                                  ContentAlignment.MiddleRight == Alignment ||
                                  ContentAlignment.BottomRight == Alignment ?
                                  m_ImageSizeCm.Width : 0),
                                 (ContentAlignment.BottomLeft   == Alignment ||
                                  ContentAlignment.BottomCenter == Alignment ||
                                  ContentAlignment.BottomRight  == Alignment ?
                                  m_ImageSizeCm.Height : 0),
                                 m_SelectionCm);
            }

            // The new image is unprocessed, so the cache is reset to force processing on the next
            // Test.
            m_BwBrightness = -1;
            m_BwDropOut    = -1;
            m_HThickening  = -1;
            m_VThickening  = -1;
        }


        private void btnTest_Click(object sender, EventArgs e)
        {
            Test();
        }


        private void chkAutoTest_CheckedChanged(object sender, EventArgs e)
        {
            // The manual Test button is disabled while auto test is on, and a check starts a test
            // right away.
            btnTest.Enabled = !chkAutoTest.Checked && (SelectionType != SelectionType.Lasso || (0 < m_SelectionCm.Width && 0 < m_SelectionCm.Height));
            AutoTest(0);
        }


        private void AutoTest(Int32 delay)
        {
            // Restarting the timer on each call merges a burst of edits within the delay into one
            // test. A delay of 0 becomes 1 ms because a Windows Forms timer needs an interval of
            // at least 1.
            if (chkAutoTest.Checked)
            {
                timerTest.Stop();
                timerTest.Interval = (0 < delay ? delay : 1);
                timerTest.Start();
            }
        }


        private void Test()
        {
            if (!ValidSnippet())
                return;

            // Results go into a single scratch entry labelled "Text", and the rule is pointed at
            // that label, so no real index field is written during a test.
            IndexInfo[] indexInfo = new IndexInfo[]{ new IndexInfo("Text", string.Empty) };
            CRuleExtractAdvancedBarcode rule = new CRuleExtractAdvancedBarcode();
            rule.OnSide               = OnSide;
            rule.IndexFieldName       = indexInfo[0].Label;
            rule.AppendToField        = AppendToField;
            rule.ClearIfBlank         = ClearIfBlank;
            rule.PageSelectionType    = PageSelectionType;
            // Uses the page shown in the preview, not the page chosen in the page input.
            rule.PageIndex            = m_PageIndex;
            rule.PageList             = PageList;
            rule.SelectionType        = SelectionType;
            rule.SelectionCm          = SelectionCm;
            rule.ImageSizeCm          = ImageSizeCm;
            rule.Alignment            = Alignment;
            rule.BarcodeSettings      = BarcodeSettings;
            // This is set before Apply; rule.BarcodeTypes is read below to pair each value with a
            // type.
            rule.SetBarcodeTypes      = true;

            using (new WaitCursor(this))
            {
                //
                // Get image processing done if needed
                //
                if (m_ProcessColorImages != ProcessColorImages ||
                    m_BwBrightness       != Brightness         ||
                    m_BwDropOut          != lstDropOut.SelectedIndex ||
                    m_HThickening        != lstHThickening.SelectedIndex ||
                    m_VThickening        != lstVThickening.SelectedIndex)
                {
                    m_ProcessColorImages = ProcessColorImages;
                    m_BwBrightness = Brightness;
                    m_BwDropOut    = lstDropOut.SelectedIndex;
                    m_HThickening  = lstHThickening.SelectedIndex;
                    m_VThickening  = lstVThickening.SelectedIndex;

                    imgPage.SetImage(m_TifFileName,
                                     SelectionType,
                                     (ContentAlignment.TopRight    == Alignment ||
                                      ContentAlignment.MiddleRight == Alignment ||
                                      ContentAlignment.BottomRight == Alignment ?
                                      m_ImageSizeCm.Width : 0),
                                     (ContentAlignment.BottomLeft   == Alignment ||
                                      ContentAlignment.BottomCenter == Alignment ||
                                      ContentAlignment.BottomRight  == Alignment ?
                                      m_ImageSizeCm.Height : 0),
                                     m_SelectionCm);
                    // Processing runs on the reloaded image only when Apply is checked.
                    if (m_ProcessColorImages)
                        imgPage.ImageProcessing(m_BwBrightness, m_BwDropOut, m_HThickening, m_VThickening);
                }

                try
                {
                    txtBarcodeResult.Text = string.Empty;
                    btnTest .Enabled      = false;
                    // Repaints now so that the cleared result and the disabled button are visible
                    // during the extraction.
                    Update();
                    
                    // Apply runs between StartExtract and EndExtract and fills indexInfo through
                    // the ref argument. The page number passed is one-based.
                    rule.StartExtract();
                    rule.Apply(false,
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
                               ref indexInfo);
                    rule.EndExtract();
                        
                    //
                    // Show result
                    //
                    if (0 == indexInfo[0].Values.Length)
                        txtBarcodeResult.Text = "{No barcode found}";
                    else
                    {
                        List<string> barcodeAndType = new List<string>();
                        // Pairs each value with the type at the same position when there is one.
                        // Values "123" and "ABC" with types ["Code39"] show as "123, Code39" and
                        // "ABC".
                        for (Int32 t = 0; t < indexInfo[0].Values.Length; t++)
                        {
                            string barcode = indexInfo[0].Values[t];
                            if (t < rule.BarcodeTypes.Length)
                                barcode += ", " + rule.BarcodeTypes[t]; 
                            barcodeAndType.Add(barcode);
                        }

                        txtBarcodeResult.Lines = barcodeAndType.ToArray();
                    }
                }
                finally
                {
                    // Re-enables Test whenever auto test is off, whatever the zone.
                    btnTest .Enabled      = !chkAutoTest.Checked;
                }
            }
        }


        /// <summary>
        /// Reports the first problem in a message box and returns false; Test runs only after this
        /// returns true.
        /// </summary>
        bool ValidSnippet()
        {
            try
            {
                if (String.IsNullOrEmpty( m_TifFileName ))
                {
                    throw new Exception("No page is currently selected.");
                }

                // The same lasso check as the OK button.
                if (SelectionType == SelectionType.Lasso && !imgPage.IsRectangleValid())
                    throw new Exception("Please draw a rectangle around the image part to be processed.");

                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }

            return false;
        }

        private void txtPage_EditValueChanged (object sender, EventArgs e)
        {
            // Editing the page number moves the preview to the page the rule would use.
            SetRulePage();
        }


        /// <summary>
        /// Works out which page the rule would process on the shown document and shows it. List
        /// uses the first listed page, falling back to the first page if evaluation throws (an
        /// empty result throws at values[0]); One uses PageIndex; All uses the first page. A
        /// negative index counts from the end: -1 with 5 pages gives 4, while -7 gives -2 and is
        /// clamped to 0; indexes past the end go to the last page. With no pages the result is -1,
        /// which SetPage accepts.
        /// </summary>
        void SetRulePage()
        {
            if (0 <= m_DocumentIndex)
            {
                int pageIndex = 0;
                switch (PageSelectionType)
                {
                    case CRuleExtractAdvancedBarcode.PageSelection.List:
                        try
                        {
                            List<int> values = NumberList.Evaluate(PageList, m_Document[m_DocumentIndex].PageCount);
                            pageIndex = (values[0] - 1); // Convert page number into page index
                        }
                        catch (Exception)
                        {
                            pageIndex = 0; // If the page list is incorrect, show the first page
                        }
                        break;
                    case CRuleExtractAdvancedBarcode.PageSelection.One:
                        pageIndex = this.PageIndex;
                        break;
                }
                if (pageIndex < 0)
                    pageIndex = m_Document[m_DocumentIndex].PageCount + pageIndex;
                if (pageIndex < 0)
                    pageIndex = 0;
                else if (pageIndex >= m_Document[m_DocumentIndex].PageCount)
                    pageIndex = m_Document[m_DocumentIndex].PageCount - 1;
                SetPage(pageIndex);
            }
        }

        void btnMnuSelectionLasso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The drop-down button shows the chosen mode's glyph and caption.
            btnZoneLocation.Image = btnMnuSelectionLasso.Glyph;
            btnZoneLocation.Text  = btnMnuSelectionLasso.Caption;
            imgPage.SelectionType = SelectionType.Lasso;
            // Zone alignment applies only to a lasso, so the alignment panel is enabled only here.
            panelZoneAlignment.Enabled = true;
            // A lasso can be tested only once a rectangle with a non-zero width and height exists.
            btnTest.Enabled       = (m_SelectionCm.Width  != 0 &&
                                    m_SelectionCm.Height != 0);
            // Exactly one button is left down, which the SelectionType getter relies on.
            btnMnuSelectionLasso.Down      = true;
            btnMnuSelectionFullPage.Down   = false;
            btnMnuSelectionTopHalf.Down    = false;
            btnMnuSelectionBottomHalf.Down = false;
        }

        void btnMnuSelectionFullPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionFullPage.Glyph;
            btnZoneLocation.Text  = btnMnuSelectionFullPage.Caption;
            imgPage.SelectionType = SelectionType.FullPage;
            // Fixed zones need no drawn rectangle, so Test is enabled at once.
            panelZoneAlignment.Enabled = false;
            btnTest.Enabled       = true;
            btnMnuSelectionLasso.Down      = false;
            btnMnuSelectionFullPage.Down   = true;
            btnMnuSelectionTopHalf.Down    = false;
            btnMnuSelectionBottomHalf.Down = false;
        }

        void btnMnuSelectionTopHalf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionTopHalf.Glyph;
            btnZoneLocation.Text  = btnMnuSelectionTopHalf.Caption;
            imgPage.SelectionType = SelectionType.TopHalf;
            panelZoneAlignment.Enabled = false;
            btnTest.Enabled       = true;
            btnMnuSelectionLasso.Down      = false;
            btnMnuSelectionFullPage.Down   = false;
            btnMnuSelectionTopHalf.Down    = true;
            btnMnuSelectionBottomHalf.Down = false;
        }

        void btnMnuSelectionBottomHalf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnZoneLocation.Image = btnMnuSelectionBottomHalf.Glyph;
            btnZoneLocation.Text  = btnMnuSelectionBottomHalf.Caption;
            imgPage.SelectionType = SelectionType.BottomHalf;
            panelZoneAlignment.Enabled = false;
            btnTest.Enabled       = true;
            btnMnuSelectionLasso.Down      = false;
            btnMnuSelectionFullPage.Down   = false;
            btnMnuSelectionTopHalf.Down    = false;
            btnMnuSelectionBottomHalf.Down = true;
        }

        void btnZoneLocation_Click(object sender, EventArgs e)
        {
            // Opens the selection menu next to the zone button.
            Utilities.ShowMenu(this, btnZoneLocation, popupMenuSelection);
        }


        private void chkProcessColorImages_CheckedChanged(object sender, EventArgs e)
        {
            // The brightness, drop-out and thickening controls are usable only while Apply is
            // checked.
            foreach (Control control in new Control[]{yipBrightness,
                                                      txtBrightness,
                                                      lblDropOut,
                                                      lstDropOut,
                                                      lblThickening,
                                                      lblHThickening,
                                                      lstHThickening,
                                                      tipThickening,
                                                      lblVThickening,
                                                      lstVThickening})
            {
                control.Enabled = chkProcessColorImages.Checked;
            }

            // The cache compares the Apply state, so this test reloads or reprocesses the image.
            AutoTest(0);
        }

        private void txtBrightness_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the cached value forces reprocessing. Brightness waits 500 ms so that
            // typing or spinning settles, while the lists retest at once.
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

        private void radPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Array positions match the radio positions. All has no input of its own, hence null.
            Control[] controls = new Control[]{txtPage, null, txtPages};
            for (int index = 0; index < controls.Length; index++)
            {
                if (controls[index] != null)
                    controls[index].Enabled = index == radPages.SelectedIndex;
            }

            SetRulePage();
        }

        private void txtPages_EditValueChanged(object sender, EventArgs e)
        {
            SetRulePage();
        }

        private void chkClear_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkAppend_CheckedChanged(object sender, EventArgs e)
        {
        }


        private void btnAdvancedSettings_Click(object sender, EventArgs e)
        {
            // The dialog receives the settings object and on OK a new test starts; the processing
            // cache stays as it is, because these options are not part of image processing.
            using (BarcodeOptionsSetupDialog dlg = new BarcodeOptionsSetupDialog(SoftekSettings))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                    AutoTest(0);
            }
        }


        private void CRuleExtractAdvancedBarcodeSetupDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes Ctrl and Shift state to imgPage; KeyPreview lets the form see these keys
            // before the focused control.
            if (Keys.ControlKey == e.KeyCode)
            {
                imgPage.CtrlDown();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                imgPage.ShiftDown();
            }
        }


        private void CRuleExtractAdvancedBarcodeSetupDialog_KeyUp(object sender, KeyEventArgs e)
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


        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any item at or after this position also enables Setup.
            btnConditionSetup.Enabled = 2 <= lstCondition.SelectedIndex; // 2 = "If field value is equal to"
        }


        private void btnConditionSetup_Click(object sender, EventArgs e)
        {
            // The condition dialog gets the shown document's original file name, or an empty
            // string before any document is shown. Its values are copied back only on OK.
            using (var dlg = new ConditionSetupDialog(m_JobName,
                                                      m_BatchName,
                                                      0 <= m_DocumentIndex ? OriginalFileName(m_Document[m_DocumentIndex]) : string.Empty,
                                                      Condition,
                                                      m_IndexFieldNames))
            {
                dlg.ConditionField = ConditionField;
                dlg.ConditionSetup = ConditionSetup;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    ConditionField = dlg.ConditionField;
                    ConditionSetup = dlg.ConditionSetup;
                }
            }
        }


        /// <summary>
        /// Reads the InputFileName property of the first page (GetPage is one-based). Returns an
        /// empty string when the document has no pages, the page is not an IPageEx, or the property
        /// is missing or null.
        /// </summary>
        static string OriginalFileName(ICbDocument document)
        {
            string originalFileName = string.Empty;
            // Find the first page in the document
            if (0 < document.PageCount)
            {
                IPageEx page = document.GetPage(1) as IPageEx;
                if (null != page)
                {
                    string value;
                    if (!page.Properties.TryGetValue("InputFileName", out value) || null == value)
                        value = string.Empty;
                    originalFileName = value;
                }
            }

            return originalFileName;
        }


        private void btnHelp_Click (object sender, EventArgs e)
        {
            // Opens the help page through the operating system shell.
            System.Diagnostics.Process.Start(@"https://help.vendor.example/metatool/metatool-help/extraction/060-510/");
        }


        /// <summary>
        /// Container for designer components such as the timer, bar manager and tooltip controller;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It sets the txtPage spin range to -9999 to 9999 so that
        /// end-relative pages can be entered, and caps brightness at 255. It also wires each
        /// handler above, makes btnCancel return Cancel, and turns on KeyPreview for the Ctrl/Shift
        /// forwarding.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRuleExtractAdvancedBarcodeSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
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
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.splitOCRSettings = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitOCRResult = new DevExpress.XtraEditors.SplitContainerControl();
            this.imgPage = new MisaRo.Controls.DrawSelection();
            this.lblBorder = new DevExpress.XtraEditors.ListBoxControl();
            this.grpBarcodeResult = new DevExpress.XtraEditors.GroupControl();
            this.txtBarcodeResult = new DevExpress.XtraEditors.MemoEdit();
            this.chkAutoTest = new DevExpress.XtraEditors.CheckEdit();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.grpBarcode = new DevExpress.XtraEditors.GroupControl();
            this.panelSide = new DevExpress.XtraEditors.PanelControl();
            this.lblSide = new DevExpress.XtraEditors.LabelControl();
            this.radSides = new DevExpress.XtraEditors.RadioGroup();
            this.btnAdvancedSettings = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.tipClear = new DevExpress.XtraEditors.PictureEdit();
            this.panelPage = new DevExpress.XtraEditors.PanelControl();
            this.btnConditionSetup = new DevExpress.XtraEditors.SimpleButton();
            this.tipCondition = new DevExpress.XtraEditors.PictureEdit();
            this.lblCondition = new DevExpress.XtraEditors.LabelControl();
            this.lstCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtPage = new DevExpress.XtraEditors.SpinEdit();
            this.txtPages = new DevExpress.XtraEditors.TextEdit();
            this.tipPages = new DevExpress.XtraEditors.PictureEdit();
            this.lblPage = new DevExpress.XtraEditors.LabelControl();
            this.radPages = new DevExpress.XtraEditors.RadioGroup();
            this.tipAppend = new DevExpress.XtraEditors.PictureEdit();
            this.panelZoneAlignment = new DevExpress.XtraEditors.PanelControl();
            this.tipZoneAlignment = new DevExpress.XtraEditors.PictureEdit();
            this.radZoneAlignment = new DevExpress.XtraEditors.RadioGroup();
            this.lblZoneAlignment = new DevExpress.XtraEditors.LabelControl();
            this.chkClear = new DevExpress.XtraEditors.CheckEdit();
            this.chkAppend = new DevExpress.XtraEditors.CheckEdit();
            this.grpColorImageProcessing = new DevExpress.XtraEditors.GroupControl();
            this.chkProcessColorImages = new DevExpress.XtraEditors.CheckEdit();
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
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRSettings)).BeginInit();
            this.splitOCRSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRResult)).BeginInit();
            this.splitOCRResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBarcodeResult)).BeginInit();
            this.grpBarcodeResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcodeResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoTest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBarcode)).BeginInit();
            this.grpBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSide)).BeginInit();
            this.panelSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSides.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).BeginInit();
            this.panelPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipAppend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelZoneAlignment)).BeginInit();
            this.panelZoneAlignment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipZoneAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radZoneAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColorImageProcessing)).BeginInit();
            this.grpColorImageProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessColorImages.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZone)).BeginInit();
            this.grpZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).BeginInit();
            this.grpPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocument)).BeginInit();
            this.grpDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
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
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(586, 565);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(682, 565);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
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
            this.splitOCRSettings.Panel2.Controls.Add(this.grpBarcode);
            this.splitOCRSettings.Panel2.Controls.Add(this.grpColorImageProcessing);
            this.splitOCRSettings.Panel2.Controls.Add(this.grpIndexField);
            this.splitOCRSettings.Panel2.Text = "Panel2";
            this.splitOCRSettings.Size = new System.Drawing.Size(765, 412);
            this.splitOCRSettings.SplitterPosition = 342;
            this.splitOCRSettings.TabIndex = 15;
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
            this.splitOCRResult.Panel2.Controls.Add(this.grpBarcodeResult);
            this.splitOCRResult.Panel2.MinSize = 200;
            this.splitOCRResult.Panel2.Text = "Panel2";
            this.splitOCRResult.Size = new System.Drawing.Size(417, 412);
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
            this.imgPage.Size = new System.Drawing.Size(162, 377);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            // 
            // lblBorder
            // 
            this.lblBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorder.Enabled = false;
            this.lblBorder.Location = new System.Drawing.Point(0, 0);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(192, 412);
            this.lblBorder.TabIndex = 0;
            this.lblBorder.TabStop = false;
            // 
            // grpBarcodeResult
            // 
            this.grpBarcodeResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBarcodeResult.Controls.Add(this.txtBarcodeResult);
            this.grpBarcodeResult.Controls.Add(this.chkAutoTest);
            this.grpBarcodeResult.Controls.Add(this.btnTest);
            this.grpBarcodeResult.Location = new System.Drawing.Point(0, 0);
            this.grpBarcodeResult.Name = "grpBarcodeResult";
            this.grpBarcodeResult.Size = new System.Drawing.Size(225, 412);
            this.grpBarcodeResult.TabIndex = 0;
            this.grpBarcodeResult.Text = "Barcode Result";
            // 
            // txtBarcodeResult
            // 
            this.txtBarcodeResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBarcodeResult.Location = new System.Drawing.Point(5, 72);
            this.txtBarcodeResult.Name = "txtBarcodeResult";
            this.txtBarcodeResult.Size = new System.Drawing.Size(215, 335);
            this.txtBarcodeResult.TabIndex = 8;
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
            this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnTest.Enabled = false;
            this.btnTest.Image = global::MisaRo.Properties.Resources.test_32;
            this.btnTest.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnTest.Location = new System.Drawing.Point(5, 23);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(94, 46);
            toolTipItem1.Text = "Test OCR result";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnTest.SuperTip = superToolTip1;
            this.btnTest.TabIndex = 0;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // grpBarcode
            // 
            this.grpBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBarcode.Controls.Add(this.panelSide);
            this.grpBarcode.Controls.Add(this.btnAdvancedSettings);
            this.grpBarcode.Controls.Add(this.pictureEdit2);
            this.grpBarcode.Controls.Add(this.pictureEdit1);
            this.grpBarcode.Controls.Add(this.tipClear);
            this.grpBarcode.Controls.Add(this.panelPage);
            this.grpBarcode.Controls.Add(this.tipAppend);
            this.grpBarcode.Controls.Add(this.panelZoneAlignment);
            this.grpBarcode.Controls.Add(this.chkClear);
            this.grpBarcode.Controls.Add(this.chkAppend);
            this.grpBarcode.Location = new System.Drawing.Point(3, 154);
            this.grpBarcode.Name = "grpBarcode";
            this.grpBarcode.Size = new System.Drawing.Size(339, 258);
            this.grpBarcode.TabIndex = 2;
            this.grpBarcode.Text = "Barcode";
            // 
            // panelSide
            // 
            this.panelSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSide.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSide.Controls.Add(this.lblSide);
            this.panelSide.Controls.Add(this.radSides);
            this.panelSide.Location = new System.Drawing.Point(295, 2);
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
            // btnAdvancedSettings
            // 
            this.btnAdvancedSettings.Location = new System.Drawing.Point(5, 176);
            this.btnAdvancedSettings.Name = "btnAdvancedSettings";
            this.btnAdvancedSettings.Size = new System.Drawing.Size(154, 23);
            this.btnAdvancedSettings.TabIndex = 3;
            this.btnAdvancedSettings.Text = "Reading Options";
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
            this.pictureEdit1.Location = new System.Drawing.Point(1, 203);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Size = new System.Drawing.Size(337, 1);
            this.pictureEdit1.TabIndex = 4;
            // 
            // tipClear
            // 
            this.tipClear.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(8, 229);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "If the OCR process returns nothing, the selected index field will be cleared.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipClear.SuperTip = superToolTip2;
            this.tipClear.TabIndex = 14;
            this.tipClear.ToolTipController = this.toolTipControllerForPopupMenu;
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
            this.panelPage.Location = new System.Drawing.Point(3, 23);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(335, 94);
            this.panelPage.TabIndex = 1;
            // 
            // btnConditionSetup
            // 
            this.btnConditionSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConditionSetup.Location = new System.Drawing.Point(257, -1);
            this.btnConditionSetup.Name = "btnConditionSetup";
            this.btnConditionSetup.Size = new System.Drawing.Size(90, 23);
            this.btnConditionSetup.TabIndex = 4;
            this.btnConditionSetup.Text = "Setup...";
            this.btnConditionSetup.Click += new System.EventHandler(this.btnConditionSetup_Click);
            // 
            // tipCondition
            // 
            this.tipCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tipCondition.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipCondition.Location = new System.Drawing.Point(230, 0);
            this.tipCondition.Name = "tipCondition";
            this.tipCondition.Properties.AllowFocused = false;
            this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
            this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCondition.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipCondition.SuperTip = superToolTip3;
            this.tipCondition.TabIndex = 2;
            // 
            // lblCondition
            // 
            this.lblCondition.Location = new System.Drawing.Point(5, 4);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(81, 13);
            this.lblCondition.TabIndex = 0;
            this.lblCondition.Text = "On document(s):";
            // 
            // lstCondition
            // 
            this.lstCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCondition.Location = new System.Drawing.Point(101, 1);
            this.lstCondition.Name = "lstCondition";
            this.lstCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstCondition.Properties.DropDownRows = 15;
            this.lstCondition.Properties.Items.AddRange(new object[] {
            "All",
            "First document",
            "If field value is equal to"});
            this.lstCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCondition.Size = new System.Drawing.Size(125, 20);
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
            this.txtPage.Location = new System.Drawing.Point(200, 26);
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
            this.txtPage.TabIndex = 7;
            this.txtPage.EditValueChanged += new System.EventHandler(this.txtPage_EditValueChanged);
            // 
            // txtPages
            // 
            this.txtPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPages.Enabled = false;
            this.txtPages.Location = new System.Drawing.Point(200, 70);
            this.txtPages.Name = "txtPages";
            this.txtPages.Size = new System.Drawing.Size(147, 20);
            this.txtPages.TabIndex = 9;
            this.txtPages.EditValueChanged += new System.EventHandler(this.txtPages_EditValueChanged);
            // 
            // tipPages
            // 
            this.tipPages.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipPages.Location = new System.Drawing.Point(154, 69);
            this.tipPages.Name = "tipPages";
            this.tipPages.Properties.AllowFocused = false;
            this.tipPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPages.Properties.Appearance.Options.UseBackColor = true;
            this.tipPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPages.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "Type page numbers or ranges separated by commas.\r\nNegative numbers identify pages starting from the end\r\nof the document.\r\nFor example, type 1, 3, 5-12, -7, -4--1";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipPages.SuperTip = superToolTip4;
            this.tipPages.TabIndex = 8;
            this.tipPages.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(5, 27);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(58, 13);
            this.lblPage.TabIndex = 5;
            this.lblPage.Text = "On page(s):";
            // 
            // radPages
            // 
            this.radPages.Location = new System.Drawing.Point(97, 20);
            this.radPages.Name = "radPages";
            this.radPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radPages.Properties.Appearance.Options.UseBackColor = true;
            this.radPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radPages.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Page"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Range")});
            this.radPages.Size = new System.Drawing.Size(93, 78);
            this.radPages.TabIndex = 6;
            this.radPages.SelectedIndexChanged += new System.EventHandler(this.radPages_SelectedIndexChanged);
            // 
            // tipAppend
            // 
            this.tipAppend.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipAppend.Location = new System.Drawing.Point(8, 206);
            this.tipAppend.Name = "tipAppend";
            this.tipAppend.Properties.AllowFocused = false;
            this.tipAppend.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipAppend.Properties.Appearance.Options.UseBackColor = true;
            this.tipAppend.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipAppend.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = "The result will be added to the value that is already in the index field. Disable the option to overwrite with the result.";
            superToolTip5.Items.Add(toolTipItem5);
            this.tipAppend.SuperTip = superToolTip5;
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
            toolTipItem6.Text = "Select “with bottom” when you have mixed paper sizes in a batch and you rather want to align your OCR zone in relation to the bottom edge of the image.";
            superToolTip6.Items.Add(toolTipItem6);
            this.tipZoneAlignment.SuperTip = superToolTip6;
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
            this.chkClear.Location = new System.Drawing.Point(32, 232);
            this.chkClear.Name = "chkClear";
            this.chkClear.Properties.Caption = "Clear original value if result is blank";
            this.chkClear.Size = new System.Drawing.Size(217, 19);
            this.chkClear.TabIndex = 15;
            this.chkClear.CheckedChanged += new System.EventHandler(this.chkClear_CheckedChanged);
            // 
            // chkAppend
            // 
            this.chkAppend.Location = new System.Drawing.Point(32, 209);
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
            this.grpColorImageProcessing.Controls.Add(this.chkProcessColorImages);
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
            this.grpColorImageProcessing.Size = new System.Drawing.Size(339, 96);
            this.grpColorImageProcessing.TabIndex = 1;
            this.grpColorImageProcessing.Text = "Image Processing";
            // 
            // chkProcessColorImages
            // 
            this.chkProcessColorImages.Location = new System.Drawing.Point(6, 21);
            this.chkProcessColorImages.Name = "chkProcessColorImages";
            this.chkProcessColorImages.Properties.Caption = "Apply";
            this.chkProcessColorImages.Size = new System.Drawing.Size(178, 19);
            this.chkProcessColorImages.TabIndex = 0;
            this.chkProcessColorImages.CheckedChanged += new System.EventHandler(this.chkProcessColorImages_CheckedChanged);
            // 
            // tipThickening
            // 
            this.tipThickening.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipThickening.Enabled = false;
            this.tipThickening.Location = new System.Drawing.Point(198, 65);
            this.tipThickening.Name = "tipThickening";
            this.tipThickening.Properties.AllowFocused = false;
            this.tipThickening.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipThickening.Properties.Appearance.Options.UseBackColor = true;
            this.tipThickening.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipThickening.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = resources.GetString("toolTipItem7.Text");
            toolTipTitleItem1.Appearance.Image = global::MisaRo.Properties.Resources.Thickening;
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.Image = global::MisaRo.Properties.Resources.Thickening;
            superToolTip7.Items.Add(toolTipItem7);
            superToolTip7.Items.Add(toolTipTitleItem1);
            this.tipThickening.SuperTip = superToolTip7;
            this.tipThickening.TabIndex = 9;
            this.tipThickening.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // yipBrightness
            // 
            this.yipBrightness.EditValue = global::MisaRo.Properties.Resources.Brightness_16;
            this.yipBrightness.Enabled = false;
            this.yipBrightness.Location = new System.Drawing.Point(8, 42);
            this.yipBrightness.Name = "yipBrightness";
            this.yipBrightness.Properties.AllowFocused = false;
            this.yipBrightness.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.yipBrightness.Properties.Appearance.Options.UseBackColor = true;
            this.yipBrightness.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.yipBrightness.Size = new System.Drawing.Size(24, 24);
            this.yipBrightness.TabIndex = 1;
            this.yipBrightness.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblVThickening
            // 
            this.lblVThickening.EditValue = global::MisaRo.Properties.Resources.ThickVert_16;
            this.lblVThickening.Enabled = false;
            this.lblVThickening.Location = new System.Drawing.Point(255, 65);
            this.lblVThickening.Name = "lblVThickening";
            this.lblVThickening.Properties.AllowFocused = false;
            this.lblVThickening.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblVThickening.Properties.Appearance.Options.UseBackColor = true;
            this.lblVThickening.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblVThickening.Size = new System.Drawing.Size(24, 24);
            this.lblVThickening.TabIndex = 10;
            this.lblVThickening.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblHThickening
            // 
            this.lblHThickening.EditValue = global::MisaRo.Properties.Resources.ThickHor_16;
            this.lblHThickening.Enabled = false;
            this.lblHThickening.Location = new System.Drawing.Point(255, 42);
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
            this.lblThickening.Enabled = false;
            this.lblThickening.Location = new System.Drawing.Point(187, 48);
            this.lblThickening.Name = "lblThickening";
            this.lblThickening.Size = new System.Drawing.Size(54, 13);
            this.lblThickening.TabIndex = 6;
            this.lblThickening.Text = "Thickening:";
            // 
            // lblDropOut
            // 
            this.lblDropOut.Enabled = false;
            this.lblDropOut.Location = new System.Drawing.Point(8, 70);
            this.lblDropOut.Name = "lblDropOut";
            this.lblDropOut.Size = new System.Drawing.Size(46, 13);
            this.lblDropOut.TabIndex = 4;
            this.lblDropOut.Text = "Drop out:";
            // 
            // lstHThickening
            // 
            this.lstHThickening.Enabled = false;
            this.lstHThickening.Location = new System.Drawing.Point(295, 44);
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
            this.txtBrightness.Enabled = false;
            this.txtBrightness.Location = new System.Drawing.Point(104, 44);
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
            this.txtBrightness.TabIndex = 3;
            this.txtBrightness.EditValueChanged += new System.EventHandler(this.txtBrightness_EditValueChanged);
            // 
            // lblBrightness
            // 
            this.lblBrightness.Enabled = false;
            this.lblBrightness.Location = new System.Drawing.Point(8, 47);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new System.Drawing.Size(54, 13);
            this.lblBrightness.TabIndex = 2;
            this.lblBrightness.Text = "Brightness:";
            this.lblBrightness.Visible = false;
            // 
            // lstVThickening
            // 
            this.lstVThickening.Enabled = false;
            this.lstVThickening.Location = new System.Drawing.Point(295, 67);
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
            this.lstVThickening.TabIndex = 11;
            this.lstVThickening.SelectedIndexChanged += new System.EventHandler(this.lstVThickening_SelectedIndexChanged);
            // 
            // lstDropOut
            // 
            this.lstDropOut.Enabled = false;
            this.lstDropOut.Location = new System.Drawing.Point(104, 67);
            this.lstDropOut.Name = "lstDropOut";
            this.lstDropOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDropOut.Properties.DropDownRows = 15;
            this.lstDropOut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDropOut.Size = new System.Drawing.Size(64, 20);
            this.lstDropOut.TabIndex = 5;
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
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(110, 118);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(662, 20);
            this.txtDescription.TabIndex = 14;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(7, 121);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "Description:";
            // 
            // grpZone
            // 
            this.grpZone.Controls.Add(this.btnZoneLocation);
            this.grpZone.Location = new System.Drawing.Point(472, 8);
            this.grpZone.Name = "grpZone";
            this.grpZone.Size = new System.Drawing.Size(104, 104);
            this.grpZone.TabIndex = 11;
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
            this.grpPage.TabIndex = 10;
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
            this.btnLastPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnNextPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnPreviousPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnFirstPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.grpDocument.TabIndex = 9;
            this.grpDocument.Text = "Document";
            // 
            // btnGoToDocument
            // 
            this.btnGoToDocument.AllowFocus = false;
            this.btnGoToDocument.Appearance.Options.UseTextOptions = true;
            this.btnGoToDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnLastDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnNextDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnPreviousDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnFirstDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            toolTipItem8.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip8.Items.Add(toolTipItem8);
            this.tipDescription.SuperTip = superToolTip8;
            this.tipDescription.TabIndex = 13;
            this.tipDescription.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(490, 565);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 23);
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // CRuleExtractAdvancedBarcodeSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 600);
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
            this.Name = "CRuleExtractAdvancedBarcodeSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Barcode - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CRuleExtractAdvancedBarcodeSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.CRuleExtractAdvancedBarcodeSetupDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRuleExtractAdvancedBarcodeSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CRuleExtractAdvancedBarcodeSetupDialog_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRSettings)).EndInit();
            this.splitOCRSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRResult)).EndInit();
            this.splitOCRResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBarcodeResult)).EndInit();
            this.grpBarcodeResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcodeResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoTest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBarcode)).EndInit();
            this.grpBarcode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelSide)).EndInit();
            this.panelSide.ResumeLayout(false);
            this.panelSide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSides.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).EndInit();
            this.panelPage.ResumeLayout(false);
            this.panelPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPages.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessColorImages.Properties)).EndInit();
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private DevExpress.XtraBars.PopupMenu popupMenuSelection;
        private DevExpress.XtraBars.BarButtonItem btnMnuSelectionLasso;
        private DevExpress.XtraBars.BarButtonItem btnMnuSelectionFullPage;
        private DevExpress.XtraBars.BarButtonItem btnMnuSelectionTopHalf;
        private DevExpress.XtraBars.BarButtonItem btnMnuSelectionBottomHalf;
        private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// One-shot delay timer that AutoTest restarts and timerTest_Tick stops before testing.
        /// </summary>
        private System.Windows.Forms.Timer timerTest;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SplitContainerControl splitOCRSettings;
        private DevExpress.XtraEditors.SplitContainerControl splitOCRResult;
        /// <summary>
        /// Page viewer that draws the zone, reports the rectangle in centimetres and does the image
        /// processing.
        /// </summary>
        private MisaRo.Controls.DrawSelection imgPage;
        /// <summary>
        /// Disabled list box used only as a frame; the constructor places imgPage one pixel inside
        /// it.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl lblBorder;
        private DevExpress.XtraEditors.GroupControl grpBarcodeResult;
        private DevExpress.XtraEditors.MemoEdit txtBarcodeResult;
        private DevExpress.XtraEditors.CheckEdit chkAutoTest;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraEditors.GroupControl grpBarcode;
        private DevExpress.XtraEditors.PanelControl panelSide;
        private DevExpress.XtraEditors.LabelControl lblSide;
        private DevExpress.XtraEditors.RadioGroup radSides;
        private DevExpress.XtraEditors.SimpleButton btnAdvancedSettings;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit tipClear;
        private DevExpress.XtraEditors.PanelControl panelPage;
        /// <summary>
        /// One-based page number for the single-page choice; negative values count from the end.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtPage;
        /// <summary>
        /// Page list text that NumberList checks on OK and evaluates in SetRulePage.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPages;
        private DevExpress.XtraEditors.PictureEdit tipPages;
        private DevExpress.XtraEditors.LabelControl lblPage;
        private DevExpress.XtraEditors.RadioGroup radPages;
        private DevExpress.XtraEditors.PictureEdit tipAppend;
        private DevExpress.XtraEditors.PanelControl panelZoneAlignment;
        private DevExpress.XtraEditors.PictureEdit tipZoneAlignment;
        private DevExpress.XtraEditors.RadioGroup radZoneAlignment;
        private DevExpress.XtraEditors.LabelControl lblZoneAlignment;
        private DevExpress.XtraEditors.CheckEdit chkClear;
        private DevExpress.XtraEditors.CheckEdit chkAppend;
        private DevExpress.XtraEditors.GroupControl grpColorImageProcessing;
        private DevExpress.XtraEditors.PictureEdit tipThickening;
        private DevExpress.XtraEditors.PictureEdit yipBrightness;
        private DevExpress.XtraEditors.PictureEdit lblVThickening;
        private DevExpress.XtraEditors.PictureEdit lblHThickening;
        private DevExpress.XtraEditors.LabelControl lblThickening;
        private DevExpress.XtraEditors.LabelControl lblDropOut;
        /// <summary>
        /// Thickening choices 0 to 9, read by selected index.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstHThickening;
        private DevExpress.XtraEditors.SpinEdit txtBrightness;
        private DevExpress.XtraEditors.LabelControl lblBrightness;
        private DevExpress.XtraEditors.ComboBoxEdit lstVThickening;
        /// <summary>
        /// Drop-out colour choice, filled in the constructor and read by selected index.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstDropOut;
        private DevExpress.XtraEditors.GroupControl grpIndexField;
        /// <summary>
        /// Target index field; OK requires an item from the list to be selected.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstIndexField;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.GroupControl grpZone;
        private DevExpress.XtraEditors.DropDownButton btnZoneLocation;
        private DevExpress.XtraEditors.GroupControl grpPage;
        private DevExpress.XtraEditors.LabelControl lblPageNumber;
        private DevExpress.XtraEditors.LabelControl txtPageCount;
        private DevExpress.XtraEditors.LabelControl txtPageNumber;
        private DevExpress.XtraEditors.SimpleButton btnLastPage;
        private DevExpress.XtraEditors.SimpleButton btnNextPage;
        private DevExpress.XtraEditors.SimpleButton btnPreviousPage;
        private DevExpress.XtraEditors.SimpleButton btnFirstPage;
        private DevExpress.XtraEditors.GroupControl grpDocument;
        private DevExpress.XtraEditors.SimpleButton btnGoToDocument;
        private DevExpress.XtraEditors.LabelControl lblDocumentNumber;
        private DevExpress.XtraEditors.LabelControl txtDocumentCount;
        private DevExpress.XtraEditors.SimpleButton btnLastDocument;
        private DevExpress.XtraEditors.LabelControl txtDocumentNumber;
        private DevExpress.XtraEditors.SimpleButton btnNextDocument;
        private DevExpress.XtraEditors.SimpleButton btnPreviousDocument;
        private DevExpress.XtraEditors.SimpleButton btnFirstDocument;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.CheckEdit chkProcessColorImages;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnConditionSetup;
        private DevExpress.XtraEditors.PictureEdit tipCondition;
        private DevExpress.XtraEditors.LabelControl lblCondition;
        /// <summary>
        /// Condition choice; its position casts to ApplyCondition and enables Setup from the third
        /// item.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstCondition;
    }
}
