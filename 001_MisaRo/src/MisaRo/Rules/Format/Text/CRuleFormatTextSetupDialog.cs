using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MisaRoLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

using Utilities = GALRANIA.Common.Utilities;
using EvaluateText = GALRANIA.Common.EvaluateText;

namespace MisaRo.Rules.Format.Text
{
	/// <summary>
	/// Setup of a format text rule: the field, the output format with its character tags, the
	/// side the characters are taken from and an example value that shows the result. The format
	/// is shown localized and handed back normalized.
	/// </summary>
	internal partial class CRuleFormatTextSetupDialog : XtraForm
	{
		internal string IndexFieldName { get { return lstIndexField.Text; } }
		internal string Description { get { return txtDescription.Text; } }
		internal string OutputFormat { get { return EvaluateTextOutputFormat.Instance.Normalize(txtOutputFormat.Text); } }
		/// <summary>
		/// Item 0 is Left (Near), item 1 Right (Far).
		/// </summary>
		internal CRuleFormatText.Alignment HAlignment { get { return 1 == radAlignment.SelectedIndex ? CRuleFormatText.Alignment.Far : CRuleFormatText.Alignment.Near; } }
		internal string Example { get { return txtExample.Text; } }

		internal CRuleFormatTextSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, CRuleFormatText rule)
		{
			InitializeComponent();
			// The bar links must exist before UpdateMenu fills the menu.
			barManagerForPopupMenu.ForceLinkCreate();
			EvaluateTextOutputFormat.Instance.UpdateMenu(popupMenuOutputFormat, popupMenuOutputFormat_ItemClick, indexFieldNames);
			lstIndexField.Properties.Items.AddRange(indexFieldNames);

			lstIndexField.Text = rule.IndexFieldName;
			txtDescription.Text = rule.Description;
			txtOutputFormat.Text = EvaluateTextOutputFormat.Instance.Localize(rule.OutputFormat);
			radAlignment.SelectedIndex = CRuleFormatText.Alignment.Far == rule.HAlignment ? 1 : 0;
			txtExample.Text = rule.Example;
			UpdateResult(null, EventArgs.Empty);
		}

		private void btnOutputFormat_Click(object sender, EventArgs e)
		{
			Utilities.ShowMenu(this, btnOutputFormat, popupMenuOutputFormat);
		}

		private void popupMenuOutputFormat_ItemClick(object sender, ItemClickEventArgs e)
		{
			EvaluateText.UpdateText(txtOutputFormat, e.Item);
		}

		/// <summary>
		/// Marks a format that can't be read in red and shows the example as the rule would format
		/// it.
		/// </summary>
		private void UpdateResult(object sender, EventArgs e)
		{
			try
			{
				lblResultValue.Text = CRuleFormatText.Format(txtExample.Text, OutputFormat, HAlignment);
				txtOutputFormat.Properties.Appearance.ForeColor = lblOutputFormat.Appearance.ForeColor;
			}
			catch (Exception)
			{
				lblResultValue.Text = string.Empty;
				txtOutputFormat.Properties.Appearance.ForeColor = Color.Red;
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
				txtOutputFormat.Focus();
				if (0 == txtOutputFormat.Text.Length)
					throw new Exception("Please enter the output format.");
				try
				{
					CRuleFormatText.Format(string.Empty, OutputFormat, HAlignment);
				}
				catch (Exception)
				{
					throw new Exception("The output format is not valid.");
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
