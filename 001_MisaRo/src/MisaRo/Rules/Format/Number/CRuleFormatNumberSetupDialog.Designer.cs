using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MisaRo.Rules.Format.Number
{
	partial class CRuleFormatNumberSetupDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			lblIndexField = new LabelControl { Location = new Point(13, 15), TabIndex = 0, Text = "Index field:" };
			lstIndexField = new ComboBoxEdit { Location = new Point(122, 12), Size = new Size(350, 20), TabIndex = 1, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			lstIndexField.Properties.DropDownRows = 15;
			lstIndexField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			lblDescription = new LabelControl { Location = new Point(13, 41), TabIndex = 2, Text = "Description:" };
			txtDescription = new TextEdit { Location = new Point(122, 38), Size = new Size(350, 20), TabIndex = 3, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			chkBothSeparators = new CheckEdit { Location = new Point(120, 64), Size = new Size(352, 19), TabIndex = 4, Properties = { Caption = "Read the last '.' or ',' of a value as its decimal separator" } };
			chkBothSeparators.CheckedChanged += UpdateControls;
			lblOutputFormat = new LabelControl { Location = new Point(13, 92), TabIndex = 5, Text = "Output:" };
			radOutputFormat = new RadioGroup { Location = new Point(122, 89), Size = new Size(350, 24), TabIndex = 6, Properties = { Columns = 2 } };
			radOutputFormat.Properties.Items.AddRange(new[] { new RadioGroupItem(null, "Number"), new RadioGroupItem(null, "Currency") });
			radOutputFormat.SelectedIndexChanged += UpdateControls;
			lblNumber = new LabelControl { Location = new Point(122, 121), TabIndex = 7, Text = "Number" };
			lblCurrency = new LabelControl { Location = new Point(300, 121), TabIndex = 8, Text = "Currency" };
			lblDecimalSeparator = new LabelControl { Location = new Point(13, 142), TabIndex = 9, Text = "Decimal separator:" };
			lstDecimalSeparator = new ComboBoxEdit { Location = new Point(122, 139), Size = new Size(80, 20), TabIndex = 10 };
			lstCurrencyDecimalSeparator = new ComboBoxEdit { Location = new Point(300, 139), Size = new Size(80, 20), TabIndex = 11 };
			lblDecimals = new LabelControl { Location = new Point(13, 168), TabIndex = 12, Text = "Decimals:" };
			txtDecimals = new SpinEdit { Location = new Point(122, 165), Size = new Size(80, 20), TabIndex = 13, Properties = { MinValue = 0, MaxValue = 9 } };
			txtCurrencyDecimals = new SpinEdit { Location = new Point(300, 165), Size = new Size(80, 20), TabIndex = 14, Properties = { MinValue = 0, MaxValue = 9 } };
			lblGroupSeparator = new LabelControl { Location = new Point(13, 194), TabIndex = 15, Text = "Group separator:" };
			lstGroupSeparator = new ComboBoxEdit { Location = new Point(122, 191), Size = new Size(80, 20), TabIndex = 16 };
			lstCurrencyGroupSeparator = new ComboBoxEdit { Location = new Point(300, 191), Size = new Size(80, 20), TabIndex = 17 };
			lblCurrencySymbol = new LabelControl { Location = new Point(13, 220), TabIndex = 18, Text = "Currency symbol:" };
			txtCurrencySymbol = new TextEdit { Location = new Point(300, 217), Size = new Size(80, 20), TabIndex = 19 };
			chkLeadingZeros = new CheckEdit { Location = new Point(11, 244), Size = new Size(108, 19), TabIndex = 20, Properties = { Caption = "Leading zeros:" } };
			chkLeadingZeros.CheckedChanged += UpdateControls;
			txtLength = new SpinEdit { Location = new Point(122, 243), Size = new Size(80, 20), TabIndex = 21, Properties = { MinValue = 1, MaxValue = 20 } };
			foreach (ComboBoxEdit combo in new[] { lstDecimalSeparator, lstCurrencyDecimalSeparator, lstGroupSeparator, lstCurrencyGroupSeparator })
				combo.TextChanged += UpdateControls;
			foreach (SpinEdit spin in new[] { txtDecimals, txtCurrencyDecimals, txtLength })
				spin.EditValueChanged += UpdateControls;
			txtCurrencySymbol.EditValueChanged += UpdateControls;
			lblExample = new LabelControl { Location = new Point(13, 275), TabIndex = 22, Text = "Example:" };
			txtExample = new TextEdit { Location = new Point(122, 272), Size = new Size(350, 20), TabIndex = 23, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			txtExample.EditValueChanged += UpdateControls;
			lblResult = new LabelControl { Location = new Point(13, 301), TabIndex = 24, Text = "Result:" };
			lblResultValue = new LabelControl { Location = new Point(122, 301), TabIndex = 25 };
			btnOK = new SimpleButton { Location = new Point(316, 329), Size = new Size(75, 23), TabIndex = 26, Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			btnOK.Click += btnOK_Click;
			btnCancel = new SimpleButton { Location = new Point(397, 329), Size = new Size(75, 23), TabIndex = 27, Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(484, 364);
			Controls.AddRange(new Control[] { lblIndexField, lstIndexField, lblDescription, txtDescription, chkBothSeparators, lblOutputFormat, radOutputFormat, lblNumber, lblCurrency,
				lblDecimalSeparator, lstDecimalSeparator, lstCurrencyDecimalSeparator, lblDecimals, txtDecimals, txtCurrencyDecimals, lblGroupSeparator, lstGroupSeparator, lstCurrencyGroupSeparator,
				lblCurrencySymbol, txtCurrencySymbol, chkLeadingZeros, txtLength, lblExample, txtExample, lblResult, lblResultValue, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Format Number - Setup";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private LabelControl lblIndexField;
		private ComboBoxEdit lstIndexField;
		private LabelControl lblDescription;
		private TextEdit txtDescription;
		private CheckEdit chkBothSeparators;
		private LabelControl lblOutputFormat;
		private RadioGroup radOutputFormat;
		private LabelControl lblNumber;
		private LabelControl lblCurrency;
		private LabelControl lblDecimalSeparator;
		private ComboBoxEdit lstDecimalSeparator;
		private ComboBoxEdit lstCurrencyDecimalSeparator;
		private LabelControl lblDecimals;
		private SpinEdit txtDecimals;
		private SpinEdit txtCurrencyDecimals;
		private LabelControl lblGroupSeparator;
		private ComboBoxEdit lstGroupSeparator;
		private ComboBoxEdit lstCurrencyGroupSeparator;
		private LabelControl lblCurrencySymbol;
		private TextEdit txtCurrencySymbol;
		private CheckEdit chkLeadingZeros;
		private SpinEdit txtLength;
		private LabelControl lblExample;
		private TextEdit txtExample;
		private LabelControl lblResult;
		private LabelControl lblResultValue;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
	}
}
