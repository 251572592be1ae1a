/*
 * Lets the user set up to three field conditions that filter a database table, each row pairing a
 * field, a match type and a value expression. The constructor fills the rows from stored settings,
 * localizing each value, and the properties read them back, normalizing each value. As a value is
 * typed, EvaluateFilterValue evaluates it against fixed sample arguments to show a preview, or
 * marks the text red if evaluation throws. One shared popup menu, aimed at a single value editor
 * at a time through m_PopupField, inserts items into that editor. When filtering is on, OK repeats
 * the evaluation for every non-empty value before closing.
 */
namespace MisaRo.Rules.Validate.Field.Database
{
    using GALRANIA.Common;
    using MisaRoLib;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    internal class FilterTableSetupDialog : XtraForm
    {
        private readonly List<string> m_IndexFieldNames;
        private readonly string[] m_IndexFieldValues; //used for evaluation
        /// <summary>
        /// Taken once at construction, so every preview and the OK check evaluate against the same
        /// time.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly ComboBoxEdit[] m_FilterFields;
        private readonly ComboBoxEdit[] m_FilterTypes;
        private readonly TextEdit[] m_FilterValues;
        private readonly Control[] m_FilterSampleValues;
        /// <summary>
        /// Editor the shared popup menu writes into; a Setup button sets it just before the menu
        /// opens, and it is null until then.
        /// </summary>
        private TextEdit m_PopupField;

        internal bool FilterTable => this.chkFilterTable.Checked;
        internal string[] FilterField => new string[] { this.lstFilterField1.Text, this.lstFilterField2.Text, this.lstFilterField3.Text };
        /// <summary>
        /// Index 0 is "is equal to" and 1 is "starts with"; the combos sort their items, which
        /// keeps this order.
        /// </summary>
        internal int[] FilterType => new int[] { this.lstFilterType1.SelectedIndex, this.lstFilterType2.SelectedIndex, this.lstFilterType3.SelectedIndex };
        /// <summary>
        /// Each entry comes from Normalize, so a value that fails to normalize is returned as an
        /// empty string.
        /// </summary>
        internal string[] FilterValue => new string[] { this.Normalize(0), this.Normalize(1), this.Normalize(2) };

        public FilterTableSetupDialog(List<string> indexFieldNames, Field[] dbFields, bool filterTable, string[] filterField, int[] filterType, string[] filterValue)
        {
            InitializeComponent();
            // The four arrays share one index per filter row, so index 1 in each is the second
            // row's control.
            this.m_FilterFields = new ComboBoxEdit[] { this.lstFilterField1, this.lstFilterField2, this.lstFilterField3 };
            this.m_FilterTypes = new ComboBoxEdit[] { this.lstFilterType1, this.lstFilterType2, this.lstFilterType3 };
            this.m_FilterValues = new TextEdit[] { this.txtFilterValue1, this.txtFilterValue2, this.txtFilterValue3 };
            this.m_FilterSampleValues = new Control[] { this.txtSampleValue1, this.txtSampleValue2, this.txtSampleValue3 };

            this.m_SetupStart = DateTime.Now;

            this.m_IndexFieldNames = indexFieldNames;

            // Names get an "@" prefix before evaluation, e.g. "Account" becomes "@Account".
            var prefixed = new List<string>();
            foreach (var fieldName in indexFieldNames)
                prefixed.Add("@" + fieldName);
            this.m_IndexFieldValues = prefixed.ToArray();

            this.barManagerForPopupMenu.ForceLinkCreate();
            // Fills the shared popup menu from the index field names and routes its clicks to
            // popupMenuValue_ItemClick.
            EvaluateFilterValue.Instance.UpdateMenu(this.popupMenuValue, this.popupMenuValue_ItemClick, this.m_IndexFieldNames);

            // Setting Checked to true raises CheckedChanged, which enables the rows; left false,
            // the rows stay disabled as the designer set them.
            this.chkFilterTable.Checked = filterTable;
            foreach (var filterField1 in this.m_FilterFields)
            {
                // The empty entry lets a row be left without a field.
                filterField1.Properties.Items.Add(string.Empty); //uninitialized option
                filterField1.Properties.Items.AddRange(dbFields); //add rest
            }

            for (var i = 0; i < this.m_FilterFields.Length; i++)
            {
                if ((i < this.m_FilterFields.Length) && (i < filterField.Length))
                    this.m_FilterFields[i].Text = filterField[i];

                if (i < this.m_FilterTypes.Length)
                {
                    // Defaulting to the first type first means stored arrays shorter than three
                    // still give every row a type; e.g. filterType {1} yields 1, 0, 0.
                    this.m_FilterTypes[i].SelectedIndex = 0;
                    if (i < filterType.Length)
                        this.m_FilterTypes[i].SelectedIndex = filterType[i];
                }

                if ((i < this.m_FilterValues.Length) && (i < filterValue.Length))
                    this.m_FilterValues[i].Text = EvaluateFilterValue.Instance.Localize(filterValue[i]);
            }
        }

        /// <summary>
        /// Returns the normalized text of one value editor, trimmed first; any exception from
        /// EvaluateFilterValue yields an empty string instead.
        /// </summary>
        private string Normalize(int index)
        {
            var normalized = string.Empty;
            try
            {
                normalized = EvaluateFilterValue.Instance.Normalize(this.m_FilterValues[index].Text.Trim());
            }
            catch (Exception) { }
            return normalized;
        }

        private void FilterTableSetupDialog_Load(object sender, EventArgs e)
        {
            var currentScreen = Screen.FromControl(this);
            // Width may grow up to the screen's working area but height stays at the designed
            // height, so the dialog resizes only horizontally.
            this.MaximumSize = new Size(currentScreen.WorkingArea.Width, this.Size.Height);
            this.MinimumSize = new Size(this.Size.Width, this.Size.Height);
        }

        private void chkFilterTable_CheckedChanged(object sender, EventArgs e)
        {
            // panelFilter2 and panelFilter3 sit inside panelFilter1, so this one switch enables or
            // disables all three rows.
            this.panelFilter1.Enabled = this.chkFilterTable.Checked;
        }

        private void txtFilterValue1_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateSampleFilterValue(0);
        }

