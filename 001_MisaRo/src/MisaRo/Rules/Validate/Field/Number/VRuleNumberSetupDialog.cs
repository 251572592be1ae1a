/*
 * Builds the setup dialog of the number rule on VRuleSetupDialog. The constructor loads the shared
 * settings and adds rows for the increment, the decimal separator, the decimals, the range and the
 * calculation. The range is shown as text written with the rule's separator and decimals, and it
 * is read back with whatever the separator and decimals boxes hold at that moment. The calculation
 * settings are kept in fields, copied into NumberCalcNumberSetupDialog when its button is clicked,
 * and taken back only on OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Number
{
	/// <summary>
	/// Setup of the number rule: the shared field, zone and OCR settings, the blank checks and the
	/// cursor, the sticky increment, the decimals and the range, and the calculation that
	/// NumberCalcNumberSetupDialog sets up.
	/// </summary>
	internal class VRuleNumberSetupDialog : VRuleSetupDialog
	{
		private readonly TextEdit txtDecimalSeparator, txtMinimumValue, txtMaximumValue;
		private readonly SpinEdit txtDecimals;
		private readonly CheckEdit chkCalculated;
		/// <summary>
		/// No control holds the calculation, because it is edited in its own dialog. These fields
		/// keep the rule's values until that dialog returns OK.
		/// </summary>
		private string m_CalculatedField1;
		private int m_CalculatedOperation;
		private string m_CalculatedField2;
		private bool m_CalculatedRoundDown;

		public VRuleNumberSetupDialog(IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, string[] indexFieldNames, string[] freeIndexFieldNames, VRuleNumber rule)
			: base(rule.Name, jobName, batchName, exportId, documents, currentDocument, indexFieldNames, freeIndexFieldNames)
		{
			SetRule(rule.IndexFieldName, rule.Label, rule.Description, rule.PageIndex, rule.SelectionType, rule.ClipCm, rule.ImageSizeCm, rule.Alignment, rule.View, rule.Ocr, rule.OcrSettings,
				rule.AlwaysCheck, rule.FirstDocument, rule.Required, rule.BatchLevel, rule.Sticky, rule.CheckSticky, rule.StickyStartValue, rule.StickySave, rule.ZoomType, rule.FontSize);
			AddEntryRows(rule.CheckBlank, rule.CheckNotBlank, rule.CursorInfo);
			AddIncrementRows(rule.Increment, rule.IncrementCount);
			txtDecimalSeparator = AddText("Decimal separator:", rule.DecimalSeparator, 40);
			txtDecimals = AddSpin("Decimals:", rule.Decimals, 0, 9);
			// The limits are written with the rule's stored separator and decimals. MinimumValue
			// and MaximumValue parse them again with the separator and decimals in the boxes.
			txtMinimumValue = AddText("Minimum value:", VRuleNumber.ToString(rule.MinimumValue, rule.DecimalSeparator, rule.Decimals), 120);
			txtMaximumValue = AddText("Maximum value:", VRuleNumber.ToString(rule.MaximumValue, rule.DecimalSeparator, rule.Decimals), 120);
			chkCalculated = AddCheck("Calculated", rule.Calculated, 150);
			// The button starts enabled only for a calculated rule and afterwards follows the
			// check box. Clearing the check box keeps the four calculation fields as they are.
			SimpleButton btnCalculation = AddBeside(new SimpleButton { Text = "Calculation...", Enabled = rule.Calculated }, 100);
			btnCalculation.Click += btnCalculation_Click;
			chkCalculated.CheckedChanged += delegate { btnCalculation.Enabled = chkCalculated.Checked; };
			m_CalculatedField1 = rule.CalculatedField1;
			m_CalculatedOperation = rule.CalculatedOperation;
			m_CalculatedField2 = rule.CalculatedField2;
			m_CalculatedRoundDown = rule.CalculatedRoundDown;
		}

		internal string DecimalSeparator { get { return txtDecimalSeparator.Text; } }
		internal int Decimals { get { return (int)txtDecimals.Value; } }
		/// <summary>
		/// The text is parsed again on every read and not cached.
		/// </summary>
		internal decimal MinimumValue { get { return VRuleNumber.ToDecimal(txtMinimumValue.Text, DecimalSeparator, Decimals); } }
		internal decimal MaximumValue { get { return VRuleNumber.ToDecimal(txtMaximumValue.Text, DecimalSeparator, Decimals); } }
		internal bool Calculated { get { return chkCalculated.Checked; } }
		internal string CalculatedField1 { get { return m_CalculatedField1; } }
		internal int CalculatedOperation { get { return m_CalculatedOperation; } }
		internal string CalculatedField2 { get { return m_CalculatedField2; } }
		internal bool CalculatedRoundDown { get { return m_CalculatedRoundDown; } }

		private void btnCalculation_Click(object sender, EventArgs e)
		{
			// The calculation dialog gets the separator and decimals now in the boxes, not the
			// rule's stored ones.
			using (NumberCalcNumberSetupDialog dialog = new NumberCalcNumberSetupDialog(m_IndexFieldNames, DecimalSeparator, Decimals))
			{
				dialog.CalculatedField1 = m_CalculatedField1;
				dialog.CalculatedOperation = m_CalculatedOperation;
				dialog.CalculatedField2 = m_CalculatedField2;
				dialog.CalculatedRoundDown = m_CalculatedRoundDown;
				// When the result isn't OK, the fields keep their earlier values.
				if (DialogResult.OK == dialog.ShowDialog())
				{
					m_CalculatedField1 = dialog.CalculatedField1;
					m_CalculatedOperation = dialog.CalculatedOperation;
					m_CalculatedField2 = dialog.CalculatedField2;
					m_CalculatedRoundDown = dialog.CalculatedRoundDown;
				}
			}
		}

		protected override void CheckSettings()
		{
			// A separator is needed only when there are decimals. For example, 0 decimals with an
			// empty separator passes, but 2 decimals with an empty separator fails.
			if (0 < Decimals && 0 == DecimalSeparator.Length)
			{
				txtDecimalSeparator.Focus();
				throw new Exception("Please enter the decimal separator.");
			}
			// The minimum is read first, so a minimum that can't be read is reported before the
			// maximum. Value focuses whichever box fails. If both can be read, minimum 10 and
			// maximum 5 focuses the minimum.
			decimal minimum = Value(txtMinimumValue, "Please enter a valid minimum value.");
			if (minimum > Value(txtMaximumValue, "Please enter a valid maximum value."))
			{
				txtMinimumValue.Focus();
				throw new Exception("The minimum value may not exceed the maximum value.");
			}
			// Only the first field is tested to decide whether the calculation has been set up.
			if (Calculated && string.IsNullOrEmpty(m_CalculatedField1))
			{
				chkCalculated.Focus();
				throw new Exception("Please set up the calculation.");
			}
		}

		/// <summary>The number in the box, read with the rule's separator and decimals.</summary>
		private decimal Value(TextEdit box, string message)
		{
			// Any exception from ToDecimal is replaced by the given message, and the box is
			// focused so the operator lands on the entry to correct.
			try
			{
				return VRuleNumber.ToDecimal(box.Text, DecimalSeparator, Decimals);
			}
			catch (Exception)
			{
				box.Focus();
				throw new Exception(message);
			}
		}
	}
}
