namespace MisaRo.Rules.Edit.AddFile
{
    partial class ERuleAddFileSetupDialog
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
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.btnBrowseImage = new DevExpress.XtraEditors.SimpleButton();
            this.lblImage = new DevExpress.XtraEditors.LabelControl();
            this.txtImage = new DevExpress.XtraEditors.TextEdit();
            this.radSelection = new DevExpress.XtraEditors.RadioGroup();
            this.lblSelection = new DevExpress.XtraEditors.LabelControl();
            this.btnImage = new DevExpress.XtraEditors.SimpleButton();
            this.txtSampleFolder = new DevExpress.XtraEditors.LabelControl();
            this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuFileName = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lstSourceError = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSourceError = new DevExpress.XtraEditors.LabelControl();
            this.chkPdfToBw = new DevExpress.XtraEditors.CheckEdit();
            this.txtDpi = new DevExpress.XtraEditors.SpinEdit();
            this.lblDpi = new DevExpress.XtraEditors.LabelControl();
            this.lblDpiUnit = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPdfToBw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDpi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(657, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(576, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDescription.Location = new System.Drawing.Point(12, 10);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(720, 17);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Select the file to be appended to the selected documents";
            // 
            // btnBrowseImage
            // 
            this.btnBrowseImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseImage.Location = new System.Drawing.Point(576, 31);
            this.btnBrowseImage.Name = "btnBrowseImage";
            this.btnBrowseImage.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseImage.TabIndex = 3;
            this.btnBrowseImage.Text = "Br&owse...";
            this.btnBrowseImage.Click += new System.EventHandler(this.btnBrowseImage_Click);
            // 
            // lblImage
            // 
            this.lblImage.Location = new System.Drawing.Point(12, 35);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(49, 13);
            this.lblImage.TabIndex = 1;
            this.lblImage.Text = "&File name:";
            // 
            // txtImage
            // 
            this.txtImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImage.Location = new System.Drawing.Point(169, 32);
            this.txtImage.Name = "txtImage";
            this.txtImage.Size = new System.Drawing.Size(401, 20);
            this.txtImage.TabIndex = 2;
            this.txtImage.EditValueChanged += new System.EventHandler(this.txtImage_EditValueChanged);
            // 
            // radSelection
            // 
            this.radSelection.Location = new System.Drawing.Point(164, 143);
            this.radSelection.Name = "radSelection";
            this.radSelection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radSelection.Properties.Appearance.Options.UseBackColor = true;
            this.radSelection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radSelection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All documents"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "The first document")});
            this.radSelection.Size = new System.Drawing.Size(150, 55);
            this.radSelection.TabIndex = 13;
            // 
            // lblSelection
            // 
            this.lblSelection.Location = new System.Drawing.Point(12, 150);
            this.lblSelection.Name = "lblSelection";
            this.lblSelection.Size = new System.Drawing.Size(44, 13);
            this.lblSelection.TabIndex = 12;
            this.lblSelection.Text = "&Apply to:";
            // 
            // btnImage
            // 
            this.btnImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImage.Location = new System.Drawing.Point(657, 31);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(75, 23);
            this.btnImage.TabIndex = 4;
            this.btnImage.Text = "S&etup...";
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // txtSampleFolder
            // 
            this.txtSampleFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleFolder.Appearance.Options.UseTextOptions = true;
            this.txtSampleFolder.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtSampleFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleFolder.Location = new System.Drawing.Point(172, 55);
            this.txtSampleFolder.Name = "txtSampleFolder";
            this.txtSampleFolder.Size = new System.Drawing.Size(560, 20);
            this.txtSampleFolder.TabIndex = 5;
            // 
            // barManagerForPopupMenu
            // 
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerForPopupMenu.Form = this;
            this.barManagerForPopupMenu.MaxItemId = 0;
            this.barManagerForPopupMenu.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // toolTipControllerForPopupMenu
            // 
            this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            // 
            // popupMenuFileName
            // 
            this.popupMenuFileName.Manager = this.barManagerForPopupMenu;
            this.popupMenuFileName.Name = "popupMenuFileName";
            // 
            // lstSourceError
            // 
            this.lstSourceError.Location = new System.Drawing.Point(169, 124);
            this.lstSourceError.Name = "lstSourceError";
            this.lstSourceError.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSourceError.Properties.DropDownRows = 15;
            this.lstSourceError.Properties.Items.AddRange(new object[] {
            "Continue",
            "Abort export"});
            this.lstSourceError.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSourceError.Size = new System.Drawing.Size(150, 20);
            this.lstSourceError.TabIndex = 11;
            // 
            // lblSourceError
            // 
            this.lblSourceError.Location = new System.Drawing.Point(12, 127);
            this.lblSourceError.Name = "lblSourceError";
            this.lblSourceError.Size = new System.Drawing.Size(120, 13);
            this.lblSourceError.TabIndex = 10;
            this.lblSourceError.Text = "W&hen file does not exist:";
            // 
            // chkPdfToBw
            // 
            this.chkPdfToBw.Location = new System.Drawing.Point(167, 101);
            this.chkPdfToBw.Name = "chkPdfToBw";
            this.chkPdfToBw.Properties.Caption = "Convert PDF images to black && white";
            this.chkPdfToBw.Size = new System.Drawing.Size(240, 19);
            this.chkPdfToBw.TabIndex = 9;
            // 
            // txtDpi
            // 
            this.txtDpi.EditValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtDpi.Location = new System.Drawing.Point(169, 78);
            this.txtDpi.Name = "txtDpi";
            this.txtDpi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDpi.Properties.Mask.EditMask = "###0";
            this.txtDpi.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtDpi.Properties.MinValue = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.txtDpi.Size = new System.Drawing.Size(55, 20);
            this.txtDpi.TabIndex = 7;
            // 
            // lblDpi
            // 
            this.lblDpi.Location = new System.Drawing.Point(12, 81);
            this.lblDpi.Name = "lblDpi";
            this.lblDpi.Size = new System.Drawing.Size(70, 13);
            this.lblDpi.TabIndex = 6;
            this.lblDpi.Text = "Pdf resolution:";
            // 
            // lblDpiUnit
            // 
            this.lblDpiUnit.Location = new System.Drawing.Point(230, 81);
            this.lblDpiUnit.Name = "lblDpiUnit";
            this.lblDpiUnit.Size = new System.Drawing.Size(14, 13);
            this.lblDpiUnit.TabIndex = 8;
            this.lblDpiUnit.Text = "dpi";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(495, 192);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 14;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ERuleAddFileSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(744, 227);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblDpiUnit);
            this.Controls.Add(this.txtDpi);
            this.Controls.Add(this.lblDpi);
            this.Controls.Add(this.chkPdfToBw);
            this.Controls.Add(this.lstSourceError);
            this.Controls.Add(this.lblSourceError);
            this.Controls.Add(this.txtSampleFolder);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.lblSelection);
            this.Controls.Add(this.btnBrowseImage);
            this.Controls.Add(this.lblImage);
            this.Controls.Add(this.txtImage);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.radSelection);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ERuleAddFileSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add File - Setup";
            this.Load += new System.EventHandler(this.ERuleAddFileSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPdfToBw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDpi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.SimpleButton btnBrowseImage;
        private DevExpress.XtraEditors.LabelControl lblImage;
        private DevExpress.XtraEditors.TextEdit txtImage;
        private DevExpress.XtraEditors.RadioGroup radSelection;
        private DevExpress.XtraEditors.LabelControl lblSelection;
        private DevExpress.XtraEditors.SimpleButton btnImage;
        private DevExpress.XtraEditors.LabelControl txtSampleFolder;
        private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private DevExpress.XtraBars.PopupMenu popupMenuFileName;
        private DevExpress.XtraEditors.ComboBoxEdit lstSourceError;
        private DevExpress.XtraEditors.LabelControl lblSourceError;
        private DevExpress.XtraEditors.CheckEdit chkPdfToBw;
        private DevExpress.XtraEditors.SpinEdit txtDpi;
        private DevExpress.XtraEditors.LabelControl lblDpi;
        private DevExpress.XtraEditors.LabelControl lblDpiUnit;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
    }
}
