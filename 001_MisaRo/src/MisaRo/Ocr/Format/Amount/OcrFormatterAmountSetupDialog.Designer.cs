namespace MisaRo.Ocr.Format.Amount
{
    partial class OcrFormatterAmountSetupDialog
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

		internal string DecimalSeparator
		{
			get
			{
				return txtDecimalSeparator.Text.Trim();
			}
			set
			{
				txtDecimalSeparator.Text = value;
			}
		}

		internal string Example
		{
			get
			{
				return txtSampleSource.Text;
			}
			set
			{
				txtSampleSource.Text = value;
			}
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			this.tipSampleSource = new DevExpress.XtraEditors.PictureEdit();
			this.txtSampleSource = new DevExpress.XtraEditors.TextEdit();
			this.lblSampleSource = new DevExpress.XtraEditors.LabelControl();
			this.txtSampleOutputFormat = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lblDecimalSeparator = new DevExpress.XtraEditors.LabelControl();
			this.txtDecimalSeparator = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.tipSampleSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSampleSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tipSampleSource
			// 
			this.tipSampleSource.EditValue = global::MisaRo.Properties.Resources.Info;
			this.tipSampleSource.Location = new System.Drawing.Point(70, 48);
			this.tipSampleSource.Name = "tipSampleSource";
			this.tipSampleSource.Properties.AllowFocused = false;
			this.tipSampleSource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipSampleSource.Properties.Appearance.Options.UseBackColor = true;
			this.tipSampleSource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipSampleSource.Size = new System.Drawing.Size(24, 24);
			toolTipItem1.Text = "Enter an amount to see how the format applies.";
			superToolTip1.Items.Add(toolTipItem1);
			this.tipSampleSource.SuperTip = superToolTip1;
			this.tipSampleSource.TabIndex = 3;
			// 
			// txtSampleSource
			// 
			this.txtSampleSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSampleSource.Location = new System.Drawing.Point(122, 51);
			this.txtSampleSource.Name = "txtSampleSource";
			this.txtSampleSource.Size = new System.Drawing.Size(188, 20);
			this.txtSampleSource.TabIndex = 4;
			this.txtSampleSource.EditValueChanged += new System.EventHandler(this.txtSampleSource_EditValueChanged);
			// 
			// lblSampleSource
			// 
			this.lblSampleSource.Location = new System.Drawing.Point(13, 54);
			this.lblSampleSource.Name = "lblSampleSource";
			this.lblSampleSource.Size = new System.Drawing.Size(44, 13);
			this.lblSampleSource.TabIndex = 2;
			this.lblSampleSource.Text = "Example:";
			// 
			// txtSampleOutputFormat
			// 
			this.txtSampleOutputFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSampleOutputFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.txtSampleOutputFormat.Location = new System.Drawing.Point(125, 74);
			this.txtSampleOutputFormat.Name = "txtSampleOutputFormat";
			this.txtSampleOutputFormat.Size = new System.Drawing.Size(185, 18);
			this.txtSampleOutputFormat.TabIndex = 5;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(397, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(316, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblDecimalSeparator
			// 
			this.lblDecimalSeparator.Location = new System.Drawing.Point(13, 15);
			this.lblDecimalSeparator.Name = "lblDecimalSeparator";
			this.lblDecimalSeparator.Size = new System.Drawing.Size(76, 13);
			this.lblDecimalSeparator.TabIndex = 0;
			this.lblDecimalSeparator.Text = "Decimal symbol:";
			// 
			// txtDecimalSeparator
			// 
			this.txtDecimalSeparator.EditValue = "";
			this.txtDecimalSeparator.Location = new System.Drawing.Point(122, 12);
			this.txtDecimalSeparator.Name = "txtDecimalSeparator";
			this.txtDecimalSeparator.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.txtDecimalSeparator.Size = new System.Drawing.Size(46, 20);
			this.txtDecimalSeparator.TabIndex = 1;
			this.txtDecimalSeparator.EditValueChanged += new System.EventHandler(this.txtDecimalSeparator_EditValueChanged);
			// 
			// OcrFormatterAmountSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 107);
			this.Controls.Add(this.txtDecimalSeparator);
			this.Controls.Add(this.tipSampleSource);
			this.Controls.Add(this.txtSampleSource);
			this.Controls.Add(this.lblSampleSource);
			this.Controls.Add(this.txtSampleOutputFormat);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblDecimalSeparator);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OcrFormatterAmountSetupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Format Amount - Setup";
			this.Load += new System.EventHandler(this.OcrFormatterAmountSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.tipSampleSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSampleSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private DevExpress.XtraEditors.PictureEdit tipSampleSource;
		private DevExpress.XtraEditors.TextEdit txtSampleSource;
		private DevExpress.XtraEditors.LabelControl lblSampleSource;
		private DevExpress.XtraEditors.LabelControl txtSampleOutputFormat;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.LabelControl lblDecimalSeparator;
		private DevExpress.XtraEditors.TextEdit txtDecimalSeparator;
    }
}
