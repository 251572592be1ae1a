using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using MisaRo.Controls;
using MisaRo.Dialog;
using MisaRo.Ocr;
using MisaRo.Rules.Extract;
using MisaRo.Rules.Validate.Field.Text;
using MisaRoLib;

namespace MisaRo.Rules.Validate
{
	/// <summary>
	/// What the setup dialogs of the date, multi-line, number, quick choice and text rules share,
	/// with the same settings and checks as VRuleDatabaseSetupDialog: the index field, its view,
	/// level and sticky value, the page and zone shown while indexing with the OCR settings, and
	/// the page viewer the zone is drawn on. A dialog fills these with SetRule, adds its own
	/// settings below with the Add* rows and checks them in CheckSettings.
	/// </summary>
	internal class VRuleSetupDialog : XtraForm
	{
		private readonly string m_JobName;
		private readonly string m_BatchName;
		private readonly string m_ExportId;
		private readonly ICbDocument[] m_Document;
		private readonly int m_StartDocument;
		protected readonly string[] m_IndexFieldNames;
		private int m_DocumentIndex = -1;
		private int m_PageIndex = -1;
		private RectangleF m_SelectionCm;
		private SizeF m_ImageSizeCm;
		private TocrSettings m_OcrSettings = new TocrSettings();
		private string m_TifFileName = string.Empty;

		private readonly IContainer components = new Container();
		private BarManager m_BarManager;
		private readonly Panel pnlSettings;
		private readonly List<GroupControl> m_Groups = new List<GroupControl>();
		private GroupControl m_Group;
		private int m_Y;
		private int m_RowY;
		private int m_Right;

		private readonly ComboBoxEdit lstIndexField, lstView, lstLevel, lstSticky, lstZone, lstZoneAlignment, lstZoom;
		private readonly TextEdit txtLabel, txtDescription, txtStartValue;
		private readonly CheckEdit chkSaveStartValue, chkOcr, chkRequired, chkAlwaysCheck, chkOnlyFirstDocument;
		private readonly SpinEdit txtPage, txtFontSize;
		private readonly SimpleButton btnOcr, btnTestOcr, btnGoToDocument;
		private readonly GroupControl grpDisplay;
		private CheckEdit chkCheckBlank, chkCheckNotBlank, chkIncrement;
		private ComboBoxEdit lstCursor;
		private SpinEdit txtIncrementCount;
		private readonly DrawSelection imgPage;
		private readonly LabelControl txtDocumentNumber, txtPageNumber;
		private readonly SimpleButton[] m_DocumentButtons, m_PageButtons;

