using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MisaRo.Dialog
{
	/// <summary>
	/// Asks for the number of the document (or, for GoToPageDialog, the page) to show; the caller
	/// reads the 1-based number after OK.
	/// </summary>
	internal class GoToDocumentDialog : XtraForm
	{
		private LabelControl lblDocument;
		private SpinEdit txtDocument;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		internal int DocumentNumber { get { return (int)txtDocument.Value; } }

		internal GoToDocumentDialog(int documentCount) : this("Document", documentCount)
		{
		}

		protected GoToDocumentDialog(string item, int documentCount)
		{
			InitializeComponent();
			Text = "Go To " + item;
			lblDocument.Text = string.Format("{0} number (1 - {1}):", item, documentCount);
			txtDocument.Properties.MinValue = 1;
			txtDocument.Properties.MaxValue = Math.Max(1, documentCount);
			txtDocument.Value = 1;
		}

		private void GoToDocumentDialog_Shown(object sender, EventArgs e)
		{
			txtDocument.Focus();
			txtDocument.SelectAll();
		}

		private void InitializeComponent()
		{
			lblDocument = new LabelControl { Location = new Point(12, 15), TabIndex = 0 };
			txtDocument = new SpinEdit { Location = new Point(170, 12), Size = new Size(80, 20), TabIndex = 1 };
			btnOK = new SimpleButton { Location = new Point(94, 46), Size = new Size(75, 23), TabIndex = 2, Text = "OK", DialogResult = DialogResult.OK };
			btnCancel = new SimpleButton { Location = new Point(175, 46), Size = new Size(75, 23), TabIndex = 3, Text = "Cancel", DialogResult = DialogResult.Cancel };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(262, 81);
			Controls.AddRange(new Control[] { lblDocument, txtDocument, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Shown += GoToDocumentDialog_Shown;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
