/*
 * Setup dialog for a line-number extraction rule. The internal constructor loads a rule's settings
 * into the controls, and the user edits them. OK then checks the two field choices and the
 * line-number list, closing with DialogResult.OK only when all checks pass. The caller reads the
 * chosen values back through the internal read-only properties. Change handlers keep dependent
 * controls in step: the source field follows the index field while the two match, Append is
 * enabled only when the fields differ, and Match case is enabled only when duplicates are deleted.
 */
using Kofax.Eclipse.Base;
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;


namespace MisaRo.Rules.Extract.Find.LineLineNumber
{
	public class CRuleFindLineLineNumberSetupDialog : XtraForm
  {
    private System.ComponentModel.IContainer components = null;
    private TextEdit txtDescription;
    private LabelControl lblDescription;
    private SimpleButton btnCancel;
    private SimpleButton btnOK;
    private LabelControl lblSubValueField;
    private ComboBoxEdit lstSubValueField;
    private LabelControl lblSubValueSourceField;
    private ComboBoxEdit lstSubValueSourceField;
    private LabelControl lblLineNumber;
    private PictureEdit tipDescription;
    private PictureEdit tipClear;
    private PictureEdit tipAppend;
    private CheckEdit chkClear;
    private CheckEdit chkAppend;
    private CheckEdit chkDeleteDuplicates;
    private CheckEdit chkCaseSensitive;
    private TextEdit txtLineNumbers;
    private PictureEdit tipLineNumbers;
    private SimpleButton btnHelp;

    /// <summary>
    /// Index-field selection from before the current change, where -1 means none. A source field
    /// with no selection therefore starts out following the index field.
    /// </summary>
    private int m_LastSelectedIndex = -1;

    internal CRuleFindLineLineNumberSetupDialog(IList<IExporter> exporters, MisaRoLib.ICbDocument[] documents, List<string> indexFieldNames, CRuleFindLineLineNumber rule)
    {
      InitializeComponent();

      // Both lists get the same names in the same order, so the index-field handler can copy a
      // selection index straight across to the source list.
      ComboBoxEdit[] lists = { lstSubValueField, lstSubValueSourceField };
      foreach (ComboBoxEdit list in lists)
        list.Properties.Items.AddRange(indexFieldNames);

			lstSubValueField.Text = rule.IndexFieldName;
			lstSubValueSourceField.Text = rule.SourceFieldName;
      
			txtLineNumbers.Text = rule.LineNumbers;
			chkAppend.Checked = rule.AppendToField;
			chkClear.Checked = rule.ClearIfBlank;
			chkDeleteDuplicates.Checked = rule.DeleteDuplicates;
			chkCaseSensitive.Checked = rule.CaseSensitive;

			txtDescription.Text = rule.Description;
    }

    internal string IndexFieldName
		{
      get { return lstSubValueField.Text; } 
		}

		internal string SourceFieldName
		{
			get { return lstSubValueSourceField.Text; }
		}

		internal string LineNumbers
		{
			// Trimmed the same way as the text checked on OK, so callers get the form that passed
			// validation.
			get { return txtLineNumbers.Text.Trim(); }
		}

		internal bool AppendToField
		{
			get { return chkAppend.Checked; }
		}

    internal bool ClearIfBlank
		{
			get { return chkClear.Checked; }
		}

    internal bool DeleteDuplicates
		{
			get { return chkDeleteDuplicates.Checked; }
		}

    internal bool CaseSensitive
    {
      get { return chkCaseSensitive.Checked; }
    }

    internal string Description
		{
			get { return txtDescription.Text; }
		}

		public CRuleFindLineLineNumberSetupDialog()
		{
			InitializeComponent();
		}

