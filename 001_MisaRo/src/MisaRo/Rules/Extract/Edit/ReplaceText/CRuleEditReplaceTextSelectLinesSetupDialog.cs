/*
 * Edits the settings of a select-lines-by-mask-or-words rule. The constructor copies a SelectLines
 * object into the controls, and the SelectLines property reads the controls back into a new
 * object. Masks are shown through ValidateMask.Localize and stored through ValidateMask.Normalize.
 * btnOK_Click keeps the dialog open until the custom line list and any non-empty masks pass their
 * checks. m_Widths is measured once, right after InitializeComponent. ResizeWords then uses it on
 * Load and on every later Resize to stretch the three word columns evenly as the form widens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using GALRANIA;
using MisaRo.Dialog;
using MisaRo.Properties;
using MisaRo.Rules.Extract.Find.LineMask;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Extract.Edit.ReplaceText {
	public partial class CRuleEditReplaceTextSelectLinesSetupDialog : XtraForm {
		#region Private Variables

		/// <summary>
		/// Designer spacing measured in the constructor. [0] is the form width not used by the
		/// three word columns. [1] is the gap from the first accept column to its number labels.
		/// [2] is the gap from "Reject:" to the reject number labels. [3] is the gap from any
		/// number label to its box. [4] is the reject box width, which also shows that measuring
		/// has been done. [5] is the margin from the reject column to Cancel's right edge.
		/// </summary>
		private readonly int[] m_Widths = new int[6];

		#endregion

		public CRuleEditReplaceTextSelectLinesSetupDialog( SelectLines selectLines ) {
			InitializeComponent();

			// These measurements must come before anything resizes the controls, since ResizeWords
			// treats them as the fixed designer spacing.
			m_Widths[0] = Width - (3 * txtSubValueAcceptWord01.Width);
			m_Widths[1] = Gap( txtSubValueAcceptWord01, lblAccept11 );
			m_Widths[2] = Gap( lblSubValueRejectWords, lblReject01 );
			m_Widths[3] = Gap( lblReject01, txtSubValueRejectWord01 );
			m_Widths[4] = txtSubValueRejectWord01.Width;
			m_Widths[5] = btnCancel.Right - txtSubValueRejectWord01.Right;

			// Called before ValidateMask fills the accept and reject popup menus with items that
			// call back into the ItemClick handlers below.
			barManagerForPopupMenu.ForceLinkCreate();
			ValidateMask.Instance.UpdateMenu( popupMenuAcceptFilter, popupMenuAcceptFilter_ItemClick );
			ValidateMask.Instance.UpdateMenu( popupMenuRejectFilter, popupMenuRejectFilter_ItemClick );

			chkWholeWord.Checked = selectLines.WholeWord;
			chkCaseSensitive.Checked = selectLines.CaseSensitive;
			// Setting Text raises EditValueChanged, so the length box is enabled for a non-empty
			// mask and the mask is coloured by validity.
			txtSubValueAcceptFilter.Text = ValidateMask.Instance.Localize( selectLines.AcceptMask );
			txtSubValueAcceptLength.Value = selectLines.AcceptLength;
			txtSubValueRejectFilter.Text = ValidateMask.Instance.Localize( selectLines.RejectMask );
			txtSubValueRejectLength.Value = selectLines.RejectLength;

			// Last maps to 2, First to 1, and any other value to 0. This is the same order the
			// SelectLines getter uses to read the radio group back.
			radValue.SelectedIndex = selectLines.MatchType == CRuleFindLineMask.Match.Last ? 2 : selectLines.MatchType == CRuleFindLineMask.Match.First ? 1 : 0;

			m_AcceptCustomCharacterMask = selectLines.AcceptCustomCharacterMask;
			m_RejectCustomCharacterMask = selectLines.RejectCustomCharacterMask;
			TextEdit[] acceptTextEdits = { txtSubValueAcceptWord01, txtSubValueAcceptWord02, txtSubValueAcceptWord03, txtSubValueAcceptWord04, txtSubValueAcceptWord05, txtSubValueAcceptWord06, txtSubValueAcceptWord07, txtSubValueAcceptWord08, txtSubValueAcceptWord09, txtSubValueAcceptWord10, txtSubValueAcceptWord11, txtSubValueAcceptWord12, txtSubValueAcceptWord13, txtSubValueAcceptWord14, txtSubValueAcceptWord15, txtSubValueAcceptWord16, txtSubValueAcceptWord17, txtSubValueAcceptWord18, txtSubValueAcceptWord19, txtSubValueAcceptWord20 };
			// Only as many boxes as there are words are filled. Words beyond the 20 accept boxes,
			// or beyond the 10 reject boxes below, are not shown.
			for (int i = 0; i < selectLines.AcceptWords.Length && i < acceptTextEdits.Length; i++) {
				acceptTextEdits[i].Text = selectLines.AcceptWords[i];
			}

			TextEdit[] rejectTextEdits = { txtSubValueRejectWord01, txtSubValueRejectWord02, txtSubValueRejectWord03, txtSubValueRejectWord04, txtSubValueRejectWord05, txtSubValueRejectWord06, txtSubValueRejectWord07, txtSubValueRejectWord08, txtSubValueRejectWord09, txtSubValueRejectWord10 };
			for (int i = 0; i < selectLines.RejectWords.Length && i < rejectTextEdits.Length; i++) {
				rejectTextEdits[i].Text = selectLines.RejectWords[i];
			}

			// Second maps to 1, FirstAndSecond to 2, CustomList to 3, and anything else to 0
			// ("Match"). The index order matches the Lines property.
			lstLines.SelectedIndex = selectLines.Lines == CRuleFindLineMask.LineSelection.Second ? 1 : selectLines.Lines == CRuleFindLineMask.LineSelection.FirstAndSecond ? 2 : selectLines.Lines == CRuleFindLineMask.LineSelection.CustomList ? 3 : 0;
			txtCustomSelection.Text = selectLines.CustomSelection;
		}

		#region Properties

		/// <summary>
		/// Builds a new SelectLines on each read. The two custom character masks come from the
		/// fields, which the Custom... dialogs may have replaced. Normalize is called on both mask
		/// texts here, and btnOK_Click has already parsed each non-empty one.
		/// </summary>
		internal SelectLines SelectLines {
			get {
				SelectLines selectLines = new SelectLines {
					WholeWord = chkWholeWord.Checked,
					CaseSensitive = chkCaseSensitive.Checked,
					AcceptMask = ValidateMask.Instance.Normalize( txtSubValueAcceptFilter.Text ),
					AcceptLength = (int) txtSubValueAcceptLength.Value,
					RejectMask = ValidateMask.Instance.Normalize( txtSubValueRejectFilter.Text ),
					RejectLength = (int) txtSubValueRejectLength.Value,
					MatchType = new[] {
						CRuleFindLineMask.Match.Any,
						CRuleFindLineMask.Match.First,
						CRuleFindLineMask.Match.Last }[radValue.SelectedIndex],
					AcceptCustomCharacterMask = m_AcceptCustomCharacterMask,
					RejectCustomCharacterMask = m_RejectCustomCharacterMask
				};
				List<string> acceptWords = new List<string>();
				TextEdit[] acceptTextEdits = { txtSubValueAcceptWord01, txtSubValueAcceptWord02, txtSubValueAcceptWord03, txtSubValueAcceptWord04, txtSubValueAcceptWord05, txtSubValueAcceptWord06, txtSubValueAcceptWord07, txtSubValueAcceptWord08, txtSubValueAcceptWord09, txtSubValueAcceptWord10, txtSubValueAcceptWord11, txtSubValueAcceptWord12, txtSubValueAcceptWord13, txtSubValueAcceptWord14, txtSubValueAcceptWord15, txtSubValueAcceptWord16, txtSubValueAcceptWord17, txtSubValueAcceptWord18, txtSubValueAcceptWord19, txtSubValueAcceptWord20 };
				// Empty boxes are skipped, so gaps close up: text only in boxes 1 and 3 gives a
				// two-word array.
				foreach (TextEdit textEdit in acceptTextEdits) {
					if (!string.IsNullOrEmpty( textEdit.Text )) {
						acceptWords.Add( textEdit.Text );
					}
				}
				selectLines.AcceptWords = acceptWords.ToArray();
				List<string> rejectWords = new List<string>();
				TextEdit[] rejectTextEdits = { txtSubValueRejectWord01, txtSubValueRejectWord02, txtSubValueRejectWord03, txtSubValueRejectWord04, txtSubValueRejectWord05, txtSubValueRejectWord06, txtSubValueRejectWord07, txtSubValueRejectWord08, txtSubValueRejectWord09, txtSubValueRejectWord10 };
				foreach (TextEdit textEdit in rejectTextEdits) {
					if (!string.IsNullOrEmpty( textEdit.Text )) {
						rejectWords.Add( textEdit.Text );
					}
				}
				selectLines.RejectWords = rejectWords.ToArray();
				selectLines.Lines = Lines;
				selectLines.CustomSelection = txtCustomSelection.Text;

				return selectLines;
			}
		}

		private CRuleFindLineMask.LineSelection Lines {
			get {
				// Array order follows the combo items: Match, Line below match, Match and line
				// below, Custom selection.
				return new[] {
                    CRuleFindLineMask.LineSelection.First,
					CRuleFindLineMask.LineSelection.Second,
					CRuleFindLineMask.LineSelection.FirstAndSecond,
					CRuleFindLineMask.LineSelection.CustomList }[lstLines.SelectedIndex];
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Horizontal space between the right edge of left and the left edge of right. It is
		/// negative when they overlap.
		/// </summary>
		private static int Gap( Control left, Control right ) {
			return right.Left - left.Right;
		}

		#endregion

		#region Form events

		// Form events

		private void CRuleEditReplaceTextSelectLinesSetupDialog_Load( object sender, EventArgs e ) {
			// The width may grow up to the screen's working area, but not below the designer size.
			// Height is pinned both ways, so only horizontal resizing is possible.
			Screen screen = Screen.FromControl( this );
			MaximumSize = new Size( screen.WorkingArea.Width, Size.Height );
			MinimumSize = new Size( Size.Width, Size.Height );
			// Lays the word rows out once for the starting size.
			ResizeWords();
		}

		private void CRuleEditReplaceTextSelectLinesSetupDialog_Resize( object sender, EventArgs e ) {
			// A form that scales to its font is resized in InitializeComponent, before the
			// constructor has measured m_Widths; Load lays the words out then.
			if (0 < m_Widths[4]) ResizeWords();
		}

		/// <summary>
		/// Each row holds five controls. First comes accept box 1–10, then its 11–20 label and
		/// accept box 11–20, then the reject number label and reject box. The first two columns
		/// flow rightward from the first box. The reject column is pinned to Cancel's right edge,
		/// and its label is placed to the left of it.
		/// </summary>
		private void ResizeWords() {
			SuspendLayout();
			Control[][] words = {
				new Control[] { txtSubValueAcceptWord01, lblAccept11, txtSubValueAcceptWord11, lblReject01, txtSubValueRejectWord01 },
				new Control[] { txtSubValueAcceptWord02, lblAccept12, txtSubValueAcceptWord12, lblReject02, txtSubValueRejectWord02 },
				new Control[] { txtSubValueAcceptWord03, lblAccept13, txtSubValueAcceptWord13, lblReject03, txtSubValueRejectWord03 },
				new Control[] { txtSubValueAcceptWord04, lblAccept14, txtSubValueAcceptWord14, lblReject04, txtSubValueRejectWord04 },
				new Control[] { txtSubValueAcceptWord05, lblAccept15, txtSubValueAcceptWord15, lblReject05, txtSubValueRejectWord05 },
				new Control[] { txtSubValueAcceptWord06, lblAccept16, txtSubValueAcceptWord16, lblReject06, txtSubValueRejectWord06 },
				new Control[] { txtSubValueAcceptWord07, lblAccept17, txtSubValueAcceptWord17, lblReject07, txtSubValueRejectWord07 },
				new Control[] { txtSubValueAcceptWord08, lblAccept18, txtSubValueAcceptWord18, lblReject08, txtSubValueRejectWord08 },
				new Control[] { txtSubValueAcceptWord09, lblAccept19, txtSubValueAcceptWord19, lblReject09, txtSubValueRejectWord09 },
				new Control[] { txtSubValueAcceptWord10, lblAccept20, txtSubValueAcceptWord20, lblReject10, txtSubValueRejectWord10 }
			};
			// The three boxes share whatever width is left after the fixed part, using integer
			// division. For example, if m_Widths[0] is Width minus 360, each box is 120 wide.
			// Widening the form by 90 makes each box 150.
			foreach (Control[] word in words) {
				word[0].Size = word[2].Size = word[4].Size = new Size( (Width - m_Widths[0]) / 3, word[0].Height );
				word[1].Location = new Point( word[0].Right + m_Widths[1], word[1].Top );
				word[2].Location = new Point( word[1].Right + m_Widths[3], word[2].Top );
				word[4].Location = new Point( btnCancel.Right - m_Widths[5] - word[4].Width, word[4].Top );
				word[3].Location = new Point( word[4].Left - m_Widths[3] - word[3].Width, word[3].Top );
				// The "Reject:" heading sits beside the first row only, so it is moved just once.
				if (txtSubValueAcceptWord01 == word[0]) {
					lblSubValueRejectWords.Location = new Point( word[3].Left - m_Widths[2] - lblSubValueRejectWords.Width, lblSubValueRejectWords.Top );
				}
			}
			ResumeLayout();
		}

		private void lstLines_SelectedIndexChanged( object sender, EventArgs e ) {
			// The custom list label, tip and text box are enabled only while "Custom selection" is
			// chosen.
			lblCustomSelection.Enabled = tipCustomSelection.Enabled = txtCustomSelection.Enabled = CRuleFindLineMask.LineSelection.CustomList == Lines;
		}

		private void popupMenuAcceptFilter_ItemClick( object sender, ItemClickEventArgs e ) {
			// Applies the chosen menu item to the accept mask text box.
			GALRANIA.Common.ValidateText.UpdateText( txtSubValueAcceptFilter, e.Item );
		}

		private void txtSubValueAcceptFilter_EditValueChanged( object sender, EventArgs e ) {
			// A minimum length only applies when there is a mask, so the length box is enabled
			// only when the mask text is non-empty.
			txtSubValueAcceptLength.Enabled = (0 < txtSubValueAcceptFilter.Text.Length);
			SubValueValidateAcceptFilter();
		}

		/// <summary>
		/// Normalize is used only as a parse test, and its result is discarded. A throw turns the
		/// text red; otherwise the text takes the label's colour.
		/// </summary>
		private void SubValueValidateAcceptFilter() {
			try {
				ValidateMask.Instance.Normalize( txtSubValueAcceptFilter.Text );
				txtSubValueAcceptFilter.Properties.Appearance.ForeColor = lblSubValueAcceptFilter.Appearance.ForeColor;
			} catch (Exception) {
				txtSubValueAcceptFilter.Properties.Appearance.ForeColor = Color.Red;
			}
		}

		private void btnSubValueAcceptFilter_Click( object sender, EventArgs e ) {
			GALRANIA.Common.Utilities.ShowMenu( this, btnSubValueAcceptFilter, popupMenuAcceptFilter );
		}

		/// <summary>
		/// Replaces the accept character mask only when the sub-dialog ends with OK; Cancel leaves
		/// the current mask in place.
		/// </summary>
		private void btnAcceptCustomCharacters_Click( object sender, EventArgs e ) {
			using (CustomCharacterMaskSetupDialog dialog = new CustomCharacterMaskSetupDialog( m_AcceptCustomCharacterMask )) {
				if (DialogResult.OK == dialog.ShowDialog()) {
					m_AcceptCustomCharacterMask = dialog.CustomCharacterMask;
				}
			}
		}

		private void txtSubValueRejectFilter_EditValueChanged( object sender, EventArgs e ) {
			// Same rule as the accept side: the length box is enabled only when a reject mask is
			// entered.
			txtSubValueRejectLength.Enabled = (0 < txtSubValueRejectFilter.Text.Length);
			SubValueValidateRejectFilter();
		}

		/// <summary>
		/// Same check as the accept mask: text is red while Normalize throws.
		/// </summary>
		private void SubValueValidateRejectFilter() {
			try {
				ValidateMask.Instance.Normalize( txtSubValueRejectFilter.Text );
				txtSubValueRejectFilter.Properties.Appearance.ForeColor = lblSubValueRejectFilter.Appearance.ForeColor;
			} catch (Exception) {
				txtSubValueRejectFilter.Properties.Appearance.ForeColor = Color.Red;
			}
		}

		private void btnSubValueRejectFilter_Click( object sender, EventArgs e ) {
			GALRANIA.Common.Utilities.ShowMenu( this, btnSubValueRejectFilter, popupMenuRejectFilter );
		}

		private void popupMenuRejectFilter_ItemClick( object sender, ItemClickEventArgs e ) {
			// Applies the chosen menu item to the reject mask text box.
			GALRANIA.Common.ValidateText.UpdateText( txtSubValueRejectFilter, e.Item );
		}

		/// <summary>
		/// Replaces the reject character mask only when the sub-dialog ends with OK.
		/// </summary>
		private void btnRejectCustomCharacters_Click( object sender, EventArgs e ) {
			using (CustomCharacterMaskSetupDialog dialog = new CustomCharacterMaskSetupDialog( m_RejectCustomCharacterMask )) {
				if (DialogResult.OK == dialog.ShowDialog()) {
					m_RejectCustomCharacterMask = dialog.CustomCharacterMask;
				}
			}
		}

		#endregion

		#region Dialog Box Setup

		// Form events
		private void btnOK_Click( object sender, EventArgs e ) {
			// Resets the result first, so any failed check below leaves the form open. Each check
			// focuses its control before it can throw, so the user lands on the field named in the
			// message box.
			DialogResult = DialogResult.None;
			try {
				if (CRuleFindLineMask.LineSelection.CustomList == Lines) {
					txtCustomSelection.Focus();
					// Any exception from checking the list ends up in the message box below.
					GALRANIA.Common.NumberList.Validate( txtCustomSelection.Text );
				}
				if (0 < txtSubValueAcceptFilter.Text.Length) {
					int length;
					try {
						txtSubValueAcceptFilter.Focus();
						// Parse errors are replaced by a short message. The parsed length sets the
						// upper bound for the minimum length.
						length = new ExpandedMask( ValidateMask.Instance.Normalize( txtSubValueAcceptFilter.Text ) ).Length; // Does the mask text parse?
					} catch (Exception) {
						throw new Exception( "Invalid Accept Mask" );
					}
					// The minimum length must lie in 1..length. With a mask of length 5, a minimum
					// of 6 gives "may not exceed the mask length: 5".
					if (0 >= txtSubValueAcceptLength.Value) {
						txtSubValueAcceptLength.Focus();
						throw new Exception( "The Accept minimum length must be at least 1." );
					}
					if (txtSubValueAcceptLength.Value > length) {
						txtSubValueAcceptLength.Focus();
						throw new Exception( string.Format( "The minimum length may not exceed the mask length: {0}", length ) );
					}
				}
				if (0 < txtSubValueRejectFilter.Text.Length) {
					int length;
					try {
						txtSubValueRejectFilter.Focus();
						// Same three checks as the accept mask, applied to the reject mask and its
						// length.
						length = new ExpandedMask( ValidateMask.Instance.Normalize( txtSubValueRejectFilter.Text ) ).Length; // Does the mask text parse?
					} catch (Exception) {
						throw new Exception( "Invalid Reject Mask" );
					}
					if (0 >= txtSubValueRejectLength.Value) {
						txtSubValueRejectLength.Focus();
						throw new Exception( "The Reject minimum length must be at least 1." );
					}
					if (txtSubValueRejectLength.Value > length) {
						txtSubValueRejectLength.Focus();
						throw new Exception( string.Format( "The minimum length may not exceed the mask length: {0}", length ) );
					}
				}
				DialogResult = DialogResult.OK;
			} catch (Exception ex) {
				// Shows the exception's message with the dialog's title as the caption.
				XtraMessageBox.Show( ex.Message, Text );
			}
		}

		#endregion

		private void btnHelp_Click( object sender, EventArgs e ) {
			// Opens the help page through the shell's default handler for the address.
			Process.Start("https://help.example/metatool/metatool-help/extraction/060-660/#05");
		}
	}
}
