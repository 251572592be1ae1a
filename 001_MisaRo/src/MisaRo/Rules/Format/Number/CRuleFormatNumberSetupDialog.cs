using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using MisaRoLib;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Format.Number
{
	/// <summary>
	/// Setup of a format number rule: how a value is read, whether it is written as a number or
	/// as currency, the separators and decimals of each, and an example value that shows the
	/// result. The number settings and the currency settings are kept apart; only the ones of the
	/// chosen output can be edited.
	/// </summary>
	internal partial class CRuleFormatNumberSetupDialog : XtraForm
	{
		private readonly NumberFormatInfo m_CurrencyFormat;

		internal string IndexFieldName { get { return lstIndexField.Text; } }
		internal string Description { get { return txtDescription.Text; } }
		internal bool BothSeparators { get { return chkBothSeparators.Checked; } }
		/// <summary>
		/// The radio items are in the order of the NumberFormat values.
		/// </summary>
		internal CRuleFormatNumber.NumberFormat OutputFormat { get { return (CRuleFormatNumber.NumberFormat)radOutputFormat.SelectedIndex; } }
		internal string DecimalSeparator { get { return lstDecimalSeparator.Text; } }
		internal int Decimals { get { return (int)txtDecimals.Value; } }
		internal string GroupSeparator { get { return lstGroupSeparator.Text; } }
		internal bool LeadingZeros { get { return chkLeadingZeros.Checked; } }
		internal int Length { get { return (int)txtLength.Value; } }
		internal string Example { get { return txtExample.Text; } }

		/// <summary>
		/// A copy of the rule's currency format with the edited symbol, separators and decimals; an
		/// empty decimal separator, which the format can't hold, keeps the rule's.
		/// </summary>
		internal NumberFormatInfo CurrencyFormat
		{
			get
			{
				NumberFormatInfo format = (NumberFormatInfo)m_CurrencyFormat.Clone();
				format.CurrencySymbol = txtCurrencySymbol.Text;
				if (0 < lstCurrencyDecimalSeparator.Text.Length)
					format.CurrencyDecimalSeparator = lstCurrencyDecimalSeparator.Text;
				format.CurrencyDecimalDigits = (int)txtCurrencyDecimals.Value;
				format.CurrencyGroupSeparator = lstCurrencyGroupSeparator.Text;
				return format;
			}
		}

		internal CRuleFormatNumberSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, CRuleFormatNumber rule)
		{
			InitializeComponent();
			m_CurrencyFormat = rule.CurrencyFormat;
			lstIndexField.Properties.Items.AddRange(indexFieldNames);
			foreach (ComboBoxEdit combo in new[] { lstDecimalSeparator, lstCurrencyDecimalSeparator })
				combo.Properties.Items.AddRange(new[] { ".", "," });
			foreach (ComboBoxEdit combo in new[] { lstGroupSeparator, lstCurrencyGroupSeparator })
				combo.Properties.Items.AddRange(new[] { string.Empty, ",", ".", " ", "'" });

			lstIndexField.Text = rule.IndexFieldName;
			txtDescription.Text = rule.Description;
			chkBothSeparators.Checked = rule.BothSeparators;
			lstDecimalSeparator.Text = rule.DecimalSeparator;
			txtDecimals.Value = rule.Decimals;
			lstGroupSeparator.Text = rule.GroupSeparator;
			chkLeadingZeros.Checked = rule.LeadingZeros;
			txtLength.Value = rule.Length;
			txtCurrencySymbol.Text = rule.CurrencyFormat.CurrencySymbol;
			lstCurrencyDecimalSeparator.Text = rule.CurrencyFormat.CurrencyDecimalSeparator;
			txtCurrencyDecimals.Value = rule.CurrencyFormat.CurrencyDecimalDigits;
			lstCurrencyGroupSeparator.Text = rule.CurrencyFormat.CurrencyGroupSeparator;
			radOutputFormat.SelectedIndex = (int)rule.OutputFormat;
			txtExample.Text = rule.Example;
			UpdateControls(null, EventArgs.Empty);
		}

		/// <summary>
		/// Enables the settings of the chosen output and shows the example as the rule would
		/// format it.
		/// </summary>
		private void UpdateControls(object sender, EventArgs e)
		{
			bool currency = CRuleFormatNumber.NumberFormat.Currency == OutputFormat;
			foreach (Control control in new Control[] { lblNumber, lstDecimalSeparator, txtDecimals, lstGroupSeparator, chkLeadingZeros })
				control.Enabled = !currency;
			txtLength.Enabled = !currency && chkLeadingZeros.Checked;
			foreach (Control control in new Control[] { lblCurrency, lstCurrencyDecimalSeparator, txtCurrencyDecimals, lstCurrencyGroupSeparator, txtCurrencySymbol })
				control.Enabled = currency;
			try
			{
				lblResultValue.Text = CRuleFormatNumber.Format(txtExample.Text, BothSeparators, OutputFormat, CurrencyFormat, DecimalSeparator, Decimals, GroupSeparator, LeadingZeros, Length);
			}
			catch (Exception)
			{
				lblResultValue.Text = string.Empty;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// None keeps the dialog open when a check fails.
			DialogResult = DialogResult.None;
			try
			{
				if (-1 == lstIndexField.SelectedIndex)
				{
					lstIndexField.Focus();
					throw new Exception("Please select the index field to be modified.");
				}
				ComboBoxEdit decimalSeparator = CRuleFormatNumber.NumberFormat.Currency == OutputFormat ? lstCurrencyDecimalSeparator : lstDecimalSeparator;
				if (0 == decimalSeparator.Text.Length)
				{
					decimalSeparator.Focus();
					throw new Exception("Please enter the decimal separator.");
				}
				DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text);
			}
		}
	}
}
