/*
 * Runs a modal setup dialog for a clip rule. The user picks a document and page, draws a rectangle
 * on the page image, and types an optional description. The constructor seeds the controls from
 * the rule, and Load then calls SetDocument, which runs SetRulePage, SetPage and SetImage in that
 * order. m_SelectionCm is shared along this path: it starts from the rule, RectangleChanged
 * replaces it, SetImage passes it back to the image control on every page change, and ClipCm
 * exposes it. The page spin value is 1-based when positive, counts back from the last page when
 * negative, and is refused by OK when zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MisaRoLib;
using MisaRo.Dialog;
using MisaRo.Controls;
using DevExpress.XtraBars;
using Kofax.Eclipse.Base;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MisaRo.Rules.Edit.Clip
{
    internal class ERuleClipSetupDialog : XtraForm
    {
        /// <summary>
        /// Documents to browse. m_DocumentIndex and m_PageIndex stay -1 until SetDocument and
        /// SetPage pick a valid position.
        /// </summary>
        private readonly ICbDocument[] m_Document;
        private readonly int m_StartDocument;
        private int m_DocumentIndex;
        private int m_PageIndex;
        /// <summary>
        /// Clip rectangle in centimetres. It is handed back to the image control on each page
        /// change, so one selection follows the user across pages.
        /// </summary>
        private RectangleF m_SelectionCm;

        private IContainer components;
        private LabelControl lblPageNumber;
        private SimpleButton btnFirstDocument;
        private ListBoxControl lblBorder;
        private SimpleButton btnPreviousDocument;
        private GroupControl grpPage;
        private LabelControl txtPageCount;
        private LabelControl txtPageNumber;
        private SimpleButton btnLastPage;
        private SimpleButton btnNextPage;
        private SimpleButton btnPreviousPage;
        private SimpleButton btnFirstPage;
        private SimpleButton btnNextDocument;
        private LabelControl lblDocumentNumber;
        private GroupControl grpDocument;
        private LabelControl txtDocumentCount;
        private SimpleButton btnLastDocument;
        private LabelControl txtDocumentNumber;
        private DrawSelection imgPage;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private SpinEdit txtPage;
        private LabelControl lblPage;
        private SimpleButton btnGoToDocument;
        private BarDockControl barDockControlBottom;
        private BarManager barManagerForPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnMnuSelectionLasso;
        private BarButtonItem btnMnuSelectionFullPage;
        private BarButtonItem btnMnuSelectionTopHalf;
        private BarButtonItem btnMnuSelectionBottomHalf;
        private PopupMenu popupMenuSelection;
        private ToolTipController toolTipControllerForPopupMenu;
        private LabelControl lblDescription;
        private PictureEdit tipDescription;
        private TextEdit txtDescription;
        private SimpleButton btnHelp;

        internal int PageIndex
        {
            // Converts the spin value to 0-based only when it is positive, so 3 becomes 2. Zero
            // and negative values pass through unchanged, so -1 stays -1 and SetRulePage reads it
            // as the last page.
            get
            {
                int pageIndex = (int)txtPage.Value;
                if (0 < pageIndex) pageIndex--;
                return pageIndex;
            }
        }
        internal RectangleF ClipCm { get { return m_SelectionCm; } }
        internal string Description { get { return txtDescription.Text; } }

        public ERuleClipSetupDialog(IList<IExporter> exporters,
                                    ICbDocument[] documents,
                                    int currentDocument,
                                    List<string> indexFieldNames,
                                    ERuleClip rule)
        {
            InitializeComponent();
            //
            // Document
            //
            m_Document = documents;
            m_StartDocument = currentDocument;
            m_DocumentIndex = -1;
            m_PageIndex = -1;
            txtDocumentNumber.Text = string.Empty;
            txtDocumentCount.Text = m_Document.Length.ToString();
            btnGoToDocument.Enabled = 0 < m_Document.Length;
            //
            // Image
            //
            txtPageNumber.Text = string.Empty;
            txtPageCount.Text = string.Empty;
            // Places the image control one pixel inside the disabled list box, which serves only
            // as a frame around it.
            imgPage.Left = lblBorder.Left + 1;
            imgPage.Top = lblBorder.Top + 1;
            imgPage.Width = lblBorder.Width - 2;
            imgPage.Height = lblBorder.Height - 2;
            imgPage.ScrollWheelStep = 2;
            // Subscribing here, before any image is loaded, means the first drawn rectangle
            // already updates m_SelectionCm.
            imgPage.RectangleChanged += new EventHandler(RectangleChanged);
            //
            // Rule
            //
            txtDescription.Text = rule.Description;
            int pageNumber = rule.PageIndex;
            // Reverses PageIndex: a stored 0-based index of 0 shows as 1, while a negative value
            // such as -1 is kept as it is.
            txtPage.Value = 0 <= pageNumber ? pageNumber + 1 : pageNumber;
            m_SelectionCm = rule.ClipCm;
        }

        private void ERuleClipSetupDialog_Load(object sender, EventArgs e)
        {
            // Fixes the designer size as the smallest size before maximizing, so the user cannot
            // shrink the dialog below its layout.
            MinimumSize = new Size(Size.Width, Size.Height);
            WindowState = FormWindowState.Maximized;
            SetDocument(m_StartDocument);
        }

        private void ERuleClipSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            imgPage.Clear();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open unless every check passes. Each failed check throws, and its
            // message is shown in the catch below.
            DialogResult = DialogResult.None;
            try
            {
                if (txtPage.Value == decimal.Zero)
                {
                    txtPage.Focus();
                    throw new Exception("Please select the page to be processed.");
                }
                if (!imgPage.IsRectangleValid())
                {
                    imgPage.Focus();
                    throw new Exception("Please draw a rectangle around the image clip to be appended to the document.");
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text); }
        }

        private void btnFirstDocument_Click(object sender, EventArgs e) { SetDocument(0); }
        /// <summary>
        /// SetDocument ignores an index out of range, so Previous on the first document or Next on
        /// the last does nothing.
        /// </summary>
        private void btnPreviousDocument_Click(object sender, EventArgs e) { SetDocument(m_DocumentIndex - 1); }
        private void btnNextDocument_Click(object sender, EventArgs e) { SetDocument(m_DocumentIndex + 1); }
        private void btnLastDocument_Click(object sender, EventArgs e) { SetDocument(m_Document.Length - 1); }

        private void btnGoToDocument_Click(object sender, EventArgs e)
        {
            using (var dialog = new GoToDocumentDialog(m_Document.Length))
            {
                // The Go To dialog returns a 1-based number, so 1 is subtracted to get the index.
                if (DialogResult.OK == dialog.ShowDialog()) SetDocument(dialog.DocumentNumber - 1);
            }
        }

        private void btnFirstPage_Click(object sender, EventArgs e) { SetPage(0); }
        private void btnPreviousPage_Click(object sender, EventArgs e) { SetPage(m_PageIndex - 1); }
        private void btnNextPage_Click(object sender, EventArgs e) { SetPage(m_PageIndex + 1); }
        /// <summary>
        /// Can only be enabled after SetPage runs, which requires m_DocumentIndex to be at least 0,
        /// so indexing the array here is valid.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e) { SetPage(m_Document[m_DocumentIndex].PageCount - 1); }

        /// <summary>
        /// Ignores an index outside the array. A valid index updates the labels and reapplies the
        /// rule's page to the newly chosen document.
        /// </summary>
        private void SetDocument(int documentIndex)
        {
            if (0 <= documentIndex && m_Document.Length > documentIndex)
            {
                m_DocumentIndex = documentIndex;
                txtDocumentNumber.Text = (m_DocumentIndex + 1).ToString();
                txtPageNumber.Text = string.Empty;
                txtPageCount.Text = m_Document[m_DocumentIndex].PageCount.ToString();
                SetRulePage();
            }
        }

        private void SetPage(int pageIndex)
        {
            // The document buttons are refreshed here rather than in SetDocument, because every
            // document change reaches SetPage through SetRulePage.
            if (0 <= m_DocumentIndex)
            {
                btnFirstDocument.Enabled = 0 < m_DocumentIndex;
                btnPreviousDocument.Enabled = 0 < m_DocumentIndex;
                btnNextDocument.Enabled = m_Document.Length > m_DocumentIndex + 1;
                btnLastDocument.Enabled = m_Document.Length > m_DocumentIndex + 1;
                // Accepts an in-range index, or any index when the document has no pages. For an
                // empty document SetRulePage passes -1, so the label stays blank, SetImage shows
                // nothing and all page buttons are disabled.
                if ((0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex) ||
                    m_Document[m_DocumentIndex].PageCount == 0)
                {
                    m_PageIndex = pageIndex;
                    txtPageNumber.Text = string.Empty;
                    if (0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex) txtPageNumber.Text = Convert.ToString(m_PageIndex + 1);
                    SetImage(m_DocumentIndex, m_PageIndex);
                    btnFirstPage.Enabled = 0 < m_PageIndex;
                    btnPreviousPage.Enabled = 0 < m_PageIndex;
                    btnNextPage.Enabled = m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;
                    btnLastPage.Enabled = m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;
                }
            }
        }

        private void RectangleChanged(object sender, EventArgs e)
        {
            // Only reacts while clip drawing is active. An invalid rectangle is wiped from the
            // control and the previously stored rectangle is kept.
            if (imgPage.Clip && imgPage.Enabled)
            {
                if (!imgPage.IsRectangleValid()) imgPage.ClearSelection();
                else m_SelectionCm = imgPage.ClipCoordinatesRectangleCm;
            }
        }

        private void SetImage(int documentIndex, int pageIndex)
        {
            // Clears first, so a page index out of range leaves an empty view instead of the
            // previous page.
            imgPage.ClearImage();
            if (0 <= pageIndex && m_Document[documentIndex].PageCount > pageIndex)
            {
                // GetPage is called with the 1-based page number, hence pageIndex + 1. The stored
                // rectangle is passed so it is redrawn on the new page.
                imgPage.SetImage(
                    m_Document[documentIndex].GetPage(pageIndex + 1).OutputFileName,
                    SelectionType.Lasso,
                    0f,
                    0f,
                    m_SelectionCm
                    );
            }
        }

        /// <summary>
        /// Typing a page number moves the view to that page of the current document.
        /// </summary>
        private void txtPage_EditValueChanged(object sender, EventArgs e)
        {
            SetRulePage();
        }

        private void SetRulePage()
        {
            if (0 <= m_DocumentIndex)
            {
                // Negative values count from the end and the result is clamped to the document. On
                // a 10-page document, -2 gives 8 (page 9), 15 gives 14 and is clamped to 9, and
                // -12 gives -2 and is clamped to 0.
                int pageIndex = PageIndex;
                if (pageIndex < 0) pageIndex = m_Document[m_DocumentIndex].PageCount + pageIndex;
                if (pageIndex < 0) pageIndex = 0;
                else if (pageIndex >= m_Document[m_DocumentIndex].PageCount) pageIndex = m_Document[m_DocumentIndex].PageCount - 1;
                SetPage(pageIndex);
            }
        }

        private void ERuleClipSetupDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees modifier keys before any child control and
            // forwards Ctrl and Shift state to the image control.
            if (Keys.ControlKey == e.KeyCode) imgPage.CtrlDown();
            else if (Keys.ShiftKey == e.KeyCode) imgPage.ShiftDown();
        }

        private void ERuleClipSetupDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode) imgPage.CtrlUp();
            else if (Keys.ShiftKey == e.KeyCode) imgPage.ShiftUp();
        }

        private void btnHelp_Click(object sender, EventArgs e) { System.Diagnostics.Process.Start("https://www.help.example/metatool/metatool-help/edit/040-040/"); }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip controller, popup menu and
            // bar manager.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The page spin accepts -9999 to 9999, so negative page numbers can be
        /// typed. Cancel closes the dialog through its DialogResult, while OK has none of its own
        /// and relies on btnOK_Click to set the result.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuperToolTip superToolTipDescription = new SuperToolTip();
            ToolTipItem toolTipItemDescription = new ToolTipItem();
            lblPageNumber = new LabelControl();
            lblBorder = new ListBoxControl();
            grpPage = new GroupControl();
            txtPageCount = new LabelControl();
            txtPageNumber = new LabelControl();
            btnLastPage = new SimpleButton();
            btnNextPage = new SimpleButton();
            btnPreviousPage = new SimpleButton();
            btnFirstPage = new SimpleButton();
            lblDocumentNumber = new LabelControl();
            grpDocument = new GroupControl();
            btnGoToDocument = new SimpleButton();
            txtDocumentCount = new LabelControl();
            btnLastDocument = new SimpleButton();
            txtDocumentNumber = new LabelControl();
            btnNextDocument = new SimpleButton();
            btnPreviousDocument = new SimpleButton();
            btnFirstDocument = new SimpleButton();
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            txtPage = new SpinEdit();
            lblPage = new LabelControl();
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
            imgPage = new DrawSelection();
            lblDescription = new LabelControl();
            txtDescription = new TextEdit();
            tipDescription = new PictureEdit();
            btnHelp = new SimpleButton();
            ((ISupportInitialize)lblBorder).BeginInit();
            ((ISupportInitialize)grpPage).BeginInit();
            grpPage.SuspendLayout();
            ((ISupportInitialize)grpDocument).BeginInit();
            grpDocument.SuspendLayout();
            ((ISupportInitialize)txtPage.Properties).BeginInit();
            ((ISupportInitialize)popupMenuSelection).BeginInit();
            ((ISupportInitialize)barManagerForPopupMenu).BeginInit();
            ((ISupportInitialize)txtDescription.Properties).BeginInit();
            ((ISupportInitialize)tipDescription.Properties).BeginInit();
            SuspendLayout();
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
            // lblBorder
            //
            lblBorder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblBorder.Enabled = false;
            lblBorder.Location = new Point(7, 145);
            lblBorder.Name = "lblBorder";
            lblBorder.Size = new Size(736, 334);
            lblBorder.TabIndex = 7;
            lblBorder.TabStop = false;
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
            btnLastPage.ImageLocation = ImageLocation.TopCenter;
            btnLastPage.Location = new Point(152, 25);
            btnLastPage.Name = "btnLastPage";
            btnLastPage.Size = new Size(45, 74);
            btnLastPage.TabIndex = 6;
            btnLastPage.Text = "Last";
            btnLastPage.Click += new EventHandler(btnLastPage_Click);
            //
            // btnNextPage
            //
            btnNextPage.AllowFocus = false;
            btnNextPage.Appearance.Options.UseTextOptions = true;
            btnNextPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnNextPage.Enabled = false;
            btnNextPage.Image = MisaRo.Properties.Resources.ImgEdtr_NextPage_32;
            btnNextPage.ImageLocation = ImageLocation.TopCenter;
            btnNextPage.Location = new Point(103, 25);
            btnNextPage.Name = "btnNextPage";
            btnNextPage.Size = new Size(45, 74);
            btnNextPage.TabIndex = 5;
            btnNextPage.Text = "Next";
            btnNextPage.Click += new EventHandler(btnNextPage_Click);
            //
            // btnPreviousPage
            //
            btnPreviousPage.AllowFocus = false;
            btnPreviousPage.Appearance.Options.UseTextOptions = true;
            btnPreviousPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnPreviousPage.Enabled = false;
            btnPreviousPage.Image = MisaRo.Properties.Resources.ImgEdtr_PreviousPage_32;
            btnPreviousPage.ImageLocation = ImageLocation.TopCenter;
            btnPreviousPage.Location = new Point(54, 25);
            btnPreviousPage.Name = "btnPreviousPage";
            btnPreviousPage.Size = new Size(45, 74);
            btnPreviousPage.TabIndex = 4;
            btnPreviousPage.Text = "Prev.";
            btnPreviousPage.Click += new EventHandler(btnPreviousPage_Click);
            //
            // btnFirstPage
            //
            btnFirstPage.AllowFocus = false;
            btnFirstPage.Appearance.Options.UseTextOptions = true;
            btnFirstPage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnFirstPage.Enabled = false;
            btnFirstPage.Image = MisaRo.Properties.Resources.ImgEdtr_FirstPage_32;
            btnFirstPage.ImageLocation = ImageLocation.TopCenter;
            btnFirstPage.Location = new Point(5, 25);
            btnFirstPage.Name = "btnFirstPage";
            btnFirstPage.Size = new Size(45, 74);
            btnFirstPage.TabIndex = 3;
            btnFirstPage.Text = "First";
            btnFirstPage.Click += new EventHandler(btnFirstPage_Click);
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
            btnGoToDocument.ImageLocation = ImageLocation.TopCenter;
            btnGoToDocument.Location = new Point(201, 25);
            btnGoToDocument.Name = "btnGoToDocument";
            btnGoToDocument.Size = new Size(45, 74);
            btnGoToDocument.TabIndex = 7;
            btnGoToDocument.Text = "Go To";
            btnGoToDocument.Click += new EventHandler(btnGoToDocument_Click);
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
            btnLastDocument.ImageLocation = ImageLocation.TopCenter;
            btnLastDocument.Location = new Point(152, 25);
            btnLastDocument.Name = "btnLastDocument";
            btnLastDocument.Size = new Size(45, 74);
            btnLastDocument.TabIndex = 6;
            btnLastDocument.Text = "Last";
            btnLastDocument.Click += new EventHandler(btnLastDocument_Click);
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
            btnNextDocument.ImageLocation = ImageLocation.TopCenter;
            btnNextDocument.Location = new Point(103, 25);
            btnNextDocument.Name = "btnNextDocument";
            btnNextDocument.Size = new Size(45, 74);
            btnNextDocument.TabIndex = 5;
            btnNextDocument.Text = "Next";
            btnNextDocument.Click += new EventHandler(btnNextDocument_Click);
            //
            // btnPreviousDocument
            //
            btnPreviousDocument.AllowFocus = false;
            btnPreviousDocument.Appearance.Options.UseTextOptions = true;
            btnPreviousDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnPreviousDocument.Enabled = false;
            btnPreviousDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Previous_32;
            btnPreviousDocument.ImageLocation = ImageLocation.TopCenter;
            btnPreviousDocument.Location = new Point(54, 25);
            btnPreviousDocument.Name = "btnPreviousDocument";
            btnPreviousDocument.Size = new Size(45, 74);
            btnPreviousDocument.TabIndex = 4;
            btnPreviousDocument.Text = "Prev.";
            btnPreviousDocument.Click += new EventHandler(btnPreviousDocument_Click);
            //
            // btnFirstDocument
            //
            btnFirstDocument.AllowFocus = false;
            btnFirstDocument.Appearance.Options.UseTextOptions = true;
            btnFirstDocument.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnFirstDocument.Enabled = false;
            btnFirstDocument.Image = MisaRo.Properties.Resources.ImgEdtr_First_32;
            btnFirstDocument.ImageLocation = ImageLocation.TopCenter;
            btnFirstDocument.Location = new Point(5, 25);
            btnFirstDocument.Name = "btnFirstDocument";
            btnFirstDocument.Size = new Size(45, 74);
            btnFirstDocument.TabIndex = 3;
            btnFirstDocument.Text = "First";
            btnFirstDocument.Click += new EventHandler(btnFirstDocument_Click);
            //
            // btnCancel
            //
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(653, 487);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(90, 23);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "Cancel";
            //
            // btnOK
            //
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(557, 487);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(90, 23);
            btnOK.TabIndex = 9;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            //
            // txtPage
            //
            txtPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtPage.EditValue = new decimal(new int[] { 20, 0, 0, 0 });
            txtPage.Location = new Point(688, 118);
            txtPage.Name = "txtPage";
            txtPage.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtPage.Properties.Mask.EditMask = "###0";
            txtPage.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            txtPage.Properties.MinValue = new decimal(new int[] { 9999, 0, 0, int.MinValue });
            txtPage.Size = new Size(55, 20);
            txtPage.TabIndex = 6;
            txtPage.EditValueChanged += new EventHandler(txtPage_EditValueChanged);
            //
            // lblPage
            //
            lblPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblPage.Location = new Point(603, 121);
            lblPage.Name = "lblPage";
            lblPage.Size = new Size(45, 13);
            lblPage.TabIndex = 5;
            lblPage.Text = "On page:";
            //
            // toolTipControllerForPopupMenu
            //
            toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            //
            // popupMenuSelection
            //
            popupMenuSelection.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnMnuSelectionLasso),
                new LinkPersistInfo(btnMnuSelectionFullPage),
                new LinkPersistInfo(btnMnuSelectionTopHalf),
                new LinkPersistInfo(btnMnuSelectionBottomHalf)});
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
            //
            // btnMnuSelectionFullPage
            //
            btnMnuSelectionFullPage.ButtonStyle = BarButtonStyle.Check;
            btnMnuSelectionFullPage.Caption = "Full Page";
            btnMnuSelectionFullPage.Glyph = MisaRo.Properties.Resources.SelectionTypeAll_32;
            btnMnuSelectionFullPage.Id = 1;
            btnMnuSelectionFullPage.Name = "btnMnuSelectionFullPage";
            //
            // btnMnuSelectionTopHalf
            //
            btnMnuSelectionTopHalf.ButtonStyle = BarButtonStyle.Check;
            btnMnuSelectionTopHalf.Caption = "Top Half";
            btnMnuSelectionTopHalf.Glyph = MisaRo.Properties.Resources.SelectionTypeTop_32;
            btnMnuSelectionTopHalf.Id = 2;
            btnMnuSelectionTopHalf.Name = "btnMnuSelectionTopHalf";
            //
            // btnMnuSelectionBottomHalf
            //
            btnMnuSelectionBottomHalf.ButtonStyle = BarButtonStyle.Check;
            btnMnuSelectionBottomHalf.Caption = "Bottom Half";
            btnMnuSelectionBottomHalf.Glyph = MisaRo.Properties.Resources.SelectionTypeBottom_32;
            btnMnuSelectionBottomHalf.Id = 3;
            btnMnuSelectionBottomHalf.Name = "btnMnuSelectionBottomHalf";
            //
            // barManagerForPopupMenu
            //
            barManagerForPopupMenu.DockControls.Add(barDockControlTop);
            barManagerForPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerForPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerForPopupMenu.DockControls.Add(barDockControlRight);
            barManagerForPopupMenu.Form = this;
            barManagerForPopupMenu.Items.AddRange(new BarItem[] {
                btnMnuSelectionLasso,
                btnMnuSelectionFullPage,
                btnMnuSelectionTopHalf,
                btnMnuSelectionBottomHalf});
            barManagerForPopupMenu.MaxItemId = 6;
            //
            // imgPage
            //
            imgPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            imgPage.Location = new Point(23, 161);
            imgPage.Name = "imgPage";
            imgPage.Size = new Size(227, 299);
            imgPage.TabIndex = 1;
            imgPage.TabStop = false;
            //
            // lblDescription
            //
            lblDescription.Location = new Point(7, 121);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(57, 13);
            lblDescription.TabIndex = 2;
            lblDescription.Text = "Description:";
            //
            // txtDescription
            //
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.EditValue = "";
            txtDescription.Location = new Point(110, 118);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(457, 20);
            txtDescription.TabIndex = 4;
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
            toolTipItemDescription.Text = "Describe the purpose of the rule here (optional). ";
            superToolTipDescription.Items.Add(toolTipItemDescription);
            tipDescription.SuperTip = superToolTipDescription;
            tipDescription.TabIndex = 3;
            tipDescription.ToolTipController = toolTipControllerForPopupMenu;
            //
            // btnHelp
            //
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new Point(461, 487);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(90, 23);
            btnHelp.TabIndex = 8;
            btnHelp.Text = "Help";
            btnHelp.Click += new EventHandler(btnHelp_Click);
            //
            // ERuleClipSetupDialog
            //
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(755, 522);
            Controls.Add(btnHelp);
            Controls.Add(txtPage);
            Controls.Add(lblPage);
            Controls.Add(imgPage);
            Controls.Add(txtDescription);
            Controls.Add(lblBorder);
            Controls.Add(lblDescription);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(grpPage);
            Controls.Add(grpDocument);
            Controls.Add(tipDescription);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            KeyPreview = true;
            MinimizeBox = false;
            Name = "ERuleClipSetupDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Clipping - Setup";
            FormClosing += new FormClosingEventHandler(ERuleClipSetupDialog_FormClosing);
            Load += new EventHandler(ERuleClipSetupDialog_Load);
            KeyDown += new KeyEventHandler(ERuleClipSetupDialog_KeyDown);
            KeyUp += new KeyEventHandler(ERuleClipSetupDialog_KeyUp);
            ((ISupportInitialize)lblBorder).EndInit();
            ((ISupportInitialize)grpPage).EndInit();
            grpPage.ResumeLayout(false);
            grpPage.PerformLayout();
            ((ISupportInitialize)grpDocument).EndInit();
            grpDocument.ResumeLayout(false);
            grpDocument.PerformLayout();
            ((ISupportInitialize)txtPage.Properties).EndInit();
            ((ISupportInitialize)popupMenuSelection).EndInit();
            ((ISupportInitialize)barManagerForPopupMenu).EndInit();
            ((ISupportInitialize)txtDescription.Properties).EndInit();
            ((ISupportInitialize)tipDescription.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
