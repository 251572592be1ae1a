using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Edit.AddFolder
{
	/// <summary>
	/// Setup of an add folder rule: the folder whose TIFF images are appended, which may hold tags
	/// for the batch, the document and the index values, what happens when it is missing, which
	/// documents get the images and the optional field that receives the file names.
	/// </summary>
	internal partial class ERuleAddFolderSetupDialog : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Fixed once, so that the sample keeps its time while the folder is edited.
		/// </summary>
		private readonly DateTime m_SetupStart = DateTime.Now;
		private readonly List<string> m_IndexFieldValues = new List<string>();

		internal string Folder { get { return EvaluateDocumentCopyFile.Instance.Normalize(txtFolder.Text.Trim()); } }
		/// <summary>
		/// The combo items are in the order of the ErrorMode values.
		/// </summary>
		internal ERuleAddFolder.ErrorMode Error { get { return (ERuleAddFolder.ErrorMode)lstError.SelectedIndex; } }
		/// <summary>
		/// 0 for all documents, 1 for the first document only.
		/// </summary>
		internal int Selection { get { return radSelection.SelectedIndex; } }
		/// <summary>
		/// Empty (the first item) when the file names are not kept.
		/// </summary>
		internal string IndexFieldName { get { return lstIndexField.Text; } }

		internal ERuleAddFolderSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, ERuleAddFolder rule)
		{
			InitializeComponent();
			// The sample takes each index field's name, with "@" before it, as its value.
			foreach (string indexFieldName in indexFieldNames)
				m_IndexFieldValues.Add("@" + indexFieldName);
			barManagerForPopupMenu.ForceLinkCreate();
			EvaluateDocumentCopyFile.Instance.UpdateMenu(popupMenuFolder, popupMenuFolder_ItemClick, indexFieldNames);
			lstIndexField.Properties.Items.Add(string.Empty);
			lstIndexField.Properties.Items.AddRange(indexFieldNames);

			txtFolder.Text = EvaluateDocumentCopyFile.Instance.Localize(rule.Folder);
			lstError.SelectedIndex = (int)rule.Error;
			radSelection.SelectedIndex = rule.Selection;
			lstIndexField.Text = rule.IndexFieldName;
		}

		private void btnFolder_Click(object sender, EventArgs e)
		{
			Utilities.ShowMenu(this, btnFolder, popupMenuFolder);
		}

		private void popupMenuFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			EvaluateText.UpdateText(txtFolder, e.Item);
		}

		/// <summary>
		/// Evaluates the folder with fixed sample values; a folder that can't be evaluated is
		/// shown in red.
		/// </summary>
		private void txtFolder_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				lblSampleFolder.Text = EvaluateDocumentCopyFile.Instance.Evaluate(Folder, "Batch001", m_SetupStart, 12345, 456, m_IndexFieldValues);
				txtFolder.Properties.Appearance.ForeColor = lblFolder.Appearance.ForeColor;
			}
			catch (Exception)
			{
				lblSampleFolder.Text = string.Empty;
				txtFolder.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				// A folder with tags can't be browsed, so browsing then starts in Documents.
				dialog.SelectedPath = System.IO.Directory.Exists(txtFolder.Text) ? txtFolder.Text : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				if (DialogResult.OK == dialog.ShowDialog())
				{
					txtFolder.Text = dialog.SelectedPath;
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// None keeps the dialog open when a check fails.
			DialogResult = DialogResult.None;
			try
			{
				if (0 == txtFolder.Text.Trim().Length)
				{
					txtFolder.Focus();
					throw new Exception("Please select the folder to be appended.");
				}
				try
				{
					EvaluateDocumentCopyFile.Instance.Evaluate(Folder, "Batch001", m_SetupStart, 12345, 456, m_IndexFieldValues);
				}
				catch (Exception)
				{
					txtFolder.Focus();
					throw new Exception("The folder is not valid.");
				}
				DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message, Text);
			}
		}
	}
}
