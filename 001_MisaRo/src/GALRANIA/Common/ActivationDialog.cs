using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	/// <summary>
	/// Shows the Express id of the host licence, to be given when asking for an activation code,
	/// and takes the code. The code is stored; it is checked when the next export starts
	/// (ExportConnectorSettings.CheckActivated), which can't validate a code in this build.
	/// </summary>
	internal class ActivationDialog : XtraForm
	{
		private readonly TextEdit txtActivationCode;

		internal ActivationDialog(IApplication licenseData)
		{
			Text = "Activate";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(420, 132);

			TextEdit txtExpressId = new TextEdit { Location = new Point(130, 12), Width = 278 };
			txtExpressId.Text = Utilities.Format(ExportConnectorSettings.Instance.ExpressId);
			txtExpressId.Properties.ReadOnly = true;
			txtActivationCode = new TextEdit { Location = new Point(130, 44), Width = 278 };
			SimpleButton btnOK = new SimpleButton { Text = "OK", Location = new Point(252, 94), DialogResult = DialogResult.OK };
			SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Location = new Point(333, 94), DialogResult = DialogResult.Cancel };
			btnOK.Click += btnOK_Click;
			Controls.Add(new LabelControl { Text = "Express id:", Location = new Point(12, 15) });
			Controls.Add(new LabelControl { Text = "Activation code:", Location = new Point(12, 47) });
			Controls.AddRange(new Control[] { txtExpressId, txtActivationCode, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		internal string ActivationCode
		{
			get { return txtActivationCode.Text.Trim(); }
			set { txtActivationCode.Text = value; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ExportConnectorSettings.Instance.ActivationCode = ActivationCode;
			ExportConnectorSettings.Instance.Save();
			if (!ExportConnectorSettings.Instance.CheckActivated())
			{
				XtraMessageBox.Show("The activation code can't be checked. The export connector stays in demonstration mode.", Text);
			}
		}
	}
}
