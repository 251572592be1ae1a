using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALRANIA.Common;

namespace MisaRo.Ocr
{
	/// <summary>
	/// Edits the OCR engine's processing options. The caller sets every property before
	/// ShowDialog and reads them back after OK. LongSpaceLength is in centimetres and is shown in
	/// the region's unit.
	/// </summary>
	internal class ProcessingOptionsSetupDialog : XtraForm
	{
		private CheckEdit chkRotate;
		private ComboBoxEdit lstOrientation;
		private LabelControl lblSpeed;
		private ComboBoxEdit lstSpeed;
		private CheckEdit chkInvertPage;
		private CheckEdit chkInvertZones;
		private CheckEdit chkRejectRubbish;
		private CheckEdit chkMergeBreakChars;
		private CheckEdit chkOcrB;
		private CheckEdit chkSectionPage;
		private LabelControl lblRemoveSpaces;
		private CheckEdit chkRemoveSpacesBefore;
		private CheckEdit chkRemoveSpacesBetween;
		private CheckEdit chkRemoveSpacesAfter;
		private CheckEdit chkDetectLongSpaces;
		private SpinEdit txtLongSpaceLength;
		private LabelControl lblLongSpaceUnit;
		private LabelControl lblLongSpaceSymbol;
		private TextEdit txtLongSpaceSymbol;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		/// <summary>
		/// True: the page is read in the orientation OrientationType names; false: the engine
		/// detects the orientation.
		/// </summary>
		internal bool Rotate { get { return chkRotate.Checked; } set { chkRotate.Checked = value; } }
		internal TocrSettings.Orientation OrientationType { get { return (TocrSettings.Orientation)Math.Max(0, lstOrientation.SelectedIndex); } set { lstOrientation.SelectedIndex = (int)value; } }
		internal TocrSettings.Speed SpeedType { get { return (TocrSettings.Speed)Math.Max(0, lstSpeed.SelectedIndex); } set { lstSpeed.SelectedIndex = (int)value; } }
		internal bool InvertPage { get { return chkInvertPage.Checked; } set { chkInvertPage.Checked = value; } }
		internal bool InvertZones { get { return chkInvertZones.Checked; } set { chkInvertZones.Checked = value; } }
		internal bool RejectRubbish { get { return chkRejectRubbish.Checked; } set { chkRejectRubbish.Checked = value; } }
		internal bool MergeBreakChars { get { return chkMergeBreakChars.Checked; } set { chkMergeBreakChars.Checked = value; } }
		internal bool OcrB { get { return chkOcrB.Checked; } set { chkOcrB.Checked = value; } }
		internal bool SectionPage { get { return chkSectionPage.Checked; } set { chkSectionPage.Checked = value; } }
		internal bool RemoveSpacesBefore { get { return chkRemoveSpacesBefore.Checked; } set { chkRemoveSpacesBefore.Checked = value; } }
		internal bool RemoveSpacesBetween { get { return chkRemoveSpacesBetween.Checked; } set { chkRemoveSpacesBetween.Checked = value; } }
		internal bool RemoveSpacesAfter { get { return chkRemoveSpacesAfter.Checked; } set { chkRemoveSpacesAfter.Checked = value; } }
		internal bool DetectLongSpaces { get { return chkDetectLongSpaces.Checked; } set { chkDetectLongSpaces.Checked = value; } }
		internal float LongSpaceLength { get { return Utilities.LocalToCm(txtLongSpaceLength.Value); } set { txtLongSpaceLength.Value = Utilities.CmToLocal(value); } }
		internal string LongSpaceSymbol { get { return txtLongSpaceSymbol.Text; } set { txtLongSpaceSymbol.Text = value; } }

		internal ProcessingOptionsSetupDialog()
		{
			InitializeComponent();
			lstOrientation.Properties.Items.AddRange(new object[] { "As scanned", "Turned 90°", "Turned 180°", "Turned 270°" });
			lstSpeed.Properties.Items.AddRange(new object[] { "Slow", "Medium", "Fast", "Express" });
			lblLongSpaceUnit.Text = RegionInfo.CurrentRegion.IsMetric ? "cm" : "inch";
		}

		private void ProcessingOptionsSetupDialog_Load(object sender, EventArgs e)
		{
			// The caller sets the properties after construction, so the editors that depend on a
			// check box are enabled here.
			chkRotate_CheckedChanged(sender, e);
			chkDetectLongSpaces_CheckedChanged(sender, e);
		}

