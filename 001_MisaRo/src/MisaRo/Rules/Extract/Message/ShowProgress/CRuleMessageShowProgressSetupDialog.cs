using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRoLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Extract.Message.ShowProgress
{
	/// <summary>
	/// Setup of a show progress rule: the message, with tags for the batch, the document (or the
	/// batch page) and the index values, and a sample of it. It also edits the job's progress
	/// window settings: whether the window is shown (on OK) and, through ProgressSetupDialog,
	/// its lines, place and margins.
	/// </summary>
	internal class CRuleMessageShowProgressSetupDialog : XtraForm
	{
		private readonly ProgressSettings m_ProgressSettings;
		private readonly EvaluateDescriptionDocument m_Evaluate;
		private readonly List<string> m_IndexFieldValues = new List<string>();
		private readonly DateTime m_SetupStart = DateTime.Now;

		private System.ComponentModel.IContainer components;
		private BarManager barManagerForPopupMenu;
		private PopupMenu popupMenuText;
		private LabelControl lblDescription;
		private TextEdit txtDescription;
		private LabelControl lblText;
		private TextEdit txtText;
		private SimpleButton btnText;
		private LabelControl lblSample;
		private LabelControl lblSampleValue;
		private CheckEdit chkEnabled;
		private SimpleButton btnProgressSettings;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		internal string ProgressText { get { return m_Evaluate.Normalize(txtText.Text); } }
		internal string Description { get { return txtDescription.Text; } }

		/// <summary>
		/// The exporters and documents arguments are not used here.
		/// </summary>
		internal CRuleMessageShowProgressSetupDialog(IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, ICbDocument[] documents, List<string> indexFieldNames, CRuleMessageShowProgress rule)
		{
			InitializeComponent();
			m_ProgressSettings = progressSettings;
			// The rule shows a page of the batch in batch mode and a document otherwise.
			m_Evaluate = BrowseMode.byBatch == browseMode ? EvaluateDescriptionBatch.Instance : EvaluateDescriptionDocument.Instance;
			// The sample takes each index field's name, with "@" before it, as its value.
			foreach (string indexFieldName in indexFieldNames)
				m_IndexFieldValues.Add("@" + indexFieldName);
			barManagerForPopupMenu.ForceLinkCreate();
			m_Evaluate.UpdateMenu(popupMenuText, popupMenuText_ItemClick, indexFieldNames);

			txtDescription.Text = rule.Description;
			txtText.Text = m_Evaluate.Localize(rule.Text);
			chkEnabled.Checked = progressSettings.Enabled;
			UpdateSample(null, EventArgs.Empty);
		}

		private void btnText_Click(object sender, EventArgs e)
		{
			Utilities.ShowMenu(this, btnText, popupMenuText);
		}

		private void popupMenuText_ItemClick(object sender, ItemClickEventArgs e)
		{
			EvaluateText.UpdateText(txtText, e.Item);
		}

		/// <summary>
		/// Evaluates the message with fixed sample values; a message that can't be evaluated is
		/// shown in red.
		/// </summary>
		private void UpdateSample(object sender, EventArgs e)
		{
			try
			{
				lblSampleValue.Text = m_Evaluate.Evaluate(ProgressText, "Batch001", 13579, m_SetupStart, 12345, 456, m_IndexFieldValues);
				txtText.Properties.Appearance.ForeColor = lblText.Appearance.ForeColor;
			}
			catch (Exception)
			{
				lblSampleValue.Text = string.Empty;
				txtText.Properties.Appearance.ForeColor = Color.Red;
			}
		}

		private void btnProgressSettings_Click(object sender, EventArgs e)
		{
			// The progress window settings change on that dialog's OK, whatever this one ends with.
			using (ProgressSetupDialog dialog = new ProgressSetupDialog(m_ProgressSettings))
			{
				dialog.ShowDialog();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// None keeps the dialog open when a check fails.
			DialogResult = DialogResult.None;
			try
			{
				try
				{
					m_Evaluate.Evaluate(ProgressText, "Batch001", 13579, m_SetupStart, 12345, 456, m_IndexFieldValues);
				}
				catch (Exception)
				{
					txtText.Focus();
					throw new Exception("The progress text is not valid.");
				}
				m_ProgressSettings.Enabled = chkEnabled.Checked;
				DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			barManagerForPopupMenu = new BarManager(components);
			barManagerForPopupMenu.Form = this;
			popupMenuText = new PopupMenu(components) { Manager = barManagerForPopupMenu };
			lblDescription = new LabelControl { Location = new Point(13, 15), TabIndex = 0, Text = "Description:" };
			txtDescription = new TextEdit { Location = new Point(122, 12), Size = new Size(350, 20), TabIndex = 1, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			lblText = new LabelControl { Location = new Point(13, 41), TabIndex = 2, Text = "Progress text:" };
			txtText = new TextEdit { Location = new Point(122, 38), Size = new Size(269, 20), TabIndex = 3, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			txtText.EditValueChanged += UpdateSample;
			btnText = new SimpleButton { Location = new Point(397, 36), Size = new Size(75, 23), TabIndex = 4, Text = "Setup...", Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btnText.Click += btnText_Click;
			lblSample = new LabelControl { Location = new Point(13, 67), TabIndex = 5, Text = "Sample:" };
			lblSampleValue = new LabelControl { Location = new Point(122, 67), TabIndex = 6 };
			chkEnabled = new CheckEdit { Location = new Point(11, 92), Size = new Size(250, 19), TabIndex = 7, Properties = { Caption = "Show the progress window" } };
			btnProgressSettings = new SimpleButton { Location = new Point(322, 90), Size = new Size(150, 23), TabIndex = 8, Text = "Progress window...", Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btnProgressSettings.Click += btnProgressSettings_Click;
			btnOK = new SimpleButton { Location = new Point(316, 126), Size = new Size(75, 23), TabIndex = 9, Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			btnOK.Click += btnOK_Click;
			btnCancel = new SimpleButton { Location = new Point(397, 126), Size = new Size(75, 23), TabIndex = 10, Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(484, 161);
			Controls.AddRange(new Control[] { lblDescription, txtDescription, lblText, txtText, btnText, lblSample, lblSampleValue, chkEnabled, btnProgressSettings, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Show Progress - Setup";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
