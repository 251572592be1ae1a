/*
 * Dialog for editing the settings of a CRuleFindWordMask rule. The constructor copies the rule
 * into the designer's controls and records the layout gaps that ResizeWords reuses on every
 * resize. Event handlers keep dependent controls enabled or disabled and colour invalid masks red.
 * Custom character masks and database settings are edited in child dialogs and kept in fields
 * until the caller reads them. btnOK_Click validates the input and sets DialogResult to OK only
 * when every check passes, after which the caller reads the results through the internal
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Rules.Validate.Field.Text;
using MisaRo.Dialog;
using Kofax.Eclipse.Base;
using MisaRoLib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

namespace MisaRo.Rules.Extract.Find.WordMask
{
    internal partial class CRuleFindWordMaskSetupDialog : XtraForm
    {
        /// <summary>
        /// Copied from the rule in the constructor. No control edits it, so the caller gets the
        /// original value back through Required.
        /// </summary>
        private readonly bool m_Required;

        /// <summary>
        /// Start as the rule's masks and are replaced only when a CustomCharacterMaskSetupDialog
        /// closes with OK.
        /// </summary>
        private CustomCharacterMask m_AcceptCustomCharacterMask;
        private CustomCharacterMask m_RejectCustomCharacterMask;

        /// <summary>
        /// Replaced only when DatabaseSetupDialog closes with OK; otherwise it stays as the rule's
        /// AcceptDatabase.
        /// </summary>
        private DatabaseSettings m_AcceptDatabase;

        /// <summary>
        /// The same list that fills both field combos, kept so it can be passed on to
        /// DatabaseSetupDialog.
        /// </summary>
        private readonly List<string> m_IndexFieldNames;

        internal string IndexFieldName { get { return lstSubValueField.Text; } }
        internal string SourceFieldName { get { return lstSubValueSourceField.Text; } }
        internal bool WholeWord { get { return chkWholeWord.Checked; } }
        internal bool CaseSensitive { get { return chkCaseSensitive.Checked; } }
        internal bool AppendToField { get { return chkAppend.Checked; } }
        internal bool ClearIfBlank { get { return chkClear.Checked; } }
        internal bool DeleteDuplicates { get { return chkDeleteDuplicates.Checked; } }
        /// <summary>
        /// The selected item is either a fresh built-in instance or the rule's own CheckType
        /// instance, as chosen in the constructor.
        /// </summary>
        internal ITextType CheckType { get { return (ITextType)lstCheck.SelectedItem; } }
        /// <summary>
        /// Returns the normalized form of the localized text shown in the box, which is the reverse
        /// of the Localize call in the constructor.
        /// </summary>
        internal string AcceptMask { get { return ValidateMask.Instance.Normalize(txtSubValueAcceptFilter.Text); } }
        internal int AcceptLength { get { return (int)txtSubValueAcceptLength.Value; } }
        internal string RejectMask { get { return ValidateMask.Instance.Normalize(txtSubValueRejectFilter.Text); } }
        internal int RejectLength { get { return (int)txtSubValueRejectLength.Value; } }
        internal bool Required { get { return m_Required; } }
        /// <summary>
        /// Maps combo positions 0, 1 and 2 to All, First and Last. This must stay in step with the
        /// items added in the designer and with the reverse mapping in the constructor.
        /// </summary>
        internal CRuleFindWordMask.Match MatchType { get { return new[]{CRuleFindWordMask.Match.All,CRuleFindWordMask.Match.First,CRuleFindWordMask.Match.Last}[lstValue.SelectedIndex]; } }
        internal CustomCharacterMask AcceptCustomCharacterMask { get { return m_AcceptCustomCharacterMask; } }
        internal CustomCharacterMask RejectCustomCharacterMask { get { return m_RejectCustomCharacterMask; } }
        /// <summary>
        /// Reads the 20 boxes in order and skips empty ones, so the result is compacted. For
        /// example, words in boxes 1 and 3 give a two-element array, and reopening the dialog shows
        /// them in boxes 1 and 2.
        /// </summary>
        internal string[] AcceptWords
        {
            get {
                var words = new List<string>();
                foreach (var text in new[]{txtSubValueAcceptWord01,txtSubValueAcceptWord02,txtSubValueAcceptWord03,txtSubValueAcceptWord04,txtSubValueAcceptWord05,
                    txtSubValueAcceptWord06,txtSubValueAcceptWord07,txtSubValueAcceptWord08,txtSubValueAcceptWord09,txtSubValueAcceptWord10,txtSubValueAcceptWord11,
                    txtSubValueAcceptWord12,txtSubValueAcceptWord13,txtSubValueAcceptWord14,txtSubValueAcceptWord15,txtSubValueAcceptWord16,txtSubValueAcceptWord17,
                    txtSubValueAcceptWord18,txtSubValueAcceptWord19,txtSubValueAcceptWord20
                    }){
                        if(!string.IsNullOrEmpty(text.Text)){ words.Add(text.Text); }
                }
                return words.ToArray();
            }
        }
        internal bool AcceptFromDatabase { get { return chkAcceptFromDB.Checked; } }
        internal DatabaseSettings AcceptDatabase {  get { return m_AcceptDatabase; } }
        /// <summary>
        /// Does the same for the 10 reject boxes: order is kept and empty boxes are dropped.
        /// </summary>
        internal string[] RejectWords {
            get {
                var words = new List<string>();
                foreach (var text in new[]{
                    txtSubValueRejectWord01,txtSubValueRejectWord02,txtSubValueRejectWord03,txtSubValueRejectWord04,txtSubValueRejectWord05,
                    txtSubValueRejectWord06,txtSubValueRejectWord07,txtSubValueRejectWord08,txtSubValueRejectWord09,txtSubValueRejectWord10
                    }) {
                        if (!string.IsNullOrEmpty(text.Text)) { words.Add(text.Text); }
                }
                return words.ToArray();
            }
        }
        internal string Description { get { return txtDescription.Text; } }

        /// <summary>
        /// Layout measures taken at design size, in this order: the fixed chrome width, the gap
        /// from an accept box to the label of the second column, the gap from the "Reject:" heading
        /// to the reject number labels, the gap from a reject label to its box, the reject box
        /// width, and the distance from a reject box's right edge to btnCancel's right edge.
        /// </summary>
        private readonly int[] m_Widths = new int[6];
        /// <summary>
        /// The lstSubValueField index seen on the previous change. It starts at -1, matching an
        /// unselected combo.
        /// </summary>
        private int m_LastSelectedIndex = -1;
        public CRuleFindWordMaskSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, CRuleFindWordMask rule)
        {
            InitializeComponent();
            m_IndexFieldNames = indexFieldNames;
            // The form width minus three word-box widths is the part that never stretches.
            // ResizeWords shares whatever remains equally among the three resizable columns.
            m_Widths[0] = Width - 3*txtSubValueAcceptWord01.Width;
            m_Widths[1] = Gap(txtSubValueAcceptWord01, lblAccept11);
            m_Widths[2] = Gap(lblSubValueRejectWords,lblReject01);
            m_Widths[3] = Gap(lblReject01, txtSubValueRejectWord01);
            m_Widths[4] = txtSubValueRejectWord01.Width;
            m_Widths[5] = btnCancel.Right - txtSubValueRejectWord01.Right;

            // Forces link creation so that the filter popup menus can be filled before the form is
            // shown.
            barManagerForPopupMenu.ForceLinkCreate();
            ValidateMask.Instance.UpdateMenu(popupMenuAcceptFilter, popupMenuAcceptFilter_ItemClick);
            ValidateMask.Instance.UpdateMenu(popupMenuRejectFilter, popupMenuRejectFilter_ItemClick);
            foreach (var control in new[] { lstSubValueField, lstSubValueSourceField }) { control.Properties.Items.AddRange(indexFieldNames); }
            // Assigning the index field raises lstSubValueField_SelectedIndexChanged, which may
            // copy its selection into the source combo. The source field is therefore set
            // afterwards, so the rule's own value wins.
            lstSubValueField.Text = rule.IndexFieldName;
            lstSubValueSourceField.Text = rule.SourceFieldName;
            chkWholeWord.Checked = rule.WholeWord;
            chkCaseSensitive.Checked = rule.CaseSensitive;
            chkAppend.Checked = rule.AppendToField;
            chkClear.Checked = rule.ClearIfBlank;
            chkDeleteDuplicates.Checked = rule.DeleteDuplicates;
            var checkTypes = new ITextType[] {
                new TextTypeFormat(),
                new TextTypeAbn(),
                new TextTypeNationalNumberBe(),
                new TextTypeVcsBe(),
                new TextTypeVatBe(),
                new TextTypeBoletoBancario(),
                new TextTypeBsn(),
                new TextTypeCpf(),
                new TextTypeCnpj(),
                new TextTypeDanfe(),
                new TextTypeVatNl(),
                new TextTypeVatFr(),
                new TextTypeVatDe(),
                new TextTypeInamiRiziv(),
                new TextTypeKbc(),
                new TextTypeLuhn(),
                new TextTypeOysterCard(),
                new TextTypeVatPl(),
                new TextTypeVatPt(),
                new TextTypeVatZa(),
                new TextTypeVatEs(),
                new TextTypeVatUk(),
                new TextTypeWeightedMod11()
            };
            // Adds each built-in check type in order. When its Id matches the rule's type, the
            // rule's own instance is added and selected instead, so any settings it carries
            // survive. Otherwise the first item added becomes the default selection. Position 0 is
            // TextTypeFormat, the only type that leaves panelAccept enabled.
            foreach (var checkType in checkTypes)
            {
                if (rule.CheckType.Id == checkType.Id)
                {
                    lstCheck.Properties.Items.Add(rule.CheckType);
                    lstCheck.SelectedItem = rule.CheckType;
                }
                else
                {
                    lstCheck.Properties.Items.Add(checkType);
                    if (1 == lstCheck.Properties.Items.Count) { lstCheck.SelectedItem = checkType; }
                }
            }
            // Masks are stored in normalized form and shown localized. The length spinners are set
            // after the text, whose change handler enables them.
            txtSubValueAcceptFilter.Text = ValidateMask.Instance.Localize(rule.AcceptMask);
            txtSubValueAcceptLength.Value = rule.AcceptLength;
            txtSubValueRejectFilter.Text = ValidateMask.Instance.Localize(rule.RejectMask);
            txtSubValueRejectLength.Value = rule.RejectLength;
            m_Required = rule.Required;
            // Reverse of MatchType: Last maps to 2, First to 1, and anything else to 0 (All).
            lstValue.SelectedIndex = rule.MatchType == CRuleFindWordMask.Match.Last ? 2 : rule.MatchType == CRuleFindWordMask.Match.First ? 1 : 0;
            m_AcceptCustomCharacterMask = rule.AcceptCustomCharacterMask;
            m_RejectCustomCharacterMask = rule.RejectCustomCharacterMask;
            // Places rule word i into box i while the rule has that many words. Boxes past the end
            // of the array keep their designer value, and any words beyond the 20th are not shown.
            foreach (var text in new[]{txtSubValueAcceptWord01,txtSubValueAcceptWord02,txtSubValueAcceptWord03,txtSubValueAcceptWord04,txtSubValueAcceptWord05,
                    txtSubValueAcceptWord06,txtSubValueAcceptWord07,txtSubValueAcceptWord08,txtSubValueAcceptWord09,txtSubValueAcceptWord10,txtSubValueAcceptWord11,
                    txtSubValueAcceptWord12,txtSubValueAcceptWord13,txtSubValueAcceptWord14,txtSubValueAcceptWord15,txtSubValueAcceptWord16,txtSubValueAcceptWord17,
                    txtSubValueAcceptWord18,txtSubValueAcceptWord19,txtSubValueAcceptWord20
                    })
            {
                    if(text != null && rule.AcceptWords.Length > Array.IndexOf(new[]{txtSubValueAcceptWord01,txtSubValueAcceptWord02,txtSubValueAcceptWord03,txtSubValueAcceptWord04,txtSubValueAcceptWord05,
                    txtSubValueAcceptWord06,txtSubValueAcceptWord07,txtSubValueAcceptWord08,txtSubValueAcceptWord09,txtSubValueAcceptWord10,txtSubValueAcceptWord11,
                    txtSubValueAcceptWord12,txtSubValueAcceptWord13,txtSubValueAcceptWord14,txtSubValueAcceptWord15,txtSubValueAcceptWord16,txtSubValueAcceptWord17,
                    txtSubValueAcceptWord18,txtSubValueAcceptWord19,txtSubValueAcceptWord20
                    },text)) { text.Text = rule.AcceptWords[Array.IndexOf(new[]{txtSubValueAcceptWord01,txtSubValueAcceptWord02,txtSubValueAcceptWord03,txtSubValueAcceptWord04,txtSubValueAcceptWord05,
                    txtSubValueAcceptWord06,txtSubValueAcceptWord07,txtSubValueAcceptWord08,txtSubValueAcceptWord09,txtSubValueAcceptWord10,txtSubValueAcceptWord11,
                    txtSubValueAcceptWord12,txtSubValueAcceptWord13,txtSubValueAcceptWord14,txtSubValueAcceptWord15,txtSubValueAcceptWord16,txtSubValueAcceptWord17,
                    txtSubValueAcceptWord18,txtSubValueAcceptWord19,txtSubValueAcceptWord20
                    },text)]; }
            }
            chkAcceptFromDB.Checked = rule.AcceptFromDatabase;
            m_AcceptDatabase = rule.AcceptDatabase;
            // Fills the 10 reject boxes the same way.
            foreach (var text in new[]{txtSubValueRejectWord01,txtSubValueRejectWord02,txtSubValueRejectWord03,txtSubValueRejectWord04,txtSubValueRejectWord05,
                    txtSubValueRejectWord06,txtSubValueRejectWord07,txtSubValueRejectWord08,txtSubValueRejectWord09,txtSubValueRejectWord10
                    })
            {
                if(text != null && rule.RejectWords.Length > Array.IndexOf(new[]{txtSubValueRejectWord01,txtSubValueRejectWord02,txtSubValueRejectWord03,txtSubValueRejectWord04,txtSubValueRejectWord05,
                    txtSubValueRejectWord06,txtSubValueRejectWord07,txtSubValueRejectWord08,txtSubValueRejectWord09,txtSubValueRejectWord10
                    },text)) { text.Text = rule.RejectWords[Array.IndexOf(new[]{txtSubValueRejectWord01,txtSubValueRejectWord02,txtSubValueRejectWord03,txtSubValueRejectWord04,txtSubValueRejectWord05,
                    txtSubValueRejectWord06,txtSubValueRejectWord07,txtSubValueRejectWord08,txtSubValueRejectWord09,txtSubValueRejectWord10
                    },text)]; }
            }
            txtDescription.Text = rule.Description;
        }
        /// <summary>
        /// Horizontal distance from left's right edge to right's left edge. It is negative if they
        /// overlap.
        /// </summary>
        private static int Gap(Control left, Control right) { return right.Left - left.Right; }

        /// <summary>
        /// Caps the width at the screen's working area and pins both height limits to the current
        /// height, so the user can only widen the form. It then lays out the word grid for the
        /// starting size.
        /// </summary>
        private void RuleFindWordMaskSetupDialog_Load(object sender, EventArgs e)
        {
            var screen = Screen.FromControl(this);
            MaximumSize = new Size(screen.WorkingArea.Width,Size.Height);
            MinimumSize = new Size(Size.Width, Size.Height);
            ResizeWords();
        }

        /// <summary>
        /// If the source combo was following the previous index-field choice, it keeps following
        /// the new one. Resetting it to -1 first makes its SelectedIndexChanged fire even when the
        /// index value ends up unchanged, which refreshes chkAppend. A source the user chose
        /// differently is left alone.
        /// </summary>
        private void lstSubValueField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_LastSelectedIndex == lstSubValueSourceField.SelectedIndex)
            {
                lstSubValueSourceField.SelectedIndex = -1;
                lstSubValueSourceField.SelectedIndex = lstSubValueField.SelectedIndex;
            }
            m_LastSelectedIndex = lstSubValueField.SelectedIndex;
        }

        private void txtSubValueAcceptFilter_EditValueChanged(object sender, EventArgs e)
        {
            // The minimum length only applies when there is a mask, so the spinner is disabled
            // while the mask box is empty.
            txtSubValueAcceptLength.Enabled = 0 < txtSubValueAcceptFilter.Text.Length;
            SubValueValidateAcceptFilter();
        }

        /// <summary>
        /// Normalize throws on text it cannot parse. The text turns red in that case; otherwise it
        /// returns to the label's colour. Nothing is stored here.
        /// </summary>
        private void SubValueValidateAcceptFilter()
        {
            try
            {
                ValidateMask.Instance.Normalize(txtSubValueAcceptFilter.Text);
                txtSubValueAcceptFilter.Properties.Appearance.ForeColor = lblSubValueAcceptFilter.Appearance.ForeColor;
            }
            catch (Exception) { txtSubValueAcceptFilter.Properties.Appearance.ForeColor = Color.Red; }
        }

        private void btnSubValueAcceptFilter_Click(object sender, EventArgs e)
        {
            Utilities.ShowMenu(this, btnSubValueAcceptFilter, popupMenuAcceptFilter);
        }

        private void popupMenuAcceptFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            ValidateText.UpdateText(txtSubValueAcceptFilter, e.Item);
        }

        /// <summary>
        /// Mirrors the accept-filter handling for the reject mask.
        /// </summary>
        private void txtSubValueRejectFilter_EditValueChanged(object sender, EventArgs e)
        {
            txtSubValueRejectLength.Enabled = 0 < txtSubValueRejectFilter.Text.Length;
            SubValueValidateRejectFilter();
        }

        private void SubValueValidateRejectFilter()
        {
            try
            {
                ValidateMask.Instance.Normalize(txtSubValueRejectFilter.Text);
                txtSubValueRejectFilter.Properties.Appearance.ForeColor = lblSubValueRejectFilter.Appearance.ForeColor;
            }
            catch (Exception) { txtSubValueRejectFilter.Properties.Appearance.ForeColor = Color.Red; }
        }

        private void btnSubValueRejectFilter_Click(object sender, EventArgs e)
        {
            Utilities.ShowMenu(this, btnSubValueRejectFilter, popupMenuRejectFilter);
        }

        private void popupMenuRejectFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            ValidateText.UpdateText(txtSubValueRejectFilter, e.Item);
        }

        /// <summary>
        /// Resets DialogResult to None first so that a failed check keeps the dialog open. Each
        /// check throws with a user message that the catch shows, with the form's title as the
        /// caption. Only after every check passes is DialogResult set to OK, which closes the form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                if (-1 == lstSubValueField.SelectedIndex) { lstSubValueField.Focus(); throw new Exception("Please select the index field to be set."); }
                if (-1 == lstSubValueSourceField.SelectedIndex) { lstSubValueSourceField.Focus(); throw new Exception("Please select the source index field."); }
                // With a check type other than the first, panelAccept is disabled. In that case an
                // accept mask that cannot be expanded is silently cleared rather than reported,
                // which also skips the accept checks below.
                if (0 != lstCheck.SelectedIndex)
                {
                    try { new ExpandedMask(ValidateMask.Instance.Normalize(txtSubValueAcceptFilter.Text)); }
                    catch(Exception){ txtSubValueAcceptFilter.Text = string.Empty;}
                }
                if (0 < txtSubValueAcceptFilter.Text.Length)
                {
                    int acceptMaskLength;
                    try
                    {
                        // Focus is moved before expanding the mask so that an "Invalid Accept
                        // Mask" error leaves the cursor in the offending box.
                        txtSubValueAcceptFilter.Focus();
                        acceptMaskLength = new ExpandedMask(ValidateMask.Instance.Normalize(txtSubValueAcceptFilter.Text)).Length;
                    }
                    catch (Exception) { throw new Exception("Invalid Accept Mask"); }
                    if (0 >= txtSubValueAcceptLength.Value) { txtSubValueAcceptLength.Focus(); throw new Exception("The Accept minimum length must be at least 1."); }
                    // The minimum length must fit within the expanded mask. For example, a mask
                    // that expands to 8 characters with a minimum of 10 is rejected with a message
                    // naming 8.
                    if (txtSubValueAcceptLength.Value > acceptMaskLength)
                    {
                        txtSubValueAcceptLength.Focus();
                        throw new Exception(string.Format("The minimum length may not exceed the mask length: {0}", acceptMaskLength));
                    }
                }
                // Same checks as for the accept mask, applied to the reject mask and its minimum
                // length.
                if (0 < txtSubValueRejectFilter.Text.Length)
                {
                    int rejectMaskLength;
                    try
                    {
                        txtSubValueRejectFilter.Focus();
                        rejectMaskLength = new ExpandedMask(ValidateMask.Instance.Normalize(txtSubValueRejectFilter.Text)).Length;
                    }
                    catch (Exception) { throw new Exception("Invalid Reject Mask"); }
                    if (0 >= txtSubValueRejectLength.Value) { txtSubValueRejectLength.Focus(); throw new Exception("The Reject minimum length must be at least 1."); }
                    if (txtSubValueRejectLength.Value > rejectMaskLength)
                    {
                        txtSubValueRejectLength.Focus();
                        throw new Exception(string.Format("The minimum length may not exceed the mask length: {0}", rejectMaskLength));
                    }
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception e2) { XtraMessageBox.Show(e2.Message, Text); }
        }

        /// <summary>
        /// Shows the tooltip for whichever mask menu item is currently highlighted.
        /// </summary>
        private void barManagerForPopupMenu_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            ValidateText.ToolTip(barManagerForPopupMenu, e.Link);
        }

        /// <summary>
        /// Edits a copy taken from the current mask. The field is replaced only on OK, so Cancel
        /// keeps the previous mask.
        /// </summary>
        private void btnAcceptCustomCharacters_Click(object sender, EventArgs e)
        {
            using (var dialogResult = new CustomCharacterMaskSetupDialog(AcceptCustomCharacterMask))
            {
                if (DialogResult.OK == dialogResult.ShowDialog()) { m_AcceptCustomCharacterMask = dialogResult.CustomCharacterMask; }
            }
        }

        private void btnRejectCustomCharacters_Click(object sender, EventArgs e)
        {
            using (var dialogResult = new CustomCharacterMaskSetupDialog(RejectCustomCharacterMask))
            {
                if (DialogResult.OK == dialogResult.ShowDialog()) { m_RejectCustomCharacterMask = dialogResult.CustomCharacterMask; }
            }
        }

        /// <summary>
        /// Appending is only offered when the source and target fields differ by name. The Checked
        /// state is kept while the box is disabled.
        /// </summary>
        private void lstSubValueSourceField_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkAppend.Enabled = (IndexFieldName != SourceFieldName);
        }

        private void CRuleFindWordMaskSetupDialog_Resize(object sender, EventArgs e)
        {
            ResizeWords();
        }
        /// <summary>
        /// Lays out each of the ten word rows. The accept box, the second-column accept box and the
        /// reject box all get (Width - m_Widths[0]) / 3, so widening the form by 30 pixels grows
        /// each of them by 10. The first column stays anchored on the left, and the second column
        /// follows it.
        /// </summary>
        private void ResizeWords(){
            SuspendLayout();
            foreach (var controls in new[]{
                new Control[]{txtSubValueAcceptWord01,lblAccept11,txtSubValueAcceptWord11,lblReject01,txtSubValueRejectWord01},
                new Control[]{txtSubValueAcceptWord02,lblAccept12,txtSubValueAcceptWord12,lblReject02,txtSubValueRejectWord02},
                new Control[]{txtSubValueAcceptWord03,lblAccept13,txtSubValueAcceptWord13,lblReject03,txtSubValueRejectWord03},
                new Control[]{txtSubValueAcceptWord04,lblAccept14,txtSubValueAcceptWord14,lblReject04,txtSubValueRejectWord04},
                new Control[]{txtSubValueAcceptWord05,lblAccept15,txtSubValueAcceptWord15,lblReject05,txtSubValueRejectWord05},
                new Control[]{txtSubValueAcceptWord06,lblAccept16,txtSubValueAcceptWord16,lblReject06,txtSubValueRejectWord06},
                new Control[]{txtSubValueAcceptWord07,lblAccept17,txtSubValueAcceptWord17,lblReject07,txtSubValueRejectWord07},
                new Control[]{txtSubValueAcceptWord08,lblAccept18,txtSubValueAcceptWord18,lblReject08,txtSubValueRejectWord08},
                new Control[]{txtSubValueAcceptWord09,lblAccept19,txtSubValueAcceptWord19,lblReject09,txtSubValueRejectWord09},
                new Control[]{txtSubValueAcceptWord10,lblAccept20,txtSubValueAcceptWord20,lblReject10,txtSubValueRejectWord10}

            }){
                controls[0].Size = controls[2].Size = controls[4].Size = new Size((Width - m_Widths[0]) / 3,controls[0].Height);
                controls[1].Location = new Point(controls[0].Right+m_Widths[1],controls[1].Top);
                controls[2].Location = new Point(controls[1].Right+m_Widths[3],controls[2].Top);
                // Reject boxes are placed from the right so that their right edge stays
                // m_Widths[5] left of btnCancel.Right. Their number labels are then placed to the
                // left of them.
                controls[4].Location = new Point(btnCancel.Right - m_Widths[5] - controls[4].Width, controls[4].Top);
                controls[3].Location = new Point(controls[4].Left - m_Widths[3] - controls[3].Width, controls[3].Top);
                // The "Reject:" heading sits beside the first row only, so it is positioned once,
                // relative to lblReject01.
                if(txtSubValueAcceptWord01 == controls[0]){
                    lblSubValueRejectWords.Location = new Point(controls[3].Left - m_Widths[2] - lblSubValueRejectWords.Width, lblSubValueRejectWords.Top);
                }
            }
            ResumeLayout();
        }
        /// <summary>
        /// Bit 1 of Options marks a check type that has its own setup. The accept mask panel is
        /// usable only with the first entry, TextTypeFormat.
        /// </summary>
        private void lstCheck_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnCheck.Enabled = !(0 == (1 & CheckType.Options()));
            panelAccept.Enabled = (0 == lstCheck.SelectedIndex);
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Setup is called only for types that report the setup bit, matching the enabled state
            // set in lstCheck_SelectedIndexChanged.
            if (0 != (1 & CheckType.Options())) {CheckType.Setup(null);}
        }

        private void chkAcceptFromDB_CheckedChanged(object sender, EventArgs e)
        {
            // The database settings button is usable only while accepting words from the database
            // is checked.
            btnDB.Enabled = chkAcceptFromDB.Checked;
        }

        private void btnDB_Click(object sender, EventArgs e)
        {
            // The index field names are passed on so the database dialog can offer them. The
            // settings are replaced only on OK.
            using (var dialogResult = new DatabaseSetupDialog(AcceptDatabase, m_IndexFieldNames))
            {
                if (DialogResult.OK == dialogResult.ShowDialog()) { m_AcceptDatabase = dialogResult.DatabaseSettings; }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page with the system's default handler for the address.
            Process.Start("https://help.example/metatool/metatool-help/extraction/060-600/");
        }
    }
}