		/// <summary>
		/// Without firstDocument the dialog doesn't offer the "First document only" check, for a
		/// rule whose Setup keeps its own value.
		/// </summary>
		protected VRuleSetupDialog(string ruleName, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, string[] indexFieldNames, string[] freeIndexFieldNames, bool firstDocument = true)
		{
			m_JobName = jobName;
			m_BatchName = batchName;
			m_ExportId = exportId;
			m_Document = documents;
			m_StartDocument = currentDocument;
			m_IndexFieldNames = indexFieldNames;

			Text = ruleName + " - Setup";
			ClientSize = new Size(1000, 680);
			StartPosition = FormStartPosition.CenterParent;
			KeyPreview = true;

			// The page viewer with the document and page navigation above it.
			Panel pnlImage = new Panel { Dock = DockStyle.Fill };
			imgPage = new DrawSelection { Dock = DockStyle.Fill, ScrollWheelStep = 2 };
			imgPage.RectangleChanged += RectangleChanged;
			Panel pnlNavigation = new Panel { Dock = DockStyle.Top, Height = 58 };
			m_DocumentButtons = NavigationButtons(pnlNavigation, "Document:", 4, out txtDocumentNumber, delegate(int i) { SetDocument(new int[] { 0, m_DocumentIndex - 1, m_DocumentIndex + 1, m_Document.Length - 1 }[i]); });
			btnGoToDocument = new SimpleButton { Text = "Go To", Location = new Point(312, 4), Size = new Size(50, 23), Enabled = 0 < m_Document.Length };
			btnGoToDocument.Click += btnGoToDocument_Click;
			pnlNavigation.Controls.Add(btnGoToDocument);
			m_PageButtons = NavigationButtons(pnlNavigation, "Page:", 31, out txtPageNumber, delegate(int i) { SetPage(new int[] { 0, m_PageIndex - 1, m_PageIndex + 1, m_Document[m_DocumentIndex].PageCount - 1 }[i]); });
			pnlImage.Controls.Add(imgPage);
			pnlImage.Controls.Add(pnlNavigation);

			pnlSettings = new Panel { Dock = DockStyle.Left, Width = 450, AutoScroll = true };

			Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 36, Width = ClientSize.Width };
			SimpleButton btnOK = new SimpleButton { Text = "OK", Size = new Size(90, 23), Location = new Point(ClientSize.Width - 196, 7), Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btnOK.Click += btnOK_Click;
			SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(90, 23), Location = new Point(ClientSize.Width - 100, 7), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
			pnlButtons.Controls.Add(btnOK);
			pnlButtons.Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;

			Controls.Add(pnlImage);
			Controls.Add(pnlSettings);
			Controls.Add(pnlButtons);

			// Index field.
			AddGroup("Index field");
			lstIndexField = AddList("Index field:", freeIndexFieldNames, -1);
			lstIndexField.SelectedIndexChanged += lstIndexField_SelectedIndexChanged;
			txtLabel = AddText("Label:", string.Empty);
			txtDescription = AddText("Description:", string.Empty);
			// The stored view and the list position are in different orders, as in the database
			// rule: the View property maps them back.
			lstView = AddList("View:", new object[] { "Input", "Input (manual navigation)", "Read only", "Hidden" }, 0);
			lstView.SelectedIndexChanged += EnableControls;
			lstLevel = AddList("Level:", new object[] { "Batch", "Document" }, 1);
			lstLevel.SelectedIndexChanged += EnableControls;
			lstSticky = AddList("Sticky:", new object[] { "Off", "Automatic", "Check" }, 0);
			txtStartValue = AddText("Start value:", string.Empty);
			chkSaveStartValue = AddCheck("Stay sticky between batches", false);
			chkSaveStartValue.CheckedChanged += EnableControls;
			chkSaveStartValue.CheckedChanged += delegate { StickyLoad(); };

			// Page and zone shown while indexing, with the OCR that reads the zone.
			grpDisplay = AddGroup("Display");
			txtPage = AddSpin("On page:", 1, -9999, 9999);
			txtPage.EditValueChanged += delegate { SetRulePage(); };
			lstZone = AddList("Zone:", new object[] { "Lasso", "Full page", "Top half", "Bottom half" }, 0);
			lstZone.SelectedIndexChanged += delegate { imgPage.SelectionType = SelectionType; };
			lstZone.SelectedIndexChanged += EnableControls;
			lstZoneAlignment = AddList("Align zone:", new object[] { "with Top Left", "with Bottom Left", "with Top Right", "with Bottom Right" }, 0);
			lstZoom = AddList("Zoom:", new object[] { "Whole page", "Page width", "Page height", "Zone", "Font size" }, 0);
			lstZoom.SelectedIndexChanged += EnableControls;
			txtFontSize = AddSpin("Font size:", 12, 1, 999);
			chkOcr = AddCheck("Rubber band OCR", false, 150);
			chkOcr.CheckedChanged += EnableControls;
			btnOcr = AddBeside(new SimpleButton { Text = "Setup..." }, 80);
			btnOcr.Click += btnOcr_Click;
			btnTestOcr = AddBeside(new SimpleButton { Text = "Test" }, 80);
			btnTestOcr.Click += btnTestOcr_Click;

			// The rule's own settings follow the checks every rule has.
			AddGroup(ruleName);
			chkRequired = AddCheck("Required", false);
			chkRequired.CheckedChanged += EnableControls;
			chkAlwaysCheck = AddCheck("Always check", false);
			chkAlwaysCheck.CheckedChanged += EnableControls;
			chkOnlyFirstDocument = firstDocument ? AddCheck("First document only", false) : new CheckEdit();
			EnableControls(null, EventArgs.Empty);

			Load += VRuleSetupDialog_Load;
			FormClosing += VRuleSetupDialog_FormClosing;
			KeyDown += VRuleSetupDialog_KeyDown;
			KeyUp += VRuleSetupDialog_KeyUp;
		}

