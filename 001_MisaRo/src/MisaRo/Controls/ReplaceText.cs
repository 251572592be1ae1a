/*
 * Lays out numbered rows like RemoveText, but each row has two editor and button pairs: column 0
 * feeds TextBy.Text and column 1 feeds TextBy.By. Editors and buttons are tagged with a Point of
 * (column, row). button_Click stores that Point in m_ButtonIndex, and the popup item click uses it
 * to find which editor to update. Rows are rebuilt when Lines is set and laid out again on resize,
 * with the free width split equally between the two editors. TextBy collects rows where either
 * side is non-empty and writes localized pairs back in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GALRANIA;
using GALRANIA.Common;
using MisaRo.Rules.Extract;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace MisaRo.Controls
{
    public partial class ReplaceText : XtraUserControl
    {
        #region Arrangment
        /// <summary>
        /// X is the column (0 or 1) and Y the row of the last Setup button clicked.
        /// </summary>
        Point m_ButtonIndex;
        const int XLabel = 21;
        const int ButtonWidth = 75;

        internal List<string> IndexFieldNames
        {
            set
            {
                m_IndexFieldValues = value;
                EvaluateSetFieldValue.Instance.UpdateMenu(popupMenuValue,
                    new ItemClickEventHandler(popupMenuValue_ItemClick), value);
            }
        }

        public int Lines
        {
            get { return m_Line.Length; }
            set { UpdateLines(value); ResizeLines(); }
        }
        /// <summary>
        /// Each row holds the label, the column-0 editor and button, then the column-1 editor and
        /// button, at indexes 0 to 4.
        /// </summary>
        Control[][] m_Line = new Control[0][];

        public ReplaceText()
        {
            InitializeComponent();
            UpdateLines(5);
            ResizeLines();
        }

        void ReplaceText_Resize(object sender, EventArgs e)
        {
            ResizeLines();
        }

        void UpdateLines(int lineCount)
        {
            List<Control[]> lines = new List<Control[]>();
            int top = 0;
            for (int index = 0; index < lineCount; index++)
            {
                // Tab order follows this array order, so it crosses both columns before moving to
                // the next row.
                lines.Add(new Control[] { 
                    CreateLabel(index, top + 4),
                    CreateText(index, 0, top + 1), CreateButton(index, 0, top),
                    CreateText(index, 1, top + 1), CreateButton(index, 1, top)});
                top += 23;
            }
            Height = top;

            Controls.Clear();
            int offset = 0;
            foreach (Control[] line in lines)
                foreach (Control c in line)
                {
                    Controls.Add(c);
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
            label.Text = Convert.ToString(line + 1);
            label.Tag = line;
            return label;
        }

        private TextEdit CreateText(int line, int column, int top)
        {
            TextEdit text = new TextEdit();
            // Initial x is 21 or 208 depending on the column; ResizeLines repositions these right
            // after creation.
            text.Location = new Point(new int[] { XLabel, 208 }[column], top);
            text.Size = new Size(100, 20);
            text.EditValueChanged += new EventHandler(text_EditValueChanged);
            // Point X is the column and Y the row, the reverse of the [row][index] order used to
            // index m_Line.
            text.Tag = new Point(column, line);
            return text;
        }

        private SimpleButton CreateButton(int line, int column, int top)
        {
            SimpleButton button = new SimpleButton();
            button.Location = new Point(new int[] { 127, 314 }[column], top);
            button.Size = new Size(ButtonWidth, 23);
            button.Text = "Setup...";
            button.Click += new EventHandler(button_Click);
            button.Tag = new Point(column, line);
            return button;
        }

        void text_EditValueChanged(object sender, EventArgs e)
        {
            TextEdit text = (TextEdit)sender;
            try
            {
                Point index = (Point)text.Tag;
                EvaluateSetFieldValue.Instance.Evaluate(
                    EvaluateSetFieldValue.Instance.Normalize(text.Text),
                    1, "My Scan job", "Batch001", 13579, 54321, 36791, System.DateTime.Now,
                    12345, 456, 228, m_IndexFieldValues.ToArray(), "Original File Name");
                // Both columns take the color of their row's label, which is found through the
                // tag's Y.
                text.Properties.Appearance.ForeColor = ((LabelControl)m_Line[index.Y][0]).Appearance.ForeColor;
            }
            catch (Exception)
            {
                text.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        void button_Click(object sender, EventArgs e)
        {
            SimpleButton button = (SimpleButton)sender;
            m_ButtonIndex = (Point)button.Tag;
            // The button for column c sits at index c*2+2: column 0 gives 2 and column 1 gives 4.
            Utilities.ShowMenu(ParentForm, m_Line[m_ButtonIndex.Y][m_ButtonIndex.X * 2 + 2], popupMenuValue);
        }

        void popupMenuValue_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The editor for column c sits at index c*2+1 (1 or 3), which is the editor beside the
            // clicked button.
            EvaluateText.UpdateText((TextEdit)m_Line[m_ButtonIndex.Y][m_ButtonIndex.X * 2 + 1], e.Item);
        }

        private void ResizeLines()
        {
            SuspendLayout();

            // Subtracts the label column, a 6-pixel gap and two buttons with their gaps, then
            // halves the rest with integer division. A width of 400 gives (400-21-6-162)/2=105:
            // editors at 21 and 213, buttons at 132 and 324, ending at 399.
            int width = (Width - XLabel - 6 - (ButtonWidth + 6) * 2) / 2;
            if (width < 20)
                width = 20;
            foreach (Control[] line in m_Line)
            {
                int x = XLabel;
                for (int index = 0; index < 2; index++)
                {
                    // c is 1 and then 3, the editor indexes; c+1 is the button beside it.
                    int c = 1 + index * 2;
                    line[c].Left = x;
                    line[c].Width = width;
                    x += width + 6;
                    line[c + 1].Left = x;
                    line[c + 1].Width = ButtonWidth;
                    x += ButtonWidth + 6;
                }
            }

            ResumeLayout();
        }
        #endregion

        private void ReplaceText_Leave(object sender, EventArgs e)
        {
        }

        internal TextBy[] TextBy
        {
            get
            {
                // A row is kept when either side is non-empty, so one side of a pair may be empty.
                // Fully empty rows are dropped and later rows move up.
                List<TextBy> texts = new List<TextBy>();
                for (int index = 0; index < m_Line.Length; index++)
                {
                    string text = EvaluateSetFieldValue.Instance.Normalize(m_Line[index][1].Text);
                    string by = EvaluateSetFieldValue.Instance.Normalize(m_Line[index][3].Text);
                    if (!string.IsNullOrEmpty(text) || !string.IsNullOrEmpty(by))
                        texts.Add(new TextBy(text, by));
                }
                return texts.ToArray();
            }
            set
            {
                // Values beyond Lines are ignored, and rows past the end of the array keep their
                // current text.
                for (int index = 0; index < m_Line.Length && index < value.Length; index++)
                {
                    m_Line[index][1].Text = EvaluateSetFieldValue.Instance.Localize(value[index].Text);
                    m_Line[index][3].Text = EvaluateSetFieldValue.Instance.Localize(value[index].By);
                }
            }
        }

        List<string> m_IndexFieldValues = new List<string>();
    }
}
