namespace CB_Progress
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl txtCaptionGradient;
		private DevExpress.XtraEditors.PanelControl panelCaption;
		private DevExpress.XtraEditors.PanelControl panelCaptionGradient;
		private DevExpress.XtraEditors.LabelControl btnCloseGradient;
		private DevExpress.XtraEditors.LabelControl txtCaption;
		private DevExpress.XtraEditors.LabelControl btnClose;
		private DevExpress.XtraEditors.LabelControl txtTree;
		private DevExpress.XtraEditors.LabelControl txtBalloon;
		private DevExpress.XtraEditors.LabelControl txtTime;
		private DevExpress.XtraEditors.LabelControl lblBorder;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
            this.txtCaptionGradient = new DevExpress.XtraEditors.LabelControl();
            this.panelCaption = new DevExpress.XtraEditors.PanelControl();
            this.panelCaptionGradient = new DevExpress.XtraEditors.PanelControl();
            this.btnCloseGradient = new DevExpress.XtraEditors.LabelControl();
            this.txtCaption = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.LabelControl();
            this.txtTree = new DevExpress.XtraEditors.LabelControl();
            this.txtBalloon = new DevExpress.XtraEditors.LabelControl();
            this.txtTime = new DevExpress.XtraEditors.LabelControl();
            this.lblBorder = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelCaption)).BeginInit();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelCaptionGradient)).BeginInit();
            this.panelCaptionGradient.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCaptionGradient
            // 
            this.txtCaptionGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCaptionGradient.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtCaptionGradient.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.txtCaptionGradient.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(229)))), ((int)(((byte)(179)))));
            this.txtCaptionGradient.Appearance.Options.UseBackColor = true;
            this.txtCaptionGradient.Appearance.Options.UseFont = true;
            this.txtCaptionGradient.Appearance.Options.UseForeColor = true;
            this.txtCaptionGradient.Appearance.Options.UseTextOptions = true;
            this.txtCaptionGradient.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtCaptionGradient.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtCaptionGradient.Location = new System.Drawing.Point(7, 2);
            this.txtCaptionGradient.Name = "txtCaptionGradient";
            this.txtCaptionGradient.Size = new System.Drawing.Size(446, 17);
            this.txtCaptionGradient.TabIndex = 0;
            this.txtCaptionGradient.Text = "Job - Batch";
            // 
            // panelCaption
            // 
            this.panelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCaption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(61)))), ((int)(((byte)(11)))));
            this.panelCaption.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(61)))), ((int)(((byte)(11)))));
            this.panelCaption.Appearance.Options.UseBackColor = true;
            this.panelCaption.Appearance.Options.UseBorderColor = true;
            this.panelCaption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelCaption.Controls.Add(this.panelCaptionGradient);
            this.panelCaption.Controls.Add(this.txtCaption);
            this.panelCaption.Controls.Add(this.btnClose);
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelCaption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(473, 19);
            this.panelCaption.TabIndex = 6;
            // 
            // panelCaptionGradient
            // 
            this.panelCaptionGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCaptionGradient.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(79)))), ((int)(((byte)(13)))));
            this.panelCaptionGradient.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(59)))), ((int)(((byte)(11)))));
            this.panelCaptionGradient.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(61)))), ((int)(((byte)(11)))));
            this.panelCaptionGradient.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelCaptionGradient.Appearance.Options.UseBackColor = true;
            this.panelCaptionGradient.Appearance.Options.UseBorderColor = true;
            this.panelCaptionGradient.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelCaptionGradient.Controls.Add(this.txtCaptionGradient);
            this.panelCaptionGradient.Controls.Add(this.btnCloseGradient);
            this.panelCaptionGradient.Location = new System.Drawing.Point(0, 0);
            this.panelCaptionGradient.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelCaptionGradient.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelCaptionGradient.Name = "panelCaptionGradient";
            this.panelCaptionGradient.Size = new System.Drawing.Size(473, 12);
            this.panelCaptionGradient.TabIndex = 2;
            // 
            // btnCloseGradient
            // 
            this.btnCloseGradient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseGradient.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseGradient.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnCloseGradient.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(229)))), ((int)(((byte)(179)))));
            this.btnCloseGradient.Appearance.Options.UseBackColor = true;
            this.btnCloseGradient.Appearance.Options.UseFont = true;
            this.btnCloseGradient.Appearance.Options.UseForeColor = true;
            this.btnCloseGradient.Appearance.Options.UseTextOptions = true;
            this.btnCloseGradient.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCloseGradient.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.btnCloseGradient.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnCloseGradient.Location = new System.Drawing.Point(453, 2);
            this.btnCloseGradient.Name = "btnCloseGradient";
            this.btnCloseGradient.Size = new System.Drawing.Size(16, 17);
            this.btnCloseGradient.TabIndex = 1;
            this.btnCloseGradient.Text = "X";
            this.btnCloseGradient.Click += new System.EventHandler(this.btnCloseGradient_Click);
            // 
            // txtCaption
            // 
            this.txtCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCaption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtCaption.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.txtCaption.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(229)))), ((int)(((byte)(179)))));
            this.txtCaption.Appearance.Options.UseBackColor = true;
            this.txtCaption.Appearance.Options.UseFont = true;
            this.txtCaption.Appearance.Options.UseForeColor = true;
            this.txtCaption.Appearance.Options.UseTextOptions = true;
            this.txtCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtCaption.Location = new System.Drawing.Point(7, 2);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(446, 17);
            this.txtCaption.TabIndex = 0;
            this.txtCaption.Text = "Job - Batch";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(229)))), ((int)(((byte)(179)))));
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnClose.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.btnClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnClose.Location = new System.Drawing.Point(453, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(16, 17);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtTree
            // 
            this.txtTree.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(240)))), ((int)(((byte)(211)))));
            this.txtTree.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.txtTree.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(57)))), ((int)(((byte)(10)))));
            this.txtTree.Appearance.Options.UseBackColor = true;
            this.txtTree.Appearance.Options.UseFont = true;
            this.txtTree.Appearance.Options.UseForeColor = true;
            this.txtTree.Appearance.Options.UseTextOptions = true;
            this.txtTree.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtTree.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtTree.Location = new System.Drawing.Point(6, 21);
            this.txtTree.Name = "txtTree";
            this.txtTree.Size = new System.Drawing.Size(70, 238);
            this.txtTree.TabIndex = 7;
            // 
            // txtBalloon
            // 
            this.txtBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(240)))), ((int)(((byte)(211)))));
            this.txtBalloon.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.txtBalloon.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(57)))), ((int)(((byte)(10)))));
            this.txtBalloon.Appearance.Options.UseBackColor = true;
            this.txtBalloon.Appearance.Options.UseFont = true;
            this.txtBalloon.Appearance.Options.UseForeColor = true;
            this.txtBalloon.Appearance.Options.UseTextOptions = true;
            this.txtBalloon.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtBalloon.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtBalloon.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtBalloon.Location = new System.Drawing.Point(80, 21);
            this.txtBalloon.Name = "txtBalloon";
            this.txtBalloon.Size = new System.Drawing.Size(194, 238);
            this.txtBalloon.TabIndex = 8;
            // 
            // txtTime
            // 
            this.txtTime.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(240)))), ((int)(((byte)(211)))));
            this.txtTime.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.txtTime.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(57)))), ((int)(((byte)(10)))));
            this.txtTime.Appearance.Options.UseBackColor = true;
            this.txtTime.Appearance.Options.UseFont = true;
            this.txtTime.Appearance.Options.UseForeColor = true;
            this.txtTime.Appearance.Options.UseTextOptions = true;
            this.txtTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTime.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtTime.Location = new System.Drawing.Point(278, 21);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(189, 238);
            this.txtTime.TabIndex = 9;
            // 
            // lblBorder
            // 
            this.lblBorder.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(240)))), ((int)(((byte)(211)))));
            this.lblBorder.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(57)))), ((int)(((byte)(10)))));
            this.lblBorder.Appearance.Options.UseBackColor = true;
            this.lblBorder.Appearance.Options.UseBorderColor = true;
            this.lblBorder.Appearance.Options.UseTextOptions = true;
            this.lblBorder.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblBorder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBorder.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorder.Location = new System.Drawing.Point(0, 0);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(473, 262);
            this.lblBorder.TabIndex = 5;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 262);
            this.Controls.Add(this.panelCaption);
            this.Controls.Add(this.txtTree);
            this.Controls.Add(this.txtBalloon);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblBorder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "CB_Progress";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.panelCaption)).EndInit();
            this.panelCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelCaptionGradient)).EndInit();
            this.panelCaptionGradient.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
