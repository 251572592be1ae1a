using System;
using System.Drawing;
using System.Windows.Forms;

using GALRANIA.Common;

namespace MisaRo.Rules.Validate.Field.Date
{
  /// <summary>Date implementation of Field</summary>
  public class FldDate : DevExpress.XtraEditors.XtraUserControl
  {
    private readonly Color m_Color;
    private readonly int m_Id;
    private readonly FieldCursorInfo m_CursorInfo;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.TextEdit txtValue;
    private DevExpress.XtraEditors.LabelControl txtLabel;
    private System.Windows.Forms.Timer timerEnter;

    /// <summary>Construct a FldDate, mainly used in design mode.</summary>
    public FldDate()
    {
      InitializeComponent();

      this.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
      // Taken after InitializeComponent so it holds the designer's text colour, which Valid
      // restores for valid values.
      m_Color = txtValue.ForeColor;
    }

    /// <summary>Construct a FldDate and set properties in general code.</summary>
    /// <param name="id">id/index of the date field</param>
    /// <param name="label">label which the field shows</param>
    /// <param name="cursorInfo">position of cursor when this control updates its value</param>
    /// <param name="enabled">edit controls of this setting is disabled or not</param>
    public FldDate(int id, string label, FieldCursorInfo cursorInfo, bool enabled)
      : this()
    {
      m_Id = id;
      m_CursorInfo = cursorInfo;
      // Trailing colons are trimmed before one is added, so "Date" and "Date::" both show "Date:".
      txtLabel.Text = label.TrimEnd(':') + ":";
      // A disabled field stays readable but can't be edited and is skipped by Tab.
      txtValue.Properties.ReadOnly = !enabled;
      txtValue.TabStop = enabled;
    }

    /// <summary>Hook-in for the FocusChangedEventArgs.</summary>
    internal event EventHandler FocusChanged;

    /// <summary>Hook-in for the ValueChangedEventArgs.</summary>
    internal event EventHandler ValueChanged;

    /// <summary>Get/Set the text value of the Field.</summary>
    public override string Text
    {
      get { return txtValue.Text; }
      set { txtValue.Text = value; }
    }

    /// <summary>set validity (Valid, Invalid or NotChecked) to change the color of the Field and Label.</summary>
    public Validity Valid
    {
      set
      {
        // Invalid is shown red and NotChecked green, with a matching border. The mouse-move check
        // relies on red meaning Invalid.
        txtValue.Properties.Appearance.BorderColor = txtValue.ForeColor = Validity.Invalid == value ? Color.Red : Validity.NotChecked == value ? Color.Green : m_Color;
        // The Simple border is used for the coloured states so the border colour shows. Valid
        // returns to the default border.
        txtValue.BorderStyle = Validity.Valid == value ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      }
    }

    private void txtValue_Enter(object sender, EventArgs e)
    {
      // Field code expects that each field gets the focus directly click on it.
      // The code makes the field the 'active field', otherwise checks may not be applied, when the user advices with the mouse.
      if(FocusChanged != null)
      {
        FocusChanged(this, new FocusChangedEventArgs(m_Id));
      }
      // Cursor placement is deferred through a 1 ms timer so it is applied after the editor has
      // finished handling the focus change.
      timerEnter.Start();
    }

    private void timerEnter_Tick(object sender, EventArgs e)
    {
      // Stopped first so the cursor is placed only once per Enter.
      timerEnter.Stop();

      switch (m_CursorInfo)
      {
        case FieldCursorInfo.SelectAll:
          txtValue.SelectionStart = 0;
          txtValue.SelectionLength = txtValue.Text.Length;
          break;

        case FieldCursorInfo.InFront:
          txtValue.SelectionStart = 0;
          txtValue.SelectionLength = 0;
          break;

        case FieldCursorInfo.AtEnd:
          txtValue.SelectionStart = txtValue.Text.Length;
          txtValue.SelectionLength = 0;
          break;
      }
    }

    private void txtValue_EditValueChanged(object sender, EventArgs e)
    {
      this.TextValueChanged();
    }

    /// <summary>Type extracted text into the field.</summary>
    internal void Type(string text)
    {
      switch (m_CursorInfo)
      {
        case FieldCursorInfo.SelectAll:
          this.Text = text;
          txtValue.SelectionStart = 0;
          txtValue.SelectionLength = txtValue.Text.Length;
          break;

        case FieldCursorInfo.InFront:
          // A separating space is added only when both parts are non-empty. Example: text "12" in
          // front of " 05" gives "12 05".
          this.Text = text + (string.IsNullOrEmpty(this.Text) || string.IsNullOrEmpty(text) ? "" : " ") + this.Text.TrimStart();
          txtValue.SelectionStart = 0;
          txtValue.SelectionLength = 0;
          break;

        case FieldCursorInfo.AtEnd:
          this.Text = this.Text.TrimEnd() + (string.IsNullOrEmpty(this.Text) || string.IsNullOrEmpty(text) ? "" : " ") + text;
          txtValue.SelectionStart = txtValue.Text.Length;
          txtValue.SelectionLength = 0;
          break;
      }
      // Raised after the cursor has been placed, so handlers see the final text and selection.
      this.TextValueChanged();
    }

    private void TextValueChanged()
    {
      this.Changed();
    }


    private System.Drawing.Point m_MouseMoveLocation = new System.Drawing.Point();

    private void txtValue_MouseMove(object sender, MouseEventArgs e)
    {
      // MouseMove can repeat at the same point, so only a real move counts.
      if(m_MouseMoveLocation != e.Location)
      {
        m_MouseMoveLocation = e.Location;
        // We need to check the date fields for errors.
        if(System.Drawing.Color.Red == txtValue.ForeColor)
        {
          // Only fields currently shown red are re-checked, so validation runs again as the mouse
          // passes over them.
          this.Changed();
        }
      }
    }

    private void Changed()
    {
      if(this.ValueChanged != null)
      {
        this.ValueChanged(this, new ValueChangedEventArgs(m_Id));
      }
    }

    /// <summary>Clean up any resources being used.</summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.txtValue = new DevExpress.XtraEditors.TextEdit();
      this.txtLabel = new DevExpress.XtraEditors.LabelControl();
      this.timerEnter = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // txtValue
      // 
      this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtValue.Location = new System.Drawing.Point(5, 23);
      this.txtValue.Name = "txtValue";
      this.txtValue.Size = new System.Drawing.Size(190, 20);
      this.txtValue.TabIndex = 1;
      this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
      this.txtValue.Enter += new System.EventHandler(this.txtValue_Enter);
      this.txtValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtValue_MouseMove);
      // 
      // txtLabel
      // 
      this.txtLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtLabel.Appearance.Options.UseFont = true;
      this.txtLabel.Location = new System.Drawing.Point(5, 4);
      this.txtLabel.Name = "txtLabel";
      this.txtLabel.Size = new System.Drawing.Size(29, 13);
      this.txtLabel.TabIndex = 0;
      this.txtLabel.Text = "Label:";
      // 
      // timerEnter
      // 
      this.timerEnter.Interval = 1;
      this.timerEnter.Tick += new System.EventHandler(this.timerEnter_Tick);
      // 
      // FldDate
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.txtValue);
      this.Controls.Add(this.txtLabel);
      this.Name = "FldDate";
      this.Size = new System.Drawing.Size(200, 48);
      ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
