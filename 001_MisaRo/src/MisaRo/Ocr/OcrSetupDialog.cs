/*
 * Lets the user edit OCR settings and preview their effect on a clip of a TIFF image. The
 * constructor copies the caller's settings into m_OcrSettings and loads them into the controls.
 * Each change handler restarts one of two timers. timerImage redraws the snippet, and timerTest
 * runs a full OCR pass when "Auto test" is checked. Test calls LoadBitmap, which renders the
 * snippet through Tocr.OcrSnippet, and then passes that file to Tocr.OcrFile. Every read of
 * OcrSettings writes the current control values into m_OcrSettings, so the snippet and the test
 * always use what is on screen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Properties;
using MisaRo.Rules.Extract;

namespace MisaRo.Ocr
{
	internal partial class OcrSetupDialog : DevExpress.XtraEditors.XtraForm
	{
		private readonly string m_JobName;
		private readonly string m_BatchName;
		private readonly string m_OriginalFileName;
		private readonly string m_TifFileName;
		private readonly bool m_FullPage;
		private readonly RectangleF m_ClipCm;
		private readonly SizeF m_ImageSizeCm;
		private readonly ContentAlignment m_Alignment;
		private readonly string[] m_IndexFieldNames;

		/// <summary>
		/// Writes each control-backed value into the shared m_OcrSettings and returns that same
		/// instance, not a new one. Fields that only the sub-dialogs set, such as AvoidCharSet or
		/// Rotate, are left as they are.
		/// </summary>
		internal TocrSettings OcrSettings
		{
			get
			{
				m_OcrSettings.Brightness = Brightness;
				m_OcrSettings.DropOut = DropOut;
				m_OcrSettings.HorizontalThickness = HorizontalThickness;
				m_OcrSettings.VerticalThickness = VerticalThickness;
				m_OcrSettings.LexType = LexType;
				m_OcrSettings.Confidence = Confidence;
				m_OcrSettings.FontSize = FontSize;
				m_OcrSettings.FontSizeMinimum = FontSizeMinimum;
				m_OcrSettings.FontSizeMaximum = FontSizeMaximum;
				m_OcrSettings.FontMatching = FontMatching;
				m_OcrSettings.Replace = Replace;
				m_OcrSettings.WholeWord = WholeWord;
				m_OcrSettings.CaseSensitive = CaseSensitive;
				m_OcrSettings.TextBy = TextBy;
				m_OcrSettings.OcrFormatter = OcrFormatter;

				return m_OcrSettings;
			}
		}
		/// <summary>
		/// Working settings object, filled through Copy in the constructor. The character-set and
		/// processing-options dialogs write into it directly.
		/// </summary>
		private readonly TocrSettings m_OcrSettings = new TocrSettings();

		private int Brightness { get { return (int)txtBrightness.Value; } }
		/// <summary>
		/// Casts the combo index to the enum, so the item order added in the constructor must match
		/// the enum order. The same holds for LexType and FontMatching.
		/// </summary>
		private TocrSettings.ColorDropOut DropOut { get { return (TocrSettings.ColorDropOut)lstDropOut.SelectedIndex; } }
		/// <summary>
		/// The index equals the digit shown, because the items are "0" through "9" in order.
		/// </summary>
		private int HorizontalThickness { get { return lstHThickening.SelectedIndex; } }
		private int VerticalThickness { get { return lstVThickening.SelectedIndex; } }
		private TocrSettings.Lex LexType { get { return (TocrSettings.Lex)lstLex.SelectedIndex; } }
		private int Confidence { get { return (int)txtConfidence.Value; } }
		/// <summary>
		/// True when "Between" (index 1) is selected and false for "All" (index 0).
		/// </summary>
		private bool FontSize { get { return 0 != radFontSize.SelectedIndex; } }
		private int FontSizeMinimum { get { return (int)txtFontSizeLow.Value; } }
		private int FontSizeMaximum { get { return (int)txtFontSizeHigh.Value; } }
		private TocrSettings.Matching FontMatching { get { return (TocrSettings.Matching)lstBetweenKeep.SelectedIndex; } }
		private bool Replace { get { return chkReplace.Checked; } }
		/// <summary>
		/// WholeWord, CaseSensitive and TextBy have no controls; only the constructor and the
		/// replace-text dialog set them.
		/// </summary>
		private bool WholeWord;
		private bool CaseSensitive;
		private TextBy[] TextBy;
		/// <summary>
		/// The selected item itself, which is null if nothing is selected.
		/// </summary>
		private Format.IOcrFormatter OcrFormatter { get { return (Format.IOcrFormatter)lstFormat.SelectedItem; } }

		private string m_TempTif = string.Empty;
		/// <summary>
		/// LoadBitmap regenerates the snippet only while this is not Undefined. Once OcrSnippet
		/// reports Undefined, later calls return the previous path unchanged.
		/// </summary>
		private GALRANIA.Common.BitmapExt.ColorMode m_TempTifColorMode = GALRANIA.Common.BitmapExt.ColorMode.Bw;

		public OcrSetupDialog(string jobName, string batchName, string originalFileName, string tifFilename, bool fullPage, RectangleF clipCm, SizeF imageSizeCm, ContentAlignment alignment, TocrSettings ocrSettings, string[] indexFieldNames)
		{
			m_JobName = jobName;
			m_BatchName = batchName;
			m_OriginalFileName = originalFileName;
			m_TifFileName = tifFilename;
			m_FullPage = fullPage;
			m_ClipCm = clipCm;
			m_ImageSizeCm = imageSizeCm;
			m_Alignment = alignment;
			m_OcrSettings.Copy(ocrSettings);
			m_IndexFieldNames = indexFieldNames;

			InitializeComponent();

			// Without a TIFF the result group stays disabled, and Test also returns at once.
			grpOCRResult.Enabled = !string.IsNullOrEmpty(m_TifFileName);

			// Item order here must match the enum values that DropOut, LexType and FontMatching
			// cast to.
			lstDropOut.Properties.Items.AddRange(new object[] { "None", "Red", "Green", "Blue" });
			lstLex.Properties.Items.AddRange(new object[] { "Automatic", "On", "Off" });
			lstBetweenKeep.Properties.Items.AddRange(new object[] { "matching lines", "matching words", "matching characters" });

			// InitializeComponent has already wired the change handlers, so these assignments can
			// start timerImage. Its tick runs only once the form's message loop is running.
			lstLex.SelectedIndex = (int)ocrSettings.LexType;
			txtConfidence.Value = ocrSettings.Confidence;
			radFontSize.SelectedIndex = ocrSettings.FontSize ? 1 : 0;
			// Low is set before High because the Low handler raises High to at least Low. For
			// example, stored 30 and 40 with designer values 20 and 20: Low=30 lifts High to 30,
			// then High becomes 40.
			txtFontSizeLow.Value = ocrSettings.FontSizeMinimum;
			txtFontSizeHigh.Value = ocrSettings.FontSizeMaximum;
			lstBetweenKeep.SelectedIndex = (int)ocrSettings.FontMatching;
			txtBrightness.Value = ocrSettings.Brightness;
			lstDropOut.SelectedIndex = (int)ocrSettings.DropOut;
			lstVThickening.SelectedIndex = ocrSettings.VerticalThickness;
			lstHThickening.SelectedIndex = ocrSettings.HorizontalThickness;
			chkReplace.Checked = ocrSettings.Replace;
			WholeWord = ocrSettings.WholeWord;
			CaseSensitive = ocrSettings.CaseSensitive;
			// Shallow array copy, so replacing elements or the whole array here leaves the
			// caller's array untouched.
			TextBy = (TextBy[])ocrSettings.TextBy.Clone();
			Format.IOcrFormatter[] formatters = new Format.IOcrFormatter[] {
				new Format.None.OcrFormatterNone(),
				new Format.Date.OcrFormatterDate(),
				new Format.Amount.OcrFormatterAmount(),
			};
			// Where the stored formatter's Id matches a built-in, the stored instance takes that
			// slot and is selected, which keeps its configured state. If no Id matches, nothing is
			// selected.
			foreach (Format.IOcrFormatter formatter in formatters)
			{
				if (ocrSettings.OcrFormatter.Id == formatter.Id) // Handle external formatter plugins.
				{
					lstFormat.Properties.Items.Add(ocrSettings.OcrFormatter);
					lstFormat.SelectedItem = ocrSettings.OcrFormatter;
				}
				else
					lstFormat.Properties.Items.Add(formatter);
			}
		}

		private void OcrSetupDialog_Load(object sender, EventArgs e)
		{
			// Places the scrollable snippet panel one pixel inside borderPanelSnippet, so that
			// control's border frames it.
			panelSnippet.Location = new Point(borderPanelSnippet.Left + 1, borderPanelSnippet.Top + 1);
			panelSnippet.Size = new Size(borderPanelSnippet.Width - 2, borderPanelSnippet.Height - 2);

			// Locks the designed size as the minimum before the height is changed below.
			MinimumSize = new Size(Size.Width, Size.Height);
			
			var screen = Screen.FromControl(this);
			// Caps the height at 750 or the working-area height, then centres vertically. For a
			// working area with top 0 and height 1040: Height 750, Top = (1040 − 750) / 2 = 145.
			Height = Math.Min(750, screen.WorkingArea.Height);
			Top = screen.WorkingArea.Top + (screen.WorkingArea.Height - Height) / 2;

			// Runs one preview on open, whether or not auto test is checked.
			Test();
		}

		private void OcrSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Disposes the current snippet image when the dialog closes.
			SetBitmap(null);
		}

		/// <summary>
		/// The dialog owns the displayed image, so the previous one is disposed before it is
		/// replaced.
		/// </summary>
		private void SetBitmap(Bitmap bitmap)
		{
			if (null != imgSnippet.Image)
				imgSnippet.Image.Dispose();
			imgSnippet.Image = bitmap;
		}

		private void btnCharSet_Click(object sender, EventArgs e)
		{
			using (CharacterSetSetupDialog dialog = new CharacterSetSetupDialog())
			{
				// Copy variables to dialog.
				dialog.AvoidCharSet = m_OcrSettings.AvoidCharSet;
				if (DialogResult.OK == dialog.ShowDialog())
				{
					// Copy variables from dialog.
					m_OcrSettings.AvoidCharSet = dialog.AvoidCharSet;
					// Reruns the preview only if auto test is checked, because AutoTest does
					// nothing otherwise.
					AutoTest(0);
				}
			}
		}

		private void btnAdvancedSettings_Click(object sender, EventArgs e)
		{
			using (ProcessingOptionsSetupDialog dialog = new ProcessingOptionsSetupDialog())
			{
				dialog.Rotate = m_OcrSettings.Rotate;
				dialog.OrientationType = m_OcrSettings.OrientationType;
				dialog.SpeedType = m_OcrSettings.SpeedType;
				dialog.InvertPage = m_OcrSettings.InvertPage;
				dialog.InvertZones = m_OcrSettings.InvertZones;
				dialog.MergeBreakChars = m_OcrSettings.MergeBreakChars;
				dialog.RejectRubbish = m_OcrSettings.RejectRubbish;
				dialog.OcrB = m_OcrSettings.OcrB;
				dialog.SectionPage = m_OcrSettings.SectionPage;
				dialog.RemoveSpacesBefore = m_OcrSettings.RemoveSpacesBefore;
				dialog.RemoveSpacesBetween = m_OcrSettings.RemoveSpacesBetween;
				dialog.RemoveSpacesAfter = m_OcrSettings.RemoveSpacesAfter;
				dialog.DetectLongSpaces = m_OcrSettings.DetectLongSpaces;
				dialog.LongSpaceLength = m_OcrSettings.LongSpaceLength;
				dialog.LongSpaceSymbol = m_OcrSettings.LongSpaceSymbol;
				if (DialogResult.OK == dialog.ShowDialog())
				{
					m_OcrSettings.Rotate = dialog.Rotate;
					m_OcrSettings.OrientationType = dialog.OrientationType;
					m_OcrSettings.SpeedType = dialog.SpeedType;
					m_OcrSettings.InvertPage = dialog.InvertPage;
					m_OcrSettings.InvertZones = dialog.InvertZones;
					m_OcrSettings.MergeBreakChars = dialog.MergeBreakChars;
					m_OcrSettings.RejectRubbish = dialog.RejectRubbish;
					m_OcrSettings.OcrB = dialog.OcrB;
					m_OcrSettings.SectionPage = dialog.SectionPage;
					m_OcrSettings.RemoveSpacesBefore = dialog.RemoveSpacesBefore;
					m_OcrSettings.RemoveSpacesBetween = dialog.RemoveSpacesBetween;
					m_OcrSettings.RemoveSpacesAfter = dialog.RemoveSpacesAfter;
					m_OcrSettings.DetectLongSpaces = dialog.DetectLongSpaces;
					m_OcrSettings.LongSpaceLength = dialog.LongSpaceLength;
					m_OcrSettings.LongSpaceSymbol = dialog.LongSpaceSymbol;
					AutoTest(0);
				}
			}
		}

		private void radFontSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			panelBetween.Enabled = 1 == radFontSize.SelectedIndex;
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
			Test();
		}

		private void Test()
		{
			if (!string.IsNullOrEmpty(m_TifFileName))
			{
				using (WaitCursor wc = new WaitCursor(this))
				{
					try
					{
						txtResultConfidence.Text = string.Empty;
						txtResultSmallest.Text = string.Empty;
						txtResultLargest.Text = string.Empty;
						txtOCRResult.Text = string.Empty;
						// Disables the button and forces a repaint so the cleared fields show
						// before the OCR call blocks the UI thread.
						btnTest.Enabled = false;
						Update();

						// Regenerates the snippet from the current settings and returns its file
						// path for OCR.
						string tif = LoadBitmap();
						int resolution = new Tiff(tif).Resolution;
						TextBy[] textBys = new TextBy[0];
						// Each Text/By formula pair is evaluated with fixed sample counts, the
						// current time and the index field names as values. The preview therefore
						// shows substituted text.
						if (OcrSettings.Replace)
						{
							textBys = new TextBy[TextBy.Length];
							for (int i = 0; i < textBys.Length; i++)
								textBys[i] = new TextBy(
									Evaluate(TextBy[i].Text, 1, m_JobName, m_BatchName, 13579, 54321, 36791, DateTime.Now, 12345, 456, 228, m_IndexFieldNames, m_OriginalFileName),
									Evaluate(TextBy[i].By, 1, m_JobName, m_BatchName, 13579, 54321, 36791, DateTime.Now, 12345, 456, 228, m_IndexFieldNames, m_OriginalFileName));
						}
						int usedConfidence, usedSmallest, usedLargest;
						string[] txtLines = Tocr.OcrFile(tif, resolution, OcrSettings, out usedConfidence, out usedSmallest, out usedLargest, textBys, OcrFormatter, false);
						if (0 == txtLines.Length)
							txtOCRResult.Text = "{No text found}";
						else
						{
							txtResultConfidence.Text = Convert.ToString(usedConfidence);
							// A zero smallest or largest size is shown as blank, not as "0".
							txtResultSmallest.Text = (0 != usedSmallest) ? Convert.ToString(usedSmallest) : string.Empty;
							txtResultLargest.Text = (0 != usedLargest) ? Convert.ToString(usedLargest) : string.Empty;
							txtOCRResult.Lines = txtLines;
						}
					}
					finally
					{
						// Runs even when OCR throws, so the button does not stay disabled. While
						// auto test is on, the timer drives tests and the button stays off.
						btnTest.Enabled = !chkAutoTest.Checked;
					}
				}
			}
		}

		/// <summary>
		/// Any exception from the formula evaluator is swallowed and gives an empty string. A bad
		/// formula then becomes an empty replacement and does not abort the test.
		/// </summary>
		private static string Evaluate(string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
		{
			string s = string.Empty;
			try
			{
				s = EvaluateSetFieldValue.Instance.Evaluate(formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName);
			}
			catch (Exception)
			{ }
			return s;
		}

		private void txtBrightness_EditValueChanged(object sender, EventArgs e)
		{
			// Spin edits wait 500 ms so that typing or spinning settles first; the combo handlers
			// below redraw almost at once.
			LoadSnippet(500);
		}

		private void lstDropOut_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadSnippet(0);
		}

		private void lstHThickening_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadSnippet(0);
		}

		private void lstVThickening_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadSnippet(0);
		}

		/// <summary>
		/// Restarting the timer turns a burst of changes into one tick after the last one. A delay
		/// of zero or less becomes 1 ms because Timer.Interval must be positive.
		/// </summary>
		private void LoadSnippet(int delay)
		{
			timerImage.Stop();
			timerImage.Interval = 0 >= delay ? 1 : delay;
			timerImage.Start();
		}

		private void timerImage_Tick(object sender, EventArgs e)
		{
			timerImage.Stop();
			// A test already reloads the snippet through LoadBitmap, so the bitmap is loaded
			// separately only when auto test is off.
			if (chkAutoTest.Checked)
				AutoTest(0);
			else
				LoadBitmap();
		}

		private string LoadBitmap()
		{
			if (GALRANIA.Common.BitmapExt.ColorMode.Undefined != m_TempTifColorMode)
			{
				GALRANIA.Common.BitmapExt.ColorMode colorMode;
				m_TempTif = Tocr.OcrSnippet(m_TifFileName, m_FullPage, m_ClipCm, m_ImageSizeCm, m_Alignment, OcrSettings, out colorMode);
				m_TempTifColorMode = colorMode;
				SetBitmap(new Tiff(m_TempTif).Bitmap);
			}
			return m_TempTif;
		}

		private void txtConfidence_EditValueChanged(object sender, EventArgs e)
		{
			AutoTest(500);
		}

		private void lstLex_SelectedIndexChanged(object sender, EventArgs e)
		{
			AutoTest(500);
		}

		private void chkAutoTest_CheckedChanged(object sender, EventArgs e)
		{
			// Enabled only when auto test is off and the clip has a positive width and height.
			btnTest.Enabled = !(chkAutoTest.Checked) && ((0 < m_ClipCm.Width) && (0 < m_ClipCm.Height));
			AutoTest(0);
		}

		/// <summary>
		/// Same restart-and-debounce scheme as LoadSnippet, but does nothing unless auto test is
		/// checked.
		/// </summary>
		private void AutoTest(int delay)
		{
			if (chkAutoTest.Checked)
			{
				timerTest.Stop();
				timerTest.Interval = 0 >= delay ? 1 : delay;
				timerTest.Start();
			}
		}

		private void timerTest_Tick(object sender, EventArgs e)
		{
			// One-shot timer: stopped before Test so a slow OCR run does not queue another tick.
			timerTest.Stop();
			Test();
		}

		private void chkReplace_CheckedChanged(object sender, EventArgs e)
		{
			btnReplace.Enabled = chkReplace.Checked;
			AutoTest(500);
		}

		private void btnReplace_Click(object sender, EventArgs e)
		{
			using (ReplaceTextSetupDialog dialog = new ReplaceTextSetupDialog(WholeWord, CaseSensitive, m_IndexFieldNames, TextBy))
			{
				if (DialogResult.OK == dialog.ShowDialog())
				{
					WholeWord = dialog.WholeWord;
					CaseSensitive = dialog.CaseSensitive;
					// Takes the dialog's array as the new working list; OcrSettings picks it up on
					// the next read.
					TextBy = dialog.TextBy;
					AutoTest(0);
				}
			}
		}

		private void txtFontSizeLow_EditValueChanged(object sender, EventArgs e)
		{
			// Keeps Low ≤ High. Raising Low to 25 while High is 20 sets High to 25; that fires the
			// High handler, whose check then passes.
			if (txtFontSizeHigh.Value < txtFontSizeLow.Value)
				txtFontSizeHigh.Value = txtFontSizeLow.Value;
			AutoTest(500);
		}

		private void txtFontSizeHigh_EditValueChanged(object sender, EventArgs e)
		{
			if (txtFontSizeLow.Value > txtFontSizeHigh.Value)
				txtFontSizeLow.Value = txtFontSizeHigh.Value;
			AutoTest(500);
		}

		private void lstFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The Setup button is enabled only for formatters that report HasSetup.
			btnFormat.Enabled = OcrFormatter.HasSetup();
			AutoTest(500);
		}

		private void btnFormat_Click(object sender, EventArgs e)
		{
			if (OcrFormatter.HasSetup())
			{
				// Configures the selected instance in place. When it is the stored formatter, the
				// changes go to the object that OcrSettings returns.
				OcrFormatter.Setup();
				AutoTest(500);
			}
		}
		
		private void btnHelp_Click(object sender, EventArgs e)
		{
			Process.Start("https://www.vendor.example/metatool/metatool-help/validation/080-210/#03");
		}
	}
}
