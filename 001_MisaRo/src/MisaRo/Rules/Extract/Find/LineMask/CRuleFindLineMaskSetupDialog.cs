/*
 * Edits the settings of a CRuleFindLineMask. The constructor copies the rule's values into the
 * controls. The read-only properties turn the control state back into rule values, which the
 * caller reads after the dialog closes with OK. Masks are shown in localized form and converted
 * back with ValidateMask.Normalize on every read. The two custom character masks are edited in
 * separate sub-dialogs and kept in fields. btnOK_Click validates the input before it lets the
 * dialog close, and ResizeWords re-lays out the word grid whenever the width changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Dialog;
using MisaRo.Properties;
using MisaRoLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Extract.Find.LineMask {
    // Search a line for an expression. 
    //
    internal partial class CRuleFindLineMaskSetupDialog : XtraForm {
        internal string IndexFieldName {
            get {
                return lstSubValueField.Text;
            }
        }
        internal string SourceFieldName {
            get {
                return lstSubValueSourceField.Text;
            }
        }
        internal bool WholeWord {
            get {
                return chkWholeWord.Checked;
            }
        }
        internal bool CaseSensitive {
            get {
                return chkCaseSensitive.Checked;
            }
        }
        internal bool AppendToField {
            get {
                return chkAppend.Checked;
            }
        }
        internal bool ClearIfBlank {
            get {
                return chkClear.Checked;
            }
        }
        internal bool DeleteDuplicates {
            get {
                return chkDeleteDuplicates.Checked;
            }
        }
        /// <summary>
        /// The text box holds the localized form written by the constructor, and Normalize converts
        /// it back. The validators below treat Normalize as something that can throw on bad text.
        /// btnOK_Click checks a non-empty mask this way before it sets OK.
        /// </summary>
        internal string AcceptMask {
            get {
                return ValidateMask.Instance.Normalize(txtSubValueAcceptFilter.Text);
            }
        }
        /// <summary>
        /// The spin edit holds a decimal limited by its designer settings to a maximum of 255 and
        /// the "##0" mask. The cast drops any fraction.
        /// </summary>
        internal int AcceptLength {
            get {
                return (int)txtSubValueAcceptLength.Value;
            }
        }
        internal string RejectMask {
            get {
                return ValidateMask.Instance.Normalize(txtSubValueRejectFilter.Text);
            }
        }
        internal int RejectLength {
            get {
                return (int)txtSubValueRejectLength.Value;
            }
        }
        internal bool Required {
            get {
                return m_Required;
            }
        }
        /// <summary>
        /// The array order matches the radio items "Keep all matches", "Keep first match", "Keep
        /// last match". The constructor always selects one of the three, so the index is 0 to 2.
        /// </summary>
        internal CRuleFindLineMask.Match MatchType {
            get {
                return new[] {
                    CRuleFindLineMask.Match.All,
                    CRuleFindLineMask.Match.First,
                    CRuleFindLineMask.Match.Last
                }[radValue.SelectedIndex];
            }
        }
        internal CustomCharacterMask AcceptCustomCharacterMask {
            get {
                return m_AcceptCustomCharacterMask;
            }
        }
        internal CustomCharacterMask RejectCustomCharacterMask {
            get {
                return m_RejectCustomCharacterMask;
            }
        }
        /// <summary>
        /// Reads boxes 01 to 20 in order and skips empty ones, so gaps collapse. If only boxes 1
        /// and 3 are filled, the result has two words, and on the next open the constructor puts
        /// them in boxes 1 and 2.
        /// </summary>
        internal string[] AcceptWords {
            get {
                List<string> result = new List<string>();
                foreach(TextEdit c in new[] {
                    txtSubValueAcceptWord01, txtSubValueAcceptWord02, txtSubValueAcceptWord03, txtSubValueAcceptWord04, txtSubValueAcceptWord05, txtSubValueAcceptWord06, txtSubValueAcceptWord07, txtSubValueAcceptWord08, txtSubValueAcceptWord09, txtSubValueAcceptWord10, 
                    txtSubValueAcceptWord11, txtSubValueAcceptWord12, txtSubValueAcceptWord13, txtSubValueAcceptWord14, txtSubValueAcceptWord15, txtSubValueAcceptWord16, txtSubValueAcceptWord17, txtSubValueAcceptWord18, txtSubValueAcceptWord19, txtSubValueAcceptWord20
                }) {
                    if (!string.IsNullOrEmpty(c.Text)) {
                        result.Add(c.Text);
                    }
                }
                return result.ToArray();
            }
        }
        /// <summary>
        /// Same collapsing read as AcceptWords, over the ten reject boxes.
        /// </summary>
        internal string[] RejectWords {
            get {
                List<string> result = new List<string>();
                foreach (TextEdit c in new[] {
                    txtSubValueRejectWord01, txtSubValueRejectWord02, txtSubValueRejectWord03, txtSubValueRejectWord04, txtSubValueRejectWord05, txtSubValueRejectWord06, txtSubValueRejectWord07, txtSubValueRejectWord08, txtSubValueRejectWord09, txtSubValueRejectWord10, 
                }) {
                    if (!string.IsNullOrEmpty(c.Text)) {
                        result.Add(c.Text);
                    }
                }
                return result.ToArray();
            }
        }
        /// <summary>
        /// The array order must match the lstLines items: Match, Line below match, Match and line
        /// below, Custom selection.
        /// </summary>
        internal CRuleFindLineMask.LineSelection Lines {
            get {
                return new[] {
                    CRuleFindLineMask.LineSelection.Line,
                    CRuleFindLineMask.LineSelection.Second,
                    CRuleFindLineMask.LineSelection.FirstAndSecond,
                    CRuleFindLineMask.LineSelection.CustomList
                }[lstLines.SelectedIndex];
            }
        }
        internal string CustomSelection {
            get {
                return txtCustomSelection.Text;
            }
        }
        internal string Description {
            get {
                return txtDescription.Text;
            }
        }
        /// <summary>
        /// Copied from the rule and handed back unchanged. No control in this dialog edits it.
        /// </summary>
        private readonly bool m_Required;
        /// <summary>
        /// Kept in fields because they are edited in CustomCharacterMaskSetupDialog, not on this
        /// form. Each is replaced only when that sub-dialog returns OK.
        /// </summary>
        private CustomCharacterMask m_AcceptCustomCharacterMask, m_RejectCustomCharacterMask;

        /// <summary>
        /// Fixed horizontal measures taken from the designer layout in the constructor and used by
        /// ResizeWords. Index 0 is the form width not taken by the three word columns. Index 1 is
        /// the gap from a first-column box to its label. Index 2 is the gap from the Reject caption
        /// to label 1. Index 3 is the gap from a reject label to its box. Index 5 is the distance
        /// from the reject boxes' right edge to the Cancel button's right edge.
        /// </summary>
        private readonly int[] m_Widths                       = new int[6];

        public CRuleFindLineMaskSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, CRuleFindLineMask rule) {
            InitializeComponent();
            // Measured right after InitializeComponent, before any resize has moved controls. With
            // the designer values the word box is 120 wide, so this is Width minus 360. The gaps
            // below come out as 311-299=12, 521-499=22, 533-527=6, and for index 5, 654-653=1.
            m_Widths[0] = Width - 3 * txtSubValueAcceptWord01.Width;
            m_Widths[1] = Gap(txtSubValueAcceptWord01, lblAccept11);
            m_Widths[2] = Gap(lblSubValueRejectWords, lblReject01);
            m_Widths[3] = Gap(lblReject01, txtSubValueRejectWord01);
            m_Widths[4] = txtSubValueRejectWord01.Width;
            m_Widths[5] = btnCancel.Right - txtSubValueRejectWord01.Right;
            
        
            barManagerForPopupMenu.ForceLinkCreate();
            ValidateMask.Instance.UpdateMenu(popupMenuAcceptFilter, popupMenuAcceptFilter_ItemClick);
            ValidateMask.Instance.UpdateMenu(popupMenuRejectFilter, popupMenuRejectFilter_ItemClick);

            // Both lists get the same names in the same order, so an index means the same field in
            // either list. lstSubValueField_SelectedIndexChanged relies on this when it compares
            // indices across the two lists.
            foreach (var v in new[] { lstSubValueField, lstSubValueSourceField }) {
                v.Properties.Items.AddRange(indexFieldNames);
            }

            lstSubValueField.Text            = rule.IndexFieldName;
            lstSubValueSourceField.Text      = rule.SourceFieldName;
            chkWholeWord.Checked             = rule.WholeWord;
            chkCaseSensitive.Checked = rule.CaseSensitive;
            chkAppend.Checked = rule.AppendToField;
            chkClear.Checked = rule.ClearIfBlank;
            chkDeleteDuplicates.Checked      = rule.DeleteDuplicates;
            // Localize is the display form of the mask; the AcceptMask and RejectMask properties
            // undo it with Normalize.
            txtSubValueAcceptFilter.Text     = ValidateMask.Instance.Localize(rule.AcceptMask);
            txtSubValueAcceptLength.Value    = rule.AcceptLength;
            txtSubValueRejectFilter.Text     = ValidateMask.Instance.Localize(rule.RejectMask);
            txtSubValueRejectLength.Value    = rule.RejectLength;
            m_Required                       = rule.Required;
            // Maps the enum to the radio index; any value other than Last or First selects 0.
            radValue.SelectedIndex           = rule.MatchType == CRuleFindLineMask.Match.Last ? 2 : rule.MatchType == CRuleFindLineMask.Match.First ? 1 : 0;
            m_AcceptCustomCharacterMask      = rule.AcceptCustomCharacterMask;
            m_RejectCustomCharacterMask      = rule.RejectCustomCharacterMask;

            TextEdit[] accept = new[] { 
                txtSubValueAcceptWord01, txtSubValueAcceptWord02, txtSubValueAcceptWord03, txtSubValueAcceptWord04, txtSubValueAcceptWord05, txtSubValueAcceptWord06, txtSubValueAcceptWord07, txtSubValueAcceptWord08, txtSubValueAcceptWord09, txtSubValueAcceptWord10, 
                txtSubValueAcceptWord11, txtSubValueAcceptWord12, txtSubValueAcceptWord13, txtSubValueAcceptWord14, txtSubValueAcceptWord15, txtSubValueAcceptWord16, txtSubValueAcceptWord17, txtSubValueAcceptWord18, txtSubValueAcceptWord19, txtSubValueAcceptWord20
            };
            // Words beyond the twentieth are dropped, and boxes past the last word stay empty.
            for (int i = 0; i < rule.AcceptWords.Length && i < accept.Length; ++i) {
                accept[i].Text = rule.AcceptWords[i];
            }
            TextEdit[] reject = new[] { 
                txtSubValueRejectWord01, txtSubValueRejectWord02, txtSubValueRejectWord03, txtSubValueRejectWord04, txtSubValueRejectWord05, txtSubValueRejectWord06, txtSubValueRejectWord07, txtSubValueRejectWord08, txtSubValueRejectWord09, txtSubValueRejectWord10 
            };
            for (int i = 0; i < rule.RejectWords.Length && i < reject.Length; ++i) {
                reject[i].Text = rule.RejectWords[i];
            }
            // Mapping in lstLines item order; Line and any unlisted value select 0.
            lstLines.SelectedIndex           = rule.Lines == CRuleFindLineMask.LineSelection.Second ? 1 : rule.Lines == CRuleFindLineMask.LineSelection.FirstAndSecond ? 2 : rule.Lines == CRuleFindLineMask.LineSelection.CustomList ? 3 : 0;
            txtCustomSelection.Text = rule.CustomSelection;

            txtDescription.Text              = rule.Description;
        }
        /// <summary>
        /// The height is fixed by making the minimum and maximum heights equal, so only the width
        /// can change. The width can grow from the designer width up to the screen's working-area
        /// width. ResizeWords then lays out the grid for the starting width.
        /// </summary>
        private void RuleFindLineMaskSetupDialog_Load(object sender, EventArgs e) {
            Screen s = Screen.FromControl(this);
            MaximumSize = new Size(s.WorkingArea.Width, Size.Height);
            MinimumSize = new Size(Size.Width, Size.Height);
            ResizeWords();
        }
        /// <summary>
        /// If the source field was still on the previously selected index field, it follows the new
        /// selection; one set apart by the user stays put. Example: both on 2, the user picks index
        /// field 5, and the source moves to 5. If the source is on 3, it stays on 3.
        /// </summary>
        private void lstSubValueField_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_LastSelectedIndex == lstSubValueSourceField.SelectedIndex) {
                lstSubValueSourceField.SelectedIndex = -1;
                lstSubValueSourceField.SelectedIndex = lstSubValueField.SelectedIndex;
            }
            m_LastSelectedIndex = lstSubValueField.SelectedIndex;
        }
        /// <summary>
        /// The index field's previous selection, which starts at -1 (nothing selected).
        /// </summary>
        private int m_LastSelectedIndex = -1;
        private void txtSubValueAcceptFilter_EditValueChanged(object sender, EventArgs e) {
            // A minimum length has a meaning only with a mask, so the spin edit is enabled only
            // while the mask text is non-empty.
            txtSubValueAcceptLength.Enabled = 0 < txtSubValueAcceptFilter.Text.Length;
            SubValueValidateAcceptFilter();
        }
        /// <summary>
        /// The result of Normalize is discarded, so the call serves only as a check. Text that
        /// makes it throw turns red; otherwise the text takes the label's colour.
        /// </summary>
        private void SubValueValidateAcceptFilter() {
            try {
                ValidateMask.Instance.Normalize(txtSubValueAcceptFilter.Text);
                txtSubValueAcceptFilter.Properties.Appearance.ForeColor = lblSubValueAcceptFilter.Appearance.ForeColor;
            } catch (Exception) {
                txtSubValueAcceptFilter.Properties.Appearance.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Opens the mask popup menu that UpdateMenu filled in the constructor; a picked item
        /// arrives in popupMenuAcceptFilter_ItemClick.
        /// </summary>
        private void btnSubValueAcceptFilter_Click(object sender, EventArgs e) {
            Utilities.ShowMenu(this, btnSubValueAcceptFilter, popupMenuAcceptFilter);
        }
        private void popupMenuAcceptFilter_ItemClick(object sender, ItemClickEventArgs e) {
            ValidateText.UpdateText(txtSubValueAcceptFilter, e.Item);
        }
        /// <summary>
        /// Mirrors the accept-mask handler for the reject mask and its length.
        /// </summary>
        private void txtSubValueRejectFilter_EditValueChanged(object sender, EventArgs e) {
            txtSubValueRejectLength.Enabled = 0 < txtSubValueRejectFilter.Text.Length;
            SubValueValidateRejectFilter();
        }
        private void SubValueValidateRejectFilter() {
            try {
                ValidateMask.Instance.Normalize(txtSubValueRejectFilter.Text);
                txtSubValueRejectFilter.Properties.Appearance.ForeColor = lblSubValueRejectFilter.Appearance.ForeColor;
            } catch (Exception) {
                txtSubValueRejectFilter.Properties.Appearance.ForeColor = Color.Red;
            }
        }
        private void btnSubValueRejectFilter_Click(object sender, EventArgs e) {
            Utilities.ShowMenu(this, btnSubValueRejectFilter, popupMenuRejectFilter);
        }
        private void popupMenuRejectFilter_ItemClick(object sender, ItemClickEventArgs e) {
            ValidateText.UpdateText(txtSubValueRejectFilter, e.Item);
        }
        /// <summary>
        /// DialogResult is reset to None so a failed check leaves the form open. OK is not bound to
        /// a DialogResult in the designer, so the form closes only when the last step sets OK. Each
        /// check focuses the offending control and throws, and the single catch at the end shows
        /// the message with the dialog title.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.None;
            try {
                if (CRuleFindLineMask.LineSelection.CustomList == Lines) {
                    txtCustomSelection.Focus();
                    // Any exception that NumberList.Validate throws for a bad list reaches the
                    // catch below, which shows its message.
                    NumberList.Validate(CustomSelection);
                }
                if (-1 == lstSubValueField.SelectedIndex) {
                    lstSubValueField.Focus();
                    throw new Exception("Please select the index field to be set.");
                }
                if (-1 == lstSubValueSourceField.SelectedIndex) {
                    lstSubValueSourceField.Focus();
                    throw new Exception("Please select the source index field.");
                }
                // An empty mask skips all length checks, so the disabled spin value is then
                // ignored.
                if (0 < txtSubValueAcceptFilter.Text.Length) {
                    int length;
                    try {
                        // Focus moves before parsing so a failure leaves the cursor in the bad
                        // mask. The inner catch replaces whatever Normalize or ExpandedMask threw
                        // with a short message.
                        txtSubValueAcceptFilter.Focus();
                        length = (new ExpandedMask(ValidateMask.Instance.Normalize(txtSubValueAcceptFilter.Text))).Length;
                    } catch(Exception) {
                        throw new Exception("Invalid Accept Mask");
                    }
                    if (0 >= txtSubValueAcceptLength.Value) {
                        txtSubValueAcceptLength.Focus();
                        throw new Exception("The Accept minimum length must be at least 1.");
                    }
                    // The minimum length must lie between 1 and the expanded mask length. If the
                    // mask expands to 5 characters and the spin keeps its designer default of 20,
                    // this fails with "...mask length: 5".
                    if (txtSubValueAcceptLength.Value > length) {
                        txtSubValueAcceptLength.Focus();
                        throw new Exception(string.Format("The minimum length may not exceed the mask length: {0}", length));
                    }
                }
                if (0 < txtSubValueRejectFilter.Text.Length) {
                    int length;
                    try {
                        txtSubValueRejectFilter.Focus();
                        length = (new ExpandedMask(ValidateMask.Instance.Normalize(txtSubValueRejectFilter.Text))).Length;
                    } catch(Exception) {
                        throw new Exception("Invalid Reject Mask");
                    }
                    if (0 >= txtSubValueRejectLength.Value) {
                        txtSubValueRejectLength.Focus();
                        throw new Exception("The Reject minimum length must be at least 1.");
                    }
                    if (txtSubValueRejectLength.Value > length) {
                        txtSubValueRejectLength.Focus();
                        throw new Exception(string.Format("The minimum length may not exceed the mask length: {0}", length));
                    }
                }
                DialogResult = DialogResult.OK;
            } catch (Exception ex) {
                XtraMessageBox.Show(ex.Message, Text);
            }
        }
        /// <summary>
        /// Shows the tooltip of the highlighted mask menu entry through the bar manager's tooltip
        /// controller.
        /// </summary>
        private void barManagerForPopupMenu_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e) {
            ValidateText.ToolTip(barManagerForPopupMenu, e.Link);
        }
        private void btnAcceptCustomCharacters_Click(object sender, EventArgs e) {
            // The sub-dialog starts from the current mask; Cancel there leaves the field
            // untouched.
            using (CustomCharacterMaskSetupDialog dialog = new CustomCharacterMaskSetupDialog(AcceptCustomCharacterMask)) {
                if (DialogResult.OK == dialog.ShowDialog()) {
                    m_AcceptCustomCharacterMask = dialog.CustomCharacterMask;
                }
            }
        }
        private void btnRejectCustomCharacters_Click(object sender, EventArgs e) {
            using (CustomCharacterMaskSetupDialog dialog = new CustomCharacterMaskSetupDialog(RejectCustomCharacterMask)) {
                if (DialogResult.OK == dialog.ShowDialog()) {
                    m_RejectCustomCharacterMask = dialog.CustomCharacterMask;
                }
            }
        }
        private void lstSubValueSourceField_SelectedIndexChanged(object sender, EventArgs e) {
            // Compares the selected names. Append stays disabled while the source and index fields
            // are the same field.
            chkAppend.Enabled = IndexFieldName != SourceFieldName;
        }
        private void lstLines_SelectedIndexChanged(object sender, EventArgs e) {
            // The custom selection label, tip and text box are enabled only when "Custom
            // selection" is chosen. The text is still kept when they are disabled.
            lblCustomSelection.Enabled = tipCustomSelection.Enabled = txtCustomSelection.Enabled = CRuleFindLineMask.LineSelection.CustomList == Lines;
        }
        private void CRuleFindLineMaskSetupDialog_Resize(object sender, EventArgs e) {
            ResizeWords();
        }
        /// <summary>
        /// Splits the width left over after the fixed measure equally among the three word columns.
        /// Example: at designer width each box is (Width-(Width-360))/3 = 120, and widening the
        /// form by 60 makes each box 140. The first accept column keeps its left edge, and its
        /// label and the second column are placed after it. The reject column is pinned to the
        /// right, ending m_Widths[5] left of the Cancel button's right edge, with its label placed
        /// before it.
        /// </summary>
        private void ResizeWords() {
            // Suspends layout so the forty-odd moves apply as one layout pass instead of one per
            // control.
            SuspendLayout();
            Control[][] c1 = new Control[][] {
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
            foreach (Control[] ca in c1) {
                ca[0].Size = ca[2].Size = ca[4].Size = new Size((Width - m_Widths[0]) / 3, ca[0].Height);
                ca[1].Location = new Point(ca[0].Right     + m_Widths[1], ca[1].Top);
                ca[2].Location = new Point(ca[1].Right     + m_Widths[3], ca[2].Top);
                ca[4].Location = new Point(btnCancel.Right - m_Widths[5] - ca[4].Width, ca[4].Top);
                ca[3].Location = new Point(ca[4].Left      - m_Widths[3] - ca[3].Width, ca[3].Top);
                // The Reject caption sits beside the first row only, so it is placed once, while
                // that row is laid out.
                if (txtSubValueAcceptWord01 == ca[0]) {
                    lblSubValueRejectWords.Location = new Point(ca[3].Left - m_Widths[2] - lblSubValueRejectWords.Width, lblSubValueRejectWords.Top);
                }
            }
            ResumeLayout();
        }
        /// <summary>
        /// Horizontal distance from the right edge of one control to the left edge of the next; it
        /// is negative if they overlap.
        /// </summary>
        private static int Gap(Control left, Control right) {
            return right.Left - left.Right;
        }
        private void btnHelp_Click(object sender, EventArgs e) {
            // Opens the extraction help page through the shell, which hands the address to the
            // default browser.
            System.Diagnostics.Process.Start("https://www.help-site.example/metatool/metatool-help/extraction/060-560/");
        }
    }
}