        /// <summary>
        /// Normalizes and evaluates one row's value with the same fixed sample arguments the OK
        /// check uses, then shows the result in that row's sample label.
        /// </summary>
        private void UpdateSampleFilterValue(int index)
        {
            try
            {
                this.m_FilterSampleValues[index].Text = EvaluateFilterValue.Instance.Evaluate(EvaluateFilterValue.Instance.Normalize(this.m_FilterValues[index].Text.Trim()),
                    "Batch001", this.m_SetupStart, 12345, 456, this.m_IndexFieldValues, "Original File Name");

                // Restores the normal colour, taken from the first row's label, after an earlier
                // failure turned it red.
                this.m_FilterValues[index].Properties.Appearance.ForeColor = this.lblFilterField.Appearance.ForeColor;
            }
            catch (Exception)
            {
                // Any evaluation failure clears the preview and marks the value red instead of
                // raising an error while the user is still typing.
                this.m_FilterSampleValues[index].Text = string.Empty;
                this.m_FilterValues[index].Properties.Appearance.ForeColor = Color.Red;
            }
        }

        private void btnFilterValue1_Click(object sender, EventArgs e)
        {
            // Records the target editor before showing the shared menu, so the item click knows
            // which row to update.
            this.m_PopupField = this.txtFilterValue1;
            Utilities.ShowMenu(this, this.btnFilterValue1, this.popupMenuValue);
        }

