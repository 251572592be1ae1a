/*
 * Lets the user configure a text-replacement rule. The caller passes the current whole-word and
 * case flags, the index field names and the existing replacement rows, and the dialog loads them
 * into two check boxes and a scrollable ReplaceText table. After ShowDialog returns, the caller
 * reads the edited values back through WholeWord, CaseSensitive and TextBy. OK closes the dialog
 * only when the table holds at least one row, and Cancel closes it through the form's CancelButton
 * wiring.
 */
using System;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using Kofax.Eclipse.Base;
using GALRANIA.Common;

using MisaRoLib;

namespace MisaRo.Ocr
    {
    /// <summary>
    /// Setup dialog for the replace text rule.
    /// </summary>
    internal class ReplaceTextSetupDialog : DevExpress.XtraEditors.XtraForm
        {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblReplace;
        private DevExpress.XtraEditors.CheckEdit chkWholeWord;
        private DevExpress.XtraEditors.CheckEdit chkCaseSensitive;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.XtraScrollableControl panelReplace;
        private MisaRo.Controls.ReplaceText tableReplace;
        private DevExpress.XtraEditors.PictureEdit borderPanelReplace;

        /// <summary>
        /// Reads the check box as it is now, so it holds the user's edit only after the dialog has
        /// been shown; before that it is the constructor argument.
        /// </summary>
        internal bool WholeWord
            {
            get
                {
                return chkWholeWord.Checked;
                }
            }

        internal bool CaseSensitive
            {
            get
                {
                return chkCaseSensitive.Checked;
                }
            }

        /// <summary>
        /// Comes straight from the table control, so an OK result means this array is non-empty.
        /// </summary>
        internal Rules.Extract.TextBy[] TextBy
            {
            get
                {
                return tableReplace.TextBy;
                }
            }


        public ReplaceTextSetupDialog(bool wholeWord, bool caseSensitive, string[] indexFieldNames, Rules.Extract.TextBy[] textBy)
            {
            // InitializeComponent must run first, because it creates the table and check boxes
            // that the following lines fill.
            InitializeComponent();

            this.tableReplace.IndexFieldNames = new List<string>(indexFieldNames);
            this.chkWholeWord.Checked = wholeWord;
            this.chkCaseSensitive.Checked = caseSensitive;
            this.tableReplace.TextBy = textBy;
            }


        #region Event Handlers

        private void ReplaceTextSetupDialog_Load(object sender, EventArgs e)
            {
            // Growth is capped at the working area of the monitor showing the form, and the form
            // cannot shrink below its designed size, so the anchored buttons and table never
            // overlap.
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromControl(this);
            this.MaximumSize = new System.Drawing.Size(screen.WorkingArea.Width, screen.WorkingArea.Height);
            this.MinimumSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);
            }

        private void btnOK_Click(object sender, EventArgs e)
            {
            // Resetting to None keeps the form open. Only the success path below sets OK, which
            // closes it; an empty table shows a message box with the exception text and leaves the
            // dialog up.
            this.DialogResult = System.Windows.Forms.DialogResult.None;
            try
                {
                if (this.TextBy.Length == 0)
                    {
                    throw new System.Exception("Please type the text to be replaced.");
                    }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            catch (System.Exception exception)
                {
                DevExpress.XtraEditors.XtraMessageBox.Show(exception.Message, this.Text);
                }
            }
        #endregion


        #region Component Designer generated code

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblReplace = new DevExpress.XtraEditors.LabelControl();
            this.chkWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.panelReplace = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tableReplace = new MisaRo.Controls.ReplaceText();
            this.borderPanelReplace = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            this.panelReplace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderPanelReplace.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(598, 413);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(517, 413);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblReplace
            // 
            this.lblReplace.Location = new System.Drawing.Point(13, 61);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.Size = new System.Drawing.Size(42, 13);
            this.lblReplace.TabIndex = 2;
            this.lblReplace.Text = "Replace:";
            // 
            // chkWholeWord
            // 
            this.chkWholeWord.Location = new System.Drawing.Point(69, 12);
            this.chkWholeWord.Name = "chkWholeWord";
            this.chkWholeWord.Properties.Caption = "Match whole word";
            this.chkWholeWord.Size = new System.Drawing.Size(128, 19);
            this.chkWholeWord.TabIndex = 0;
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Location = new System.Drawing.Point(69, 35);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Properties.Caption = "Match case";
            this.chkCaseSensitive.Size = new System.Drawing.Size(128, 19);
            this.chkCaseSensitive.TabIndex = 1;
            // 
            // textEdit3
            // 
            this.textEdit3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit3.Location = new System.Drawing.Point(35, 1);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(120, 20);
            this.textEdit3.TabIndex = 69;
            // 
            // textEdit4
            // 
            this.textEdit4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit4.Location = new System.Drawing.Point(35, 1);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Size = new System.Drawing.Size(120, 20);
            this.textEdit4.TabIndex = 70;
            // 
            // panelReplace
            // 
            this.panelReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelReplace.Controls.Add(this.tableReplace);
            this.panelReplace.Location = new System.Drawing.Point(73, 57);
            this.panelReplace.Name = "panelReplace";
            this.panelReplace.Size = new System.Drawing.Size(598, 341);
            this.panelReplace.TabIndex = 4;
            // 
            // tableReplace
            // 
            this.tableReplace.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableReplace.Lines = 30;
            this.tableReplace.Location = new System.Drawing.Point(0, 0);
            this.tableReplace.Name = "tableReplace";
            this.tableReplace.Size = new System.Drawing.Size(581, 690);
            this.tableReplace.TabIndex = 0;
            // 
            // borderPanelReplace
            // 
            this.borderPanelReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanelReplace.Enabled = false;
            this.borderPanelReplace.Location = new System.Drawing.Point(72, 56);
            this.borderPanelReplace.Name = "borderPanelReplace";
            this.borderPanelReplace.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.borderPanelReplace.Properties.Appearance.Options.UseBackColor = true;
            this.borderPanelReplace.Size = new System.Drawing.Size(600, 343);
            this.borderPanelReplace.TabIndex = 3;
            // 
            // ReplaceTextSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 448);
            this.Controls.Add(this.panelReplace);
            this.Controls.Add(this.borderPanelReplace);
            this.Controls.Add(this.chkCaseSensitive);
            this.Controls.Add(this.chkWholeWord);
            this.Controls.Add(this.lblReplace);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MinimizeBox = false;
            this.Name = "ReplaceTextSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Replace Text - Setup";
            this.Load += new System.EventHandler(this.ReplaceTextSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            this.panelReplace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.borderPanelReplace.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }
        #endregion
        }
    }
