/*
 * A modal setup dialog for a remove-characters rule. The constructor fills the index-field list
 * with the given names and copies the rule's current settings into the controls. The read-only
 * properties then expose the edited values once the dialog closes. The OK handler closes the
 * dialog with DialogResult.OK only when the input passes validation; Cancel closes it through the
 * DialogResult assigned to its button. The Load handler lets the form be resized only
 * horizontally.
 */
namespace MisaRo.Rules.Extract.Edit.RemoveCharacters
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using MisaRoLib;
    using MisaRo.Properties;
    using DevExpress.XtraEditors;
    using Kofax.Eclipse.Base;
    using DevExpress.Utils;

    internal class CRuleEditRemoveCharactersSetupDialog : XtraForm
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private LabelControl lblIndexField;
        private ComboBoxEdit lstIndexField;
        private TextEdit txtCharacters;
        private LabelControl lblCharacters;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private TextEdit txtDescription;
        private ToolTipController toolTipControllerForPopupMenu;
        private LabelControl lblDescription;
        private PictureEdit tipDescription;
        private CheckEdit chkRemoveSpacesAfter;
        private CheckEdit chkRemoveSpacesBefore;
        private CheckEdit chkRemoveSpacesBetween;
        private PictureEdit tipRemoveSpaces;
        private LabelControl lblRemoveSpaces;
        private CheckEdit chkCaseSensitive;
        private SimpleButton btnHelp;
        #endregion

        #region Properties
        /// <summary>
        /// Returns the combo box text, not a selected item; after a successful OK, validation
        /// ensures a list item was selected.
        /// </summary>
        internal string IndexFieldName
        {
            get { return lstIndexField.Text; }
        }
        internal string Characters
        {
            get { return txtCharacters.Text; }
        }

        internal bool CaseSensitive
        {
            get { return chkCaseSensitive.Checked; }
        }

        internal bool RemoveSpacesBefore
        {
            get { return chkRemoveSpacesBefore.Checked; }
        }

        internal bool RemoveSpacesBetween
        {
            get { return chkRemoveSpacesBetween.Checked; }
        }

        internal bool RemoveSpacesAfter
        {
            get { return chkRemoveSpacesAfter.Checked; }
        }

        internal string Description
        {
            get { return txtDescription.Text; }
        }
        #endregion

        public CRuleEditRemoveCharactersSetupDialog(
            IList<IExporter> exporters,
            ICbDocument[] documents,
            List<string> indexFieldNames,
            CRuleEditRemoveCharacters rule)
        {
            this.InitializeComponent();

            // Iterates a one-element array, so the field names are added to lstIndexField only,
            // and before the rule's field name is assigned as its text.
            foreach (var cb in new[] { this.lstIndexField })
            {
                cb.Properties.Items.AddRange(indexFieldNames);
            }

            // Initialize controls to rule's current values

            this.lstIndexField.Text = rule.IndexFieldName;
            this.txtCharacters.Text = rule.Characters;
            this.chkCaseSensitive.Checked = rule.CaseSensitive;
            this.chkRemoveSpacesBefore.Checked = rule.RemoveSpacesBefore;
            this.chkRemoveSpacesBetween.Checked = rule.RemoveSpacesBetween;
            this.chkRemoveSpacesAfter.Checked = rule.RemoveSpacesAfter;
            this.txtDescription.Text = rule.Description;
        }

        /// <summary>
        /// The maximum width is the working area of the screen showing the form, and both height
        /// limits are the current height. The minimum is the starting size, so the form can only
        /// widen, up to the screen width.
        /// </summary>
        private void RuleRemoveCharactersSetupDialog_Load(object sender, EventArgs e)
        {
            var scrn = Screen.FromControl(this);
            this.MaximumSize = new Size(scrn.WorkingArea.Width, this.Size.Height);
            this.MinimumSize = new Size(this.Size.Width, this.Size.Height);
        }

        /// <summary>OK button's Click event handler function.</summary>
        /// <remarks>Checks for valid option selections, displaying an
        /// appropriate exception message if the selections are invalid.</remarks>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so None keeps the dialog open unless
            // both checks below pass.
            this.DialogResult = DialogResult.None;                  // to fall back on in case of an exception

            try
            {
                // SelectedIndex is -1 when no list item is chosen; focus moves to the control
                // before throwing so the user lands on the missing input.
                if (-1 == this.lstIndexField.SelectedIndex)         // index field not specified
                {
                    this.lstIndexField.Focus();
                    throw new Exception("Please select the index field to be modified.");
                }

                // At least one action is required. An empty character list with only Between
                // digits checked passes, but an empty list with all three space options cleared
                // fails.
                if (Characters.Length == 0 &&
                     !RemoveSpacesBefore && !RemoveSpacesBetween && !RemoveSpacesAfter)
                {
                    this.txtCharacters.Focus();
                    throw new Exception("Please type one or more characters to be removed from "
                        + "the selected index field.");
                }

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                // Both validation failures arrive here as exceptions; the message is shown with
                // the form caption as its title, and the dialog stays open.
                XtraMessageBox.Show(exc.Message, Text);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page with the system's default handler for the link.
            System.Diagnostics.Process.Start("https://www.vendor.example/metatool/metatool-help/extraction/060-640/");
        }

        protected override void Dispose(bool disposing)
        {
            // The container holds components created with it, such as the tooltip controller, so
            // disposing it releases them before the base form is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            this.lblIndexField = new DevExpress.XtraEditors.LabelControl();
            this.lstIndexField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCharacters = new DevExpress.XtraEditors.TextEdit();
            this.lblCharacters = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.chkRemoveSpacesAfter = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveSpacesBefore = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemoveSpacesBetween = new DevExpress.XtraEditors.CheckEdit();
            this.tipRemoveSpaces = new DevExpress.XtraEditors.PictureEdit();
            this.lblRemoveSpaces = new DevExpress.XtraEditors.LabelControl();
            this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharacters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesAfter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBefore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBetween.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRemoveSpaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.lstIndexField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lstIndexField.Location = new System.Drawing.Point(167, 12);
            this.lstIndexField.Name = "lstIndexField";
            this.lstIndexField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstIndexField.Properties.DropDownRows = 15;
            this.lstIndexField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstIndexField.Size = new System.Drawing.Size(230, 20);
            this.lstIndexField.TabIndex = 1;
            // 
            // txtCharacters
            // 
            this.txtCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtCharacters.Location = new System.Drawing.Point(167, 58);
            this.txtCharacters.Name = "txtCharacters";
            this.txtCharacters.Size = new System.Drawing.Size(230, 20);
            this.txtCharacters.TabIndex = 6;
            // 
            // lblCharacters
            // 
            this.lblCharacters.Location = new System.Drawing.Point(13, 61);
            this.lblCharacters.Name = "lblCharacters";
            this.lblCharacters.Size = new System.Drawing.Size(97, 13);
            this.lblCharacters.TabIndex = 5;
            this.lblCharacters.Text = "Remove characters:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(322, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(241, 186);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(167, 35);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(230, 20);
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
            this.tipDescription.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(88, 32);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem11.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip11.Items.Add(toolTipItem11);
            this.tipDescription.SuperTip = superToolTip11;
            this.tipDescription.TabIndex = 3;
            this.tipDescription.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // chkRemoveSpacesAfter
            // 
            this.chkRemoveSpacesAfter.Location = new System.Drawing.Point(165, 153);
            this.chkRemoveSpacesAfter.Name = "chkRemoveSpacesAfter";
            this.chkRemoveSpacesAfter.Properties.Caption = "Following a digit";
            this.chkRemoveSpacesAfter.Size = new System.Drawing.Size(178, 19);
            this.chkRemoveSpacesAfter.TabIndex = 12;
            // 
            // chkRemoveSpacesBefore
            // 
            this.chkRemoveSpacesBefore.Location = new System.Drawing.Point(165, 105);
            this.chkRemoveSpacesBefore.Name = "chkRemoveSpacesBefore";
            this.chkRemoveSpacesBefore.Properties.Caption = "Preceding a digit";
            this.chkRemoveSpacesBefore.Size = new System.Drawing.Size(178, 19);
            this.chkRemoveSpacesBefore.TabIndex = 9;
            // 
            // chkRemoveSpacesBetween
            // 
            this.chkRemoveSpacesBetween.Location = new System.Drawing.Point(165, 129);
            this.chkRemoveSpacesBetween.Name = "chkRemoveSpacesBetween";
            this.chkRemoveSpacesBetween.Properties.Caption = "Between digits";
            this.chkRemoveSpacesBetween.Size = new System.Drawing.Size(178, 19);
            this.chkRemoveSpacesBetween.TabIndex = 11;
            // 
            // tipRemoveSpaces
            // 
            this.tipRemoveSpaces.EditValue = global::MisaRo.Properties.Resources.Info;
            this.tipRemoveSpaces.Location = new System.Drawing.Point(11, 125);
            this.tipRemoveSpaces.Name = "tipRemoveSpaces";
            this.tipRemoveSpaces.Properties.AllowFocused = false;
            this.tipRemoveSpaces.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipRemoveSpaces.Properties.Appearance.Options.UseBackColor = true;
            this.tipRemoveSpaces.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipRemoveSpaces.Size = new System.Drawing.Size(24, 24);
            toolTipItem12.Text = "Full text OCR sometimes generates redundant spaces in numeric data. You can filte" +
                "r these spaces by using these options.";
            superToolTip12.Items.Add(toolTipItem12);
            this.tipRemoveSpaces.SuperTip = superToolTip12;
            this.tipRemoveSpaces.TabIndex = 10;
            this.tipRemoveSpaces.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lblRemoveSpaces
            // 
            this.lblRemoveSpaces.Location = new System.Drawing.Point(13, 107);
            this.lblRemoveSpaces.Name = "lblRemoveSpaces";
            this.lblRemoveSpaces.Size = new System.Drawing.Size(134, 13);
            this.lblRemoveSpaces.TabIndex = 8;
            this.lblRemoveSpaces.Text = "Remove spaces in numbers:";
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Location = new System.Drawing.Point(165, 82);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Properties.Caption = "Match case";
            this.chkCaseSensitive.Size = new System.Drawing.Size(128, 19);
            this.chkCaseSensitive.TabIndex = 7;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(160, 186);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 13;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // CRuleEditRemoveCharactersSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(409, 221);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.chkCaseSensitive);
            this.Controls.Add(this.chkRemoveSpacesAfter);
            this.Controls.Add(this.chkRemoveSpacesBefore);
            this.Controls.Add(this.chkRemoveSpacesBetween);
            this.Controls.Add(this.tipRemoveSpaces);
            this.Controls.Add(this.lblRemoveSpaces);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblIndexField);
            this.Controls.Add(this.lstIndexField);
            this.Controls.Add(this.txtCharacters);
            this.Controls.Add(this.lblCharacters);
            this.Controls.Add(this.tipDescription);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CRuleEditRemoveCharactersSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remove Characters - Setup";
            this.Load += new System.EventHandler(this.RuleRemoveCharactersSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharacters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesAfter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBefore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpacesBetween.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRemoveSpaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
