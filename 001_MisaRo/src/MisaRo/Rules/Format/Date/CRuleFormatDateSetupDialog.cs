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

namespace MisaRo.Rules.Format.Date
{
	/// <summary>
	/// Setup of a format date rule: the field, the format a value is read with, the format it is
	/// written with and an example value that shows the result. The formats are shown localized
	/// and handed back normalized.
	/// </summary>
	internal partial class CRuleFormatDateSetupDialog : XtraForm
	{
		internal string IndexFieldName { get { return lstIndexField.Text; } }
		internal string Description { get { return txtDescription.Text; } }
		internal string SourceFormat { get { return EvaluateDateInputFormat.Instance.Normalize(txtSourceFormat.Text.Trim()); } }
		internal string OutputFormat { get { return EvaluateDateOutputFormat.Instance.Normalize(txtOutputFormat.Text.Trim()); } }
		internal string Example { get { return txtExample.Text; } }

		internal CRuleFormatDateSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, CRuleFormatDate rule)
		{
			InitializeComponent();
			// The bar links must exist before UpdateMenu fills the menus.
			barManagerForPopupMenu.ForceLinkCreate();
			EvaluateDateInputFormat.Instance.UpdateMenu(popupMenuSourceFormat, popupMenuSourceFormat_ItemClick, indexFieldNames);
			EvaluateDateOutputFormat.Instance.UpdateMenu(popupMenuOutputFormat, popupMenuOutputFormat_ItemClick, indexFieldNames);
			lstIndexField.Properties.Items.AddRange(indexFieldNames);

			lstIndexField.Text = rule.IndexFieldName;
			txtDescription.Text = rule.Description;
			txtSourceFormat.Text = EvaluateDateInputFormat.Instance.Localize(rule.SourceFormat);
			txtOutputFormat.Text = EvaluateDateOutputFormat.Instance.Localize(rule.OutputFormat);
			txtExample.Text = rule.Example;
			UpdateResult(null, EventArgs.Empty);
		}

		private void btnSourceFormat_Click(object sender, EventArgs e)
		{
			Utilities.ShowMenu(this, btnSourceFormat, popupMenuSourceFormat);
		}

		private void btnOutputFormat_Click(object sender, EventArgs e)
		{
			Utilities.ShowMenu(this, btnOutputFormat, popupMenuOutputFormat);
		}

		private void popupMenuSourceFormat_ItemClick(object sender, ItemClickEventArgs e)
		{
			EvaluateText.UpdateText(txtSourceFormat, e.Item);
		}

		private void popupMenuOutputFormat_ItemClick(object sender, ItemClickEventArgs e)
		{
			EvaluateText.UpdateText(txtOutputFormat, e.Item);
		}

		/// <summary>
		/// Marks a format that can't be read in red and shows the example as the rule would format
		/// it; an example that doesn't match the source format shows no result.
		/// </summary>
		private void UpdateResult(object sender, EventArgs e)
		{
			string sourceFormat = null, outputFormat = null;
			try { sourceFormat = SourceFormat; } catch (Exception) { }
			try { outputFormat = OutputFormat; } catch (Exception) { }
			txtSourceFormat.Properties.Appearance.ForeColor = null == sourceFormat ? Color.Red : lblSourceFormat.Appearance.ForeColor;
			txtOutputFormat.Properties.Appearance.ForeColor = null == outputFormat ? Color.Red : lblOutputFormat.Appearance.ForeColor;
			try
			{
				lblResultValue.Text = CRuleFormatDate.Format(txtExample.Text, sourceFormat, outputFormat);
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
				CheckFormat(txtSourceFormat, () => SourceFormat, "source");
				CheckFormat(txtOutputFormat, () => OutputFormat, "output");
				DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text);
			}
		}

		private static void CheckFormat(TextEdit text, Func<string> format, string name)
		{
			text.Focus();
			if (string.IsNullOrEmpty(text.Text.Trim()))
				throw new Exception(string.Format("Please enter the {0} format.", name));
			try
			{
				format();
			}
			catch (Exception)
			{
				throw new Exception(string.Format("The {0} format is not valid.", name));
			}
		}
	}
}
