using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using MisaRo.Controls;
using MisaRoLib;

namespace MisaRo.Rules.Validate
{
	/// <summary>
	/// The validation screen of the export. The constructor already runs the validate rules over
	/// every document (PreProcess, then IsValid), so BatchIsValid and Batch answer without the
	/// screen. Shown, it lists the documents with their state, shows the page of the focused field
	/// with its zone (ImageViewer) and one field control a rule (IValidateRule.CreateControl).
	/// Enter confirms the focused field (its CheckStatus) and moves on to the next field, after the
	/// last one to the next document. Export (OK) is accepted only when every document is valid;
	/// Cancel stops the export. Document indices are zero-based, document numbers one-based.
	/// </summary>
	internal class ValidationDialog : XtraForm
	{
		private readonly string m_JobName;
		private readonly string m_ExportId;
		private readonly ICbBatch m_Batch;
		private readonly IValidateRule[] m_Rules;
		private readonly string[] m_Labels;
		/// <summary>Index field of each rule; -1 when the batch has no field of that name.</summary>
		private readonly int[] m_FieldIndex;
		private readonly ValidatedDocument[] m_Documents;
		/// <summary>Per document and rule: the operator confirmed the value.</summary>
		private readonly bool[][] m_CheckStatus;
		/// <summary>What the first document takes over: start values, or the values saved by the last batch.</summary>
		private readonly string[] m_StartValues;
		private readonly bool m_ValidateFailedBatch;
		private readonly bool m_ConfirmExport;
		private readonly bool m_ShowErrorMessage;
		private readonly bool m_ExportInvalidBatches;
		private readonly string m_ErrorFieldName;
		private readonly int m_PanelWidth;
		private readonly bool m_CloseProgress;
		private readonly Validity[] m_Validity;
		private readonly string[] m_FieldError;
		private readonly DisplayInfo m_WholePage = new DisplayInfo(SelectionType.WholeImage, new SizeF(), new RectangleF(), Zoom.Fit, true, 12);
		private int m_DocumentIndex = -1;
		private int m_PageIndex = -1;
		private int m_RuleIndex = -1;
		/// <summary>Set while values are written into the controls, so that is no operator change.</summary>
		private bool m_Loading;

		private ImageViewer imgPage;
		private ListBoxControl lstDocuments;
		private XtraScrollableControl panelFields;
		private Panel panelButtons;
		private LabelControl lblPage;
		private LabelControl lblError;
		private SimpleButton btnPreviousDocument;
		private SimpleButton btnNextDocument;
		private SimpleButton btnPreviousPage;
		private SimpleButton btnNextPage;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		internal ValidationDialog(string jobName, ICbBatch batch, string exportId, IValidateRule[] rules, bool validateFailedBatch, bool confirmExport, bool showErrorMessage, bool exportInvalidBatches, string errorFieldName, int panelWidth, bool closeProgressDuringValidation)
		{
			InitializeComponent();
			m_JobName = jobName;
			m_ExportId = exportId;
			m_Batch = batch;
			m_Rules = rules;
			m_ValidateFailedBatch = validateFailedBatch;
			m_ConfirmExport = confirmExport;
			m_ShowErrorMessage = showErrorMessage;
			m_ExportInvalidBatches = exportInvalidBatches;
			m_ErrorFieldName = errorFieldName;
			m_PanelWidth = panelWidth;
			m_CloseProgress = closeProgressDuringValidation;
			Text = string.Format("Validation - {0} - {1}", jobName, batch.Name);

			m_Labels = new string[batch.IndexFieldCount];
			for (int i = 0; i < m_Labels.Length; i++) m_Labels[i] = batch.GetIndexField(i).Label;
			m_FieldIndex = rules.Select(rule => Array.IndexOf(m_Labels, rule.IndexFieldName)).ToArray();
			m_Validity = new Validity[rules.Length];
			m_FieldError = new string[rules.Length];

			m_Documents = new ValidatedDocument[batch.DocumentCount];
			m_CheckStatus = new bool[m_Documents.Length][];
			for (int d = 0; d < m_Documents.Length; d++)
			{
				m_Documents[d] = new ValidatedDocument(batch.GetDocument(batch.FirstDocumentNumber + d), d + 1);
				m_CheckStatus[d] = new bool[rules.Length];
				lstDocuments.Items.Add(string.Empty);
			}
			m_StartValues = StartValues();
			// In document order, so that each document takes over the values of the one before.
			for (int d = 0; d < m_Documents.Length; d++) Check(d, true);
		}

