/*
 * Lets the user edit the amount formatter's decimal symbol and sample. Whenever either box
 * changes, it previews the formatted sample by calling the same static Format used at apply time.
 * OK closes the dialog only once a non-empty decimal symbol has been entered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace MisaRo.Ocr.Format.Amount
{
    public partial class OcrFormatterAmountSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        public OcrFormatterAmountSetupDialog()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Fixes the height, sets the designed width as the minimum, and allows widening up to the
		/// width of the screen's working area.
		/// </summary>
		private void OcrFormatterAmountSetupDialog_Load(object sender, EventArgs e)
		{
			System.Drawing.Rectangle scr = Screen.FromControl(this).WorkingArea;
			this.MaximumSize = new Size(scr.Width, this.Size.Height);
			this.MinimumSize = new Size(this.Size.Width, this.Size.Height);
		}

		/// <summary>
		/// Update SampleOutputFormat when its change.
		/// </summary>
		private void txtDecimalSeparator_EditValueChanged(object sender, EventArgs e)
		{
			this.UpdateSampleOutputFormat();
		}

		/// <summary>
		/// Update SampleOutputFormat when its change.
		/// </summary>
		private void txtSampleSource_EditValueChanged(object sender, EventArgs e)
		{
			this.UpdateSampleOutputFormat();
		}

		/// <summary>
		/// Update Sample Output Format in the dialog.
		/// </summary>
		private void UpdateSampleOutputFormat()
		{
			try
			{
				// Previews with spaces stripped, which is the useDefault false path. The symbol is
				// trimmed like the DecimalSeparator property, so the preview matches what is
				// saved; any exception shows a red "Error" instead.
				txtSampleOutputFormat.Text = OcrFormatterAmount.Format(txtSampleSource.Text, false, txtDecimalSeparator.Text.Trim());
				txtSampleOutputFormat.Appearance.ForeColor = lblSampleSource.Appearance.ForeColor;
			}
			catch (Exception)
			{
				txtSampleOutputFormat.Text = "Error";
				txtSampleOutputFormat.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Resetting to None keeps the form open when validation fails. Only getting past the
			// check sets OK, which closes it.
			this.DialogResult = DialogResult.None;
			try
			{
				if (string.IsNullOrEmpty(txtDecimalSeparator.Text.Trim()))
				{
					txtDecimalSeparator.Focus();
					throw new Exception("Please enter the decimal symbol.");
				}
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, this.Text);
			}
		}
    }
}
