using DevExpress.XtraEditors;

namespace MisaRo.Rules.Validate.Field.Text
{
	partial class TextTypeMatchingFileSetupDialog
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
        	this.btnOK = new DevExpress.XtraEditors.SimpleButton();
        	this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        	this.btnBrowseFolder = new DevExpress.XtraEditors.SimpleButton();
        	this.lblFolder = new DevExpress.XtraEditors.LabelControl();
        	this.txtFolder = new DevExpress.XtraEditors.TextEdit();
        	this.lstExtension = new DevExpress.XtraEditors.ComboBoxEdit();
        	this.lblExtension = new DevExpress.XtraEditors.LabelControl();
        	this.chkMoveInvalid = new DevExpress.XtraEditors.CheckEdit();
        	this.lstInvalidField = new DevExpress.XtraEditors.ComboBoxEdit();
        	this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
        	this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        	this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        	this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        	this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        	this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
        	this.popupMenuFolder = new DevExpress.XtraBars.PopupMenu(this.components);
        	this.btnFolder = new DevExpress.XtraEditors.SimpleButton();
        	this.txtSampleFolder = new DevExpress.XtraEditors.LabelControl();
        	((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.lstExtension.Properties)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.chkMoveInvalid.Properties)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.lstInvalidField.Properties)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.popupMenuFolder)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// btnOK
        	// 
        	this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.btnOK.Location = new System.Drawing.Point(466, 77);
        	this.btnOK.Name = "btnOK";
        	this.btnOK.Size = new System.Drawing.Size(75, 23);
        	this.btnOK.TabIndex = 9;
        	this.btnOK.Text = "OK";
        	this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        	// 
        	// btnCancel
        	// 
        	this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	this.btnCancel.Location = new System.Drawing.Point(547, 77);
        	this.btnCancel.Name = "btnCancel";
        	this.btnCancel.Size = new System.Drawing.Size(75, 23);
        	this.btnCancel.TabIndex = 10;
        	this.btnCancel.Text = "Cancel";
        	// 
        	// btnBrowseFolder
        	// 
        	this.btnBrowseFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.btnBrowseFolder.Location = new System.Drawing.Point(466, 8);
        	this.btnBrowseFolder.Name = "btnBrowseFolder";
        	this.btnBrowseFolder.Size = new System.Drawing.Size(75, 23);
        	this.btnBrowseFolder.TabIndex = 2;
        	this.btnBrowseFolder.Text = "Br&owse...";
        	this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
        	// 
        	// lblFolder
        	// 
        	this.lblFolder.Location = new System.Drawing.Point(12, 12);
        	this.lblFolder.Name = "lblFolder";
        	this.lblFolder.Size = new System.Drawing.Size(34, 13);
        	this.lblFolder.TabIndex = 0;
        	this.lblFolder.Text = "&Folder:";
        	// 
        	// txtFolder
        	// 
        	this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
        	this.txtFolder.Location = new System.Drawing.Point(111, 9);
        	this.txtFolder.Name = "txtFolder";
        	this.txtFolder.Size = new System.Drawing.Size(349, 20);
        	this.txtFolder.TabIndex = 1;
        	this.txtFolder.EditValueChanged += new System.EventHandler(this.txtFolder_EditValueChanged);
        	// 
        	// lstExtension
        	// 
        	this.lstExtension.Location = new System.Drawing.Point(111, 55);
        	this.lstExtension.Name = "lstExtension";
        	this.lstExtension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        	this.lstExtension.Properties.Items.AddRange(new object[] {
            "BIN",
            "DAT",
            "DOC",
            "DOCX",
            "PDF",
            "TIF",
            "TXT",
            "XML"});
        	this.lstExtension.Size = new System.Drawing.Size(70, 20);
        	this.lstExtension.TabIndex = 6;
        	// 
        	// lblExtension
        	// 
        	this.lblExtension.Location = new System.Drawing.Point(12, 58);
        	this.lblExtension.Name = "lblExtension";
        	this.lblExtension.Size = new System.Drawing.Size(70, 13);
        	this.lblExtension.TabIndex = 5;
        	this.lblExtension.Text = "File e&xtension:";
        	// 
        	// chkMoveInvalid
        	// 
        	this.chkMoveInvalid.Enabled = false;
        	this.chkMoveInvalid.Location = new System.Drawing.Point(10, 78);
        	this.chkMoveInvalid.Name = "chkMoveInvalid";
        	this.chkMoveInvalid.Properties.Caption = "&Move invalid values to field:";
        	this.chkMoveInvalid.Size = new System.Drawing.Size(171, 19);
        	this.chkMoveInvalid.TabIndex = 7;
        	this.chkMoveInvalid.Visible = false;
        	// 
        	// lstInvalidField
        	// 
        	this.lstInvalidField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
        	this.lstInvalidField.Enabled = false;
        	this.lstInvalidField.Location = new System.Drawing.Point(180, 78);
        	this.lstInvalidField.Name = "lstInvalidField";
        	this.lstInvalidField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        	this.lstInvalidField.Properties.DropDownRows = 15;
        	this.lstInvalidField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        	this.lstInvalidField.Size = new System.Drawing.Size(280, 20);
        	this.lstInvalidField.TabIndex = 8;
        	this.lstInvalidField.Visible = false;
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
        	// popupMenuFolder
        	// 
        	this.popupMenuFolder.Manager = this.barManagerForPopupMenu;
        	this.popupMenuFolder.Name = "popupMenuFolder";
        	// 
        	// btnFolder
        	// 
        	this.btnFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.btnFolder.Location = new System.Drawing.Point(547, 8);
        	this.btnFolder.Name = "btnFolder";
        	this.btnFolder.Size = new System.Drawing.Size(75, 23);
        	this.btnFolder.TabIndex = 3;
        	this.btnFolder.Text = "S&etup...";
        	this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
        	// 
        	// txtSampleFolder
        	// 
        	this.txtSampleFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
        	this.txtSampleFolder.Appearance.Options.UseTextOptions = true;
        	this.txtSampleFolder.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        	this.txtSampleFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        	this.txtSampleFolder.Location = new System.Drawing.Point(111, 32);
        	this.txtSampleFolder.Name = "txtSampleFolder";
        	this.txtSampleFolder.Size = new System.Drawing.Size(511, 20);
        	this.txtSampleFolder.TabIndex = 4;
        	// 
        	// TextTypeMatchingFileSetupDialog
        	// 
        	this.AcceptButton = this.btnOK;
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.CancelButton = this.btnCancel;
        	this.ClientSize = new System.Drawing.Size(634, 112);
        	this.Controls.Add(this.txtSampleFolder);
        	this.Controls.Add(this.btnFolder);
        	this.Controls.Add(this.lstInvalidField);
        	this.Controls.Add(this.lstExtension);
        	this.Controls.Add(this.lblExtension);
        	this.Controls.Add(this.btnBrowseFolder);
        	this.Controls.Add(this.lblFolder);
        	this.Controls.Add(this.txtFolder);
        	this.Controls.Add(this.btnOK);
        	this.Controls.Add(this.btnCancel);
        	this.Controls.Add(this.chkMoveInvalid);
        	this.Controls.Add(this.barDockControlLeft);
        	this.Controls.Add(this.barDockControlRight);
        	this.Controls.Add(this.barDockControlBottom);
        	this.Controls.Add(this.barDockControlTop);
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "TextTypeMatchingFileSetupDialog";
        	this.ShowIcon = false;
        	this.ShowInTaskbar = false;
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        	this.Text = "Matching File - Setup";
        	this.Load += new System.EventHandler(this.TextTypeMatchingFileSetupDialog_Load);
        	((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.lstExtension.Properties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.chkMoveInvalid.Properties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.lstInvalidField.Properties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.popupMenuFolder)).EndInit();
        	this.ResumeLayout(false);
        	this.PerformLayout();

        }

		#endregion

		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnBrowseFolder;
		private DevExpress.XtraEditors.LabelControl lblFolder;
		private DevExpress.XtraEditors.TextEdit txtFolder;
		private DevExpress.XtraEditors.ComboBoxEdit lstExtension;
		private DevExpress.XtraEditors.LabelControl lblExtension;
		private DevExpress.XtraEditors.CheckEdit chkMoveInvalid;
		private DevExpress.XtraEditors.ComboBoxEdit lstInvalidField;
		private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
		private DevExpress.XtraBars.PopupMenu popupMenuFolder;
		private DevExpress.XtraEditors.SimpleButton btnFolder;
		private DevExpress.XtraEditors.LabelControl txtSampleFolder;
	}
}
