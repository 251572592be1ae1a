/*
 * Edits one condition of a set-field-value rule. The user picks an index field from a fixed list
 * and types a comparison value, which can be built from popup-menu entries. Two evaluators stand
 * behind the dialog, one for batch mode and one for non-batch mode, and IsBatch picks which one
 * normalizes, localizes, previews and supplies the menu. Every edit of the value re-evaluates it
 * with fixed sample numbers, the setup start time and "@"-prefixed field names to show a preview,
 * and the text turns red when evaluation throws. ConditionField and ConditionSetup carry the field
 * and value in and out.
 */
namespace MisaRo.Rules.Extract.Edit.SetFieldValue
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Drawing;
  using System.Windows.Forms;
  using GALRANIA.Common;
  using MisaRoLib;
  using DevExpress.Utils;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;

  /// <summary>
  /// Specify condition setup values
  /// </summary>
  public class ConditionSetupDialog : XtraForm
  {
    // Batch or non-batch version
    private readonly BrowseMode m_BrowseMode;

    // Job name
    private readonly string m_JobName;

    // Batch name
    private readonly string m_BatchName;

    // Original file name
    private readonly string m_OriginalFileName;

    // Available index field names
    private readonly List<string> m_IndexFieldNames;

    // Marked index field names
    private readonly List<string> m_IndexFieldValues;

    // Setup start time
    private readonly DateTime m_SetupStart;

    // Designer components
    private System.ComponentModel.IContainer components;
    private PopupMenu popupMenuValue;
    private BarManager barManagerForPopupMenu;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private ToolTipController toolTipControllerForPopupMenu;
    private LabelControl txtSampleValue;
    private SimpleButton btnValue;
    private SimpleButton btnCancel;
    private SimpleButton btnOK;
    private TextEdit txtValue;
    private LabelControl lblValue;
    private LabelControl lblIndexField;
    private ComboBoxEdit lstIndexField;
    private PopupMenu popupMenuBatchValue;
    private SimpleButton btnHelp;

    /// <summary>
    /// Indicate if batch or non-batch version
    /// </summary>
    /// <returns>True if batch</returns>
    private bool IsBatch()
    {
      // True only for BrowseMode.Batch; every other mode uses the non-batch evaluator and menu.
      return (BrowseMode.Batch == this.m_BrowseMode);
    }

    /// <summary>
    /// Gets and sets the condition field
    /// </summary>
    internal string ConditionField
    {
      get
      {
        // The designer disables typing in lstIndexField, so this returns a listed name or whatever
        // text the setter assigned.
        return this.lstIndexField.Text;
      }
      set
      {
        this.lstIndexField.Text = value;
      }
    }

    /// <summary>
    /// Gets and sets the condition setup
    /// </summary>
    internal string ConditionSetup
    {
      get
      {
        // Trims the displayed text and converts it to normalized form with the evaluator matching
        // the mode. The setter applies the reverse Localize, so a stored value shows in display
        // form and comes back normalized.
        return (this.IsBatch()) ? EvaluateSetFieldBatchValue.Instance.Normalize(this.txtValue.Text.Trim()) : EvaluateSetFieldValue.Instance.Normalize(this.txtValue.Text.Trim());
      }
      set
      {
        this.txtValue.Text = (this.IsBatch()) ? EvaluateSetFieldBatchValue.Instance.Localize(value) : EvaluateSetFieldValue.Instance.Localize(value);
      }
    }

    /// <summary>
    /// Initialize an instance
    /// </summary>
    /// <param name="browseMode">Batch/non-Batch mode</param>
    /// <param name="jobName">The Job Name</param>
    /// <param name="batchName">The Batch Name</param>
    /// <param name="originalFileName">Original document name</param>
    /// <param name="condition">The input field condition</param>
    /// <param name="indexFieldNames">All index field names</param>
    internal ConditionSetupDialog(
      BrowseMode browseMode,
      string jobName,
      string batchName,
      string originalFileName,
      CRuleEditSetFieldValue.ApplyCondition condition,
      List<string> indexFieldNames)
    {
      // Controls must exist before the label, combo items and menus below are filled in. The label
      // text set next picks a phrase by the condition's integer value: 3 gives "is equal to:", 4
      // gives "is not equal to:", and 0 to 2 give just ":". A value above 8 would throw
      // IndexOutOfRangeException.
      this.InitializeComponent();

      // Set literal "copy" of "condition"
      this.lblValue.Text = new string[] { string.Empty, string.Empty, string.Empty, "is equal to", "is not equal to", "is greater than", "is greater than or equal to", "is less than", "is less than or equal to" }[(int)condition] + ":";

      // Save for later
      this.m_BrowseMode = browseMode;
      // The job name, batch name and file name are kept only to feed the sample preview.
      this.m_JobName = jobName;
      this.m_BatchName = batchName;
      this.m_OriginalFileName = originalFileName;

      // Save and update listed index field names
      this.m_IndexFieldNames = indexFieldNames;

      // Prepare combine index field values
      this.m_IndexFieldValues = new List<string>();
      // A null name list leaves m_IndexFieldValues empty. Otherwise each name gets an "@" prefix,
      // so "Total" becomes "@Total", and these strings are passed as the index field values when
      // the preview is evaluated.
      if (null != this.m_IndexFieldNames)
      {
        foreach (string f in this.m_IndexFieldNames)
        {
          this.m_IndexFieldValues.Add("@" + f);
        }
      }

      // Update index field choices and combine menu
      {
        ComboBoxEdit[] cbo = new ComboBoxEdit[1];
        cbo[0] = this.lstIndexField;
        foreach (ComboBoxEdit c in cbo)
        {
          // Adds every name as a choice; the loop runs over a one-element array holding
          // lstIndexField.
          c.Properties.Items.AddRange(indexFieldNames);
        }

        // Called before both menus are filled from the field names. Both menus route clicks to
        // popupMenuValue_ItemClick, which inserts the chosen item into txtValue.
        this.barManagerForPopupMenu.ForceLinkCreate();
        EvaluateSetFieldBatchValue.Instance.UpdateMenu(this.popupMenuBatchValue, new ItemClickEventHandler(this.popupMenuValue_ItemClick), this.m_IndexFieldNames);
        EvaluateSetFieldValue.Instance.UpdateMenu(this.popupMenuValue, new ItemClickEventHandler(this.popupMenuValue_ItemClick), this.m_IndexFieldNames);
        // Captured once, so the previewed setup time stays the same across every edit of the
        // value.
        this.m_SetupStart = DateTime.Now;
      }

    } // ConditionSetupDialog

    /// <summary>
    /// Handle Load event
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event parameters</param>
    private void ConditionSetupDialog_Load(object sender, EventArgs e)
    {
      // Save working area width
      Screen s = Screen.FromControl(this);
      // Width may grow up to the working area of the screen holding the form, while height stays
      // at the designed height. Together with the minimum size set next, this means the form can
      // only be widened from its designed size.
      this.MaximumSize = new Size(s.WorkingArea.Width, this.Size.Height);

      // Set minimum size
      this.MinimumSize = new Size(this.Size.Width, this.Size.Height);
    }

    /// <summary>
    /// Update sample value
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Empty event args</param>
    private void txtValue_EditValueChanged(object sender, EventArgs e)
    {
      // Fires on every change to txtValue, including changes made by the ConditionSetup setter and
      // by menu insertions.
      this.UpdateSampleCombineValue();
    }

    /// <summary>
    /// Update combine sample value
    /// </summary>
    private void UpdateSampleCombineValue()
    {
      try
      {
        // Evaluates the normalized text with fixed sample counts and identifiers; only the batch
        // call also passes a batch identifier. On success the result is shown and the text color
        // goes back to the label's color.
        this.txtSampleValue.Text = (this.IsBatch()) ?
          EvaluateSetFieldBatchValue.Instance.Evaluate(
            EvaluateSetFieldBatchValue.Instance.Normalize(this.txtValue.Text.Trim()),
            1, // Job identifier,
            this.m_JobName,
            this.m_BatchName,
            13579, // Document count,
            54321, // Page count,
            36791, // Item count,
            this.m_SetupStart, // Setup start time,
            49384, // Batch identifier,
            12345, // Zone identifier,
            456, // Region identifier,
            228, // Block identifier,
            this.m_IndexFieldValues.ToArray(),
            this.m_OriginalFileName) :
          EvaluateSetFieldValue.Instance.Evaluate(
            EvaluateSetFieldValue.Instance.Normalize(this.txtValue.Text.Trim()),
            1, // Job identifier,
            this.m_JobName,
            this.m_BatchName,
            13579, // Document count,
            54321, // Page count,
            36791, // Item count,
            this.m_SetupStart, // Setup start time,
            12345, // Zone identifier,
            456, // Region identifier,
            228, // Block identifier,
            this.m_IndexFieldValues.ToArray(),
            this.m_OriginalFileName);
        this.txtValue.Properties.Appearance.ForeColor = this.lblValue.Appearance.ForeColor;
      }
      catch (Exception)
      {
        // An evaluation that throws clears the preview and marks the value red; btnOK_Click does
        // not check for this state.
        this.txtSampleValue.Text = string.Empty;
        this.txtValue.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
      }

    } // UpdateSampleCombineValue

    /// <summary>
    /// Show setup value menu
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Empty event args</param>
    private void btnValue_Click(object sender, EventArgs e)
    {
      if (this.IsBatch())
      {
        // Opens the menu that matches the mode, placed by the Setup button.
        Utilities.ShowMenu(this, this.btnValue, this.popupMenuBatchValue);
      }
      else
      {
        Utilities.ShowMenu(this, this.btnValue, this.popupMenuValue);
      }
    }

    /// <summary>
    /// Handle menu item click to insert text menu action
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e">Item click args</param>
    private void popupMenuValue_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Shared by both popup menus; EvaluateText.UpdateText puts the clicked item into the value
      // box.
      EvaluateText.UpdateText(this.txtValue, e.Item);
    }

    /// <summary>
    /// Handle HighlightedLinkChanged event to show menu action tool tip
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Highlighted link changed args</param>
    private void barManagerForPopupMenu_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
    {
      // Shows the tool tip for whichever menu link is highlighted, through the bar manager's
      // controller.
      EvaluateText.ToolTip(this.barManagerForPopupMenu, e.Link);
    }

    /// <summary>
    /// Handle OK button Click event
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Empty event args</param>
    private void btnOK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.None;
      try
      {
        // Unlike btnCancel, btnOK has no DialogResult of its own, so this assignment is what
        // closes a modal dialog with OK.
        this.DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(ex.Message, this.Text);
      }
    }

    /// <summary>
    /// Show help dialog
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Empty event args</param>
    private void btnHelp_Click(object sender, EventArgs e)
    {
      // Open online help
      Process.Start("https://help.example/metatool/metatool-help/extraction/060-670/#02-04");
    }

    /// <summary>
    /// Clean up any resources being used
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed</param>
    protected override void Dispose(bool disposing)
    {
      // components holds the popup menus, bar manager and tool-tip controller created in
      // InitializeComponent, so disposing it releases them.
      if (disposing && (null != this.components))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Create and lay out the dialog controls
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.popupMenuValue = new PopupMenu(this.components);
      this.barManagerForPopupMenu = new BarManager(this.components);
      this.barDockControlTop = new BarDockControl();
      this.barDockControlBottom = new BarDockControl();
      this.barDockControlLeft = new BarDockControl();
      this.barDockControlRight = new BarDockControl();
      this.toolTipControllerForPopupMenu = new ToolTipController(this.components);
      this.txtSampleValue = new LabelControl();
      this.btnValue = new SimpleButton();
      this.btnCancel = new SimpleButton();
      this.btnOK = new SimpleButton();
      this.txtValue = new TextEdit();
      this.lblValue = new LabelControl();
      this.lblIndexField = new LabelControl();
      this.lstIndexField = new ComboBoxEdit();
      this.popupMenuBatchValue = new PopupMenu(this.components);
      this.btnHelp = new SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchValue)).BeginInit();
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
      this.barManagerForPopupMenu.HighlightedLinkChanged += new HighlightedLinkChangedEventHandler(this.barManagerForPopupMenu_HighlightedLinkChanged);
      //
      // toolTipControllerForPopupMenu
      //
      this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
      //
      // txtSampleValue
      //
      this.txtSampleValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.txtSampleValue.Appearance.Options.UseTextOptions = true;
      this.txtSampleValue.Appearance.TextOptions.VAlignment = VertAlignment.Top;
      this.txtSampleValue.AutoSizeMode = LabelAutoSizeMode.None;
      this.txtSampleValue.Location = new Point(158, 58);
      this.txtSampleValue.Name = "txtSampleValue";
      this.txtSampleValue.Size = new Size(288, 64);
      this.txtSampleValue.TabIndex = 5;
      //
      // btnValue
      //
      this.btnValue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnValue.Location = new Point(452, 34);
      this.btnValue.Name = "btnValue";
      this.btnValue.Size = new Size(90, 23);
      this.btnValue.TabIndex = 4;
      this.btnValue.Text = "Setup...";
      this.btnValue.Click += new EventHandler(this.btnValue_Click);
      //
      // btnCancel
      //
      this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(467, 126);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 8;
      this.btnCancel.Text = "Cancel";
      //
      // btnOK
      //
      this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnOK.Location = new Point(386, 126);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 7;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      //
      // txtValue
      //
      this.txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.txtValue.Location = new Point(155, 35);
      this.txtValue.Name = "txtValue";
      this.txtValue.Size = new Size(291, 20);
      this.txtValue.TabIndex = 3;
      this.txtValue.EditValueChanged += new EventHandler(this.txtValue_EditValueChanged);
      //
      // lblValue
      //
      this.lblValue.Location = new Point(13, 38);
      this.lblValue.Name = "lblValue";
      this.lblValue.Size = new Size(72, 13);
      this.lblValue.TabIndex = 2;
      this.lblValue.Text = "is not equal to:";
      //
      // lblIndexField
      //
      this.lblIndexField.Location = new Point(13, 11);
      this.lblIndexField.Name = "lblIndexField";
      this.lblIndexField.Size = new Size(64, 13);
      this.lblIndexField.TabIndex = 0;
      this.lblIndexField.Text = "If index field:";
      //
      // lstIndexField
      //
      this.lstIndexField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.lstIndexField.Location = new Point(155, 8);
      this.lstIndexField.Name = "lstIndexField";
      this.lstIndexField.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.lstIndexField.Properties.DropDownRows = 15;
      this.lstIndexField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      this.lstIndexField.Size = new Size(387, 20);
      this.lstIndexField.TabIndex = 1;
      //
      // popupMenuBatchValue
      //
      this.popupMenuBatchValue.Manager = this.barManagerForPopupMenu;
      this.popupMenuBatchValue.Name = "popupMenuBatchValue";
      //
      // btnHelp
      //
      this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnHelp.Location = new Point(305, 126);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new Size(75, 23);
      this.btnHelp.TabIndex = 6;
      this.btnHelp.Text = "Help";
      this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
      //
      // ConditionSetupDialog
      //
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(554, 161);
      this.Controls.Add(this.btnHelp);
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
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Condition - Setup";
      this.Load += new EventHandler(this.ConditionSetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstIndexField.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchValue)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  } // ConditionSetupDialog
}
