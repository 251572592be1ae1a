namespace MisaRo.Rules.Extract.Find.WordMask
{
    partial class DatabaseSetupDialog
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
            this.grpConnect = new DevExpress.XtraEditors.GroupControl();
            this.tipDatabase = new DevExpress.XtraEditors.PictureEdit();
            this.txtDsn = new DevExpress.XtraEditors.TextEdit();
            this.lstDbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDbType = new DevExpress.XtraEditors.LabelControl();
            this.lstDsn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkLog = new DevExpress.XtraEditors.CheckEdit();
            this.lblDsn = new DevExpress.XtraEditors.LabelControl();
            this.btnRefreshDsn = new DevExpress.XtraEditors.SimpleButton();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblTimeOut = new DevExpress.XtraEditors.LabelControl();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtTimeOut = new DevExpress.XtraEditors.TextEdit();
            this.grpTableAndFields = new DevExpress.XtraEditors.GroupControl();
            this.panelPreload = new DevExpress.XtraEditors.PanelControl();
            this.tipPreload = new DevExpress.XtraEditors.PictureEdit();
            this.chkPreload = new DevExpress.XtraEditors.CheckEdit();
            this.lblTable = new DevExpress.XtraEditors.LabelControl();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.lstTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstLookupField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLookupField = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.timerLoadConnect = new System.Windows.Forms.Timer(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnect)).BeginInit();
            this.grpConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDsn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).BeginInit();
            this.grpTableAndFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPreload)).BeginInit();
            this.panelPreload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipPreload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpConnect
            // 
            this.grpConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpConnect.Controls.Add(this.tipDatabase);
            this.grpConnect.Controls.Add(this.txtDsn);
            this.grpConnect.Controls.Add(this.lstDbType);
            this.grpConnect.Controls.Add(this.lblDbType);
            this.grpConnect.Controls.Add(this.lstDsn);
            this.grpConnect.Controls.Add(this.chkLog);
            this.grpConnect.Controls.Add(this.lblDsn);
            this.grpConnect.Controls.Add(this.btnRefreshDsn);
            this.grpConnect.Controls.Add(this.lblUserName);
            this.grpConnect.Controls.Add(this.lblSeconds);
            this.grpConnect.Controls.Add(this.txtPassword);
            this.grpConnect.Controls.Add(this.btnConnect);
            this.grpConnect.Controls.Add(this.txtUserName);
            this.grpConnect.Controls.Add(this.lblTimeOut);
            this.grpConnect.Controls.Add(this.lblPassword);
            this.grpConnect.Controls.Add(this.txtTimeOut);
            this.grpConnect.Location = new System.Drawing.Point(5, 5);
            this.grpConnect.Name = "grpConnect";
            this.grpConnect.ShowCaption = false;
            this.grpConnect.Size = new System.Drawing.Size(439, 123);
            this.grpConnect.TabIndex = 0;
            this.grpConnect.Text = "Connection";
            // 
            // tipDatabase
            // 
            this.tipDatabase.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipDatabase.Location = new System.Drawing.Point(105, 27);
            this.tipDatabase.Name = "tipDatabase";
            this.tipDatabase.Properties.AllowFocused = false;
            this.tipDatabase.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDatabase.Properties.Appearance.Options.UseBackColor = true;
            this.tipDatabase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDatabase.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Dynamically set at run time";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDatabase.SuperTip = superToolTip1;
            this.tipDatabase.TabIndex = 4;
            // 
            // txtDsn
            // 
            this.txtDsn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDsn.Location = new System.Drawing.Point(85, 35);
            this.txtDsn.Name = "txtDsn";
            this.txtDsn.Size = new System.Drawing.Size(215, 20);
            this.txtDsn.TabIndex = 3;
            this.txtDsn.Visible = false;
            this.txtDsn.EditValueChanged += new System.EventHandler(this.txtDsn_EditValueChanged);
            // 
            // lstDbType
            // 
            this.lstDbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDbType.Location = new System.Drawing.Point(135, 5);
            this.lstDbType.Name = "lstDbType";
            this.lstDbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDbType.Properties.DropDownRows = 15;
            this.lstDbType.Properties.Sorted = true;
            this.lstDbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDbType.Size = new System.Drawing.Size(215, 20);
            this.lstDbType.TabIndex = 1;
            this.lstDbType.SelectedIndexChanged += new System.EventHandler(this.lstDbType_SelectedIndexChanged);
            // 
            // lblDbType
            // 
            this.lblDbType.Location = new System.Drawing.Point(9, 8);
            this.lblDbType.Name = "lblDbType";
            this.lblDbType.Size = new System.Drawing.Size(28, 13);
            this.lblDbType.TabIndex = 0;
            this.lblDbType.Text = "Type:";
            // 
            // lstDsn
            // 
            this.lstDsn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDsn.Location = new System.Drawing.Point(135, 28);
            this.lstDsn.Name = "lstDsn";
            this.lstDsn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDsn.Properties.DropDownRows = 15;
            this.lstDsn.Properties.Sorted = true;
            this.lstDsn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDsn.Size = new System.Drawing.Size(215, 20);
            this.lstDsn.TabIndex = 5;
            this.lstDsn.Visible = false;
            this.lstDsn.SelectedIndexChanged += new System.EventHandler(this.lstDsn_SelectedIndexChanged);
            // 
            // chkLog
            // 
            this.chkLog.Enabled = false;
            this.chkLog.Location = new System.Drawing.Point(268, 97);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log";
            this.chkLog.Size = new System.Drawing.Size(44, 19);
            this.chkLog.TabIndex = 14;
            this.chkLog.Visible = false;
            // 
            // lblDsn
            // 
            this.lblDsn.Location = new System.Drawing.Point(9, 31);
            this.lblDsn.Name = "lblDsn";
            this.lblDsn.Size = new System.Drawing.Size(50, 13);
            this.lblDsn.TabIndex = 2;
            this.lblDsn.Text = "Database:";
            // 
            // btnRefreshDsn
            // 
            this.btnRefreshDsn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshDsn.Location = new System.Drawing.Point(356, 26);
            this.btnRefreshDsn.Name = "btnRefreshDsn";
            this.btnRefreshDsn.Size = new System.Drawing.Size(80, 23);
            this.btnRefreshDsn.TabIndex = 6;
            this.btnRefreshDsn.Text = "Refres&h";
            this.btnRefreshDsn.Visible = false;
            this.btnRefreshDsn.Click += new System.EventHandler(this.btnRefreshDsn_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(9, 54);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 7;
            this.lblUserName.Text = "User &name:";
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point(191, 100);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(39, 13);
            this.lblSeconds.TabIndex = 13;
            this.lblSeconds.Text = "seconds";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(135, 74);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(215, 20);
            this.txtPassword.TabIndex = 10;
            this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Location = new System.Drawing.Point(356, 95);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(80, 23);
            this.btnConnect.TabIndex = 15;
            this.btnConnect.Text = "&Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(135, 51);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(215, 20);
            this.txtUserName.TabIndex = 8;
            this.txtUserName.EditValueChanged += new System.EventHandler(this.txtUserName_EditValueChanged);
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.Location = new System.Drawing.Point(9, 100);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(42, 13);
            this.lblTimeOut.TabIndex = 11;
            this.lblTimeOut.Text = "T&imeout:";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(9, 77);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "&Password:";
            // 
            // txtTimeOut
            // 
            this.txtTimeOut.Location = new System.Drawing.Point(135, 97);
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTimeOut.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTimeOut.Properties.Mask.EditMask = "#####";
            this.txtTimeOut.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTimeOut.Size = new System.Drawing.Size(50, 20);
            this.txtTimeOut.TabIndex = 12;
            // 
            // grpTableAndFields
            // 
            this.grpTableAndFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTableAndFields.Controls.Add(this.panelPreload);
            this.grpTableAndFields.Controls.Add(this.lblTable);
            this.grpTableAndFields.Controls.Add(this.btnFilter);
            this.grpTableAndFields.Controls.Add(this.lstTable);
            this.grpTableAndFields.Controls.Add(this.lstLookupField);
            this.grpTableAndFields.Controls.Add(this.lblLookupField);
            this.grpTableAndFields.Location = new System.Drawing.Point(5, 132);
            this.grpTableAndFields.Name = "grpTableAndFields";
            this.grpTableAndFields.ShowCaption = false;
            this.grpTableAndFields.Size = new System.Drawing.Size(439, 54);
            this.grpTableAndFields.TabIndex = 1;
            this.grpTableAndFields.Text = "Connection";
            // 
            // panelPreload
            // 
            this.panelPreload.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPreload.Controls.Add(this.tipPreload);
            this.panelPreload.Controls.Add(this.chkPreload);
            this.panelPreload.Enabled = false;
            this.panelPreload.Location = new System.Drawing.Point(0, 50);
            this.panelPreload.Name = "panelPreload";
            this.panelPreload.Size = new System.Drawing.Size(439, 24);
            this.panelPreload.TabIndex = 0;
            this.panelPreload.Visible = false;
            // 
            // tipPreload
            // 
            this.tipPreload.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipPreload.Location = new System.Drawing.Point(159, -2);
            this.tipPreload.Name = "tipPreload";
            this.tipPreload.Properties.AllowFocused = false;
            this.tipPreload.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPreload.Properties.Appearance.Options.UseBackColor = true;
            this.tipPreload.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPreload.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Accessing a Preloaded table is faster.\r\nDisable this option when accessing large" +
                "\r\ndatabases.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipPreload.SuperTip = superToolTip2;
            this.tipPreload.TabIndex = 6;
            // 
            // chkPreload
            // 
            this.chkPreload.Location = new System.Drawing.Point(7, 2);
            this.chkPreload.Name = "chkPreload";
            this.chkPreload.Properties.Caption = "Preload table in memory";
            this.chkPreload.Size = new System.Drawing.Size(163, 19);
            this.chkPreload.TabIndex = 5;
            // 
            // lblTable
            // 
            this.lblTable.Location = new System.Drawing.Point(9, 8);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(30, 13);
            this.lblTable.TabIndex = 0;
            this.lblTable.Text = "&Table:";
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.Enabled = false;
            this.btnFilter.Location = new System.Drawing.Point(356, 3);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(80, 23);
            this.btnFilter.TabIndex = 2;
            this.btnFilter.Text = "Filter...";
            this.btnFilter.Visible = false;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // lstTable
            // 
            this.lstTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTable.Location = new System.Drawing.Point(135, 5);
            this.lstTable.Name = "lstTable";
            this.lstTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstTable.Properties.DropDownRows = 15;
            this.lstTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTable.Size = new System.Drawing.Size(215, 20);
            this.lstTable.TabIndex = 1;
            this.lstTable.SelectedIndexChanged += new System.EventHandler(this.lstTable_SelectedIndexChanged);
            // 
            // lstLookupField
            // 
            this.lstLookupField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLookupField.Location = new System.Drawing.Point(135, 28);
            this.lstLookupField.Name = "lstLookupField";
            this.lstLookupField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLookupField.Properties.DropDownRows = 15;
            this.lstLookupField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstLookupField.Size = new System.Drawing.Size(215, 20);
            this.lstLookupField.TabIndex = 4;
            // 
            // lblLookupField
            // 
            this.lblLookupField.Location = new System.Drawing.Point(9, 31);
            this.lblLookupField.Name = "lblLookupField";
            this.lblLookupField.Size = new System.Drawing.Size(39, 13);
            this.lblLookupField.TabIndex = 3;
            this.lblLookupField.Text = "Column:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(285, 198);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(366, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // timerLoadConnect
            // 
            this.timerLoadConnect.Tick += new System.EventHandler(this.timerLoadConnect_Tick);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Appearance.Options.UseTextOptions = true;
            this.btnHelp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnHelp.Location = new System.Drawing.Point(204, 198);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // DatabaseSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(449, 233);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpTableAndFields);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpConnect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.DatabaseSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpConnect)).EndInit();
            this.grpConnect.ResumeLayout(false);
            this.grpConnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDsn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).EndInit();
            this.grpTableAndFields.ResumeLayout(false);
            this.grpTableAndFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPreload)).EndInit();
            this.panelPreload.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipPreload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpConnect;
        private DevExpress.XtraEditors.PictureEdit tipDatabase;
        private DevExpress.XtraEditors.TextEdit txtDsn;
        private DevExpress.XtraEditors.ComboBoxEdit lstDbType;
        private DevExpress.XtraEditors.LabelControl lblDbType;
        private DevExpress.XtraEditors.ComboBoxEdit lstDsn;
        private DevExpress.XtraEditors.CheckEdit chkLog;
        private DevExpress.XtraEditors.LabelControl lblDsn;
        private DevExpress.XtraEditors.SimpleButton btnRefreshDsn;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblTimeOut;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtTimeOut;
        private DevExpress.XtraEditors.GroupControl grpTableAndFields;
        private DevExpress.XtraEditors.LabelControl lblTable;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.PictureEdit tipPreload;
        private DevExpress.XtraEditors.ComboBoxEdit lstTable;
        private DevExpress.XtraEditors.ComboBoxEdit lstLookupField;
        private DevExpress.XtraEditors.LabelControl lblLookupField;
        private DevExpress.XtraEditors.CheckEdit chkPreload;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Timer timerLoadConnect;
        private DevExpress.XtraEditors.PanelControl panelPreload;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
    }
}
