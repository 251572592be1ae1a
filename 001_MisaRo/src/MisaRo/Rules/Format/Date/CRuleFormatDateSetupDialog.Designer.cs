using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MisaRo.Rules.Format.Date
{
	partial class CRuleFormatDateSetupDialog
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
			components = new System.ComponentModel.Container();
			barManagerForPopupMenu = new BarManager(components);
			barManagerForPopupMenu.Form = this;
			popupMenuSourceFormat = new PopupMenu(components) { Manager = barManagerForPopupMenu };
			popupMenuOutputFormat = new PopupMenu(components) { Manager = barManagerForPopupMenu };
			lblIndexField = new LabelControl { Location = new Point(13, 15), TabIndex = 0, Text = "Index field:" };
			lstIndexField = new ComboBoxEdit { Location = new Point(122, 12), Size = new Size(350, 20), TabIndex = 1, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			lstIndexField.Properties.DropDownRows = 15;
			lstIndexField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			lblDescription = new LabelControl { Location = new Point(13, 41), TabIndex = 2, Text = "Description:" };
			txtDescription = new TextEdit { Location = new Point(122, 38), Size = new Size(350, 20), TabIndex = 3, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			lblSourceFormat = new LabelControl { Location = new Point(13, 67), TabIndex = 4, Text = "Source format:" };
			txtSourceFormat = new TextEdit { Location = new Point(122, 64), Size = new Size(269, 20), TabIndex = 5, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			txtSourceFormat.EditValueChanged += UpdateResult;
			btnSourceFormat = new SimpleButton { Location = new Point(397, 62), Size = new Size(75, 23), TabIndex = 6, Text = "Setup...", Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btnSourceFormat.Click += btnSourceFormat_Click;
			lblOutputFormat = new LabelControl { Location = new Point(13, 96), TabIndex = 7, Text = "Output format:" };
			txtOutputFormat = new TextEdit { Location = new Point(122, 93), Size = new Size(269, 20), TabIndex = 8, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			txtOutputFormat.EditValueChanged += UpdateResult;
			btnOutputFormat = new SimpleButton { Location = new Point(397, 91), Size = new Size(75, 23), TabIndex = 9, Text = "Setup...", Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btnOutputFormat.Click += btnOutputFormat_Click;
			lblExample = new LabelControl { Location = new Point(13, 125), TabIndex = 10, Text = "Example:" };
			txtExample = new TextEdit { Location = new Point(122, 122), Size = new Size(350, 20), TabIndex = 11, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			txtExample.EditValueChanged += UpdateResult;
			lblResult = new LabelControl { Location = new Point(13, 151), TabIndex = 12, Text = "Result:" };
			lblResultValue = new LabelControl { Location = new Point(122, 151), TabIndex = 13 };
			btnOK = new SimpleButton { Location = new Point(316, 179), Size = new Size(75, 23), TabIndex = 14, Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			btnOK.Click += btnOK_Click;
			btnCancel = new SimpleButton { Location = new Point(397, 179), Size = new Size(75, 23), TabIndex = 15, Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(484, 214);
			Controls.AddRange(new Control[] { lblIndexField, lstIndexField, lblDescription, txtDescription, lblSourceFormat, txtSourceFormat, btnSourceFormat, lblOutputFormat, txtOutputFormat, btnOutputFormat,
				lblExample, txtExample, lblResult, lblResultValue, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Format Date - Setup";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private BarManager barManagerForPopupMenu;
		private PopupMenu popupMenuSourceFormat;
		private PopupMenu popupMenuOutputFormat;
		private LabelControl lblIndexField;
		private ComboBoxEdit lstIndexField;
		private LabelControl lblDescription;
		private TextEdit txtDescription;
		private LabelControl lblSourceFormat;
		private TextEdit txtSourceFormat;
		private SimpleButton btnSourceFormat;
		private LabelControl lblOutputFormat;
		private TextEdit txtOutputFormat;
		private SimpleButton btnOutputFormat;
		private LabelControl lblExample;
		private TextEdit txtExample;
		private LabelControl lblResult;
		private LabelControl lblResultValue;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
	}
}
