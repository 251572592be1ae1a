/*
 * Implements a labelled single-line text field that reports focus and edits to its owner through
 * events tagged with the field's id. The id, cursor mode, read-only state and casing are fixed at
 * construction. The owner sets Valid to recolour the field. On entry, a one-shot timer places the
 * cursor according to the cursor mode. Type inserts text programmatically by the same mode and
 * raises ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Validate.Field.Text
{
    public partial class FldText : XtraUserControl
    {
        /// <summary>
        /// Default text colour taken right after InitializeComponent; Valid restores it for any
        /// state other than NotValid or NotChecked.
        /// </summary>
        private readonly Color m_Color;

        private readonly int m_Id;
        private readonly FieldCursorInfo m_CursorInfo;

        internal event EventHandler FocusChanged = null;
        internal event EventHandler ValueChanged = null;

        public FldText()
        {
            InitializeComponent();

            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_Color = txtValue.ForeColor;
        }

        public FldText(int id, string label, FieldCursorInfo cursorInfo, bool enabled, bool uppercase)
            : this()
        {
            m_Id = id;
            m_CursorInfo = cursorInfo;

            // Trailing colons are trimmed and one is appended, so both "Name" and "Name::" become
            // "Name:".
            txtLabel.Text = label.TrimEnd(':') + ":";
            // A disabled field stays visible but can't be edited or reached with Tab.
            txtValue.Properties.ReadOnly = !enabled;
            txtValue.TabStop = enabled;
            txtValue.Properties.CharacterCasing = uppercase ? CharacterCasing.Upper : CharacterCasing.Normal;
           
        }

        public override string Text
        {
            get
            {
                return txtValue.Text;
            }

            set
            {
                txtValue.Text = value;
            }
        }

        public Validity Valid
        {
            set
            {
                // The same colour goes to text and border: red for NotValid, green for NotChecked,
                // the saved default otherwise.
                txtValue.Properties.Appearance.BorderColor = txtValue.ForeColor = (Validity.NotValid == value) ? Color.Red : ((Validity.NotChecked == value) ? Color.Green : m_Color);
                // Only Valid keeps the default border; every other state uses the simple border so
                // the colour shows.
                txtValue.BorderStyle = Validity.Valid == value ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            }
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            if (FocusChanged != null)
            {
                FocusChanged(this, new FocusChangedEventArgs(m_Id));
            }
            // Cursor placement is deferred to the 1 ms timer, so it runs after the Enter handler
            // has returned.
            timerEnter.Start();
        }

        private void timerEnter_Tick(object sender, EventArgs e)
        {
            // Stopped before placing, so the placement happens once per entry.
            timerEnter.Stop();
            PreSelect(m_CursorInfo);
        }

        private void PreSelect(FieldCursorInfo cursorInfo)
        {
            switch (cursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = txtValue.Text.Length;
                    break;

                case FieldCursorInfo.InFront:
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;

                case FieldCursorInfo.AtEnd:
                    txtValue.SelectionStart = txtValue.Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            TextValueChanged();
        }

        /// <summary>
        /// Writes text as if typed: it replaces, prepends or appends according to the cursor mode,
        /// then places the cursor the way PreSelect would.
        /// </summary>
        internal void Type(string text)
        {
            switch (m_CursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    Text = text;
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = txtValue.Text.Length;
                    break;

                case FieldCursorInfo.InFront:
                    // One space separates the parts only when both are non-empty; "x" typed before
                    // "  abc" gives "x abc".
                    Text = text + ((string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text)) ? "" : " ") + Text.TrimStart();
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;

                case FieldCursorInfo.AtEnd:
                    // Trailing blanks are trimmed before appending; "abc " plus "x" gives "abc x".
                    Text = Text.TrimEnd() + ((string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text)) ? "" : " ") + text;
                    txtValue.SelectionStart = txtValue.Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }

            TextValueChanged();
        }

        private void TextValueChanged()
        {
            Changed();
        }

        private Point m_MouseMoveLocation; 
        private void txtValue_MouseMove(object sender, MouseEventArgs e)
        {
            // Repeated move events at the same point are ignored.
            if (m_MouseMoveLocation != e.Location)
            {
                m_MouseMoveLocation = e.Location;

                // Mouse movement raises ValueChanged only while the text shows red, that is while
                // the field is NotValid.
                if (txtValue.ForeColor == Color.Red)
                {
                    Changed();
                }
            }
        }

        private void Changed()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValueChangedEventArgs(m_Id));
            }
        }
    }
}
