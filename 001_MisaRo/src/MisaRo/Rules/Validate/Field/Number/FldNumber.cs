/*
 * A DevExpress user control that shows one labelled numeric field, with a text box and an optional
 * calculate button. Entering the box raises FocusChanged, copies the current document's index
 * labels and values into a snapshot, and starts a short timer that places the caret. Edits and
 * typed text raise ValueChanged with the field id, and the Valid setter recolours the box. The
 * calculate button reads that snapshot, so it first focuses the box so that Enter can fill it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Rules.Extract;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Number
{
    internal class FldNumber : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Supplies the calculation settings (operands, operation, decimals, separator, round-down
        /// flag) and whether the calculate button is shown.
        /// </summary>
        private readonly VRuleNumber m_Rule;
        private readonly Color m_Color;
        /// <summary>
        /// Called on every Enter to fetch the document whose index data is copied into m_IndexInfo.
        /// </summary>
        private readonly GetCurrentDocument m_GetCurrentDocument;
        /// <summary>
        /// Carried in both event args so a listener can tell which field raised them.
        /// </summary>
        private readonly int m_Id;
        private readonly FieldCursorInfo m_CursorInfo;
        internal event EventHandler FocusChanged;
        internal event EventHandler ValueChanged;
        /// <summary>
        /// Null until the first Enter; btnCalculate_Click reads operand values from it.
        /// </summary>
        private IndexInfo[] m_IndexInfo;
        /// <summary>
        /// MouseMove can fire without real movement, so the last position is kept to ignore such
        /// repeats.
        /// </summary>
        private Point m_MouseMoveLocation;
        private IContainer components;
        private DevExpress.XtraEditors.TextEdit txtValue;
        private DevExpress.XtraEditors.LabelControl txtLabel;
        private Timer timerEnter;
        private DevExpress.XtraEditors.SimpleButton btnCalculate;
        public FldNumber()
        {
            InitializeComponent();

            this.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

            // Captured before any Valid call recolours the box, so Valid can restore the default
            // colour.
            m_Color = txtValue.ForeColor;
        }

        public FldNumber(VRuleNumber rule, GetCurrentDocument getCurrentDocument, int id, string label, FieldCursorInfo cursorInfo, Boolean enabled)
            : this()
        {
            m_Rule = rule;
            m_GetCurrentDocument = getCurrentDocument;
            m_Id = id;
            m_CursorInfo = cursorInfo;

            btnCalculate.Enabled = btnCalculate.Visible = m_Rule.Calculated;
            // Ensures exactly one trailing colon: "Amount::" and "Amount" both become "Amount:".
            txtLabel.Text = label.TrimEnd(':') + ":";

            txtValue.Properties.ReadOnly = !enabled;
            txtValue.TabStop = enabled;
        }

        public override string Text
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public Validity Valid
        {
            set
            {
                // Invalid gives red, NotChecked gives green, and anything else restores the colour
                // captured in the constructor.
                txtValue.Properties.Appearance.BorderColor = txtValue.ForeColor = Validity.Invalid == value ? Color.Red :
                    Validity.NotChecked == value ? Color.Green : m_Color;

                // Only Valid keeps the default border; every other state gets a simple border so
                // the colour shows.
                txtValue.BorderStyle = Validity.Valid == value ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            }
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            if (FocusChanged != null)
            {
                FocusChanged(this, new FocusChangedEventArgs(m_Id));
            }

            // Gets partially filled indexes
            var document = m_GetCurrentDocument();
            m_IndexInfo = new IndexInfo[document.IndexDataCount];
            for (var i = 0; i < document.IndexDataCount; i++)
            {
                m_IndexInfo[i] = new IndexInfo(document.GetIndexDataLabel(i), document.GetIndexDataValue(i));
            }

            // The 1 ms timer defers caret placement until after the Enter handling has finished.
            timerEnter.Start();
        }

        private void timerEnter_Tick(object sender, EventArgs e)
        {
            // Stopped first so the selection is applied once per Enter.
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
            TextValueChanged();
        }

        /// <summary>
        /// Inserts text at cursor position
        /// </summary>
        /// <param name="text"> text to type </param>
        internal void Type(string text)
        {
            // A space is added only when both the old and new text are non-empty; for example,
            // with InFront, "5" typed into "  12" gives "5 12", and with AtEnd, "5" typed into "12
            // " gives "12 5".
            switch (m_CursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    Text = text;
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = txtValue.Text.Length;
                    break;
                case FieldCursorInfo.InFront:
                    Text = text + (string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text) ? "" : " ") + Text.TrimStart();
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;
                case FieldCursorInfo.AtEnd:
                    Text = Text.TrimEnd() + (string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text) ? "" : " ") + text;
                    txtValue.SelectionStart = txtValue.Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }

            TextValueChanged();
        }

        private void TextValueChanged()
        {
            Changed();
        }

        private void txtValue_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_MouseMoveLocation != e.Location)
            {
                m_MouseMoveLocation = e.Location;

                // While the field shows as invalid, each real mouse move re-raises ValueChanged so
                // the listener can re-validate.
                if (Color.Red == txtValue.ForeColor)
                {
                    Changed();
                }
            }
        }

        private void Changed()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValueChangedEventArgs(m_Id));
            }
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            txtValue.Focus();

            // Very important
            var numberFormat = new CultureInfo(CultureInfo.CurrentCulture.Name);
            if (m_Rule.Decimals != 0)
                numberFormat.NumberFormat.NumberDecimalSeparator = m_Rule.DecimalSeparator;
            numberFormat.NumberFormat.NumberGroupSeparator = string.Empty;

            // Decimals of 2 give "0.00"; the template allows at most 9 decimals before Substring
            // throws.
            var format = m_Rule.Decimals == 0 ? "0" : "0.000000000".Substring(0, 2 + m_Rule.Decimals);
            var fi = ExtractUtilities.GetIndex(m_IndexInfo, m_Rule.CalculatedField1);
            // Sometimes 2nd operand is not an index, but a number
            int fi2;
            var values2 = new List<Decimal>();
            try
            {
                // If the second operand cannot be resolved as an index, it is parsed as a
                // constant; a constant that fails to parse is not caught.
                fi2 = ExtractUtilities.GetIndex(m_IndexInfo, m_Rule.CalculatedField2);
            }
            catch (Exception)
            { fi2 = -1; }
            if (-1 == fi2)
                values2.Add(Convert.ToDecimal(m_Rule.CalculatedField2, numberFormat));
            else
                foreach (var value2 in m_IndexInfo[fi2].Values)
                    try
                    {
                        // Values of the second index that do not parse are silently dropped.
                        values2.Add(Convert.ToDecimal(value2, numberFormat));
                    }
                    catch (Exception)
                    { }

            var results = new List<String>();
            // Every second value is combined with every first value; for example, first values {2,
            // 3}, constant 10 and operation 2 give "20\r\n30".
            foreach (var value2 in values2)
                foreach (var value1 in m_IndexInfo[fi].Values)
                {
                    try
                    {
                        var value1D = Convert.ToDecimal(value1, numberFormat);
                        decimal value3;
                        // Codes 0 to 3 mean add, subtract, multiply and divide; division by zero
                        // throws and is caught below, which drops that pair.
                        switch (m_Rule.CalculatedOperation)
                        {
                            case 0:
                                value3 = value1D + value2;
                                break;
                            case 1:
                                value3 = value1D - value2;
                                break;
                            case 2:
                                value3 = value1D * value2;
                                break;
                            case 3:
                                value3 = value1D / value2;
                                break;
                            default:
                                throw new Exception("Invalid operator: " + m_Rule.CalculatedOperation);
                        }
                        if (m_Rule.CalculatedRoundDown)
                        {
                            // Last possible ',9' appearance in double (or larger) lying in the closest neighborhood of int
                            var D = Convert.ToDecimal("100000000000000000000".Substring(0, m_Rule.Decimals + 1));
                            // Adding 0.4 before Floor rounds up only when the remaining fraction
                            // is at least 0.6 of the last digit; for example, 1.2367 becomes
                            // 124.07, then 124, then 1.24, while 1.2359 becomes 123.99, then 123,
                            // then 1.23.
                            value3 = Math.Floor(value3 * D + 0.4m) / D;
                        }

                        var value3S = value3.ToString(format, numberFormat);

                        // Removes a decimal separator at the final position
                        if (0 < m_Rule.DecimalSeparator.Length && value3S.EndsWith(m_Rule.DecimalSeparator))
                            value3S = value3S.Substring(0, value3S.Length - m_Rule.DecimalSeparator.Length);

                        results.Add(value3S);
                    }
                    catch (Exception)
                    { }
                }
            // Replaces the whole field with the results, one per line; if no pair produced a
            // result, the field is emptied.
            Text = string.Join("\r\n", results.ToArray());
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the enter timer, so disposing it stops and frees the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The event subscriptions made here are the only wiring of the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.txtValue = new DevExpress.XtraEditors.TextEdit();
            this.txtLabel = new DevExpress.XtraEditors.LabelControl();
            this.timerEnter = new Timer(this.components);
            this.btnCalculate = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtValue.Location = new Point(5, 23);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(190, 20);
            this.txtValue.TabIndex = 2;
            this.txtValue.EditValueChanged += new EventHandler(this.txtValue_EditValueChanged);
            this.txtValue.Enter += new EventHandler(this.txtValue_Enter);
            this.txtValue.MouseMove += new MouseEventHandler(this.txtValue_MouseMove);
            // 
            // txtLabel
            // 
            this.txtLabel.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLabel.Appearance.Options.UseFont = true;
            this.txtLabel.Location = new Point(5, 4);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new Size(29, 13);
            this.txtLabel.TabIndex = 1;
            this.txtLabel.Text = "Label:";
            // 
            // timerEnter
            // 
            this.timerEnter.Interval = 1;
            this.timerEnter.Tick += new EventHandler(this.timerEnter_Tick);
            // 
            // btnCalculate
            // 
            this.btnCalculate.AllowFocus = false;
            this.btnCalculate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCalculate.Image = global::MisaRo.Properties.Resources.Calculate_16;
            this.btnCalculate.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCalculate.Location = new Point(174, 0);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new Size(22, 22);
            this.btnCalculate.TabIndex = 0;
            this.btnCalculate.TabStop = false;
            this.btnCalculate.Click += new EventHandler(this.btnCalculate_Click);
            // 
            // FldNumber
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtLabel);
            this.Name = "FldNumber";
            this.Size = new Size(200, 48);
            ((ISupportInitialize)(this.txtValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
