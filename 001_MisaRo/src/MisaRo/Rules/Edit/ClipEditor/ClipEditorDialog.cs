using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MisaRo.Controls;
using MisaRoLib;

namespace MisaRo.Rules.Edit.ClipEditor
{
	/// <summary>
	/// Export-time editor of the Clipping Editor rule: on the rule's page of each document the
	/// operator draws the clip that is appended to the document. A clip starts from the default
	/// stored for the page size, and the last clip drawn becomes the default for its size. With
	/// alwaysCheck every document must have been shown before OK; otherwise a document not shown
	/// takes the default clip. Document indices are zero-based.
	/// </summary>
	internal class ClipEditorDialog : XtraForm
	{
		private readonly string m_ConnectorStringId;
		private readonly string m_JobName;
		private readonly Batch m_Batch;
		private readonly int m_PageIndex;
		private readonly bool m_AlwaysCheck;
		private readonly DefaultClip m_DefaultClip;
		private readonly bool[] m_Shown;
		private int m_DocumentIndex = -1;

		private DrawClip imgClip;
		private ListBoxControl lstDocuments;
		private Panel panelButtons;
		private LabelControl lblInfo;
		private SimpleButton btnPrevious;
		private SimpleButton btnNext;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		internal ClipEditorDialog(string connectorStringId, string jobName, ICbBatch batch, int pageIndex, int scrollWheelStep, bool alwaysCheck)
		{
			InitializeComponent();
			m_ConnectorStringId = connectorStringId;
			m_JobName = jobName;
			m_PageIndex = pageIndex;
			m_AlwaysCheck = alwaysCheck;
			m_DefaultClip = new DefaultClip(connectorStringId, jobName);
			Text = string.Format("Clipping Editor - {0} - {1}", jobName, batch.Name);
			imgClip.ScrollWheelStep = scrollWheelStep;
			// The batch numbers documents from one; each document becomes an editable copy.
			m_Batch = new Batch(batch);
			for (int i = 0; i < batch.DocumentCount; i++)
			{
				m_Batch.AppendDocument(batch.GetDocument(i + 1));
				lstDocuments.Items.Add(string.Format("Document {0}", i + 1));
			}
			m_Shown = new bool[batch.DocumentCount];
		}

		internal CbEditDocument Document(int documentIndex)
		{
			return m_Batch.GetDocument(documentIndex + 1) as CbEditDocument;
		}

		/// <summary>
		/// A negative page index counts from the end (-1 is the last page); the result is clamped
		/// into the document.
		/// </summary>
		private int PageIndex(CbEditDocument document)
		{
			int pageIndex = 0 > m_PageIndex ? document.PageCount + m_PageIndex : m_PageIndex;
			return Math.Max(0, Math.Min(pageIndex, document.PageCount - 1));
		}

		private void ClipEditorDialog_Shown(object sender, EventArgs e)
		{
			if (0 < m_Shown.Length) ShowDocument(0);
		}

		private void ShowDocument(int documentIndex)
		{
			m_DocumentIndex = documentIndex;
			m_Shown[documentIndex] = true;
			CbEditDocument document = Document(documentIndex);
			int pageIndex = PageIndex(document);
			string fileName;
			// Keeps the clip drawn before on this page, else starts from the default for the size.
			Clip clip = document.Clip(pageIndex, m_DefaultClip, out fileName);
			if (null == clip) imgClip.ClearImage();
			else
			{
				imgClip.SetClip(fileName, clip);
				document.SetClipCoordinates(pageIndex, clip.Coordinates);
			}
			if (lstDocuments.SelectedIndex != documentIndex) lstDocuments.SelectedIndex = documentIndex;
			lblInfo.Text = string.Format("Document {0} of {1}, page {2}", documentIndex + 1, m_Shown.Length, null == clip ? 0 : pageIndex + 1);
			btnPrevious.Enabled = 0 < documentIndex;
			btnNext.Text = documentIndex + 1 < m_Shown.Length ? "&Next" : "&Finish";
		}

		private void imgClip_RectangleChanged(object sender, EventArgs e)
		{
			// DrawClip has written the rectangle into its clip, which is the document's clip.
			CbEditDocument document = Document(m_DocumentIndex);
			Clip clip = imgClip.Clip;
			if (document.SetClipCoordinates(PageIndex(document), clip.Coordinates))
				m_DefaultClip.SaveRectangle(clip.SizeCm, clip.Coordinates.RectangleCm);
		}

