using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MisaRo.Dialog
{
	/// <summary>
	/// Asks for the number of the page to show; the caller reads the 1-based PageNumber
	/// after OK.
	/// </summary>
	internal class GoToPageDialog : XtraForm
	{
		private LabelControl lblPage;
		private SpinEdit txtPage;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		internal int PageNumber { get { return (int)txtPage.Value; } }

		internal GoToPageDialog(int pageCount)
		{
			InitializeComponent();
			lblPage.Text = string.Format("Page number (1 - {0}):", pageCount);
			txtPage.Properties.MinValue = 1;
			txtPage.Properties.MaxValue = Math.Max(1, pageCount);
			txtPage.Value = 1;
		}

		private void GoToPageDialog_Shown(object sender, EventArgs e)
		{
			txtPage.Focus();
			txtPage.SelectAll();
		}

		private void InitializeComponent()
		{
			lblPage = new LabelControl { Location = new Point(12, 15), TabIndex = 0 };
			txtPage = new SpinEdit { Location = new Point(170, 12), Size = new Size(80, 20), TabIndex = 1 };
			btnOK = new SimpleButton { Location = new Point(94, 46), Size = new Size(75, 23), TabIndex = 2, Text = "OK", DialogResult = DialogResult.OK };
			btnCancel = new SimpleButton { Location = new Point(175, 46), Size = new Size(75, 23), TabIndex = 3, Text = "Cancel", DialogResult = DialogResult.Cancel };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(262, 81);
			Controls.AddRange(new Control[] { lblPage, txtPage, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Go To Page";
			Shown += GoToPageDialog_Shown;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
