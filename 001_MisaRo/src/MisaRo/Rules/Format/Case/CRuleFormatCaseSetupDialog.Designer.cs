using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MisaRo.Rules.Format.Case
{
	partial class CRuleFormatCaseSetupDialog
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
			lblOutputCase = new LabelControl { Location = new Point(13, 67), TabIndex = 4, Text = "Output case:" };
			radOutputCase = new RadioGroup { Location = new Point(122, 64), Size = new Size(350, 72), TabIndex = 5 };
			radOutputCase.Properties.Items.AddRange(new[] {
				new RadioGroupItem(null, "UPPERCASE"),
				new RadioGroupItem(null, "lowercase"),
				new RadioGroupItem(null, "Capital Letter At The Start Of Each Word") });
			radOutputCase.SelectedIndexChanged += UpdateResult;
			lblExample = new LabelControl { Location = new Point(13, 147), TabIndex = 6, Text = "Example:" };
			txtExample = new TextEdit { Location = new Point(122, 144), Size = new Size(350, 20), TabIndex = 7, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			txtExample.EditValueChanged += UpdateResult;
			lblResult = new LabelControl { Location = new Point(13, 173), TabIndex = 8, Text = "Result:" };
			lblResultValue = new LabelControl { Location = new Point(122, 173), TabIndex = 9 };
			btnOK = new SimpleButton { Location = new Point(316, 201), Size = new Size(75, 23), TabIndex = 10, Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			btnOK.Click += btnOK_Click;
			btnCancel = new SimpleButton { Location = new Point(397, 201), Size = new Size(75, 23), TabIndex = 11, Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(484, 236);
			Controls.AddRange(new Control[] { lblIndexField, lstIndexField, lblDescription, txtDescription, lblOutputCase, radOutputCase, lblExample, txtExample, lblResult, lblResultValue, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Format Case - Setup";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private LabelControl lblIndexField;
		private ComboBoxEdit lstIndexField;
		private LabelControl lblDescription;
		private TextEdit txtDescription;
		private LabelControl lblOutputCase;
		private RadioGroup radOutputCase;
		private LabelControl lblExample;
		private TextEdit txtExample;
		private LabelControl lblResult;
		private LabelControl lblResultValue;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
	}
}