		/// <summary>
		/// Fills the settings every rule has. The label is set after the index field, whose change
		/// copies the field name into it.
		/// </summary>
		protected void SetRule(string indexFieldName, string label, string description, int pageIndex, SelectionType selectionType, RectangleF clipCm, SizeF imageSizeCm, ContentAlignment alignment, int view, bool ocr, TocrSettings ocrSettings, bool alwaysCheck, bool firstDocument, bool required, bool batchLevel, bool sticky, bool checkSticky, string stickyStartValue, bool stickySave, Zoom zoomType, int fontSize)
		{
			lstIndexField.Text = indexFieldName;
			txtLabel.Text = string.IsNullOrEmpty(indexFieldName) ? string.Empty : label;
			txtDescription.Text = description;
			txtPage.Value = 0 <= pageIndex ? pageIndex + 1 : pageIndex;
			m_SelectionCm = clipCm;
			m_ImageSizeCm = imageSizeCm;
			lstZone.SelectedIndex = SelectionType.BottomHalf < selectionType ? 0 : (int)selectionType;
			lstZoneAlignment.SelectedIndex = ContentAlignment.BottomLeft == alignment ? 1 : ContentAlignment.TopRight == alignment ? 2 : ContentAlignment.BottomRight == alignment ? 3 : 0;
			lstView.SelectedIndex = new int[] { 0, 2, 3, 1 }[view];
			chkOcr.Checked = ocr;
			m_OcrSettings = ocrSettings;
			chkAlwaysCheck.Checked = alwaysCheck;
			chkOnlyFirstDocument.Checked = firstDocument;
			chkRequired.Checked = required;
			lstLevel.SelectedIndex = batchLevel ? 0 : 1;
			lstSticky.SelectedIndex = sticky ? (checkSticky ? 2 : 1) : 0;
			txtStartValue.Text = stickyStartValue;
			chkSaveStartValue.Checked = stickySave;
			lstZoom.SelectedIndex = new int[] { 0, 1, 2, 4, 0, 0, 3 }[(int)zoomType];
			txtFontSize.Value = fontSize;
		}

		internal string IndexFieldName { get { return lstIndexField.Text; } }
		internal string Label { get { return 0 == txtLabel.Text.Trim().Length ? IndexFieldName : txtLabel.Text.Trim(); } }
		internal string Description { get { return txtDescription.Text; } }
		/// <summary>Shown one-based, stored zero-based; 0 and negative pages (from the end) pass unchanged.</summary>
		internal int PageIndex { get { return 0 < txtPage.Value ? (int)txtPage.Value - 1 : (int)txtPage.Value; } }
		internal SelectionType SelectionType { get { return (SelectionType)Math.Max(0, lstZone.SelectedIndex); } }
		internal RectangleF ClipCm { get { return m_SelectionCm; } }
		internal SizeF ImageSizeCm { get { return m_ImageSizeCm; } }
		internal ContentAlignment Alignment { get { return new ContentAlignment[] { ContentAlignment.TopLeft, ContentAlignment.BottomLeft, ContentAlignment.TopRight, ContentAlignment.BottomRight }[lstZoneAlignment.SelectedIndex]; } }
		internal int View { get { return new int[] { 0, 3, 1, 2 }[lstView.SelectedIndex]; } }
		internal bool Ocr { get { return chkOcr.Checked; } }
		internal TocrSettings OcrSettings { get { return m_OcrSettings; } }
		internal bool AlwaysCheck { get { return chkAlwaysCheck.Checked; } }
		internal bool FirstDocument { get { return chkOnlyFirstDocument.Checked; } }
		internal bool Required { get { return chkRequired.Checked; } }
		internal bool BatchLevel { get { return 0 == lstLevel.SelectedIndex; } }
		internal bool Sticky { get { return 0 != lstSticky.SelectedIndex; } }
		internal bool CheckSticky { get { return 2 == lstSticky.SelectedIndex; } }
		internal string StickyStartValue { get { return txtStartValue.Text; } }
		internal bool StickySave { get { return chkSaveStartValue.Checked; } }
		internal Zoom ZoomType { get { return new Zoom[] { Zoom.Clip, Zoom.FitHorizontal, Zoom.FitVertical, Zoom.FitZone, Zoom.FontSize }[lstZoom.SelectedIndex]; } }
		internal int FontSize { get { return (int)txtFontSize.Value; } }
		internal bool CheckBlank { get { return null != chkCheckBlank && chkCheckBlank.Checked; } }
		internal bool CheckNotBlank { get { return null != chkCheckNotBlank && chkCheckNotBlank.Checked; } }
		internal FieldCursorInfo CursorInfo { get { return null == lstCursor ? FieldCursorInfo.SelectAll : (FieldCursorInfo)lstCursor.SelectedIndex; } }
		internal bool Increment { get { return null != chkIncrement && chkIncrement.Checked; } }
		internal int IncrementCount { get { return null == txtIncrementCount ? 1 : (int)txtIncrementCount.Value; } }

