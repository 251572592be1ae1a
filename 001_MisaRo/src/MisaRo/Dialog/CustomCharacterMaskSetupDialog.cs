using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MisaRo.Dialog
{
	/// <summary>
	/// Edits the characters a custom character mask accepts: the letter cases, the digits and a
	/// list of other characters, typed one after the other. The caller reads CustomCharacterMask
	/// after OK; the mask it passed in is not changed.
	/// </summary>
	internal class CustomCharacterMaskSetupDialog : XtraForm
	{
		private CheckEdit chkUppercaseLetter;
		private CheckEdit chkLowercaseLetter;
		private CheckEdit chkNumeric;
		private LabelControl lblCharacters;
		private TextEdit txtCharacters;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		/// <summary>
		/// Each typed character becomes one entry; a character typed twice is kept once.
		/// </summary>
		internal CustomCharacterMask CustomCharacterMask
		{
			get
			{
				List<string> characters = new List<string>();
				foreach (char c in txtCharacters.Text)
				{
					if (!characters.Contains(c.ToString()))
						characters.Add(c.ToString());
				}
				CustomCharacterMask mask = new CustomCharacterMask();
				mask.LowercaseLetter = chkLowercaseLetter.Checked;
				mask.UppercaseLetter = chkUppercaseLetter.Checked;
				mask.Numeric = chkNumeric.Checked;
				mask.Characters = characters.ToArray();
				return mask;
			}
		}

		internal CustomCharacterMaskSetupDialog(CustomCharacterMask customCharacterMask)
		{
			InitializeComponent();
			chkLowercaseLetter.Checked = customCharacterMask.LowercaseLetter;
			chkUppercaseLetter.Checked = customCharacterMask.UppercaseLetter;
			chkNumeric.Checked = customCharacterMask.Numeric;
			// Only the first character of an entry counts when the mask is applied.
			foreach (string s in customCharacterMask.Characters)
			{
				if (!string.IsNullOrEmpty(s))
					txtCharacters.Text += s.Substring(0, 1);
			}
		}

		private void InitializeComponent()
		{
			chkUppercaseLetter = new CheckEdit { Location = new Point(10, 12), Size = new Size(250, 19), TabIndex = 0, Properties = { Caption = "Uppercase letters" } };
			chkLowercaseLetter = new CheckEdit { Location = new Point(10, 36), Size = new Size(250, 19), TabIndex = 1, Properties = { Caption = "Lowercase letters" } };
			chkNumeric = new CheckEdit { Location = new Point(10, 60), Size = new Size(250, 19), TabIndex = 2, Properties = { Caption = "Digits" } };
			lblCharacters = new LabelControl { Location = new Point(12, 91), TabIndex = 3, Text = "Other characters:" };
			txtCharacters = new TextEdit { Location = new Point(120, 88), Size = new Size(180, 20), TabIndex = 4, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			btnOK = new SimpleButton { Location = new Point(144, 122), Size = new Size(75, 23), TabIndex = 5, Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			btnCancel = new SimpleButton { Location = new Point(225, 122), Size = new Size(75, 23), TabIndex = 6, Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(312, 157);
			Controls.AddRange(new Control[] { chkUppercaseLetter, chkLowercaseLetter, chkNumeric, lblCharacters, txtCharacters, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Custom Characters - Setup";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
