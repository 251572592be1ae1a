/*
 * A labelled lookup field: the user types a key, and a popup tree list shows matching records so
 * the user can pick one or confirm a typed key. Records come from a preloaded set through
 * FilterRecords, or from a query through FindRecords. Key presses, edits and popup events all lead
 * to ListRecords, which fills the list. TextValueChanged narrows or closes that list as the text
 * changes. ENTER handling in ProcessCmdKey decides whether a key press confirms a value or opens
 * the list, and records the chosen row in SelectedRecord.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA;
using GALRANIA.Common;
using MisaRo.Common.Forms;
using MisaRoLib;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Validity = MisaRo.Rules.Validate.Validity;

namespace MisaRo.Rules.Validate.Field.Database
{
    /// <summary>
    /// Raises FocusChanged when the editor gets focus and ValueChanged on each text change; both
    /// carry the id given to the constructor.
    /// </summary>
    internal class FldDatabase : XtraUserControl
    {
        /// <summary>
        /// Query used when no preloaded records were given; it is also always used by
        /// FindIdenticalRecords.
        /// </summary>
        private readonly VRuleDatabase.FindRecords FindRecords;
        /// <summary>
        /// Filter over the preloaded records; ListRecords uses it only when m_PreloadedRecords is
        /// not null.
        /// </summary>
        private readonly VRuleDatabase.FilterRecords FilterRecords;

        /// <summary>
        /// Editor fore color captured after InitializeComponent; the Valid setter restores it for
        /// states without their own color.
        /// </summary>
        private readonly Color m_Color;

        private readonly int m_Id;
        private readonly string m_BatchName;
        private readonly GetCurrentDocument m_GetCurrentDocument;
        private readonly FieldCursorInfo m_CursorInfo;
        private readonly bool m_MatchRequired;
        private readonly ITextType m_TextType;
        private readonly string m_Mask;
        private readonly int m_MinimumLength;
        private readonly CustomCharacterMask m_CustomCharacterMask;

        private readonly bool m_DrillDown;

        internal event EventHandler FocusChanged;
        internal event EventHandler ValueChanged;

        /// <summary>
        /// Cleared while code sets the text itself, so that TextValueChanged does not open the
        /// popup for that change.
        /// </summary>
        private bool m_OpenPopupAllowed = true;

        /// <summary>
        /// When not null, the control stays in preloaded mode: the list is kept when the popup
        /// closes and is rebuilt on every edit.
        /// </summary>
        private readonly Records m_PreloadedRecords;
        /// <summary>
        /// True when the last listing was capped, so filtering the shown nodes locally could hide
        /// records that were never loaded.
        /// </summary>
        private bool m_MaxiRecordsListed;
        /// <summary>
        /// Number of description columns shown; because the popup has description columns 2 to 4
        /// only, this must be at most three.
        /// </summary>
        private readonly int m_Columns;
        /// <summary>
        /// Set once an ENTER has accepted the current value; any edit or popup opening clears it,
        /// so the next ENTER is checked again.
        /// </summary>
        internal bool EnterIsConfirmation;
        /// <summary>
        /// Text the current list was built from; TextValueChanged filters locally only while the
        /// text still starts with it.
        /// </summary>
        private string ListKey;
        /// <summary>
        /// Full record row of the accepted entry. It is empty after a constructor or Text set, null
        /// when free text was accepted, and unchanged when ENTER accepts empty text in preloaded
        /// mode.
        /// </summary>
        internal string[] SelectedRecord { get; private set; }
        private Validity m_Validity;
        private Point m_MouseMoveLocation;

        private IContainer components;
        private TreeList txtValuePopup;
        private TreeListColumn colNumber;
        private TreeListColumn colSearch;
        private TreeListColumn colDescription1;
        private TreeListColumn colDescription2;
        private TreeListColumn colDescription3;
        private PopupContainerControl txtValuePopupContainer;
        private PopupContainerEdit txtValue;
        private System.Windows.Forms.Timer timerEnter;
        private LabelControl txtLabel;
        private LabelControl txtCount;

        /// <summary>
        /// m_Color is read only after InitializeComponent, so it holds the designer's editor color.
        /// </summary>
        public FldDatabase()
        {
            InitializeComponent();

            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            m_Color = txtValue.ForeColor;
        }

        /// <summary>
        /// The label gets exactly one trailing colon, e.g. "Code::" or "Code" becomes "Code:".
        /// Column 1 shows the key, and columns 2 onward show one description per lookupDescription
        /// entry. The two placeholder nodes from the designer are cleared here.
        /// </summary>
        public FldDatabase(
            int id,
            string label,
            string batchName,
            GetCurrentDocument getCurrentDocument,
            FieldCursorInfo cursorInfo,
            bool enabled,
            bool uppercase,
            bool matchRequired,
            ITextType textType,
            string mask,
            int minimumLength,
            CustomCharacterMask customCharacterMask,
            VRuleDatabase.FindRecords findRecords,
            VRuleDatabase.FilterRecords filterRecords,
            string lookupField,
            bool drilldown,
            string[] lookupDescription,
            Records records
            ) : this()
        {
            m_Id = id;
            m_BatchName = batchName;
            m_GetCurrentDocument = getCurrentDocument;
            m_CursorInfo = cursorInfo;
            m_MatchRequired = matchRequired;
            m_TextType = textType;
            m_Mask = mask;
            m_MinimumLength = minimumLength;
            m_CustomCharacterMask = customCharacterMask;

            SelectedRecord = new string[] { };

            txtLabel.Text = label.TrimEnd(':') + ":";

            txtValue.Properties.ReadOnly = !enabled;
            txtValue.TabStop = enabled;

            txtValue.Properties.CharacterCasing = uppercase ? CharacterCasing.Upper : CharacterCasing.Normal;

            FindRecords = findRecords;
            FilterRecords = filterRecords;


            txtValuePopup.Columns[1].Caption = lookupField;

            m_DrillDown = drilldown;

            m_Columns = lookupDescription.Length;

            for (int loop = 0; loop < m_Columns; loop++)
            {
                txtValuePopup.Columns[2 + loop].Caption = lookupDescription[loop];
                txtValuePopup.Columns[2 + loop].Visible = true;
            }

            m_MaxiRecordsListed = false;
            txtValuePopup.Nodes.Clear();

            m_PreloadedRecords = records;
        }

        /// <summary>
        /// With the popup open, keys drive the list: TAB is turned into ENTER, and ENTER accepts
        /// the focused row or, if none is focused, the typed text. With the popup closed, ENTER
        /// checks the text for a single match and opens the list when there is none or more than
        /// one. Returning true swallows the key; falling through passes it on, for example so the
        /// host form sees a confirming ENTER.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (txtValue.IsPopupOpen)
            {
                switch (keyData)
                {
                    case Keys.Tab:
                        // The simulated ENTER comes back through this method and goes down the
                        // ENTER branch.
                        SendKeys.Send("{ENTER}");
                        return true;
                    case Keys.Enter:
                        if (null == txtValuePopup.FocusedNode)
                        {
                            if (m_MatchRequired)
                            {
                                // Match (Required) not matched, so suppress ENTER and TAB.
                                return true;
                            }
                            // Listeners are told of the text before it is validated, even if the
                            // ENTER is then swallowed.
                            Changed();
                            if (!String.IsNullOrEmpty(VRuleDatabase.ValidateType(m_BatchName, m_GetCurrentDocument(), string.Empty, txtValue.Text, m_TextType, m_Mask, m_MinimumLength, m_CustomCharacterMask)))
                            {
                                // Match not required but still not valid, so suppress ENTER and TAB.
                                return true;
                            }
                            SelectedRecord = null;
                            txtValue.ClosePopup();
                        }
                        else
                        {
                            // A key may be selected from the PopUp List.
                            SelectedRecord = (string[])txtValuePopup.FocusedNode.GetValue(0);

                            // But first set the value to that key from the popup list.
                            string selected = (string)txtValuePopup.FocusedNode.GetValue(colSearch);

                            txtValue.ClosePopup();

                            try
                            {
                                // Setting the text fires EditValueChanged; the flag stops that
                                // change from reopening the popup that was just closed.
                                m_OpenPopupAllowed = false;
                                txtValue.Text = selected;
                                PreSelect(FieldCursorInfo.AtEnd);
                            }
                            finally
                            {
                                m_OpenPopupAllowed = true;
                            }
                        }
                        EnterIsConfirmation = true;
                        break;
                    case Keys.Escape:
                    case Keys.F4:
                        txtValue.ClosePopup();
                        return true;
                    case Keys.Up:
                        txtValuePopup.MovePrev();
                        return true;
                    case Keys.Down:
                        txtValuePopup.MoveNext();
                        return true;
                    // The key is passed on to the base after closing, so focus can still move
                    // back.
                    case Keys.Shift | Keys.Tab:
                        // Stoppage of this key causes the PopUp list to be emptied.
                        txtValue.ClosePopup();
                        break;
                }
            }
            else
            {
                switch (keyData)
                {
                    case Keys.Enter:
                        // Only an unconfirmed value is checked; once confirmed, ENTER passes
                        // straight through to the base.
                        if (!EnterIsConfirmation)
                        {
                            int selected;

                            // In preloaded mode, selected is 0 for one prefix match or empty text,
                            // -1 for none and -2 for several.
                            if (null != m_PreloadedRecords)
                            {
                                selected = SelectIfSingleMatch();
                            }
                            else
                            {
                                Records match = FindIdenticalRecords(txtValue.Text);

                                switch (match.Lines.Length)
                                {
                                    case 1:
                                        // A single hit whose key differs from the text, e.g. text
                                        // "AB" with key "ABC", is treated as no match, so the list
                                        // is offered instead of a silent completion.
                                        if (txtValue.Text.ToLower() != match.Lines[0][0].ToLower())
                                        {
                                            selected = -1;
                                            break;
                                        }
                                        // Show the found match in popup window
                                        ListRecords(txtValue.Text, match);
                                        selected = 0;
                                        SelectedRecord = (string[])txtValuePopup.Nodes[0].GetValue(0);
                                        break;
                                    case 0:
                                        selected = -1;
                                        break;
                                    default:
                                        selected = -2;
                                        break;
                                }
                            }

                            if (0 > selected)
                            {
                                // No match OR multiple matches, so show list for user to select.
                                // No Selection made, so fmForm will also show keyboard if ENTER pressed.
                                txtValue.ShowPopup();
                                return true;
                            }
                            EnterIsConfirmation = true;
                        }
                        break;
                    case Keys.Right:
                        break;
                    case Keys.Up:
                    case Keys.Down:
                        txtValue.ShowPopup();
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Scans every preloaded line for a case-insensitive prefix match on field 0. For key "ab",
        /// lines "ABC" and "XY" give 0 and select "ABC"; lines "ABC" and "ABD" give -2; no hit
        /// gives -1. Empty text returns 0 without touching SelectedRecord.
        /// </summary>
        private int SelectIfSingleMatch()
        {
            int selected = -1;
            string key = txtValue.Text.ToLower();
            if (String.IsNullOrEmpty(key))
            {
                return 0;
            }
            foreach (string[] line in m_PreloadedRecords.Lines)
            {
                if (line[0].ToLower().StartsWith(key))
                {
                    if (-1 != selected)
                    {
                        return -2;
                    }
                    SelectedRecord = line;
                    selected = 0;
                }
            }
            return selected;
        }

        /// <summary>
        /// Rebuilds the list from the current text, asking the query for its Maxi count when
        /// nothing is preloaded.
        /// </summary>
        private void ListRecords()
        {
            Records records = null != m_PreloadedRecords ? FilterRecords(txtValue.Text) : FindRecords(txtValue.Text, VRuleDatabase.FindCount.Maxi);

            ListRecords(txtValue.Text, records);
        }

        /// <summary>
        /// Record layout relied on here: field 0 is the key and fields 4 onward are descriptions;
        /// each node stores the record in column 0, the key in column 1 and descriptions in columns
        /// 2 onward. At most 1000 nodes are added. With drill-down on, rows whose shown values
        /// repeat an earlier node are skipped.
        /// </summary>
        private void ListRecords(string key, Records records)
        {
            ListKey = key;

            m_MaxiRecordsListed = false;
            txtValuePopup.Nodes.Clear();
            // Repaints the emptied list before a possibly long load.
            Update();

            txtValuePopup.BeginUnboundLoad();

            for (int c = 0; c < m_Columns; c++)
            {
                MisaRoLib.Field field = records.Fields[4 + c];
                string type = field.DataType.ToString();
                // Description columns are preset to right alignment; the preset takes effect only
                // for numeric field types, so text columns keep the default alignment.
                txtValuePopup.Columns[2 + c].AppearanceCell.Options.UseTextOptions =
                    "System.Single" == type || "System.Double" == type || "System.Decimal" == type || "System.Byte" == type ||
                    "System.Int16" == type || "System.Int32" == type || "System.Int64" == type ||
                    "System.UInt16" == type || "System.UInt32" == type || "System.UInt64" == type;
            }

            foreach (string[] record in records.Lines)
            {
                if (!m_DrillDown || !RecordListed(record))
                {
                    TreeListNode node;
                    node = txtValuePopup.AppendNode(new object[] { record }, -1);
                    node[1] = record[0];

                    for (int c = 0; c < m_Columns; c++)
                    {
                        node[2 + c] = record[4 + c];
                    }

                    if (1000 <= txtValuePopup.Nodes.Count)
                    {
                        break;
                    }
                }
            }

            txtValuePopup.EndUnboundLoad();

            // Green only when the source returned exactly one line whose key equals the text
            // ignoring case, e.g. text "abc" with key "ABC". This writes the field directly, so
            // the Valid setter's colors are not applied.
            m_Validity = 1 == records.Lines.Length && 0 == String.Compare(key, records.Lines[0][0], StringComparison.CurrentCultureIgnoreCase) ? Validity.Green : Validity.Red;

            // A source returning 1001 or more lines is assumed to hold more than was listed, and
            // the count label says so.
            if (1001 <= records.Lines.Length)
            {
                m_MaxiRecordsListed = true;
                txtCount.Text = txtValuePopup.Nodes.Count + " (more records available)";
            }
            else
            {
                txtCount.Text = txtValuePopup.Nodes.Count.ToString();
            }
            TreeListNode firstVisibleNode = txtValuePopup.GetNodeByVisibleIndex(0);
            if (null != firstVisibleNode)
            {
                txtValuePopup.SetFocusedNode(firstVisibleNode);
            }
        }

        /// <summary>
        /// Compares the key plus the first m_Columns descriptions (record fields 0, 4, 5, 6 against
        /// node columns 1 to 4) with plain string equality. It walks every listed node, so cost
        /// grows with the square of the list size.
        /// </summary>
        private bool RecordListed(string[] record)
        {
            int[] sourceindex = new int[] { 0, 4, 5, 6 };
            int[] targetindex = new int[] { 1, 2, 3, 4 };

            foreach (TreeListNode node in txtValuePopup.Nodes)
            {
                bool match = true;
                for (int loop = 0; loop <= m_Columns; loop++)
                {
                    if (record[sourceindex[loop]] != (string)node[targetindex[loop]])
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Setting the text clears SelectedRecord and changes the text without opening the popup;
        /// listeners still get ValueChanged through TextValueChanged.
        /// </summary>
        public override string Text
        {
            get
            {
                return txtValue.Text;
            }
            set
            {
                try
                {
                    SelectedRecord = new string[] { };
                    m_OpenPopupAllowed = false;
                    txtValue.Text = value;
                }
                finally
                {
                    m_OpenPopupAllowed = true;
                }
            }
        }

        public Validity Valid
        {
            get
            {
                return m_Validity;
            }
            // Colors the text and border from the new state, with the Valid state alone keeping
            // the default border. If restyling closed an open popup, it is reopened.
            set
            {
                m_Validity = value;

                bool isPopupOpen = txtValue.IsPopupOpen;

                txtValue.Properties.Appearance.BorderColor = txtValue.ForeColor =
                    Validity.Red == value ? Color.Red :
                    Validity.NotChecked == value ? Color.Green :
                    m_Color;

                txtValue.BorderStyle = Validity.Valid == value ? BorderStyles.Default : BorderStyles.Simple;

                if (isPopupOpen && !txtValue.IsPopupOpen)
                {
                    txtValue.ShowPopup();
                }
            }
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            if (null != FocusChanged)
            {
                FocusChanged(this, new FocusChangedEventArgs(m_Id));
            }

            // It is not possible to work with the cursor so set a Timer into the future.
            timerEnter.Start();
        }

        private void timerEnter_Tick(object sender, EventArgs e)
        {
            // Stopped first so the placement runs once per focus entry.
            timerEnter.Stop();
            PreSelect(m_CursorInfo);
        }

        /// <summary>
        /// Values other than the three handled cases leave the selection as it is.
        /// </summary>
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
        /// Adds outside text according to the cursor mode, separated by one space when both parts
        /// are non-empty. With "ABC" and "12", InFront gives "12 ABC" and AtEnd gives "ABC 12";
        /// SelectAll replaces the text. Then it opens the list and, if the passed text alone finds
        /// exactly one record, sends ENTER to accept the focused row.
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
                    Text = text + (String.IsNullOrEmpty(Text) || String.IsNullOrEmpty(text) ? "" : " ") + Text.TrimStart();
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;
                case FieldCursorInfo.AtEnd:
                    Text = Text.TrimEnd() + (String.IsNullOrEmpty(Text) || String.IsNullOrEmpty(text) ? "" : " ") + text;
                    txtValue.SelectionStart = txtValue.Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }

            TextValueChanged();

            if (!String.IsNullOrEmpty(Text))
            {
                if (!txtValue.IsPopupOpen)
                {
                    txtValue.ShowPopup();
                }

                // Find exactly how many records match.
                Records match = FindIdenticalRecords(text);

                // If record found, make it the current data.
                if (1 == match.Lines.Length)
                {
                    txtValue.Focus();

                    // The ENTER is processed with the popup open, so the focused row, set to the
                    // first visible node by ListRecords, is accepted.
                    SendKeys.Send("{ENTER}");
                }
            }
        }

        /// <summary>
        /// Finds and lists the records matching 'value'; when exactly one record is listed, only that record is returned.
        /// </summary>
        /// <param name="value">The value of data to find.</param>
        /// <returns>The matching records.</returns>
        private Records FindIdenticalRecords(string value)
        {
            Records records = FindRecords(value, VRuleDatabase.FindCount.Multiple);

            ListRecords(value, records);

            return 1 == txtValuePopup.Nodes.Count ? new Records(records.Fields, new string[][] { records.Lines[0] }) : records;
        }

        /// <summary>
        /// Any edit withdraws a previous confirmation. Empty text closes the list. In preloaded
        /// mode the list is refiltered or opened. In query mode an open list is narrowed locally or
        /// closed, and ValueChanged is always raised at the end.
        /// </summary>
        private void TextValueChanged()
        {
            EnterIsConfirmation = false;

            if (String.IsNullOrEmpty(txtValue.Text))
            {
                txtValue.ClosePopup();
            }
            else if (null != m_PreloadedRecords)
            {
                if (txtValue.IsPopupOpen)
                {
                    ListRecords();
                }
                else if (m_OpenPopupAllowed)
                {
                    txtValue.ShowPopup();
                }
            }
            else if (txtValue.IsPopupOpen)
            {
                // Local filtering is only complete when the list was not capped and the new text
                // extends ListKey. With ListKey "ab", "abc" filters the shown nodes, while "a"
                // closes the popup so a reopen queries again.
                if (m_MaxiRecordsListed || !txtValue.Text.ToLower().StartsWith(ListKey.ToLower()))
                {
                    txtValue.ClosePopup();
                }
                else
                {
                    // Focus is cleared first so that it lands on the first node still visible
                    // after filtering.
                    txtValuePopup.FocusedNode = null;
                    txtValuePopup.BeginUnboundLoad();
                    string key = txtValue.Text.ToLower();
                    foreach (TreeListNode node in txtValuePopup.Nodes)
                    {
                        node.Visible = ((string)node[colSearch]).ToLower().StartsWith(key);
                        if (node.Visible && null == txtValuePopup.FocusedNode)
                        {
                            txtValuePopup.FocusedNode = node;
                        }
                    }
                    txtValuePopup.EndUnboundLoad();
                }
            }
            Changed();
        }

        private void txtValue_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_MouseMoveLocation != e.Location)
            {
                m_MouseMoveLocation = e.Location;
            }
        }

        private void Changed()
        {
            if (null != ValueChanged)
            {
                ValueChanged(this, new ValueChangedEventArgs(m_Id));
            }
        }

        /// <summary>
        /// Each opening clears confirmation and relists from the current text. The editor is
        /// refocused, and the prior selection is put back when the text is one character.
        /// </summary>
        private void txtValue_Popup(object sender, EventArgs e)
        {
            EnterIsConfirmation = false;

            ListRecords();

            int start = txtValue.SelectionStart;
            int length = txtValue.SelectionLength;
            txtValue.Focus();
            if (1 == txtValue.Text.Length)
            {
                txtValue.SelectionStart = start;
                txtValue.SelectionLength = length;
            }
        }

        /// <summary>
        /// A release over any cell of the focused row, with cells widened one pixel when vertical
        /// grid lines are drawn, accepts that row through a simulated ENTER.
        /// </summary>
        private void txtValuePopup_MouseUp(object sender, MouseEventArgs e)
        {
            if (null != txtValuePopup.FocusedNode)
            {
                foreach (DevExpress.XtraTreeList.ViewInfo.CellInfo cell in txtValuePopup.ViewInfo.RowsInfo[txtValuePopup.FocusedNode].Cells)
                {
                    Rectangle bounds = cell.Bounds;
                    if (txtValuePopup.OptionsView.ShowVertLines)
                    {
                        bounds.Width += 1;
                    }
                    if (bounds.Contains(e.Location))
                    {
                        txtValue.Focus();
                        SendKeys.Send("{ENTER}");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// In query mode the list is dropped on close, so the next opening starts from a fresh
        /// query. Preloaded lists are kept.
        /// </summary>
        private void txtValue_Closed(object sender, ClosedEventArgs e)
        {
            if (null == m_PreloadedRecords)
            {
                m_MaxiRecordsListed = false;
                txtValuePopup.Nodes.Clear();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The popup tree list lives in a popup container attached to the editor,
        /// and the timer interval is 1 ms. The two nodes added here are placeholders that the
        /// parameterised constructor clears.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            txtValuePopup = new TreeList();
            colNumber = new TreeListColumn();
            colSearch = new TreeListColumn();
            colDescription1 = new TreeListColumn();
            colDescription2 = new TreeListColumn();
            colDescription3 = new TreeListColumn();
            txtValuePopupContainer = new PopupContainerControl();
            txtCount = new LabelControl();
            txtValue = new PopupContainerEdit();
            timerEnter = new System.Windows.Forms.Timer(components);
            txtLabel = new LabelControl();
            ((ISupportInitialize)txtValuePopup).BeginInit();
            ((ISupportInitialize)txtValuePopupContainer).BeginInit();
            txtValuePopupContainer.SuspendLayout();
            ((ISupportInitialize)txtValue.Properties).BeginInit();
            SuspendLayout();
            // 
            // txtValuePopup
            // 
            txtValuePopup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtValuePopup.BorderStyle = BorderStyles.Simple;
            txtValuePopup.Columns.AddRange(new TreeListColumn[] { colNumber, colSearch, colDescription1, colDescription2, colDescription3 });
            txtValuePopup.Location = new Point(-1, -1);
            txtValuePopup.Name = "txtValuePopup";
            txtValuePopup.BeginUnboundLoad();
            txtValuePopup.AppendNode(new object[5], -1);
            txtValuePopup.AppendNode(new object[5], 0);
            txtValuePopup.EndUnboundLoad();
            txtValuePopup.OptionsBehavior.AllowIncrementalSearch = true;
            txtValuePopup.OptionsMenu.EnableColumnMenu = false;
            txtValuePopup.OptionsSelection.EnableAppearanceFocusedCell = false;
            txtValuePopup.OptionsView.ShowFocusedFrame = false;
            txtValuePopup.OptionsView.ShowHorzLines = false;
            txtValuePopup.OptionsView.ShowIndicator = false;
            txtValuePopup.OptionsView.ShowRoot = false;
            txtValuePopup.Size = new Size(189, 154);
            txtValuePopup.TabIndex = 0;
            txtValuePopup.MouseUp += new MouseEventHandler(txtValuePopup_MouseUp);
            // 
            // colNumber
            // 
            colNumber.AppearanceCell.Options.UseTextOptions = true;
            colNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            colNumber.Name = "colNumber";
            colNumber.OptionsColumn.AllowEdit = false;
            colNumber.OptionsColumn.AllowFocus = false;
            colNumber.OptionsColumn.AllowMove = false;
            colNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            colNumber.OptionsColumn.AllowSize = false;
            colNumber.OptionsColumn.FixedWidth = true;
            colNumber.OptionsColumn.ReadOnly = true;
            colNumber.Width = 38;
            // 
            // colSearch
            // 
            colSearch.Name = "colSearch";
            colSearch.OptionsColumn.AllowEdit = false;
            colSearch.OptionsColumn.AllowFocus = false;
            colSearch.OptionsColumn.AllowMove = false;
            colSearch.OptionsColumn.AllowMoveToCustomizationForm = false;
            colSearch.OptionsColumn.AllowSort = false;
            colSearch.OptionsColumn.ReadOnly = true;
            colSearch.Visible = true;
            colSearch.VisibleIndex = 0;
            colSearch.Width = 24;
            // 
            // colDescription1
            // 
            colDescription1.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colDescription1.Name = "colDescription1";
            colDescription1.OptionsColumn.AllowEdit = false;
            colDescription1.OptionsColumn.AllowFocus = false;
            colDescription1.OptionsColumn.AllowMove = false;
            colDescription1.OptionsColumn.AllowMoveToCustomizationForm = false;
            colDescription1.OptionsColumn.AllowSort = false;
            colDescription1.OptionsColumn.ReadOnly = true;
            colDescription1.Width = 20;
            // 
            // colDescription2
            // 
            colDescription2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colDescription2.Name = "colDescription2";
            colDescription2.OptionsColumn.AllowEdit = false;
            colDescription2.OptionsColumn.AllowFocus = false;
            colDescription2.OptionsColumn.AllowMove = false;
            colDescription2.OptionsColumn.AllowMoveToCustomizationForm = false;
            colDescription2.OptionsColumn.AllowSort = false;
            colDescription2.OptionsColumn.ReadOnly = true;
            colDescription2.Width = 20;
            // 
            // colDescription3
            // 
            colDescription3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colDescription3.Name = "colDescription3";
            colDescription3.OptionsColumn.AllowEdit = false;
            colDescription3.OptionsColumn.AllowFocus = false;
            colDescription3.OptionsColumn.AllowMove = false;
            colDescription3.OptionsColumn.AllowMoveToCustomizationForm = false;
            colDescription3.OptionsColumn.AllowSort = false;
            colDescription3.OptionsColumn.ReadOnly = true;
            colDescription3.Width = 20;
            // 
            // txtValuePopupContainer
            // 
            txtValuePopupContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtValuePopupContainer.Controls.Add(txtCount);
            txtValuePopupContainer.Controls.Add(txtValuePopup);
            txtValuePopupContainer.Location = new Point(51, 3);
            txtValuePopupContainer.Name = "txtValuePopupContainer";
            txtValuePopupContainer.Size = new Size(187, 171);
            txtValuePopupContainer.TabIndex = 2;
            // 
            // txtCount
            // 
            txtCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtCount.AutoSizeMode = LabelAutoSizeMode.None;
            txtCount.Location = new Point(4, 158);
            txtCount.Name = "txtCount";
            txtCount.Size = new Size(179, 13);
            txtCount.TabIndex = 1;
            // 
            // txtValue
            // 
            txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtValue.Location = new Point(5, 23);
            txtValue.Name = "txtValue";
            txtValue.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            txtValue.Properties.PopupControl = txtValuePopupContainer;
            txtValue.Properties.TextEditStyle = TextEditStyles.Standard;
            txtValue.Size = new Size(190, 20);
            txtValue.TabIndex = 1;
            txtValue.EditValueChanged += new EventHandler(txtValue_EditValueChanged);
            txtValue.Closed += new ClosedEventHandler(txtValue_Closed);
            txtValue.Enter += new EventHandler(txtValue_Enter);
            txtValue.MouseMove += new MouseEventHandler(txtValue_MouseMove);
            txtValue.Popup += new EventHandler(txtValue_Popup);
            // 
            // timerEnter
            // 
            timerEnter.Interval = 1;
            timerEnter.Tick += new EventHandler(timerEnter_Tick);
            // 
            // txtLabel
            // 
            txtLabel.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtLabel.Appearance.Options.UseFont = true;
            txtLabel.Location = new Point(5, 4);
            txtLabel.Name = "txtLabel";
            txtLabel.Size = new Size(29, 13);
            txtLabel.TabIndex = 0;
            txtLabel.Text = "Label:";
            // 
            // FldDatabase
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtValuePopupContainer);
            Controls.Add(txtValue);
            Controls.Add(txtLabel);
            Name = "FldDatabase";
            Size = new Size(200, 48);
            ((ISupportInitialize)txtValuePopup).EndInit();
            ((ISupportInitialize)txtValuePopupContainer).EndInit();
            txtValuePopupContainer.ResumeLayout(false);
            ((ISupportInitialize)txtValue.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