		private void CRuleFindLineLineNumberSetupDialog_Load(object sender, EventArgs e)
		{
			// Minimum width of the dialog = width at design time
			// Maximum width of the dialog = width of desktop work area

			System.Windows.Forms.Screen thisScreen = System.Windows.Forms.Screen.FromControl(this);
			// Height is pinned to the design height at both limits. Width may grow only up to the
			// working area of the screen that shows the dialog.
			this.MaximumSize = new System.Drawing.Size(thisScreen.WorkingArea.Width, this.Size.Height);
			this.MinimumSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Reset first so a failed check keeps the dialog open; only the last step sets OK.
			DialogResult = System.Windows.Forms.DialogResult.None;

			try
			{
				// Each failed check focuses its control and throws, and the catch below shows the
				// message. Checks run in order, so only the first failure is reported.
				if (-1 == lstSubValueField.SelectedIndex)
				{
					lstSubValueField.Focus();
					throw new Exception("Please select the index field to be set.");
				}

				if (-1 == lstSubValueSourceField.SelectedIndex)
				{
					lstSubValueSourceField.Focus();
					throw new Exception("Please select the source index field.");
				}

        try
        {
          GALRANIA.Common.NumberList.Validate(txtLineNumbers.Text.Trim());
        }
        catch (Exception)
        {
          // Focus the line-number box, then rethrow so the outer catch shows the validator's own
          // message.
          txtLineNumbers.Focus();
          throw;
        }

				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, this.Text);
			}
		}

		private void lstSubValueField_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The source field follows only if it still matched the previous index field. For
			// example, if the index field moves from 2 to 5 while the source is 2, the source
			// becomes 5; a source at 3 is left alone.
			if (m_LastSelectedIndex == lstSubValueSourceField.SelectedIndex)
			{
				lstSubValueSourceField.SelectedIndex = -1;
				lstSubValueSourceField.SelectedIndex = lstSubValueField.SelectedIndex;
			}

