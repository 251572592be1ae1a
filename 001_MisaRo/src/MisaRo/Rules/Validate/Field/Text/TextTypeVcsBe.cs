/*
 * Validates a Belgian structured communication in one of three layouts chosen by Format: 0 accepts
 * only 12 plain digits, 1 accepts only the 20-character +++ddd/dddd/ddddd+++ form, and 2 accepts
 * both. Setup edits Format through TextTypeVcsBeSetupDialog, whose radio index is the Format
 * value. Serialize writes a version number and then Format, and the Deserializer constructor reads
 * them back in that order. IsValid checks the length, then the layout, then the digits, then the
 * mod-97 check digits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GALRANIA.Common;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
  /// <summary>Validate a value that represents a Structured Communication. </summary>
  internal class TextTypeVcsBe : ITextType
  {
    private int Format;

    #region ITextType Members

    public Guid Id
    {
      get { return new Guid("{A0B61D57-934E-419f-A86F-1FFA8A26261C}"); }
    }

    public string Name
    {
      get { return "Belgian Structured Communication (Credit Transfer)"; }
    }

    #endregion

    internal TextTypeVcsBe()
    {
      this.Format = 0;
    }

    /// <summary>
    /// Any read error or a version other than 0 ends in the catch, which falls back to the default
    /// Format 0 rather than failing.
    /// </summary>
    internal TextTypeVcsBe(Deserializer reader)
    {
      try
      {
        var intType = reader.ReadInt32();
        if (intType == 0)
        {
          Format = reader.ReadInt32();
        }
        else
        {
          throw new Exception("Deserialization: Unexpected version.");
        }
      }
      catch (Exception)
      {
        var defaults = new TextTypeVcsBe();
        this.Format = defaults.Format;
      }
    }

    #region ITextType Members

    public string Settings()
    {
      return this.Name;
    }

    public void Serialize(Serializer writer)
    {
      // The version 0 must come before Format, because the Deserializer constructor rejects any
      // other leading value.
      writer.Write(0);
      writer.Write(this.Format);
    }

    public override string ToString()
    {
      return this.Name;
    }

    public int Options()
    {
      return 0x00000001;
    }

    public void Click(string batchName, ICbDocument document)
    {
    }

    public bool Setup(string[] fieldNames)
    {
      using(TextTypeVcsBeSetupDialog dlg = new TextTypeVcsBeSetupDialog())
      {
        // Cancel leaves Format unchanged; only OK copies the selected radio index back.
        dlg.Format = this.Format;
        if(DialogResult.OK == dlg.ShowDialog())
        {
          this.Format = dlg.Format;
          return true;
        }
      }
      return false;
    }

    public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues)
    {
      return null;
    }

    public string IsValid(string batchName, ICbDocument document, string lastValue, string value)
    {
      return this.IsValid(value) ? string.Empty : "Invalid value";
    }

    public int[] ValidLengths()
    {
      int[] result;
      // Gives the same lengths as IsValid accepts; any Format other than 0, 1 or 2 returns an
      // empty array.
      switch (this.Format)
      {
        case 0:  // 12 digits:  010806817183
          result = new int[] { 12 };
          break;

        case 1:  // +++010/8068/17183+++
          result = new int[] { 20 };
          break;

        case 2:  // Both
          result = new int[] { 12, 20 };
          break;

        default:
          result = new int[0];
          break;
      }
      return result;
    }
    #endregion

    /// <summary>Is the value a valid structured communication.</summary>
    /// <param name="value">12 digit number or a string that matches: +++[3 Digits]/[4 digits]/[5 digits]+++.</param>
    private bool IsValid(string value)
    {
      // Index 0 holds 12 and index 1 holds 20, so format 0 drops 20 and format 1 drops 12. Any
      // other Format keeps both lengths.
      List<int> lengths = new List<int>(new int[] { 12, 20 });
      switch (this.Format)
      {
        case 0:
          lengths.RemoveAt(1);
          break;

        case 1:
          lengths.RemoveAt(0);
          break;
      }
      if (!lengths.Contains(value.Length)) return false;
      if (value.Length == 20)
      {
        // The 20-character form has "+++" at 0-2, "/" at 6 and 11, and "+++" at 17-19. The 3, 4
        // and 5 digit groups are then joined into the 12-digit form.
        if ("+++" != value.Substring(0, 3) || "/" != value.Substring(6, 1) || "/" != value.Substring(11, 1) || "+++" != value.Substring(17, 3)) return false;
        value = value.Substring(3, 3) + value.Substring(7, 4) + value.Substring(12, 5);
      }
      // Rejects signs or other non-digits before Convert.ToInt64 is called.
      if (!IsDigits(value, 12)) return false;
      long num = Convert.ToInt64(value);
      // The first ten digits modulo 97, with a remainder of 0 counted as 97, must equal the last
      // two digits. For 010806817183: (108068170 % 97) + 1 = 82 + 1 = 83, which matches the final
      // 83.
      return (((num / 100) - 1) % 97) + 1 == num % 100;
    }

    private static bool IsDigits(string value, int length)
    {
      return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
    }
  }

  /// <summary>Setup dialog for TextTypeVcsBe.</summary>
  public class TextTypeVcsBeSetupDialog : DevExpress.XtraEditors.XtraForm
  {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl lblFormat;
    private DevExpress.XtraEditors.RadioGroup radFormat;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraEditors.SimpleButton btnCancel;

    /// <summary>Construct setup dialog.</summary>
    public TextTypeVcsBeSetupDialog()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();
    }

    internal int Format
    {
      get { return this.radFormat.SelectedIndex; }
      // Index 0, 1 and 2 match the three radio items in that order.
      set { this.radFormat.SelectedIndex = value; }
    }

    /// <summary>Force user exists dialog in cancel or ok state.</summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      // Setting DialogResult closes the modal dialog with OK; Cancel gets its result from
      // btnCancel.DialogResult instead.
      this.DialogResult = DialogResult.OK;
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
      this.lblFormat = new DevExpress.XtraEditors.LabelControl();
      this.radFormat = new DevExpress.XtraEditors.RadioGroup();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.radFormat.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lblFormat
      // 
      this.lblFormat.Location = new System.Drawing.Point(12, 15);
      this.lblFormat.Name = "lblFormat";
      this.lblFormat.Size = new System.Drawing.Size(38, 13);
      this.lblFormat.TabIndex = 4;
      this.lblFormat.Text = "Format:";
      // 
      // radFormat
      // 
      this.radFormat.Location = new System.Drawing.Point(69, 8);
      this.radFormat.Name = "radFormat";
      this.radFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.radFormat.Properties.Appearance.Options.UseBackColor = true;
      this.radFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.radFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "010806817183"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "+++010/8068/17183+++"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Both")});
      this.radFormat.Size = new System.Drawing.Size(163, 78);
      this.radFormat.TabIndex = 5;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(76, 92);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 6;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(157, 92);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "Cancel";
      // 
      // TextTypeVcsBeSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(244, 127);
      this.Controls.Add(this.lblFormat);
      this.Controls.Add(this.radFormat);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TextTypeVcsBeSetupDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Setup";
      ((System.ComponentModel.ISupportInitialize)(this.radFormat.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