		/// <summary>The checks of a blank or filled value and the cursor, for rules with a text box.</summary>
		protected void AddEntryRows(bool checkBlank, bool checkNotBlank, FieldCursorInfo cursorInfo)
		{
			chkCheckBlank = AddCheck("Check if blank", checkBlank);
			chkCheckNotBlank = AddCheck("Check if not blank", checkNotBlank);
			lstCursor = AddList("Cursor:", new object[] { "Preselect all", "In front", "At end" }, (int)cursorInfo);
			EnableControls(null, EventArgs.Empty);
		}

		/// <summary>A blank field takes the last value plus the step; the start value is the first one.</summary>
		protected void AddIncrementRows(bool increment, int incrementCount)
		{
			chkIncrement = AddCheck("Increment sticky value by", increment, 170);
			txtIncrementCount = AddBeside(new SpinEdit(), 60);
			txtIncrementCount.Properties.MinValue = -9999;
			txtIncrementCount.Properties.MaxValue = 9999;
			txtIncrementCount.Value = incrementCount;
			chkIncrement.CheckedChanged += EnableControls;
			EnableControls(null, EventArgs.Empty);
		}

		/// <summary>Throws with the message to show when a setting of the rule is wrong.</summary>
		protected virtual void CheckSettings()
		{
		}

		#region Rows

		private GroupControl AddGroup(string caption)
		{
			m_Group = new GroupControl { Text = caption, Width = 420 };
			m_Groups.Add(m_Group);
			pnlSettings.Controls.Add(m_Group);
			m_Y = 26;
			return m_Group;
		}

		/// <summary>A row of the last group: the caption on the left (none for a check box) and the control.</summary>
		internal T AddRow<T>(string caption, T control, int width) where T : Control
		{
			if (null != caption)
			{
				m_Group.Controls.Add(new LabelControl { Text = caption, Location = new Point(8, m_Y + 3) });
			}
			control.Location = new Point(null == caption ? 8 : 140, m_Y);
			control.Width = width;
			m_Group.Controls.Add(control);
			m_RowY = m_Y;
			m_Right = control.Right;
			m_Y += Math.Max(26, control.Height + 6);
			m_Group.Height = m_Y + 4;
			return control;
		}

		/// <summary>A control to the right of the last row's control.</summary>
		internal T AddBeside<T>(T control, int width) where T : Control
		{
			control.SetBounds(m_Right + 6, m_RowY - (control is SimpleButton ? 1 : 0), width, control is SimpleButton ? 23 : control.Height);
			m_Group.Controls.Add(control);
			m_Right = control.Right;
			return control;
		}

		internal CheckEdit AddCheck(string caption, bool value, int width = 400)
		{
			CheckEdit check = new CheckEdit();
			check.Properties.Caption = caption;
			check.Checked = value;
			return AddRow(null, check, width);
		}

		internal SpinEdit AddSpin(string caption, decimal value, decimal minimum, decimal maximum)
		{
			SpinEdit spin = new SpinEdit();
			spin.Properties.MinValue = minimum;
			spin.Properties.MaxValue = maximum;
			spin.Value = value;
			return AddRow(caption, spin, 70);
		}

		/// <summary>A list to choose from; an index out of the list selects nothing.</summary>
		internal ComboBoxEdit AddList(string caption, object[] items, int index, int width = 200)
		{
			ComboBoxEdit list = new ComboBoxEdit();
			list.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			list.Properties.Items.AddRange(items);
			list.SelectedIndex = index < items.Length ? index : -1;
			return AddRow(caption, list, width);
		}

		internal TextEdit AddText(string caption, string text, int width = 270)
		{
			return AddRow(caption, new TextEdit { Text = text }, width);
		}

		/// <summary>A menu that opens below the button beside a text box, as the neighbouring dialogs have.</summary>
		internal PopupMenu AddMenu(SimpleButton button)
		{
			if (null == m_BarManager)
			{
				m_BarManager = new BarManager(components) { Form = this };
			}
			PopupMenu menu = new PopupMenu(components) { Manager = m_BarManager };
			button.Click += delegate { Utilities.ShowMenu(this, button, menu); };
			return menu;
		}

