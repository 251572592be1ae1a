// Stands in for DevExpress.XtraEditors forms: XtraForm, XtraUserControl, XtraScrollableControl and
// XtraMessageBox, on the System.Windows.Forms classes they extend.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public class XtraUserControl : UserControl
	{
	}

	public class XtraScrollableControl : ScrollableControl
	{
		public XtraScrollableControl()
		{
			AutoScroll = true;
		}
	}

	public static class XtraMessageBox
	{
		public static DialogResult Show(string text)
		{
			return MessageBox.Show(text);
		}

		public static DialogResult Show(string text, string caption)
		{
			return MessageBox.Show(text, caption);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}
	}
}
