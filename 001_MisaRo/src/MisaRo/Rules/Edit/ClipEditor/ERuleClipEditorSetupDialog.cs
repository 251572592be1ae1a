/*
 * Modal setup form for the clip editor rule. The constructor loads the rule's page index, scroll
 * wheel step and always-check flag into a page spinner, a slider and a checkbox. The internal
 * properties read the controls back in the rule's own form. ERuleClipEditor.Setup copies those
 * values only after an OK result. The spinner shows one-based page numbers, while the rule stores
 * zero-based indexes.
 */
using MisaRoLib;
using Kofax.Eclipse.Base;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics.CodeAnalysis;

namespace MisaRo.Rules.Edit.ClipEditor
{
    internal class ERuleClipEditorSetupDialog : XtraForm
    {
        #region constructor --------------------------------------------------------------------------
        public ERuleClipEditorSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, ERuleClipEditor rule)
        {
            InitializeComponent();
            // Index to page number: 0 shows 1, 4 shows 5, and a negative index such as -1 is shown
            // as -1. This replaces the spinner's initial value of 20.
            txtPage.Value = 0 <= rule.PageIndex ? rule.PageIndex + 1 : rule.PageIndex;
            sldScrollWheelStep.Value = rule.ScrollWheelStep;
            // The checkbox means the opposite of AlwaysCheck, so it is inverted on the way in and
            // on the way out.
            chkCheckFirstOnly.Checked = !(rule.AlwaysCheck);
        }
        #endregion constructor -----------------------------------------------------------------------

        #region Internal properties ------------------------------------------------------------------
        internal int PageIndex
        {
            // Inverse of the constructor mapping: 5 gives 4, 1 gives 0, and negatives are returned
            // unchanged. An entry of 0 also gives 0, so 0 and 1 both select the first page.
            get
            {
                int pageIndex = (int)txtPage.Value;
                if (0 < pageIndex)
                    pageIndex--; // Page numbers go from 0 to n-1 - Indexes...
                return pageIndex;
            }
        }

        internal int ScrollWheelStep { get { return sldScrollWheelStep.Value; } }
        internal bool AlwaysCheck { get { return !chkCheckFirstOnly.Checked; } }
        #endregion Internal properties ---------------------------------------------------------------

        #region Events -------------------------------------------------------------------------------

        /// <summary>
        /// Setting DialogResult closes the modal form with OK. Cancel closes it through the
        /// button's own DialogResult and the form's CancelButton.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) { DialogResult = DialogResult.OK; }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page through the shell's default handler for the address.
            System.Diagnostics.Process.Start("https://www.dorrenia.com/metatool/metatool-help/edit/040-050/");
        }

        #endregion Events ----------------------------------------------------------------------------

        #region Designer -----------------------------------------------------------------------------

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The page spinner accepts whole numbers from -9999 to 9999, since the
        /// MinValue bits carry the decimal sign flag. The slider maximum is 4. OK and Cancel are
        /// the form's accept and cancel buttons, so Enter and Esc trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblScrollWheelStep = new DevExpress.XtraEditors.LabelControl();
            this.sldScrollWheelStep = new DevExpress.XtraEditors.TrackBarControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.chkCheckFirstOnly = new DevExpress.XtraEditors.CheckEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.txtPage = new DevExpress.XtraEditors.SpinEdit();
            this.lblPage = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.sldScrollWheelStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldScrollWheelStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckFirstOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblScrollWheelStep
            // 
            this.lblScrollWheelStep.Location = new System.Drawing.Point(12, 36);
            this.lblScrollWheelStep.Name = "lblScrollWheelStep";
            this.lblScrollWheelStep.Size = new System.Drawing.Size(115, 13);
            this.lblScrollWheelStep.TabIndex = 1;
            this.lblScrollWheelStep.Text = "&Scroll wheel resize step:";
            // 
            // sldScrollWheelStep
            // 
            this.sldScrollWheelStep.EditValue = null;
            this.sldScrollWheelStep.Location = new System.Drawing.Point(172, 32);
            this.sldScrollWheelStep.Name = "sldScrollWheelStep";
            this.sldScrollWheelStep.Properties.AutoSize = false;
            this.sldScrollWheelStep.Properties.Maximum = 4;
            this.sldScrollWheelStep.Size = new System.Drawing.Size(100, 30);
            this.sldScrollWheelStep.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(287, 121);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(206, 121);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(350, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Use the editor to select a clip to be appended to each document";
            // 
            // chkCheckFirstOnly
            // 
            this.chkCheckFirstOnly.Location = new System.Drawing.Point(10, 86);
            this.chkCheckFirstOnly.Name = "chkCheckFirstOnly";
            this.chkCheckFirstOnly.Properties.Caption = "Check first document only";
            this.chkCheckFirstOnly.Size = new System.Drawing.Size(182, 19);
            this.chkCheckFirstOnly.TabIndex = 5;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(125, 121);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // txtPage
            // 
            this.txtPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPage.EditValue = new decimal(new int[] { 20, 0, 0, 0 });
            this.txtPage.Location = new System.Drawing.Point(97, 57);
            this.txtPage.Name = "txtPage";
            this.txtPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPage.Properties.Mask.EditMask = "###0";
            this.txtPage.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            this.txtPage.Properties.MinValue = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.txtPage.Size = new System.Drawing.Size(55, 20);
            this.txtPage.TabIndex = 4;
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPage.Location = new System.Drawing.Point(12, 60);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(45, 13);
            this.lblPage.TabIndex = 3;
            this.lblPage.Text = "On page:";
            // 
            // ERuleClipEditorSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 156);
            this.Controls.Add(this.txtPage);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.chkCheckFirstOnly);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblScrollWheelStep);
            this.Controls.Add(this.sldScrollWheelStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ERuleClipEditorSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clipping Editor - Setup";
            ((System.ComponentModel.ISupportInitialize)(this.sldScrollWheelStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldScrollWheelStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckFirstOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblScrollWheelStep;
        private DevExpress.XtraEditors.TrackBarControl sldScrollWheelStep;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.CheckEdit chkCheckFirstOnly;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        /// <summary>
        /// The PageIndex property reads this spinner, ScrollWheelStep reads sldScrollWheelStep, and
        /// AlwaysCheck reads chkCheckFirstOnly.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtPage;
        private DevExpress.XtraEditors.LabelControl lblPage;

        #endregion Designer --------------------------------------------------------------------------
    }
}
