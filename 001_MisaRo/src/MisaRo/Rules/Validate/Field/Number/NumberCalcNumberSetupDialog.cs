/*
 * Setup form for a calculated number: a first index field, an operator from +, -, *, /, a second
 * operand and a round-down flag. The second operand can be another index field or a typed number.
 * The constructor fills both field combos with the supplied names. The properties read and write
 * the controls directly, so a caller sets them before ShowDialog and reads them back after OK. The
 * OK handler keeps the form open until Field 1 and the operator are chosen and Field 2 is either a
 * listed field or a number it can parse and rewrite.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using MisaRo.Properties;

#pragma warning disable 1591    // Ignore "Missing XML Comment" warning

namespace MisaRo.Rules.Validate.Field.Number
{
	public class NumberCalcNumberSetupDialog : XtraForm
	{
		#region properties
		internal string CalculatedField1
		{
			get { return lstField1.Text; }
			set { lstField1.Text = value; }
		}

		internal int CalculatedOperation
		{
			// Index into the fixed operator list +, -, *, /, so 0 means addition; -1 means nothing
			// is chosen, which the OK handler rejects.
			get { return lstOperation.SelectedIndex; }
			set { lstOperation.SelectedIndex = value; }
		}

		internal string CalculatedField2
		{
			// This is text rather than a selection because this combo accepts typing. The value is
			// either an index field name or a number normalized by the OK handler.
			get { return lstField2.Text; }
			set { lstField2.Text = value; }
		}

		internal bool CalculatedRoundDown
		{
			get { return chkRoundDown.Checked; }
			set { chkRoundDown.Checked = value; }
		}
		#endregion

		#region constructor
		public NumberCalcNumberSetupDialog(string[] indexFieldNames, string decimalSeparator, int decimals)
		{
			m_DecimalSeparator = decimalSeparator;
			m_Decimals = decimals;

			InitializeComponent();

			foreach (ComboBoxEdit cb in new ComboBoxEdit[] { lstField1, lstField2 })
			{
				cb.Properties.Items.AddRange(indexFieldNames);
			}
		}
		#endregion

		private void btnOK_Click(object sender, EventArgs e)
		{
			// correct OK not pressed

			DialogResult = DialogResult.None;

			// The result is reset to None first so that any failed check leaves the form open; OK
			// is set only after every check passes.
			try
			{
				// if Field 1 not assigned:
				// set focus on Field 1,
				// display error

				if (-1 == lstField1.SelectedIndex)
				{
					lstField1.Focus();
					throw new Exception("Please select an index field.");
				}

				// if Operation not assigned:
				// set focus on Operation,
				// display error

				if (-1 == lstOperation.SelectedIndex)
				{
					lstOperation.Focus();
					throw new Exception("Please select the operation.");
				}

				// if Field 2 not assigned:
				// if respect index decimal settings:
				//     localize number,
				//     display it
				// set focus on Field 2,
				// display error

				if (-1 == lstField2.SelectedIndex)
				{
					// A culture built from the current name has a writable NumberFormat. The index
					// decimal separator replaces the culture's own only when decimals are nonzero.
					// The parsed value is then written back in that format: with separator "," the
					// text "007,50" becomes "7,5".
					CultureInfo info = new CultureInfo(CultureInfo.CurrentCulture.Name);
					if (0 != m_Decimals)
					{
						info.NumberFormat.NumberDecimalSeparator = m_DecimalSeparator;
					}
					info.NumberFormat.NumberGroupSeparator = String.Empty;

					try
					{
						Double number = Convert.ToDouble(lstField2.Text, info);
						lstField2.Text = number.ToString(info);
					}
					catch (Exception)
					{
						lstField2.Focus();
						// Reached when the text is neither a listed field nor a parsable number,
						// including when it is empty.
						throw new Exception("Please select an index field or enter a valid value.");
					}
				}

				// set correct OK,
				// close form

				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// Each check throws only to carry its message here; the form title becomes the
				// caption and the dialog stays open.
				XtraMessageBox.Show(ex.Message, Text);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Process.Start("https://docs.example/metatool/metatool-help/validation/080-190/#06-03");
		}

		#region Designer
		private System.ComponentModel.IContainer components = null;

		private LabelControl lblValue;
		private ComboBoxEdit lstField2;
		private ComboBoxEdit lstOperation;
		private ComboBoxEdit lstField1;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private CheckEdit chkRoundDown;
		private PictureEdit tipRoundDown;
		private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
		private SimpleButton btnHelp;

		/// <summary>
		/// Set before InitializeComponent and read only when the OK handler validates a typed Field
		/// 2 value.
		/// </summary>
		private string m_DecimalSeparator;
		private int m_Decimals;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberCalcNumberSetupDialog));
			this.lblValue = new DevExpress.XtraEditors.LabelControl();
			this.lstField2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstOperation = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstField1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.chkRoundDown = new DevExpress.XtraEditors.CheckEdit();
			this.tipRoundDown = new DevExpress.XtraEditors.PictureEdit();
			this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.lstField2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstOperation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRoundDown.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipRoundDown.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblValue
			// 
			this.lblValue.Location = new System.Drawing.Point(13, 13);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(30, 13);
			this.lblValue.TabIndex = 0;
			this.lblValue.Text = "Value:";
			// 
			// lstField2
			// 
			this.lstField2.Location = new System.Drawing.Point(407, 10);
			this.lstField2.Name = "lstField2";
			this.lstField2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstField2.Properties.DropDownRows = 15;
			this.lstField2.Size = new System.Drawing.Size(250, 20);
			this.lstField2.TabIndex = 3;
			// 
			// lstOperation
			// 
			this.lstOperation.Location = new System.Drawing.Point(326, 10);
			this.lstOperation.Name = "lstOperation";
			this.lstOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstOperation.Properties.DropDownRows = 15;
			this.lstOperation.Properties.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
			this.lstOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstOperation.Size = new System.Drawing.Size(75, 20);
			this.lstOperation.TabIndex = 2;
			// 
			// lstField1
			// 
			this.lstField1.Location = new System.Drawing.Point(70, 10);
			this.lstField1.Name = "lstField1";
			this.lstField1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstField1.Properties.DropDownRows = 15;
			this.lstField1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstField1.Size = new System.Drawing.Size(250, 20);
			this.lstField1.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(582, 46);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(501, 46);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// chkRoundDown
			// 
			this.chkRoundDown.Location = new System.Drawing.Point(68, 33);
			this.chkRoundDown.Name = "chkRoundDown";
			this.chkRoundDown.Properties.Caption = "Round down";
			this.chkRoundDown.Size = new System.Drawing.Size(104, 19);
			this.chkRoundDown.TabIndex = 4;
			// 
			// tipRoundDown
			// 
			this.tipRoundDown.EditValue = global::MisaRo.Properties.Resources.Info;
			this.tipRoundDown.Location = new System.Drawing.Point(160, 31);
			this.tipRoundDown.Name = "tipRoundDown";
			this.tipRoundDown.Properties.AllowFocused = false;
			this.tipRoundDown.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipRoundDown.Properties.Appearance.Options.UseBackColor = true;
			this.tipRoundDown.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipRoundDown.Size = new System.Drawing.Size(24, 24);
			toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
			superToolTip1.Items.Add(toolTipItem1);
			this.tipRoundDown.SuperTip = superToolTip1;
			this.tipRoundDown.TabIndex = 5;
			this.tipRoundDown.ToolTipController = this.toolTipControllerForPopupMenu;
			// 
			// toolTipControllerForPopupMenu
			// 
			this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(420, 46);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 6;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// NumberCalcNumberSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(669, 81);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.lstField2);
			this.Controls.Add(this.lstOperation);
			this.Controls.Add(this.lstField1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tipRoundDown);
			this.Controls.Add(this.chkRoundDown);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NumberCalcNumberSetupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Calculated Number - Setup";
			((System.ComponentModel.ISupportInitialize)(this.lstField2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstOperation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRoundDown.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipRoundDown.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
