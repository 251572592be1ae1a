/*
 * Shows one multi-line field value for editing: a borderless RichTextBox sits one pixel inside a
 * disabled DevExpress memo that only draws the frame, with a label above and up to two buttons.
 * The constructor sizes the control for a requested line count and shows each button according to
 * the rule's text-type option bits. Callers pass a validity to ShowValidity, which colors the
 * frame and, when the value is invalid, checks each line against the rule and paints failing lines
 * red; otherwise it rewrites the text without color. Entering, typing and button clicks are
 * reported through FocusChanged and ValueChanged, each carrying the field id.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

using GALRANIA.Common;
using Kofax.Cpl;

using MisaRoLib;

using GALRANIA.I18N;

namespace MisaRo.Rules.Validate.Field.MultiLine {
    internal class FldMultiLine : DevExpress.XtraEditors.XtraUserControl {
        readonly VRuleMultiLine m_Rule;
        /// <summary>
        /// Default text color of the rich box, captured in the parameterless constructor; used for
        /// lines that pass the rule and for the frame when the validity is neither invalid nor not
        /// checked.
        /// </summary>
        readonly Color m_Color;
        readonly int m_Id;
        readonly string m_BatchName;
        /// <summary>
        /// Invoked only when the option button is clicked, so it yields the document current at
        /// click time rather than at construction.
        /// </summary>
        readonly GetCurrentDocument m_GetCurrentDocument;
        /// <summary>
        /// Chooses where the caret goes on entry and how Type merges new text with the existing
        /// value.
        /// </summary>
        readonly GALRANIA.Common.FieldCursorInfo m_CursorInfo;
        readonly bool m_Uppercase;
        internal event EventHandler FocusChanged;
        internal event EventHandler ValueChanged;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl txtLabel;
        private System.Windows.Forms.Timer timerEnter;
        private DevExpress.XtraEditors.MemoEdit txtValue;
        private System.Windows.Forms.RichTextBox txtRich;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnOption;

        public FldMultiLine() {
            InitializeComponent();
            Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            m_Color = txtRich.ForeColor;
        }

        public FldMultiLine(VRuleMultiLine rule, int id, string label,
            string batchName, GetCurrentDocument getCurrentDocument, GALRANIA.Common.FieldCursorInfo cursorInfo,
            bool enabled, bool uppercase, int lineCount)
            : this() {
            m_Rule = rule;
            m_Id = id;
            m_BatchName = batchName;
            m_GetCurrentDocument = getCurrentDocument;
            m_CursorInfo = cursorInfo;
            this.m_Uppercase = uppercase;
            // Trimming before appending keeps exactly one colon, so "Name" and "Name::" both
            // become "Name:".
            this.txtLabel.Text = label.TrimEnd(':') + ":";

            // Places the rich box just inside the memo's border, so the memo is seen only as a
            // frame around it.
            this.txtRich.Location = new System.Drawing.Point(txtValue.Left + 1, txtValue.Top + 1);
            this.txtRich.ReadOnly = !enabled;
            this.txtRich.TabStop = enabled;

            // The extra height outside the memo is kept and the memo area is sized per line; with
            // the designer size (63 - 35 = 28) and a font height of 13, a lineCount of 4 gives 28
            // + 10 * 4 + 3 = 71.
            int yPlus = this.Height - txtValue.Height;
            int yLine = txtValue.Font.Height - 3;
            int yText = 3;
            this.Height = yPlus + yLine * lineCount + yText;

            // Bit 1 of the text-type options shows the refresh button and bit 2 shows the option
            // button; a cleared bit both hides and disables it.
            btnRefresh.Enabled = btnRefresh.Visible = (0 != (1 & rule.TextType.Options()));
            btnOption.Enabled = btnOption.Visible = (0 != (2 & rule.TextType.Options()));
        }

        /// <summary>
        /// The value is read and written as lines joined by "\n"; assigning null throws when Split
        /// is called.
        /// </summary>
        public override string Text {
            get { return String.Join("\n", txtRich.Lines); }
            set { txtRich.Lines = value.Split('\n'); }
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, out SPoint point);

        [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        struct SPoint {
            public int x;
            public int y;
        }

        private const int WM_USER = 0x400;
        /// <summary>
        /// Rich-edit messages that read and write the scroll position as a point passed through
        /// lParam, used to put the view back after Rtf is replaced.
        /// </summary>
        private const int EM_GETSCROLLPOS = 0x400 + 221;
        private const int EM_SETSCROLLPOS = 0x400 + 222;
        
        public void ShowValidity(Validity validity, MisaRoLib.ICbDocument document) {
            // The memo is disabled, so its frame color comes from AppearanceDisabled: red for
            // invalid, green for not checked, otherwise the default text color.
            txtValue.Properties.AppearanceDisabled.BorderColor = (Validity.Invalid == validity ? Color.Red : (
                    Validity.NotChecked == validity ? Color.Green : m_Color));
            if (Validity.Invalid == validity)
                ShowInvalidLines(document);
            else {
                // A fresh box given only plain text yields Rtf with no color runs, which clears
                // any red left by an earlier invalid check.
                RichTextBox rtb2 = new RichTextBox();
                rtb2.Text = txtRich.Text;
                int selectionStart = txtRich.SelectionStart;
                int selectionLength = txtRich.SelectionLength;

                // Assigning Rtf resets selection and scroll, so both are saved first and restored
                // afterwards.
                SPoint pt;
                SendMessage(txtRich.Handle, EM_GETSCROLLPOS, IntPtr.Zero, out pt);
                txtRich.Rtf = WithoutLastPar(rtb2.Rtf);
                txtRich.SelectionStart = selectionStart;
                txtRich.SelectionLength = selectionLength;
                SendMessage(txtRich.Handle, EM_SETSCROLLPOS, IntPtr.Zero, out pt);
            }
            txtValue.BorderStyle = Validity.Valid == validity
                    ? DevExpress.XtraEditors.Controls.BorderStyles.Default
                    : DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        }

        /// <summary>
        /// Rtf ends the last line with \par too; Mono's RichTextBox reads that back as one more
        /// empty line, so the value would grow by a line on each check.
        /// </summary>
        private static string WithoutLastPar(string rtf) {
            // At least one \par is expected; with none, LastIndexOf returns -1 and Remove throws.
            return rtf.Remove(rtf.LastIndexOf(@"\par"), 4);
        }

        private void txtValue_Enter(object sender, EventArgs e) {
            if (null != FocusChanged)
                FocusChanged(this, new FocusChangedEventArgs(m_Id));
            // The one-millisecond timer defers caret placement to a later tick, after the Enter
            // handling has finished.
            timerEnter.Start();
        }

        private void txtRich_Enter(object sender, EventArgs e) {
            if (null != FocusChanged)
                FocusChanged(this, new FocusChangedEventArgs(m_Id));
            timerEnter.Start();
        }

        private void timerEnter_Tick(object sender, EventArgs e) {
            // Stopped first so each entry applies the cursor placement only once.
            timerEnter.Stop();
            switch (m_CursorInfo) {
                case FieldCursorInfo.SelectAll:
                    txtRich.SelectionStart = 0;
                    txtRich.SelectionLength = txtRich.Text.Length;
                    break;
                case FieldCursorInfo.InFront:
                    txtRich.SelectionStart = 0;
                    txtRich.SelectionLength = 0;
                    break;
                case FieldCursorInfo.AtEnd:
                    txtRich.SelectionStart = txtRich.Text.Length;
                    txtRich.SelectionLength = 0;
                    break;
            }
        }

        private void txtRich_TextChanged(object sender, EventArgs e) {
            TextValueChanged();
        }

        /// <summary>
        /// Set while ShowInvalidLines rewrites the box; a nested call, such as one made from a
        /// handler of the events raised when the text changes, returns without doing anything.
        /// </summary>
        bool m_Updating = false;

        private void ShowInvalidLines(MisaRoLib.ICbDocument document) {
            if (!m_Updating) {
                m_Updating = true;
                try {
                    RichTextBox rtb2 = new RichTextBox();
                    string[] sLines = txtRich.Lines;
                    bool[] redLines = new bool[sLines.Length];
                    bool allRed = true;
                    for (int i = 0; i < sLines.Length; ++i) {
                        // A non-empty message from the rule marks the line as failing; each line
                        // is checked alone, with null and 0 for the other arguments.
                        redLines[i] = !string.IsNullOrEmpty(m_Rule.IsValid(document, null, 0, sLines[i]));
                        if (redLines[i])
                            allRed = false;
                    }
                    for (int i = 0; i < sLines.Length; ++i) {
                        rtb2.SelectionColor = (allRed || redLines[i]) ? Color.Red : m_Color;
                        // A newline goes between lines but not after the last one, so the rebuilt
                        // text has the same line count as the original.
                        rtb2.AppendText(sLines[i] + (i == sLines.Length - 1 ? "" : "\n"));
                    }
                    if (txtRich.Rtf != rtb2.Rtf) { // Not to update RichTextBox under 
                        // the cursor unless Rtf contents were changed
                        int selectionStart = txtRich.SelectionStart;
                        int selectionLength = txtRich.SelectionLength;

                        SPoint pt;
                        SendMessage(txtRich.Handle, EM_GETSCROLLPOS, IntPtr.Zero, out pt);
                        txtRich.Rtf = WithoutLastPar(rtb2.Rtf);
                        txtRich.SelectionStart = selectionStart;
                        txtRich.SelectionLength = selectionLength;
                        SendMessage(txtRich.Handle, EM_SETSCROLLPOS, IntPtr.Zero, out pt);
                    }
                } finally {
                    m_Updating = false;
                }
            }
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e) {
            TextValueChanged();
        }

        internal void Type(string text) {
            switch (m_CursorInfo) {
                case FieldCursorInfo.SelectAll:
                    this.Text = text;
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = txtValue.Text.Length;
                    break;
                case FieldCursorInfo.InFront:
                    // New text goes first, with a separator only when both parts are non-empty: an
                    // existing "b" plus text "a" gives "a\nb", and an empty existing value gives
                    // just "a".
                    this.Text = text + (string.IsNullOrEmpty(this.Text) || string.IsNullOrEmpty(text) ? "" : "\n") +
                            this.Text.TrimStart();
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;
                case FieldCursorInfo.AtEnd:
                    // Trailing whitespace of the old value is dropped before appending, so an
                    // existing "a\n" plus text "b" gives "a\nb".
                    this.Text = this.Text.TrimEnd() + (string.IsNullOrEmpty(this.Text) || string.IsNullOrEmpty(text) ? "" : "\n") + text;
                    txtValue.SelectionStart = txtValue.Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }
            // Raised even when Text was set, so listeners are notified once for the whole typed
            // value.
            TextValueChanged();
        }

        private void TextValueChanged() {
            Changed();
        }

        private Point m_MouseMoveLocation;
        private void txtValue_MouseMove(object sender, MouseEventArgs e) {
            if (m_MouseMoveLocation != e.Location) {
                m_MouseMoveLocation = e.Location;
                if (Color.Red == txtValue.ForeColor)
                    Changed();
            }
        }

        private void txtRich_MouseMove(object sender, MouseEventArgs e) {
            if (m_MouseMoveLocation != e.Location) {
                m_MouseMoveLocation = e.Location;
                if (Color.Red == txtValue.ForeColor)
                    Changed();
            }
        }

        private void Changed() {
            // Without subscribers nothing is raised; the event carries only the field id, never
            // the text.
            if (null != ValueChanged)
                ValueChanged(this, new ValueChangedEventArgs(m_Id));
        }

        private void txtRich_KeyPress(object sender, KeyPressEventArgs e) {
            // Tab is swallowed so it never enters the value as a character.
            if (e.KeyChar == '\t') {
                e.Handled = true;
                return;
            }
            if (m_Uppercase)
                e.KeyChar = char.ToUpper(e.KeyChar);
        }

        private void FldMultiLine_SizeChanged(object sender, EventArgs e) {
            // Keeps the rich box two pixels smaller than the memo so that, together with the
            // one-pixel offset, it stays inside the border after resizing.
            txtRich.Size = new System.Drawing.Size(txtValue.Width - 2, txtValue.Height - 2);
        }

        private void btnRefresh_Click(object sender, EventArgs e) {
            // The buttons cannot take focus, and after re-raising ValueChanged the caret is
            // returned to the rich box.
            TextValueChanged();
            if (!txtRich.Focused)
                txtRich.Focus();
        }

        private void btnOption_Click(object sender, EventArgs e) {
            m_Rule.TextType.Click(m_BatchName, m_GetCurrentDocument());
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.txtLabel = new DevExpress.XtraEditors.LabelControl();
            this.timerEnter = new System.Windows.Forms.Timer(this.components);
            this.txtValue = new DevExpress.XtraEditors.MemoEdit();
            this.txtRich = new System.Windows.Forms.RichTextBox();
            this.btnOption = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtLabel
            // 
            this.txtLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabel.Appearance.Options.UseFont = true;
            this.txtLabel.Location = new System.Drawing.Point(5, 4);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(29, 13);
            this.txtLabel.TabIndex = 2;
            this.txtLabel.Text = "Label:";
            // 
            // timerEnter
            // 
            this.timerEnter.Interval = 1;
            this.timerEnter.Tick += new System.EventHandler(this.timerEnter_Tick);
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Enabled = false;
            this.txtValue.Location = new System.Drawing.Point(5, 23);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(190, 35);
            this.txtValue.TabIndex = 3;
            this.txtValue.TabStop = false;
            this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
            this.txtValue.Enter += new System.EventHandler(this.txtValue_Enter);
            this.txtValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtValue_MouseMove);
            // 
            // txtRich
            // 
            this.txtRich.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRich.Location = new System.Drawing.Point(6, 24);
            this.txtRich.Name = "txtRich";
            this.txtRich.Size = new System.Drawing.Size(188, 33);
            this.txtRich.TabIndex = 4;
            this.txtRich.Text = "";
            this.txtRich.Enter += new System.EventHandler(this.txtRich_Enter);
            this.txtRich.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtRich_MouseMove);
            this.txtRich.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRich_KeyPress);
            this.txtRich.TextChanged += new System.EventHandler(this.txtRich_TextChanged);
            // 
            // btnOption
            // 
            this.btnOption.AllowFocus = false;
            this.btnOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOption.Image = MisaRo.Properties.Resources.open_16x16;
            this.btnOption.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnOption.Location = new System.Drawing.Point(151, 0);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(22, 22);
            this.btnOption.TabIndex = 0;
            this.btnOption.TabStop = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AllowFocus = false;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Image = MisaRo.Properties.Resources.refresh_16;
            this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefresh.Location = new System.Drawing.Point(174, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(22, 22);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FldMultiLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.txtRich);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtLabel);
            this.Name = "FldMultiLine";
            this.Size = new System.Drawing.Size(200, 63);
            this.Tag = "\"NoEnter\"";
            this.SizeChanged += new System.EventHandler(this.FldMultiLine_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
