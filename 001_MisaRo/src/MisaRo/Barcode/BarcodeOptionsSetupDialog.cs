/*
 * A modal setup dialog that copies one SoftekSettings object into its editors and, when OK is
 * pressed, copies the edited values back. The constructor stores the settings and calls Display,
 * and btnOK_Click later calls Save on that same stored object. Display and Save must address each
 * setting by the same item index or bit, so the two methods have to change together. Two-state
 * check lists are stored either as one bool per item, for barcode types, or as a bit mask, for
 * scan directions and unread-barcode reporting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MisaRo.Barcode
{
		public partial class BarcodeOptionsSetupDialog : DevExpress.XtraEditors.XtraForm
		{
			/// <summary>
			/// Static, so all instances share one slot, and each new dialog overwrites it in its
			/// constructor. btnOK_Click saves into whatever object the most recent constructor
			/// stored here.
			/// </summary>
			private static SoftekSettings m_SoftekSettings;


			/// <summary>
			/// Copies every setting into its control. The lstTypes indexes 0 to 17 follow the order
			/// in which the designer adds the items, so reordering that list changes which setting
			/// each item edits.
			/// </summary>
			private void Display(SoftekSettings settings)
			{
				CheckListItem(this.lstTypes, 0, settings.ReadCodabar);
				CheckListItem(this.lstTypes, 1, settings.ReadCode25);
				CheckListItem(this.lstTypes, 2, settings.ReadCode25ni);
				CheckListItem(this.lstTypes, 3, settings.ReadCode39);
				CheckListItem(this.lstTypes, 4, settings.ExtendedCode39);
				CheckListItem(this.lstTypes, 5, settings.ReadCode93);
				CheckListItem(this.lstTypes, 6, settings.ReadCode128);
				CheckListItem(this.lstTypes, 7, settings.ReadShortCode128);
				CheckListItem(this.lstTypes, 8, settings.ReadDatabar);
				CheckListItem(this.lstTypes, 9, settings.ReadDataMatrix);
				CheckListItem(this.lstTypes, 10, settings.ReadEAN8);
				CheckListItem(this.lstTypes, 11, settings.ReadEAN13);
				CheckListItem(this.lstTypes, 12, settings.ReadMicroPDF417);
				CheckListItem(this.lstTypes, 13, settings.ReadPDF417);
				CheckListItem(this.lstTypes, 14, settings.ReadQRCode);
				CheckListItem(this.lstTypes, 15, settings.ReadUPCA);
				CheckListItem(this.lstTypes, 16, settings.ReadUPCE);
				CheckListItem(this.lstTypes, 17, settings.ReadPatchCodes);

				this.chkAllowDuplicateValues.Checked = settings.AllowDuplicateValues;
				this.chkBarcodesAtTopOfPage.Checked = settings.BarcodesAtTopOfPage;
				this.chkCode25Checksum.Checked = settings.Code25Checksum;
				this.chkCode39Checksum.Checked = settings.Code39Checksum;
				this.chkCode39NeedStartStop.Checked = settings.Code39NeedStartStop;
				// Integer settings are cast to decimal because SpinEdit.Value is decimal. Save
				// converts them back with Convert.ToInt32.
				this.txtColorProcessingLevel.Value = (decimal)settings.ColorProcessingLevel;
				this.txtColorThreshold.Value = (decimal)settings.ColorThreshold;
				this.chkConvertUPCEToEAN13.Checked = settings.ConvertUPCEToEAN13;
				this.chkDespeckle.Checked = settings.Despeckle;
				// The stored value is used directly as the position in the combo's item list, so
				// items in that list must not be reordered.
				this.lstEncoding.SelectedIndex = settings.Encoding;
				this.chkErrorCorrection.Checked = settings.ErrorCorrection;
				this.txtFastScanLineJump.Value = (decimal)settings.FastScanLineJump;
				this.txtGammaCorrection.Value = (decimal)settings.GammaCorrection;
				this.txtLineJump.Value = (decimal)settings.LineJump;
				this.txtMaxBarcodesPerPage.Value = (decimal)settings.MaxBarcodesPerPage;
				this.txtMaxLength.Value = (decimal)settings.MaxLength;
				this.chkMedianFilter.Checked = settings.MedianFilter;
				this.txtMinLength.Value = (decimal)settings.MinLength;
				this.txtMinOccurrence.Value = (decimal)settings.MinOccurrence;
				this.txtMinSeparation.Value = (decimal)settings.MinSeparation;
				this.txtMinSpaceBarWidth.Value = (decimal)settings.MinSpaceBarWidth;
				this.chkMultipleRead.Checked = settings.MultipleRead;
				this.txtNoiseReduction.Value = (decimal)settings.NoiseReduction;
				this.txtPattern.Text = settings.Pattern;
				this.txtPrefOccurrence.Value = (decimal)settings.PrefOccurrence;
				this.txtQuietZoneSize.Value = (decimal)settings.QuietZoneSize;
				this.chkReadNumeric.Checked = settings.ReadNumeric;
				// These two settings are bit masks. CheckList ticks item i when bit i is set.
				CheckList(this.lstReportUnreadBarcodes, settings.ReportUnreadBarcodes);
				CheckList(this.lstScanDirection, settings.ScanDirection);
				this.txtShortCode128MinLength.Value = (decimal)settings.ShortCode128MinLength;
				this.chkShowCheckDigit.Checked = settings.ShowCheckDigit;
				this.lstShowCodabarStartStop.SelectedIndex = settings.ShowCodabarStartStop;
				this.chkSkewedDatamatrix.Checked = settings.SkewedDatamatrix;
				this.chkSkewedLinear.Checked = settings.SkewedLinear;
				this.txtSkewLineJump.Value = (decimal)settings.SkewLineJump;
				this.lstSkewTolerance.SelectedIndex = settings.SkewTolerance;
				this.txtTimeOut.Value = (decimal)settings.TimeOut;
				this.chkUseFastScan.Checked = settings.UseFastScan;
				this.chkUseOverSampling.Checked = settings.UseOverSampling;
			}

			/// <summary>
			/// Mirror of Display. It writes each control's value into the given settings object,
			/// using the same indexes and bit layout.
			/// </summary>
			private void Save(SoftekSettings readerSettings)
			{
				readerSettings.ReadCodabar = ListItemCheck(this.lstTypes, 0);
				readerSettings.ReadCode25 = ListItemCheck(this.lstTypes, 1);
				readerSettings.ReadCode25ni = ListItemCheck(this.lstTypes, 2);
				readerSettings.ReadCode39 = ListItemCheck(this.lstTypes, 3);
				readerSettings.ExtendedCode39 = ListItemCheck(this.lstTypes, 4);
				readerSettings.ReadCode93 = ListItemCheck(this.lstTypes, 5);
				readerSettings.ReadCode128 = ListItemCheck(this.lstTypes, 6);
				readerSettings.ReadShortCode128 = ListItemCheck(this.lstTypes, 7);
				readerSettings.ReadDatabar = ListItemCheck(this.lstTypes, 8);
				readerSettings.ReadDataMatrix = ListItemCheck(this.lstTypes, 9);
				readerSettings.ReadEAN8 = ListItemCheck(this.lstTypes, 10);
				readerSettings.ReadEAN13 = ListItemCheck(this.lstTypes, 11);
				readerSettings.ReadMicroPDF417 = ListItemCheck(this.lstTypes, 12);
				readerSettings.ReadPDF417 = ListItemCheck(this.lstTypes, 13);
				readerSettings.ReadQRCode = ListItemCheck(this.lstTypes, 14);
				readerSettings.ReadUPCA = ListItemCheck(this.lstTypes, 15);
				readerSettings.ReadUPCE = ListItemCheck(this.lstTypes, 16);
				readerSettings.ReadPatchCodes = ListItemCheck(this.lstTypes, 17);

				readerSettings.AllowDuplicateValues = this.chkAllowDuplicateValues.Checked;
				readerSettings.BarcodesAtTopOfPage = this.chkBarcodesAtTopOfPage.Checked;
				readerSettings.Code25Checksum = this.chkCode25Checksum.Checked;
				readerSettings.Code39Checksum = this.chkCode39Checksum.Checked;
				readerSettings.Code39NeedStartStop = this.chkCode39NeedStartStop.Checked;
				// Convert.ToInt32 rounds any fractional value to the nearest integer, with halves
				// going to the even one (2.5 gives 2). The "##0" masks normally keep the values
				// whole anyway.
				readerSettings.ColorProcessingLevel = Convert.ToInt32(this.txtColorProcessingLevel.Value);
				readerSettings.ColorThreshold = Convert.ToInt32(this.txtColorThreshold.Value);
				readerSettings.ConvertUPCEToEAN13 = this.chkConvertUPCEToEAN13.Checked;
				readerSettings.Despeckle = this.chkDespeckle.Checked;
				readerSettings.Encoding = this.lstEncoding.SelectedIndex;
				readerSettings.ErrorCorrection = this.chkErrorCorrection.Checked;
				readerSettings.FastScanLineJump = Convert.ToInt32(this.txtFastScanLineJump.Value);
				readerSettings.GammaCorrection = Convert.ToInt32(this.txtGammaCorrection.Value);
				readerSettings.LineJump = Convert.ToInt32(this.txtLineJump.Value);
				readerSettings.MaxBarcodesPerPage = Convert.ToInt32(this.txtMaxBarcodesPerPage.Value);
				readerSettings.MaxLength = Convert.ToInt32(this.txtMaxLength.Value);
				readerSettings.MedianFilter = this.chkMedianFilter.Checked;
				readerSettings.MinLength = Convert.ToInt32(this.txtMinLength.Value);
				readerSettings.MinOccurrence = Convert.ToInt32(this.txtMinOccurrence.Value);
				readerSettings.MinSeparation = Convert.ToInt32(this.txtMinSeparation.Value);
				readerSettings.MinSpaceBarWidth = Convert.ToInt32(this.txtMinSpaceBarWidth.Value);
				readerSettings.MultipleRead = this.chkMultipleRead.Checked;
				readerSettings.NoiseReduction = Convert.ToInt32(this.txtNoiseReduction.Value);
				readerSettings.Pattern = this.txtPattern.Text;
				readerSettings.PrefOccurrence = Convert.ToInt32(this.txtPrefOccurrence.Value);
				readerSettings.QuietZoneSize = Convert.ToInt32(this.txtQuietZoneSize.Value);
				readerSettings.ReadNumeric = this.chkReadNumeric.Checked;
				readerSettings.ReportUnreadBarcodes = ListCheck(this.lstReportUnreadBarcodes);
				readerSettings.ScanDirection = ListCheck(this.lstScanDirection);
				readerSettings.ShortCode128MinLength = Convert.ToInt32(this.txtShortCode128MinLength.Value);
				readerSettings.ShowCheckDigit = this.chkShowCheckDigit.Checked;
				readerSettings.ShowCodabarStartStop = this.lstShowCodabarStartStop.SelectedIndex;
				readerSettings.SkewedDatamatrix = this.chkSkewedDatamatrix.Checked;
				readerSettings.SkewedLinear = this.chkSkewedLinear.Checked;
				readerSettings.SkewLineJump = Convert.ToInt32(this.txtSkewLineJump.Value);
				readerSettings.SkewTolerance = this.lstSkewTolerance.SelectedIndex;
				readerSettings.TimeOut = Convert.ToInt32(this.txtTimeOut.Value);
				readerSettings.UseFastScan = this.chkUseFastScan.Checked;
				readerSettings.UseOverSampling = this.chkUseOverSampling.Checked;
			}

			/// <summary>
			/// Only the Checked state counts as true, so an Indeterminate item reads as false.
			/// </summary>
			private static bool ListItemCheck(DevExpress.XtraEditors.CheckedComboBoxEdit list, int line)
			{
				return CheckState.Checked == list.Properties.Items[line].CheckState;
			}

			/// <summary>
			/// Builds a bit mask in which item i contributes 2^i when checked. For scan directions,
			/// ticking "Left to right" (item 0) and "Right to left" (item 2) gives 1 + 4 = 5. With
			/// no items ticked the result is 0.
			/// </summary>
			private static int ListCheck(DevExpress.XtraEditors.CheckedComboBoxEdit list)
			{
				int value = 0;
				int mult = 1;
				for (int i = 0; i < list.Properties.Items.Count; ++i)
				{
					if (CheckState.Checked == list.Properties.Items[i].CheckState)
						value += mult;
					mult *= 2;
				}

				return value;
			}

			private static void CheckListItem(DevExpress.XtraEditors.CheckedComboBoxEdit list, int line, bool value)
			{
				list.Properties.Items[line].CheckState = value ? CheckState.Checked : CheckState.Unchecked;
			}

			/// <summary>
			/// Inverse of ListCheck. It peels off the lowest bit for each item in turn. For value 5
			/// over four items: 5 % 2 = 1 checks item 0 and leaves 2, then item 1 is unchecked and
			/// 1 remains, then item 2 is checked and 0 remains, and item 3 is unchecked. Bits above
			/// the item count are ignored. A negative value leaves every item unchecked, because C#
			/// gives -1 as the remainder.
			/// </summary>
			private static void CheckList(DevExpress.XtraEditors.CheckedComboBoxEdit list, int value)
			{
				for (int i = 0; i < list.Properties.Items.Count; ++i)
				{
					list.Properties.Items[i].CheckState = (1 == value % 2) ? CheckState.Checked : CheckState.Unchecked;
					value /= 2;
				}
			}

			/// <summary>
			/// InitializeComponent must run before Display, because the controls Display writes to
			/// are created there.
			/// </summary>
			internal BarcodeOptionsSetupDialog(SoftekSettings softekSettings)
			{
				m_SoftekSettings = softekSettings;
				InitializeComponent();
				this.Display(m_SoftekSettings);
			}

			// Screen may be narrow so ensure page is fully visible
			private void BarcodeOptionsSetupDialog_Load(object sender, EventArgs e)
			{
				// Fixes the height by setting equal minimum and maximum heights. The width may
				// grow to the screen's working-area width but not shrink below the designed width.
				Screen screen = Screen.FromControl(this);
				this.MaximumSize = new System.Drawing.Size(screen.WorkingArea.Width, this.Size.Height);
				this.MinimumSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);
				// The width is capped at 1000 and at the working area. On a screen 1280 wide the
				// form becomes 1000 wide, and the next line places it (1280 - 1000) / 2 = 140
				// pixels in from the working area's left edge, which centres it.
				this.Width = Math.Min(1000, this.MaximumSize.Width);
				this.Left = screen.WorkingArea.Left + ((this.MaximumSize.Width - this.Width) / 2);
			}

			private void btnOK_Click(object sender, EventArgs e)
			{
				// Cleared first so the form stays open if the check or the save throws. Only after
				// both succeed does the result become OK, which closes the dialog.
				this.DialogResult = DialogResult.None;
				try
				{
					CheckSettings();
					Save(m_SoftekSettings);
					this.DialogResult = DialogResult.OK;
				}
				catch (Exception ex)
				{
					// Any exception is shown in a message box titled with the dialog's caption,
					// and the user can correct the values and retry.
					DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, this.Text);
				}
			}

			private void CheckSettings()
			{
			}

			private void btnHelpStandard_Click(object sender, EventArgs e)
			{
				// Asks the shell to open the help section for the Standard tab. The two handlers
				// below do the same for the Advanced and Returned Values tabs, each with its own
				// section anchor.
				System.Diagnostics.Process.Start("https://www.help-site.example/metatool/metatool-help/extraction/060-510/#11");
			}

			private void btnHelpAdvanced_Click(object sender, EventArgs e)
			{
				System.Diagnostics.Process.Start("https://www.help-site.example/metatool/metatool-help/extraction/060-510/#12");
			}

			private void btnHelpReturnedValues_Click(object sender, EventArgs e)
			{
				System.Diagnostics.Process.Start("https://www.help-site.example/metatool/metatool-help/extraction/060-510/#13");
			}
	}
}