		/// <summary>
		/// False when a document is refused, and for a saved batch that the operator asked to
		/// validate again.
		/// </summary>
		internal bool BatchIsValid()
		{
			return !m_ValidateFailedBatch && m_Documents.All(document => document.Valid);
		}

		/// <summary>
		/// The checked batch: each document with its corrected values and its Valid flag. An invalid
		/// document gets its first error in the error field when one is named. The last values of
		/// the StickySave fields are kept as the start values of the next batch.
		/// </summary>
		internal ICbBatch Batch
		{
			get
			{
				int errorField = string.IsNullOrEmpty(m_ErrorFieldName) ? -1 : Array.IndexOf(m_Labels, m_ErrorFieldName);
				MisaRo.Batch batch = new MisaRo.Batch(m_Batch);
				foreach (ValidatedDocument document in m_Documents)
				{
					if (!document.Valid && 0 <= errorField) document.Values[errorField] = document.Error;
					batch.AppendDocument(document);
				}
				SaveStickyValues();
				return batch;
			}
		}

		#region Rules

		/// <summary>
		/// Runs the rules over one document: PreProcess may fill values (taken over from the
		/// document before, looked up), then each rule's IsValid decides. Sets the document's Valid
		/// flag and first error, and returns the first refusing rule, or -1.
		/// </summary>
		private int Check(int d, bool preProcess)
		{
			ValidatedDocument document = m_Documents[d];
			ICbDocument last = 0 < d ? m_Documents[d - 1] : null;
			if (preProcess)
			{
				string[] lastValues = 0 < d ? m_Documents[d - 1].Values : m_StartValues;
				// A value taken over from the document before is counted on again (Increment).
				bool[] lastIsSticky = new bool[m_Labels.Length];
				for (int r = 0; r < m_Rules.Length; r++)
				{
					if (0 <= m_FieldIndex[r]) Apply(d, m_Rules[r].PreProcess(document, m_FieldIndex[r], document.Values, lastValues, lastIsSticky));
				}
			}
			int failed = -1;
			document.Error = string.Empty;
			for (int r = 0; r < m_Rules.Length; r++)
			{
				int f = m_FieldIndex[r];
				if (0 > f || m_Rules[r].IsValid(last, document, f, document.Values[f], document.Values, m_CheckStatus[d][r]) || 0 <= failed) continue;
				failed = r;
				document.Error = string.Format("{0}: {1}", m_Rules[r].Label, m_Rules[r].ErrorText);
			}
			document.Valid = 0 > failed;
			string item = string.Format("Document {0} - {1}", d + 1, document.Valid ? "valid" : "invalid");
			if (item != (string)lstDocuments.Items[d]) lstDocuments.Items[d] = item;
			if (d == m_DocumentIndex && d != lstDocuments.SelectedIndex) lstDocuments.SelectedIndex = d;
			return failed;
		}

		/// <summary>A rule returns the whole value array; null entries leave a value as it is.</summary>
		private void Apply(int d, string[] values)
		{
			string[] target = m_Documents[d].Values;
			for (int i = 0; null != values && i < values.Length && i < target.Length; i++)
			{
				if (null == values[i] || values[i] == target[i]) continue;
				target[i] = values[i];
			}
		}

		private string[] StartValues()
		{
			string[] values = Enumerable.Repeat(string.Empty, m_Labels.Length).ToArray();
			for (int r = 0; r < m_Rules.Length && 0 < m_Documents.Length; r++)
			{
				int f = m_FieldIndex[r];
				if (0 > f) continue;
				string saved = m_Rules[r].StickySave ? StickyLoad(m_Documents[0].GetIndexDataId(f)) : string.Empty;
				values[f] = string.IsNullOrEmpty(saved) ? (m_Rules[r].StartValue ?? string.Empty) : saved;
			}
			return values;
		}

