/*
 * A modal setup form that edits a keep-characters rule's index field, characters to keep, case
 * sensitivity and description. The constructor fills the field dropdown from the given names and
 * copies the rule's current values into the editors. After the dialog closes with OK, the caller
 * reads the edited values back through the read-only properties. The OK handler checks the input
 * and sets the OK result only when every check passes, so a bad entry keeps the form open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Kofax.Eclipse.Base;
namespace MisaRo.Rules.Extract.Edit.KeepCharacters
{
    internal class CRuleEditKeepCharactersSetupDialog : XtraForm
    {
        private IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private LabelControl lblIndexField;
        private ComboBoxEdit lstIndexField;
        private TextEdit txtCharacters;
        private LabelControl lblCharacters;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private PictureEdit tipDescription;
        private ToolTipController toolTipControllerForPopupMenu;
        private CheckEdit chkCaseSensitive;
        private SimpleButton btnHelp;
        internal string IndexFieldName
        {
            get
            {
                // OK validation requires a selected list item, and the text editor is disabled, so
                // after OK this is a name from the list.
                return this.lstIndexField.Text;
            }
        }
        internal string Characters
        {
            get
            {
                return this.txtCharacters.Text;
            }
        }
        internal bool CaseSensitive
        {
            get
            {
                return this.chkCaseSensitive.Checked;
            }
        }
        internal string Description
        {
            get
            {
                return this.txtDescription.Text;
            }
        }
        public CRuleEditKeepCharactersSetupDialog(IList<IExporter> exporters, MisaRoLib.ICbDocument[] documents, List<string> indexFieldNames, CRuleEditKeepCharacters rule)
        {
            this.InitializeComponent();
            ComboBoxEdit[] array = new ComboBoxEdit[]
            {
                this.lstIndexField
            };
            // Each combo in the array receives the same field names; here that is only the
            // index-field combo.
            for (int i = 0; i < array.Length; i++)
            {
                ComboBoxEdit e = array[i];
                e.Properties.Items.AddRange(indexFieldNames);
            }
            // OK checks SelectedIndex, so a stored name that is not in the list must be chosen
            // again before OK succeeds.
            this.lstIndexField.Text = rule.IndexFieldName;
            this.txtCharacters.Text = rule.Characters;
            this.chkCaseSensitive.Checked = rule.CaseSensitive;
            this.txtDescription.Text = rule.Description;
        }
        private void RuleKeepCharactersSetupDialog_Load(object sender, EventArgs e)
        {
            Screen screen = Screen.FromControl(this);
            // The form can widen up to the screen's working area but keeps its designed height.
            base.MaximumSize = new Size(screen.WorkingArea.Width, base.Size.Height);
            base.MinimumSize = new Size(base.Size.Width, base.Size.Height);
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resetting to None first keeps the form open whenever a check below fails.
            base.DialogResult = DialogResult.None;
            try
            {
                if (-1 == this.lstIndexField.SelectedIndex)
                {
                    this.lstIndexField.Focus();
                    // Focus has already moved to the offending editor; the catch below shows the
                    // message.
                    throw new Exception("Please select the index field to be modified.");
                }
                // Only empty text is rejected; spaces count as characters to keep.
                if (this.txtCharacters.Text.Length == 0)
                {
                    this.txtCharacters.Focus();
                    throw new Exception("Please type one or more characters to be kept in the selected index field.");
                }
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, this.Text);
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.metatool-help.example/metatool/metatool-help/extraction/060-630/");
        }
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip controller, so disposing it releases that controller
            // too.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// btnOK has no DialogResult of its own, so OK closes the form only through btnOK_Click;
        /// Cancel and Escape close it with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            SuperToolTip superToolTip = new SuperToolTip();
            ToolTipItem toolTipItem = new ToolTipItem();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.lblIndexField = new LabelControl();
            this.lstIndexField = new ComboBoxEdit();
            this.txtCharacters = new TextEdit();
            this.lblCharacters = new LabelControl();
            this.txtDescription = new TextEdit();
            this.lblDescription = new LabelControl();
            this.tipDescription = new PictureEdit();
            this.toolTipControllerForPopupMenu = new ToolTipController(this.components);
            this.chkCaseSensitive = new CheckEdit();
            this.btnHelp = new SimpleButton();
            ((ISupportInitialize)this.lstIndexField.Properties).BeginInit();
            ((ISupportInitialize)this.txtCharacters.Properties).BeginInit();
            ((ISupportInitialize)this.txtDescription.Properties).BeginInit();
            ((ISupportInitialize)this.tipDescription.Properties).BeginInit();
            ((ISupportInitialize)this.chkCaseSensitive.Properties).BeginInit();
            base.SuspendLayout();
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(315, 117);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(234, 117);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.lblIndexField.Location = new Point(13, 15);
            this.lblIndexField.Name = "lblIndexField";
            this.lblIndexField.Size = new Size(55, 13);
            this.lblIndexField.TabIndex = 0;
            this.lblIndexField.Text = "Index field:";
            this.lstIndexField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstIndexField.Location = new Point(140, 12);
            this.lstIndexField.Name = "lstIndexField";
            this.lstIndexField.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.lstIndexField.Properties.DropDownRows = 15;
            this.lstIndexField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.lstIndexField.Size = new Size(250, 20);
            this.lstIndexField.TabIndex = 1;
            this.txtCharacters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCharacters.Location = new Point(140, 58);
            this.txtCharacters.Name = "txtCharacters";
            this.txtCharacters.Size = new Size(250, 20);
            this.txtCharacters.TabIndex = 6;
            this.lblCharacters.Location = new Point(13, 61);
            this.lblCharacters.Name = "lblCharacters";
            this.lblCharacters.Size = new Size(82, 13);
            this.lblCharacters.TabIndex = 5;
            this.lblCharacters.Text = "Keep characters:";
            this.txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new Point(140, 35);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(250, 20);
            this.txtDescription.TabIndex = 4;
            this.lblDescription.Location = new Point(13, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(57, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            this.tipDescription.EditValue = MisaRo.Properties.Resources.Info;
            this.tipDescription.Location = new Point(88, 32);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = BorderStyles.NoBorder;
            this.tipDescription.Size = new Size(24, 24);
            toolTipItem.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip.Items.Add(toolTipItem);
            this.tipDescription.SuperTip = superToolTip;
            this.tipDescription.TabIndex = 3;
            this.tipDescription.ToolTipController = this.toolTipControllerForPopupMenu;
            this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            this.chkCaseSensitive.Location = new Point(138, 82);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Properties.Caption = "Match case";
            this.chkCaseSensitive.Size = new Size(128, 19);
            this.chkCaseSensitive.TabIndex = 7;
            this.btnHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnHelp.Location = new Point(153, 117);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(402, 152);
            base.Controls.Add(this.btnHelp);
            base.Controls.Add(this.chkCaseSensitive);
            base.Controls.Add(this.txtDescription);
            base.Controls.Add(this.lblDescription);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lblIndexField);
            base.Controls.Add(this.lstIndexField);
            base.Controls.Add(this.txtCharacters);
            base.Controls.Add(this.lblCharacters);
            base.Controls.Add(this.tipDescription);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CRuleEditKeepCharactersSetupDialog";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Keep Characters - Setup";
            base.Load += new EventHandler(this.RuleKeepCharactersSetupDialog_Load);
            ((ISupportInitialize)this.lstIndexField.Properties).EndInit();
            ((ISupportInitialize)this.txtCharacters.Properties).EndInit();
            ((ISupportInitialize)this.txtDescription.Properties).EndInit();
            ((ISupportInitialize)this.tipDescription.Properties).EndInit();
            ((ISupportInitialize)this.chkCaseSensitive.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