		#endregion Rows

		#region Settings

		private void lstIndexField_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtLabel.Text = IndexFieldName;
			StickyLoad();
		}

		/// <summary>
		/// Enables what applies to the settings made, as VRuleDatabaseSetupDialog does: a read only
		/// or hidden field isn't checked, and a hidden one isn't shown.
		/// </summary>
		private void EnableControls(object sender, EventArgs e)
		{
			bool input = 1 != View && 2 != View;
			grpDisplay.Enabled = 2 != View;
			chkRequired.Enabled = chkAlwaysCheck.Enabled = chkOcr.Enabled = input;
			btnOcr.Enabled = btnTestOcr.Enabled = input && Ocr;
			// Only a document level field takes its value from the last document, and a batch
			// level one is checked on the first document only.
			lstSticky.Enabled = !BatchLevel;
			chkOnlyFirstDocument.Enabled = input && AlwaysCheck;
			chkOnlyFirstDocument.Properties.ReadOnly = BatchLevel;
			if (chkOnlyFirstDocument.Enabled && BatchLevel)
			{
				chkOnlyFirstDocument.Checked = true;
			}
			txtStartValue.Enabled = StickySave || Increment;
			txtFontSize.Enabled = Zoom.FontSize == ZoomType;
			// The alignment only applies to a drawn zone.
			lstZoneAlignment.Enabled = SelectionType.Lasso == SelectionType;
			if (null != lstCursor)
			{
				// A required field can't be blank, so the blank checks don't apply.
				chkCheckBlank.Enabled = chkCheckNotBlank.Enabled = input && !Required;
				lstCursor.Enabled = input;
			}
		}

