/*
 * Lets the user set up a rule that adds days to, or subtracts them from, a date: a target index
 * field, a source field, source and output date formats, the operation, a days field and a
 * description. The constructor fills the field combos from the supplied names and shows the rule's
 * current values, with stored formats passed through Localize. After the dialog closes, the caller
 * reads the internal properties, which pass the format text through Normalize. The two format
 * popup menus are filled by shared singletons, and a clicked item is written into the matching
 * text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using MisaRoLib;

using Utilities = GALRANIA.Common.Utilities;
using EvaluateText = GALRANIA.Common.EvaluateText;

namespace MisaRo.Rules.Extract.Edit.CalcDate
{
    internal class CRuleEditCalcDateSetupDialog : XtraForm
    {
        private readonly List<string> m_IndexFieldNames;
        private readonly List<string> m_IndexFieldValues;

        private IContainer components;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private LabelControl lblIndexField;
        private ComboBoxEdit lstIndexField;
        private PictureEdit tipDescription;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private LabelControl lblSubValueSourceField;
        private ComboBoxEdit lstSubValueSourceField;
        private LabelControl lblOperation;
        private ComboBoxEdit lstOperation;
        private LabelControl lblDays;
        private ComboBoxEdit lstDays;
        private SimpleButton btnSourceFormat;
        private TextEdit txtSourceFormat;
        private LabelControl lblSourceFormat;
        private BarManager barManagerForPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PopupMenu popupMenuDateSourceFormat;
        private SimpleButton btnOutputFormat;
        private TextEdit txtOutputFormat;
        private LabelControl lblOutputFormat;
        private PopupMenu popupMenuDateOutputFormat;
        private SimpleButton btnHelp;

        internal string IndexFieldName { get { return lstIndexField.Text; } }
        internal string Date { get { return lstSubValueSourceField.Text; } }
        /// <summary>
        /// The constructor shows the stored format through Localize, and this getter turns the
        /// trimmed edited text back through Normalize on each read.
        /// </summary>
        internal string DateSourceFormat { get { return EvaluateDateInputFormat.Instance.Normalize(txtSourceFormat.Text.Trim()); } }
        internal string DateOutputFormat { get { return EvaluateDateOutputFormat.Instance.Normalize(txtOutputFormat.Text.Trim()); } }
        /// <summary>
        /// Index 0 is the "+" item added in InitializeComponent; "-" (index 1) and no selection
        /// (-1) both yield false.
        /// </summary>
        internal bool Add { get { return ((0 == lstOperation.SelectedIndex) ? true : false); } }
        internal string Days { get { return lstDays.Text; } }
        internal string Description { get { return txtDescription.Text; } }

        /// <summary>
        /// Previous selection of the index field, starting at -1, used to tell whether the source
        /// field still mirrors it.
        /// </summary>
        private int m_LastSelectedIndex = -1;

        public CRuleEditCalcDateSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, CRuleEditCalcDate rule)
        {
            InitializeComponent();

            m_IndexFieldNames = indexFieldNames;
            m_IndexFieldValues = new List<string>();
            // A null name list is skipped here, leaving the "@" list empty.
            if (null != m_IndexFieldNames) { foreach (String indexFieldName in m_IndexFieldNames) { m_IndexFieldValues.Add("@" + indexFieldName); } }

            // Called before the two UpdateMenu calls below fill the popup menus.
            barManagerForPopupMenu.ForceLinkCreate();
            //
            // Source Format drop-down menu
            //
            EvaluateDateInputFormat.Instance.UpdateMenu(popupMenuDateSourceFormat, popupMenuDateSourceFormat_ItemClick, m_IndexFieldNames);
            //
            // Output Format drop-down menu
            //
            EvaluateDateOutputFormat.Instance.UpdateMenu(popupMenuDateOutputFormat, popupMenuDateOutputFormat_ItemClick, m_IndexFieldNames);
            //
            // Initialize controls
            //
            foreach (ComboBoxEdit combo in new[] { lstIndexField, lstSubValueSourceField, lstDays }) { combo.Properties.Items.AddRange(indexFieldNames); }
            // The source field is assigned after the index field, so its stored value replaces any
            // selection copied by lstIndexField_SelectedIndexChanged.
            lstIndexField.Text = rule.IndexFieldName;
            lstSubValueSourceField.Text = rule.Date;
            txtSourceFormat.Text = EvaluateDateInputFormat.Instance.Localize(rule.DateSourceFormat);
            txtOutputFormat.Text = EvaluateDateOutputFormat.Instance.Localize(rule.DateOutputFormat);
            // Maps the stored flag onto the fixed "+"/"-" items: true selects index 0, false
            // selects index 1.
            lstOperation.SelectedIndex = (rule.Add ? 0 : 1);
            lstDays.Text = rule.Days;
            txtDescription.Text = rule.Description;
        }

        private void CRuleEditCalcDateSetupDialog_Load(object sender, EventArgs e)
        {
            Screen screen = Screen.FromControl(this);
            // Width may grow up to the screen's working area, while height stays at the designed
            // size; the designed size is also the minimum.
            MaximumSize = new System.Drawing.Size(screen.WorkingArea.Width, Size.Height);
            MinimumSize = new System.Drawing.Size(Size.Width, Size.Height);
        }

        private void txtSourceFormat_EditValueChanged(object sender, EventArgs e)
        {
            // Every source edit overwrites the output format, so a hand-edited output is lost; for
            // example "dd?MM?yyyy" becomes "dd/MM/yyyy".
            txtOutputFormat.Text = txtSourceFormat.Text.Replace('?', '/');
        }

        private void btnSourceFormat_Click(object sender, System.EventArgs e)
        {
            Utilities.ShowMenu(this, btnSourceFormat, popupMenuDateSourceFormat);
        }

        private void btnOutputFormat_Click(object sender, System.EventArgs e)
        {
            Utilities.ShowMenu(this, btnOutputFormat, popupMenuDateOutputFormat);
        }

        private void popupMenuDateSourceFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            EvaluateText.UpdateText(txtSourceFormat, e.Item);
        }

        private void popupMenuDateOutputFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            EvaluateText.UpdateText(txtOutputFormat, e.Item);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resetting to None keeps the dialog open when a check fails. The checks run in order,
            // and the first one that fails focuses its control and shows its message. The days
            // value must be picked from the list.
            DialogResult = DialogResult.None;
            try
            {
                if (-1 == lstIndexField.SelectedIndex) { lstIndexField.Focus(); throw (new Exception("Please select the index field to be modified.")); }
                if (-1 == lstSubValueSourceField.SelectedIndex) { lstSubValueSourceField.Focus(); throw (new Exception("Please select the source field.")); }
                if (string.IsNullOrEmpty(txtSourceFormat.Text.Trim())) { txtSourceFormat.Focus(); throw (new Exception("Please enter the source format.")); }
                if (string.IsNullOrEmpty(txtOutputFormat.Text.Trim())) { txtOutputFormat.Focus(); throw (new Exception("Please enter the output format.")); }
                if (-1 == lstOperation.SelectedIndex) { lstOperation.Focus(); throw (new Exception("Please select the operation.")); }
                if (-1 == lstDays.SelectedIndex) { lstDays.Focus(); throw (new Exception("Please select the days count field.")); }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// While the source field's index equals the index field's previous choice, it follows the
        /// new choice. For example, moving the index field from 2 to 5 with the source at 2 sets
        /// the source to 5. A source at 3 is left unchanged.
        /// </summary>
        private void lstIndexField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_LastSelectedIndex == lstSubValueSourceField.SelectedIndex)
            {
                lstSubValueSourceField.SelectedIndex = -1;
                lstSubValueSourceField.SelectedIndex = lstIndexField.SelectedIndex;
            }
            m_LastSelectedIndex = lstIndexField.SelectedIndex;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Passes the help address to the shell, which opens it with the system's default
            // handler.
            System.Diagnostics.Process.Start("https://www.vendor.example/metatool/metatool-help/extraction/060-680/");
        }

        protected override void Dispose(bool disposing)
        {
            // The tooltip controller, bar manager and both popup menus were created with this
            // container, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lstOperation gets the fixed items "+" and "-", whose order Add depends on. The three
        /// field combos disable typing, so only list entries can be selected. btnOK has no
        /// DialogResult of its own, so only btnOK_Click sets one, while btnCancel closes with
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CRuleEditCalcDateSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            txtDescription = new TextEdit();
            lblDescription = new LabelControl();
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            lblIndexField = new LabelControl();
            lstIndexField = new ComboBoxEdit();
            tipDescription = new PictureEdit();
            toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(components);
            lblSubValueSourceField = new LabelControl();
            lstSubValueSourceField = new ComboBoxEdit();
            lblOperation = new LabelControl();
            lstOperation = new ComboBoxEdit();
            lblDays = new LabelControl();
            lstDays = new ComboBoxEdit();
            btnSourceFormat = new SimpleButton();
            txtSourceFormat = new TextEdit();
            lblSourceFormat = new LabelControl();
            barManagerForPopupMenu = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            popupMenuDateSourceFormat = new PopupMenu(components);
            btnOutputFormat = new SimpleButton();
            txtOutputFormat = new TextEdit();
            lblOutputFormat = new LabelControl();
            popupMenuDateOutputFormat = new PopupMenu(components);
            btnHelp = new SimpleButton();
            ((ISupportInitialize)(txtDescription.Properties)).BeginInit();
            ((ISupportInitialize)(lstIndexField.Properties)).BeginInit();
            ((ISupportInitialize)(tipDescription.Properties)).BeginInit();
            ((ISupportInitialize)(lstSubValueSourceField.Properties)).BeginInit();
            ((ISupportInitialize)(lstOperation.Properties)).BeginInit();
            ((ISupportInitialize)(lstDays.Properties)).BeginInit();
            ((ISupportInitialize)(txtSourceFormat.Properties)).BeginInit();
            ((ISupportInitialize)(barManagerForPopupMenu)).BeginInit();
            ((ISupportInitialize)(popupMenuDateSourceFormat)).BeginInit();
            ((ISupportInitialize)(txtOutputFormat.Properties)).BeginInit();
            ((ISupportInitialize)(popupMenuDateOutputFormat)).BeginInit();
            SuspendLayout();
            //
            // txtDescription
            //
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.EditValue = "";
            txtDescription.Location = new System.Drawing.Point(140, 35);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(250, 20);
            txtDescription.TabIndex = 4;
            //
            // lblDescription
            //
            lblDescription.Location = new System.Drawing.Point(13, 38);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(57, 13);
            lblDescription.TabIndex = 2;
            lblDescription.Text = "Description:";
            //
            // btnCancel
            //
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(315, 186);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 19;
            btnCancel.Text = "Cancel";
            //
            // btnOK
            //
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(234, 186);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 18;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            //
            // lblIndexField
            //
            lblIndexField.Location = new System.Drawing.Point(13, 15);
            lblIndexField.Name = "lblIndexField";
            lblIndexField.Size = new System.Drawing.Size(55, 13);
            lblIndexField.TabIndex = 0;
            lblIndexField.Text = "Index field:";
            //
            // lstIndexField
            //
            lstIndexField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstIndexField.Location = new System.Drawing.Point(140, 12);
            lstIndexField.Name = "lstIndexField";
            lstIndexField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lstIndexField.Properties.DropDownRows = 15;
            lstIndexField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            lstIndexField.Size = new System.Drawing.Size(250, 20);
            lstIndexField.TabIndex = 1;
            lstIndexField.SelectedIndexChanged += new EventHandler(lstIndexField_SelectedIndexChanged);
            //
            // tipDescription
            //
            tipDescription.EditValue = resources.GetObject("tipDescription.EditValue");
            tipDescription.Location = new System.Drawing.Point(88, 32);
            tipDescription.Name = "tipDescription";
            tipDescription.Properties.AllowFocused = false;
            tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipDescription.Properties.Appearance.Options.UseBackColor = true;
            tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            tipDescription.SuperTip = superToolTip1;
            tipDescription.TabIndex = 3;
            tipDescription.ToolTipController = toolTipControllerForPopupMenu;
            //
            // toolTipControllerForPopupMenu
            //
            toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            //
            // lblSubValueSourceField
            //
            lblSubValueSourceField.Location = new System.Drawing.Point(13, 61);
            lblSubValueSourceField.Name = "lblSubValueSourceField";
            lblSubValueSourceField.Size = new System.Drawing.Size(60, 13);
            lblSubValueSourceField.TabIndex = 5;
            lblSubValueSourceField.Text = "Source field:";
            //
            // lstSubValueSourceField
            //
            lstSubValueSourceField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstSubValueSourceField.Location = new System.Drawing.Point(140, 58);
            lstSubValueSourceField.Name = "lstSubValueSourceField";
            lstSubValueSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lstSubValueSourceField.Properties.DropDownRows = 15;
            lstSubValueSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            lstSubValueSourceField.Size = new System.Drawing.Size(250, 20);
            lstSubValueSourceField.TabIndex = 6;
            //
            // lblOperation
            //
            lblOperation.Location = new System.Drawing.Point(13, 130);
            lblOperation.Name = "lblOperation";
            lblOperation.Size = new System.Drawing.Size(52, 13);
            lblOperation.TabIndex = 13;
            lblOperation.Text = "Operation:";
            //
            // lstOperation
            //
            lstOperation.Location = new System.Drawing.Point(140, 127);
            lstOperation.Name = "lstOperation";
            lstOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lstOperation.Properties.DropDownRows = 15;
            lstOperation.Properties.Items.AddRange(new object[] { "+", "-" });
            lstOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            lstOperation.Size = new System.Drawing.Size(75, 20);
            lstOperation.TabIndex = 14;
            //
            // lblDays
            //
            lblDays.Location = new System.Drawing.Point(13, 153);
            lblDays.Name = "lblDays";
            lblDays.Size = new System.Drawing.Size(28, 13);
            lblDays.TabIndex = 15;
            lblDays.Text = "Days:";
            //
            // lstDays
            //
            lstDays.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstDays.Location = new System.Drawing.Point(140, 150);
            lstDays.Name = "lstDays";
            lstDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lstDays.Properties.DropDownRows = 15;
            lstDays.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            lstDays.Size = new System.Drawing.Size(250, 20);
            lstDays.TabIndex = 16;
            //
            // btnSourceFormat
            //
            btnSourceFormat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSourceFormat.Location = new System.Drawing.Point(315, 79);
            btnSourceFormat.Name = "btnSourceFormat";
            btnSourceFormat.Size = new System.Drawing.Size(75, 23);
            btnSourceFormat.TabIndex = 9;
            btnSourceFormat.Text = "Setup...";
            btnSourceFormat.Click += new EventHandler(btnSourceFormat_Click);
            //
            // txtSourceFormat
            //
            txtSourceFormat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSourceFormat.Location = new System.Drawing.Point(140, 81);
            txtSourceFormat.Name = "txtSourceFormat";
            txtSourceFormat.Size = new System.Drawing.Size(169, 20);
            txtSourceFormat.TabIndex = 8;
            txtSourceFormat.EditValueChanged += new EventHandler(txtSourceFormat_EditValueChanged);
            //
            // lblSourceFormat
            //
            lblSourceFormat.Location = new System.Drawing.Point(13, 84);
            lblSourceFormat.Name = "lblSourceFormat";
            lblSourceFormat.Size = new System.Drawing.Size(72, 13);
            lblSourceFormat.TabIndex = 7;
            lblSourceFormat.Text = "Source format:";
            //
            // barManagerForPopupMenu
            //
            barManagerForPopupMenu.DockControls.Add(barDockControlTop);
            barManagerForPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerForPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerForPopupMenu.DockControls.Add(barDockControlRight);
            barManagerForPopupMenu.Form = this;
            barManagerForPopupMenu.MaxItemId = 7;
            barManagerForPopupMenu.ToolTipController = toolTipControllerForPopupMenu;
            //
            // popupMenuDateSourceFormat
            //
            popupMenuDateSourceFormat.Manager = barManagerForPopupMenu;
            popupMenuDateSourceFormat.Name = "popupMenuDateSourceFormat";
            //
            // btnOutputFormat
            //
            btnOutputFormat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOutputFormat.Location = new System.Drawing.Point(315, 102);
            btnOutputFormat.Name = "btnOutputFormat";
            btnOutputFormat.Size = new System.Drawing.Size(75, 23);
            btnOutputFormat.TabIndex = 12;
            btnOutputFormat.Text = "Setup...";
            btnOutputFormat.Click += new EventHandler(btnOutputFormat_Click);
            //
            // txtOutputFormat
            //
            txtOutputFormat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtOutputFormat.Location = new System.Drawing.Point(140, 104);
            txtOutputFormat.Name = "txtOutputFormat";
            txtOutputFormat.Size = new System.Drawing.Size(169, 20);
            txtOutputFormat.TabIndex = 11;
            //
            // lblOutputFormat
            //
            lblOutputFormat.Location = new System.Drawing.Point(13, 107);
            lblOutputFormat.Name = "lblOutputFormat";
            lblOutputFormat.Size = new System.Drawing.Size(73, 13);
            lblOutputFormat.TabIndex = 10;
            lblOutputFormat.Text = "Output format:";
            //
            // popupMenuDateOutputFormat
            //
            popupMenuDateOutputFormat.Manager = barManagerForPopupMenu;
            popupMenuDateOutputFormat.Name = "popupMenuDateOutputFormat";
            //
            // btnHelp
            //
            btnHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnHelp.Location = new System.Drawing.Point(153, 186);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.TabIndex = 17;
            btnHelp.Text = "Help";
            btnHelp.Click += new EventHandler(btnHelp_Click);
            //
            // CRuleEditCalcDateSetupDialog
            //
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(402, 221);
            Controls.Add(btnHelp);
            Controls.Add(btnOutputFormat);
            Controls.Add(txtOutputFormat);
            Controls.Add(lblOutputFormat);
            Controls.Add(btnSourceFormat);
            Controls.Add(txtSourceFormat);
            Controls.Add(lblSourceFormat);
            Controls.Add(lblDays);
            Controls.Add(lstDays);
            Controls.Add(lblOperation);
            Controls.Add(lstOperation);
            Controls.Add(lblSubValueSourceField);
            Controls.Add(lstSubValueSourceField);
            Controls.Add(txtDescription);
            Controls.Add(lblDescription);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lblIndexField);
            Controls.Add(lstIndexField);
            Controls.Add(tipDescription);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CRuleEditCalcDateSetupDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Calculate Date - Setup";
            Load += new EventHandler(CRuleEditCalcDateSetupDialog_Load);
            ((ISupportInitialize)(txtDescription.Properties)).EndInit();
            ((ISupportInitialize)(lstIndexField.Properties)).EndInit();
            ((ISupportInitialize)(tipDescription.Properties)).EndInit();
            ((ISupportInitialize)(lstSubValueSourceField.Properties)).EndInit();
            ((ISupportInitialize)(lstOperation.Properties)).EndInit();
            ((ISupportInitialize)(lstDays.Properties)).EndInit();
            ((ISupportInitialize)(txtSourceFormat.Properties)).EndInit();
            ((ISupportInitialize)(barManagerForPopupMenu)).EndInit();
            ((ISupportInitialize)(popupMenuDateSourceFormat)).EndInit();
            ((ISupportInitialize)(txtOutputFormat.Properties)).EndInit();
            ((ISupportInitialize)(popupMenuDateOutputFormat)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
