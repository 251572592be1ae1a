/*
 * Provides the setup dialog for a matching-file text type: a folder expression, a file extension
 * and, when field names are passed in, a field that receives invalid values. The folder text is
 * shown localized and read back normalized through EvaluateDocumentCopyFile. Every edit previews
 * the evaluated path in a label, using fixed sample arguments. The owner reads the choices through
 * the internal properties once ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Rules.Edit.AddFolder;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using MetaToolLib;
using Screen=System.Windows.Forms.Screen;
using Utilities=GALRANIA.Common.Utilities;

namespace MisaRo.Rules.Validate.Field.Text
{
	public partial class TextTypeMatchingFileSetupDialog : XtraForm
	{
		/// <summary>
		/// Captured once at construction, so every preview is evaluated with the same date-time.
		/// </summary>
		private readonly DateTime              m_SetupStart;
		/// <summary>
		/// Holds each field name prefixed with '@'; the preview uses these as the sample field
		/// values.
		/// </summary>
		private readonly List<string> m_IndexFieldValues;
		private          string[]              m_FieldNames;
		
		internal string Folder
		{
			get { return EvaluateDocumentCopyFile.Instance.Normalize(txtFolder.Text.Trim()); }
			set { txtFolder.Text = EvaluateDocumentCopyFile.Instance.Localize(value); }
		}

		internal string Extension
		{
			// Always begins with a single dot; leading and trailing dots typed by the user are
			// dropped, so ".pdf." becomes ".pdf".
			get { return "."+ lstExtension.Text.Trim().Trim('.'); }
			// Drops the first character, which the getter always makes a dot, so ".pdf" shows as
			// "pdf" in the box; an empty value clears the box.
			set { lstExtension.Text = value.Length < 1 ? string.Empty : value.Substring(1); }
		}

		internal bool MoveInvalid
		{
			get { return chkMoveInvalid.Checked; }
			set { chkMoveInvalid.Checked = value; }
		}

		internal string InvalidField
		{
			get { return lstInvalidField.Text; }
			set { lstInvalidField.Text = value; }
		}

		#region Constructor, destructor
		
		public TextTypeMatchingFileSetupDialog(string[] fieldNames)
		{
			m_SetupStart      = DateTime.Now;
			m_IndexFieldValues = new List<string>();
			if (null != fieldNames)
				foreach (string name in fieldNames)
					m_IndexFieldValues.Add("@"+name);
			m_FieldNames = fieldNames;
			
			InitializeComponent();
			
			// The folder popup menu offers the field names, or an empty list when none are given,
			// and its clicks go to popupMenuFolder_ItemClick.
			EvaluateDocumentCopyFile.Instance.UpdateMenu(popupMenuFolder, popupMenuFolder_ItemClick, null == fieldNames ? new List<string>() : new List<string>(fieldNames));

			if (null != fieldNames)
			{	// This is a *.txt file, so we can set the invalid location too.
				chkMoveInvalid.Enabled   = chkMoveInvalid.Visible   = true;
				lstInvalidField.Enabled  = lstInvalidField.Visible  = true;
				lstInvalidField.Properties.Items.AddRange(fieldNames);
			}
		}
		#endregion

		private void TextTypeMatchingFileSetupDialog_Load(object sender, EventArgs e)
		{
			Screen currentScreen        = Screen.FromControl(this);
			// The form can widen up to the screen's working-area width, but it keeps its designed
			// height and cannot shrink below its designed size.
			this.MaximumSize            = new System.Drawing.Size(currentScreen.WorkingArea.Width, this.Size.Height);
			this.MinimumSize            = new System.Drawing.Size(this.Size.Width,                 this.Size.Height);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Reset first so that a failed check below leaves the dialog open; only reaching the
			// end of the try block sets OK.
			this.DialogResult = DialogResult.None;
			try
			{
				if (string.IsNullOrEmpty(txtFolder.Text))
				{
					txtFolder.Focus();
					throw new Exception("Please select the folder where the files are to be found.");
				}
				if (string.IsNullOrEmpty(lstExtension.Text))
				{
					lstExtension.Focus();
					throw new Exception("Please select the file extension.");
				}
				else if (chkMoveInvalid.Visible  &&  !new List<string>(m_FieldNames).Contains(lstInvalidField.Text))
				{
					// This branch is reached only when field names were given, so m_FieldNames is
					// non-null. The field text must match a name exactly and is required even when
					// the box is unchecked.
					lstInvalidField.Focus();
					throw new Exception("Please select the index field.");
				}
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, this.Text);
			}
		}

		private void txtFolder_EditValueChanged(object sender, EventArgs e)
		{	UpdateSampleFolder();
		}

		private void popupMenuFolder_ItemClick(object sender, ItemClickEventArgs e)
		{	GALRANIA.Common.EvaluateText.UpdateText(txtFolder, e.Item);
		}

		private void UpdateSampleFolder()
		{
			try
			{	txtSampleFolder.Text = EvaluateDocumentCopyFile.Instance.Evaluate(EvaluateDocumentCopyFile.Instance.Normalize(txtFolder.Text), "Batch001", m_SetupStart, 12345, 456, m_IndexFieldValues);				
				// An evaluated path that still contains '<' is flagged by turning the folder text
				// red; an exception does the same and also blanks the preview.
				txtFolder.Properties.Appearance.ForeColor = txtSampleFolder.Text.Contains("<") ? System.Drawing.Color.Red : txtSampleFolder.Appearance.ForeColor;
			}
			catch (Exception)
			{	txtSampleFolder.Text = string.Empty;
				txtFolder.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void btnBrowseFolder_Click(object sender, EventArgs e)
		{	
			bool browsingShouldStartInTheDocumentFolderAsRootPath = false;
			try
			{
				// True when normalizing changes the text, quotes aside. In that case browsing
				// starts in the Personal folder rather than the typed path, as it also does when
				// that path doesn't exist; if Folder throws, the flag stays false.
				browsingShouldStartInTheDocumentFolderAsRootPath = this.Folder.Trim('"') != txtFolder.Text;
			}
			catch (Exception) {}
			using (
				FolderBrowserDialog folderBrowse = new FolderBrowserDialog())
			{
				folderBrowse.SelectedPath = browsingShouldStartInTheDocumentFolderAsRootPath || !System.IO.Directory.Exists(txtFolder.Text) 
				                            	? Environment.GetFolderPath(Environment.SpecialFolder.Personal) 
				                            	: txtFolder.Text;

				if (DialogResult.OK == folderBrowse.ShowDialog())
				{	txtFolder.Text = folderBrowse.SelectedPath;
				}
			}
		}

		private void btnFolder_Click(object sender, EventArgs e)
		{	Utilities.ShowMenu(this, btnFolder, popupMenuFolder);
		}
	}
}
