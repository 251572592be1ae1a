/*
 * Modal setup form for the Luhn check, with a preset list and two length boxes bounded 7 to 40 by
 * the designer settings. Picking a preset fills in its lengths and locks the boxes unless Custom
 * is chosen, and OK closes the form only when the maximum is not below the minimum.
 */
using System;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Validate.Field.Text {
	public class TextTypeLuhnSetupDialog : XtraForm {
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl lblMaxLength;
		private DevExpress.XtraEditors.LabelControl lblMinLength;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.ComboBoxEdit lstCodes;
		private DevExpress.XtraEditors.LabelControl lblCode;
		private DevExpress.XtraEditors.SpinEdit txtMinLength;
		private DevExpress.XtraEditors.SpinEdit txtMaxLength;

		/// <summary>
		/// The setter first selects Custom, then the entry whose text matches exactly, so an
		/// unknown name leaves Custom selected.
		/// </summary>
		internal string CodeType {
			get { return lstCodes.Text; }
			set {
				lstCodes.SelectedIndex = 0;
				for (int x = 0; x < lstCodes.Properties.Items.Count; x += 1) {
					if (value == (string) lstCodes.Properties.Items[x]) {
						lstCodes.SelectedIndex = x;
						break;
					}
				}
			}
		}

		internal int MinimumLength {
			get { return Convert.ToInt32(txtMinLength.Value); }
			set { txtMinLength.Value = value; }
		}

		internal int MaximumLength {
			get { return Convert.ToInt32(txtMaxLength.Value); }
			set { txtMaxLength.Value = value; }
		}

		/// <summary>
		/// Each entry is name, minimum length, maximum length; its order must match the combo items
		/// added in the constructor, since SelectedIndex indexes this array.
		/// </summary>
		private string[] Codes = {
			"Custom,15,16",
			"American Express,15,15",
			"Canadian GST,9,9",
			"Canadian SIN,9,9",
			"IMEI,15,15",
			"Maestro,16,16",
			"MasterCard,16,16",
			"VISA,16,16"
		};

		public TextTypeLuhnSetupDialog() {
			InitializeComponent();

			foreach (string code in Codes) {
				lstCodes.Properties.Items.Add(code.Split(',')[0]);
			}
		}

		#region Event Handlers  --------------------------------------------
		private void lstCodes_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				int index = lstCodes.SelectedIndex;
				if (0 <= index) {
					// Only index 0, Custom, leaves the length boxes editable.
					txtMaxLength.Enabled = txtMinLength.Enabled = 0 == index;
					// Any selection, Custom included, resets both boxes to its listed lengths,
					// e.g. VISA gives 16 and 16.
					txtMinLength.Value = Convert.ToInt32(Codes[index].Split(',')[1]);
					txtMaxLength.Value = Convert.ToInt32(Codes[index].Split(',')[2]);
				}
			} catch (Exception) {
				// no op
			}
		}

		private void btnOK_Click(object sender, EventArgs e) {
			try {
				// On failure the message is shown and DialogResult stays unset, so the form
				// remains open.
				if (MaximumLength < MinimumLength) {
					throw new Exception("The minimum length must be less than or equal to the maximum length.");
				}
				DialogResult = System.Windows.Forms.DialogResult.OK;
			} catch (Exception ex) {
				XtraMessageBox.Show(ex.Message, Text);
			}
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
			this.lblMaxLength = new DevExpress.XtraEditors.LabelControl();
			this.lblMinLength = new DevExpress.XtraEditors.LabelControl();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.lstCodes = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblCode = new DevExpress.XtraEditors.LabelControl();
			this.txtMinLength = new DevExpress.XtraEditors.SpinEdit();
			this.txtMaxLength = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.lstCodes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMaxLength
			// 
			this.lblMaxLength.Location = new System.Drawing.Point(12, 61);
			this.lblMaxLength.Name = "lblMaxLength";
			this.lblMaxLength.Size = new System.Drawing.Size(81, 13);
			this.lblMaxLength.TabIndex = 4;
			this.lblMaxLength.Text = "Maximum length:";
			// 
			// lblMinLength
			// 
			this.lblMinLength.Location = new System.Drawing.Point(12, 38);
			this.lblMinLength.Name = "lblMinLength";
			this.lblMinLength.Size = new System.Drawing.Size(77, 13);
			this.lblMinLength.TabIndex = 2;
			this.lblMinLength.Text = "Minimum length:";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(26, 88);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(107, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// lstCodes
			// 
			this.lstCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstCodes.Location = new System.Drawing.Point(59, 12);
			this.lstCodes.Name = "lstCodes";
			this.lstCodes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstCodes.Properties.DropDownRows = 15;
			this.lstCodes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstCodes.Size = new System.Drawing.Size(123, 20);
			this.lstCodes.TabIndex = 1;
			this.lstCodes.SelectedIndexChanged += new System.EventHandler(this.lstCodes_SelectedIndexChanged);
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(12, 15);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(28, 13);
			this.lblCode.TabIndex = 0;
			this.lblCode.Text = "Type:";
			// 
			// txtMinLength
			// 
			this.txtMinLength.EditValue = new decimal(new int[] { 7, 0, 0, 0 });
			this.txtMinLength.Location = new System.Drawing.Point(127, 35);
			this.txtMinLength.Name = "txtMinLength";
			this.txtMinLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtMinLength.Properties.Mask.EditMask = "##0";
			this.txtMinLength.Properties.MaxValue = new decimal(new int[] { 40, 0, 0, 0 });
			this.txtMinLength.Properties.MinValue = new decimal(new int[] { 7, 0, 0, 0 });
			this.txtMinLength.Size = new System.Drawing.Size(55, 20);
			this.txtMinLength.TabIndex = 3;
			// 
			// txtMaxLength
			// 
			this.txtMaxLength.EditValue = new decimal(new int[] { 7, 0, 0, 0 });
			this.txtMaxLength.Location = new System.Drawing.Point(127, 58);
			this.txtMaxLength.Name = "txtMaxLength";
			this.txtMaxLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtMaxLength.Properties.Mask.EditMask = "##0";
			this.txtMaxLength.Properties.MaxValue = new decimal(new int[] { 40, 0, 0, 0 });
			this.txtMaxLength.Properties.MinValue = new decimal(new int[] { 7, 0, 0, 0 });
			this.txtMaxLength.Size = new System.Drawing.Size(55, 20);
			this.txtMaxLength.TabIndex = 5;
			// 
			// TextTypeLuhnSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(194, 123);
			this.Controls.Add(this.txtMaxLength);
			this.Controls.Add(this.txtMinLength);
			this.Controls.Add(this.lstCodes);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblMaxLength);
			this.Controls.Add(this.lblMinLength);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextTypeLuhnSetupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Luhn Check - Setup";
			((System.ComponentModel.ISupportInitialize)(this.lstCodes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
