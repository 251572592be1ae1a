namespace MisaRo.Rules.Extract.Edit.ReplaceText {
	partial class CRuleEditReplaceTextSelectLinesSetupDialog {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRuleEditReplaceTextSelectLinesSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.tipCustomSelection = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerDescription = new DevExpress.Utils.ToolTipController(this.components);
            this.tipLines = new DevExpress.XtraEditors.PictureEdit();
            this.lblAccept20 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept19 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept18 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept17 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept16 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept15 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept14 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept13 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept12 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept11 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject09 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject10 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject08 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject07 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject06 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject05 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject04 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject03 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject02 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject01 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept10 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept09 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept08 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept07 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept06 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept05 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept04 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept03 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept02 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccept01 = new DevExpress.XtraEditors.LabelControl();
            this.txtSubValueAcceptWord20 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord19 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord18 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord17 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord16 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord15 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord14 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord13 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord12 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord11 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueRejectWord10 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueRejectWord09 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord10 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord09 = new DevExpress.XtraEditors.TextEdit();
            this.lblWords = new DevExpress.XtraEditors.LabelControl();
            this.txtSubValueRejectWord08 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueRejectWord06 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueRejectWord05 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueRejectWord07 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueRejectWord04 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord08 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord07 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord06 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord05 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord04 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueRejectWord03 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueRejectWord02 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord03 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord02 = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptWord01 = new DevExpress.XtraEditors.TextEdit();
            this.lblSubValueAcceptWords = new DevExpress.XtraEditors.LabelControl();
            this.lblSubValueRejectWords = new DevExpress.XtraEditors.LabelControl();
            this.txtSubValueRejectWord01 = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomSelection = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomSelection = new DevExpress.XtraEditors.TextEdit();
            this.lblLines = new DevExpress.XtraEditors.LabelControl();
            this.lstLines = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMasks = new DevExpress.XtraEditors.LabelControl();
            this.lblSubValueAcceptFilter = new DevExpress.XtraEditors.LabelControl();
            this.lblSubValueRejectLength = new DevExpress.XtraEditors.LabelControl();
            this.lblSubValueRejectFilter = new DevExpress.XtraEditors.LabelControl();
            this.lblSubValueAcceptLength = new DevExpress.XtraEditors.LabelControl();
            this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
            this.btnRejectCustomCharacters = new DevExpress.XtraEditors.SimpleButton();
            this.btnAcceptCustomCharacters = new DevExpress.XtraEditors.SimpleButton();
            this.chkWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuAcceptFilter = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuRejectFilter = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubValueRejectFilter = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubValueAcceptFilter = new DevExpress.XtraEditors.SimpleButton();
            this.txtSubValueRejectLength = new DevExpress.XtraEditors.SpinEdit();
            this.txtSubValueAcceptFilter = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueRejectFilter = new DevExpress.XtraEditors.TextEdit();
            this.txtSubValueAcceptLength = new DevExpress.XtraEditors.SpinEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblValue = new DevExpress.XtraEditors.LabelControl();
            this.radValue = new DevExpress.XtraEditors.RadioGroup();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tipCustomSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord09.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord09.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord08.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord06.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord05.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord07.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord04.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord08.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord07.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord06.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord05.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord04.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAcceptFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRejectFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tipCustomSelection
            // 
            this.tipCustomSelection.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipCustomSelection.Enabled = false;
            this.tipCustomSelection.Location = new System.Drawing.Point(445, 72);
            this.tipCustomSelection.Name = "tipCustomSelection";
            this.tipCustomSelection.Properties.AllowFocused = false;
            this.tipCustomSelection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCustomSelection.Properties.Appearance.Options.UseBackColor = true;
            this.tipCustomSelection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCustomSelection.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipItem1);
            this.tipCustomSelection.SuperTip = superToolTip1;
            this.tipCustomSelection.TabIndex = 8;
            this.tipCustomSelection.ToolTipController = this.toolTipControllerDescription;
            // 
            // toolTipControllerDescription
            // 
            this.toolTipControllerDescription.AutoPopDelay = 45000;
            // 
            // tipLines
            // 
            this.tipLines.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipLines.Location = new System.Drawing.Point(392, 49);
            this.tipLines.Name = "tipLines";
            this.tipLines.Properties.AllowFocused = false;
            this.tipLines.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLines.Properties.Appearance.Options.UseBackColor = true;
            this.tipLines.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLines.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem2.Text = "Specify what line(s) must be selected after a match is found.";
            toolTipItem2.Appearance.Image = global::MisaRo.Properties.Resources.SelectLine;
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = global::MisaRo.Properties.Resources.SelectLine;
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.tipLines.SuperTip = superToolTip2;
            this.tipLines.TabIndex = 5;
            this.tipLines.ToolTipController = this.toolTipControllerDescription;
            // 
            // lblAccept20
            // 
            this.lblAccept20.Location = new System.Drawing.Point(311, 423);
            this.lblAccept20.Name = "lblAccept20";
            this.lblAccept20.Size = new System.Drawing.Size(12, 13);
            this.lblAccept20.TabIndex = 63;
            this.lblAccept20.Text = "20";
            // 
            // lblAccept19
            // 
            this.lblAccept19.Location = new System.Drawing.Point(311, 400);
            this.lblAccept19.Name = "lblAccept19";
            this.lblAccept19.Size = new System.Drawing.Size(12, 13);
            this.lblAccept19.TabIndex = 61;
            this.lblAccept19.Text = "19";
            // 
            // lblAccept18
            // 
            this.lblAccept18.Location = new System.Drawing.Point(311, 377);
            this.lblAccept18.Name = "lblAccept18";
            this.lblAccept18.Size = new System.Drawing.Size(12, 13);
            this.lblAccept18.TabIndex = 59;
            this.lblAccept18.Text = "18";
            // 
            // lblAccept17
            // 
            this.lblAccept17.Location = new System.Drawing.Point(311, 354);
            this.lblAccept17.Name = "lblAccept17";
            this.lblAccept17.Size = new System.Drawing.Size(12, 13);
            this.lblAccept17.TabIndex = 57;
            this.lblAccept17.Text = "17";
            // 
            // lblAccept16
            // 
            this.lblAccept16.Location = new System.Drawing.Point(311, 331);
            this.lblAccept16.Name = "lblAccept16";
            this.lblAccept16.Size = new System.Drawing.Size(12, 13);
            this.lblAccept16.TabIndex = 55;
            this.lblAccept16.Text = "16";
            // 
            // lblAccept15
            // 
            this.lblAccept15.Location = new System.Drawing.Point(311, 308);
            this.lblAccept15.Name = "lblAccept15";
            this.lblAccept15.Size = new System.Drawing.Size(12, 13);
            this.lblAccept15.TabIndex = 53;
            this.lblAccept15.Text = "15";
            // 
            // lblAccept14
            // 
            this.lblAccept14.Location = new System.Drawing.Point(311, 285);
            this.lblAccept14.Name = "lblAccept14";
            this.lblAccept14.Size = new System.Drawing.Size(12, 13);
            this.lblAccept14.TabIndex = 51;
            this.lblAccept14.Text = "14";
            // 
            // lblAccept13
            // 
            this.lblAccept13.Location = new System.Drawing.Point(311, 262);
            this.lblAccept13.Name = "lblAccept13";
            this.lblAccept13.Size = new System.Drawing.Size(12, 13);
            this.lblAccept13.TabIndex = 49;
            this.lblAccept13.Text = "13";
            // 
            // lblAccept12
            // 
            this.lblAccept12.Location = new System.Drawing.Point(311, 239);
            this.lblAccept12.Name = "lblAccept12";
            this.lblAccept12.Size = new System.Drawing.Size(12, 13);
            this.lblAccept12.TabIndex = 47;
            this.lblAccept12.Text = "12";
            // 
            // lblAccept11
            // 
            this.lblAccept11.Location = new System.Drawing.Point(311, 216);
            this.lblAccept11.Name = "lblAccept11";
            this.lblAccept11.Size = new System.Drawing.Size(12, 13);
            this.lblAccept11.TabIndex = 45;
            this.lblAccept11.Text = "11";
            // 
            // lblReject09
            // 
            this.lblReject09.Location = new System.Drawing.Point(521, 400);
            this.lblReject09.Name = "lblReject09";
            this.lblReject09.Size = new System.Drawing.Size(6, 13);
            this.lblReject09.TabIndex = 82;
            this.lblReject09.Text = "9";
            // 
            // lblReject10
            // 
            this.lblReject10.Location = new System.Drawing.Point(515, 423);
            this.lblReject10.Name = "lblReject10";
            this.lblReject10.Size = new System.Drawing.Size(12, 13);
            this.lblReject10.TabIndex = 84;
            this.lblReject10.Text = "10";
            // 
            // lblReject08
            // 
            this.lblReject08.Location = new System.Drawing.Point(521, 377);
            this.lblReject08.Name = "lblReject08";
            this.lblReject08.Size = new System.Drawing.Size(6, 13);
            this.lblReject08.TabIndex = 80;
            this.lblReject08.Text = "8";
            // 
            // lblReject07
            // 
            this.lblReject07.Location = new System.Drawing.Point(521, 354);
            this.lblReject07.Name = "lblReject07";
            this.lblReject07.Size = new System.Drawing.Size(6, 13);
            this.lblReject07.TabIndex = 78;
            this.lblReject07.Text = "7";
            // 
            // lblReject06
            // 
            this.lblReject06.Location = new System.Drawing.Point(521, 331);
            this.lblReject06.Name = "lblReject06";
            this.lblReject06.Size = new System.Drawing.Size(6, 13);
            this.lblReject06.TabIndex = 76;
            this.lblReject06.Text = "6";
            // 
            // lblReject05
            // 
            this.lblReject05.Location = new System.Drawing.Point(521, 308);
            this.lblReject05.Name = "lblReject05";
            this.lblReject05.Size = new System.Drawing.Size(6, 13);
            this.lblReject05.TabIndex = 74;
            this.lblReject05.Text = "5";
            // 
            // lblReject04
            // 
            this.lblReject04.Location = new System.Drawing.Point(521, 285);
            this.lblReject04.Name = "lblReject04";
            this.lblReject04.Size = new System.Drawing.Size(6, 13);
            this.lblReject04.TabIndex = 72;
            this.lblReject04.Text = "4";
            // 
            // lblReject03
            // 
            this.lblReject03.Location = new System.Drawing.Point(521, 262);
            this.lblReject03.Name = "lblReject03";
            this.lblReject03.Size = new System.Drawing.Size(6, 13);
            this.lblReject03.TabIndex = 70;
            this.lblReject03.Text = "3";
            // 
            // lblReject02
            // 
            this.lblReject02.Location = new System.Drawing.Point(521, 239);
            this.lblReject02.Name = "lblReject02";
            this.lblReject02.Size = new System.Drawing.Size(6, 13);
            this.lblReject02.TabIndex = 68;
            this.lblReject02.Text = "2";
            // 
            // lblReject01
            // 
            this.lblReject01.Location = new System.Drawing.Point(521, 216);
            this.lblReject01.Name = "lblReject01";
            this.lblReject01.Size = new System.Drawing.Size(6, 13);
            this.lblReject01.TabIndex = 66;
            this.lblReject01.Text = "1";
            // 
            // lblAccept10
            // 
            this.lblAccept10.Location = new System.Drawing.Point(161, 423);
            this.lblAccept10.Name = "lblAccept10";
            this.lblAccept10.Size = new System.Drawing.Size(12, 13);
            this.lblAccept10.TabIndex = 43;
            this.lblAccept10.Text = "10";
            // 
            // lblAccept09
            // 
            this.lblAccept09.Location = new System.Drawing.Point(167, 400);
            this.lblAccept09.Name = "lblAccept09";
            this.lblAccept09.Size = new System.Drawing.Size(6, 13);
            this.lblAccept09.TabIndex = 41;
            this.lblAccept09.Text = "9";
            // 
            // lblAccept08
            // 
            this.lblAccept08.Location = new System.Drawing.Point(167, 377);
            this.lblAccept08.Name = "lblAccept08";
            this.lblAccept08.Size = new System.Drawing.Size(6, 13);
            this.lblAccept08.TabIndex = 39;
            this.lblAccept08.Text = "8";
            // 
            // lblAccept07
            // 
            this.lblAccept07.Location = new System.Drawing.Point(167, 354);
            this.lblAccept07.Name = "lblAccept07";
            this.lblAccept07.Size = new System.Drawing.Size(6, 13);
            this.lblAccept07.TabIndex = 37;
            this.lblAccept07.Text = "7";
            // 
            // lblAccept06
            // 
            this.lblAccept06.Location = new System.Drawing.Point(167, 331);
            this.lblAccept06.Name = "lblAccept06";
            this.lblAccept06.Size = new System.Drawing.Size(6, 13);
            this.lblAccept06.TabIndex = 35;
            this.lblAccept06.Text = "6";
            // 
            // lblAccept05
            // 
            this.lblAccept05.Location = new System.Drawing.Point(167, 308);
            this.lblAccept05.Name = "lblAccept05";
            this.lblAccept05.Size = new System.Drawing.Size(6, 13);
            this.lblAccept05.TabIndex = 33;
            this.lblAccept05.Text = "5";
            // 
            // lblAccept04
            // 
            this.lblAccept04.Location = new System.Drawing.Point(167, 285);
            this.lblAccept04.Name = "lblAccept04";
            this.lblAccept04.Size = new System.Drawing.Size(6, 13);
            this.lblAccept04.TabIndex = 31;
            this.lblAccept04.Text = "4";
            // 
            // lblAccept03
            // 
            this.lblAccept03.Location = new System.Drawing.Point(167, 262);
            this.lblAccept03.Name = "lblAccept03";
            this.lblAccept03.Size = new System.Drawing.Size(6, 13);
            this.lblAccept03.TabIndex = 29;
            this.lblAccept03.Text = "3";
            // 
            // lblAccept02
            // 
            this.lblAccept02.Location = new System.Drawing.Point(167, 239);
            this.lblAccept02.Name = "lblAccept02";
            this.lblAccept02.Size = new System.Drawing.Size(6, 13);
            this.lblAccept02.TabIndex = 27;
            this.lblAccept02.Text = "2";
            // 
            // lblAccept01
            // 
            this.lblAccept01.Location = new System.Drawing.Point(167, 216);
            this.lblAccept01.Name = "lblAccept01";
            this.lblAccept01.Size = new System.Drawing.Size(6, 13);
            this.lblAccept01.TabIndex = 25;
            this.lblAccept01.Text = "1";
            // 
            // txtSubValueAcceptWord20
            // 
            this.txtSubValueAcceptWord20.EditValue = "";
            this.txtSubValueAcceptWord20.Location = new System.Drawing.Point(329, 420);
            this.txtSubValueAcceptWord20.Name = "txtSubValueAcceptWord20";
            this.txtSubValueAcceptWord20.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord20.TabIndex = 64;
            // 
            // txtSubValueAcceptWord19
            // 
            this.txtSubValueAcceptWord19.EditValue = "";
            this.txtSubValueAcceptWord19.Location = new System.Drawing.Point(329, 397);
            this.txtSubValueAcceptWord19.Name = "txtSubValueAcceptWord19";
            this.txtSubValueAcceptWord19.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord19.TabIndex = 62;
            // 
            // txtSubValueAcceptWord18
            // 
            this.txtSubValueAcceptWord18.EditValue = "";
            this.txtSubValueAcceptWord18.Location = new System.Drawing.Point(329, 374);
            this.txtSubValueAcceptWord18.Name = "txtSubValueAcceptWord18";
            this.txtSubValueAcceptWord18.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord18.TabIndex = 60;
            // 
            // txtSubValueAcceptWord17
            // 
            this.txtSubValueAcceptWord17.EditValue = "";
            this.txtSubValueAcceptWord17.Location = new System.Drawing.Point(329, 351);
            this.txtSubValueAcceptWord17.Name = "txtSubValueAcceptWord17";
            this.txtSubValueAcceptWord17.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord17.TabIndex = 58;
            // 
            // txtSubValueAcceptWord16
            // 
            this.txtSubValueAcceptWord16.EditValue = "";
            this.txtSubValueAcceptWord16.Location = new System.Drawing.Point(329, 328);
            this.txtSubValueAcceptWord16.Name = "txtSubValueAcceptWord16";
            this.txtSubValueAcceptWord16.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord16.TabIndex = 56;
            // 
            // txtSubValueAcceptWord15
            // 
            this.txtSubValueAcceptWord15.EditValue = "";
            this.txtSubValueAcceptWord15.Location = new System.Drawing.Point(329, 305);
            this.txtSubValueAcceptWord15.Name = "txtSubValueAcceptWord15";
            this.txtSubValueAcceptWord15.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord15.TabIndex = 54;
            // 
            // txtSubValueAcceptWord14
            // 
            this.txtSubValueAcceptWord14.EditValue = "";
            this.txtSubValueAcceptWord14.Location = new System.Drawing.Point(329, 282);
            this.txtSubValueAcceptWord14.Name = "txtSubValueAcceptWord14";
            this.txtSubValueAcceptWord14.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord14.TabIndex = 52;
            // 
            // txtSubValueAcceptWord13
            // 
            this.txtSubValueAcceptWord13.EditValue = "";
            this.txtSubValueAcceptWord13.Location = new System.Drawing.Point(329, 259);
            this.txtSubValueAcceptWord13.Name = "txtSubValueAcceptWord13";
            this.txtSubValueAcceptWord13.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord13.TabIndex = 50;
            // 
            // txtSubValueAcceptWord12
            // 
            this.txtSubValueAcceptWord12.EditValue = "";
            this.txtSubValueAcceptWord12.Location = new System.Drawing.Point(329, 236);
            this.txtSubValueAcceptWord12.Name = "txtSubValueAcceptWord12";
            this.txtSubValueAcceptWord12.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord12.TabIndex = 48;
            // 
            // txtSubValueAcceptWord11
            // 
            this.txtSubValueAcceptWord11.EditValue = "";
            this.txtSubValueAcceptWord11.Location = new System.Drawing.Point(329, 213);
            this.txtSubValueAcceptWord11.Name = "txtSubValueAcceptWord11";
            this.txtSubValueAcceptWord11.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord11.TabIndex = 46;
            // 
            // txtSubValueRejectWord10
            // 
            this.txtSubValueRejectWord10.EditValue = "";
            this.txtSubValueRejectWord10.Location = new System.Drawing.Point(533, 420);
            this.txtSubValueRejectWord10.Name = "txtSubValueRejectWord10";
            this.txtSubValueRejectWord10.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord10.TabIndex = 85;
            // 
            // txtSubValueRejectWord09
            // 
            this.txtSubValueRejectWord09.EditValue = "";
            this.txtSubValueRejectWord09.Location = new System.Drawing.Point(533, 397);
            this.txtSubValueRejectWord09.Name = "txtSubValueRejectWord09";
            this.txtSubValueRejectWord09.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord09.TabIndex = 83;
            // 
            // txtSubValueAcceptWord10
            // 
            this.txtSubValueAcceptWord10.EditValue = "";
            this.txtSubValueAcceptWord10.Location = new System.Drawing.Point(179, 420);
            this.txtSubValueAcceptWord10.Name = "txtSubValueAcceptWord10";
            this.txtSubValueAcceptWord10.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord10.TabIndex = 44;
            // 
            // txtSubValueAcceptWord09
            // 
            this.txtSubValueAcceptWord09.EditValue = "";
            this.txtSubValueAcceptWord09.Location = new System.Drawing.Point(179, 397);
            this.txtSubValueAcceptWord09.Name = "txtSubValueAcceptWord09";
            this.txtSubValueAcceptWord09.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord09.TabIndex = 42;
            // 
            // lblWords
            // 
            this.lblWords.Location = new System.Drawing.Point(13, 216);
            this.lblWords.Name = "lblWords";
            this.lblWords.Size = new System.Drawing.Size(35, 13);
            this.lblWords.TabIndex = 23;
            this.lblWords.Text = "Words:";
            // 
            // txtSubValueRejectWord08
            // 
            this.txtSubValueRejectWord08.EditValue = "";
            this.txtSubValueRejectWord08.Location = new System.Drawing.Point(533, 374);
            this.txtSubValueRejectWord08.Name = "txtSubValueRejectWord08";
            this.txtSubValueRejectWord08.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord08.TabIndex = 81;
            // 
            // txtSubValueRejectWord06
            // 
            this.txtSubValueRejectWord06.EditValue = "";
            this.txtSubValueRejectWord06.Location = new System.Drawing.Point(533, 328);
            this.txtSubValueRejectWord06.Name = "txtSubValueRejectWord06";
            this.txtSubValueRejectWord06.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord06.TabIndex = 77;
            // 
            // txtSubValueRejectWord05
            // 
            this.txtSubValueRejectWord05.EditValue = "";
            this.txtSubValueRejectWord05.Location = new System.Drawing.Point(533, 305);
            this.txtSubValueRejectWord05.Name = "txtSubValueRejectWord05";
            this.txtSubValueRejectWord05.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord05.TabIndex = 75;
            // 
            // txtSubValueRejectWord07
            // 
            this.txtSubValueRejectWord07.EditValue = "";
            this.txtSubValueRejectWord07.Location = new System.Drawing.Point(533, 351);
            this.txtSubValueRejectWord07.Name = "txtSubValueRejectWord07";
            this.txtSubValueRejectWord07.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord07.TabIndex = 79;
            // 
            // txtSubValueRejectWord04
            // 
            this.txtSubValueRejectWord04.EditValue = "";
            this.txtSubValueRejectWord04.Location = new System.Drawing.Point(533, 282);
            this.txtSubValueRejectWord04.Name = "txtSubValueRejectWord04";
            this.txtSubValueRejectWord04.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord04.TabIndex = 73;
            // 
            // txtSubValueAcceptWord08
            // 
            this.txtSubValueAcceptWord08.EditValue = "";
            this.txtSubValueAcceptWord08.Location = new System.Drawing.Point(179, 374);
            this.txtSubValueAcceptWord08.Name = "txtSubValueAcceptWord08";
            this.txtSubValueAcceptWord08.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord08.TabIndex = 40;
            // 
            // txtSubValueAcceptWord07
            // 
            this.txtSubValueAcceptWord07.EditValue = "";
            this.txtSubValueAcceptWord07.Location = new System.Drawing.Point(179, 351);
            this.txtSubValueAcceptWord07.Name = "txtSubValueAcceptWord07";
            this.txtSubValueAcceptWord07.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord07.TabIndex = 38;
            // 
            // txtSubValueAcceptWord06
            // 
            this.txtSubValueAcceptWord06.EditValue = "";
            this.txtSubValueAcceptWord06.Location = new System.Drawing.Point(179, 328);
            this.txtSubValueAcceptWord06.Name = "txtSubValueAcceptWord06";
            this.txtSubValueAcceptWord06.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord06.TabIndex = 36;
            // 
            // txtSubValueAcceptWord05
            // 
            this.txtSubValueAcceptWord05.EditValue = "";
            this.txtSubValueAcceptWord05.Location = new System.Drawing.Point(179, 305);
            this.txtSubValueAcceptWord05.Name = "txtSubValueAcceptWord05";
            this.txtSubValueAcceptWord05.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord05.TabIndex = 34;
            // 
            // txtSubValueAcceptWord04
            // 
            this.txtSubValueAcceptWord04.EditValue = "";
            this.txtSubValueAcceptWord04.Location = new System.Drawing.Point(179, 282);
            this.txtSubValueAcceptWord04.Name = "txtSubValueAcceptWord04";
            this.txtSubValueAcceptWord04.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord04.TabIndex = 32;
            // 
            // txtSubValueRejectWord03
            // 
            this.txtSubValueRejectWord03.EditValue = "";
            this.txtSubValueRejectWord03.Location = new System.Drawing.Point(533, 259);
            this.txtSubValueRejectWord03.Name = "txtSubValueRejectWord03";
            this.txtSubValueRejectWord03.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord03.TabIndex = 71;
            // 
            // txtSubValueRejectWord02
            // 
            this.txtSubValueRejectWord02.EditValue = "";
            this.txtSubValueRejectWord02.Location = new System.Drawing.Point(533, 236);
            this.txtSubValueRejectWord02.Name = "txtSubValueRejectWord02";
            this.txtSubValueRejectWord02.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord02.TabIndex = 69;
            // 
            // txtSubValueAcceptWord03
            // 
            this.txtSubValueAcceptWord03.EditValue = "";
            this.txtSubValueAcceptWord03.Location = new System.Drawing.Point(179, 259);
            this.txtSubValueAcceptWord03.Name = "txtSubValueAcceptWord03";
            this.txtSubValueAcceptWord03.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord03.TabIndex = 30;
            // 
            // txtSubValueAcceptWord02
            // 
            this.txtSubValueAcceptWord02.EditValue = "";
            this.txtSubValueAcceptWord02.Location = new System.Drawing.Point(179, 236);
            this.txtSubValueAcceptWord02.Name = "txtSubValueAcceptWord02";
            this.txtSubValueAcceptWord02.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord02.TabIndex = 28;
            // 
            // txtSubValueAcceptWord01
            // 
            this.txtSubValueAcceptWord01.EditValue = "";
            this.txtSubValueAcceptWord01.Location = new System.Drawing.Point(179, 213);
            this.txtSubValueAcceptWord01.Name = "txtSubValueAcceptWord01";
            this.txtSubValueAcceptWord01.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueAcceptWord01.TabIndex = 26;
            // 
            // lblSubValueAcceptWords
            // 
            this.lblSubValueAcceptWords.Location = new System.Drawing.Point(70, 216);
            this.lblSubValueAcceptWords.Name = "lblSubValueAcceptWords";
            this.lblSubValueAcceptWords.Size = new System.Drawing.Size(37, 13);
            this.lblSubValueAcceptWords.TabIndex = 24;
            this.lblSubValueAcceptWords.Text = "Accept:";
            // 
            // lblSubValueRejectWords
            // 
            this.lblSubValueRejectWords.Location = new System.Drawing.Point(464, 216);
            this.lblSubValueRejectWords.Name = "lblSubValueRejectWords";
            this.lblSubValueRejectWords.Size = new System.Drawing.Size(35, 13);
            this.lblSubValueRejectWords.TabIndex = 65;
            this.lblSubValueRejectWords.Text = "Reject:";
            // 
            // txtSubValueRejectWord01
            // 
            this.txtSubValueRejectWord01.EditValue = "";
            this.txtSubValueRejectWord01.Location = new System.Drawing.Point(533, 213);
            this.txtSubValueRejectWord01.Name = "txtSubValueRejectWord01";
            this.txtSubValueRejectWord01.Size = new System.Drawing.Size(120, 20);
            this.txtSubValueRejectWord01.TabIndex = 67;
            // 
            // lblCustomSelection
            // 
            this.lblCustomSelection.Enabled = false;
            this.lblCustomSelection.Location = new System.Drawing.Point(345, 78);
            this.lblCustomSelection.Name = "lblCustomSelection";
            this.lblCustomSelection.Size = new System.Drawing.Size(85, 13);
            this.lblCustomSelection.TabIndex = 7;
            this.lblCustomSelection.Text = "Custom selection:";
            // 
            // txtCustomSelection
            // 
            this.txtCustomSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomSelection.EditValue = "";
            this.txtCustomSelection.Enabled = false;
            this.txtCustomSelection.Location = new System.Drawing.Point(482, 75);
            this.txtCustomSelection.Name = "txtCustomSelection";
            this.txtCustomSelection.Size = new System.Drawing.Size(170, 20);
            this.txtCustomSelection.TabIndex = 9;
            // 
            // lblLines
            // 
            this.lblLines.Location = new System.Drawing.Point(345, 55);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(33, 13);
            this.lblLines.TabIndex = 4;
            this.lblLines.Text = "Select:";
            // 
            // lstLines
            // 
            this.lstLines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLines.Location = new System.Drawing.Point(482, 52);
            this.lstLines.Name = "lstLines";
            this.lstLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLines.Properties.DropDownRows = 15;
            this.lstLines.Properties.Items.AddRange(new object[] {
            "Match",
            "Line below match",
            "Match and line below",
            "Custom selection"});
            this.lstLines.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstLines.Size = new System.Drawing.Size(170, 20);
            this.lstLines.TabIndex = 6;
            this.lstLines.SelectedIndexChanged += new System.EventHandler(this.lstLines_SelectedIndexChanged);
            // 
            // lblMasks
            // 
            this.lblMasks.Location = new System.Drawing.Point(12, 124);
            this.lblMasks.Name = "lblMasks";
            this.lblMasks.Size = new System.Drawing.Size(33, 13);
            this.lblMasks.TabIndex = 10;
            this.lblMasks.Text = "Masks:";
            // 
            // lblSubValueAcceptFilter
            // 
            this.lblSubValueAcceptFilter.Location = new System.Drawing.Point(70, 124);
            this.lblSubValueAcceptFilter.Name = "lblSubValueAcceptFilter";
            this.lblSubValueAcceptFilter.Size = new System.Drawing.Size(37, 13);
            this.lblSubValueAcceptFilter.TabIndex = 11;
            this.lblSubValueAcceptFilter.Text = "Accept:";
            // 
            // lblSubValueRejectLength
            // 
            this.lblSubValueRejectLength.Location = new System.Drawing.Point(70, 193);
            this.lblSubValueRejectLength.Name = "lblSubValueRejectLength";
            this.lblSubValueRejectLength.Size = new System.Drawing.Size(77, 13);
            this.lblSubValueRejectLength.TabIndex = 20;
            this.lblSubValueRejectLength.Text = "Minimum length:";
            // 
            // lblSubValueRejectFilter
            // 
            this.lblSubValueRejectFilter.Location = new System.Drawing.Point(70, 170);
            this.lblSubValueRejectFilter.Name = "lblSubValueRejectFilter";
            this.lblSubValueRejectFilter.Size = new System.Drawing.Size(35, 13);
            this.lblSubValueRejectFilter.TabIndex = 17;
            this.lblSubValueRejectFilter.Text = "Reject:";
            // 
            // lblSubValueAcceptLength
            // 
            this.lblSubValueAcceptLength.Location = new System.Drawing.Point(70, 147);
            this.lblSubValueAcceptLength.Name = "lblSubValueAcceptLength";
            this.lblSubValueAcceptLength.Size = new System.Drawing.Size(77, 13);
            this.lblSubValueAcceptLength.TabIndex = 14;
            this.lblSubValueAcceptLength.Text = "Minimum length:";
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Location = new System.Drawing.Point(177, 30);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Properties.Caption = "Match case";
            this.chkCaseSensitive.Size = new System.Drawing.Size(128, 19);
            this.chkCaseSensitive.TabIndex = 1;
            // 
            // btnRejectCustomCharacters
            // 
            this.btnRejectCustomCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRejectCustomCharacters.Location = new System.Drawing.Point(579, 189);
            this.btnRejectCustomCharacters.Name = "btnRejectCustomCharacters";
            this.btnRejectCustomCharacters.Size = new System.Drawing.Size(75, 23);
            this.btnRejectCustomCharacters.TabIndex = 22;
            this.btnRejectCustomCharacters.Text = "Custom...";
            this.btnRejectCustomCharacters.Click += new System.EventHandler(this.btnRejectCustomCharacters_Click);
            // 
            // btnAcceptCustomCharacters
            // 
            this.btnAcceptCustomCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcceptCustomCharacters.Location = new System.Drawing.Point(579, 143);
            this.btnAcceptCustomCharacters.Name = "btnAcceptCustomCharacters";
            this.btnAcceptCustomCharacters.Size = new System.Drawing.Size(75, 23);
            this.btnAcceptCustomCharacters.TabIndex = 16;
            this.btnAcceptCustomCharacters.Text = "Custom...";
            this.btnAcceptCustomCharacters.Click += new System.EventHandler(this.btnAcceptCustomCharacters_Click);
            // 
            // chkWholeWord
            // 
            this.chkWholeWord.Location = new System.Drawing.Point(177, 7);
            this.chkWholeWord.Name = "chkWholeWord";
            this.chkWholeWord.Properties.Caption = "Match whole word";
            this.chkWholeWord.Size = new System.Drawing.Size(128, 19);
            this.chkWholeWord.TabIndex = 0;
            // 
            // toolTipControllerForPopupMenu
            // 
            this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            // 
            // popupMenuAcceptFilter
            // 
            this.popupMenuAcceptFilter.Manager = this.barManagerForPopupMenu;
            this.popupMenuAcceptFilter.Name = "popupMenuAcceptFilter";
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
            // popupMenuRejectFilter
            // 
            this.popupMenuRejectFilter.Manager = this.barManagerForPopupMenu;
            this.popupMenuRejectFilter.Name = "popupMenuRejectFilter";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(579, 451);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 88;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(498, 451);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 87;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSubValueRejectFilter
            // 
            this.btnSubValueRejectFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubValueRejectFilter.Location = new System.Drawing.Point(579, 166);
            this.btnSubValueRejectFilter.Name = "btnSubValueRejectFilter";
            this.btnSubValueRejectFilter.Size = new System.Drawing.Size(75, 23);
            this.btnSubValueRejectFilter.TabIndex = 19;
            this.btnSubValueRejectFilter.Text = "Setup...";
            this.btnSubValueRejectFilter.Click += new System.EventHandler(this.btnSubValueRejectFilter_Click);
            // 
            // btnSubValueAcceptFilter
            // 
            this.btnSubValueAcceptFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubValueAcceptFilter.Location = new System.Drawing.Point(579, 120);
            this.btnSubValueAcceptFilter.Name = "btnSubValueAcceptFilter";
            this.btnSubValueAcceptFilter.Size = new System.Drawing.Size(75, 23);
            this.btnSubValueAcceptFilter.TabIndex = 13;
            this.btnSubValueAcceptFilter.Text = "Setup...";
            this.btnSubValueAcceptFilter.Click += new System.EventHandler(this.btnSubValueAcceptFilter_Click);
            // 
            // txtSubValueRejectLength
            // 
            this.txtSubValueRejectLength.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtSubValueRejectLength.Enabled = false;
            this.txtSubValueRejectLength.Location = new System.Drawing.Point(179, 190);
            this.txtSubValueRejectLength.Name = "txtSubValueRejectLength";
            this.txtSubValueRejectLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtSubValueRejectLength.Properties.Mask.EditMask = "##0";
            this.txtSubValueRejectLength.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtSubValueRejectLength.Size = new System.Drawing.Size(55, 20);
            this.txtSubValueRejectLength.TabIndex = 21;
            // 
            // txtSubValueAcceptFilter
            // 
            this.txtSubValueAcceptFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubValueAcceptFilter.EditValue = "";
            this.txtSubValueAcceptFilter.Location = new System.Drawing.Point(179, 121);
            this.txtSubValueAcceptFilter.Name = "txtSubValueAcceptFilter";
            this.txtSubValueAcceptFilter.Size = new System.Drawing.Size(394, 20);
            this.txtSubValueAcceptFilter.TabIndex = 12;
            this.txtSubValueAcceptFilter.EditValueChanged += new System.EventHandler(this.txtSubValueAcceptFilter_EditValueChanged);
            // 
            // txtSubValueRejectFilter
            // 
            this.txtSubValueRejectFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubValueRejectFilter.EditValue = "";
            this.txtSubValueRejectFilter.Location = new System.Drawing.Point(179, 167);
            this.txtSubValueRejectFilter.Name = "txtSubValueRejectFilter";
            this.txtSubValueRejectFilter.Size = new System.Drawing.Size(394, 20);
            this.txtSubValueRejectFilter.TabIndex = 18;
            this.txtSubValueRejectFilter.EditValueChanged += new System.EventHandler(this.txtSubValueRejectFilter_EditValueChanged);
            // 
            // txtSubValueAcceptLength
            // 
            this.txtSubValueAcceptLength.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtSubValueAcceptLength.Enabled = false;
            this.txtSubValueAcceptLength.Location = new System.Drawing.Point(179, 144);
            this.txtSubValueAcceptLength.Name = "txtSubValueAcceptLength";
            this.txtSubValueAcceptLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtSubValueAcceptLength.Properties.Mask.EditMask = "##0";
            this.txtSubValueAcceptLength.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtSubValueAcceptLength.Size = new System.Drawing.Size(55, 20);
            this.txtSubValueAcceptLength.TabIndex = 15;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblValue);
            this.panelControl1.Controls.Add(this.radValue);
            this.panelControl1.Location = new System.Drawing.Point(5, 50);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(300, 71);
            this.panelControl1.TabIndex = 2;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(8, 5);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(30, 13);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "Value:";
            this.lblValue.Visible = false;
            // 
            // radValue
            // 
            this.radValue.Location = new System.Drawing.Point(169, -2);
            this.radValue.Name = "radValue";
            this.radValue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radValue.Properties.Appearance.Options.UseBackColor = true;
            this.radValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radValue.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Keep all matches"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Keep first match"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Keep last match")});
            this.radValue.Size = new System.Drawing.Size(117, 77);
            this.radValue.TabIndex = 1;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(417, 451);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 86;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // CRuleEditReplaceTextSelectLinesSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(664, 484);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tipCustomSelection);
            this.Controls.Add(this.tipLines);
            this.Controls.Add(this.lblAccept20);
            this.Controls.Add(this.lblAccept19);
            this.Controls.Add(this.lblAccept18);
            this.Controls.Add(this.lblAccept17);
            this.Controls.Add(this.lblAccept16);
            this.Controls.Add(this.lblAccept15);
            this.Controls.Add(this.lblAccept14);
            this.Controls.Add(this.lblAccept13);
            this.Controls.Add(this.lblAccept12);
            this.Controls.Add(this.lblAccept11);
            this.Controls.Add(this.lblReject09);
            this.Controls.Add(this.lblReject10);
            this.Controls.Add(this.lblReject08);
            this.Controls.Add(this.lblReject07);
            this.Controls.Add(this.lblReject06);
            this.Controls.Add(this.lblReject05);
            this.Controls.Add(this.lblReject04);
            this.Controls.Add(this.lblReject03);
            this.Controls.Add(this.lblReject02);
            this.Controls.Add(this.lblReject01);
            this.Controls.Add(this.lblAccept10);
            this.Controls.Add(this.lblAccept09);
            this.Controls.Add(this.lblAccept08);
            this.Controls.Add(this.lblAccept07);
            this.Controls.Add(this.lblAccept06);
            this.Controls.Add(this.lblAccept05);
            this.Controls.Add(this.lblAccept04);
            this.Controls.Add(this.lblAccept03);
            this.Controls.Add(this.lblAccept02);
            this.Controls.Add(this.lblAccept01);
            this.Controls.Add(this.txtSubValueAcceptWord20);
            this.Controls.Add(this.txtSubValueAcceptWord19);
            this.Controls.Add(this.txtSubValueAcceptWord18);
            this.Controls.Add(this.txtSubValueAcceptWord17);
            this.Controls.Add(this.txtSubValueAcceptWord16);
            this.Controls.Add(this.txtSubValueAcceptWord15);
            this.Controls.Add(this.txtSubValueAcceptWord14);
            this.Controls.Add(this.txtSubValueAcceptWord13);
            this.Controls.Add(this.txtSubValueAcceptWord12);
            this.Controls.Add(this.txtSubValueAcceptWord11);
            this.Controls.Add(this.txtSubValueRejectWord10);
            this.Controls.Add(this.txtSubValueRejectWord09);
            this.Controls.Add(this.txtSubValueAcceptWord10);
            this.Controls.Add(this.txtSubValueAcceptWord09);
            this.Controls.Add(this.lblWords);
            this.Controls.Add(this.txtSubValueRejectWord08);
            this.Controls.Add(this.txtSubValueRejectWord06);
            this.Controls.Add(this.txtSubValueRejectWord05);
            this.Controls.Add(this.txtSubValueRejectWord07);
            this.Controls.Add(this.txtSubValueRejectWord04);
            this.Controls.Add(this.txtSubValueAcceptWord08);
            this.Controls.Add(this.txtSubValueAcceptWord07);
            this.Controls.Add(this.txtSubValueAcceptWord06);
            this.Controls.Add(this.txtSubValueAcceptWord05);
            this.Controls.Add(this.txtSubValueAcceptWord04);
            this.Controls.Add(this.txtSubValueRejectWord03);
            this.Controls.Add(this.txtSubValueRejectWord02);
            this.Controls.Add(this.txtSubValueAcceptWord03);
            this.Controls.Add(this.txtSubValueAcceptWord02);
            this.Controls.Add(this.txtSubValueAcceptWord01);
            this.Controls.Add(this.lblSubValueAcceptWords);
            this.Controls.Add(this.lblSubValueRejectWords);
            this.Controls.Add(this.txtSubValueRejectWord01);
            this.Controls.Add(this.lblCustomSelection);
            this.Controls.Add(this.txtCustomSelection);
            this.Controls.Add(this.lblLines);
            this.Controls.Add(this.lstLines);
            this.Controls.Add(this.lblMasks);
            this.Controls.Add(this.lblSubValueAcceptFilter);
            this.Controls.Add(this.lblSubValueRejectLength);
            this.Controls.Add(this.lblSubValueRejectFilter);
            this.Controls.Add(this.lblSubValueAcceptLength);
            this.Controls.Add(this.chkCaseSensitive);
            this.Controls.Add(this.btnRejectCustomCharacters);
            this.Controls.Add(this.btnAcceptCustomCharacters);
            this.Controls.Add(this.chkWholeWord);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSubValueRejectFilter);
            this.Controls.Add(this.btnSubValueAcceptFilter);
            this.Controls.Add(this.txtSubValueRejectLength);
            this.Controls.Add(this.txtSubValueAcceptFilter);
            this.Controls.Add(this.txtSubValueRejectFilter);
            this.Controls.Add(this.txtSubValueAcceptLength);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CRuleEditReplaceTextSelectLinesSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Lines with Mask / Words - Setup";
            this.Load += new System.EventHandler(this.CRuleEditReplaceTextSelectLinesSetupDialog_Load);
            this.Resize += new System.EventHandler(this.CRuleEditReplaceTextSelectLinesSetupDialog_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.tipCustomSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord09.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord09.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord08.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord06.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord05.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord07.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord04.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord08.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord07.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord06.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord05.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord04.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptWord01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectWord01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAcceptFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRejectFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueRejectFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubValueAcceptLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		#region Windows Form Designer generated fields
		private CustomCharacterMask m_AcceptCustomCharacterMask;
		private CustomCharacterMask m_RejectCustomCharacterMask;
        private DevExpress.XtraEditors.PictureEdit tipCustomSelection;
        private DevExpress.Utils.ToolTipController toolTipControllerDescription;
        private DevExpress.XtraEditors.PictureEdit tipLines;
        private DevExpress.XtraEditors.LabelControl lblAccept20;
        private DevExpress.XtraEditors.LabelControl lblAccept19;
        private DevExpress.XtraEditors.LabelControl lblAccept18;
        private DevExpress.XtraEditors.LabelControl lblAccept17;
        private DevExpress.XtraEditors.LabelControl lblAccept16;
        private DevExpress.XtraEditors.LabelControl lblAccept15;
        private DevExpress.XtraEditors.LabelControl lblAccept14;
        private DevExpress.XtraEditors.LabelControl lblAccept13;
        private DevExpress.XtraEditors.LabelControl lblAccept12;
        private DevExpress.XtraEditors.LabelControl lblAccept11;
        private DevExpress.XtraEditors.LabelControl lblReject09;
        private DevExpress.XtraEditors.LabelControl lblReject10;
        private DevExpress.XtraEditors.LabelControl lblReject08;
        private DevExpress.XtraEditors.LabelControl lblReject07;
        private DevExpress.XtraEditors.LabelControl lblReject06;
        private DevExpress.XtraEditors.LabelControl lblReject05;
        private DevExpress.XtraEditors.LabelControl lblReject04;
        private DevExpress.XtraEditors.LabelControl lblReject03;
        private DevExpress.XtraEditors.LabelControl lblReject02;
        private DevExpress.XtraEditors.LabelControl lblReject01;
        private DevExpress.XtraEditors.LabelControl lblAccept10;
        private DevExpress.XtraEditors.LabelControl lblAccept09;
        private DevExpress.XtraEditors.LabelControl lblAccept08;
        private DevExpress.XtraEditors.LabelControl lblAccept07;
        private DevExpress.XtraEditors.LabelControl lblAccept06;
        private DevExpress.XtraEditors.LabelControl lblAccept05;
        private DevExpress.XtraEditors.LabelControl lblAccept04;
        private DevExpress.XtraEditors.LabelControl lblAccept03;
        private DevExpress.XtraEditors.LabelControl lblAccept02;
        private DevExpress.XtraEditors.LabelControl lblAccept01;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord20;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord19;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord18;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord17;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord16;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord15;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord14;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord13;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord12;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord11;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord10;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord09;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord10;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord09;
        private DevExpress.XtraEditors.LabelControl lblWords;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord08;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord06;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord05;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord07;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord04;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord08;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord07;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord06;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord05;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord04;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord03;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord02;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord03;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord02;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptWord01;
        private DevExpress.XtraEditors.LabelControl lblSubValueAcceptWords;
        private DevExpress.XtraEditors.LabelControl lblSubValueRejectWords;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectWord01;
        private DevExpress.XtraEditors.LabelControl lblCustomSelection;
        private DevExpress.XtraEditors.TextEdit txtCustomSelection;
        private DevExpress.XtraEditors.LabelControl lblLines;
        private DevExpress.XtraEditors.ComboBoxEdit lstLines;
        private DevExpress.XtraEditors.LabelControl lblMasks;
        private DevExpress.XtraEditors.LabelControl lblSubValueAcceptFilter;
        private DevExpress.XtraEditors.LabelControl lblSubValueRejectLength;
        private DevExpress.XtraEditors.LabelControl lblSubValueRejectFilter;
        private DevExpress.XtraEditors.LabelControl lblSubValueAcceptLength;
        private DevExpress.XtraEditors.CheckEdit chkCaseSensitive;
        private DevExpress.XtraEditors.SimpleButton btnRejectCustomCharacters;
        private DevExpress.XtraEditors.SimpleButton btnAcceptCustomCharacters;
        private DevExpress.XtraEditors.CheckEdit chkWholeWord;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private DevExpress.XtraBars.PopupMenu popupMenuAcceptFilter;
        private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.PopupMenu popupMenuRejectFilter;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnSubValueRejectFilter;
        private DevExpress.XtraEditors.SimpleButton btnSubValueAcceptFilter;
        private DevExpress.XtraEditors.SpinEdit txtSubValueRejectLength;
        private DevExpress.XtraEditors.TextEdit txtSubValueAcceptFilter;
        private DevExpress.XtraEditors.TextEdit txtSubValueRejectFilter;
        private DevExpress.XtraEditors.SpinEdit txtSubValueAcceptLength;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblValue;
        private DevExpress.XtraEditors.RadioGroup radValue;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
		#endregion
	}
}