		private void chkRotate_CheckedChanged(object sender, EventArgs e)
		{
			lstOrientation.Enabled = chkRotate.Checked;
		}

		private void chkDetectLongSpaces_CheckedChanged(object sender, EventArgs e)
		{
			txtLongSpaceLength.Enabled = lblLongSpaceUnit.Enabled = lblLongSpaceSymbol.Enabled = txtLongSpaceSymbol.Enabled = chkDetectLongSpaces.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.None;
			if (DetectLongSpaces && 0 >= txtLongSpaceLength.Value)
			{
				txtLongSpaceLength.Focus();
				XtraMessageBox.Show("Please enter the length of a long space.", Text);
				return;
			}
			DialogResult = DialogResult.OK;
		}

		private static CheckEdit Check(int x, int y, string caption, int tabIndex)
		{
			return new CheckEdit { Location = new Point(x, y), Size = new Size(200, 19), TabIndex = tabIndex, Properties = { Caption = caption } };
		}

		private void InitializeComponent()
		{
			chkRotate = Check(10, 12, "Fixed page orientation:", 0);
			chkRotate.CheckedChanged += chkRotate_CheckedChanged;
			lstOrientation = new ComboBoxEdit { Location = new Point(216, 11), Size = new Size(140, 20), TabIndex = 1 };
			lstSpeed = new ComboBoxEdit { Location = new Point(216, 37), Size = new Size(140, 20), TabIndex = 3 };
			foreach (ComboBoxEdit combo in new[] { lstOrientation, lstSpeed })
				combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			lblSpeed = new LabelControl { Location = new Point(12, 40), TabIndex = 2, Text = "Speed:" };
			chkInvertPage = Check(10, 66, "Invert the whole page", 4);
			chkInvertZones = Check(10, 90, "Invert white on black zones", 5);
			chkRejectRubbish = Check(10, 114, "Reject rubbish lines", 6);
			chkMergeBreakChars = Check(10, 138, "Merge broken characters", 7);
			chkOcrB = Check(216, 66, "OCR-B font", 8);
			chkSectionPage = Check(216, 90, "Section the page", 9);
			lblRemoveSpaces = new LabelControl { Location = new Point(12, 170), TabIndex = 10, Text = "Remove spaces in numbers:" };
			chkRemoveSpacesBefore = Check(10, 190, "Preceding a digit", 11);
			chkRemoveSpacesBetween = Check(10, 214, "Between digits", 12);
			chkRemoveSpacesAfter = Check(10, 238, "Following a digit", 13);
			chkDetectLongSpaces = Check(10, 270, "Detect long spaces from:", 14);
			chkDetectLongSpaces.CheckedChanged += chkDetectLongSpaces_CheckedChanged;
			txtLongSpaceLength = new SpinEdit { Location = new Point(216, 269), Size = new Size(80, 20), TabIndex = 15, Properties = { MinValue = 0, MaxValue = 100, Mask = { EditMask = "0.00" } } };
			lblLongSpaceUnit = new LabelControl { Location = new Point(302, 272), TabIndex = 16 };
			lblLongSpaceSymbol = new LabelControl { Location = new Point(30, 298), TabIndex = 17, Text = "Show a long space as:" };
			txtLongSpaceSymbol = new TextEdit { Location = new Point(216, 295), Size = new Size(80, 20), TabIndex = 18 };
			btnOK = new SimpleButton { Location = new Point(200, 330), Size = new Size(75, 23), TabIndex = 19, Text = "OK" };
			btnOK.Click += btnOK_Click;
			btnCancel = new SimpleButton { Location = new Point(281, 330), Size = new Size(75, 23), TabIndex = 20, Text = "Cancel", DialogResult = DialogResult.Cancel };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(368, 365);
			Controls.AddRange(new Control[] { chkRotate, lstOrientation, lblSpeed, lstSpeed, chkInvertPage, chkInvertZones, chkRejectRubbish, chkMergeBreakChars, chkOcrB, chkSectionPage,
				lblRemoveSpaces, chkRemoveSpacesBefore, chkRemoveSpacesBetween, chkRemoveSpacesAfter, chkDetectLongSpaces, txtLongSpaceLength, lblLongSpaceUnit, lblLongSpaceSymbol, txtLongSpaceSymbol, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Processing Options - Setup";
			Load += ProcessingOptionsSetupDialog_Load;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