		/// <summary>
		/// The start value a field keeps between batches lives in a file per job, export and field
		/// (by the field's id in the first document); null when the field isn't in the batch.
		/// </summary>
		private string StickyFile()
		{
			for (int i = 0; i < m_Document[0].IndexDataCount; i++)
			{
				if (IndexFieldName == m_Document[0].GetIndexDataLabel(i))
				{
					string path = Path.Combine(Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataDirectory, ExportConnector.StringId), "Sticky", m_JobName, m_ExportId);
					Utilities.CreateDirectory(path);
					return Path.Combine(path, m_Document[0].GetIndexDataId(i) + ".CBSticky");
				}
			}
			return null;
		}

		private void StickyLoad()
		{
			string file = StickySave ? StickyFile() : null;
			if (null != file && File.Exists(file) && 0 < new FileInfo(file).Length)
			{
				txtStartValue.Text = File.ReadAllText(file, Encoding.UTF8);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.None;
			try
			{
				if (-1 == lstIndexField.SelectedIndex)
				{
					lstIndexField.Focus();
					throw new Exception("Please select the index field.");
				}
				if (0 == View && 0 == txtPage.Value)
				{
					txtPage.Focus();
					throw new Exception("Please select the page to be shown by default.");
				}
				if (0 == View && SelectionType.Lasso == SelectionType && !imgPage.IsRectangleValid())
				{
					imgPage.Focus();
					throw new Exception("Please draw a rectangle around the image part to be highlighted during indexing.");
				}
				CheckSettings();
				// Saved last, so nothing is written while a check can still fail.
				string file = StickySave ? StickyFile() : null;
				if (null != file)
				{
					File.WriteAllText(file, StickyStartValue, Encoding.UTF8);
				}
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text);
			}
		}

		#endregion Settings

		#region Page

		/// <summary>A row of First, Prev., the number, Next and Last; click gets the button's index.</summary>
		private SimpleButton[] NavigationButtons(Panel panel, string caption, int y, out LabelControl number, Action<int> click)
		{
			panel.Controls.Add(new LabelControl { Text = caption, Location = new Point(4, y + 4) });
			List<SimpleButton> buttons = new List<SimpleButton>();
			number = new LabelControl { AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Size = new Size(70, 23) };
			int x = 66;
			foreach (string text in new string[] { "First", "Prev.", null, "Next", "Last" })
			{
				if (null == text)
				{
					number.Location = new Point(x, y);
					panel.Controls.Add(number);
					x += 72;
					continue;
				}
				SimpleButton button = new SimpleButton { Text = text, Location = new Point(x, y), Size = new Size(40, 23), Enabled = false };
				int index = buttons.Count;
				button.Click += delegate { click(index); };
				panel.Controls.Add(button);
				buttons.Add(button);
				x += 42;
			}
			return buttons.ToArray();
		}

		private void btnGoToDocument_Click(object sender, EventArgs e)
		{
			using (GoToDocumentDialog goToDocumentDialog = new GoToDocumentDialog(m_Document.Length))
			{
				if (DialogResult.OK == goToDocumentDialog.ShowDialog())
				{
					SetDocument(goToDocumentDialog.DocumentNumber - 1);
				}
			}
		}

		private void SetDocument(int documentIndex)
		{
			if (0 <= documentIndex && m_Document.Length > documentIndex)
			{
				m_DocumentIndex = documentIndex;
				m_DocumentButtons[0].Enabled = m_DocumentButtons[1].Enabled = 0 < m_DocumentIndex;
				m_DocumentButtons[2].Enabled = m_DocumentButtons[3].Enabled = m_Document.Length > m_DocumentIndex + 1;
				txtDocumentNumber.Text = string.Format("{0} / {1}", m_DocumentIndex + 1, m_Document.Length);
				SetRulePage();
			}
		}

		/// <summary>Shows the rule's page of the document: a negative page counts from the end, and the page is kept in the document.</summary>
		private void SetRulePage()
		{
			if (0 <= m_DocumentIndex)
			{
				int pageCount = m_Document[m_DocumentIndex].PageCount;
				int pageIndex = 0 > PageIndex ? pageCount + PageIndex : PageIndex;
				SetPage(Math.Max(0, Math.Min(pageCount - 1, pageIndex)));
			}
		}

		private void SetPage(int pageIndex)
		{
			int pageCount = m_Document[m_DocumentIndex].PageCount;
			if (0 <= pageIndex && pageCount > pageIndex || 0 == pageCount)
			{
				m_PageIndex = pageIndex;
				txtPageNumber.Text = 0 < pageCount ? string.Format("{0} / {1}", m_PageIndex + 1, pageCount) : string.Empty;
				m_PageButtons[0].Enabled = m_PageButtons[1].Enabled = 0 < m_PageIndex;
				m_PageButtons[2].Enabled = m_PageButtons[3].Enabled = pageCount > m_PageIndex + 1;
				SetImage();
			}
		}

		/// <summary>
		/// Shows the page with the zone. A zone aligned to the right or bottom keeps its distance
		/// from that edge of a page of another size; zone and page size then follow this page.
		/// </summary>
		private void SetImage()
		{
			m_TifFileName = string.Empty;
			imgPage.ClearImage();
			if (0 <= m_PageIndex && m_Document[m_DocumentIndex].PageCount > m_PageIndex)
			{
				m_TifFileName = m_Document[m_DocumentIndex].GetPage(m_PageIndex + 1).OutputFileName;
				bool right = ContentAlignment.TopRight == Alignment || ContentAlignment.BottomRight == Alignment;
				bool bottom = ContentAlignment.BottomLeft == Alignment || ContentAlignment.BottomRight == Alignment;
				imgPage.SetImage(m_TifFileName, SelectionType, right ? m_ImageSizeCm.Width : 0, bottom ? m_ImageSizeCm.Height : 0, m_SelectionCm);
				if (SelectionType.Lasso == SelectionType && imgPage.IsRectangleValid())
				{
					m_SelectionCm = imgPage.ClipCoordinatesRectangleCm;
				}
				m_ImageSizeCm = imgPage.ImageSizeCm;
			}
		}

		private void RectangleChanged(object sender, EventArgs e)
		{
			if (imgPage.Clip && imgPage.Enabled)
			{
				if (imgPage.IsRectangleValid())
				{
					m_SelectionCm = imgPage.ClipCoordinatesRectangleCm;
					m_ImageSizeCm = imgPage.ImageSizeCm;
				}
				else
				{
					imgPage.ClearSelection();
				}
			}
		}

		private void VRuleSetupDialog_Load(object sender, EventArgs e)
		{
			int y = 0;
			foreach (GroupControl group in m_Groups)
			{
				group.Location = new Point(4, y + 4);
				y = group.Bottom;
			}
			MinimumSize = Size;
			WindowState = FormWindowState.Maximized;
			SetDocument(m_StartDocument);
		}

		private void VRuleSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			imgPage.Clear();
		}

		private void VRuleSetupDialog_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl and Shift change how the zone is drawn.
			if (Keys.ControlKey == e.KeyCode)
			{
				imgPage.CtrlDown();
			}
			else if (Keys.ShiftKey == e.KeyCode)
			{
				imgPage.ShiftDown();
			}
		}

		private void VRuleSetupDialog_KeyUp(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode)
			{
				imgPage.CtrlUp();
			}
			else if (Keys.ShiftKey == e.KeyCode)
			{
				imgPage.ShiftUp();
			}
		}

		#endregion Page

		#region OCR

		private bool ValidSnippet()
		{
			string message = string.IsNullOrEmpty(m_TifFileName) ? "No page is currently selected." :
				SelectionType.Lasso == SelectionType && !imgPage.IsRectangleValid() ? "Please draw a rectangle around the image part to be processed." : null;
			if (null != message)
			{
				XtraMessageBox.Show(message, Text);
			}
			return null == message;
		}

		private void btnOcr_Click(object sender, EventArgs e)
		{
			if (ValidSnippet())
			{
				using (OcrSetupDialog ocrSetupDialog = new OcrSetupDialog(m_JobName, m_BatchName, OriginalFileName(), m_TifFileName, SelectionType.FullPage == SelectionType, ClipCm, ImageSizeCm, Alignment, m_OcrSettings, m_IndexFieldNames))
				{
					if (DialogResult.OK == ocrSetupDialog.ShowDialog())
					{
						m_OcrSettings = ocrSetupDialog.OcrSettings;
					}
				}
			}
		}

		/// <summary>Reads the zone with the OCR settings, replacing text with sample batch values.</summary>
		private void btnTestOcr_Click(object sender, EventArgs e)
		{
			if (ValidSnippet())
			{
				BitmapExt.ColorMode colorMode;
				string snippet = Tocr.OcrSnippet(m_TifFileName, SelectionType.FullPage == SelectionType, ClipCm, ImageSizeCm, Alignment, m_OcrSettings, out colorMode);
				TextBy[] textBy = new TextBy[m_OcrSettings.Replace ? m_OcrSettings.TextBy.Length : 0];
				for (int i = 0; i < textBy.Length; i++)
				{
					textBy[i] = new TextBy(Evaluate(m_OcrSettings.TextBy[i].Text), Evaluate(m_OcrSettings.TextBy[i].By));
				}
				string text = string.Join(Environment.NewLine, Tocr.OcrFile(snippet, new Tiff(snippet).Resolution, m_OcrSettings, textBy, m_OcrSettings.OcrFormatter));
				XtraMessageBox.Show(0 == text.Length ? "{No text found}" : text, "OCR Result");
			}
		}

		private string Evaluate(string formula)
		{
			try
			{
				return EvaluateSetFieldValue.Instance.Evaluate(formula, 1, m_JobName, m_BatchName, 13579, 54321, 36791, DateTime.Now, 12345, 456, 228, m_IndexFieldNames, OriginalFileName());
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		/// <summary>The input file name the host stored on the document's first page, else empty.</summary>
		private string OriginalFileName()
		{
			string originalFileName = null;
			IPageEx page = 0 < m_Document[m_DocumentIndex].PageCount ? m_Document[m_DocumentIndex].GetPage(1) as IPageEx : null;
			if (null != page)
			{
				page.Properties.TryGetValue("InputFileName", out originalFileName);
			}
			return originalFileName ?? string.Empty;
		}

		#endregion OCR

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The text type rows of the text and multi-line setup dialogs, the settings
	/// NoMatchValidationDialog edits: the type (every text type the rules read), and for the
	/// plain format type the validation mask, its minimum length and the custom characters.
	/// </summary>
	internal class TextTypeRows
	{
		private readonly ComboBoxEdit lstType;
		private readonly TextEdit txtMask;
		private readonly SpinEdit txtMinimumLength;
		private readonly Control[] m_FormatRows;
		private CustomCharacterMask m_CustomCharacterMask;

		internal TextTypeRows(VRuleSetupDialog dialog, ITextType textType, string mask, int minimumLength, CustomCharacterMask customCharacterMask, string[] indexFieldNames)
		{
			List<ITextType> textTypes = new List<ITextType>
			{
				new TextTypeFormat(), new TextTypeAbn(), new TextTypeNationalNumberBe(), new TextTypeVcsBe(), new TextTypeVatBe(), new TextTypeBoletoBancario(),
				new TextTypeBsn(), new TextTypeCpf(), new TextTypeCnpj(), new TextTypeDanfe(), new TextTypeVatNl(), new TextTypeVatFr(), new TextTypeVatDe(),
				new TextTypeInamiRiziv(), new TextTypeGreekInsert(), new TextTypeKbc(), new TextTypeLuhn(), new TextTypeMatchingFile(), new TextTypeOysterCard(),
				new TextTypeVatPl(), new TextTypeVatPt(), new TextTypeVatZa(), new TextTypeVatEs(), new TextTypeVatUk(), new TextTypeWeightedMod11()
			};
			// The rule's own type keeps its settings: a copy of it takes its place in the list, so
			// that a setup done here is lost on Cancel.
			int index = textTypes.FindIndex(t => t.Id == textType.Id);
			if (0 <= index)
			{
				textTypes[index] = Copy(textType);
			}
			lstType = dialog.AddList("Type:", textTypes.ToArray(), Math.Max(0, index));
			SimpleButton btnType = dialog.AddBeside(new SimpleButton { Text = "Setup..." }, 60);
			btnType.Click += delegate { TextType.Setup(indexFieldNames); };
			txtMask = dialog.AddText("Mask:", ValidateMask.Instance.Localize(mask), 200);
			SimpleButton btnMask = dialog.AddBeside(new SimpleButton { Text = "..." }, 60);
			ValidateMask.Instance.UpdateMenu(dialog.AddMenu(btnMask), delegate(object sender, ItemClickEventArgs e) { ValidateText.UpdateText(txtMask, e.Item); });
			txtMinimumLength = dialog.AddSpin("Minimum length:", minimumLength, 0, 999);
			SimpleButton btnCustomCharacters = dialog.AddBeside(new SimpleButton { Text = "Custom characters..." }, 124);
			btnCustomCharacters.Click += btnCustomCharacters_Click;
			m_CustomCharacterMask = customCharacterMask;
			m_FormatRows = new Control[] { txtMask, btnMask, txtMinimumLength, btnCustomCharacters };
			EventHandler typeChanged = delegate
			{
				// Bit 1 of Options marks a type with its own setup; only the format type uses the mask.
				btnType.Enabled = 0 != (1 & TextType.Options());
				foreach (Control control in m_FormatRows)
				{
					control.Enabled = 0 == lstType.SelectedIndex;
				}
			};
			lstType.SelectedIndexChanged += typeChanged;
			typeChanged(null, EventArgs.Empty);
		}

		internal ITextType TextType { get { return (ITextType)lstType.SelectedItem; } }
		internal string Mask { get { return ValidateMask.Instance.Normalize(txtMask.Text); } }
		internal int MinimumLength { get { return (int)txtMinimumLength.Value; } }
		internal CustomCharacterMask CustomCharacterMask { get { return m_CustomCharacterMask; } }

		private static ITextType Copy(ITextType textType)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				Serializer writer = new Serializer(stream);
				writer.Write(textType.Id);
				textType.Serialize(writer);
				stream.Position = 0;
				return VRuleText.DeserializeTextType(new Deserializer(stream));
			}
		}

		private void btnCustomCharacters_Click(object sender, EventArgs e)
		{
			using (CustomCharacterMaskSetupDialog dialog = new CustomCharacterMaskSetupDialog(m_CustomCharacterMask))
			{
				if (DialogResult.OK == dialog.ShowDialog())
				{
					m_CustomCharacterMask = dialog.CustomCharacterMask;
				}
			}
		}

		/// <summary>The checks of NoMatchValidationDialog: a mask that reads, and a minimum length within it.</summary>
		internal void Check()
		{
			if (0 != lstType.SelectedIndex)
			{
				// Another type doesn't use the mask, so a wrong one is dropped.
				try
				{
					new ExpandedMask(Mask);
				}
				catch (Exception)
				{
					txtMask.Text = string.Empty;
				}
			}
			if (0 < txtMask.Text.Length)
			{
				int length;
				try
				{
					length = new ExpandedMask(Mask).Length;
				}
				catch (Exception)
				{
					txtMask.Focus();
					throw new Exception("Invalid Mask");
				}
				if (txtMinimumLength.Value > length)
				{
					txtMinimumLength.Focus();
					throw new Exception(string.Format("The minimum length may not exceed the mask length: {0}", length));
				}
			}
		}
	}
}
