/*
 * Builds a vertical list of numbered rows, each holding a label, a text editor and a Setup button.
 * The rows are rebuilt whenever Lines is set and laid out again on every resize. Each control's
 * Tag holds its zero-based row, which the handlers use to index m_Line. Typing in a row runs the
 * text through EvaluateSetFieldValue and turns it red if that throws. The Setup button opens a
 * shared popup menu, and clicking a menu item edits the row remembered in m_LineIndex. Texts reads
 * the non-empty normalized entries and writes localized ones back in row order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GALRANIA;
using GALRANIA.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace MisaRo.Controls
{
    public partial class RemoveText : XtraUserControl
    {
        #region Arrangment
        /// <summary>
        /// Row whose Setup button was clicked last; popupMenuValue_ItemClick writes into that row's
        /// editor, so button_Click must set it before a menu item fires.
        /// </summary>
        int m_LineIndex;
        /// <summary>
        /// Left edge of the text editors, leaving room for the row number label placed at x=3.
        /// </summary>
        const int XLabel = 21;
        const int ButtonWidth = 75;

        /// <summary>
        /// Stores the list for later evaluations and rebuilds the popup menu items from it, with
        /// popupMenuValue_ItemClick as their handler. The field keeps this same list reference, not
        /// a copy.
        /// </summary>
        internal List<string> IndexFieldNames
        {
            set
            {
                m_IndexFieldValues = value;
                EvaluateSetFieldValue.Instance.UpdateMenu(popupMenuValue,
                    new ItemClickEventHandler(popupMenuValue_ItemClick), value);
            }
        }

        /// <summary>
        /// Setting builds all-new rows, so any text already typed is lost; ResizeLines then fits
        /// the new editors to the current width.
        /// </summary>
        public int Lines
        {
            get { return m_Line.Length; }
            set { UpdateLines(value); ResizeLines(); }
        }
        /// <summary>
        /// One entry per row: index 0 is the LabelControl, 1 the TextEdit, 2 the SimpleButton.
        /// </summary>
        Control[][] m_Line = new Control[0][];

        public RemoveText()
        {
            InitializeComponent();
            UpdateLines(5);
            ResizeLines();
        }

        void RemoveText_Resize(object sender, EventArgs e)
        {
            ResizeLines();
        }

        /// <summary>
        /// Rows are 23 pixels apart and the control's height becomes 23 times the count, so 5 rows
        /// give 115. All existing child controls are cleared before the new ones are added.
        /// </summary>
        void UpdateLines(int lineCount)
        {
            List<Control[]> lines = new List<Control[]>();
            int top = 0;
            for (int index = 0; index < lineCount; index++)
            {
                // Within each row the label sits 4 pixels and the editor 1 pixel below the
                // button's top.
                lines.Add(new Control[] { 
                    CreateLabel(index, top + 4), CreateText(index, top + 1), CreateButton(index, top) });
                top += 23;
            }
            Height = top;

            Controls.Clear();
            int offset = 0;
            foreach (Control[] line in lines)
                foreach (Control c in line)
                {
                    Controls.Add(c);
                    // Tab order runs row by row through label, editor and button, numbered from 0.
                    c.TabIndex = offset++;
                }

            m_Line = lines.ToArray();
        }

        private LabelControl CreateLabel(int line, int top)
        {
            LabelControl label = new LabelControl();
            label.Appearance.Options.UseTextOptions = true;
            label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label.Location = new Point(3, top);
            label.Size = new Size(12, 13);
            // Shows a one-based number, while Tag keeps the zero-based row index.
            label.Text = Convert.ToString(line + 1);
            label.Tag = line;
            return label;
        }

        private TextEdit CreateText(int line, int top)
        {
            TextEdit text = new TextEdit();
            text.Location = new Point(XLabel, top);
            text.Size = new Size(100, 20);
            text.EditValueChanged += new EventHandler(text_EditValueChanged);
            text.Tag = line;
            return text;
        }

        private SimpleButton CreateButton(int line, int top)
        {
            SimpleButton button = new SimpleButton();
            button.Location = new Point(127, top);
            button.Size = new Size(ButtonWidth, 23);
            button.Text = "Setup...";
            button.Click += new EventHandler(button_Click);
            button.Tag = line;
            return button;
        }

        void text_EditValueChanged(object sender, EventArgs e)
        {
            TextEdit text = (TextEdit)sender;
            try
            {
                int line = (int)text.Tag;
                // Evaluation is used only as a check: its result is discarded, and only whether it
                // throws decides the color. It uses fixed literal arguments plus the current index
                // field list.
                EvaluateSetFieldValue.Instance.Evaluate(
                    EvaluateSetFieldValue.Instance.Normalize(text.Text),
                    1, "My Scan job", "Batch001", 13579, 54321, 36791, System.DateTime.Now,
                    12345, 456, 228, m_IndexFieldValues.ToArray(), "Original File Name");
                // On success the editor copies its row label's text color, which clears an earlier
                // red.
                text.Properties.Appearance.ForeColor = ((LabelControl)m_Line[line][0]).Appearance.ForeColor;
            }
            catch (Exception)
            {
                text.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        void button_Click(object sender, EventArgs e)
        {
            SimpleButton button = (SimpleButton)sender;
            m_LineIndex = (int)button.Tag;
            // m_Line[m_LineIndex][2] is the clicked button itself, passed to Utilities.ShowMenu
            // with the parent form.
            Utilities.ShowMenu(ParentForm, m_Line[m_LineIndex][2], popupMenuValue);
        }

        void popupMenuValue_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Updates the editor of the row recorded by the last button_Click and passes the
            // clicked menu item to EvaluateText.UpdateText.
            EvaluateText.UpdateText((TextEdit)m_Line[m_LineIndex][1], e.Item);
        }

        private void ResizeLines()
        {
            SuspendLayout();

            // The editor gets what remains after the label column, one button and a 6-pixel gap: a
            // width of 300 gives 300-21-75-6=198, and the button then starts at 225. Values below
            // 20 are clamped to 20, so rows can extend past a narrow control.
            int width = Width - XLabel - ButtonWidth - 6;
            if (width < 20)
                width = 20;
            foreach (Control[] line in m_Line)
            {
                int x = XLabel;
                line[1].Left = x;
                line[1].Width = width;
                x += width + 6;
                line[2].Left = x;
                line[2].Width = ButtonWidth;
            }

            ResumeLayout();
        }

        private void RemoveText_Leave(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// The getter skips rows whose normalized text is empty, so the array can be shorter than
        /// Lines and its positions need not match rows. The setter fills rows from the top, ignores
        /// extra values and leaves later rows unchanged.
        /// </summary>
        internal string[] Texts
        {
            get
            {
                List<string> texts = new List<string>();
                for (int index = 0; index < m_Line.Length; index++)
                {
                    string text = EvaluateSetFieldValue.Instance.Normalize(m_Line[index][1].Text);
                    if (!string.IsNullOrEmpty(text))
                        texts.Add(text);
                }
                return texts.ToArray();
            }
            set
            {
                for (int index = 0; index < m_Line.Length && index < value.Length; index++)
                    m_Line[index][1].Text = EvaluateSetFieldValue.Instance.Localize(value[index]);
            }
        }

        List<string> m_IndexFieldValues = new List<string>();
    }
}
