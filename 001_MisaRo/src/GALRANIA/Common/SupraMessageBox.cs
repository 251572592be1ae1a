using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace GALRANIA.Common
{
	/// <summary>
	/// The questions and notes the connector shows over the host. Questions have Yes and No
	/// buttons; the look and feel is the one of the message box.
	/// </summary>
	internal static class SupraMessageBox
	{
		/// <summary>
		/// A question whose default answer is No.
		/// </summary>
		internal static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption)
		{
			return Show(lookAndFeel, text, caption, 1);
		}

		/// <summary>
		/// A question; defaultButton 0 makes Yes the default answer, 1 No.
		/// </summary>
		internal static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, int defaultButton)
		{
			return XtraMessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, 0 == defaultButton ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2);
		}

		/// <summary>
		/// A note with an OK button, or a question (see above) when yesNo is set.
		/// </summary>
		internal static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, bool yesNo)
		{
			if (yesNo)
			{
				return Show(lookAndFeel, text, caption);
			}
			return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
	}
}
