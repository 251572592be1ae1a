using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MisaRoLib;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Format.Case
{
	/// <summary>
	/// Setup of a format case rule: the field, the case and an example value that shows the
	/// result while the settings change. The caller reads the properties after OK.
	/// </summary>
	internal partial class CRuleFormatCaseSetupDialog : XtraForm
	{
		internal string IndexFieldName { get { return lstIndexField.Text; } }
		internal string Description { get { return txtDescription.Text; } }
		/// <summary>
		/// The radio items are in the order of the Case values.
		/// </summary>
		internal CRuleFormatCase.Case OutputCase { get { return (CRuleFormatCase.Case)radOutputCase.SelectedIndex; } }
		internal string Example { get { return txtExample.Text; } }

		internal CRuleFormatCaseSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, CRuleFormatCase rule)
		{
			InitializeComponent();
			// The names are loaded before the stored name is set, so that it selects its item.
			lstIndexField.Properties.Items.AddRange(indexFieldNames);

			lstIndexField.Text = rule.IndexFieldName;
			txtDescription.Text = rule.Description;
			radOutputCase.SelectedIndex = (int)rule.OutputCase;
			txtExample.Text = rule.Example;
			UpdateResult(null, EventArgs.Empty);
		}

		/// <summary>
		/// Shows the example as the rule would format it.
		/// </summary>
		private void UpdateResult(object sender, EventArgs e)
		{
			try
			{
				lblResultValue.Text = CRuleFormatCase.Format(txtExample.Text, OutputCase);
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
				DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text);
			}
		}
	}
}
