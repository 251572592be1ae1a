namespace MisaRo.Rules.Extract.Extract.Ocr
{
    partial class CRuleExtractOcrSetupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.lblPageNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblBorder = new DevExpress.XtraEditors.ListBoxControl();
            this.grpPage = new DevExpress.XtraEditors.GroupControl();
            this.txtPageCount = new DevExpress.XtraEditors.LabelControl();
            this.txtPageNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnLastPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnFirstPage = new DevExpress.XtraEditors.SimpleButton();
            this.lblDocumentNumber = new DevExpress.XtraEditors.LabelControl();
            this.grpDocument = new DevExpress.XtraEditors.GroupControl();
            this.btnGoToDocument = new DevExpress.XtraEditors.SimpleButton();
            this.txtDocumentCount = new DevExpress.XtraEditors.LabelControl();
            this.btnLastDocument = new DevExpress.XtraEditors.SimpleButton();
            this.txtDocumentNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnNextDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnFirstDocument = new DevExpress.XtraEditors.SimpleButton();
            this.lstLanguages = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.lstIndexField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.txtPage = new DevExpress.XtraEditors.SpinEdit();
            this.lblPage = new DevExpress.XtraEditors.LabelControl();
            this.chkFastMode = new DevExpress.XtraEditors.CheckEdit();
            this.lblLanguages = new DevExpress.XtraEditors.LabelControl();
            this.grpOCR = new DevExpress.XtraEditors.GroupControl();
            this.panelSide = new DevExpress.XtraEditors.PanelControl();
            this.radSides = new DevExpress.XtraEditors.RadioGroup();
            this.lblSide = new DevExpress.XtraEditors.LabelControl();
            this.panelPage = new DevExpress.XtraEditors.PanelControl();
            this.btnConditionSetup = new DevExpress.XtraEditors.SimpleButton();
            this.tipCondition = new DevExpress.XtraEditors.PictureEdit();
            this.lblCondition = new DevExpress.XtraEditors.LabelControl();
            this.lstCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkAppend = new DevExpress.XtraEditors.CheckEdit();
            this.panelZoneAlignment = new DevExpress.XtraEditors.PanelControl();
            this.tipZoneAlignment = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.radZoneAlignment = new DevExpress.XtraEditors.RadioGroup();
            this.lblZoneAlignment = new DevExpress.XtraEditors.LabelControl();
            this.grpIndexField = new DevExpress.XtraEditors.GroupControl();
            this.grpZone = new DevExpress.XtraEditors.GroupControl();
            this.btnZoneLocation = new DevExpress.XtraEditors.DropDownButton();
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
            this.chkAutoTest = new DevExpress.XtraEditors.CheckEdit();
            this.splitOCRResult = new DevExpress.XtraEditors.SplitContainerControl();
            this.imgPage = new MisaRo.Controls.DrawSelection();
            this.grpOCRResult = new DevExpress.XtraEditors.GroupControl();
            this.txtOCRResult = new DevExpress.XtraEditors.MemoEdit();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.timerTest = new System.Windows.Forms.Timer(this.components);
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).BeginInit();
            this.grpPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocument)).BeginInit();
            this.grpDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLanguages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFastMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOCR)).BeginInit();
            this.grpOCR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSide)).BeginInit();
            this.panelSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSides.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).BeginInit();
            this.panelPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelZoneAlignment)).BeginInit();
            this.panelZoneAlignment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipZoneAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radZoneAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIndexField)).BeginInit();
            this.grpIndexField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZone)).BeginInit();
            this.grpZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoTest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRResult)).BeginInit();
            this.splitOCRResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOCRResult)).BeginInit();
            this.grpOCRResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOCRResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            this.SuspendLayout();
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
            // lblBorder
            // 
            this.lblBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorder.Enabled = false;
            this.lblBorder.Location = new System.Drawing.Point(0, 0);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(268, 357);
            this.lblBorder.TabIndex = 1;
            this.lblBorder.TabStop = false;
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
            // txtPageCount
            // 
            this.txtPageCount.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtPageCount.Appearance.Options.UseForeColor = true;
            this.txtPageCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
            this.txtPageNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
            this.btnLastPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnNextPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnPreviousPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnFirstPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnFirstPage.Location = new System.Drawing.Point(5, 25);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(45, 74);
            this.btnFirstPage.TabIndex = 3;
            this.btnFirstPage.Text = "First";
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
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
            this.btnGoToDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnGoToDocument.Enabled = false;
            this.btnGoToDocument.Image = global::MisaRo.Properties.Resources.goto_32;
            this.btnGoToDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnGoToDocument.Location = new System.Drawing.Point(201, 25);
            this.btnGoToDocument.Name = "btnGoToDocument";
            this.btnGoToDocument.Size = new System.Drawing.Size(45, 74);
            this.btnGoToDocument.TabIndex = 7;
            this.btnGoToDocument.Text = "Go To";
            this.btnGoToDocument.Click += new System.EventHandler(this.btnGoToDocument_Click);
            // 
            // txtDocumentCount
            // 
            this.txtDocumentCount.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtDocumentCount.Appearance.Options.UseForeColor = true;
            this.txtDocumentCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
            this.btnLastDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.txtDocumentNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
            this.btnNextDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnPreviousDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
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
            this.btnFirstDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnFirstDocument.Location = new System.Drawing.Point(5, 25);
            this.btnFirstDocument.Name = "btnFirstDocument";
            this.btnFirstDocument.Size = new System.Drawing.Size(45, 74);
            this.btnFirstDocument.TabIndex = 3;
            this.btnFirstDocument.Text = "First";
            this.btnFirstDocument.Click += new System.EventHandler(this.btnFirstDocument_Click);
            // 
            // lstLanguages
            // 
            this.lstLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLanguages.CheckOnClick = true;
            this.lstLanguages.Location = new System.Drawing.Point(5, 207);
            this.lstLanguages.Name = "lstLanguages";
            this.lstLanguages.Size = new System.Drawing.Size(209, 91);
            this.lstLanguages.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lstLanguages.TabIndex = 6;
            this.lstLanguages.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.lstLanguages_ItemCheck);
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
            this.lstIndexField.Size = new System.Drawing.Size(209, 20);
            this.lstIndexField.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(653, 510);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(557, 510);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtPage
            // 
            this.txtPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPage.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtPage.Location = new System.Drawing.Point(102, 47);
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
            this.txtPage.TabIndex = 5;
            this.txtPage.EditValueChanged += new System.EventHandler(this.txtPage_EditValueChanged);
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(5, 50);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(45, 13);
            this.lblPage.TabIndex = 4;
            this.lblPage.Text = "On page:";
            // 
            // chkFastMode
            // 
            this.chkFastMode.Location = new System.Drawing.Point(6, 93);
            this.chkFastMode.Name = "chkFastMode";
            this.chkFastMode.Properties.Caption = "Fast mode";
            this.chkFastMode.Size = new System.Drawing.Size(75, 19);
            this.chkFastMode.TabIndex = 2;
            this.chkFastMode.CheckedChanged += new System.EventHandler(this.chkFastMode_CheckedChanged);
            // 
            // lblLanguages
            // 
            this.lblLanguages.Location = new System.Drawing.Point(8, 188);
            this.lblLanguages.Name = "lblLanguages";
            this.lblLanguages.Size = new System.Drawing.Size(56, 13);
            this.lblLanguages.TabIndex = 5;
            this.lblLanguages.Text = "Languages:";
            // 
            // grpOCR
            // 
            this.grpOCR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOCR.Controls.Add(this.panelSide);
            this.grpOCR.Controls.Add(this.panelPage);
            this.grpOCR.Controls.Add(this.chkAppend);
            this.grpOCR.Controls.Add(this.chkFastMode);
            this.grpOCR.Controls.Add(this.lblLanguages);
            this.grpOCR.Controls.Add(this.lstLanguages);
            this.grpOCR.Controls.Add(this.panelZoneAlignment);
            this.grpOCR.Location = new System.Drawing.Point(525, 199);
            this.grpOCR.Name = "grpOCR";
            this.grpOCR.Size = new System.Drawing.Size(219, 303);
            this.grpOCR.TabIndex = 8;
            this.grpOCR.Text = "OCR";
            // 
            // panelSide
            // 
            this.panelSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSide.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSide.Controls.Add(this.radSides);
            this.panelSide.Controls.Add(this.lblSide);
            this.panelSide.Location = new System.Drawing.Point(116, 2);
            this.panelSide.Name = "panelSide";
            this.panelSide.Size = new System.Drawing.Size(215, 68);
            this.panelSide.TabIndex = 0;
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
            // lblSide
            // 
            this.lblSide.Location = new System.Drawing.Point(5, 4);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(24, 13);
            this.lblSide.TabIndex = 0;
            this.lblSide.Text = "Side:";
            // 
            // panelPage
            // 
            this.panelPage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPage.Controls.Add(this.btnConditionSetup);
            this.panelPage.Controls.Add(this.tipCondition);
            this.panelPage.Controls.Add(this.lblCondition);
            this.panelPage.Controls.Add(this.lstCondition);
            this.panelPage.Controls.Add(this.txtPage);
            this.panelPage.Controls.Add(this.lblPage);
            this.panelPage.Location = new System.Drawing.Point(3, 23);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(215, 68);
            this.panelPage.TabIndex = 1;
            // 
            // btnConditionSetup
            // 
            this.btnConditionSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConditionSetup.Location = new System.Drawing.Point(101, 22);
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
            this.tipCondition.Location = new System.Drawing.Point(74, 23);
            this.tipCondition.Name = "tipCondition";
            this.tipCondition.Properties.AllowFocused = false;
            this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
            this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCondition.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "The OCR process will only be performed on the selected documents. If you select a " +
                "condition, configure the condition by pressing Setup. Only documents that pass t" +
                "he condition will be processed.";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipCondition.SuperTip = superToolTip1;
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
            this.lstCondition.Size = new System.Drawing.Size(110, 20);
            this.lstCondition.TabIndex = 1;
            this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
            // 
            // chkAppend
            // 
            this.chkAppend.Location = new System.Drawing.Point(6, 162);
            this.chkAppend.Name = "chkAppend";
            this.chkAppend.Properties.Caption = "Append to original value";
            this.chkAppend.Size = new System.Drawing.Size(178, 19);
            this.chkAppend.TabIndex = 4;
            // 
            // panelZoneAlignment
            // 
            this.panelZoneAlignment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelZoneAlignment.Controls.Add(this.tipZoneAlignment);
            this.panelZoneAlignment.Controls.Add(this.radZoneAlignment);
            this.panelZoneAlignment.Controls.Add(this.lblZoneAlignment);
            this.panelZoneAlignment.Location = new System.Drawing.Point(3, 115);
            this.panelZoneAlignment.Name = "panelZoneAlignment";
            this.panelZoneAlignment.Size = new System.Drawing.Size(215, 45);
            this.panelZoneAlignment.TabIndex = 3;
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
            toolTipItem2.Text = "Select “with bottom” when you have mixed paper sizes in a batch and you rather wan" +
                "t to align your OCR zone in relation to the bottom edge of the image.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipZoneAlignment.SuperTip = superToolTip2;
            this.tipZoneAlignment.TabIndex = 2;
            this.tipZoneAlignment.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // toolTipControllerForPopupMenu
            // 
            this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            // 
            // radZoneAlignment
            // 
            this.radZoneAlignment.Location = new System.Drawing.Point(97, -3);
            this.radZoneAlignment.Name = "radZoneAlignment";
            this.radZoneAlignment.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radZoneAlignment.Properties.Appearance.Options.UseBackColor = true;
            this.radZoneAlignment.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radZoneAlignment.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "with Top"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "with Bottom")});
            this.radZoneAlignment.Size = new System.Drawing.Size(93, 55);
            this.radZoneAlignment.TabIndex = 1;
            // 
            // lblZoneAlignment
            // 
            this.lblZoneAlignment.Location = new System.Drawing.Point(5, 4);
            this.lblZoneAlignment.Name = "lblZoneAlignment";
            this.lblZoneAlignment.Size = new System.Drawing.Size(53, 13);
            this.lblZoneAlignment.TabIndex = 0;
            this.lblZoneAlignment.Text = "Align zone:";
            // 
            // grpIndexField
            // 
            this.grpIndexField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpIndexField.Controls.Add(this.lstIndexField);
            this.grpIndexField.Location = new System.Drawing.Point(525, 145);
            this.grpIndexField.Name = "grpIndexField";
            this.grpIndexField.Size = new System.Drawing.Size(219, 50);
            this.grpIndexField.TabIndex = 7;
            this.grpIndexField.Text = "Index Field";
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
            // btnZoneLocation
            // 
            this.btnZoneLocation.AllowFocus = false;
            this.btnZoneLocation.DropDownControl = this.popupMenuSelection;
            this.btnZoneLocation.Image = global::MisaRo.Properties.Resources.SelectionTypeBottom_32;
            this.btnZoneLocation.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnZoneLocation.Location = new System.Drawing.Point(5, 25);
            this.btnZoneLocation.Name = "btnZoneLocation";
            this.barManagerForPopupMenu.SetPopupContextMenu(this.btnZoneLocation, this.popupMenuSelection);
            this.btnZoneLocation.Size = new System.Drawing.Size(94, 74);
            this.btnZoneLocation.TabIndex = 16;
            this.btnZoneLocation.Text = "Bottom Half";
            this.btnZoneLocation.Click += new System.EventHandler(this.btnZoneLocation_Click);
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
            // chkAutoTest
            // 
            this.chkAutoTest.Location = new System.Drawing.Point(119, 36);
            this.chkAutoTest.Name = "chkAutoTest";
            this.chkAutoTest.Properties.Caption = "Auto te&st";
            this.chkAutoTest.Size = new System.Drawing.Size(75, 19);
            this.chkAutoTest.TabIndex = 1;
            this.chkAutoTest.CheckedChanged += new System.EventHandler(this.chkAutoTest_CheckedChanged);
            // 
            // splitOCRResult
            // 
            this.splitOCRResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitOCRResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitOCRResult.Location = new System.Drawing.Point(7, 145);
            this.splitOCRResult.Name = "splitOCRResult";
            // 
            // splitOCRResult.Panel1
            // 
            this.splitOCRResult.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitOCRResult.Panel1.Controls.Add(this.imgPage);
            this.splitOCRResult.Panel1.Controls.Add(this.lblBorder);
            this.splitOCRResult.Panel1.MinSize = 150;
            this.splitOCRResult.Panel1.Text = "Panel1";
            // 
            // splitOCRResult.Panel2
            // 
            this.splitOCRResult.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitOCRResult.Panel2.Controls.Add(this.grpOCRResult);
            this.splitOCRResult.Panel2.MinSize = 200;
            this.splitOCRResult.Panel2.Text = "Panel2";
            this.splitOCRResult.Size = new System.Drawing.Size(512, 357);
            this.splitOCRResult.SplitterPosition = 268;
            this.splitOCRResult.TabIndex = 6;
            this.splitOCRResult.Text = "splitContainerControl1";
            // 
            // imgPage
            // 
            this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPage.Location = new System.Drawing.Point(16, 16);
            this.imgPage.Name = "imgPage";
            this.imgPage.Size = new System.Drawing.Size(214, 322);
            this.imgPage.TabIndex = 1;
            this.imgPage.TabStop = false;
            // 
            // grpOCRResult
            // 
            this.grpOCRResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOCRResult.Controls.Add(this.txtOCRResult);
            this.grpOCRResult.Controls.Add(this.chkAutoTest);
            this.grpOCRResult.Controls.Add(this.btnTest);
            this.grpOCRResult.Location = new System.Drawing.Point(0, 0);
            this.grpOCRResult.Name = "grpOCRResult";
            this.grpOCRResult.Size = new System.Drawing.Size(238, 357);
            this.grpOCRResult.TabIndex = 2;
            this.grpOCRResult.Text = "OCR Result";
            // 
            // txtOCRResult
            // 
            this.txtOCRResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOCRResult.Location = new System.Drawing.Point(5, 72);
            this.txtOCRResult.Name = "txtOCRResult";
            this.txtOCRResult.Size = new System.Drawing.Size(228, 280);
            this.txtOCRResult.TabIndex = 2;
            // 
            // btnTest
            // 
            this.btnTest.Appearance.Options.UseTextOptions = true;
            this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnTest.Enabled = false;
            this.btnTest.Image = global::MisaRo.Properties.Resources.test_32;
            this.btnTest.ImageLocation = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.btnTest.Location = new System.Drawing.Point(5, 23);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(94, 46);
            toolTipItem3.Text = "Test OCR result";
            superToolTip3.Items.Add(toolTipItem3);
            this.btnTest.SuperTip = superToolTip3;
            this.btnTest.TabIndex = 0;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // timerTest
            // 
            this.timerTest.Interval = 500;
            this.timerTest.Tick += new System.EventHandler(this.timerTest_Tick);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(7, 121);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(110, 118);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(633, 20);
            this.txtDescription.TabIndex = 5;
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
            toolTipItem4.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipDescription.SuperTip = superToolTip4;
            this.tipDescription.TabIndex = 4;
            this.tipDescription.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(461, 510);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 23);
            this.btnHelp.TabIndex = 10;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // CRuleExtractOcrSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(755, 545);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.splitOCRResult);
            this.Controls.Add(this.grpZone);
            this.Controls.Add(this.grpIndexField);
            this.Controls.Add(this.grpOCR);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpPage);
            this.Controls.Add(this.grpDocument);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "CRuleExtractOcrSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OCR - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CRuleExtractOcrSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.CRuleExtractOcrSetupDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRuleExtractOcrSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CRuleExtractOcrSetupDialog_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).EndInit();
            this.grpPage.ResumeLayout(false);
            this.grpPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocument)).EndInit();
            this.grpDocument.ResumeLayout(false);
            this.grpDocument.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLanguages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFastMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOCR)).EndInit();
            this.grpOCR.ResumeLayout(false);
            this.grpOCR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSide)).EndInit();
            this.panelSide.ResumeLayout(false);
            this.panelSide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSides.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPage)).EndInit();
            this.panelPage.ResumeLayout(false);
            this.panelPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelZoneAlignment)).EndInit();
            this.panelZoneAlignment.ResumeLayout(false);
            this.panelZoneAlignment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipZoneAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radZoneAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIndexField)).EndInit();
            this.grpIndexField.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpZone)).EndInit();
            this.grpZone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoTest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOCRResult)).EndInit();
            this.splitOCRResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpOCRResult)).EndInit();
            this.grpOCRResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOCRResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPageNumber;
        private DevExpress.XtraEditors.SimpleButton btnFirstDocument;
        private DevExpress.XtraEditors.ListBoxControl lblBorder;
        private DevExpress.XtraEditors.SimpleButton btnPreviousDocument;
        private DevExpress.XtraEditors.GroupControl grpPage;
        private DevExpress.XtraEditors.LabelControl txtPageCount;
        private DevExpress.XtraEditors.LabelControl txtPageNumber;
        private DevExpress.XtraEditors.SimpleButton btnLastPage;
        private DevExpress.XtraEditors.SimpleButton btnNextPage;
        private DevExpress.XtraEditors.SimpleButton btnPreviousPage;
        private DevExpress.XtraEditors.SimpleButton btnFirstPage;
        private DevExpress.XtraEditors.SimpleButton btnNextDocument;
        private DevExpress.XtraEditors.LabelControl lblDocumentNumber;
        private DevExpress.XtraEditors.GroupControl grpDocument;
        private DevExpress.XtraEditors.LabelControl txtDocumentCount;
        private DevExpress.XtraEditors.SimpleButton btnLastDocument;
        private DevExpress.XtraEditors.LabelControl txtDocumentNumber;
        private MisaRo.Controls.DrawSelection imgPage;
        private DevExpress.XtraEditors.ComboBoxEdit lstIndexField;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.CheckedListBoxControl lstLanguages;
        private DevExpress.XtraEditors.SpinEdit txtPage;
        private DevExpress.XtraEditors.LabelControl lblPage;
        private DevExpress.XtraEditors.CheckEdit chkFastMode;
        private DevExpress.XtraEditors.LabelControl lblLanguages;
        private DevExpress.XtraEditors.GroupControl grpOCR;
        private DevExpress.XtraEditors.GroupControl grpIndexField;
        private DevExpress.XtraEditors.GroupControl grpZone;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraEditors.SimpleButton btnGoToDocument;
        private DevExpress.XtraEditors.LabelControl lblZoneAlignment;
        private DevExpress.XtraEditors.PanelControl panelZoneAlignment;
        private DevExpress.XtraEditors.RadioGroup radZoneAlignment;
        private DevExpress.XtraEditors.PictureEdit tipZoneAlignment;
        private DevExpress.XtraEditors.CheckEdit chkAutoTest;
        private DevExpress.XtraEditors.SplitContainerControl splitOCRResult;
        private DevExpress.XtraEditors.GroupControl grpOCRResult;
        private DevExpress.XtraEditors.MemoEdit txtOCRResult;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnMnuSelectionLasso;
        private DevExpress.XtraBars.BarButtonItem btnMnuSelectionFullPage;
        private DevExpress.XtraBars.BarButtonItem btnMnuSelectionTopHalf;
        private DevExpress.XtraBars.BarButtonItem btnMnuSelectionBottomHalf;
        private DevExpress.XtraBars.PopupMenu popupMenuSelection;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private DevExpress.XtraEditors.DropDownButton btnZoneLocation;
        private System.Windows.Forms.Timer timerTest;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.CheckEdit chkAppend;
        private DevExpress.XtraEditors.PanelControl panelPage;
        private DevExpress.XtraEditors.PanelControl panelSide;
        private DevExpress.XtraEditors.LabelControl lblSide;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnConditionSetup;
        private DevExpress.XtraEditors.PictureEdit tipCondition;
        private DevExpress.XtraEditors.LabelControl lblCondition;
        private DevExpress.XtraEditors.ComboBoxEdit lstCondition;
        private DevExpress.XtraEditors.RadioGroup radSides;
    }
}