		private void lstDocuments_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (0 <= lstDocuments.SelectedIndex && lstDocuments.SelectedIndex != m_DocumentIndex) ShowDocument(lstDocuments.SelectedIndex);
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			if (0 < m_DocumentIndex) ShowDocument(m_DocumentIndex - 1);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (m_DocumentIndex + 1 < m_Shown.Length) ShowDocument(m_DocumentIndex + 1);
			else btnOK_Click(sender, e);
		}

		/// <summary>
		/// Closes with OK only when every document has a valid clip (at least 10 by 10 pixels,
		/// partly on the page); the defaults are then saved for the next batches of the job.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < m_Shown.Length; i++)
			{
				CbEditDocument document = Document(i);
				if (m_AlwaysCheck && !m_Shown[i])
				{
					ShowDocument(i);
					XtraMessageBox.Show("Please check the clip of every document.", Text);
					return;
				}
				if (!m_Shown[i])
				{
					string fileName;
					Clip clip = document.Clip(PageIndex(document), m_DefaultClip, out fileName);
					if (null != clip) document.SetClipCoordinates(PageIndex(document), clip.Coordinates);
				}
				if (!document.IsClipRectangleValid())
				{
					ShowDocument(i);
					XtraMessageBox.Show("Please draw a rectangle around the image clip to be appended to the document.", Text);
					return;
				}
			}
			m_DefaultClip.Save(m_ConnectorStringId, m_JobName);
			DialogResult = DialogResult.OK;
		}

		private void ClipEditorDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode) imgClip.CtrlDown();
			else if (Keys.ShiftKey == e.KeyCode) imgClip.ShiftDown();
		}

		private void ClipEditorDialog_KeyUp(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode) imgClip.CtrlUp();
			else if (Keys.ShiftKey == e.KeyCode) imgClip.ShiftUp();
		}

		private void ClipEditorDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Releases the page image held by the viewer.
			imgClip.Clear();
		}

		private void InitializeComponent()
		{
			imgClip = new DrawClip();
			lstDocuments = new ListBoxControl();
			panelButtons = new Panel();
			lblInfo = new LabelControl();
			btnPrevious = new SimpleButton();
			btnNext = new SimpleButton();
			btnOK = new SimpleButton();
			btnCancel = new SimpleButton();
			panelButtons.SuspendLayout();
			SuspendLayout();
			// 
			// imgClip
			// 
			imgClip.Dock = DockStyle.Fill;
			imgClip.Name = "imgClip";
			imgClip.RectangleChanged += imgClip_RectangleChanged;
			// 
			// lstDocuments
			// 
			lstDocuments.Dock = DockStyle.Left;
			lstDocuments.Name = "lstDocuments";
			lstDocuments.Width = 150;
			lstDocuments.SelectedIndexChanged += lstDocuments_SelectedIndexChanged;
			// 
			// panelButtons
			// 
			panelButtons.Controls.Add(lblInfo);
			panelButtons.Controls.Add(btnPrevious);
			panelButtons.Controls.Add(btnNext);
			panelButtons.Controls.Add(btnOK);
			panelButtons.Controls.Add(btnCancel);
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Size = new Size(900, 41);
			panelButtons.Name = "panelButtons";
			// 
			// lblInfo
			// 
			lblInfo.Location = new Point(12, 14);
			lblInfo.Name = "lblInfo";
			lblInfo.AutoSize = true;
			// 
			// btnPrevious
			// 
			btnPrevious.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnPrevious.Location = new Point(468, 8);
			btnPrevious.Name = "btnPrevious";
			btnPrevious.Size = new Size(100, 25);
			btnPrevious.Text = "&Previous";
			btnPrevious.Click += btnPrevious_Click;
			// 
			// btnNext
			// 
			btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnNext.Location = new Point(574, 8);
			btnNext.Name = "btnNext";
			btnNext.Size = new Size(100, 25);
			btnNext.Text = "&Next";
			btnNext.Click += btnNext_Click;
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnOK.Location = new Point(680, 8);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(100, 25);
			btnOK.Text = "OK";
			btnOK.Click += btnOK_Click;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(786, 8);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(100, 25);
			btnCancel.Text = "Cancel";
			// 
			// ClipEditorDialog
			// 
			AcceptButton = btnNext;
			CancelButton = btnCancel;
			ClientSize = new Size(900, 650);
			Controls.Add(imgClip);
			Controls.Add(lstDocuments);
			Controls.Add(panelButtons);
			KeyPreview = true;
			Name = "ClipEditorDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Shown += ClipEditorDialog_Shown;
			KeyDown += ClipEditorDialog_KeyDown;
			KeyUp += ClipEditorDialog_KeyUp;
			FormClosing += ClipEditorDialog_FormClosing;
			panelButtons.ResumeLayout(false);
			panelButtons.PerformLayout();
			ResumeLayout(false);
		}
	}
}
