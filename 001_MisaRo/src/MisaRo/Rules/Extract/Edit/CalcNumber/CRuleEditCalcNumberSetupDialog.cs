/*
 * Setup dialog that edits the settings of a CRuleEditCalcNumber rule. The constructor fills three
 * combo boxes from one list of index field names and copies the rule's current settings into the
 * controls. The caller reads the results back through the read-only properties after the dialog
 * closes. OK keeps the form open and shows a message until every required choice is made and any
 * typed value parses as a number. Choosing a new target field also moves the source field along if
 * it still matched the previous target.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using MisaRo.Properties;
using DevExpress.XtraEditors;

using MisaRoLib;
using Kofax.Eclipse.Base;

using System.Globalization;

namespace MisaRo.Rules.Extract.Edit.CalcNumber
{
    internal class CRuleEditCalcNumberSetupDialog : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl lblValue;
        private ComboBoxEdit lstValue;
        private LabelControl lblOperation;
        private ComboBoxEdit lstOperation;
        private LabelControl lblSubValueSourceField;
        private ComboBoxEdit lstSubValueSourceField;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private LabelControl lblIndexField;
        private ComboBoxEdit lstIndexField;
        private PictureEdit tipDescription;
        private LabelControl lblSelection;
        private RadioGroup radSelection;
        private TextEdit txtDecimalSeparator;
        private LabelControl lblDecimalSeparator;
        private SpinEdit txtDecimals;
        private LabelControl lblDecimals;
        private PictureEdit tipRoundDown;
        private CheckEdit chkRoundDown;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private SimpleButton btnHelp;

        /// <summary>
        /// Target field index from the last change, starting at -1 so that an empty source
        /// selection counts as following the target.
        /// </summary>
        private int m_LastSelectedIndex = -1;

        internal string IndexFieldName
        {
            get { return lstIndexField.Text; }
        }

        internal string Number
        {
            get { return lstSubValueSourceField.Text; }
        }

        internal int Operation
        {
            // Position in the list "+", "-", "*", "/", so 0 is addition and 3 is division; -1 when
            // nothing is chosen.
            get { return lstOperation.SelectedIndex; }
        }

        internal string Value
        {
            get { return lstValue.Text; }
        }

        internal string DecimalSeparator
        {
            get { return txtDecimalSeparator.Text; }
        }

        internal int Decimals
        {
            // The spin editor caps this at 9, and the cast drops any fraction of its decimal
            // value.
            get { return (int)txtDecimals.Value; }
        }

        internal bool RoundDown
        {
            get { return chkRoundDown.Checked; }
        }

        internal string Description
        {
            get { return txtDescription.Text; }
        }

        internal int Selection
        {
            // 0 for "All documents", 1 for "The first document".
            get { return radSelection.SelectedIndex; }
        }

        public CRuleEditCalcNumberSetupDialog(IList<IExporter> exporters, MisaRoLib.ICbDocument[] documents, List<string> indexFieldNames, CRuleEditCalcNumber rule)
        {
            InitializeComponent();

            // The items are added before any text is set, so a stored name can match an item; a
            // name that matches none leaves SelectedIndex at -1 and OK will reject it.
            foreach (ComboBoxEdit listbox in new ComboBoxEdit[] { lstIndexField, lstSubValueSourceField, lstValue })
            {
                listbox.Properties.Items.AddRange(indexFieldNames);
            }

            // Setting the target can raise SelectedIndexChanged, which may change the source
            // field; the next line then replaces that with the stored source.
            lstIndexField.Text = rule.IndexFieldName;
            lstSubValueSourceField.Text = rule.Number;
            lstOperation.SelectedIndex = rule.Operation;
            lstValue.Text = rule.Value;
            txtDecimalSeparator.Text = rule.DecimalSeparator;
            txtDecimals.Value = rule.Decimals;
            chkRoundDown.Checked = rule.RoundDown;
            radSelection.SelectedIndex = rule.Selection;
            txtDescription.Text = rule.Description;
        }

        private void CRuleEditCalcNumberSetupDialog_Load(object sender, EventArgs e)
        {
            // Width may grow up to the working area of the screen showing the form, but the height
            // stays fixed at the designed size.
            Screen screen = Screen.FromControl(this);

            MaximumSize = new System.Drawing.Size(screen.WorkingArea.Width, Size.Height);
            MinimumSize = new System.Drawing.Size(Size.Width, Size.Height);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset first so that any failed check below leaves the dialog open; only reaching the
            // end sets OK.
            DialogResult = DialogResult.None;

            try
            {
                if (-1 == lstIndexField.SelectedIndex)
                {
                    lstIndexField.Focus();
                    throw new Exception("Please select the index field to be modified.");
                }

                if (-1 == lstSubValueSourceField.SelectedIndex)
                {
                    lstSubValueSourceField.Focus();
                    throw new Exception("Please select the source field.");
                }

                if (-1 == lstOperation.SelectedIndex)
                {
                    lstOperation.Focus();
                    throw new Exception("Please select the operation.");
                }

                // allow variables as a value
                if (-1 == lstValue.SelectedIndex)
                {
                    // A typed value rather than a field name must parse as a number in a copy of
                    // the current culture. With a separator of "," and two decimals, "3,50" parses
                    // as 3.5. With zero decimals, the culture's own decimal symbol is kept.
                    var englishCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);

                    if (this.Decimals != 0)
                        englishCulture.NumberFormat.NumberDecimalSeparator = this.DecimalSeparator; // use custom separator

                    englishCulture.NumberFormat.NumberGroupSeparator = string.Empty;

                    try
                    {
                        var v = Convert.ToDouble(lstValue.Text, englishCulture);

                        // Writes the parsed number back in the same culture, so "3,50" is stored
                        // as "3,5".
                        lstValue.Text = v.ToString(englishCulture);

                    }
                    catch (Exception)
                    {
                        lstValue.Focus();
                        throw new Exception("Please select an index field or enter a valid value.");
                    }
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The message uses the dialog title as caption, and DialogResult is still None
                // here.
                XtraMessageBox.Show(ex.Message, Text);
            }
        }

        private void lstIndexField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the source still equals the previous target, it moves to the new target. With
            // both at 2 and the target changed to 4, the source becomes 4; a source of 1 stays 1.
            if (m_LastSelectedIndex == lstSubValueSourceField.SelectedIndex)
            {
                lstSubValueSourceField.SelectedIndex = -1;
                lstSubValueSourceField.SelectedIndex = lstIndexField.SelectedIndex;
            }
            m_LastSelectedIndex = lstIndexField.SelectedIndex;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page through the shell, normally in the default browser.
            Process.Start("https://www.vendor.example/metatool/metatool-help/extraction/060-690/");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns the tooltip controller.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the operation items defines the Operation values. btnOK is the AcceptButton
        /// but has no DialogResult of its own, so btnOK_Click alone decides whether the dialog
        /// closes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRuleEditCalcNumberSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.lblValue = new LabelControl();
            this.lstValue = new ComboBoxEdit();
            this.lblOperation = new LabelControl();
            this.lstOperation = new ComboBoxEdit();
            this.lblSubValueSourceField = new LabelControl();
            this.lstSubValueSourceField = new ComboBoxEdit();
            this.txtDescription = new TextEdit();
            this.lblDescription = new LabelControl();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.lblIndexField = new LabelControl();
            this.lstIndexField = new ComboBoxEdit();
            this.tipDescription = new PictureEdit();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.lblSelection = new LabelControl();
            this.radSelection = new RadioGroup();
            this.txtDecimalSeparator = new TextEdit();
            this.lblDecimalSeparator = new LabelControl();
            this.txtDecimals = new SpinEdit();
            this.lblDecimals = new LabelControl();
            this.tipRoundDown = new PictureEdit();
            this.chkRoundDown = new CheckEdit();
            this.btnHelp = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSubValueSourceField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRoundDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRoundDown.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(13, 153);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(30, 13);
            this.lblValue.TabIndex = 11;
            this.lblValue.Text = "Value:";
            // 
            // lstValue
            // 
            this.lstValue.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstValue.Location = new System.Drawing.Point(140, 150);
            this.lstValue.Name = "lstValue";
            this.lstValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstValue.Properties.DropDownRows = 15;
            this.lstValue.Size = new System.Drawing.Size(250, 20);
            this.lstValue.TabIndex = 12;
            // 
            // lblOperation
            // 
            this.lblOperation.Location = new System.Drawing.Point(13, 130);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(52, 13);
            this.lblOperation.TabIndex = 9;
            this.lblOperation.Text = "Operation:";
            // 
            // lstOperation
            // 
            this.lstOperation.Location = new System.Drawing.Point(140, 127);
            this.lstOperation.Name = "lstOperation";
            this.lstOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstOperation.Properties.DropDownRows = 15;
            this.lstOperation.Properties.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.lstOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstOperation.Size = new System.Drawing.Size(75, 20);
            this.lstOperation.TabIndex = 10;
            // 
            // lblSubValueSourceField
            // 
            this.lblSubValueSourceField.Location = new System.Drawing.Point(13, 107);
            this.lblSubValueSourceField.Name = "lblSubValueSourceField";
            this.lblSubValueSourceField.Size = new System.Drawing.Size(60, 13);
            this.lblSubValueSourceField.TabIndex = 7;
            this.lblSubValueSourceField.Text = "Source field:";
            // 
            // lstSubValueSourceField
            // 
            this.lstSubValueSourceField.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstSubValueSourceField.Location = new System.Drawing.Point(140, 104);
            this.lstSubValueSourceField.Name = "lstSubValueSourceField";
            this.lstSubValueSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSubValueSourceField.Properties.DropDownRows = 15;
            this.lstSubValueSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSubValueSourceField.Size = new System.Drawing.Size(250, 20);
            this.lstSubValueSourceField.TabIndex = 8;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(140, 35);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(250, 20);
            this.txtDescription.TabIndex = 4;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(13, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(234, 255);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblIndexField
            // 
            this.lblIndexField.Location = new System.Drawing.Point(13, 15);
            this.lblIndexField.Name = "lblIndexField";
            this.lblIndexField.Size = new System.Drawing.Size(55, 13);
            this.lblIndexField.TabIndex = 0;
            this.lblIndexField.Text = "Index field:";
            // 
            // lstIndexField
            // 
            this.lstIndexField.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstIndexField.Location = new System.Drawing.Point(140, 12);
            this.lstIndexField.Name = "lstIndexField";
            this.lstIndexField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstIndexField.Properties.DropDownRows = 15;
            this.lstIndexField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstIndexField.Size = new System.Drawing.Size(250, 20);
            this.lstIndexField.TabIndex = 1;
            this.lstIndexField.SelectedIndexChanged += new EventHandler(this.lstIndexField_SelectedIndexChanged);
            // 
            // tipDescription
            // 
            this.tipDescription.EditValue = resources.GetObject("tipDescription.EditValue");
            this.tipDescription.Location = new System.Drawing.Point(88, 32);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 3;
            this.tipDescription.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // toolTipControllerForPopupMenu
            // 
            this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            // 
            // lblSelection
            // 
            this.lblSelection.Location = new System.Drawing.Point(13, 61);
            this.lblSelection.Name = "lblSelection";
            this.lblSelection.Size = new System.Drawing.Size(44, 13);
            this.lblSelection.TabIndex = 5;
            this.lblSelection.Text = "Apply to:";
            // 
            // radSelection
            // 
            this.radSelection.Location = new System.Drawing.Point(135, 54);
            this.radSelection.Name = "radSelection";
            this.radSelection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radSelection.Properties.Appearance.Options.UseBackColor = true;
            this.radSelection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radSelection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All documents"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "The first document")});
            this.radSelection.Size = new System.Drawing.Size(150, 55);
            this.radSelection.TabIndex = 6;
            // 
            // txtDecimalSeparator
            // 
            this.txtDecimalSeparator.EditValue = "";
            this.txtDecimalSeparator.Location = new System.Drawing.Point(140, 173);
            this.txtDecimalSeparator.Name = "txtDecimalSeparator";
            this.txtDecimalSeparator.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDecimalSeparator.Size = new System.Drawing.Size(55, 20);
            this.txtDecimalSeparator.TabIndex = 14;
            // 
            // lblDecimalSeparator
            // 
            this.lblDecimalSeparator.Location = new System.Drawing.Point(13, 176);
            this.lblDecimalSeparator.Name = "lblDecimalSeparator";
            this.lblDecimalSeparator.Size = new System.Drawing.Size(76, 13);
            this.lblDecimalSeparator.TabIndex = 13;
            this.lblDecimalSeparator.Text = "Decimal symbol:";
            // 
            // txtDecimals
            // 
            this.txtDecimals.EditValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.txtDecimals.Location = new System.Drawing.Point(140, 196);
            this.txtDecimals.Name = "txtDecimals";
            this.txtDecimals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDecimals.Properties.Mask.EditMask = "#";
            this.txtDecimals.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.txtDecimals.Size = new System.Drawing.Size(55, 20);
            this.txtDecimals.TabIndex = 16;
            // 
            // lblDecimals
            // 
            this.lblDecimals.Location = new System.Drawing.Point(13, 199);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(95, 13);
            this.lblDecimals.TabIndex = 15;
            this.lblDecimals.Text = "Digits after decimal:";
            // 
            // tipRoundDown
            // 
            this.tipRoundDown.EditValue = Resources.Info;
            this.tipRoundDown.Location = new System.Drawing.Point(230, 217);
            this.tipRoundDown.Name = "tipRoundDown";
            this.tipRoundDown.Properties.AllowFocused = false;
            this.tipRoundDown.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipRoundDown.Properties.Appearance.Options.UseBackColor = true;
            this.tipRoundDown.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipRoundDown.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipRoundDown.SuperTip = superToolTip2;
            this.tipRoundDown.TabIndex = 18;
            this.tipRoundDown.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // chkRoundDown
            // 
            this.chkRoundDown.Location = new System.Drawing.Point(138, 219);
            this.chkRoundDown.Name = "chkRoundDown";
            this.chkRoundDown.Properties.Caption = "Round down";
            this.chkRoundDown.Size = new System.Drawing.Size(104, 19);
            this.chkRoundDown.TabIndex = 17;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(153, 255);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 19;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // CRuleEditCalcNumberSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(402, 290);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tipRoundDown);
            this.Controls.Add(this.chkRoundDown);
            this.Controls.Add(this.txtDecimalSeparator);
            this.Controls.Add(this.lblDecimalSeparator);
            this.Controls.Add(this.txtDecimals);
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lstValue);
            this.Controls.Add(this.lblOperation);
            this.Controls.Add(this.lstOperation);
            this.Controls.Add(this.lblSubValueSourceField);
            this.Controls.Add(this.lstSubValueSourceField);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblIndexField);
            this.Controls.Add(this.lstIndexField);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.lblSelection);
            this.Controls.Add(this.radSelection);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CRuleEditCalcNumberSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Calculate Number - Setup";
            this.Load += new EventHandler(this.CRuleEditCalcNumberSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSubValueSourceField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRoundDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRoundDown.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