		private string StickyLoad(Guid id)
		{
			string file = StickyFile(id);
			return File.Exists(file) ? File.ReadAllText(file, Encoding.UTF8) : string.Empty;
		}

		private void SaveStickyValues()
		{
			if (0 == m_Documents.Length) return;
			ValidatedDocument last = m_Documents[m_Documents.Length - 1];
			for (int r = 0; r < m_Rules.Length; r++)
			{
				int f = m_FieldIndex[r];
				if (0 <= f && m_Rules[r].StickySave) File.WriteAllText(StickyFile(last.GetIndexDataId(f)), last.Values[f], Encoding.UTF8);
			}
		}

		/// <summary>The file the rules' setup dialogs keep a start value in, one a job, export and field.</summary>
		private string StickyFile(Guid id)
		{
			string path = Path.Combine(Path.Combine(Path.Combine(Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataDirectory, ExportConnector.StringId), "Sticky"), m_JobName), m_ExportId);
			Utilities.CreateDirectory(path);
			return Path.Combine(path, id + ".CBSticky");
		}

		#endregion

		#region Screen

		private ICbDocument CurrentDocument()
		{
			return 0 <= m_DocumentIndex ? m_Documents[m_DocumentIndex] : null;
		}

		private void ValidationDialog_Shown(object sender, EventArgs e)
		{
			if (m_CloseProgress) MisaRo.Rules.Extract.Message.ShowProgress.ExportProgress.Close();
			ValidationDialog_Resize(sender, e);
			int top = 0;
			for (int r = 0; r < m_Rules.Length; r++)
			{
				if (0 > m_FieldIndex[r]) continue;
				Control control = m_Rules[r].CreateControl(m_Batch.Name, CurrentDocument, r);
				control.Location = new Point(0, top);
				control.Width = panelFields.ClientSize.Width;
				panelFields.Controls.Add(control);
				top += control.Height;
				m_Rules[r].FocusChanged += Rule_FocusChanged;
				m_Rules[r].ValueChanged += Rule_ValueChanged;
			}
			// Opens on the first refused document.
			if (0 < m_Documents.Length) ShowDocument(Math.Max(0, Array.FindIndex(m_Documents, document => !document.Valid)));
		}

		private void ShowDocument(int d)
		{
			if (0 <= m_DocumentIndex) LeaveDocument();
			m_DocumentIndex = d;
			m_RuleIndex = -1;
			ValidatedDocument document = m_Documents[d];
			int failed = Check(d, true);
			m_Loading = true;
			for (int r = 0; r < m_Rules.Length; r++)
			{
				if (0 > m_FieldIndex[r]) continue;
				m_Rules[r].CheckStatus = m_CheckStatus[d][r];
				m_Rules[r].Text = document.Values[m_FieldIndex[r]];
			}
			m_Loading = false;
			for (int r = 0; r < m_Rules.Length; r++)
			{
				if (0 <= m_FieldIndex[r]) ShowValidity(r);
			}
			if (lstDocuments.SelectedIndex != d) lstDocuments.SelectedIndex = d;
			btnPreviousDocument.Enabled = 0 < d;
			btnNextDocument.Enabled = d + 1 < m_Documents.Length;
			int focus = 0 <= failed ? failed : Array.FindIndex(m_FieldIndex, f => 0 <= f);
			if (0 <= focus) SelectField(focus);
			else ShowPage(0);
		}

		/// <summary>Keeps the values shown and the document's state.</summary>
		private void LeaveDocument()
		{
			for (int r = 0; r < m_Rules.Length; r++)
			{
				if (0 <= m_FieldIndex[r]) SetValue(r, m_Rules[r].Text);
			}
			Check(m_DocumentIndex, false);
		}

