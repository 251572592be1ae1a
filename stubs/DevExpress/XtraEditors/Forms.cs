// Stands in for DevExpress.XtraEditors forms: XtraForm, XtraUserControl, XtraScrollableControl and
// XtraMessageBox, on the System.Windows.Forms classes they extend.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public class XtraUserControl : UserControl
	{
		/// <summary>
		/// In a form that scales, Mono scales only the location of a user control, leaving the size the
		/// form's designer code gave it in the form's units; Windows scales that size too.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, BoundsSpecified.Location == specified ? BoundsSpecified.All : specified);
		}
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
