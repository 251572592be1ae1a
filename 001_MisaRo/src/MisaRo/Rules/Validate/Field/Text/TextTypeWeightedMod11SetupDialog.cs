/*
 * Edits a minimum and maximum length with two spin editors limited to 2 through 13.
 * TextTypeWeightedMod11.Setup writes its current lengths into MinimumLength and MaximumLength
 * before ShowDialog, then reads them back only when the result is OK. The OK handler refuses a
 * maximum below the minimum, so accepted values always satisfy minimum ≤ maximum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Validate.Field.Text
{
	/// <summary>
	/// Weighted Mod 11 settings dialog.
	/// </summary>
	public class TextTypeWeightedMod11SetupDialog : XtraForm
	{
		private System.ComponentModel.IContainer components=null;

		private SpinEdit txtMaxLength;
		private SpinEdit txtMinLength;

		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		private LabelControl lblMaxLength;
		private LabelControl lblMinLength;

		/// <summary>
		/// Minimum length.
		/// </summary>
		internal int MinimumLength
		{
			// The spin editor holds a decimal; the "##0" mask keeps entries whole, so the
			// conversion yields the typed integer.
			get {return Convert.ToInt32(this.txtMinLength.Value);}
			set {this.txtMinLength.Value=value;}
		}

		/// <summary>
		/// Maximum length.
		/// </summary>
		internal int MaximumLength
		{
			get {return Convert.ToInt32(this.txtMaxLength.Value);}
			set {this.txtMaxLength.Value=value;}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public TextTypeWeightedMod11SetupDialog()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender,EventArgs e)
		{
			try
			{
				// For example, minimum 9 and maximum 7 is rejected, while 11 and 11 is accepted.
				// Throwing sends the message to the catch, which shows it titled with the form
				// caption. DialogResult stays unset, so the dialog remains open for correction.
				if (this.MaximumLength<this.MinimumLength) throw new Exception("The minimum length must be less than or equal to the maximum length.");
				this.DialogResult=DialogResult.OK;
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message,this.Text);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, not from a finalizer.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.txtMaxLength = new DevExpress.XtraEditors.SpinEdit();
			this.txtMinLength = new DevExpress.XtraEditors.SpinEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.lblMaxLength = new DevExpress.XtraEditors.LabelControl();
			this.lblMinLength = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// txtMaxLength
			// 
			this.txtMaxLength.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.txtMaxLength.Location = new System.Drawing.Point(127, 35);
			this.txtMaxLength.Name = "txtMaxLength";
			this.txtMaxLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtMaxLength.Properties.Mask.EditMask = "##0";
			this.txtMaxLength.Properties.MaxValue = new decimal(new int[] {
            13,
            0,
            0,
            0});
			this.txtMaxLength.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.txtMaxLength.Size = new System.Drawing.Size(55, 20);
			this.txtMaxLength.TabIndex = 3;
			// 
			// txtMinLength
			// 
			this.txtMinLength.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.txtMinLength.Location = new System.Drawing.Point(127, 12);
			this.txtMinLength.Name = "txtMinLength";
			this.txtMinLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtMinLength.Properties.Mask.EditMask = "##0";
			this.txtMinLength.Properties.MaxValue = new decimal(new int[] {
            13,
            0,
            0,
            0});
			this.txtMinLength.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.txtMinLength.Size = new System.Drawing.Size(55, 20);
			this.txtMinLength.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(26, 65);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(107, 65);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// lblMaxLength
			// 
			this.lblMaxLength.Location = new System.Drawing.Point(12, 38);
			this.lblMaxLength.Name = "lblMaxLength";
			this.lblMaxLength.Size = new System.Drawing.Size(81, 13);
			this.lblMaxLength.TabIndex = 2;
			this.lblMaxLength.Text = "Maximum length:";
			// 
			// lblMinLength
			// 
			this.lblMinLength.Location = new System.Drawing.Point(12, 15);
			this.lblMinLength.Name = "lblMinLength";
			this.lblMinLength.Size = new System.Drawing.Size(77, 13);
			this.lblMinLength.TabIndex = 0;
			this.lblMinLength.Text = "Minimum length:";
			// 
			// TextTypeWeightedMod11SetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(194, 100);
			this.Controls.Add(this.txtMaxLength);
			this.Controls.Add(this.txtMinLength);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblMaxLength);
			this.Controls.Add(this.lblMinLength);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextTypeWeightedMod11SetupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Weighted Mod 11 - Setup";
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