		/// <summary>A batch-level field holds one value for all documents.</summary>
		private void SetValue(int r, string value)
		{
			int f = m_FieldIndex[r];
			m_Documents[m_DocumentIndex].Values[f] = value;
			if (!m_Rules[r].BatchLevel) return;
			foreach (ValidatedDocument document in m_Documents) document.Values[f] = value;
		}

		private Validity ShowValidity(int r)
		{
			ValidatedDocument document = m_Documents[m_DocumentIndex];
			m_Validity[r] = m_Rules[r].ShowValidity(0 < m_DocumentIndex ? m_Documents[m_DocumentIndex - 1] : null, document, m_FieldIndex[r], document.Values);
			m_FieldError[r] = m_Rules[r].ErrorText;
			if (r == m_RuleIndex) ShowFieldState();
			return m_Validity[r];
		}

		private void ShowFieldState()
		{
			imgPage.Valid = m_Validity[m_RuleIndex];
			lblError.Text = m_FieldError[m_RuleIndex];
		}

		/// <summary>Focuses a rule's control; false when it takes no focus (a view that can't be edited).</summary>
		private bool SelectField(int r)
		{
			SetRule(r);
			Control control = m_Rules[r].Control;
			return null != control && control.SelectNextControl(null, true, true, true, false);
		}

		/// <summary>Makes a rule the current one: its page with its zone, its state, OCR on drawing.</summary>
		private void SetRule(int r)
		{
			if (r == m_RuleIndex) return;
			if (0 <= m_RuleIndex && m_Rules[m_RuleIndex].ValidateOnLeave) ShowValidity(m_RuleIndex);
			m_RuleIndex = r;
			IValidateRuleExtract extract = m_Rules[r] as IValidateRuleExtract;
			imgPage.Tool = null != extract && extract.ExtractEnabled ? ImageViewer.ToolType.Select : ImageViewer.ToolType.ZoomArea;
			ShowPage(RulePage(r));
			ShowFieldState();
		}

		/// <summary>A negative page index counts from the last page; the result is clamped into the document.</summary>
		private int RulePage(int r)
		{
			int pageCount = m_Documents[m_DocumentIndex].PageCount;
			int pageIndex = m_Rules[r].PageIndex;
			if (0 > pageIndex) pageIndex += pageCount;
			return Math.Max(0, Math.Min(pageIndex, pageCount - 1));
		}

		private void ShowPage(int pageIndex)
		{
			ValidatedDocument document = m_Documents[m_DocumentIndex];
			m_PageIndex = Math.Max(0, Math.Min(pageIndex, document.PageCount - 1));
			btnPreviousPage.Enabled = 0 < m_PageIndex;
			btnNextPage.Enabled = m_PageIndex + 1 < document.PageCount;
			if (0 == document.PageCount)
			{
				imgPage.ClearImage();
				lblPage.Text = string.Empty;
				return;
			}
			// The current rule's zone is highlighted on the rule's own page.
			DisplayInfo displayInfo = 0 <= m_RuleIndex && RulePage(m_RuleIndex) == m_PageIndex ? m_Rules[m_RuleIndex].DisplayInfo : m_WholePage;
			imgPage.SetImage(document.GetPage(m_PageIndex + 1).OutputFileName, displayInfo);
			lblPage.Text = string.Format("Page {0} of {1}", m_PageIndex + 1, document.PageCount);
		}

