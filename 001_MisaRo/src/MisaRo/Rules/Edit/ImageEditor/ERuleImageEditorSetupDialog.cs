/*
 * Edits the settings of an image-editor rule in a modal form and lets the user draw the default
 * selection on real document pages. The constructor copies the rule's saved values into the
 * controls, and the caller reads them back through the internal properties after OK. Navigation
 * buttons call SetDocument and SetPage, which bounds-check the index, track the current position
 * and refresh the preview through SetImage. The selection rectangle is kept in two places: the
 * page control and the four spin edits. Drawing writes to the spin edits, and typing in them
 * redraws the page after a short timer delay.
 */
using System.Collections.Generic;
using MisaRo.Dialog;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MisaRoLib;
using DevExpress.Utils;
using Kofax.Eclipse.Base;
using MisaRo.Controls;

namespace MisaRo.Rules.Edit.ImageEditor
{
    /// <summary>
    /// The form only collects values; it does not write them back to the rule, so the caller must
    /// read the internal properties after a DialogResult of OK.
    /// </summary>
    class ERuleImageEditorSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        #region Members

        /// <summary>
        /// Documents the user can page through, indexed from zero.
        /// </summary>
        private readonly ICbDocument[] m_Document;
        /// <summary>
        /// Document to open on Load; it is ignored if it is outside the array.
        /// </summary>
        private readonly int m_StartDocument;
        /// <summary>
        /// Current document and page, or -1 before the first valid SetDocument or SetPage.
        /// </summary>
        private int m_DocumentIndex;
        private int m_PageIndex;
        /// <summary>
        /// Output file of the page on screen, or empty when none is shown; the refresh timer
        /// redraws from it.
        /// </summary>
        private String m_TifFileName = String.Empty;
        /// <summary>
        /// Percent widths in the same order as the items of lstPreviewPanelWidth, so a list index
        /// maps straight to a width.
        /// </summary>
        private readonly int[] m_PanelWidths = { 20, 25, 30, 35, 40, 45, 50 };
        /// <summary>
        /// Cleared while RectangleChanged writes the spin edits, so those writes do not restart the
        /// refresh timer.
        /// </summary>
        private bool m_RefreshSelection = true;

        #endregion

        #region Public API

        /// <summary>
        /// Item 0 of lstSticky is "On", so only that index counts as sticky.
        /// </summary>
        internal bool DefaultSticky { get { return (0 == lstSticky.SelectedIndex); } }
        internal Int32 DefaultAction { get { return lstAction.SelectedIndex; } }
        internal Boolean DefaultSelection { get { return chkDefaultSelection.Checked; } }
        internal System.Drawing.Rectangle Selection { get { return new System.Drawing.Rectangle(Convert.ToInt32(txtLeft.Value), Convert.ToInt32(txtTop.Value), Convert.ToInt32(txtWidth.Value), Convert.ToInt32(txtHeight.Value)); } }
        internal Int32 EraserMode { get { return lstEraserMode.SelectedIndex; } }
        internal Int32 EraserColor { get { return lstEraserColor.SelectedIndex; } }
        internal Boolean ExportInvalidBatches { get { return chkExportInvalidBatches.Checked; } }

        // Preview panel
        internal Boolean ShowPreviewPanel { get { return chkPreview.Checked; } }
        /// <summary>
        /// Maps the selected item to a percent, e.g. index 4 gives 40. With no valid selection
        /// (index -1) the array lookup throws, and the catch returns 30.
        /// </summary>
        internal Int32 PreviewPanelWidth
        {
            get
            {
                try
                {
                    return m_PanelWidths[lstPreviewPanelWidth.SelectedIndex];
                }
                catch (Exception)
                {
                    return 30;
                }
            }
        }

        #endregion

        #region Windows events

