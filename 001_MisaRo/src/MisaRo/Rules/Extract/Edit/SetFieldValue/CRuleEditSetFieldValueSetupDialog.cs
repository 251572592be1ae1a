/*
 * A modal setup form for the "set field value" rule: the constructor copies an existing rule's
 * settings into the controls, and after the dialog closes with OK the caller reads the edited
 * settings back through the internal properties. The value text is shown in localized form while
 * editing and normalized when read, using the batch or per-document evaluator depending on the
 * browse mode. Each edit of the value re-evaluates it with fixed sample numbers and shows the
 * result as a preview, turning the text red when evaluation throws. Condition details are edited
 * in a separate sub-dialog and kept in two properties until read.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Diagnostics;
using GALRANIA;
using MisaRoLib;
using Kofax.Eclipse.Base;


namespace MisaRo.Rules.Extract.Edit.SetFieldValue
{
    internal class CRuleEditSetFieldValueSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Field names supplied by the caller; they fill the index-field list and the two insert
        /// menus, and may be null.
        /// </summary>
        private readonly List<string> m_IndexFieldNames;
        private readonly List<string> m_IndexFieldValues;
        /// <summary>
        /// Captured once in the constructor so every preview evaluation uses the same timestamp.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly BrowseMode m_BrowseMode;
        private readonly string m_JobName;
        private readonly string m_BatchName;
        /// <summary>
        /// Used only to read the first page's input file name for the preview and the condition
        /// sub-dialog.
        /// </summary>
        private readonly ICbDocument m_Document;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private LabelControl lblIndexField;
        private ComboBoxEdit lstIndexField;
        private TextEdit txtValue;
        private LabelControl lblValue;
        private SimpleButton btnValue;
        private TextEdit txtDescription;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private LabelControl lblDescription;
        private PictureEdit tipDescription;
        private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private PopupMenu popupMenuValue;
        private LabelControl txtSampleValue;
        private LabelControl lblCondition;
        private ComboBoxEdit lstCondition;
        private PictureEdit tipCondition;
        private CheckEdit chkMultiLine;
        private SimpleButton btnConditionSetup;
        private LabelControl lblSelection;
        private RadioGroup radSelection;
        private PopupMenu popupMenuBatchValue;
        private SimpleButton btnHelp;
        /// <summary>
        /// Selects between the batch and per-document evaluators and menus; every branch on the
        /// mode in this class goes through this check.
        /// </summary>
        private bool IsBatch()
        {
            return BrowseMode.Batch == m_BrowseMode;
        }

        internal String IndexFieldName
        {
            get
            {
                return lstIndexField.Text;
            }
        }

        internal bool MultiLine
        {
            get
            {
                return chkMultiLine.Checked;
            }
        }

        internal bool OnlyFirstDocument
        {
            get
            {
                // Radio index 0 is "All documents" and index 1 is "The first document".
                return 1 == radSelection.SelectedIndex;
            }
        }

        internal CRuleEditSetFieldValue.ApplyCondition Condition
        {
            get
            {
                // The cast relies on the condition list's item order matching the enum's member
                // order; with nothing selected the index is -1.
                return (CRuleEditSetFieldValue.ApplyCondition)lstCondition.SelectedIndex;
            }
        }

        /// <summary>
        /// Loaded from the rule in the constructor and replaced only when the condition sub-dialog
        /// closes with OK.
        /// </summary>
        internal String ConditionField {get; private set;}
        internal String ConditionSetup { get; private set; }

        /// <summary>
        /// Converts the edited text back from its localized display form, the inverse of the
        /// Localize call in the constructor; the evaluator must match the one used there.
        /// </summary>
        internal String Value
        {
            get
            {
                if (IsBatch())
                {
                    return EvaluateSetFieldBatchValue.Instance.Normalize(txtValue.Text.Trim());
                }
                else
                {
                    return EvaluateSetFieldValue.Instance.Normalize(txtValue.Text.Trim());
                }
            }
        }


        internal String Description
        {
            get
            {
                return txtDescription.Text;
            }
        }

        public CRuleEditSetFieldValueSetupDialog(IList<IExporter> exporters, BrowseMode browseMode, String jobName, String batchName, ICbDocument document, List<String> indexFieldNames, CRuleEditSetFieldValue rule)
        {
            InitializeComponent();

            m_BrowseMode = browseMode;
            m_JobName = jobName;
            m_BatchName = batchName;
            m_Document = document;
            m_IndexFieldNames = indexFieldNames;
            m_IndexFieldValues = new List<string>();

            // With null names the preview gets an empty field-value array instead of failing here.
            if (m_IndexFieldNames != null)
            {
                foreach (String s in m_IndexFieldNames)
                {
                    m_IndexFieldValues.Add("@" + s);
                }
            }

            // Forces the bar manager to create its links before the two popup menus are filled
            // below.
            barManagerForPopupMenu.ForceLinkCreate();

            // Both menus are filled, and both route clicks to the same handler, so switching mode
            // only changes which menu is shown.
            EvaluateSetFieldBatchValue.Instance.UpdateMenu(popupMenuBatchValue, popupMenuValue_ItemClick, m_IndexFieldNames);
            EvaluateSetFieldValue.Instance.UpdateMenu(popupMenuValue, popupMenuValue_ItemClick, m_IndexFieldNames);

            m_SetupStart = DateTime.Now;


            foreach (var combo in new ComboBoxEdit[] { lstIndexField })
            {
                combo.Properties.Items.AddRange(indexFieldNames);
            }
            // The list has its text editor disabled, so a name not among the items leaves nothing
            // selected and the OK check will reject it.
            lstIndexField.Text = rule.IndexFieldName;
            chkMultiLine.Checked = rule.MultiLine;
            radSelection.SelectedIndex = rule.OnlyFirstDocument ? 1 : 0;             
            lstCondition.SelectedIndex = (int)rule.Condition;
            ConditionField = rule.ConditionField;
            ConditionSetup = rule.ConditionSetup;
            // Setting the text raises EditValueChanged, so the preview is computed at once from
            // the loaded value.
            txtValue.Text = IsBatch() ? EvaluateSetFieldBatchValue.Instance.Localize(rule.Value) : EvaluateSetFieldValue.Instance.Localize(rule.Value);
            txtDescription.Text = rule.Description;
        }


        private void CRuleEditSetFieldValueSetupDialog_Load(object sender, EventArgs e)
        {
            Screen screen = Screen.FromControl(this);

            // Allows widening up to the screen's working width but locks the height, since maximum
            // and minimum heights both equal the current height.
            MaximumSize = new System.Drawing.Size(
                screen.WorkingArea.Width,
                Size.Height);
            MinimumSize = new System.Drawing.Size(
                Size.Width,
                Size.Height);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult of its own; setting None first keeps the form open
            // when validation fails below.
            DialogResult = System.Windows.Forms.DialogResult.None;

            try
            {
                if (lstIndexField.SelectedIndex == -1)
                {
                    lstIndexField.Focus();
                    // The exception only carries the message to the catch block, which shows it
                    // and leaves the dialog open.
                    throw new Exception("Please select the index field to be modified.");
                }



                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text);
            }
        }

        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 3 to 8 are the comparison conditions ("equal to" through "less than or equal
            // to"), which need setup; None, blank and not blank do not.
            btnConditionSetup.Enabled = 3 <= lstCondition.SelectedIndex;
        }

        private void btnConditionSetup_Click(object sender, EventArgs e)
        {
            // The current condition is passed so the sub-dialog matches the list selection; the
            // using block disposes it after it closes.
            using (ConditionSetupDialog dlg = new ConditionSetupDialog(m_BrowseMode, m_JobName, m_BatchName, OriginalFileName(m_Document), Condition, m_IndexFieldNames))
            {
                dlg.ConditionField = ConditionField;
                dlg.ConditionSetup = ConditionSetup;


                if (DialogResult.OK == dlg.ShowDialog())
                {
                    ConditionField = dlg.ConditionField;
                    ConditionSetup = dlg.ConditionSetup;
                }
            }
        }


        /// <summary>
        /// Returns the first page's "InputFileName" property, or an empty string when the document
        /// has no pages, the page is not an IPageEx, or the property is missing or null.
        /// </summary>
        private static String OriginalFileName(ICbDocument document)
        {
            String imageFilePath = String.Empty;

            if (0 < document.PageCount)
            {
                // GetPage is called with 1 as the first page, after checking PageCount is above
                // zero.
                IPageEx pageEx = document.GetPage(1) as IPageEx;

                if (null != pageEx)
                {
                    if ((!pageEx.Properties.TryGetValue("InputFileName", out imageFilePath)) || (null == imageFilePath))
                    {
                        imageFilePath = String.Empty;
                    }
                }
            }

            return imageFilePath;
        }
        
        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            UpdateSampleCombineValue();
        }

        /// <summary>
        /// Recomputes the preview label from the current value text; both branches normalize first,
        /// as the Value property does, so the preview reflects what will be saved.
        /// </summary>
        private void UpdateSampleCombineValue()
        {
            try
            {
                String imageFileName = OriginalFileName(m_Document);

                if (IsBatch())
                {
                    // Fixed sample numbers stand in for batch and document counters; the batch
                    // evaluator takes one extra count, the pages in the batch, before the
                    // per-document arguments.
                    txtSampleValue.Text = EvaluateSetFieldBatchValue.Instance.Evaluate(
                        EvaluateSetFieldBatchValue.Instance.Normalize(txtValue.Text.Trim()),
                        1,
                        m_JobName,
                        m_BatchName,
                        13579,
                        54321,
                        36791,
                        m_SetupStart,
                        49384,//number of pages in batch
                        12345,//number of docs in batch
                        456,//page number in document
                        228,//number of pages in document
                        m_IndexFieldValues.ToArray(),
                        imageFileName);
                }
                else
                {
                    txtSampleValue.Text = EvaluateSetFieldValue.Instance.Evaluate(
                        EvaluateSetFieldValue.Instance.Normalize(txtValue.Text.Trim()),
                       1,
                       m_JobName,
                       m_BatchName,
                       13579,
                       54321,
                       36791,
                       m_SetupStart,
                       12345,//number of docs in batch
                       456,//page number in document
                       228,//number of pages in document
                       m_IndexFieldValues.ToArray(),
                       imageFileName);
                }

                // A successful evaluation restores the normal text color, borrowed from the
                // index-field list, undoing any red from an earlier failure.
                txtValue.Properties.Appearance.ForeColor = lstIndexField.Properties.Appearance.ForeColor;
            }
            catch (Exception)
            {
                // Any evaluation error clears the preview and marks the value red instead of
                // interrupting editing.
                txtSampleValue.Text = String.Empty;
                txtValue.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void btnValue_Click(object sender, EventArgs e)
        {
            // Shows the menu built by the evaluator that matches the mode, so inserted tokens
            // match the evaluator used for the value.
            if (IsBatch())
            {
                GALRANIA.Common.Utilities.ShowMenu(this, btnValue, popupMenuBatchValue);
            }
            else
            {
                GALRANIA.Common.Utilities.ShowMenu(this, btnValue, popupMenuValue);
            }
        }

        private void popupMenuValue_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Inserts the clicked menu item's token into the value text, which in turn refreshes
            // the preview.
            GALRANIA.Common.EvaluateText.UpdateText(txtValue, e.Item);
        }

        private void barManagerForPopupMenu_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            // Shows the tooltip for the menu entry under the pointer.
            GALRANIA.Common.EvaluateText.ToolTip(barManagerForPopupMenu, e.Link);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page with the system's default handler.
            Process.Start("https://www.vendor.example/metatool/metatool-help/extraction/060-670/");
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container, which owns the bar manager,
            // popup menus and tooltip controller.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem41 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem42 = new DevExpress.Utils.ToolTipItem();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblIndexField = new DevExpress.XtraEditors.LabelControl();
            this.lstIndexField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtValue = new DevExpress.XtraEditors.TextEdit();
            this.lblValue = new DevExpress.XtraEditors.LabelControl();
            this.btnValue = new DevExpress.XtraEditors.SimpleButton();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuValue = new DevExpress.XtraBars.PopupMenu(this.components);
            this.txtSampleValue = new DevExpress.XtraEditors.LabelControl();
            this.lblCondition = new DevExpress.XtraEditors.LabelControl();
            this.lstCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipCondition = new DevExpress.XtraEditors.PictureEdit();
            this.chkMultiLine = new DevExpress.XtraEditors.CheckEdit();
            this.btnConditionSetup = new DevExpress.XtraEditors.SimpleButton();
            this.lblSelection = new DevExpress.XtraEditors.LabelControl();
            this.radSelection = new DevExpress.XtraEditors.RadioGroup();
            this.popupMenuBatchValue = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultiLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchValue)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(668, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(587, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.lstIndexField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstIndexField.Location = new System.Drawing.Point(130, 12);
            this.lstIndexField.Name = "lstIndexField";
            this.lstIndexField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstIndexField.Properties.DropDownRows = 15;
            this.lstIndexField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstIndexField.Size = new System.Drawing.Size(613, 20);
            this.lstIndexField.TabIndex = 1;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(130, 150);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(517, 20);
            this.txtValue.TabIndex = 13;
            this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(13, 153);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(30, 13);
            this.lblValue.TabIndex = 12;
            this.lblValue.Text = "Value:";
            // 
            // btnValue
            // 
            this.btnValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValue.Location = new System.Drawing.Point(653, 149);
            this.btnValue.Name = "btnValue";
            this.btnValue.Size = new System.Drawing.Size(90, 23);
            this.btnValue.TabIndex = 14;
            this.btnValue.Text = "Setup...";
            this.btnValue.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(130, 35);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(613, 20);
            this.txtDescription.TabIndex = 4;
            // 
            // toolTipControllerForPopupMenu
            // 
            this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(13, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            // 
            // tipDescription
            // 
            this.tipDescription.EditValue = MisaRo.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(88, 32);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem41.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip11.Items.Add(toolTipItem41);
            this.tipDescription.SuperTip = superToolTip11;
            this.tipDescription.TabIndex = 3;
            // 
            // barManagerForPopupMenu
            // 
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerForPopupMenu.Form = this;
            this.barManagerForPopupMenu.MaxItemId = 0;
            this.barManagerForPopupMenu.ToolTipController = this.toolTipControllerForPopupMenu;
            this.barManagerForPopupMenu.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManagerForPopupMenu_HighlightedLinkChanged);
            // 
            // popupMenuValue
            // 
            this.popupMenuValue.Manager = this.barManagerForPopupMenu;
            this.popupMenuValue.Name = "popupMenuValue";
            // 
            // txtSampleValue
            // 
            this.txtSampleValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleValue.Appearance.Options.UseTextOptions = true;
            this.txtSampleValue.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtSampleValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleValue.Location = new System.Drawing.Point(133, 173);
            this.txtSampleValue.Name = "txtSampleValue";
            this.txtSampleValue.Size = new System.Drawing.Size(368, 64);
            this.txtSampleValue.TabIndex = 15;
            // 
            // lblCondition
            // 
            this.lblCondition.Location = new System.Drawing.Point(13, 130);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(49, 13);
            this.lblCondition.TabIndex = 8;
            this.lblCondition.Text = "Condition:";
            // 
            // lstCondition
            // 
            this.lstCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCondition.Location = new System.Drawing.Point(130, 127);
            this.lstCondition.Name = "lstCondition";
            this.lstCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstCondition.Properties.DropDownRows = 15;
            this.lstCondition.Properties.Items.AddRange(new object[] {
            "None",
            "If field is blank",
            "If field is not blank",
            "If field value is equal to",
            "If field value is not equal to",
            "If field value is greater than",
            "If field value is greater than or equal to",
            "If field value is less than",
            "If field value is less than or equal to"});
            this.lstCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCondition.Size = new System.Drawing.Size(517, 20);
            this.lstCondition.TabIndex = 10;
            this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
            // 
            // tipCondition
            // 
            this.tipCondition.EditValue = MisaRo.Properties.Resources.Info;
            this.tipCondition.Location = new System.Drawing.Point(88, 124);
            this.tipCondition.Name = "tipCondition";
            this.tipCondition.Properties.AllowFocused = false;
            this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
            this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCondition.Size = new System.Drawing.Size(24, 24);
            toolTipItem42.Text = "The rule is only executed if the condition applies. ";
            superToolTip12.Items.Add(toolTipItem42);
            this.tipCondition.SuperTip = superToolTip12;
            this.tipCondition.TabIndex = 9;
            // 
            // chkMultiLine
            // 
            this.chkMultiLine.Location = new System.Drawing.Point(128, 105);
            this.chkMultiLine.Name = "chkMultiLine";
            this.chkMultiLine.Properties.Caption = "Multi-line mode (apply rule to each line)";
            this.chkMultiLine.Size = new System.Drawing.Size(244, 19);
            this.chkMultiLine.TabIndex = 7;
            // 
            // btnConditionSetup
            // 
            this.btnConditionSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConditionSetup.Location = new System.Drawing.Point(653, 126);
            this.btnConditionSetup.Name = "btnConditionSetup";
            this.btnConditionSetup.Size = new System.Drawing.Size(90, 23);
            this.btnConditionSetup.TabIndex = 11;
            this.btnConditionSetup.Text = "Setup...";
            this.btnConditionSetup.Click += new System.EventHandler(this.btnConditionSetup_Click);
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
            this.radSelection.Location = new System.Drawing.Point(125, 54);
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
            // popupMenuBatchValue
            // 
            this.popupMenuBatchValue.Manager = this.barManagerForPopupMenu;
            this.popupMenuBatchValue.Name = "popupMenuBatchValue";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(506, 204);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // CRuleEditSetFieldValueSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(755, 239);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblSelection);
            this.Controls.Add(this.btnConditionSetup);
            this.Controls.Add(this.chkMultiLine);
            this.Controls.Add(this.tipCondition);
            this.Controls.Add(this.lblCondition);
            this.Controls.Add(this.lstCondition);
            this.Controls.Add(this.txtSampleValue);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnValue);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblIndexField);
            this.Controls.Add(this.lstIndexField);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.radSelection);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CRuleEditSetFieldValueSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Field Value -  Setup";
            this.Load += new System.EventHandler(this.CRuleEditSetFieldValueSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultiLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