		/// <summary>
		/// Enter on a field: the value counts as checked by the operator. Fields the rule maps (a
		/// database record) are filled, then a refused value stays focused, with its message when
		/// the settings or the rule ask for it; an accepted one moves on.
		/// </summary>
		private void ConfirmField()
		{
			int r = m_RuleIndex;
			IValidateRule rule = m_Rules[r];
			ValidatedDocument document = m_Documents[m_DocumentIndex];
			SetValue(r, rule.Text);
			m_CheckStatus[m_DocumentIndex][r] = rule.CheckStatus = true;
			object info;
			string[] values = (string[])document.Values.Clone();
			rule.PostProcess(document, m_FieldIndex[r], out info, values);
			for (int i = 0; i < values.Length; i++)
			{
				if (null != values[i]) document.Values[i] = values[i];
			}
			m_Loading = true;
			for (int q = 0; q < m_Rules.Length; q++)
			{
				int f = m_FieldIndex[q];
				if (0 <= f && q != r && m_Rules[q].Text != document.Values[f]) m_Rules[q].Text = document.Values[f];
			}
			m_Loading = false;
			for (int q = 0; q < m_Rules.Length; q++)
			{
				if (0 <= m_FieldIndex[q] && q != r) ShowValidity(q);
			}
			Check(m_DocumentIndex, false);
			if (Validity.Valid != ShowValidity(r))
			{
				if ((m_ShowErrorMessage || rule.ForceShowErrorMessage) && !string.IsNullOrEmpty(rule.ErrorText)) XtraMessageBox.Show(rule.ErrorText, rule.Label);
				return;
			}
			for (int next = r + 1; next < m_Rules.Length; next++)
			{
				if (0 <= m_FieldIndex[next] && SelectField(next)) return;
			}
			if (m_DocumentIndex + 1 < m_Documents.Length) ShowDocument(m_DocumentIndex + 1);
			else btnOK.Select();
		}

		private void Rule_FocusChanged(object sender, EventArgs e)
		{
			int r = Array.IndexOf(m_Rules, sender);
			if (0 <= r && 0 <= m_DocumentIndex) SetRule(r);
		}

		private void Rule_ValueChanged(object sender, EventArgs e)
		{
			int r = Array.IndexOf(m_Rules, sender);
			if (m_Loading || 0 > r || 0 > m_DocumentIndex) return;
			SetValue(r, m_Rules[r].Text);
			if (!m_Rules[r].ValidateOnLeave) ShowValidity(r);
		}