        private void txtFilterValue2_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateSampleFilterValue(1);
        }

        private void btnFilterValue2_Click(object sender, EventArgs e)
        {
            this.m_PopupField = this.txtFilterValue2;
            Utilities.ShowMenu(this, this.btnFilterValue2, this.popupMenuValue);
        }

        private void txtFilterValue3_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateSampleFilterValue(2);
        }

        private void btnFilterValue3_Click(object sender, EventArgs e)
        {
            this.m_PopupField = this.txtFilterValue3;
            Utilities.ShowMenu(this, this.btnFilterValue3, this.popupMenuValue);
        }

        private void popupMenuValue_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Inserts the clicked menu item into whichever value editor opened the menu.
            EvaluateText.UpdateText(this.m_PopupField, e.Item);
        }

        private void barManagerForPopupMenu_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            // Shows the tooltip for the menu link under the pointer.
            EvaluateText.ToolTip(this.barManagerForPopupMenu, e.Link);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset to None so the dialog stays open if validation fails; only a full pass sets
            // OK.
            this.DialogResult = DialogResult.None;
            try
            {
                if (this.FilterTable)
                    foreach (var filterValue1 in this.m_FilterValues)
                    {
                        try
                        {
                            // Blank values are skipped, so unused rows never block OK.
                            if (!string.IsNullOrEmpty(filterValue1.Text.Trim()))
                                EvaluateFilterValue.Instance.Evaluate(EvaluateFilterValue.Instance.Normalize(filterValue1.Text.Trim()),
                                    "Batch001", this.m_SetupStart, 12345, 456, this.m_IndexFieldValues, "Original File Name");
                        }
                        catch (Exception)
                        {
                            filterValue1.Focus();
                            // Focus moves to the failing editor first, then a generic message
                            // replaces the evaluator's error and is shown by the outer catch.
                            throw new Exception("Invalid filter value.");
                        }
                    }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, this.Text);
            }
        }

        private void lstFilterField1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void lstFilterField2_EditValueChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panelFilter3 is nested in panelFilter2, which is nested in
        /// panelFilter1, each 69 pixels below its parent's row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelFilter1 = new PanelControl();
            this.lstFilterType1 = new ComboBoxEdit();
            this.lstFilterField1 = new ComboBoxEdit();
            this.lblFilterField = new LabelControl();
            this.txtFilterValue1 = new TextEdit();
            this.btnFilterValue1 = new SimpleButton();
            this.panelFilter2 = new PanelControl();
            this.lstFilterType2 = new ComboBoxEdit();
            this.labelControl1 = new LabelControl();
            this.btnFilterValue2 = new SimpleButton();
            this.txtFilterValue2 = new TextEdit();
            this.lstFilterField2 = new ComboBoxEdit();
            this.panelFilter3 = new PanelControl();
            this.lstFilterType3 = new ComboBoxEdit();
            this.lstFilterField3 = new ComboBoxEdit();
            this.btnFilterValue3 = new SimpleButton();
            this.labelControl4 = new LabelControl();
            this.txtFilterValue3 = new TextEdit();
            this.txtSampleValue3 = new LabelControl();
            this.txtSampleValue2 = new LabelControl();
            this.txtSampleValue1 = new LabelControl();
            this.chkFilterTable = new CheckEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.barManagerForPopupMenu = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.btnMnuZoneLasso = new BarButtonItem();
            this.btnMnuZoneFullPage = new BarButtonItem();
            this.btnMnuZoneAutomatic = new BarButtonItem();
            this.toolTipControllerForPopupMenu = new ToolTipController(this.components);
            this.popupMenuValue = new PopupMenu(this.components);
            ((ISupportInitialize)(this.panelFilter1)).BeginInit();
            this.panelFilter1.SuspendLayout();
            ((ISupportInitialize)(this.lstFilterType1.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstFilterField1.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtFilterValue1.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelFilter2)).BeginInit();
            this.panelFilter2.SuspendLayout();
            ((ISupportInitialize)(this.lstFilterType2.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtFilterValue2.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstFilterField2.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelFilter3)).BeginInit();
            this.panelFilter3.SuspendLayout();
            ((ISupportInitialize)(this.lstFilterType3.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstFilterField3.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtFilterValue3.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkFilterTable.Properties)).BeginInit();
            ((ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((ISupportInitialize)(this.popupMenuValue)).BeginInit();
            this.SuspendLayout();
            //
            // panelFilter1
            //
            this.panelFilter1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.panelFilter1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFilter1.Controls.Add(this.lstFilterType1);
            this.panelFilter1.Controls.Add(this.lstFilterField1);
            this.panelFilter1.Controls.Add(this.lblFilterField);
            this.panelFilter1.Controls.Add(this.txtFilterValue1);
            this.panelFilter1.Controls.Add(this.btnFilterValue1);
            this.panelFilter1.Controls.Add(this.panelFilter2);
            this.panelFilter1.Controls.Add(this.txtSampleValue1);
            this.panelFilter1.Enabled = false;
            this.panelFilter1.Location = new Point(33, 30);
            this.panelFilter1.Name = "panelFilter1";
            this.panelFilter1.Size = new Size(541, 209);
            this.panelFilter1.TabIndex = 1;
            //
            // lstFilterType1
            //
            this.lstFilterType1.Location = new Point(47, 25);
            this.lstFilterType1.Name = "lstFilterType1";
            this.lstFilterType1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFilterType1.Properties.DropDownRows = 15;
            this.lstFilterType1.Properties.Items.AddRange(new object[] { "is equal to", "starts with" });
            this.lstFilterType1.Properties.Sorted = true;
            this.lstFilterType1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFilterType1.Size = new Size(90, 20);
            this.lstFilterType1.TabIndex = 2;
            //
            // lstFilterField1
            //
            this.lstFilterField1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.lstFilterField1.Location = new Point(143, 2);
            this.lstFilterField1.Name = "lstFilterField1";
            this.lstFilterField1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFilterField1.Properties.DropDownRows = 15;
            this.lstFilterField1.Properties.Sorted = true;
            this.lstFilterField1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFilterField1.Size = new Size(300, 20);
            this.lstFilterField1.TabIndex = 1;
            this.lstFilterField1.EditValueChanged += new EventHandler(this.lstFilterField1_EditValueChanged);
            //
            // lblFilterField
            //
            this.lblFilterField.Location = new Point(5, 5);
            this.lblFilterField.Name = "lblFilterField";
            this.lblFilterField.Size = new Size(115, 13);
            this.lblFilterField.TabIndex = 0;
            this.lblFilterField.Text = "List records where field:";
            //
            // txtFilterValue1
            //
            this.txtFilterValue1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtFilterValue1.Location = new Point(143, 25);
            this.txtFilterValue1.Name = "txtFilterValue1";
            this.txtFilterValue1.Size = new Size(300, 20);
            this.txtFilterValue1.TabIndex = 3;
            this.txtFilterValue1.EditValueChanged += new EventHandler(this.txtFilterValue1_EditValueChanged);
            //
            // btnFilterValue1
            //
            this.btnFilterValue1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnFilterValue1.Location = new Point(449, 23);
            this.btnFilterValue1.Name = "btnFilterValue1";
            this.btnFilterValue1.Size = new Size(90, 23);
            this.btnFilterValue1.TabIndex = 4;
            this.btnFilterValue1.Text = "Setup";
            this.btnFilterValue1.Click += new EventHandler(this.btnFilterValue1_Click);
            //
            // panelFilter2
            //
            this.panelFilter2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.panelFilter2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFilter2.Controls.Add(this.lstFilterType2);
            this.panelFilter2.Controls.Add(this.labelControl1);
            this.panelFilter2.Controls.Add(this.btnFilterValue2);
            this.panelFilter2.Controls.Add(this.txtFilterValue2);
            this.panelFilter2.Controls.Add(this.lstFilterField2);
            this.panelFilter2.Controls.Add(this.panelFilter3);
            this.panelFilter2.Controls.Add(this.txtSampleValue2);
            this.panelFilter2.Location = new Point(0, 69);
            this.panelFilter2.Name = "panelFilter2";
            this.panelFilter2.Size = new Size(541, 140);
            this.panelFilter2.TabIndex = 6;
            //
            // lstFilterType2
            //
            this.lstFilterType2.Location = new Point(47, 25);
            this.lstFilterType2.Name = "lstFilterType2";
            this.lstFilterType2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFilterType2.Properties.DropDownRows = 15;
            this.lstFilterType2.Properties.Items.AddRange(new object[] { "is equal to", "starts with" });
            this.lstFilterType2.Properties.Sorted = true;
            this.lstFilterType2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFilterType2.Size = new Size(90, 20);
            this.lstFilterType2.TabIndex = 2;
            //
            // labelControl1
            //
            this.labelControl1.Location = new Point(5, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(45, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "and field:";
            //
            // btnFilterValue2
            //
            this.btnFilterValue2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnFilterValue2.Location = new Point(449, 23);
            this.btnFilterValue2.Name = "btnFilterValue2";
            this.btnFilterValue2.Size = new Size(90, 23);
            this.btnFilterValue2.TabIndex = 4;
            this.btnFilterValue2.Text = "Setup";
            this.btnFilterValue2.Click += new EventHandler(this.btnFilterValue2_Click);
            //
            // txtFilterValue2
            //
            this.txtFilterValue2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtFilterValue2.Location = new Point(143, 25);
            this.txtFilterValue2.Name = "txtFilterValue2";
            this.txtFilterValue2.Size = new Size(300, 20);
            this.txtFilterValue2.TabIndex = 3;
            this.txtFilterValue2.EditValueChanged += new EventHandler(this.txtFilterValue2_EditValueChanged);
            //
            // lstFilterField2
            //
            this.lstFilterField2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.lstFilterField2.Location = new Point(143, 2);
            this.lstFilterField2.Name = "lstFilterField2";
            this.lstFilterField2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFilterField2.Properties.DropDownRows = 15;
            this.lstFilterField2.Properties.Sorted = true;
            this.lstFilterField2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFilterField2.Size = new Size(300, 20);
            this.lstFilterField2.TabIndex = 1;
            this.lstFilterField2.EditValueChanged += new EventHandler(this.lstFilterField2_EditValueChanged);
            //
            // panelFilter3
            //
            this.panelFilter3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.panelFilter3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFilter3.Controls.Add(this.lstFilterType3);
            this.panelFilter3.Controls.Add(this.lstFilterField3);
            this.panelFilter3.Controls.Add(this.btnFilterValue3);
            this.panelFilter3.Controls.Add(this.labelControl4);
            this.panelFilter3.Controls.Add(this.txtFilterValue3);
            this.panelFilter3.Controls.Add(this.txtSampleValue3);
            this.panelFilter3.Location = new Point(0, 69);
            this.panelFilter3.Name = "panelFilter3";
            this.panelFilter3.Size = new Size(541, 71);
            this.panelFilter3.TabIndex = 6;
            //
            // lstFilterType3
            //
            this.lstFilterType3.Location = new Point(47, 25);
            this.lstFilterType3.Name = "lstFilterType3";
            this.lstFilterType3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFilterType3.Properties.DropDownRows = 15;
            this.lstFilterType3.Properties.Items.AddRange(new object[] { "is equal to", "starts with" });
            this.lstFilterType3.Properties.Sorted = true;
            this.lstFilterType3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFilterType3.Size = new Size(90, 20);
            this.lstFilterType3.TabIndex = 2;
            //
            // lstFilterField3
            //
            this.lstFilterField3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.lstFilterField3.Location = new Point(143, 2);
            this.lstFilterField3.Name = "lstFilterField3";
            this.lstFilterField3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFilterField3.Properties.DropDownRows = 15;
            this.lstFilterField3.Properties.Sorted = true;
            this.lstFilterField3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFilterField3.Size = new Size(300, 20);
            this.lstFilterField3.TabIndex = 1;
            //
            // btnFilterValue3
            //
            this.btnFilterValue3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnFilterValue3.Location = new Point(449, 23);
            this.btnFilterValue3.Name = "btnFilterValue3";
            this.btnFilterValue3.Size = new Size(90, 23);
            this.btnFilterValue3.TabIndex = 4;
            this.btnFilterValue3.Text = "Setup";
            this.btnFilterValue3.Click += new EventHandler(this.btnFilterValue3_Click);
            //
            // labelControl4
            //
            this.labelControl4.Location = new Point(5, 5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(45, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "and field:";
            //
            // txtFilterValue3
            //
            this.txtFilterValue3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtFilterValue3.Location = new Point(143, 25);
            this.txtFilterValue3.Name = "txtFilterValue3";
            this.txtFilterValue3.Size = new Size(300, 20);
            this.txtFilterValue3.TabIndex = 3;
            this.txtFilterValue3.EditValueChanged += new EventHandler(this.txtFilterValue3_EditValueChanged);
            //
            // txtSampleValue3
            //
            this.txtSampleValue3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtSampleValue3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleValue3.Location = new Point(146, 46);
            this.txtSampleValue3.Name = "txtSampleValue3";
            this.txtSampleValue3.Size = new Size(393, 18);
            this.txtSampleValue3.TabIndex = 5;
            //
            // txtSampleValue2
            //
            this.txtSampleValue2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtSampleValue2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleValue2.Location = new Point(146, 46);
            this.txtSampleValue2.Name = "txtSampleValue2";
            this.txtSampleValue2.Size = new Size(393, 18);
            this.txtSampleValue2.TabIndex = 5;
            //
            // txtSampleValue1
            //
            this.txtSampleValue1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtSampleValue1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleValue1.Location = new Point(146, 46);
            this.txtSampleValue1.Name = "txtSampleValue1";
            this.txtSampleValue1.Size = new Size(393, 18);
            this.txtSampleValue1.TabIndex = 5;
            //
            // chkFilterTable
            //
            this.chkFilterTable.Location = new Point(12, 10);
            this.chkFilterTable.Name = "chkFilterTable";
            this.chkFilterTable.Properties.Caption = "Filter table";
            this.chkFilterTable.Size = new Size(96, 19);
            this.chkFilterTable.TabIndex = 0;
            this.chkFilterTable.CheckedChanged += new EventHandler(this.chkFilterTable_CheckedChanged);
            //
            // btnOK
            //
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new Point(386, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(482, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            //
            // barManagerForPopupMenu
            //
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerForPopupMenu.Form = this;
            this.barManagerForPopupMenu.Items.AddRange(new BarItem[] {
            this.btnMnuZoneLasso,
            this.btnMnuZoneFullPage,
            this.btnMnuZoneAutomatic});
            this.barManagerForPopupMenu.MaxItemId = 7;
            this.barManagerForPopupMenu.HighlightedLinkChanged += new HighlightedLinkChangedEventHandler(this.barManagerForPopupMenu_HighlightedLinkChanged);
            //
            // btnMnuZoneLasso
            //
            this.btnMnuZoneLasso.ButtonStyle = BarButtonStyle.Check;
            this.btnMnuZoneLasso.Caption = "Lasso";
            this.btnMnuZoneLasso.Glyph = global::MisaRo.Properties.Resources.SelectionTypeLasso_32;
            this.btnMnuZoneLasso.Id = 0;
            this.btnMnuZoneLasso.Name = "btnMnuZoneLasso";
            //
            // btnMnuZoneFullPage
            //
            this.btnMnuZoneFullPage.ButtonStyle = BarButtonStyle.Check;
            this.btnMnuZoneFullPage.Caption = "Full Page";
            this.btnMnuZoneFullPage.Glyph = global::MisaRo.Properties.Resources.SelectionTypeAll_32;
            this.btnMnuZoneFullPage.Id = 1;
            this.btnMnuZoneFullPage.Name = "btnMnuZoneFullPage";
            //
            // btnMnuZoneAutomatic
            //
            this.btnMnuZoneAutomatic.ButtonStyle = BarButtonStyle.Check;
            this.btnMnuZoneAutomatic.Caption = "Automatic";
            this.btnMnuZoneAutomatic.Enabled = false;
            this.btnMnuZoneAutomatic.Glyph = global::MisaRo.Properties.Resources.SelectionTypeAutomatic_32;
            this.btnMnuZoneAutomatic.Id = 3;
            this.btnMnuZoneAutomatic.Name = "btnMnuZoneAutomatic";
            //
            // toolTipControllerForPopupMenu
            //
            this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            //
            // popupMenuValue
            //
            this.popupMenuValue.Manager = this.barManagerForPopupMenu;
            this.popupMenuValue.Name = "popupMenuValue";
            //
            // FilterTableSetupDialog
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 280);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panelFilter1);
            this.Controls.Add(this.chkFilterTable);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterTableSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filter Table - Setup";
            this.Load += new EventHandler(this.FilterTableSetupDialog_Load);
            ((ISupportInitialize)(this.panelFilter1)).EndInit();
            this.panelFilter1.ResumeLayout(false);
            this.panelFilter1.PerformLayout();
            ((ISupportInitialize)(this.lstFilterType1.Properties)).EndInit();
            ((ISupportInitialize)(this.lstFilterField1.Properties)).EndInit();
            ((ISupportInitialize)(this.txtFilterValue1.Properties)).EndInit();
            ((ISupportInitialize)(this.panelFilter2)).EndInit();
            this.panelFilter2.ResumeLayout(false);
            this.panelFilter2.PerformLayout();
            ((ISupportInitialize)(this.lstFilterType2.Properties)).EndInit();
            ((ISupportInitialize)(this.txtFilterValue2.Properties)).EndInit();
            ((ISupportInitialize)(this.lstFilterField2.Properties)).EndInit();
            ((ISupportInitialize)(this.panelFilter3)).EndInit();
            this.panelFilter3.ResumeLayout(false);
            this.panelFilter3.PerformLayout();
            ((ISupportInitialize)(this.lstFilterType3.Properties)).EndInit();
            ((ISupportInitialize)(this.lstFilterField3.Properties)).EndInit();
            ((ISupportInitialize)(this.txtFilterValue3.Properties)).EndInit();
            ((ISupportInitialize)(this.chkFilterTable.Properties)).EndInit();
            ((ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((ISupportInitialize)(this.popupMenuValue)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private PanelControl panelFilter1;
        private ComboBoxEdit lstFilterField1;
        private LabelControl lblFilterField;
        private TextEdit txtFilterValue1;
        private SimpleButton btnFilterValue1;
        private LabelControl txtSampleValue1;
        private CheckEdit chkFilterTable;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private BarManager barManagerForPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnMnuZoneLasso;
        private BarButtonItem btnMnuZoneFullPage;
        private BarButtonItem btnMnuZoneAutomatic;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private PopupMenu popupMenuValue;
        private ComboBoxEdit lstFilterField3;
        private LabelControl labelControl4;
        private TextEdit txtFilterValue3;
        private SimpleButton btnFilterValue3;
        private LabelControl txtSampleValue3;
        private ComboBoxEdit lstFilterField2;
        private LabelControl labelControl1;
        private TextEdit txtFilterValue2;
        private SimpleButton btnFilterValue2;
        private LabelControl txtSampleValue2;
        private PanelControl panelFilter2;
        private PanelControl panelFilter3;
        private ComboBoxEdit lstFilterType1;
        private ComboBoxEdit lstFilterType2;
        private ComboBoxEdit lstFilterType3;
    }
}
