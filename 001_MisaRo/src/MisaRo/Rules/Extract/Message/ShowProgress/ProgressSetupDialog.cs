/*
 * Dialog that edits a ProgressSettings object in place. The constructor copies the line count,
 * close flag, location and four margins into DevExpress editors. Picking a corner in the radio
 * group enables only the margin editors for that corner. OK writes every editor back into the same
 * object, and Cancel closes without writing. Two lookup tables, one in the constructor and one in
 * PopupLocation, convert between radio indices and the location enum, and both must follow the
 * item order set in InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALRANIA.Common;

namespace MisaRo.Rules.Extract.Message.ShowProgress
{
    public class ProgressSetupDialog : XtraForm
    {
        /// <summary>
        /// The caller's own settings object. The constructor reads it, and only OK overwrites it,
        /// so the caller sees the edits without anything being returned.
        /// </summary>
        private readonly ProgressSettings m_ProgressSettings;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LabelControl lblMarginBottomUnit;
        private LabelControl lblLocation;
        private SpinEdit txtMarginBottom;
        private LabelControl lblMaximum;
        private LabelControl lblMarginTopUnit;
        private LabelControl lblLines;
        private SpinEdit txtMarginTop;
        private LabelControl lblMarginRight;
        private SpinEdit txtLines;
        private LabelControl lblMarginBottom;
        private SimpleButton btnCancel;
        private LabelControl lblMargin;
        private SimpleButton btnOK;
        private LabelControl lblMarginLeft;
        private LabelControl lblMarginTop;
        private RadioGroup radLocation;
        private LabelControl lblMarginLeftUnit;
        private SpinEdit txtMarginRight;
        private SpinEdit txtMarginLeft;
        private LabelControl lblMarginRightUnit;
        private CheckEdit chkCloseDuringValidation;
        private SimpleButton btnHelp;

        public ProgressSetupDialog(ProgressSettings progressSettings)
        {
            m_ProgressSettings = progressSettings;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The designer limits txtLines to 1 to 50 and each margin editor to at most 9999.
            txtLines.Value = m_ProgressSettings.MaxLines;
            chkCloseDuringValidation.Checked = m_ProgressSettings.CloseDuringValidation;

            // Looks up the radio index by the enum's integer value. Values 2, 6 and 8 give indices
            // 2, 1 and 3. Any other value from 0 to 8 gives index 0 (Top left), and a value
            // outside 0..8 throws IndexOutOfRangeException. When the index changes,
            // SelectedIndexChanged fires and enables the matching margin editors.
            radLocation.SelectedIndex = new[] { 0, 0, 2, 0, 0, 0, 1, 0, 3 }[(int)m_ProgressSettings.Location];

            txtMarginTop.Value = m_ProgressSettings.TopMargin;
            txtMarginLeft.Value = m_ProgressSettings.LeftMargin;
            txtMarginRight.Value = m_ProgressSettings.RightMargin;
            txtMarginBottom.Value = m_ProgressSettings.BottomMargin;
        }

        private void radLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TopCenter is tested too, but PopupLocation only returns TopLeft, BottomLeft,
            // TopRight or BottomRight.
            var showTopMargins = PopupLocation == ProgressSettings.PopupLocation.TopLeft
                                 || ProgressSettings.PopupLocation.TopCenter == PopupLocation
                                 || ProgressSettings.PopupLocation.TopRight == PopupLocation;

            var showLeftMargins = PopupLocation == ProgressSettings.PopupLocation.TopLeft
                                  || ProgressSettings.PopupLocation.BottomLeft == PopupLocation;

            var showRightMargins = ProgressSettings.PopupLocation.TopRight == PopupLocation
                                   || ProgressSettings.PopupLocation.BottomRight == PopupLocation;

            foreach (var control in new Control[] { lblMarginTop, txtMarginTop, lblMarginTopUnit })
            {
                control.Enabled = showTopMargins;
            }

            foreach (var control in new Control[] { lblMarginLeft, txtMarginLeft, lblMarginLeftUnit })
            {
                control.Enabled = showLeftMargins;
            }

            // Bottom is the complement of top, so exactly one of those two rows is enabled. For
            // example, Bottom right enables bottom and right and disables top and left.
            foreach (var control in new Control[] { lblMarginBottom, txtMarginBottom, lblMarginBottomUnit })
            {
                control.Enabled = !showTopMargins;
            }

            foreach (var control in new Control[] { lblMarginRight, txtMarginRight, lblMarginRightUnit })
            {
                control.Enabled = showRightMargins;
            }
        }

        /// <summary>
        /// Converts the radio index to the enum in item order: 0 Top left, 1 Bottom left, 2 Top
        /// right, 3 Bottom right. An index outside 0..3, including -1 when nothing is selected,
        /// throws.
        /// </summary>
        private ProgressSettings.PopupLocation PopupLocation
        {
            get
            {
                var popupLocations = new[]
                                         {
                                             ProgressSettings.PopupLocation.TopLeft, ProgressSettings.PopupLocation.BottomLeft, ProgressSettings.PopupLocation.TopRight, ProgressSettings.PopupLocation.BottomRight
                                         };

                return popupLocations[radLocation.SelectedIndex];
            }
        }

        /// <summary>
        /// Every field is written, including margins whose editors are disabled. Spin values are
        /// decimals, and the cast truncates them to int. Cancel gets its result from the designer
        /// and never reaches this code.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            m_ProgressSettings.MaxLines = (int)txtLines.Value;
            m_ProgressSettings.CloseDuringValidation = chkCloseDuringValidation.Checked;
            m_ProgressSettings.Location = PopupLocation;
            m_ProgressSettings.TopMargin = (int)txtMarginTop.Value;
            m_ProgressSettings.LeftMargin = (int)txtMarginLeft.Value;
            m_ProgressSettings.RightMargin = (int)txtMarginRight.Value;
            m_ProgressSettings.BottomMargin = (int)txtMarginBottom.Value;

            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page through the shell's default handler.
            System.Diagnostics.Process.Start("https://www.vendor.example/metatool/metatool-help/extraction/060-700/#02-02");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, while the base call runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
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
            this.lblMarginBottomUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.txtMarginBottom = new DevExpress.XtraEditors.SpinEdit();
            this.lblMaximum = new DevExpress.XtraEditors.LabelControl();
            this.lblMarginTopUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblLines = new DevExpress.XtraEditors.LabelControl();
            this.txtMarginTop = new DevExpress.XtraEditors.SpinEdit();
            this.lblMarginRight = new DevExpress.XtraEditors.LabelControl();
            this.txtLines = new DevExpress.XtraEditors.SpinEdit();
            this.lblMarginBottom = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblMargin = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblMarginLeft = new DevExpress.XtraEditors.LabelControl();
            this.lblMarginTop = new DevExpress.XtraEditors.LabelControl();
            this.radLocation = new DevExpress.XtraEditors.RadioGroup();
            this.lblMarginLeftUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtMarginRight = new DevExpress.XtraEditors.SpinEdit();
            this.txtMarginLeft = new DevExpress.XtraEditors.SpinEdit();
            this.lblMarginRightUnit = new DevExpress.XtraEditors.LabelControl();
            this.chkCloseDuringValidation = new DevExpress.XtraEditors.CheckEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarginBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarginTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarginRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarginLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseDuringValidation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMarginBottomUnit
            // 
            this.lblMarginBottomUnit.Enabled = false;
            this.lblMarginBottomUnit.Location = new System.Drawing.Point(293, 126);
            this.lblMarginBottomUnit.Name = "lblMarginBottomUnit";
            this.lblMarginBottomUnit.Size = new System.Drawing.Size(27, 13);
            this.lblMarginBottomUnit.TabIndex = 18;
            this.lblMarginBottomUnit.Text = "pixels";
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(12, 34);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(44, 13);
            this.lblLocation.TabIndex = 4;
            this.lblLocation.Text = "&Location:";
            // 
            // txtMarginBottom
            // 
            this.txtMarginBottom.EditValue = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.txtMarginBottom.Enabled = false;
            this.txtMarginBottom.Location = new System.Drawing.Point(232, 123);
            this.txtMarginBottom.Name = "txtMarginBottom";
            this.txtMarginBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMarginBottom.Properties.Mask.EditMask = "###0";
            this.txtMarginBottom.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtMarginBottom.Size = new System.Drawing.Size(55, 20);
            this.txtMarginBottom.TabIndex = 17;
            // 
            // lblMaximum
            // 
            this.lblMaximum.Location = new System.Drawing.Point(12, 11);
            this.lblMaximum.Name = "lblMaximum";
            this.lblMaximum.Size = new System.Drawing.Size(48, 13);
            this.lblMaximum.TabIndex = 0;
            this.lblMaximum.Text = "&Maximum:";
            // 
            // lblMarginTopUnit
            // 
            this.lblMarginTopUnit.Enabled = false;
            this.lblMarginTopUnit.Location = new System.Drawing.Point(293, 80);
            this.lblMarginTopUnit.Name = "lblMarginTopUnit";
            this.lblMarginTopUnit.Size = new System.Drawing.Size(27, 13);
            this.lblMarginTopUnit.TabIndex = 9;
            this.lblMarginTopUnit.Text = "pixels";
            // 
            // lblLines
            // 
            this.lblLines.Location = new System.Drawing.Point(133, 11);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(21, 13);
            this.lblLines.TabIndex = 2;
            this.lblLines.Text = "lines";
            // 
            // txtMarginTop
            // 
            this.txtMarginTop.EditValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtMarginTop.Enabled = false;
            this.txtMarginTop.Location = new System.Drawing.Point(232, 77);
            this.txtMarginTop.Name = "txtMarginTop";
            this.txtMarginTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMarginTop.Properties.Mask.EditMask = "###0";
            this.txtMarginTop.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtMarginTop.Size = new System.Drawing.Size(55, 20);
            this.txtMarginTop.TabIndex = 8;
            // 
            // lblMarginRight
            // 
            this.lblMarginRight.Enabled = false;
            this.lblMarginRight.Location = new System.Drawing.Point(272, 103);
            this.lblMarginRight.Name = "lblMarginRight";
            this.lblMarginRight.Size = new System.Drawing.Size(29, 13);
            this.lblMarginRight.TabIndex = 13;
            this.lblMarginRight.Text = "&Right:";
            // 
            // txtLines
            // 
            this.txtLines.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtLines.Location = new System.Drawing.Point(72, 8);
            this.txtLines.Name = "txtLines";
            this.txtLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtLines.Properties.Mask.EditMask = "#0";
            this.txtLines.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtLines.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtLines.Size = new System.Drawing.Size(55, 20);
            this.txtLines.TabIndex = 1;
            // 
            // lblMarginBottom
            // 
            this.lblMarginBottom.Enabled = false;
            this.lblMarginBottom.Location = new System.Drawing.Point(172, 126);
            this.lblMarginBottom.Name = "lblMarginBottom";
            this.lblMarginBottom.Size = new System.Drawing.Size(38, 13);
            this.lblMarginBottom.TabIndex = 16;
            this.lblMarginBottom.Text = "&Bottom:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            // 
            // lblMargin
            // 
            this.lblMargin.Location = new System.Drawing.Point(12, 80);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new System.Drawing.Size(41, 13);
            this.lblMargin.TabIndex = 6;
            this.lblMargin.Text = "Margins:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(264, 158);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMarginLeft
            // 
            this.lblMarginLeft.Enabled = false;
            this.lblMarginLeft.Location = new System.Drawing.Point(72, 103);
            this.lblMarginLeft.Name = "lblMarginLeft";
            this.lblMarginLeft.Size = new System.Drawing.Size(23, 13);
            this.lblMarginLeft.TabIndex = 10;
            this.lblMarginLeft.Text = "&Left:";
            // 
            // lblMarginTop
            // 
            this.lblMarginTop.Enabled = false;
            this.lblMarginTop.Location = new System.Drawing.Point(172, 80);
            this.lblMarginTop.Name = "lblMarginTop";
            this.lblMarginTop.Size = new System.Drawing.Size(22, 13);
            this.lblMarginTop.TabIndex = 7;
            this.lblMarginTop.Text = "&Top:";
            // 
            // radLocation
            // 
            this.radLocation.Location = new System.Drawing.Point(68, 27);
            this.radLocation.Name = "radLocation";
            this.radLocation.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radLocation.Properties.Appearance.Options.UseBackColor = true;
            this.radLocation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radLocation.Properties.Columns = 3;
            this.radLocation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Top left"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Bottom left"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Top right"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Bottom right")});
            this.radLocation.Size = new System.Drawing.Size(488, 55);
            this.radLocation.TabIndex = 5;
            this.radLocation.SelectedIndexChanged += new System.EventHandler(this.radLocation_SelectedIndexChanged);
            // 
            // lblMarginLeftUnit
            // 
            this.lblMarginLeftUnit.Enabled = false;
            this.lblMarginLeftUnit.Location = new System.Drawing.Point(193, 103);
            this.lblMarginLeftUnit.Name = "lblMarginLeftUnit";
            this.lblMarginLeftUnit.Size = new System.Drawing.Size(27, 13);
            this.lblMarginLeftUnit.TabIndex = 12;
            this.lblMarginLeftUnit.Text = "pixels";
            // 
            // txtMarginRight
            // 
            this.txtMarginRight.EditValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtMarginRight.Enabled = false;
            this.txtMarginRight.Location = new System.Drawing.Point(332, 100);
            this.txtMarginRight.Name = "txtMarginRight";
            this.txtMarginRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMarginRight.Properties.Mask.EditMask = "###0";
            this.txtMarginRight.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtMarginRight.Size = new System.Drawing.Size(55, 20);
            this.txtMarginRight.TabIndex = 14;
            // 
            // txtMarginLeft
            // 
            this.txtMarginLeft.EditValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtMarginLeft.Enabled = false;
            this.txtMarginLeft.Location = new System.Drawing.Point(132, 100);
            this.txtMarginLeft.Name = "txtMarginLeft";
            this.txtMarginLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMarginLeft.Properties.Mask.EditMask = "###0";
            this.txtMarginLeft.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtMarginLeft.Size = new System.Drawing.Size(55, 20);
            this.txtMarginLeft.TabIndex = 11;
            // 
            // lblMarginRightUnit
            // 
            this.lblMarginRightUnit.Enabled = false;
            this.lblMarginRightUnit.Location = new System.Drawing.Point(393, 103);
            this.lblMarginRightUnit.Name = "lblMarginRightUnit";
            this.lblMarginRightUnit.Size = new System.Drawing.Size(27, 13);
            this.lblMarginRightUnit.TabIndex = 15;
            this.lblMarginRightUnit.Text = "pixels";
            // 
            // chkCloseDuringValidation
            // 
            this.chkCloseDuringValidation.Location = new System.Drawing.Point(230, 9);
            this.chkCloseDuringValidation.Name = "chkCloseDuringValidation";
            this.chkCloseDuringValidation.Properties.Caption = "Close progress during validation";
            this.chkCloseDuringValidation.Size = new System.Drawing.Size(200, 19);
            this.chkCloseDuringValidation.TabIndex = 3;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(183, 158);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 19;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ProgressSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 193);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.chkCloseDuringValidation);
            this.Controls.Add(this.lblMaximum);
            this.Controls.Add(this.lblMarginBottomUnit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMarginRightUnit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtMarginLeft);
            this.Controls.Add(this.txtMarginBottom);
            this.Controls.Add(this.lblMarginBottom);
            this.Controls.Add(this.txtMarginRight);
            this.Controls.Add(this.txtLines);
            this.Controls.Add(this.lblMarginLeftUnit);
            this.Controls.Add(this.lblMargin);
            this.Controls.Add(this.lblMarginTopUnit);
            this.Controls.Add(this.lblMarginRight);
            this.Controls.Add(this.lblLines);
            this.Controls.Add(this.lblMarginLeft);
            this.Controls.Add(this.lblMarginTop);
            this.Controls.Add(this.txtMarginTop);
            this.Controls.Add(this.radLocation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Show Progress - Setup";
            ((System.ComponentModel.ISupportInitialize)(this.txtMarginBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarginTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarginRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarginLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseDuringValidation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