		private void imgPage_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// A zone drawn on the page is read (OCR) into the current field.
			IValidateRuleExtract rule = 0 <= m_RuleIndex ? m_Rules[m_RuleIndex] as IValidateRuleExtract : null;
			if (null == rule || !rule.ExtractEnabled) return;
			ValidatedDocument document = m_Documents[m_DocumentIndex];
			rule.Extract(document.GetPage(m_PageIndex + 1).OutputFileName, e.Rectangle, document.Number, document.PageCount, Utilities.DocumentSheetCount(document), document.Values, OriginalFileName(document));
		}

		private static string OriginalFileName(ICbDocument document)
		{
			IPageEx page = 0 < document.PageCount ? document.GetPage(1) as IPageEx : null;
			string originalFileName;
			if (null == page || !page.Properties.TryGetValue("InputFileName", out originalFileName) || null == originalFileName) return string.Empty;
			return originalFileName;
		}

		/// <summary>
		/// Export: every document must be valid (the screen never opens when invalid batches may
		/// be exported); the operator is taken to the first refused one.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (0 <= m_DocumentIndex) LeaveDocument();
			for (int d = 0; d < m_Documents.Length; d++) Check(d, true);
			int invalid = Array.FindIndex(m_Documents, document => !document.Valid);
			if (0 <= invalid && !m_ExportInvalidBatches)
			{
				// The values are kept already; the refused document is shown afresh.
				m_DocumentIndex = -1;
				ShowDocument(invalid);
				XtraMessageBox.Show(string.Format("Document {0} is not valid.\r\n{1}", invalid + 1, m_Documents[invalid].Error), Text);
				return;
			}
			if (m_ConfirmExport && DialogResult.Yes != XtraMessageBox.Show("Export the batch?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) return;
			DialogResult = DialogResult.OK;
		}

		private void lstDocuments_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (0 <= lstDocuments.SelectedIndex && lstDocuments.SelectedIndex != m_DocumentIndex && 0 <= m_DocumentIndex) ShowDocument(lstDocuments.SelectedIndex);
		}

		private void btnPreviousDocument_Click(object sender, EventArgs e)
		{
			if (0 < m_DocumentIndex) ShowDocument(m_DocumentIndex - 1);
		}

		private void btnNextDocument_Click(object sender, EventArgs e)
		{
			if (m_DocumentIndex + 1 < m_Documents.Length) ShowDocument(m_DocumentIndex + 1);
		}

		private void btnPreviousPage_Click(object sender, EventArgs e)
		{
			if (0 <= m_DocumentIndex) ShowPage(m_PageIndex - 1);
		}

		private void btnNextPage_Click(object sender, EventArgs e)
		{
			if (0 <= m_DocumentIndex) ShowPage(m_PageIndex + 1);
		}

		/// <summary>
		/// Enter in a field confirms it; in a multi-line field only Ctrl+Enter does, Enter starts a
		/// new line there.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Control focused = FromHandle(msg.HWnd);
			if (Keys.Enter == (keyData & ~Keys.Control) && 0 <= m_RuleIndex && null != focused && panelFields.Contains(focused))
			{
				TextBoxBase box = focused as TextBoxBase;
				if (Keys.Enter == keyData && null != box && box.Multiline) return base.ProcessCmdKey(ref msg, keyData);
				ConfirmField();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void ValidationDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode) imgPage.CtrlDown();
			else if (Keys.ShiftKey == e.KeyCode) imgPage.ShiftDown();
		}

		private void ValidationDialog_KeyUp(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode) imgPage.CtrlUp();
			else if (Keys.ShiftKey == e.KeyCode) imgPage.ShiftUp();
		}

		private void ValidationDialog_Resize(object sender, EventArgs e)
		{
			// The field panel takes the configured percentage of the window.
			panelFields.Width = ClientSize.Width * m_PanelWidth / 100;
		}

		private void ValidationDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The rules outlive the screen; their events must not keep it.
			foreach (IValidateRule rule in m_Rules)
			{
				rule.FocusChanged -= Rule_FocusChanged;
				rule.ValueChanged -= Rule_ValueChanged;
			}
			imgPage.Clear();
		}

		private void InitializeComponent()
		{
			imgPage = new ImageViewer();
			lstDocuments = new ListBoxControl();
			panelFields = new XtraScrollableControl();
			panelButtons = new Panel();
			lblPage = new LabelControl();
			lblError = new LabelControl();
			btnPreviousDocument = new SimpleButton();
			btnNextDocument = new SimpleButton();
			btnPreviousPage = new SimpleButton();
			btnNextPage = new SimpleButton();
			btnOK = new SimpleButton();
			btnCancel = new SimpleButton();
			panelButtons.SuspendLayout();
			SuspendLayout();
			// 
			// imgPage
			// 
			imgPage.BackColor = SystemColors.ControlDark;
			imgPage.Dock = DockStyle.Fill;
			imgPage.Name = "imgPage";
			imgPage.SelectionChanged += imgPage_SelectionChanged;
			// 
			// lstDocuments
			// 
			lstDocuments.Dock = DockStyle.Left;
			lstDocuments.Name = "lstDocuments";
			lstDocuments.TabStop = false;
			lstDocuments.Width = 150;
			lstDocuments.SelectedIndexChanged += lstDocuments_SelectedIndexChanged;
			// 
			// panelFields
			// 
			panelFields.Dock = DockStyle.Right;
			panelFields.Name = "panelFields";
			panelFields.TabIndex = 0;
			// 
			// panelButtons
			// 
			panelButtons.Controls.Add(btnPreviousDocument);
			panelButtons.Controls.Add(btnNextDocument);
			panelButtons.Controls.Add(btnPreviousPage);
			panelButtons.Controls.Add(lblPage);
			panelButtons.Controls.Add(btnNextPage);
			panelButtons.Controls.Add(lblError);
			panelButtons.Controls.Add(btnOK);
			panelButtons.Controls.Add(btnCancel);
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Size = new Size(1100, 41);
			panelButtons.Name = "panelButtons";
			panelButtons.TabIndex = 1;
			// 
			// btnPreviousDocument
			// 
			btnPreviousDocument.Location = new Point(8, 8);
			btnPreviousDocument.Name = "btnPreviousDocument";
			btnPreviousDocument.Size = new Size(120, 25);
			btnPreviousDocument.TabStop = false;
			btnPreviousDocument.Text = "&Previous";
			btnPreviousDocument.Click += btnPreviousDocument_Click;
			// 
			// btnNextDocument
			// 
			btnNextDocument.Location = new Point(132, 8);
			btnNextDocument.Name = "btnNextDocument";
			btnNextDocument.Size = new Size(120, 25);
			btnNextDocument.TabStop = false;
			btnNextDocument.Text = "&Next";
			btnNextDocument.Click += btnNextDocument_Click;
			// 
			// btnPreviousPage
			// 
			btnPreviousPage.Location = new Point(264, 8);
			btnPreviousPage.Name = "btnPreviousPage";
			btnPreviousPage.Size = new Size(30, 25);
			btnPreviousPage.TabStop = false;
			btnPreviousPage.Text = "<";
			btnPreviousPage.Click += btnPreviousPage_Click;
			// 
			// lblPage
			// 
			lblPage.AutoSize = true;
			lblPage.Location = new Point(300, 14);
			lblPage.Name = "lblPage";
			// 
			// btnNextPage
			// 
			btnNextPage.Location = new Point(380, 8);
			btnNextPage.Name = "btnNextPage";
			btnNextPage.Size = new Size(30, 25);
			btnNextPage.TabStop = false;
			btnNextPage.Text = ">";
			btnNextPage.Click += btnNextPage_Click;
			// 
			// lblError
			// 
			lblError.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblError.AutoSize = false;
			lblError.ForeColor = Color.Red;
			lblError.Location = new Point(422, 4);
			lblError.Name = "lblError";
			lblError.Size = new Size(458, 34);
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnOK.Location = new Point(890, 8);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(95, 25);
			btnOK.TabIndex = 0;
			btnOK.Text = "&Export";
			btnOK.Click += btnOK_Click;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(993, 8);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(95, 25);
			btnCancel.TabIndex = 1;
			btnCancel.Text = "Cancel";
			// 
			// ValidationDialog
			// 
			CancelButton = btnCancel;
			ClientSize = new Size(1100, 740);
			Controls.Add(imgPage);
			Controls.Add(panelFields);
			Controls.Add(lstDocuments);
			Controls.Add(panelButtons);
			KeyPreview = true;
			Name = "ValidationDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Shown += ValidationDialog_Shown;
			Resize += ValidationDialog_Resize;
			KeyDown += ValidationDialog_KeyDown;
			KeyUp += ValidationDialog_KeyUp;
			FormClosed += ValidationDialog_FormClosed;
			panelButtons.ResumeLayout(false);
			panelButtons.PerformLayout();
			ResumeLayout(false);
		}

		#endregion
	}

	/// <summary>
	/// A document under validation: pages, ids and labels of the batch's document, index values
	/// that the rules and the operator correct, the Valid flag and the first error.
	/// </summary>
	internal class ValidatedDocument : ICbDocument
	{
		private readonly ICbDocument m_Document;
		private readonly int m_Number;
		internal readonly string[] Values;
		internal bool Valid;
		internal string Error = string.Empty;

		internal ValidatedDocument(ICbDocument document, int number)
		{
			m_Document = document;
			m_Number = number;
			Valid = document.Valid;
			Values = new string[document.IndexDataCount];
			for (int i = 0; i < Values.Length; i++) Values[i] = document.GetIndexDataValue(i) ?? string.Empty;
		}

		public int Number
		{
			get { return m_Number; }
		}

		bool ICbDocument.Valid
		{
			get { return Valid; }
		}

		public DateTime CreationDateTime
		{
			get { return m_Document.CreationDateTime; }
		}

		public int IndexDataCount
		{
			get { return Values.Length; }
		}

		public Guid GetIndexDataId(int position)
		{
			return m_Document.GetIndexDataId(position);
		}

		public string GetIndexDataLabel(int position)
		{
			return m_Document.GetIndexDataLabel(position);
		}

		public string GetIndexDataValue(int position)
		{
			return Values[position];
		}

		public int PageCount
		{
			get { return m_Document.PageCount; }
		}

		public IPage GetPage(int pageNumber)
		{
			return m_Document.GetPage(pageNumber);
		}
	}
}
