/*
 * Modal setup form for the Spanish VAT number check, offering the accepted format as a
 * three-option radio group; OK and Cancel close it with the matching dialog result.
 */
using System;

namespace MisaRo.Rules.Validate.Field.Text {
	public class TextTypeVatEsSetupDialog : DevExpress.XtraEditors.XtraForm {
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.RadioGroup radFormat;
		private DevExpress.XtraEditors.LabelControl lblFormat;

		/// <summary>
		/// Index of the chosen option: 0 for 9 digits, 1 for ES plus 9 digits, 2 for both.
		/// </summary>
		internal int Format {
			get { return radFormat.SelectedIndex; }
			set { radFormat.SelectedIndex = value; }
		}

		public TextTypeVatEsSetupDialog() {
			InitializeComponent();
		}

		#region Event Handlers  --------------------------------------------
		private void btnOK_Click(object sender, EventArgs e) {
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		#endregion

		#region Dispose Code -----------------------------------------------
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code -----------------------
		private void InitializeComponent() {
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.radFormat = new DevExpress.XtraEditors.RadioGroup();
			this.lblFormat = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.radFormat.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(50, 92);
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
			this.btnCancel.Location = new System.Drawing.Point(131, 92);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// radFormat
			// 
			this.radFormat.Location = new System.Drawing.Point(69, 8);
			this.radFormat.Name = "radFormat";
			this.radFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radFormat.Properties.Appearance.Options.UseBackColor = true;
			this.radFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "9 digits"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "\"ES\" + 9 digits"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Both")});
			this.radFormat.Size = new System.Drawing.Size(143, 78);
			this.radFormat.TabIndex = 1;
			// 
			// lblFormat
			// 
			this.lblFormat.Location = new System.Drawing.Point(12, 15);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(38, 13);
			this.lblFormat.TabIndex = 0;
			this.lblFormat.Text = "Format:";
			// 
			// TextTypeVatEsSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 127);
			this.Controls.Add(this.lblFormat);
			this.Controls.Add(this.radFormat);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextTypeVatEsSetupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Spanish VAT Number - Setup";
			((System.ComponentModel.ISupportInitialize)(this.radFormat.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