			m_LastSelectedIndex = lstSubValueField.SelectedIndex;
		}

		private void lstSubValueSourceField_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Append is offered only when reading from a different field, and the designer starts
			// it disabled.
			chkAppend.Enabled = this.IndexFieldName != this.SourceFieldName;
		}

    private void chkDeleteDuplicates_CheckedChanged(object sender, EventArgs e)
    {
      // Match case only affects duplicate removal, so it is enabled together with that box.
      chkCaseSensitive.Enabled = chkDeleteDuplicates.Checked;
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("https://www.vendor.example/metatool/metatool-help/extraction/060-570/");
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
    /// btnCancel carries DialogResult.Cancel. btnOK has none, so it closes the dialog only through
    /// btnOK_Click.
    /// </summary>
    private void InitializeComponent()
    {
      DevExpress.Utils.SuperToolTip superToolTipDescription = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItemDescription = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTipClear = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItemClear = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTipAppend = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItemAppend = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTipLineNumbers = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItemLineNumbers = new DevExpress.Utils.ToolTipItem();
      this.txtDescription = new DevExpress.XtraEditors.TextEdit();
      this.lblDescription = new DevExpress.XtraEditors.LabelControl();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.lblSubValueField = new DevExpress.XtraEditors.LabelControl();
      this.lstSubValueField = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblSubValueSourceField = new DevExpress.XtraEditors.LabelControl();
      this.lstSubValueSourceField = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblLineNumber = new DevExpress.XtraEditors.LabelControl();
      this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
      this.tipClear = new DevExpress.XtraEditors.PictureEdit();
      this.tipAppend = new DevExpress.XtraEditors.PictureEdit();
      this.chkClear = new DevExpress.XtraEditors.CheckEdit();
      this.chkAppend = new DevExpress.XtraEditors.CheckEdit();
      this.chkDeleteDuplicates = new DevExpress.XtraEditors.CheckEdit();
      this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
      this.txtLineNumbers = new DevExpress.XtraEditors.TextEdit();
      this.tipLineNumbers = new DevExpress.XtraEditors.PictureEdit();
      this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstSubValueField.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstSubValueSourceField.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipAppend.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkClear.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDeleteDuplicates.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLineNumbers.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipLineNumbers.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // txtDescription
      // 
      this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtDescription.EditValue = "";
      this.txtDescription.Location = new System.Drawing.Point(122, 35);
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
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(297, 215);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 18;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnOK.Location = new System.Drawing.Point(216, 215);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 17;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // lblSubValueField
      // 
      this.lblSubValueField.Location = new System.Drawing.Point(13, 15);
      this.lblSubValueField.Name = "lblSubValueField";
      this.lblSubValueField.Size = new System.Drawing.Size(55, 13);
      this.lblSubValueField.TabIndex = 0;
      this.lblSubValueField.Text = "Index field:";
      // 
      // lstSubValueField
      // 
      this.lstSubValueField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.lstSubValueField.Location = new System.Drawing.Point(122, 12);
      this.lstSubValueField.Name = "lstSubValueField";
      this.lstSubValueField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstSubValueField.Properties.DropDownRows = 15;
      this.lstSubValueField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstSubValueField.Size = new System.Drawing.Size(250, 20);
      this.lstSubValueField.TabIndex = 1;
      this.lstSubValueField.SelectedIndexChanged += new System.EventHandler(this.lstSubValueField_SelectedIndexChanged);
      // 
      // lblSubValueSourceField
      // 
      this.lblSubValueSourceField.Location = new System.Drawing.Point(13, 70);
      this.lblSubValueSourceField.Name = "lblSubValueSourceField";
      this.lblSubValueSourceField.Size = new System.Drawing.Size(60, 13);
      this.lblSubValueSourceField.TabIndex = 5;
      this.lblSubValueSourceField.Text = "Source field:";
      // 
      // lstSubValueSourceField
      // 
      this.lstSubValueSourceField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.lstSubValueSourceField.Location = new System.Drawing.Point(122, 67);
      this.lstSubValueSourceField.Name = "lstSubValueSourceField";
      this.lstSubValueSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstSubValueSourceField.Properties.DropDownRows = 15;
      this.lstSubValueSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstSubValueSourceField.Size = new System.Drawing.Size(250, 20);
      this.lstSubValueSourceField.TabIndex = 6;
      this.lstSubValueSourceField.SelectedIndexChanged += new System.EventHandler(this.lstSubValueSourceField_SelectedIndexChanged);
      // 
      // lblLineNumber
      // 
      this.lblLineNumber.Location = new System.Drawing.Point(13, 93);
      this.lblLineNumber.Name = "lblLineNumber";
      this.lblLineNumber.Size = new System.Drawing.Size(75, 13);
      this.lblLineNumber.TabIndex = 7;
      this.lblLineNumber.Text = "Line number(s):";
      // 
      // tipDescription
      // 
      this.tipDescription.EditValue = MisaRo.Properties.Resources.Info;
      this.tipDescription.Location = new System.Drawing.Point(96, 32);
      this.tipDescription.Name = "tipDescription";
      this.tipDescription.Properties.AllowFocused = false;
      this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
      this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipDescription.Size = new System.Drawing.Size(24, 24);
      toolTipItemDescription.Text = "Describe the purpose of the rule here (optional). ";
      superToolTipDescription.Items.Add(toolTipItemDescription);
      this.tipDescription.SuperTip = superToolTipDescription;
      this.tipDescription.TabIndex = 3;
      // 
      // tipClear
      // 
      this.tipClear.EditValue = MisaRo.Properties.Resources.Info;
      this.tipClear.Location = new System.Drawing.Point(96, 134);
      this.tipClear.Name = "tipClear";
      this.tipClear.Properties.AllowFocused = false;
      this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipClear.Properties.Appearance.Options.UseBackColor = true;
      this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipClear.Size = new System.Drawing.Size(24, 24);
      toolTipItemClear.Text = "If the OCR process returns nothing, the selected index field will be cleared.";
      superToolTipClear.Items.Add(toolTipItemClear);
      this.tipClear.SuperTip = superToolTipClear;
      this.tipClear.TabIndex = 12;
      // 
      // tipAppend
      // 
      this.tipAppend.EditValue = MisaRo.Properties.Resources.Info;
      this.tipAppend.Location = new System.Drawing.Point(96, 111);
      this.tipAppend.Name = "tipAppend";
      this.tipAppend.Properties.AllowFocused = false;
      this.tipAppend.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipAppend.Properties.Appearance.Options.UseBackColor = true;
      this.tipAppend.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipAppend.Size = new System.Drawing.Size(24, 24);
      toolTipItemAppend.Text = "The result will be added to the value that is already in the index field. Disable the option to overwrite with the result.";
      superToolTipAppend.Items.Add(toolTipItemAppend);
      this.tipAppend.SuperTip = superToolTipAppend;
      this.tipAppend.TabIndex = 10;
      // 
      // chkClear
      // 
      this.chkClear.Location = new System.Drawing.Point(120, 137);
      this.chkClear.Name = "chkClear";
      this.chkClear.Properties.Caption = "Clear original value if result is blank";
      this.chkClear.Size = new System.Drawing.Size(217, 19);
      this.chkClear.TabIndex = 13;
      // 
      // chkAppend
      // 
      this.chkAppend.Enabled = false;
      this.chkAppend.Location = new System.Drawing.Point(120, 114);
      this.chkAppend.Name = "chkAppend";
      this.chkAppend.Properties.Caption = "Append to original value";
      this.chkAppend.Size = new System.Drawing.Size(178, 19);
      this.chkAppend.TabIndex = 11;
      // 
      // chkDeleteDuplicates
      // 
      this.chkDeleteDuplicates.Location = new System.Drawing.Point(120, 160);
      this.chkDeleteDuplicates.Name = "chkDeleteDuplicates";
      this.chkDeleteDuplicates.Properties.Caption = "Delete duplicates";
      this.chkDeleteDuplicates.Size = new System.Drawing.Size(217, 19);
      this.chkDeleteDuplicates.TabIndex = 14;
      this.chkDeleteDuplicates.CheckedChanged += new System.EventHandler(this.chkDeleteDuplicates_CheckedChanged);
      // 
      // chkCaseSensitive
      // 
      this.chkCaseSensitive.Enabled = false;
      this.chkCaseSensitive.Location = new System.Drawing.Point(138, 183);
      this.chkCaseSensitive.Name = "chkCaseSensitive";
      this.chkCaseSensitive.Properties.Caption = "Match case";
      this.chkCaseSensitive.Size = new System.Drawing.Size(128, 19);
      this.chkCaseSensitive.TabIndex = 15;
      // 
      // txtLineNumbers
      // 
      this.txtLineNumbers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtLineNumbers.Location = new System.Drawing.Point(122, 90);
      this.txtLineNumbers.Name = "txtLineNumbers";
      this.txtLineNumbers.Size = new System.Drawing.Size(250, 20);
      this.txtLineNumbers.TabIndex = 9;
      // 
      // tipLineNumbers
      // 
      this.tipLineNumbers.EditValue = MisaRo.Properties.Resources.Info;
      this.tipLineNumbers.Location = new System.Drawing.Point(96, 89);
      this.tipLineNumbers.Name = "tipLineNumbers";
      this.tipLineNumbers.Properties.AllowFocused = false;
      this.tipLineNumbers.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipLineNumbers.Properties.Appearance.Options.UseBackColor = true;
      this.tipLineNumbers.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipLineNumbers.Size = new System.Drawing.Size(24, 24);
      toolTipItemLineNumbers.Text = "Type line numbers or ranges separated by commas.\r\nNegative numbers identify lines starting from the end.\r\nFor example, type 1, 3, 5-12, -7, -4--1";
      superToolTipLineNumbers.Items.Add(toolTipItemLineNumbers);
      this.tipLineNumbers.SuperTip = superToolTipLineNumbers;
      this.tipLineNumbers.TabIndex = 8;
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnHelp.Location = new System.Drawing.Point(135, 215);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(75, 23);
      this.btnHelp.TabIndex = 16;
      this.btnHelp.Text = "Help";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // CRuleFindLineLineNumberSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(381, 250);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.txtLineNumbers);
      this.Controls.Add(this.tipLineNumbers);
      this.Controls.Add(this.chkCaseSensitive);
      this.Controls.Add(this.chkDeleteDuplicates);
      this.Controls.Add(this.tipClear);
      this.Controls.Add(this.tipAppend);
      this.Controls.Add(this.chkClear);
      this.Controls.Add(this.chkAppend);
      this.Controls.Add(this.txtDescription);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lblSubValueField);
      this.Controls.Add(this.lstSubValueField);
      this.Controls.Add(this.lblSubValueSourceField);
      this.Controls.Add(this.lstSubValueSourceField);
      this.Controls.Add(this.lblLineNumber);
      this.Controls.Add(this.tipDescription);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CRuleFindLineLineNumberSetupDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Find Line with Line Number - Setup";
      this.Load += new System.EventHandler(this.CRuleFindLineLineNumberSetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstSubValueField.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstSubValueSourceField.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipAppend.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkClear.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDeleteDuplicates.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLineNumbers.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipLineNumbers.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
	}
}
