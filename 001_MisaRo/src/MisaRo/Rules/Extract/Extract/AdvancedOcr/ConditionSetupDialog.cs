/*
 * Lets the user pick an index field and type a value expression to compare it with, showing a live
 * evaluated result under the input. The constructor fills the field list and the popup menu,
 * builds the '@'-prefixed field values and records the setup start time. Each edit of the value
 * text re-runs the evaluation. ConditionField and ConditionSetup give the chosen field and the
 * normalized expression back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CB_ProductInfo;
using DevExpress.XtraBars;

namespace MisaRo.Rules.Extract.Extract.AdvancedOcr
{
	public class ConditionSetupDialog : DevExpress.XtraEditors.XtraForm
	{
		private readonly string m_JobName;
		private readonly string m_BatchName;
		private readonly string m_OriginalFileName;
		private readonly List<string> m_IndexFieldNames;
		private readonly List<string> m_IndexFieldValues;
		/// <summary>
		/// Taken once in the constructor, so every evaluation uses the same time instead of the
		/// moment of each keystroke.
		/// </summary>
		private readonly DateTime m_SetupStart;

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
        
        
		private System.ComponentModel.IContainer components;
		private PopupMenu popupMenuValue;
		private BarManager barManagerForPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
		private DevExpress.XtraEditors.LabelControl txtSampleValue;
		private DevExpress.XtraEditors.SimpleButton btnValue;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.TextEdit txtValue;
		private DevExpress.XtraEditors.LabelControl lblValue;
		private DevExpress.XtraEditors.LabelControl lblIndexField;
		private DevExpress.XtraEditors.ComboBoxEdit lstIndexField;

		internal string ConditionField {
			get => lstIndexField.Text;
		    set => lstIndexField.Text = value;
		}

		/// <summary>
		/// Reading trims and normalizes the typed text, and writing localizes it, so callers store
		/// and supply the normalized form.
		/// </summary>
		internal string ConditionSetup {
			get => EvaluateSetFieldValue.Instance.Normalize(txtValue.Text.Trim());
		    set => txtValue.Text = EvaluateSetFieldValue.Instance.Localize(value);
		}

		internal ConditionSetupDialog(string jobName, string batchName, string originalFileName, CRuleExtractAdvancedOcr.ApplyCondition condition, List<string> indexFieldNames)
		{
			m_JobName = jobName;
			m_BatchName = batchName;
			m_OriginalFileName = originalFileName;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The condition's integer value indexes a three-entry table, so it must be 0, 1 or 2;
			// for 2 the label reads 'is equal to:', and otherwise it shows only the colon.
			lblValue.Text = new[] { string.Empty, string.Empty, "is equal to" }[(int)condition] + ":";

			m_IndexFieldNames = indexFieldNames;

			m_IndexFieldValues = new List<string>();
			// A null name list leaves the value list empty instead of failing here.
			if (m_IndexFieldNames != null)
			{
				foreach (var indexFieldName in m_IndexFieldNames)
				{
					m_IndexFieldValues.Add("@" + indexFieldName);
				}
			}

			// populate controls
			foreach (var cb in new[] { lstIndexField })
			{
				cb.Properties.Items.AddRange(indexFieldNames);
			}

			// update menu
			barManagerForPopupMenu.ForceLinkCreate();
			// The menu is built from the same field names, and its click handler passes the
			// clicked item and the value editor to EvaluateText.UpdateText.
			EvaluateSetFieldValue.Instance.UpdateMenu(popupMenuValue, popupMenuValue_ItemClick, m_IndexFieldNames);

			m_SetupStart = DateTime.Now;
		}

		private void ConditionSetupDialog_Load(object sender, EventArgs e)
		{
			var screen = Screen.FromControl(this);
			// Width may grow up to the screen's working area while the height stays fixed. The
			// minimum below pins the designed size, so the dialog only resizes horizontally and
			// never shrinks.
			MaximumSize = new System.Drawing.Size(screen.WorkingArea.Width, Size.Height);

			// Given the minimum value, prevents the text at the right from being cut off
			MinimumSize = new System.Drawing.Size(Size.Width, Size.Height);
		}

		private void txtValue_EditValueChanged(object sender, EventArgs e)
		{
			UpdateSampleCombineValue();
		}

		private void UpdateSampleCombineValue()
		{
			try
			{
				// Evaluates the normalized text with fixed numeric arguments, the job and batch
				// names, the setup start time, the '@' field values and the original file name;
				// success restores the label's text color.
				txtSampleValue.Text = EvaluateSetFieldValue.Instance.Evaluate(EvaluateSetFieldValue.Instance.Normalize(txtValue.Text.Trim()), 1, m_JobName, m_BatchName, 13579, 54321, 36791, m_SetupStart, 12345, 456, 228, m_IndexFieldValues.ToArray(), m_OriginalFileName);
				txtValue.Properties.Appearance.ForeColor = lblValue.Appearance.ForeColor;
			}
			catch (Exception)
			{
				// Any evaluation error clears the result and turns the input red instead of
				// raising, so the user can keep typing incomplete text.
				txtSampleValue.Text = string.Empty;
				txtValue.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void btnValue_Click(object sender, EventArgs e)
		{
			GALRANIA.Common.Utilities.ShowMenu(this, btnValue, popupMenuValue);
		}

		private void popupMenuValue_ItemClick(object sender, ItemClickEventArgs e)
		{
			GALRANIA.Common.EvaluateText.UpdateText(txtValue, e.Item);
		}

		/// <summary>
		/// Notify the user of HighlightedLink changes.
		/// </summary>
		private void barManagerForPopupMenu_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
		{
			GALRANIA.Common.EvaluateText.ToolTip(barManagerForPopupMenu, e.Link);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.None;
			try
			{
				// Setting OK closes a dialog shown with ShowDialog and reports OK to the caller;
				// Cancel comes from btnCancel's own DialogResult.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, while base disposal runs
			// in both cases.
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
			this.popupMenuValue = new DevExpress.XtraBars.PopupMenu();
			this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController();
			this.txtSampleValue = new DevExpress.XtraEditors.LabelControl();
			this.btnValue = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.txtValue = new DevExpress.XtraEditors.TextEdit();
			this.lblValue = new DevExpress.XtraEditors.LabelControl();
			this.lblIndexField = new DevExpress.XtraEditors.LabelControl();
			this.lstIndexField = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// popupMenuValue
			// 
			this.popupMenuValue.Manager = this.barManagerForPopupMenu;
			this.popupMenuValue.Name = "popupMenuValue";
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
			// toolTipControllerForPopupMenu
			// 
			this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
			// 
			// txtSampleValue
			// 
			this.txtSampleValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSampleValue.Appearance.Options.UseTextOptions = true;
			this.txtSampleValue.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.txtSampleValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.txtSampleValue.Location = new System.Drawing.Point(158, 58);
			this.txtSampleValue.Name = "txtSampleValue";
			this.txtSampleValue.Size = new System.Drawing.Size(222, 64);
			this.txtSampleValue.TabIndex = 5;
			// 
			// btnValue
			// 
			this.btnValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValue.Location = new System.Drawing.Point(452, 34);
			this.btnValue.Name = "btnValue";
			this.btnValue.Size = new System.Drawing.Size(90, 23);
			this.btnValue.TabIndex = 4;
			this.btnValue.Text = "Setup...";
			this.btnValue.Click += new System.EventHandler(this.btnValue_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(467, 89);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(386, 89);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtValue
			// 
			this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtValue.Location = new System.Drawing.Point(155, 35);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(291, 20);
			this.txtValue.TabIndex = 3;
			this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
			// 
			// lblValue
			// 
			this.lblValue.Location = new System.Drawing.Point(13, 38);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(72, 13);
			this.lblValue.TabIndex = 2;
			this.lblValue.Text = "is not equal to:";
			// 
			// lblIndexField
			// 
			this.lblIndexField.Location = new System.Drawing.Point(13, 11);
			this.lblIndexField.Name = "lblIndexField";
			this.lblIndexField.Size = new System.Drawing.Size(64, 13);
			this.lblIndexField.TabIndex = 0;
			this.lblIndexField.Text = "If index field:";
			// 
			// lstIndexField
			// 
			this.lstIndexField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstIndexField.Location = new System.Drawing.Point(155, 8);
			this.lstIndexField.Name = "lstIndexField";
			this.lstIndexField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstIndexField.Properties.DropDownRows = 15;
			this.lstIndexField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstIndexField.Size = new System.Drawing.Size(387, 20);
			this.lstIndexField.TabIndex = 1;
			// 
			// ConditionSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(554, 124);
			this.Controls.Add(this.lblIndexField);
			this.Controls.Add(this.lstIndexField);
			this.Controls.Add(this.txtSampleValue);
			this.Controls.Add(this.btnValue);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConditionSetupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "On Document(s) - Setup";
			this.Load += new System.EventHandler(this.ConditionSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
