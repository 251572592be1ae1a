/*
 * Edits the settings of a database validation rule in a DevExpress form. The constructor copies
 * each rule value into a control or a private field, and the internal read-only properties read
 * them back for the caller, converting list positions back into stored codes. Calling
 * ShowDialog(bool) records whether a connection is wanted. Load then selects the start document
 * and starts a timer whose first tick connects with the entered credentials. Editing the DSN, user
 * name or password calls Disconnect, and closing records the live connection state and the image
 * size before releasing the connection and the image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Controls;
using MisaRo.Ocr;
using MisaRo.Rules.Validate.Field.Database.Properties;
using MisaRoLib;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Validate.Field.Database
{
	internal partial class VRuleDatabaseSetupDialog : XtraForm
	{
		private readonly string	   m_JobName;
		private readonly string	   m_BatchName;
		private readonly string	   m_ExportId;
		private readonly ICbDocument[] m_Document; 
		/// <summary>
		/// Document index passed in by the caller and handed to SetDocument when the form loads.
		/// </summary>
		private readonly int   m_StartDocument; 
		/// <summary>
		/// Both indexes stay -1 until SetDocument runs from the Load handler.
		/// </summary>
		private int	   m_DocumentIndex;
		private int	   m_PageIndex;
		/// <summary>
		/// Selected zone in centimetres, loaded from rule.ClipCm and returned as-is by ClipCm.
		/// </summary>
		private RectangleF	   m_SelectionCm;
		private SizeF    m_ImageSizeCm;
		private readonly string			 m_LogDirectory;
		private readonly Dictionary<string, string>			 m_IndexFieldMapping;
		private readonly List<string>		 m_IndexFieldNames;
		private IDbConnector   m_Db;
		private bool   m_ShouldConnect;
		private bool   m_Connected;
		private MisaRoLib.Field[]		 m_DbQueryFields;
		private MisaRoLib.Field[]		 m_DbMapFields;
		/// <summary>
		/// Copies of the DSN, user name and password taken when the timer tick starts the automatic
		/// connect.
		/// </summary>
		private string   m_Connected_Dsn;
		private string   m_Connected_UserName;
		private string   m_Connected_Password;
		private TocrSettings m_OcrSettings;
		private ITextType		 m_TextType;
		private string			 m_Mask;
		private int	   m_MinimumLength;
		private CustomCharacterMask m_CustomCharacterMask;
		/// <summary>
		/// Filter settings are loaded from the rule and handed back unchanged by their getters; no
		/// control in this form edits them.
		/// </summary>
		private bool   m_FilterTable; 
		private string[]	   m_FilterField; 
		private int[]	   m_FilterType; 
		private string[]	   m_FilterValue;
		private string   m_TifFileName = string.Empty;

		private LabelControl lblPageNumber;
		private ComboBoxEdit lstZoom;
		private PanelControl panelZoneAlignment;
		private ComboBoxEdit lstZoneAlignment;
		private PictureEdit tipZoneAlignment;
		private ToolTipController toolTipControllerForPopupMenu;
		private LabelControl lblZoneAlignment;
		private ComboBoxEdit lstCursor;
		private LabelControl lblPage;
		private CheckEdit chkAlwaysCheck;
		private ComboBoxEdit lstSubValueField;
		private PanelControl panelFontSize;
		private SpinEdit txtFontSize;
		private LabelControl lblSubValueField;
		private SimpleButton btnOcr;
		private TextEdit txtDescription;
		private CheckEdit chkOcr;
		private LabelControl lblDescription;
		private PictureEdit tipDescription;
		private LabelControl lblCursor;
		private SimpleButton btnTestOcr;
		private SpinEdit txtPage;
		private CheckEdit chkRequired;
		private LabelControl lblZoom;
		private PanelControl panelOCR;
		private SimpleButton btnFirstPage;
		private PanelControl panelSettings1;
		private SimpleButton btnGoToDocument;
		private LabelControl lblDocumentNumber;
		private GroupControl grpZone;
		private DropDownButton btnZoneLocation;
		private PopupMenu popupMenuZone;
		private BarButtonItem btnMnuZoneLasso;
		private BarButtonItem btnMnuZoneFullPage;
		private BarButtonItem btnMnuZoneAutomatic;
		private BarManager barManagerForPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private SimpleButton btnPreviousPage;
		private SplitContainerControl splitOCRResult;
		private DrawSelection imgPage;
		private ListBoxControl lblBorder;
		private SimpleButton btnLastDocument;
		private SimpleButton btnNextPage;
		private LabelControl txtDocumentCount;
		private LabelControl txtPageCount;
		private SimpleButton btnLastPage;
		private LabelControl txtDocumentNumber;
		private SimpleButton btnNextDocument;
		private LabelControl txtPageNumber;
		private SimpleButton btnPreviousDocument;
		private SimpleButton btnFirstDocument;
		private SimpleButton btnOK;
		private GroupControl grpPage;
		private SimpleButton btnCancel;
		private GroupControl grpDocument;
		private CheckEdit chkCheckHits;
		private CheckEdit chkCheckBlank;
		private XtraTabControl tabControl;
		private XtraTabPage tabIndexField;
		private XtraTabPage tabDatabase;
		private GroupControl grpConnect;
		private LabelControl lblSeconds;
		private TextEdit txtTimeOut;
		private LabelControl lblTimeOut;
		private SimpleButton btnConnect;
		private ComboBoxEdit lstDsn;
		private LabelControl lblDsn;
		private SimpleButton btnRefreshDsn;
		private LabelControl lblUserName;
		private TextEdit txtPassword;
		private TextEdit txtUserName;
		private LabelControl lblPassword;
		private ComboBoxEdit lstTable;
		private LabelControl lblTable;
		private LabelControl lblLookupField;
		private ComboBoxEdit lstLookupField;
		private CheckEdit chkPreload;
		private LabelControl lblLookupDescription;
		private ComboBoxEdit lstLookupDescription1;
		private XtraTabPage tabFieldMapping;
		private TreeList lstMapping;
		private TreeListColumn colDb;
		private TreeListColumn colExpress;
		private RepositoryItemComboBox lstDbIndexField;
		private System.Windows.Forms.Timer timerLoadConnect;
		private CheckEdit chkLog;
		private ComboBoxEdit lstLookupDescription3;
		private ComboBoxEdit lstLookupDescription2;
		private PictureEdit tipPreload;
		private CheckEdit chkConfirm;
		private PictureEdit tipMatchRequired;
		private CheckEdit chkMatchRequired;
		private PictureEdit tipFilter;
		private PopupMenu popupMenuValue;
		private PanelControl panelMatchRequired;
		private SimpleButton btnMatchRequired;
		private PanelControl panelSettings2;
		private LabelControl lblLabel;
		private TextEdit txtLabel;
		private SimpleButton btnFilter;
		private CheckEdit chkDrillDown;
		private GroupControl grpTableAndFields;
		private ComboBoxEdit lstDbType;
		private LabelControl lblDbType;
		private TextEdit txtDsn;
		private BarButtonItem btnMnuZoneTopHalf;
		private BarButtonItem btnMnuZoneBottomHalf;
		private PictureEdit tipAlwaysCheck;
		private CheckEdit chkOnlyFirstDocument;
		private PictureEdit tipDatabase;
		private ComboBoxEdit lstView;
		private LabelControl lblView;
		private ComboBoxEdit lstLevel;
		private LabelControl lblLevel;
		private PictureEdit tipSticky;
		private ComboBoxEdit lstSticky;
		private LabelControl lblSticky;
		private CheckEdit chkSaveStartValue;
		private PictureEdit tipStartValue;
		private TextEdit txtStartValue;
		private LabelControl lblStartValue;
		private PanelControl panelView;
		private CheckEdit chkUppercase;
		private LabelControl lblDsnByField;
		private ComboBoxEdit lstDsnByField;
		private PictureEdit tipDsnByField;
		private ComboBoxEdit lstLookupToField;
		private LabelControl lblLookupToField;
		private PictureEdit tipLookupType;
		private ComboBoxEdit lstLookupType;
		private LabelControl lblLookupType;
		private CheckEdit chkCheckNotBlank;
		private PictureEdit tipAlsoTime;
		private CheckEdit chkAlsoTime;
		private SimpleButton btnHelp;

		public VRuleDatabaseSetupDialog(string logDirectory, IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, string[] indexFieldNames, string[] freeIndexFieldNames, VRuleDatabase rule)
		{
			InitializeComponent();

			m_LogDirectory		  = logDirectory;

			m_IndexFieldMapping   = new Dictionary<string, string>();
			m_IndexFieldNames	  = new List<string>();
			List<string> datafields = new List<string>();
			foreach (string indexFieldName in indexFieldNames)
			{
				m_IndexFieldNames.Add(indexFieldName);
				datafields.Add("@" + indexFieldName);
			}

			// The empty first entry lets the user pick no field; DsnByField trims whatever is
			// chosen.
			lstDsnByField.Properties.Items.Add(string.Empty);
			lstDsnByField.Properties.Items.AddRange(indexFieldNames);

			// Runs before the constructor ends with PerformClick on a zone menu item from this bar
			// manager.
			barManagerForPopupMenu.ForceLinkCreate();
			chkLog.Checked = rule.Log;
			lstDbType.Properties.Items.AddRange(Utilities.LoadDbTypes());

			m_JobName	  = jobName;
			m_BatchName   = batchName;
			m_ExportId 	  = exportId;
			m_Document    = documents;
			m_StartDocument = currentDocument;
			// -1 means no document or page is shown yet.
			m_DocumentIndex  = -1;
			m_PageIndex      = -1;

			txtDocumentNumber.Text	 = String.Empty;
			txtDocumentCount.Text	 = m_Document.Length.ToString();
			btnGoToDocument.Enabled = 0 < m_Document.Length;
			txtPageNumber.Text	  = string.Empty;
			txtPageCount.Text	  = string.Empty;

			// Places the image one pixel inside the border control on every side, so the border
			// stays visible.
			imgPage.Left	  = lblBorder.Left + 1;
			imgPage.Top		  = lblBorder.Top + 1;
			imgPage.Width	  = lblBorder.Width  - 2;
			imgPage.Height	  = lblBorder.Height - 2;
			imgPage.ScrollWheelStep = 2;

			imgPage.RectangleChanged += RectangleChanged;

			foreach (DevExpress.XtraEditors.ComboBoxEdit cb in new DevExpress.XtraEditors.ComboBoxEdit[] { lstSubValueField })
			{
				cb.Properties.Items.AddRange(freeIndexFieldNames);
			}

			txtDescription.Text	  = rule.Description;
			lstSubValueField.Text = rule.IndexFieldName;
			// A label is only kept when the rule has an index field; the Label getter falls back
			// to the field name when this box is blank.
			txtLabel.Text 		  = String.IsNullOrEmpty(rule.IndexFieldName) ? String.Empty : rule.Label;
			int pageIndex		  = rule.PageIndex;
			// The spin box shows pages 1-based: stored 0 shows as 1 and stored 2 as 3. Negative
			// values are shown unchanged, and PageIndex reverses this.
			txtPage.Value		  = 0 <= pageIndex ? pageIndex + 1 : pageIndex;

			// Maps the stored view code to a list position: code 1 shows item 2, code 2 item 3,
			// code 3 item 1. The View getter uses the inverse table, so a round trip returns the
			// same code. A code above 3 throws IndexOutOfRangeException.
			lstView.SelectedIndex = (new int[] { 0, 2, 3, 1 })[rule.View];

			chkOcr.Checked			 = rule.Ocr;
			m_OcrSettings			 = rule.OcrSettings;
			chkAlwaysCheck.Checked	 = rule.AlwaysCheck;
			chkOnlyFirstDocument.Checked	 = rule.FirstDocument;
			chkRequired.Checked		 = rule.Required;
			chkMatchRequired.Checked = rule.MatchRequired;
	  		m_TextType				 = rule.TextType;
	 		m_Mask					 = rule.Mask;
	 		m_MinimumLength			 = rule.MinimumLength;
			m_CustomCharacterMask	 = rule.CustomCharacterMask;

			chkDrillDown.Checked		 = rule.DrillDown;
			lstLevel.SelectedIndex		 = rule.BatchLevel ? 0 : 1;
			// Three states share one list: 0 is not sticky, 1 is sticky, and 2 is sticky with
			// CheckSticky set. CheckSticky is never stored without Sticky.
			lstSticky.SelectedIndex		 = rule.Sticky ? (rule.CheckSticky ? 2 : 1) : 0;
			chkSaveStartValue.Checked	 = rule.StickySave;
			chkCheckHits.Checked		 = rule.CheckHits;
			chkCheckBlank.Checked		 = rule.CheckBlank;
			chkCheckNotBlank.Checked	 = rule.CheckNotBlank;
			chkUppercase.Checked		 = rule.Uppercase;

			// Selects the database type whose Id matches the rule; if none matches, the selection
			// is not changed here.
			foreach (IDbType dbType in lstDbType.Properties.Items)
			{
				if (dbType.Id.Equals(rule.DbTypeId))
				{
					lstDbType.SelectedItem = dbType;
					break;
				}
			}
			// The text box sits exactly over the DSN list, and the Dsn getter reads whichever of
			// the two is visible.
			txtDsn.Location				 = lstDsn.Location;
			lstDsn.Text = txtDsn.Text	 = rule.Dsn;
			lstDsnByField.Text			 = rule.DsnByField.Trim();
			txtUserName.Text			 = rule.UserName;
			txtPassword.Text			 = rule.Password;
			txtTimeOut.Text				 = rule.Timeout.ToString();

			lstTable.Text				 = rule.Table.ToString();
			m_FilterTable				 = rule.FilterTable; 
 			m_FilterField				 = rule.FilterField; 
	   		m_FilterType				 = rule.FilterType; 
	   		m_FilterValue				 = rule.FilterValue;
			lstLookupType.SelectedIndex	 = rule.LookupType;
			lstLookupField.Text			 = rule.LookupField;
			lstLookupToField.Text		 = rule.LookupToField;

			// At most three descriptions are loaded, and any further entries in the rule are
			// ignored.
			for (int i = 0; i < 3 && i < rule.LookupDescription.Length; i++)
			{
				ComboBoxEdit[] comboBoxEdit = new ComboBoxEdit[] { lstLookupDescription1, lstLookupDescription2, lstLookupDescription3 };
				comboBoxEdit[i].Text			 = rule.LookupDescription[i];
			}
			chkPreload.Checked			 = rule.Preload;
			chkConfirm.Checked			 = rule.Confirm;
			chkAlsoTime.Checked			 = rule.AlsoTime;
			// Replaces the empty dictionary created above. The IndexFieldMapping getter does not
			// read this field; it rebuilds the mapping from the tree nodes.
			m_IndexFieldMapping 		 = rule.IndexFieldMapping;

			lstCursor.SelectedIndex 	 = (int)rule.CursorInfo;
			m_SelectionCm			 	 = rule.ClipCm;
			// Maps the stored zoom code to a list position. Codes 0 to 2 keep their position, code
			// 3 selects 4, code 6 selects 3, and codes 4 and 5 fall back to 0. ZoomType reads back
			// by position from its own five-entry table.
			lstZoom.SelectedIndex		 = (new int[] { 0, 1, 2, 4, 0, 0, 3 })[(int)rule.ZoomType];
			txtFontSize.Value 			 = rule.FontSize;
			m_ImageSizeCm				 = rule.ImageSizeCm;

			// Alignments other than BottomLeft, TopRight or BottomRight, TopLeft included, select
			// position 0. The Alignment getter maps positions back in the same order.
			lstZoneAlignment.SelectedIndex  = rule.Alignment == ContentAlignment.BottomLeft ?  1 : 
											  rule.Alignment == ContentAlignment.TopRight ?	   2 : 
											  rule.Alignment == ContentAlignment.BottomRight ? 3 : 0;

			// Clicks the matching menu item so its handler runs as if the user had chosen it. The
			// SelectionType getter reads back whichever item is Down, and Lasso is also the
			// fallback for any unlisted type.
			switch (rule.SelectionType)
			{
				case SelectionType.FullPage: 
					btnMnuZoneFullPage.PerformClick();
					break;
				case SelectionType.TopHalf: 
					btnMnuZoneTopHalf.PerformClick();
					break;
				case SelectionType.BottomHalf: 
					btnMnuZoneBottomHalf.PerformClick();
					break;
				case SelectionType.Automatic: 
					btnMnuZoneAutomatic.PerformClick();
					break;
				default: 
					btnMnuZoneLasso.PerformClick();
					break;
			}
		}

		internal string IndexFieldName
		{
			get { return lstSubValueField.Text; }
		}

		internal string Label
		{
			// Whitespace-only text counts as blank, so the label falls back to the index field
			// name.
			get { return String.IsNullOrEmpty(txtLabel.Text.Trim()) ? IndexFieldName : txtLabel.Text.Trim(); }
		}

		internal int PageIndex
		{
			get
			{
				// Turns the 1-based display back into a 0-based index: 3 gives 2. A value of 0 or
				// below is returned unchanged.
				int result = (int)txtPage.Value;
				if (0 < result)
				{
					result--;
				}
				return result;
			}
		}

		internal SelectionType SelectionType
		{
			get
			{
				// The first item found Down wins, checked in this order; if none is Down, the
				// result is Lasso.
				return btnMnuZoneFullPage.Down ? SelectionType.FullPage   :
					   btnMnuZoneTopHalf.Down  ? SelectionType.TopHalf    :
					   btnMnuZoneBottomHalf.Down ? SelectionType.BottomHalf :
					   btnMnuZoneAutomatic.Down ? SelectionType.Automatic : SelectionType.Lasso;
			}
		}

		internal RectangleF ClipCm
		{
			get { return m_SelectionCm; }
		}

		internal SizeF ImageSizeCm
		{
			get { return m_ImageSizeCm; }
		}

		internal ContentAlignment Alignment
		{
			get
			{
				return new ContentAlignment[] { ContentAlignment.TopLeft, ContentAlignment.BottomLeft, ContentAlignment.TopRight, ContentAlignment.BottomRight }[lstZoneAlignment.SelectedIndex];
			}
		}

		internal int View
		{
			get
			{
				return new int[] { 0, 3, 1, 2 }[lstView.SelectedIndex];
			}
		}

		internal bool Ocr
		{
			get { return chkOcr.Checked; }
		}

		internal TocrSettings OcrSettings
		{
			get { return m_OcrSettings; }
		}

		internal bool AlwaysCheck
		{
			get { return chkAlwaysCheck.Checked; }
		}

		internal bool FirstDocument
		{
			get { return chkOnlyFirstDocument.Checked; }
		}

		internal bool Required
		{
			get { return chkRequired.Checked; }
		}

		internal bool MatchRequired
		{
			get { return chkMatchRequired.Checked; }
		}

		internal ITextType TextType
		{
			get { return m_TextType; }
		}

		internal string Mask
		{
			get { return m_Mask; }
		}

		internal int MinimumLength
		{
			get { return m_MinimumLength; }
		}

		internal CustomCharacterMask CustomCharacterMask
		{
			get { return m_CustomCharacterMask; }
		}

		internal bool DrillDown
		{
			get { return chkDrillDown.Checked; }
		}

		internal bool BatchLevel
		{
			get { return 0 == lstLevel.SelectedIndex; }
		}

		internal bool Sticky
		{
			get { return 0 != lstSticky.SelectedIndex; }
		}

		internal bool CheckSticky
		{
			get { return 2 == lstSticky.SelectedIndex; }
		}

		internal string StickyStartValue
		{
			get { return txtStartValue.Text; }
		}

		internal bool StickySave
		{
			get { return chkSaveStartValue.Checked; }
		}

		internal bool CheckHits
		{
			get { return chkCheckHits.Checked; }
		}

		internal bool CheckBlank
		{
			get { return chkCheckBlank.Checked; }
		}

		internal bool CheckNotBlank
		{
			get { return chkCheckNotBlank.Checked; }
		}

		internal bool Uppercase
		{
			get { return chkUppercase.Checked; }
		}

		private IDbType DbType
		{
			// Cast of the selected list item; DbTypeId reads Id from it, so a type must be
			// selected when that getter is used.
			get { return (IDbType)lstDbType.SelectedItem; }
		}

		internal Guid DbTypeId
		{
			get { return DbType.Id; }
		}

		internal string Dsn
		{
			// Reads the list when it is visible and the overlaid text box otherwise, trimmed in
			// both cases.
			get { return (lstDsn.Visible ? lstDsn.Text : txtDsn.Text).Trim(); }
		}

		internal string DsnByField
		{
			get { return lstDsnByField.Text.Trim(); }
		}

		internal bool Connected
		{
			// Before closing this is the value passed to ShowDialog(bool). The FormClosing handler
			// replaces it with whether a connection was live, so after the dialog this reports
			// that state.
			get { return m_ShouldConnect; }
		}

		internal string UserName
		{
			get { return txtUserName.Text.Trim(); }
		}

		internal string Password
		{
			get { return txtPassword.Text.Trim(); }
		}

		internal int Timeout
		{
			// Convert.ToInt32 throws FormatException for empty or non-numeric text.
			get { return Convert.ToInt32(txtTimeOut.Text); }
		}

		internal bool Log
		{
			get { return chkLog.Checked; }
		}

		internal TableName Table
		{
			get
			{
				// An item of another type makes the cast throw, and the catch turns that into
				// null, as it does for no selection.
				try
				{
					return (TableName)lstTable.SelectedItem;
				}
				catch
				{
					return null;
				}
			}
		}

		internal bool FilterTable
		{
			get { return m_FilterTable; }
		}

		internal string[] FilterField
		{
			get { return m_FilterField; }
		}

		internal int[] FilterType
		{
			get { return m_FilterType; }
		}

		internal string[] FilterValue
		{
			get { return m_FilterValue; }
		}

		internal int LookupType
		{
			get { return lstLookupType.SelectedIndex; }
		}

		internal string LookupField
		{
			get { return lstLookupField.Text; }
		}

		internal string LookupToField
		{
			get { return lstLookupToField.Text; }
		}

		/// <summary>
		/// Empty boxes are skipped, so positions close up: an empty first box and "B" in the second
		/// give a one-element array ["B"].
		/// </summary>
		internal string[] LookupDescription
		{
			get
			{
				List<string> result = new List<string>();
				foreach (Control @field in new Control[] { lstLookupDescription1, lstLookupDescription2, lstLookupDescription3 })
				{
					if (!String.IsNullOrEmpty(@field.Text))
					{
						result.Add(@field.Text);
					}
				}
				return result.ToArray();
			}
		}

		internal bool Preload
		{
				get { return chkPreload.Checked; }
		}

		internal bool Confirm
		{
				get { return chkConfirm.Checked; }
		}

		internal bool AlsoTime
		{
				get { return chkAlsoTime.Checked; }
		}

		internal Dictionary<string, string> IndexFieldMapping
		{
			get
			{
				Dictionary<string, string> result = new Dictionary<string, string>();
				foreach (TreeListNode node in lstMapping.Nodes)
				{
					// A node is kept only when it has a database field with a non-empty name and
					// its express field is not the rule's own index field. Two nodes with the same
					// express field would make Add throw ArgumentException.
					if ((null != node.GetValue(colDb)) && (IndexFieldName != (string)node.GetValue(colExpress)) && !String.IsNullOrEmpty(((MisaRoLib.Field)node.GetValue(colDb)).Name))
					{
						result.Add((string)node.GetValue(colExpress), ((MisaRoLib.Field)node.GetValue(colDb)).Name);
					}
				}
 				return result;
			}
		}

		internal FieldCursorInfo CursorInfo
		{
			get { return (FieldCursorInfo)lstCursor.SelectedIndex; }
		}

		internal Zoom ZoomType
		{
			get
			{
				return new Zoom[] { Zoom.Clip, Zoom.FitHorizontal, Zoom.FitVertical, Zoom.FitZone, Zoom.FontSize }[lstZoom.SelectedIndex];
			}
		}

		internal int FontSize
		{
			get { return (int)txtFontSize.Value; }
		}

		internal string Description
		{
			get { return txtDescription.Text; }
		}

		/// <summary>
		/// Stores the caller's wish to connect before the form shows, so the timer tick after Load
		/// can act on it.
		/// </summary>
		public DialogResult ShowDialog(bool connected)
		{
			m_ShouldConnect = connected;
			return base.ShowDialog();
		}

		private void VRuleDatabaseSetupDialog_Load(object sender, EventArgs e)
		{
			// The designer size becomes the minimum before maximizing, so restoring the window
			// cannot shrink it below that layout.
			MinimumSize = new Size(Size.Width, Size.Height);
			WindowState = FormWindowState.Maximized;
			SetDocument(m_StartDocument);
			// The connect is deferred to the timer so it runs after Load has finished.
			timerLoadConnect.Start();
		}

		private void VRuleDatabaseSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Records the live state before Disconnect runs, so Connected reports how the dialog
			// was left.
			m_ShouldConnect = m_Connected;
			Disconnect();

			// Reads the image size before Clear empties the image control.
			m_ImageSizeCm   = imgPage.ImageSizeCm;
			imgPage.Clear();
		}

		private void timerLoadConnect_Tick(object sender, EventArgs e)
		{
			// Stopping first makes this a one-shot tick.
			timerLoadConnect.Stop();
			if (m_ShouldConnect)
			{
				// Snapshots the credentials used for this automatic connect.
				m_Connected_Dsn       = Dsn;
				m_Connected_UserName  = UserName;
				m_Connected_Password  = Password;
				Connect();
			}
		}

		private void lstDsn_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Connect is only enabled when the trimmed DSN is non-empty. Any DSN change calls
			// Disconnect.
			btnConnect.Enabled      = 0 < Dsn.Length; 
			Disconnect();
		}

		private void txtDsn_EditValueChanged(object sender, EventArgs e)
		{
			Disconnect();
		}

		private void txtUserName_EditValueChanged(object sender, EventArgs e)
		{
			Disconnect();
		}

		private void txtPassword_EditValueChanged(object sender, EventArgs e)
		{
			Disconnect();
		}

		private void btnRefreshDsn_Click(object sender, EventArgs e)
		{
			RefreshDatabases();
		}

		private void btnConnect_Click(object sender, EventArgs e)
		{
			Connect();
			// The && short-circuit keeps m_Db from being used when not connected. Lookup type is
			// enabled only if the database also reports AllowFindRange, and otherwise it is reset
			// to the first entry.
			lblLookupType.Enabled  =  tipLookupType.Enabled = lstLookupType.Enabled  = m_Connected && m_Db.AllowFindRange();
			if (!lstLookupType.Enabled)
			{
				lstLookupType.SelectedIndex = 0;
			}
		}
	}
}