        public ERuleImageEditorSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, Int32 currentDocument, ERuleImageEditor rule)
        {
            InitializeComponent();

            #region Saved rule parameters

            txtDescription.Text = rule.Description;

            // Inverse of DefaultSticky: true selects item 0 ("On").
            lstSticky.SelectedIndex = rule.DefaultSticky ? 0 : 1;
            lstAction.SelectedIndex = rule.DefaultAction;
            chkDefaultSelection.Checked = rule.DefaultSelection;
            txtLeft.Value = rule.Selection.Left;
            txtTop.Value = rule.Selection.Top;
            txtWidth.Value = rule.Selection.Width;
            txtHeight.Value = rule.Selection.Height;
            lstEraserMode.SelectedIndex = rule.EraserMode;
            lstEraserColor.SelectedIndex = rule.EraserColor;
            chkExportInvalidBatches.Checked = rule.ExportInvalidBatches;

            chkPreview.Checked = rule.ShowPreviewPanel;
            try
            {
                // IndexOf returns -1 for a saved width that is not in the table, such as 33, and
                // PreviewPanelWidth then reads back as 30; any exception while setting the index
                // is ignored.
                lstPreviewPanelWidth.SelectedIndex = new List<Int32>(m_PanelWidths).IndexOf(rule.PreviewPanelWidth);
            }
            catch (Exception)
            {
            }

            #endregion

            #region Document/page tab

            m_Document = documents;
            m_StartDocument = currentDocument;
            // -1 marks "nothing shown yet"; SetPage and SetRulePage test for it before touching
            // m_Document.
            m_DocumentIndex = -1;
            m_PageIndex = -1;

            txtDocumentNumber.Text = String.Empty;
            txtDocumentCount.Text = m_Document.Length.ToString();
            // Go To is usable only when there is at least one document.
            btnGoToDocument.Enabled = 0 < (m_Document.Length);

            txtPageNumber.Text = String.Empty;
            txtPageCount.Text = String.Empty;

            // Misc page fields
            imgPage.Left = lblBorder.Left + 1;
            // Insets the page control one pixel inside lblBorder on every side.
            imgPage.Top = lblBorder.Top + 1;
            imgPage.Width = lblBorder.Width - 2;
            imgPage.Height = lblBorder.Height - 2;

            // Selection events
            imgPage.ScrollWheelStep = 2;
            // Both the in-progress and the final rectangle events go to the same handler, so the
            // spin edits follow the mouse while the user drags.
            imgPage.RectangleChanged += new EventHandler(RectangleChanged);
            imgPage.RectangleChanging += new EventHandler(RectangleChanged);
            imgPage.SelectionType = SelectionType.Rectangle;
            imgPage.Enabled = true;

            #endregion
        }

        private void ERuleImageEditorSetupDialog_Load(object sender, EventArgs e)
        {
            // The designer size is captured as the minimum before maximizing; in the other order
            // it would be taken from the maximized window.
            MinimumSize = new System.Drawing.Size(Size.Width, Size.Height);
            WindowState = FormWindowState.Maximized;
            // Runs on Load rather than in the constructor. If m_StartDocument is out of range
            // nothing is shown, and the navigation buttons keep their designer state of disabled.
            SetDocument(m_StartDocument);
        }

        private void ERuleImageEditorSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the page control when the form closes, whichever button closed it.
            imgPage.Clear();
        }

        #region Buttons

        /// <summary>
        /// Setting DialogResult to OK closes the modal form, and ShowDialog then returns OK to the
        /// caller.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text);
            }
        }

        #endregion

        #endregion

        #region Default selection

        private void chkDefaultSelection_CheckedChanged(object sender, EventArgs e)
        {
            // The panel starts disabled in the designer, so the spin edits become editable only
            // after this box is checked.
            panelDefaultSelection.Enabled = chkDefaultSelection.Checked;
        }

        #endregion

        #region Document/page tab

        #region Window events

        private void btnFirstDocument_Click(object sender, EventArgs e)
        {
            SetDocument(0);
        }

        private void btnPreviousDocument_Click(object sender, EventArgs e)
        {
            // SetDocument ignores out-of-range indexes, so Previous on document 0 (index -1) does
            // nothing.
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
            // The dialog is sized by the document count and returns a one-based number, hence the
            // -1 below.
            using (GoToDocumentDialog dlg = new GoToDocumentDialog(m_Document.Length))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    SetDocument(dlg.DocumentNumber - 1);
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

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            // This button is enabled only by SetPage after a valid document is set, so
            // m_DocumentIndex is not -1 here.
            SetPage(m_Document[m_DocumentIndex].PageCount - 1);
        }

        #endregion

        /// <summary>
        /// Accepts only 0..Length-1; for three documents, an index of 3 or -1 changes nothing. On
        /// success it shows the one-based number and the page count, then opens the first page
        /// through SetRulePage.
        /// </summary>
        private void SetDocument(int documentIndex)
        {
            if (m_Document.Length > documentIndex &&
                0 <= documentIndex)
            {
                m_DocumentIndex = documentIndex;
                txtDocumentNumber.Text = (m_DocumentIndex + 1).ToString();

                txtPageNumber.Text = String.Empty;
                txtPageCount.Text = m_Document[m_DocumentIndex].PageCount.ToString();

                SetRulePage();
            }
        }

        /// <summary>
        /// Also sets the document buttons, because SetDocument always ends up here. An index
        /// outside the pages is ignored unless the document has no pages. With zero pages,
        /// SetPage(0) stores 0, leaves the page number blank, clears the image and disables all
        /// four page buttons.
        /// </summary>
        private void SetPage(int pageIndex)
        {
            if (0 <= m_DocumentIndex)
            {
                btnFirstDocument.Enabled = (0 < m_DocumentIndex);
                btnPreviousDocument.Enabled = (0 < m_DocumentIndex);
                btnNextDocument.Enabled = (m_Document.Length > (m_DocumentIndex + 1));
                btnLastDocument.Enabled = (m_Document.Length > (m_DocumentIndex + 1));

                if ((0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex) ||
                    (0 == m_Document[m_DocumentIndex].PageCount))
                {
                    m_PageIndex = pageIndex;

                    txtPageNumber.Text = string.Empty;
                    if (0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex)
                    {
                        txtPageNumber.Text = Convert.ToString(m_PageIndex + 1);
                    }

                    SetImage(m_DocumentIndex, m_PageIndex);

                    btnFirstPage.Enabled = (0 < m_PageIndex);
                    btnPreviousPage.Enabled = (0 < m_PageIndex);
                    // Next and Last need a further page: with 5 pages, page index 4 gives 5 > 5,
                    // which is false.
                    btnNextPage.Enabled = (m_Document[m_DocumentIndex].PageCount > (m_PageIndex + 1));
                    btnLastPage.Enabled = (m_Document[m_DocumentIndex].PageCount > (m_PageIndex + 1));
                }
            }
        }

        /// <summary>
        /// Copies the drawn rectangle into the spin edits only while clipping is on and the control
        /// is enabled. The flag is cleared before the four writes and restored after them, so the
        /// writes do not start a redraw that fights the drag.
        /// </summary>
        private void RectangleChanged(object sender, EventArgs e)
        {
            if (imgPage.Clip &&
                imgPage.Enabled)
            {
                m_RefreshSelection = false;
                txtLeft.Value = imgPage.ClipCoordinatesRectangle.Left;
                txtTop.Value = imgPage.ClipCoordinatesRectangle.Top;
                txtWidth.Value = imgPage.ClipCoordinatesRectangle.Width;
                txtHeight.Value = imgPage.ClipCoordinatesRectangle.Height;
                m_RefreshSelection = true;
            }
        }

        /// <summary>
        /// Always clears first, so an invalid page leaves a blank view and an empty m_TifFileName.
        /// GetPage is one-based, so page index 0 asks for page 1, and the current Selection is
        /// drawn with it.
        /// </summary>
        private void SetImage(int documentIndex, int pageIndex)
        {
            m_TifFileName = String.Empty;

            imgPage.ClearImage();
            if (0 <= pageIndex && m_Document[documentIndex].PageCount > pageIndex)
            {
                m_TifFileName = m_Document[documentIndex].GetPage(pageIndex + 1).OutputFileName;
                imgPage.SetImage(m_TifFileName, Selection);
            }
        }

        /// <summary>
        /// Starts each newly chosen document at its first page.
        /// </summary>
        private void SetRulePage()
        {
            if (0 <= m_DocumentIndex)
            {
                SetPage(0);
            }
        }

        #endregion

        #region Default selection

        /// <summary>
        /// Restarting the 250 ms timer on every change debounces typing, so entering "120" redraws
        /// once, after the user pauses.
        /// </summary>
        private void txtLeft_EditValueChanged(object sender, EventArgs e)
        {
            if (m_RefreshSelection)
            {
                timerRefreshSelection.Stop();
                timerRefreshSelection.Start();
            }
        }

        private void txtTop_EditValueChanged(object sender, EventArgs e)
        {
            if (m_RefreshSelection)
            {
                timerRefreshSelection.Stop();
                timerRefreshSelection.Start();
            }
        }

        private void txtWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (m_RefreshSelection)
            {
                timerRefreshSelection.Stop();
                timerRefreshSelection.Start();
            }
        }

        private void txtHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (m_RefreshSelection)
            {
                timerRefreshSelection.Stop();
                timerRefreshSelection.Start();
            }
        }

        /// <summary>
        /// Stops first so each burst of edits redraws only once; with no page loaded it only clears
        /// the view.
        /// </summary>
        private void timerRefreshSelection_Tick(object sender, EventArgs e)
        {
            timerRefreshSelection.Stop();
            if (String.IsNullOrEmpty(m_TifFileName))
            {
                imgPage.ClearImage();
            }
            else
            {
                imgPage.SetImage(m_TifFileName, Selection);
            }
        }

        #endregion

        #region Preview panel

        /// <summary>
        /// The width list and its label are usable only while the preview is on; they start
        /// disabled in the designer.
        /// </summary>
        private void chkPreview_CheckedChanged(object sender, EventArgs e)
        {
            lblPreviewPanelWidth.Enabled = lstPreviewPanelWidth.Enabled = chkPreview.Checked;
        }

        #endregion

        #region Eraser mode

        private void lstEraserMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Eraser color applies only to mode 0 ("Selected color"); "Automatic" disables it.
            lblEraserColor.Enabled = lstEraserColor.Enabled = (0 == lstEraserMode.SelectedIndex);
        }

        #endregion

        #region Help

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.help-site.example/metatool/metatool-help/edit/040-060/");
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer-owned components such as the refresh timer; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.SplitContainerControl splitOCRResult;
        private DrawSelection imgPage;
        private DevExpress.XtraEditors.ListBoxControl lblBorder;
        private DevExpress.XtraEditors.CheckEdit chkDefaultSelection;
        private DevExpress.XtraEditors.SpinEdit txtLeft;
        private DevExpress.XtraEditors.LabelControl lblLeft;
        private DevExpress.XtraEditors.PanelControl panelDefaultSelection;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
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
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraEditors.LabelControl lblSticky;
        private DevExpress.XtraEditors.CheckEdit chkExportInvalidBatches;
        private DevExpress.XtraEditors.LabelControl lblAction;
        private DevExpress.XtraEditors.LabelControl lblHeightUnit;
        private DevExpress.XtraEditors.SpinEdit txtHeight;
        private DevExpress.XtraEditors.LabelControl lblHeight;
        private DevExpress.XtraEditors.LabelControl lblWidthUnit;
        private DevExpress.XtraEditors.SpinEdit txtWidth;
        private DevExpress.XtraEditors.LabelControl lblWidth;
        private DevExpress.XtraEditors.LabelControl lblTopUnit;
        private DevExpress.XtraEditors.SpinEdit txtTop;
        private DevExpress.XtraEditors.LabelControl lblTop;
        private DevExpress.XtraEditors.LabelControl lblLeftUnit;
        private System.Windows.Forms.Timer timerRefreshSelection;
        private DevExpress.XtraEditors.ImageComboBoxEdit lstPreviewPanelWidth;
        private DevExpress.XtraEditors.LabelControl lblPreviewPanelWidth;
        private DevExpress.XtraEditors.CheckEdit chkPreview;
        private DevExpress.XtraEditors.ImageComboBoxEdit lstSticky;
        private DevExpress.XtraEditors.ImageComboBoxEdit lstAction;
        private DevExpress.XtraEditors.ImageComboBoxEdit lstEraserColor;
        private DevExpress.XtraEditors.ImageComboBoxEdit lstEraserMode;
        private DevExpress.XtraEditors.LabelControl lblEraserMode;
        private DevExpress.XtraEditors.LabelControl lblEraserColor;
        private DevExpress.XtraEditors.SimpleButton btnHelp;

        /// <summary>
        /// Disposes the designer components before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The spin edits start at 20 and accept integers up to 99999 pixels, the
        /// preview width defaults to item 2 (30%), and the refresh timer waits 250 ms. Cancel
        /// returns DialogResult.Cancel without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.splitOCRResult = new DevExpress.XtraEditors.SplitContainerControl();
            this.imgPage = new DrawSelection();
            this.lblBorder = new DevExpress.XtraEditors.ListBoxControl();
            this.panelDefaultSelection = new DevExpress.XtraEditors.PanelControl();
            this.lblHeightUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtHeight = new DevExpress.XtraEditors.SpinEdit();
            this.lblHeight = new DevExpress.XtraEditors.LabelControl();
            this.lblWidthUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtWidth = new DevExpress.XtraEditors.SpinEdit();
            this.lblWidth = new DevExpress.XtraEditors.LabelControl();
            this.lblTopUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtTop = new DevExpress.XtraEditors.SpinEdit();
            this.lblTop = new DevExpress.XtraEditors.LabelControl();
            this.lblLeftUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtLeft = new DevExpress.XtraEditors.SpinEdit();
            this.lblLeft = new DevExpress.XtraEditors.LabelControl();
            this.lblEraserColor = new DevExpress.XtraEditors.LabelControl();
            this.chkDefaultSelection = new DevExpress.XtraEditors.CheckEdit();
            this.lstEraserColor = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lstEraserMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblEraserMode = new DevExpress.XtraEditors.LabelControl();
            this.lstSticky = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lstAction = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lstPreviewPanelWidth = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblPreviewPanelWidth = new DevExpress.XtraEditors.LabelControl();
            this.lblSticky = new DevExpress.XtraEditors.LabelControl();
            this.chkExportInvalidBatches = new DevExpress.XtraEditors.CheckEdit();
            this.lblAction = new DevExpress.XtraEditors.LabelControl();
            this.chkPreview = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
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
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.timerRefreshSelection = new System.Windows.Forms.Timer(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRResult)).BeginInit();
            this.splitOCRResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDefaultSelection)).BeginInit();
            this.panelDefaultSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEraserColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEraserMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSticky.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPreviewPanelWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportInvalidBatches.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).BeginInit();
            this.grpPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocument)).BeginInit();
            this.grpDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(110, 118);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(633, 20);
            this.txtDescription.TabIndex = 4;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(7, 121);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            // 
            // splitOCRResult
            // 
            this.splitOCRResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitOCRResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitOCRResult.Location = new System.Drawing.Point(7, 145);
            this.splitOCRResult.Name = "splitOCRResult";
            this.splitOCRResult.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitOCRResult.Panel1.Controls.Add(this.imgPage);
            this.splitOCRResult.Panel1.Controls.Add(this.lblBorder);
            this.splitOCRResult.Panel1.MinSize = 150;
            this.splitOCRResult.Panel1.Text = "Panel1";
            this.splitOCRResult.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.splitOCRResult.Panel2.Controls.Add(this.panelDefaultSelection);
            this.splitOCRResult.Panel2.Controls.Add(this.lblEraserColor);
            this.splitOCRResult.Panel2.Controls.Add(this.chkDefaultSelection);
            this.splitOCRResult.Panel2.Controls.Add(this.lstEraserColor);
            this.splitOCRResult.Panel2.Controls.Add(this.lstEraserMode);
            this.splitOCRResult.Panel2.Controls.Add(this.lblEraserMode);
            this.splitOCRResult.Panel2.Controls.Add(this.lstSticky);
            this.splitOCRResult.Panel2.Controls.Add(this.lstAction);
            this.splitOCRResult.Panel2.Controls.Add(this.lstPreviewPanelWidth);
            this.splitOCRResult.Panel2.Controls.Add(this.lblPreviewPanelWidth);
            this.splitOCRResult.Panel2.Controls.Add(this.lblSticky);
            this.splitOCRResult.Panel2.Controls.Add(this.chkExportInvalidBatches);
            this.splitOCRResult.Panel2.Controls.Add(this.lblAction);
            this.splitOCRResult.Panel2.Controls.Add(this.chkPreview);
            this.splitOCRResult.Panel2.MinSize = 200;
            this.splitOCRResult.Panel2.Text = "Panel2";
            this.splitOCRResult.Size = new System.Drawing.Size(736, 334);
            this.splitOCRResult.SplitterPosition = 280;
            this.splitOCRResult.TabIndex = 5;
            this.splitOCRResult.Text = "splitContainerControl1";
            // 
            // imgPage
            // 
            this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPage.Location = new System.Drawing.Point(16, 16);
            this.imgPage.Name = "imgPage";
            this.imgPage.Size = new System.Drawing.Size(409, 299);
            this.imgPage.TabIndex = 1;
            this.imgPage.TabStop = false;
            // 
            // lblBorder
            // 
            this.lblBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorder.Enabled = false;
            this.lblBorder.Location = new System.Drawing.Point(0, 0);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(450, 334);
            this.lblBorder.TabIndex = 0;
            this.lblBorder.TabStop = false;
            // 
            // panelDefaultSelection
            // 
            this.panelDefaultSelection.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDefaultSelection.Controls.Add(this.lblHeightUnit);
            this.panelDefaultSelection.Controls.Add(this.txtHeight);
            this.panelDefaultSelection.Controls.Add(this.lblHeight);
            this.panelDefaultSelection.Controls.Add(this.lblWidthUnit);
            this.panelDefaultSelection.Controls.Add(this.txtWidth);
            this.panelDefaultSelection.Controls.Add(this.lblWidth);
            this.panelDefaultSelection.Controls.Add(this.lblTopUnit);
            this.panelDefaultSelection.Controls.Add(this.txtTop);
            this.panelDefaultSelection.Controls.Add(this.lblTop);
            this.panelDefaultSelection.Controls.Add(this.lblLeftUnit);
            this.panelDefaultSelection.Controls.Add(this.txtLeft);
            this.panelDefaultSelection.Controls.Add(this.lblLeft);
            this.panelDefaultSelection.Enabled = false;
            this.panelDefaultSelection.Location = new System.Drawing.Point(8, 117);
            this.panelDefaultSelection.Name = "panelDefaultSelection";
            this.panelDefaultSelection.Size = new System.Drawing.Size(235, 94);
            this.panelDefaultSelection.TabIndex = 9;
            // 
            // lblHeightUnit
            // 
            this.lblHeightUnit.Location = new System.Drawing.Point(194, 75);
            this.lblHeightUnit.Name = "lblHeightUnit";
            this.lblHeightUnit.Size = new System.Drawing.Size(27, 13);
            this.lblHeightUnit.TabIndex = 11;
            this.lblHeightUnit.Text = "pixels";
            // 
            // txtHeight
            // 
            this.txtHeight.EditValue = new decimal(new int[] { 20, 0, 0, 0 });
            this.txtHeight.Location = new System.Drawing.Point(133, 72);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtHeight.Properties.Mask.EditMask = "#####0";
            this.txtHeight.Properties.MaxValue = new decimal(new int[] { 99999, 0, 0, 0 });
            this.txtHeight.Size = new System.Drawing.Size(55, 20);
            this.txtHeight.TabIndex = 10;
            this.txtHeight.EditValueChanged += new System.EventHandler(this.txtHeight_EditValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(39, 75);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(35, 13);
            this.lblHeight.TabIndex = 9;
            this.lblHeight.Text = "Height:";
            // 
            // lblWidthUnit
            // 
            this.lblWidthUnit.Location = new System.Drawing.Point(194, 52);
            this.lblWidthUnit.Name = "lblWidthUnit";
            this.lblWidthUnit.Size = new System.Drawing.Size(27, 13);
            this.lblWidthUnit.TabIndex = 8;
            this.lblWidthUnit.Text = "pixels";
            // 
            // txtWidth
            // 
            this.txtWidth.EditValue = new decimal(new int[] { 20, 0, 0, 0 });
            this.txtWidth.Location = new System.Drawing.Point(133, 49);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtWidth.Properties.Mask.EditMask = "#####0";
            this.txtWidth.Properties.MaxValue = new decimal(new int[] { 99999, 0, 0, 0 });
            this.txtWidth.Size = new System.Drawing.Size(55, 20);
            this.txtWidth.TabIndex = 7;
            this.txtWidth.EditValueChanged += new System.EventHandler(this.txtWidth_EditValueChanged);
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(39, 52);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(32, 13);
            this.lblWidth.TabIndex = 6;
            this.lblWidth.Text = "Width:";
            // 
            // lblTopUnit
            // 
            this.lblTopUnit.Location = new System.Drawing.Point(194, 29);
            this.lblTopUnit.Name = "lblTopUnit";
            this.lblTopUnit.Size = new System.Drawing.Size(27, 13);
            this.lblTopUnit.TabIndex = 5;
            this.lblTopUnit.Text = "pixels";
            // 
            // txtTop
            // 
            this.txtTop.EditValue = new decimal(new int[] { 20, 0, 0, 0 });
            this.txtTop.Location = new System.Drawing.Point(133, 26);
            this.txtTop.Name = "txtTop";
            this.txtTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTop.Properties.Mask.EditMask = "#####0";
            this.txtTop.Properties.MaxValue = new decimal(new int[] { 99999, 0, 0, 0 });
            this.txtTop.Size = new System.Drawing.Size(55, 20);
            this.txtTop.TabIndex = 4;
            this.txtTop.EditValueChanged += new System.EventHandler(this.txtTop_EditValueChanged);
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(39, 29);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(22, 13);
            this.lblTop.TabIndex = 3;
            this.lblTop.Text = "Top:";
            // 
            // lblLeftUnit
            // 
            this.lblLeftUnit.Location = new System.Drawing.Point(194, 6);
            this.lblLeftUnit.Name = "lblLeftUnit";
            this.lblLeftUnit.Size = new System.Drawing.Size(27, 13);
            this.lblLeftUnit.TabIndex = 2;
            this.lblLeftUnit.Text = "pixels";
            // 
            // txtLeft
            // 
            this.txtLeft.EditValue = new decimal(new int[] { 20, 0, 0, 0 });
            this.txtLeft.Location = new System.Drawing.Point(133, 3);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtLeft.Properties.Mask.EditMask = "#####0";
            this.txtLeft.Properties.MaxValue = new decimal(new int[] { 99999, 0, 0, 0 });
            this.txtLeft.Size = new System.Drawing.Size(55, 20);
            this.txtLeft.TabIndex = 1;
            this.txtLeft.EditValueChanged += new System.EventHandler(this.txtLeft_EditValueChanged);
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new System.Drawing.Point(39, 6);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(23, 13);
            this.lblLeft.TabIndex = 0;
            this.lblLeft.Text = "Left:";
            // 
            // lblEraserColor
            // 
            this.lblEraserColor.Enabled = false;
            this.lblEraserColor.Location = new System.Drawing.Point(47, 77);
            this.lblEraserColor.Name = "lblEraserColor";
            this.lblEraserColor.Size = new System.Drawing.Size(65, 13);
            this.lblEraserColor.TabIndex = 6;
            this.lblEraserColor.Text = "Default color:";
            // 
            // chkDefaultSelection
            // 
            this.chkDefaultSelection.Location = new System.Drawing.Point(6, 98);
            this.chkDefaultSelection.Name = "chkDefaultSelection";
            this.chkDefaultSelection.Properties.Caption = "Default selection:";
            this.chkDefaultSelection.Size = new System.Drawing.Size(131, 19);
            this.chkDefaultSelection.TabIndex = 8;
            this.chkDefaultSelection.CheckedChanged += new System.EventHandler(this.chkDefaultSelection_CheckedChanged);
            // 
            // lstEraserColor
            // 
            this.lstEraserColor.Enabled = false;
            this.lstEraserColor.Location = new System.Drawing.Point(141, 74);
            this.lstEraserColor.Name = "lstEraserColor";
            this.lstEraserColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstEraserColor.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("White", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Black", 1, -1)});
            this.lstEraserColor.Size = new System.Drawing.Size(128, 20);
            this.lstEraserColor.TabIndex = 7;
            // 
            // lstEraserMode
            // 
            this.lstEraserMode.Location = new System.Drawing.Point(141, 51);
            this.lstEraserMode.Name = "lstEraserMode";
            this.lstEraserMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstEraserMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Selected color", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Automatic", 1, -1)});
            this.lstEraserMode.Size = new System.Drawing.Size(128, 20);
            this.lstEraserMode.TabIndex = 5;
            this.lstEraserMode.SelectedIndexChanged += new System.EventHandler(this.lstEraserMode_SelectedIndexChanged);
            // 
            // lblEraserMode
            // 
            this.lblEraserMode.Location = new System.Drawing.Point(8, 54);
            this.lblEraserMode.Name = "lblEraserMode";
            this.lblEraserMode.Size = new System.Drawing.Size(99, 13);
            this.lblEraserMode.TabIndex = 4;
            this.lblEraserMode.Text = "Default eraser color:";
            // 
            // lstSticky
            // 
            this.lstSticky.Location = new System.Drawing.Point(196, 5);
            this.lstSticky.Name = "lstSticky";
            this.lstSticky.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSticky.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("On", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Off", 1, -1)});
            this.lstSticky.Size = new System.Drawing.Size(73, 20);
            this.lstSticky.TabIndex = 1;
            // 
            // lstAction
            // 
            this.lstAction.Location = new System.Drawing.Point(141, 28);
            this.lstAction.Name = "lstAction";
            this.lstAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstAction.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Crop", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Erase inside", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Erase outside", 2, -1)});
            this.lstAction.Size = new System.Drawing.Size(128, 20);
            this.lstAction.TabIndex = 3;
            // 
            // lstPreviewPanelWidth
            // 
            this.lstPreviewPanelWidth.EditValue = 2;
            this.lstPreviewPanelWidth.Enabled = false;
            this.lstPreviewPanelWidth.Location = new System.Drawing.Point(141, 235);
            this.lstPreviewPanelWidth.Name = "lstPreviewPanelWidth";
            this.lstPreviewPanelWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstPreviewPanelWidth.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("20% of the window", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("25% of the window", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("30% of the window", 2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("35% of the window", 3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("40% of the window", 4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("45% of the window", 5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("50% of the window", 6, 6)});
            this.lstPreviewPanelWidth.Size = new System.Drawing.Size(128, 20);
            this.lstPreviewPanelWidth.TabIndex = 12;
            // 
            // lblPreviewPanelWidth
            // 
            this.lblPreviewPanelWidth.Enabled = false;
            this.lblPreviewPanelWidth.Location = new System.Drawing.Point(47, 238);
            this.lblPreviewPanelWidth.Name = "lblPreviewPanelWidth";
            this.lblPreviewPanelWidth.Size = new System.Drawing.Size(59, 13);
            this.lblPreviewPanelWidth.TabIndex = 11;
            this.lblPreviewPanelWidth.Text = "Panel width:";
            // 
            // lblSticky
            // 
            this.lblSticky.Location = new System.Drawing.Point(8, 8);
            this.lblSticky.Name = "lblSticky";
            this.lblSticky.Size = new System.Drawing.Size(143, 13);
            this.lblSticky.TabIndex = 0;
            this.lblSticky.Text = "Default &sticky selection mode:";
            // 
            // chkExportInvalidBatches
            // 
            this.chkExportInvalidBatches.Location = new System.Drawing.Point(6, 259);
            this.chkExportInvalidBatches.Name = "chkExportInvalidBatches";
            this.chkExportInvalidBatches.Properties.Caption = "Allow export of partially validated &batches";
            this.chkExportInvalidBatches.Size = new System.Drawing.Size(268, 19);
            this.chkExportInvalidBatches.TabIndex = 13;
            // 
            // lblAction
            // 
            this.lblAction.Location = new System.Drawing.Point(8, 31);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(71, 13);
            this.lblAction.TabIndex = 2;
            this.lblAction.Text = "&Default action:";
            // 
            // chkPreview
            // 
            this.chkPreview.Location = new System.Drawing.Point(6, 213);
            this.chkPreview.Name = "chkPreview";
            this.chkPreview.Properties.Caption = "Preview next page";
            this.chkPreview.Size = new System.Drawing.Size(131, 19);
            this.chkPreview.TabIndex = 10;
            this.chkPreview.CheckedChanged += new System.EventHandler(this.chkPreview_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(557, 487);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(653, 487);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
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
            this.txtPageNumber.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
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
            this.btnLastPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnLastPage.Enabled = false;
            this.btnLastPage.Image = MisaRo.Properties.Resources.ImgEdtr_LastPage_32;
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
            this.btnNextPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnNextPage.Enabled = false;
            this.btnNextPage.Image = MisaRo.Properties.Resources.ImgEdtr_NextPage_32;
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
            this.btnPreviousPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnPreviousPage.Enabled = false;
            this.btnPreviousPage.Image = MisaRo.Properties.Resources.ImgEdtr_PreviousPage_32;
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
            this.btnFirstPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnFirstPage.Enabled = false;
            this.btnFirstPage.Image = MisaRo.Properties.Resources.ImgEdtr_FirstPage_32;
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
            this.btnGoToDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnGoToDocument.Enabled = false;
            this.btnGoToDocument.Image = MisaRo.Properties.Resources.goto_32;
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
            this.btnLastDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnLastDocument.Enabled = false;
            this.btnLastDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Last_32;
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
            this.txtDocumentNumber.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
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
            this.btnNextDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnNextDocument.Enabled = false;
            this.btnNextDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Next_32;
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
            this.btnPreviousDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnPreviousDocument.Enabled = false;
            this.btnPreviousDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Previous_32;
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
            this.btnFirstDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnFirstDocument.Enabled = false;
            this.btnFirstDocument.Image = MisaRo.Properties.Resources.ImgEdtr_First_32;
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
            this.tipDescription.EditValue = MisaRo.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(82, 115);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 3;
            // 
            // timerRefreshSelection
            // 
            this.timerRefreshSelection.Interval = 250;
            this.timerRefreshSelection.Tick += new System.EventHandler(this.timerRefreshSelection_Tick);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(461, 487);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 23);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ERuleImageEditorSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(755, 522);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.splitOCRResult);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpPage);
            this.Controls.Add(this.grpDocument);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "ERuleImageEditorSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image Editor - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ERuleImageEditorSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.ERuleImageEditorSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRResult)).EndInit();
            this.splitOCRResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDefaultSelection)).EndInit();
            this.panelDefaultSelection.ResumeLayout(false);
            this.panelDefaultSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEraserColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEraserMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSticky.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPreviewPanelWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportInvalidBatches.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreview.Properties)).EndInit();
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

        #endregion
    }
}
