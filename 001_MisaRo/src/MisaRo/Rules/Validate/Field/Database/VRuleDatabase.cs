/*
 * Checks one index field against rows of a database table, filling other index fields from the
 * matching row. Settings come from the parameterless constructor, from the versioned deserializing
 * constructor (layouts 0 to 18), or from the setup dialog; Serialize writes them back as layout
 * 18. A run starts with StartValidate, which connects, resolves the columns and may fetch every
 * row up front. CreateControl then builds the edit control and passes it the lookup callbacks, and
 * PreProcess/Process, IsValid/ShowValidity and PostProcess prefill, judge and apply values;
 * EndValidate disconnects. All queries share one row layout: the lookup column, three filter
 * columns, the description columns and then the mapped columns starting at m_MappedValuesOffset.
 */
namespace MisaRo.Rules.Validate.Field.Database {
	using System;
	using System.Collections.Generic;
	using GALRANIA.Common;
	using MisaRo.Ocr;
	using MisaRo.Rules.Validate.Field.Text;
	using MisaRoLib;
	using DevExpress.XtraEditors;
	using Kofax.Eclipse.Base;
	using MainForm;

	/// <summary>
	/// Holds two kinds of state: persisted settings, exposed through the public properties and
	/// written by Serialize, and per-run state filled by StartValidate and CreateControl
	/// (connection, resolved columns, preloaded rows, control). Close releases only the connection;
	/// the resolved columns and preloaded rows stay until the next StartValidate replaces them.
	/// </summary>
	internal class VRuleDatabase : IValidateRuleExtract, IValidateRule, IRule {

		/// <summary>
		/// Returns the inverse of the Preload setting alone. StartValidate also skips preloading
		/// when View is 1 or 2 or LookupType is 1, but this property still reports false in those
		/// cases as long as Preload is set.
		/// </summary>
		public bool ValidateOnLeave {
			get { return !Preload; }
		}

		/// <summary>
		/// Both events are raised from OnFocusChanged and OnValueChanged, which forward the edit
		/// control's events with this rule, not the control, as sender.
		/// </summary>
		public event EventHandler FocusChanged;
		public event EventHandler ValueChanged;

		/// <summary>
		/// Backs Enabled; when false, IsValid reports every value as valid without touching the
		/// database.
		/// </summary>
		internal bool On;
		internal string m_IndexField;
		internal string m_Label;
		internal string m_Description = string.Empty;
		private int m_PageIndex;
		internal MisaRoLib.SelectionType m_SelectionType;
		internal System.Drawing.RectangleF m_ClipCm;
		internal System.Drawing.SizeF m_ImageSizeCm;
		internal System.Drawing.ContentAlignment m_Alignment;
		internal int m_View;
		internal bool m_Ocr;
		internal MisaRo.Ocr.TocrSettings m_OcrSettings;
		internal bool m_AlwaysCheck;
		internal bool m_FirstDocument;
		internal bool m_Required;
		internal bool m_MatchRequired;
		internal MisaRoLib.ITextType m_TextType;
		internal string m_Mask;
		internal int m_MinimumLength;
		internal CustomCharacterMask m_CustomCharacterMask;
		internal bool m_DrillDown;
		internal bool m_BatchLevel;
		internal bool m_Sticky;
		internal bool m_CheckSticky;
		internal string m_StickyStartValue;
		internal bool m_StickySave;
		internal bool m_CheckHits;
		internal bool m_CheckBlank;
		internal bool m_CheckNotBlank;
		internal bool m_Uppercase;
		internal Guid m_DbTypeId;
		internal string m_Dsn;
		internal string m_DsnByField;
		internal bool m_Connected;
		internal string m_UserName;
		internal string m_Password;
		internal int m_Timeout;
		internal bool m_Log;
		internal MisaRoLib.TableName m_Table;
		internal bool m_FilterTable;
		/// <summary>
		/// The filter settings are parallel arrays indexed by filter slot. Only slots 0 to 2 are
		/// used, because StartValidate resolves three filter columns and DocumentFilterValues
		/// evaluates three values, so extra entries are ignored and missing ones leave their slot
		/// with an empty filter value.
		/// </summary>
		internal string[] m_FilterField;
		internal int[] m_FilterType;	// 0:equal, 1:startswith
		internal string[] m_FilterValue;
		/// <summary>
		/// Any non-zero value makes StartValidate resolve LookupToField as a second lookup column.
		/// The value 1 also disables preloading, and FilterMatchingRecords throws for 1 and keeps
		/// no rows for other non-zero values.
		/// </summary>
		internal int m_LookupType;
		internal string m_LookupField;
		internal string m_LookupToField;
		internal string[] m_LookupDescription;
		internal bool m_Preload;
		internal bool m_Confirm;
		internal bool m_AutoCompleteSingleHit;
		internal bool m_AlsoTime;
		/// <summary>
		/// Maps an index field name (key) to a database column name (value). StartValidate turns
		/// each pair whose key names an existing index field into one entry of m_MappedFieldIndex
		/// and m_MappedFields.
		/// </summary>
		internal Dictionary<string, string> m_IndexFieldMapping;
		internal FieldCursorInfo m_CursorInfo;
		internal Zoom m_ZoomType;
		internal int m_FontSize;

		/// <summary>
		/// Created by CreateControl. PostProcess, Text, ShowValidity and Extract dereference it, so
		/// they rely on CreateControl having run first.
		/// </summary>
		private FldDatabase m_Control;
		private bool m_CheckStatus;
		/// <summary>
		/// Set by PreProcess when a sticky value was carried over with CheckSticky on; IsValid then
		/// demands a confirmed check, in the same way it does for AlwaysCheck.
		/// </summary>
		private bool m_StickyChecked;
		private string m_ErrorText;
		/// <summary>
		/// Open connection, held from a successful StartValidate until Close sets it back to null.
		/// </summary>
		private IDbConnector m_Db;
		/// <summary>
		/// Three filter columns, one per slot. Slots without a configured filter field hold the
		/// lookup field, so the query column list keeps a fixed shape.
		/// </summary>
		private Field[] m_FilterFld;
		private Field m_LookupFld;
		private Field m_LookupToFld;
		/// <summary>
		/// Position of the first mapped column inside a row of m_Fields: 1 for the lookup column,
		/// plus 3 filter columns, plus one per lookup description. With two descriptions it is 6,
		/// so mapping i reads row[6 + i].
		/// </summary>
		private int m_MappedValuesOffset;
		/// <summary>
		/// Parallel to m_MappedFields: entry i is the position in the index field array that
		/// receives column m_MappedFields[i].
		/// </summary>
		private int[] m_MappedFieldIndex;
		private Field[] m_MappedFields;
		/// <summary>
		/// Every row of m_Fields, fetched once by StartValidate, or null when not preloading.
		/// IsValid and the control's filter callback then work on these rows in memory instead of
		/// querying.
		/// </summary>
		private Records m_PreloadedRecords;
		private Field[] m_Fields = new Field[0];
		/// <summary>
		/// Field value seen by the previous PostProcess call; the next call compares against it to
		/// detect a change.
		/// </summary>
		private string m_LastValue = string.Empty;

		/// <summary>
		/// Returns the same constant on every call, so it identifies the kind of rule rather than
		/// an instance.
		/// </summary>
		public Guid Id {
			get { return new Guid("{DAB152A6-5468-4f02-AED5-BBBE80CC1099}"); }
		}

		public string Name {
			get { return "Database Lookup"; }
		}

		public bool Enabled { get { return On; } set { On = value; } }

		public string IndexFieldName { get { return m_IndexField; } set { m_IndexField = value; } }

		public string Label { get { return m_Label; } set { m_Label = value; } }

		public string Description { get { return m_Description; } set { m_Description = value; } }

		public int PageIndex { get { return m_PageIndex; } set { m_PageIndex = value; } }

		public MisaRoLib.SelectionType SelectionType {
			get { return m_SelectionType; }
			set { m_SelectionType = value; }
		}

		public System.Drawing.RectangleF ClipCm { get { return m_ClipCm; } set { m_ClipCm = value; } }

		internal System.Drawing.SizeF ImageSizeCm { get { return m_ImageSizeCm; } set { m_ImageSizeCm = value; } }

		public System.Drawing.ContentAlignment Alignment { get { return m_Alignment; } set { m_Alignment = value; } }

		public int View { get { return m_View; } set { m_View = value; } }	// 0:show 1:hide 2:collect

		public bool ExtractEnabled { get { return m_Ocr; } }

		public bool Ocr { get { return m_Ocr; } set { m_Ocr = value; } }

		public TocrSettings OcrSettings { get { return m_OcrSettings; } set { m_OcrSettings = value; } }

		public bool AlwaysCheck { get { return m_AlwaysCheck; } set { m_AlwaysCheck = value; } }

		/// <summary>
		/// FirstDocument limits AlwaysCheck to document number 1. With both flags set, document 1
		/// returns true and document 2 returns false; with FirstDocument off, AlwaysCheck applies
		/// to every document.
		/// </summary>
		public bool AlwaysCheckDocument(int documentNumber) {
			if (FirstDocument && 1 != documentNumber) {
				return false;
			}
			return AlwaysCheck;
		}

		public bool FirstDocument { get { return m_FirstDocument; } set { m_FirstDocument = value; } }

		/// <summary>
		/// Counts the configured mappings, not the ones StartValidate could resolve, so a mapping
		/// whose key names no index field still counts.
		/// </summary>
		public bool HasMappedFields {
			get { return 0 < IndexFieldMapping.Count; }
		}

		public bool Required { get { return m_Required; } set { m_Required = value; } }

		/// <summary>
		/// True only when a match is required and the text type is not the plain format type. The
		/// type is recognised by comparing its Id with that of a freshly created TextTypeFormat.
		/// </summary>
		public bool ForceShowErrorMessage {
			get { return MatchRequired && TextType.Id != new TextTypeFormat().Id; }
		}

		public bool MatchRequired { get { return m_MatchRequired; } set { m_MatchRequired = value; } }

		public ITextType TextType { get { return m_TextType; } set { m_TextType = value; } }

		public string Mask { get { return m_Mask; } set { m_Mask = value; } }

		public int MinimumLength { get { return m_MinimumLength; } set { m_MinimumLength = value; } }

		public CustomCharacterMask CustomCharacterMask { get { return m_CustomCharacterMask; } set { m_CustomCharacterMask = value; } }

		public bool DrillDown { get { return m_DrillDown; } set { m_DrillDown = value; } }

		public bool BatchLevel { get { return m_BatchLevel; } set { m_BatchLevel = value; } }

		public bool Sticky { get { return m_Sticky; } set { m_Sticky = value; } }

		public bool CheckSticky { get { return m_CheckSticky; } set { m_CheckSticky = value; } }

		public string StickyStartValue { get { return m_StickyStartValue; } set { m_StickyStartValue = value; } }

		public bool StickySave { get { return m_StickySave; } set { m_StickySave = value; } }

		/// <summary>
		/// Always empty for this rule; the configured sticky start is kept separately in
		/// StickyStartValue.
		/// </summary>
		public string StartValue {
			get { return string.Empty; }
		}

		public bool CheckHits { get { return m_CheckHits; } set { m_CheckHits = value; } }

		public bool CheckBlank { get { return m_CheckBlank; } set { m_CheckBlank = value; } }

		public bool CheckNotBlank { get { return m_CheckNotBlank; } set { m_CheckNotBlank = value; } }

		public bool Uppercase { get { return m_Uppercase; } set { m_Uppercase = value; } }

		 
		// Connection
		public Guid DbTypeId { get { return m_DbTypeId; } set { m_DbTypeId = value; } }

		public string Dsn { get { return m_Dsn; } set { m_Dsn = value; } }

		public string DsnByField { get { return m_DsnByField; } set { m_DsnByField = value; } }

		public bool Connected { get { return m_Connected; } set { m_Connected = value; } }

		public string UserName { get { return m_UserName; } set { m_UserName = value; } }

		public string Password { get { return m_Password; } set { m_Password = value; } }

		public int Timeout { get { return m_Timeout; } set { m_Timeout = value; } }

		public bool Log { get { return m_Log; } set { m_Log = value; } }

		public TableName Table {
			get { return m_Table; }
			set { m_Table = value; }
		}


		// Filter
		public bool FilterTable { get { return m_FilterTable; } set { m_FilterTable = value; } }

		public string[] FilterField { get { return m_FilterField; } set { m_FilterField = value; } }

		public int[] FilterType { get { return m_FilterType; } set { m_FilterType = value; } }

		public string[] FilterValue { get { return m_FilterValue; } set { m_FilterValue = value; } }


		// Lookup
		public int LookupType { get { return m_LookupType; } set { m_LookupType = value; } }

		public string LookupField { get { return m_LookupField; } set { m_LookupField = value; } }

		public string LookupToField { get { return m_LookupToField; } set { m_LookupToField = value; } }

		public string[] LookupDescription { get { return m_LookupDescription; } set { m_LookupDescription = value; } }

		public bool Preload { get { return m_Preload; } set { m_Preload = value; } }

		public bool Confirm { get { return m_Confirm; } set { m_Confirm = value; } }

		public bool AutoCompleteSingleHit { get { return m_AutoCompleteSingleHit; } set { m_AutoCompleteSingleHit = value; } }

		public bool AlsoTime { get { return m_AlsoTime; } set { m_AlsoTime = value; } }

		// Additional Data Mapping
		public Dictionary<string, string> IndexFieldMapping { get { return m_IndexFieldMapping; } set { m_IndexFieldMapping = value; } }

		// Appearance
		public FieldCursorInfo CursorInfo { get { return m_CursorInfo; } set { m_CursorInfo = value; } }

		public Zoom ZoomType { get { return m_ZoomType; } set { m_ZoomType = value; } }

		public int FontSize { get { return m_FontSize; } set { m_FontSize = value; } }


		/// <summary>
		/// Returns an empty string for every browse mode and field list.
		/// </summary>
		public string Settings(BrowseMode browseMode, List<string> indexFieldNames) {
			return string.Empty;
		}

		/// <summary>
		/// Defaults for new rules. The deserializing constructor also uses a temporary instance of
		/// them as its fallback. The settings that default to true are Enabled, MatchRequired,
		/// CheckHits, CheckBlank, Preload, Confirm and AutoCompleteSingleHit. The database type
		/// defaults to the ODBC connector and Timeout to 30.
		/// </summary>
		internal VRuleDatabase() {
			On = true;
			IndexFieldName = string.Empty;
			Label = string.Empty;
			m_Description = string.Empty;
			PageIndex = 0;
			SelectionType = MisaRoLib.SelectionType.None;
			ClipCm = new System.Drawing.RectangleF();
			ImageSizeCm = new System.Drawing.SizeF();
			Alignment = System.Drawing.ContentAlignment.TopLeft;
			View = 0;
			this.Ocr = false;
			OcrSettings = new TocrSettings();
			AlwaysCheck = false;
			FirstDocument = false;
			Required = false;
			MatchRequired = true;
			TextType = new TextTypeFormat();
			Mask = string.Empty;
			MinimumLength = 0;
			this.CustomCharacterMask = new CustomCharacterMask();
			DrillDown = false;
			BatchLevel = false;
			Sticky = false;
			CheckSticky = false;
			StickyStartValue = string.Empty;
			StickySave = false;
			CheckHits = true;
			CheckBlank = true;
			CheckNotBlank = false;
			Uppercase = false;
			DbTypeId = new Odbc.OdbcDb().Id;
			Dsn = string.Empty;
			DsnByField = string.Empty;
			Connected = false;
			UserName = string.Empty;
			Password = string.Empty;
			Timeout = 30;
			this.Log = false;
			Table = new TableName();
			FilterTable = false;
			FilterField = new string[0];
			FilterType = new int[0];
			FilterValue = new string[0];
			LookupType = 0;
			LookupField = string.Empty;
			LookupToField = string.Empty;
			LookupDescription = new string[0];
			Preload = true;
			Confirm = true;
			AutoCompleteSingleHit = true;
			AlsoTime = false;
			IndexFieldMapping = new Dictionary<string, string>();
			CursorInfo = FieldCursorInfo.SelectAll;
			ZoomType = Zoom.Fit;
			FontSize = 12;
			m_Control = null;
		}

		/// <summary>
		/// Reads a rule stored by Serialize. The leading integer selects the stored layout, and
		/// each case reads fields in exactly the order that layout wrote them. Settings a layout
		/// lacks get fixed defaults. Settings stored only by later layouts are preset before the
		/// switch, so earlier cases can leave them alone. Any exception, whether from a nested
		/// reader, a duplicate mapping key or the unknown-version throw, lands in the catch, which
		/// replaces every setting with the parameterless defaults instead of keeping a partly read
		/// rule.
		/// </summary>
		internal VRuleDatabase(Deserializer reader) {
			try {
				IndexFieldMapping = new Dictionary<string, string>();
				DbTypeId = new Odbc.OdbcDb().Id;
				DsnByField = string.Empty;
				LookupType = 0;
				LookupToField = string.Empty;
				CheckNotBlank = false;
				AlsoTime = false;

				switch (reader.ReadInt32()) {
				// Layout 0 has these traits: a single lookup description string; filter field and
				// filter value as single strings; alignment and View as booleans; and an integer
				// database kind and an extra string, both read and discarded.
				case 0:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = IndexFieldName;
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					// The boolean maps true to TopLeft and false to BottomLeft; only layouts 9 and
					// later store the full alignment value.
					Alignment =  reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
					// True becomes 1 and false becomes 0, so these layouts hold only the first two
					// View states; layouts 11 and later store the integer.
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = true;
					TextType = new TextTypeFormat();
					Mask = string.Empty;
					MinimumLength = 0;
					this.CustomCharacterMask = new CustomCharacterMask();
					DrillDown = false;
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = false;
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					// Read only to keep the reader aligned with the stored data; DbTypeId keeps
					// the ODBC default set before the switch.
					reader.ReadInt32();		// 0:Fixed 1:Variable (DbType)
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					reader.ReadString();	// Pid/Uid
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					// StringArray wraps the single stored string, so an empty string yields no
					// filter slots and any other string yields one. FilterType is then sized to
					// match and left all zeros, which FilterMatchingRecords treats as equality.
					FilterField = StringArray(reader.ReadString());
					FilterType = new int[FilterField.Length];
					FilterValue = StringArray(reader.ReadString());
					LookupField = reader.ReadString();
					string description = reader.ReadString();
					// An empty stored description gives no description columns; otherwise exactly
					// one.
					LookupDescription = string.IsNullOrEmpty(description) ? new string[0] : new string[]{description};
					Preload = reader.ReadBoolean();
					Confirm = true;
					AutoCompleteSingleHit = true;
                    // Reads a count and then that many key/value string pairs. A count of 2 runs
                    // the body twice (count 1, then 0), and a count of 0 or less never runs it. A
                    // repeated key makes Dictionary.Add throw, which sends the whole rule to the
                    // fallback in the catch.
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 1 differs from layout 0 only in storing LookupDescription as a string
				// array.
				case 1:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = IndexFieldName;
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment =  reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = true;
					TextType = new TextTypeFormat();
					Mask = string.Empty;
					MinimumLength = 0;
					this.CustomCharacterMask = new CustomCharacterMask();
					DrillDown = false;
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = false;
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					reader.ReadInt32();		// 0:Fixed 1:Variable (DbType)
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					reader.ReadString();	// Pid/Uid
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = StringArray(reader.ReadString());
					FilterType = new int[FilterField.Length];
					FilterValue = StringArray(reader.ReadString());
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = true;
					AutoCompleteSingleHit = true;
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 2 adds stored Confirm and AutoCompleteSingleHit flags; earlier layouts
				// default both to true.
				case 2:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = IndexFieldName;
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment =  reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = true;
					TextType = new TextTypeFormat();
					Mask = string.Empty;
					MinimumLength = 0;
					this.CustomCharacterMask = new CustomCharacterMask();
					DrillDown = false;
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = false;
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					reader.ReadInt32();		// 0:Fixed 1:Variable (DbType)
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					reader.ReadString();	// Pid/Uid
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = StringArray(reader.ReadString());
					FilterType = new int[FilterField.Length];
					FilterValue = StringArray(reader.ReadString());
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 3 adds stored MatchRequired and DrillDown; earlier layouts use true and
				// false.
				case 3:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = IndexFieldName;
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment =  reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = new TextTypeFormat();
					Mask = string.Empty;
					MinimumLength = 0;
					this.CustomCharacterMask = new CustomCharacterMask();
					DrillDown = reader.ReadBoolean();
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = false;
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					reader.ReadInt32();		// 0:Fixed 1:Variable (DbType)
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					reader.ReadString();	// Pid/Uid
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = StringArray(reader.ReadString());
					FilterType = new int[FilterField.Length];
					FilterValue = StringArray(reader.ReadString());
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 4 adds the text type, mask, minimum length and custom character mask;
				// earlier layouts get the plain format type and an empty mask.
				case 4:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = IndexFieldName;
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment =  reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = false;
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					reader.ReadInt32();		// 0:Fixed 1:Variable (DbType)
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					reader.ReadString();	// Pid/Uid
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = StringArray(reader.ReadString());
					FilterType = new int[FilterField.Length];
					FilterValue = StringArray(reader.ReadString());
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 5 stores Label on its own; earlier layouts copy IndexFieldName into it.
				case 5:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment =  reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = false;
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					reader.ReadInt32();		// 0:Fixed 1:Variable (DbType)
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					reader.ReadString();	// Pid/Uid
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = StringArray(reader.ReadString());
					FilterType = new int[FilterField.Length];
					FilterValue = StringArray(reader.ReadString());
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 6 stores FilterField and FilterValue as string arrays instead of single
				// strings.
				case 6:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment =  reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = false;
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					reader.ReadInt32();		// 0:Fixed 1:Variable (DbType)
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					reader.ReadString();	// Pid/Uid
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = new int[FilterField.Length];
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 7 adds CheckSticky.
				case 7:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment =  reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					reader.ReadInt32();		// 0:Fixed 1:Variable (DbType)
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					reader.ReadString();	// Pid/Uid
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = new int[FilterField.Length];
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 8 stores the database type as a Guid and drops the discarded integer and
				// string around the connection settings.
				case 8:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment =  reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = new int[FilterField.Length];
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 9 stores Alignment as an integer instead of a boolean.
				case 9:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = false;
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = new int[FilterField.Length];
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 10 adds FirstDocument.
				case 10:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View =  reader.ReadBoolean() ? 1 : 0;
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = reader.ReadBoolean();
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = false;
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = new int[FilterField.Length];
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 11 stores View as an integer and adds BatchLevel.
				case 11:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View = reader.ReadInt32();
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = reader.ReadBoolean();
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = reader.ReadBoolean();
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = new int[FilterField.Length];
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 12 stores FilterType as its own integer array, so filter slots can use
				// prefix matching; earlier layouts leave every slot at equality.
				case 12:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View = reader.ReadInt32();
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = reader.ReadBoolean();
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = reader.ReadBoolean();
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = string.Empty;
					StickySave = false;
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = reader.ReadArrayInt32();
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 13 adds StickySave.
				case 13:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View = reader.ReadInt32();
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = reader.ReadBoolean();
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = reader.ReadBoolean();
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = string.Empty;
					StickySave = reader.ReadBoolean();
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = reader.ReadArrayInt32();
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 14 adds StickyStartValue.
				case 14:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View = reader.ReadInt32();
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = reader.ReadBoolean();
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = reader.ReadBoolean();
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = reader.ReadString();
					StickySave = reader.ReadBoolean();
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = false;
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = reader.ReadArrayInt32();
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 15 adds Uppercase and DsnByField.
				case 15:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View = reader.ReadInt32();
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = reader.ReadBoolean();
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = reader.ReadBoolean();
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = reader.ReadString();
					StickySave = reader.ReadBoolean();
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = reader.ReadBoolean();
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					DsnByField = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = reader.ReadArrayInt32();
					FilterValue = reader.ReadArrayString();
					LookupField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 16 adds LookupType and LookupToField, read around LookupField.
				case 16:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View = reader.ReadInt32();
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = reader.ReadBoolean();
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = reader.ReadBoolean();
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = reader.ReadString();
					StickySave = reader.ReadBoolean();
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					Uppercase = reader.ReadBoolean();
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					DsnByField = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = reader.ReadArrayInt32();
					FilterValue = reader.ReadArrayString();
					LookupType = reader.ReadInt32();
					LookupField = reader.ReadString();
					LookupToField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 17 adds CheckNotBlank between CheckBlank and Uppercase.
				case 17:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View = reader.ReadInt32();
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = reader.ReadBoolean();
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = reader.ReadBoolean();
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = reader.ReadString();
					StickySave = reader.ReadBoolean();
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					CheckNotBlank = reader.ReadBoolean();
					Uppercase = reader.ReadBoolean();
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					DsnByField = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = reader.ReadArrayInt32();
					FilterValue = reader.ReadArrayString();
					LookupType = reader.ReadInt32();
					LookupField = reader.ReadString();
					LookupToField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Layout 18 adds AlsoTime and is the layout Serialize writes, so its read order
				// must stay in step with Serialize field by field.
				case 18:
					On = reader.ReadBoolean();
					IndexFieldName = reader.ReadString();
					Label = reader.ReadString();
					m_Description = reader.ReadString();
					PageIndex = reader.ReadInt32();
					SelectionType = (MisaRoLib.SelectionType)reader.ReadInt32();
					ClipCm = reader.ReadRectangleF();
					ImageSizeCm = reader.ReadSizeF();
					Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32();
					View = reader.ReadInt32();
					this.Ocr = reader.ReadBoolean();
					OcrSettings = new TocrSettings(reader);
					AlwaysCheck = reader.ReadBoolean();
					FirstDocument = reader.ReadBoolean();
					Required = reader.ReadBoolean();
					MatchRequired = reader.ReadBoolean();
					TextType = DeserializeTextType(reader);
					Mask = reader.ReadString();
					MinimumLength = reader.ReadInt32();
					this.CustomCharacterMask = new CustomCharacterMask(reader);
					DrillDown = reader.ReadBoolean();
					BatchLevel = reader.ReadBoolean();
					Sticky = reader.ReadBoolean();
					CheckSticky = reader.ReadBoolean();
					StickyStartValue = reader.ReadString();
					StickySave = reader.ReadBoolean();
					CheckHits = reader.ReadBoolean();
					CheckBlank = reader.ReadBoolean();
					CheckNotBlank = reader.ReadBoolean();
					Uppercase = reader.ReadBoolean();
					DbTypeId = reader.ReadGuid();
					Dsn = reader.ReadString();
					DsnByField = reader.ReadString();
					Connected = reader.ReadBoolean();
					UserName = reader.ReadString();
					Password = reader.ReadString();
					Timeout = reader.ReadInt32();
					this.Log = reader.ReadBoolean();
					Table = new TableName(reader);
					FilterTable = reader.ReadBoolean();
					FilterField = reader.ReadArrayString();
					FilterType = reader.ReadArrayInt32();
					FilterValue = reader.ReadArrayString();
					LookupType = reader.ReadInt32();
					LookupField = reader.ReadString();
					LookupToField = reader.ReadString();
					LookupDescription = reader.ReadArrayString();
					Preload = reader.ReadBoolean();
					Confirm = reader.ReadBoolean();
					AutoCompleteSingleHit = reader.ReadBoolean();
					AlsoTime = reader.ReadBoolean();
                    for ( int count = reader.ReadInt32(); 0 <= --count; ) {
                        IndexFieldMapping.Add(reader.ReadString(), reader.ReadString());
                    }
					CursorInfo = (FieldCursorInfo)reader.ReadInt32();
					ZoomType = (Zoom)reader.ReadInt32();
					FontSize = reader.ReadInt32();
					m_Control = null;
					break;
				// Unknown layout numbers throw here, and the catch below handles them like any
				// other read failure.
				default:
					throw new Exception("Deserialization: Unexpected version.");
				}	// switch

			}	// try
			catch (Exception) {
				// A temporary default rule supplies every value, so a failed read yields the same
				// settings as the parameterless constructor. Text type, mask, minimum length and
				// character mask are set directly to those same defaults. Reference values such as
				// IndexFieldMapping and the arrays are taken over from the temporary instance,
				// which is not used afterwards.
				VRuleDatabase rule = new VRuleDatabase();
				On = rule.On;
				IndexFieldName = rule.IndexFieldName;
				Label = rule.Label;
				m_Description = rule.Description;
				PageIndex = rule.PageIndex;
				SelectionType = rule.SelectionType;
				ClipCm = rule.ClipCm;
				ImageSizeCm = rule.ImageSizeCm;
				Alignment = rule.Alignment;
				View = rule.View;
				this.Ocr = rule.Ocr;
				OcrSettings = rule.OcrSettings;
				AlwaysCheck = rule.AlwaysCheck;
				FirstDocument = rule.FirstDocument;
				Required = rule.Required;
				MatchRequired = rule.MatchRequired;
				TextType = new TextTypeFormat();
				Mask = string.Empty;
				MinimumLength = 0;
				this.CustomCharacterMask = new CustomCharacterMask();
				DrillDown = rule.DrillDown;
				BatchLevel = rule.BatchLevel;
				Sticky = rule.Sticky;
				CheckSticky = rule.CheckSticky;
				StickyStartValue = rule.StickyStartValue;
				StickySave = rule.StickySave;
				CheckHits = rule.CheckHits;
				CheckBlank = rule.CheckBlank;
				CheckNotBlank = rule.CheckNotBlank;
				Uppercase = rule.Uppercase;
				DbTypeId = rule.DbTypeId;
				Dsn = rule.Dsn;
				DsnByField = rule.DsnByField;
				Connected = rule.Connected;
				UserName = rule.UserName;
				Password = rule.Password;
				Timeout = rule.Timeout;
				this.Log = rule.Log;
				Table = rule.Table;
				FilterTable = rule.FilterTable;
				FilterField = rule.FilterField;
				FilterType = rule.FilterType;
				FilterValue = rule.FilterValue;
				LookupType = rule.LookupType;
				LookupField = rule.LookupField;
				LookupToField = rule.LookupToField;
				LookupDescription = rule.LookupDescription;
				Preload = rule.Preload;
				Confirm = rule.Confirm;
				AutoCompleteSingleHit = rule.AutoCompleteSingleHit;
				AlsoTime = rule.AlsoTime;
				IndexFieldMapping = rule.IndexFieldMapping;
				CursorInfo = rule.CursorInfo;
				ZoomType = rule.ZoomType;
				FontSize = rule.FontSize;
			}
		}


		/// <summary>
		/// Null or empty gives an empty array, anything else a one-element array: "Name" becomes
		/// ["Name"].
		/// </summary>
		private string[] StringArray(string value) {
			return string.IsNullOrEmpty(value) ? new string[0] : new string[]{value};
		}


		/// <summary>
		/// Reads the type Guid and compares it with the Id of a new instance of each known text
		/// type. The matching type's reader constructor then reads its own data. An Id that matches
		/// none, or a constructor that throws, ends in the exception below naming the Id. In either
		/// case the Guid has already been consumed from the reader.
		/// </summary>
		internal static ITextType DeserializeTextType(Deserializer reader) {
			Guid id = reader.ReadGuid();
			try {
				if (id.Equals(new TextTypeFormat().Id)) {
					return new TextTypeFormat(reader);
				}
				if (id.Equals(new MisaRoLib.TextTypeAbn().Id)) {
					return new MisaRoLib.TextTypeAbn(reader);
				}
				if (id.Equals(new TextTypeNationalNumberBe().Id)) {
					return new TextTypeNationalNumberBe(reader);
				}
				if (id.Equals(new TextTypeVcsBe().Id)) {
					return new TextTypeVcsBe(reader);
				}
				if (id.Equals(new TextTypeVatBe().Id)) {
					return new TextTypeVatBe(reader);
				}
				if (id.Equals(new TextTypeBoletoBancario().Id)) {
					return new TextTypeBoletoBancario(reader);
				}
				if (id.Equals(new TextTypeBsn().Id)) {
					return new TextTypeBsn(reader);
				}
				if (id.Equals(new TextTypeCpf().Id)) {
					return new TextTypeCpf(reader);
				}
				if (id.Equals(new TextTypeCnpj().Id)) {
					return new TextTypeCnpj(reader);
				}
				if (id.Equals(new TextTypeDanfe().Id)) {
					return new TextTypeDanfe(reader);
				}
				if (id.Equals(new TextTypeVatNl().Id)) {
					return new TextTypeVatNl(reader);
				}
				if (id.Equals(new TextTypeVatFr().Id)) {
					return new TextTypeVatFr(reader);
				}
				if (id.Equals(new TextTypeVatDe().Id)) {
					return new TextTypeVatDe(reader);
				}
				if (id.Equals(new TextTypeInamiRiziv().Id)) {
					return new TextTypeInamiRiziv(reader);
				}
				if (id.Equals(new TextTypeGreekInsert().Id)) {
					return new TextTypeGreekInsert(reader);
				}
				if (id.Equals(new TextTypeKbc().Id)) {
					return new TextTypeKbc(reader);
				}
				if (id.Equals(new TextTypeLuhn().Id)) {
					return new TextTypeLuhn(reader);
				}
				if (id.Equals(new TextTypeMatchingFile().Id)) {
					return new TextTypeMatchingFile(reader);
				}
				if (id.Equals(new TextTypeOysterCard().Id)) {
					return new TextTypeOysterCard(reader);
				}
				if (id.Equals(new TextTypeVatPl().Id)) {
					return new TextTypeVatPl(reader);
				}
				if (id.Equals(new TextTypeVatPt().Id)) {
					return new TextTypeVatPt(reader);
				}
				if (id.Equals(new TextTypeVatZa().Id)) {
					return new TextTypeVatZa(reader);
				}
				if (id.Equals(new TextTypeVatEs().Id)) {
					return new TextTypeVatEs(reader);
				}
				if (id.Equals(new TextTypeVatUk().Id)) {
					return new TextTypeVatUk(reader);
				}
				if (id.Equals(new TextTypeWeightedMod11().Id)) {
					return new TextTypeWeightedMod11(reader);
				}
			}
			catch (Exception) {
			}
			throw new Exception(string.Format("Unable to deserialize text type with Id: {0}", id));
		}

		/// <summary>
		/// Writes layout 18: the version number, then every setting in the order case 18 of the
		/// deserializing constructor reads them. Adding a setting means writing a new version
		/// number here and adding a matching case there, so stored rules of every layout stay
		/// readable.
		/// </summary>
		public void Serialize(Serializer writer) {
			writer.Write(18);
			writer.Write(On);
			writer.Write(IndexFieldName);
			writer.Write(Label);
			writer.Write(m_Description);
			writer.Write(PageIndex);
			writer.Write((int) SelectionType);
			writer.Write(ClipCm);
			writer.Write(ImageSizeCm);
			writer.Write((int)Alignment);
			writer.Write(View);
			writer.Write(this.Ocr);
			OcrSettings.Serialize(writer);
			writer.Write(AlwaysCheck);
			writer.Write(FirstDocument);
			writer.Write(Required);
			writer.Write(MatchRequired);

			// The Id goes first so DeserializeTextType can pick the concrete type before that type
			// reads its own data.
			writer.Write(TextType.Id);
			TextType.Serialize(writer);

			writer.Write(Mask);
			writer.Write(MinimumLength);
			this.CustomCharacterMask.Serialize(writer);

			writer.Write(DrillDown);
			writer.Write(BatchLevel);
			writer.Write(Sticky);
			writer.Write(CheckSticky);
			writer.Write(StickyStartValue);
			writer.Write(StickySave);
			writer.Write(CheckHits);
			writer.Write(CheckBlank);
			writer.Write(CheckNotBlank);
			writer.Write(Uppercase);
			writer.Write(DbTypeId);
			writer.Write(Dsn);
			writer.Write(DsnByField);
			writer.Write(Connected);
			writer.Write(UserName);
			writer.Write(Password);
			writer.Write(Timeout);
			writer.Write(this.Log);
			// A null table is written as one empty string in place of the table's own serialized
			// data.
			if (Table == null) {
				writer.Write("");
			}
			else {
				Table.Serialize(writer);
			}
			writer.Write(FilterTable);
			writer.Write(FilterField);
			writer.Write(FilterType);
			writer.Write(FilterValue);
			writer.Write(LookupType);
			writer.Write(LookupField);
			writer.Write(LookupToField);
			writer.Write(LookupDescription);
			writer.Write(Preload);
			writer.Write(Confirm);
			writer.Write(AutoCompleteSingleHit);
			writer.Write(AlsoTime);
			// Writes the count first, then key and value for each pair, which is the shape the
			// reading loop expects.
			writer.Write(IndexFieldMapping.Count);
			foreach (KeyValuePair<string, string> pair in IndexFieldMapping) {
				writer.Write(pair.Key);
				writer.Write(pair.Value);
			}
			writer.Write((int) CursorInfo);
			writer.Write((int) ZoomType);
			writer.Write(FontSize);
		}

		public override string ToString() {
			return Name;
		}

		/// <summary>
		/// Needs at least one open document, because the dialog has the user draw the highlight
		/// rectangle on a page; with none it only shows a message and returns false. On OK every
		/// edited setting is copied back from the dialog and the method returns true. On any other
		/// result nothing changes and it returns false. Enabled and AutoCompleteSingleHit are not
		/// copied from the dialog, so they keep their previous values.
		/// </summary>
		public bool Setup(DateTime setupStart, IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, int currentPage, string[] indexFieldNames, string[] freeIndexFieldNames) {
			if (0 >= documents.Length) {
				XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle around the image part to be highlighted during indexing.", Name);
			}
			else {
				// The export log directory is handed to the dialog together with the batch,
				// documents and field names it works with.
				string logDirectory = GALRANIA.Common.Utilities.GetSpecialName(GALRANIA.Common.Utilities.SpecialName.ExportLogDirectory, ExportConnector.StringId);
				using (VRuleDatabaseSetupDialog dlg = new VRuleDatabaseSetupDialog(logDirectory, exporters, jobName, batchName, exportId, documents, currentDocument, indexFieldNames, freeIndexFieldNames, this)) {
					// The current Connected flag is passed to ShowDialog along with the dialog's
					// own data.
					if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(Connected)) {
						// apply changes
						IndexFieldName = dlg.IndexFieldName;
						Label = dlg.Label;
						Description = dlg.Description;
						PageIndex = dlg.PageIndex;
						SelectionType = dlg.SelectionType;
						ClipCm = dlg.ClipCm;
						ImageSizeCm = dlg.ImageSizeCm;
						Alignment = dlg.Alignment;
						View = dlg.View;
						this.Ocr = dlg.Ocr;
						OcrSettings = dlg.OcrSettings;
						AlwaysCheck = dlg.AlwaysCheck;
						FirstDocument = dlg.FirstDocument;
						Required = dlg.Required;
						MatchRequired = dlg.MatchRequired;
						TextType = dlg.TextType;
						Mask = dlg.Mask;
						MinimumLength = dlg.MinimumLength;
						this.CustomCharacterMask = dlg.CustomCharacterMask;
						DrillDown = dlg.DrillDown;
						BatchLevel = dlg.BatchLevel;
						Sticky = dlg.Sticky;
						CheckSticky = dlg.CheckSticky;
						StickyStartValue = dlg.StickyStartValue;
						StickySave = dlg.StickySave;
						CheckHits = dlg.CheckHits;
						CheckBlank = dlg.CheckBlank;
						CheckNotBlank = dlg.CheckNotBlank;
						Uppercase = dlg.Uppercase;
						Dsn = dlg.Dsn;
						DsnByField = dlg.DsnByField;
						Connected = dlg.Connected;
						UserName = dlg.UserName;
						Password = dlg.Password;
						DbTypeId = dlg.DbTypeId;
						Timeout = dlg.Timeout;
						this.Log = dlg.Log;
						Table = dlg.Table;
						FilterTable = dlg.FilterTable;
						FilterField = dlg.FilterField;
						FilterType = dlg.FilterType;
						FilterValue = dlg.FilterValue;
						LookupType = dlg.LookupType;
						LookupField = dlg.LookupField;
						LookupToField = dlg.LookupToField;
						LookupDescription = dlg.LookupDescription;
						Preload = dlg.Preload;
						Confirm = dlg.Confirm;
						AlsoTime = dlg.AlsoTime;
						IndexFieldMapping = dlg.IndexFieldMapping;
						CursorInfo = dlg.CursorInfo;
						ZoomType = dlg.ZoomType;
						FontSize = dlg.FontSize;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Batch context saved by StartValidate and read later by Extract and DocumentFilterValues
		/// when they evaluate formulas.
		/// </summary>
		private string m_JobName;
		private string m_BatchName;
		private int m_BatchDocumentCount;
		private int m_BatchPageCount;
		private int m_BatchSheetCount;
		private DateTime m_ExportStart;
		/// <summary>
		/// Callback stored by CreateControl; the control's lookup callbacks call it to reach the
		/// current document's index values.
		/// </summary>
		private GetCurrentDocument GetCurrentDocument;
		private int m_DocumentNumber;
		private int m_FieldIndex;
		private string m_AllFieldValues;


		/// <summary>
		/// Prepares a validation run and must come before the control's lookups, PreProcess or
		/// IsValid, which all use the connection and columns set here. Steps, in order: require a
		/// table name, pick the connector, choose the DSN, connect, check that the table exists,
		/// resolve the columns, build m_Fields, and optionally fetch every row. indexFieldNames and
		/// batchIndexValues are parallel arrays.
		/// </summary>
		public void StartValidate(string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime exportStart, string[] indexFieldNames, string[] batchIndexValues, ref List<object> connections) {
			m_JobName = jobName;
			m_BatchName = batchName;
			m_BatchDocumentCount = batchDocumentCount;
			m_BatchPageCount = batchPageCount;
			m_BatchSheetCount = batchSheetCount;
			m_ExportStart = exportStart;
			string logDirectory = string.Empty;
			// The log directory is looked up only when logging is on; otherwise the connector gets
			// an empty directory.
			if (this.Log) {
				logDirectory = GALRANIA.Common.Utilities.GetSpecialName(GALRANIA.Common.Utilities.SpecialName.ExportLogDirectory, ExportConnector.StringId);
			}
			// Checked before connecting, so a rule without a table never opens a connection.
			if (string.IsNullOrEmpty(Table.Name)) {
				throw new Exception("No table selected.");
			}
			try {
				IDbType dbTypeConnector = GetDbType(DbTypeId);
				string dsn = Dsn;
				// Applies only to the ODBC connector with DsnByField set: the DSN becomes the
				// batch value of the field with that name. With names ["Client", "Source"] and
				// DsnByField "Source", batchIndexValues[1] is used; if no name matches, the
				// configured Dsn stays.
				if (dbTypeConnector.Id == new Odbc.OdbcDb().Id && !string.IsNullOrEmpty(DsnByField)) {
					for (int i = 0; i < indexFieldNames.Length; i++) {
						if (DsnByField == indexFieldNames[i]) {
							dsn = batchIndexValues[i];
							break;
						}
					}
				}
				m_Db = dbTypeConnector.Connect(logDirectory, dsn, UserName, Password, Timeout, ref connections);
				// The returned table is discarded. The call only makes StartValidate throw when
				// the configured table is not among the connection's tables.
				GetTable(Table, m_Db.GetTables());
				// The connector supplies two column lists: lookup, lookup-to and filter columns
				// are resolved among the query fields, and description and mapped columns among
				// the map fields.
				Field[] queryFields = m_Db.GetQueryFields(Table);
				Field[] mapFields = m_Db.GetMapFields(Table);
				List<int> mappedFieldIndex = new List<int>();
				List<Field> mappedFields = new List<Field>();
				// Mappings are resolved in dictionary enumeration order. A mapping whose key is
				// not one of the index field names is skipped without error, but a matching key
				// whose column is missing makes GetField throw.
				foreach (KeyValuePair<string, string> pair in IndexFieldMapping) {
					for (int i = 0; i < indexFieldNames.Length; i++) {
						if (pair.Key == indexFieldNames[i]) {
							mappedFieldIndex.Add(i);
							mappedFields.Add(GetField(Table, mapFields, pair.Value));
							break;
						}
					}
				}

				m_MappedValuesOffset = 0;
				m_LookupFld = GetField(Table, queryFields, LookupField);
				// A second lookup column is resolved only for a non-zero LookupType; otherwise
				// m_LookupToFld stays null, and IsValid then matches on column 0 alone.
				m_LookupToFld = m_LookupType == 0 ? null : GetField(Table, queryFields, LookupToField);
				m_MappedFieldIndex = mappedFieldIndex.ToArray();
				m_MappedFields = mappedFields.ToArray();

				{	// Fields & Preload
					List<Field> fieldList = new List<Field>();
					// Builds the row layout shared by queries, preloaded rows,
					// FilterMatchingRecords and PostProcess. Column 0 is the lookup field, columns
					// 1 to 3 the filter fields, then one column per description, then the mapped
					// columns. The offset counts every column placed before the mapped ones.
					m_MappedValuesOffset++;
					fieldList.Add(m_LookupFld);
					// All three filter slots start as the lookup field, so the layout always has
					// exactly three filter columns. When filtering is on, only slots with a
					// non-empty field name are replaced.
					m_FilterFld = new Field[]{m_LookupFld, m_LookupFld, m_LookupFld};
					if (FilterTable) {
						for (int i = 0; i < m_FilterFld.Length && i < FilterField.Length; i++) {
							if (!string.IsNullOrEmpty(FilterField[i])) {
								m_FilterFld[i] = GetField(Table, queryFields, FilterField[i]);
							}
						}
					}
					for (int i = 0; i < 3; i++) {
						m_MappedValuesOffset++;
						fieldList.Add(m_FilterFld[i]);
					}

					// Each description column is resolved among the map fields and shifts the
					// mapped columns one place to the right.
					foreach (string lookupDescription in LookupDescription) {
						m_MappedValuesOffset++;
						fieldList.Add(GetField(Table, mapFields, lookupDescription));
					}
					fieldList.AddRange(mappedFields);
					m_Fields = fieldList.ToArray();

					// Rows are fetched up front only when Preload is set, View is neither 1 nor 2,
					// and LookupType is not 1. Preload on with View 0 and LookupType 0 fetches
					// every row. With LookupType 1 the field stays null, and IsValid queries the
					// database for each value.
					m_PreloadedRecords = !Preload || 1 == View || 2 == View || 1 == m_LookupType ? null : m_Db.FindAll(Table, m_Fields, AlsoTime);
				}
			}
			catch (Exception) {
				// On any failure, the connection opened so far is closed before the exception goes
				// on to the caller, so m_Db is null afterwards.
				Close();
				throw;
			}
		}


		/// <summary>
		/// Searches the loaded database types by Id and returns the first match; throws when none
		/// matches.
		/// </summary>
		internal static IDbType GetDbType(Guid dbTypeId) {
			foreach (IDbType dbType in GALRANIA.Common.Utilities.LoadDbTypes()) {
				if (dbType.Id.Equals(dbTypeId)) {
					return dbType;
				}
			}
			throw new Exception(string.Format("Database type not found: {0}", dbTypeId));
		}


		/// <summary>
		/// Matches on Name only; the display name is used just for the error text.
		/// </summary>
		internal static TableName GetTable(TableName tableName, TableName[] tables) {
			foreach (TableName table in tables) {
				if (table.Name == tableName.Name) {
					return table;
				}
			}
			throw new Exception(string.Format("Selected table not found: {0}", tableName.DisplayName));
		}


		/// <summary>
		/// Compares names with the ordinal, case-sensitive string equality operator, so "Code" does
		/// not find a column named "CODE"; the first match wins.
		/// </summary>
		internal static Field GetField(TableName table, Field[] fields, string fieldName) {
			foreach (Field field in fields) {
				if (field.Name == fieldName) {
					return field;
				}
			}
			throw new Exception(string.Format("Field {1} not found in table {0}", table.DisplayName, fieldName));
		}

		public void EndValidate() {
			Close();
		}

		/// <summary>
		/// Can be called repeatedly: after the first call m_Db is null and later calls do nothing.
		/// </summary>
		private void Close() {
			if (null != m_Db) {
				m_Db.Disconnect();
				m_Db = null;
			}
		}


		/// <summary>
		/// Prefills values before the user edits the field. The returned array has the length of
		/// indexFieldValues, and entries this method does not set stay null. A non-empty value
		/// triggers a query whose column list is the mapped columns alone, so here a record's
		/// columns start at 0, not at m_MappedValuesOffset. An empty value with sticky behaviour
		/// carries values over from the previous document.
		/// </summary>
		public string[] PreProcess(ICbDocument document, int fieldIndex, string[] indexFieldValues, string[] lastFieldValues, bool[] lastIsSticky) {
			m_StickyChecked = false;
			string[] v = new string[indexFieldValues.Length];
			if (!string.IsNullOrEmpty(indexFieldValues[fieldIndex])) {
				Records records = m_Db.FindMultiple(Table, FilterTable, m_FilterFld, FilterType, DocumentFilterValues(document, indexFieldValues), m_LookupFld, m_LookupToFld, indexFieldValues[fieldIndex], m_MappedFields, AlsoTime);
				// Mapped values are filled only when the value finds at most one record, or when
				// CheckHits is off, and then only from the first record and only if a record and a
				// mapping exist. With CheckHits on and two records found, nothing is filled.
				if (1 >= records.Lines.Length || !CheckHits) {
					if (0 < records.Lines.Length && 0 < m_MappedFieldIndex.Length) {
						v[fieldIndex] = indexFieldValues[fieldIndex];
						// Column i of the record goes to index field m_MappedFieldIndex[i], and
						// the field's own value is returned unchanged alongside.
						for (int i = 0; i < records.Lines[0].Length; i++) {
							v[m_MappedFieldIndex[i]] = records.Lines[0][i];
						}
					}
				}
			}
			else if (Sticky || (StickySave && 1 == document.Number)) {
				// Sticky carries values over on every document, StickySave only on document number
				// 1. This branch runs only for an empty value, so with CheckSticky on the first
				// test always holds and m_StickyChecked is set, which makes IsValid demand
				// confirmation.
				if (m_CheckSticky) {
					if (string.IsNullOrEmpty(indexFieldValues[fieldIndex]) || indexFieldValues[fieldIndex] == lastFieldValues[fieldIndex]) {
						m_StickyChecked = true;
					}
				}
				// Always true in this branch. The previous document's value is copied, and each
				// mapped field is copied from the previous document only when it is empty now.
				if (string.IsNullOrEmpty(indexFieldValues[fieldIndex])) {
					v[fieldIndex] = lastFieldValues[fieldIndex];
					for (int i = 0; i < m_MappedFieldIndex.Length; i++) {
						int index = m_MappedFieldIndex[i];
						if (string.IsNullOrEmpty(indexFieldValues[index])) {
							v[index] = lastFieldValues[index];
						}
					}
				}
			}
			return v;
		}

		/// <summary>
		/// Returns the value unchanged.
		/// </summary>
		public string PreProcess(string value) {
			return value;
		}


		/// <summary>
		/// Applies the record the user picked in the control. The caller's array is cleared to null
		/// and reused as output, so only entries written here hold values. Returns whether anything
		/// changed, and always false when Confirm is off.
		/// </summary>
		public bool PostProcess(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues) {
			info = this;
			string[] v = (string[]) indexFieldValues.Clone();
			for (int i = 0; i < indexFieldValues.Length; i++) {
				indexFieldValues[i] = null;
			}
			// A control without a selection yields an empty record.
			string[] record = m_Control.SelectedRecord ?? new string[0];
			// A change is counted when the field value differs from the one seen by the previous
			// call, even if no mapped field changes.
			bool changed = v[fieldIndex] != m_LastValue;
			m_LastValue = v[fieldIndex];
			// Without a selected record, only mapped columns whose type name is "counter" (in any
			// case) are set to empty; every other entry is left null.
			if (record.Length == 0) {
				for (int i = 0; i < m_MappedFieldIndex.Length; i++) {
					Field field = m_MappedFields[i];
					if (string.Compare(field.DataTypeName, "counter", StringComparison.CurrentCultureIgnoreCase) == 0) {
						indexFieldValues[m_MappedFieldIndex[i]] = string.Empty;
					}
				}
			}
			else {
				// With a record, mapped column i is read at row position i + m_MappedValuesOffset:
				// with an offset of 5, mapping 0 reads record[5]. Only values that differ from the
				// current ones are written, and each marks a change.
				for (int i = 0; i < m_MappedFieldIndex.Length; i++) {
					if (v[m_MappedFieldIndex[i]] != record[i + m_MappedValuesOffset]) {
						changed = true;
						indexFieldValues[m_MappedFieldIndex[i]] = record[i + m_MappedValuesOffset];
					}
				}
			}
			return Confirm ? changed : false;
		}


		/// <summary>
		/// Treats another rule's check as covering this one when it is also a VRuleDatabase with
		/// the same database type, DSN and table name. A null info, or info of another kind, gives
		/// false.
		/// </summary>
		public bool Validated(object info) {
			VRuleDatabase rule = info as VRuleDatabase;
			if (null != rule && m_DbTypeId == rule.m_DbTypeId && m_Dsn == rule.m_Dsn && m_Table.Name == rule.m_Table.Name) {
				return true;
			}
			return false;
		}


		/// <summary>
		/// Same as PreProcess, with a new all-false sticky flag array that PreProcess never reads.
		/// </summary>
		public string[] Process(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues, string[] lastFieldValues) {
			info = this;
			string[] v = PreProcess(document, fieldIndex, indexFieldValues, lastFieldValues, new bool[lastFieldValues.Length]);
			return v;
		}


		/// <summary>
		/// Judges value and leaves the reason in m_ErrorText; returns true exactly when that text
		/// is empty. checkStatus says whether the value has been confirmed. Several checks fail an
		/// unconfirmed value with "must be validated" but pass it once confirmed, and ShowValidity
		/// uses this to tell NeedCheck from Invalid. The order of the checks matters, because each
		/// early return skips the database lookup.
		/// </summary>
		public bool IsValid(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string value, string[] indexFieldValues, bool checkStatus) {
			m_ErrorText = string.Empty;
			// Disabled rules and fields with View 1 or 2 always pass.
			if (!this.On || 1 == View || 2 == View) {
				return true;
			}
			// Forced checks fail until the value is confirmed: AlwaysCheck for this document, or a
			// sticky value carried over with CheckSticky.
			if (AlwaysCheckDocument(document.Number) || m_StickyChecked) {
				if (!checkStatus) {
					m_ErrorText = "The value must be validated.";
					return false;
				}
			}
			// A required empty value sets the error and falls through to the final return, giving
			// false even when confirmed. A non-required empty value fails only while unconfirmed
			// with CheckBlank on, and passes otherwise.
			if (string.IsNullOrEmpty(value)) {
				if (Required) {
					m_ErrorText = "This field is required. It cannot be left blank.";
				}
				else if (CheckBlank && !checkStatus) {
					m_ErrorText = "The value must be validated.";
					return false;
				}
			}
			else {
				// CheckNotBlank demands confirmation of any non-empty value, but only when the
				// field is not Required.
				if (!Required && CheckNotBlank && !checkStatus) {
					m_ErrorText = "The value must be validated.";
					return false;
				}

				string[] filterValues = DocumentFilterValues(document, indexFieldValues);
				// Preloaded rows are filtered with an empty lookup value, so records holds every
				// row passing the document's filters, and the loop below does the matching.
				// Without preloading, the database is queried with value itself.
				Records records = m_PreloadedRecords == null ? FindMatchingRecords(filterValues, value, FindCount.Multiple) : FilterMatchingRecords(m_PreloadedRecords, LookupType, FilterType, filterValues, string.Empty);
				// Both states use 0 for none, 1 for one and 2 for more than one. foundState counts
				// rows equal to value; startsWithState counts rows starting with it, exact matches
				// included.
				byte foundState = 0;
				byte startsWithState = 0;
				// Lowercasing both sides in the current culture makes the comparison below
				// case-insensitive.
				string lower = value.ToLower();
				// With a second lookup column, every returned record counts as both an exact and a
				// prefix match: one record gives 1 and 1, two or more give 2 and 2.
				if (null != m_LookupToFld) {
					if (0 < records.Lines.Length) {
						foundState = startsWithState = records.Lines.Length > 1 ? (byte)2 : (byte)1;
					}
				}
				else {
					// Otherwise column 0 of each row is compared. For value "ab" and rows "abc"
					// and "ab", the first row sets startsWithState to 1. The second row raises it
					// to 2 and sets foundState to 1, and if CheckHits is off or the value is
					// confirmed, the method returns true at once. A second exact row would set
					// foundState to 2 and stop the loop.
					for (int i = 0; i < records.Lines.Length; i++) {
						string value0 = records.Lines[i][0].ToLower();
						if (value0.StartsWith(lower)) {
							startsWithState = 1 <= startsWithState ? (byte)2 : (byte)1;
							if (value0.Length == lower.Length) {
								if (1 == foundState) {
									foundState = 2;
									break;
								}
								foundState = 1;
								if (!CheckHits || checkStatus) {
									return true;
								}
							}
						}
					}
				}
				// Turns the states into a message. No exact and no prefix match means no record;
				// one prefix match means an incomplete value; several mean multiple records. One
				// exact match fails only when other rows share the prefix and the value is
				// unconfirmed. Several exact matches always fail.
				switch (foundState) {
				case 0:
					switch (startsWithState) {
					case 0:
						// The type check runs only when MatchRequired is off and the value is
						// confirmed; a value without a record is then accepted if it passes the
						// text type, mask and length rules. The previous document's value of the
						// same field is passed along, or empty when there is no previous document.
						if (MatchRequired || !checkStatus) {
							m_ErrorText = "No matching record found in the database.";
						}
						else if (!MatchRequired) {
							m_ErrorText = ValidateType(m_BatchName, document, null == lastDocument ? string.Empty : lastDocument.GetIndexDataValue(fieldIndex), value, TextType, Mask, MinimumLength, this.CustomCharacterMask);
						}
						break;
					case 1:
						m_ErrorText = "The value is not complete.";
						break;
					default:
						m_ErrorText = "Multiple records found in the database.";
						break;
					}
					break;
				case 1:
					if (1 < startsWithState && !checkStatus) {
						m_ErrorText = "Multiple records found in the database.";
					}
					break;
				default:
					m_ErrorText = "Multiple records found in the database.";
					break;
				}
			}
			return string.IsNullOrEmpty(m_ErrorText);
		}



		/// <summary>
		/// Filters rows of the m_Fields layout in memory. A row is kept when every non-empty filter
		/// value matches its column, case-insensitively; slot i is row column i + 1. Filter type 0
		/// needs equality and 1 a prefix; other types add no constraint. Filter values ["BE", "",
		/// ""] with type 0 keep only rows whose column 1 equals "be" in any case. filterValues
		/// needs at least three entries, which DocumentFilterValues always supplies.
		/// </summary>
		internal Records FilterMatchingRecords(Records records, int lookupType, int[] filterTypes, string[] filterValues, string value) {
			value = value.ToLower();
			// All three filter values end up lowercased: slot 0 here, slots 1 and 2 in the loop.
			string[] lowerFilterValues = new string[]{filterValues[0].ToLower(), string.Empty, string.Empty};
			for (int i = 1; i < lowerFilterValues.Length; i++) {
				lowerFilterValues[i] = filterValues[i].ToLower();
			}

			List<string[]> rows = new List<string[]>();
			try {
				foreach (string[] row in records.Lines) {
					bool skip = false;
					for (int i = 0; i < lowerFilterValues.Length; i++) {
						if (!string.IsNullOrEmpty(lowerFilterValues[i])) {
							if (0 == filterTypes[i]) {	// Match
								if (row[i + 1].ToLower() != lowerFilterValues[i]) {
									skip = true;
									break;
								}
							}
							else if (1 == filterTypes[i]) {	// Starts
								if (!row[i + 1].ToLower().StartsWith(lowerFilterValues[i])) {
									skip = true;
									break;
								}
							}
						}
					}
					if (!skip) {
						// Lookup type 0 keeps the row when value is empty or column 0 starts with
						// it according to Starts. Type 1 throws, and the catch turns that into an
						// empty result and a message box. Other types keep no rows.
						switch (lookupType) {
						case 0:		// Starts
							if (string.IsNullOrEmpty(value) || Starts(row[0], m_LookupFld, value)) {
								rows.Add(row);
							}
							break;
						case 1:		// Contains
							throw new Exception("TBD");
						}
					}
				}
			}
			catch (Exception ex) {
				// Any failure, including a row value Starts cannot convert, discards every row
				// collected so far and shows the message. The caller gets an empty record set
				// rather than an exception.
				rows = new List<string[]>();
				XtraMessageBox.Show(ex.Message, Name);
			}
			string[][] lines = rows.ToArray();
			// Rows are re-sorted on the lookup value after filtering, so the preloaded and
			// filtered list keeps the same order as the database results.
			Odbc.OdbcConnector.Sort(lines, new[] { m_LookupFld });
			return new Records(records.Fields, lines);

		}


		/// <summary>
		/// Prefix test that follows the column's data type; fieldValue arrives already lowercased
		/// from FilterMatchingRecords. Strings compare lowercase text. Numbers are normalised on
		/// both sides by converting to a number and back to text in the current culture, so the
		/// row's formatting does not matter. A lone "-" selects negative values and a lone "+" zero
		/// or positive ones. Text that does not convert throws, and so does any other data type.
		/// </summary>
		private bool Starts(string value, Field field, string fieldValue) {
			switch (field.DataType.ToString()) {
			case "System.String":
				return value.ToLower().StartsWith(fieldValue);
			case "System.Single":
			case "System.Double":
			case "System.Decimal":
				{
					decimal decimalValue = System.Convert.ToDecimal(value, System.Globalization.CultureInfo.CurrentCulture);
					value = System.Convert.ToString(decimalValue);
					if ("-" == fieldValue) {
						return 0 > decimalValue;
					}
					if ("+" == fieldValue) {
						return 0 <= decimalValue;
					}
					string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
					// Conversion drops a trailing separator, so it is restored when the typed text
					// had one. With "." as separator, "3." becomes 3, then "3", then "3." again,
					// which matches a row value of 3.25 but not 35. Without the restore, "3" would
					// also match 35.
					bool add0 = -1 != fieldValue.IndexOf(decimalSeparator);
					fieldValue = System.Convert.ToString(System.Convert.ToDecimal(fieldValue, System.Globalization.CultureInfo.CurrentCulture));
					if (add0 && -1 == fieldValue.IndexOf(decimalSeparator)) {
						fieldValue += decimalSeparator;
					}
					return value.StartsWith(fieldValue);
				}
			case "System.Byte":
			case "System.Int16":
			case "System.Int32":
			case "System.Int64":
            case "System.UInt16":
            case "System.UInt32":
            case "System.UInt64":
				{
					// Leading zeros vanish in the round trip: typed "007" becomes "7" and matches
					// rows 7, 70 and 712.
					long int64Value = System.Convert.ToInt64(value, System.Globalization.CultureInfo.CurrentCulture);
					value = System.Convert.ToString(int64Value);
					if ("-" == fieldValue) {
						return 0 > int64Value;
					}
					if ("+" == fieldValue) {
						return 0 <= int64Value;
					}
					fieldValue = System.Convert.ToString(System.Convert.ToInt64(fieldValue, System.Globalization.CultureInfo.CurrentCulture));
					return value.StartsWith(fieldValue);
				}
			}
			throw new Exception(string.Format("Unable to filter on field type {0}", field.DataType));
		}


		/// <summary>
		/// Checks a value that found no database match and returns an empty string when it is
		/// valid. A text type other than the plain format type does all the checking itself through
		/// its own IsValid. The format type checks the minimum length first, then the mask.
		/// </summary>
		internal static string ValidateType(string batchName, ICbDocument document, string lastValue, string value, ITextType textType, string mask, int minimumLength, CustomCharacterMask customCharacterMask) {
			string errorText = string.Empty;
			if (textType.Id != new TextTypeFormat().Id) {
				errorText = textType.IsValid(batchName, document, lastValue, value);
			}
			else if (value.Length < minimumLength) {
				errorText = string.Format("The length of the value must be at least {0}.", minimumLength);
			}
			else if (0 < mask.Length) {
				ExpandedMask regex = new ExpandedMask(mask);
				// The result of Validate is compared with the larger of the minimum length and the
				// value length. For "AB12" with a minimum length of 2, the target is 4, and any
				// result below 4 fails.
				int minLen = System.Math.Max(minimumLength, value.Length);
				int result = regex.Validate(value, minLen, customCharacterMask, StringComparison.CurrentCultureIgnoreCase);
				if (result < minLen) {
					errorText = string.Format("The value doesn't match the validation mask:\r\n    {0}", ValidateMask.Instance.Localize(mask));
					if (regex.MaskHasCustomCharacter) {	// append custom characters display to better visualize what the user can change
						string customCharacters = string.Empty;
						if (customCharacterMask.UppercaseLetter) {
							customCharacters += ", "+"A-Z"; // UppercaseA through UppercaseZ
						}
						if (customCharacterMask.LowercaseLetter) {
							customCharacters += ", "+"a-z"; // LowercaseA through LowercaseZ
						}
						if (customCharacterMask.Numeric) {
							customCharacters += ", "+"0-9"; // Zero through Nine
						}
						// Each legend part gets a leading ", ", and the custom characters are
						// appended with no separator between them.
						if (0 < customCharacterMask.Characters.Length) {
							customCharacters += ", ";
							foreach (string customCharacter in customCharacterMask.Characters) {
								customCharacters += customCharacter;
							}
						}
						// Substring(2) drops the leading ", ": with upper case letters and digits
						// allowed, the legend reads "A-Z, 0-9".
						if (0 < customCharacters.Length) {
							errorText += "\r\nwhere custom characters are: " + customCharacters.Substring(2);
						}
					}
				}
			}
			return errorText;
		}

		/// <summary>
		/// Builds the edit control for this field and hooks it to the rule. The control receives
		/// the lookup callbacks and the preloaded rows as they are now, so StartValidate must
		/// already have run for preloading to take effect. The control is editable only when View
		/// is neither 1 nor 2. The getCurrentDocument callback is kept for the lookup callbacks.
		/// </summary>
		public System.Windows.Forms.Control CreateControl(string batchName, GetCurrentDocument getCurrentDocument, int id) {
            this.GetCurrentDocument = getCurrentDocument;
			m_Control = new FldDatabase(id, Label, batchName, getCurrentDocument, CursorInfo, 1 != View && 2 != View, Uppercase, MatchRequired, TextType, Mask, MinimumLength, this.CustomCharacterMask, FindMatchingRecords, FilterMatchingRecords, LookupField, DrillDown, LookupDescription, m_PreloadedRecords);
			m_Control.FocusChanged += OnFocusChanged;
			m_Control.ValueChanged += OnValueChanged;
			return m_Control;
		}

		/// <summary>
		/// Lookup signature handed to the control; FindCount selects FindMultiple or FindMaxi on
		/// the connection.
		/// </summary>
		public delegate Records FindRecords(string value, FindCount count);

		public enum FindCount {
			Multiple = 0,
			Maxi
		}

		public delegate Records FilterRecords(string value);

		/// <summary>
		/// Control callback: builds filter values from the current document's stored index data,
		/// then queries the database.
		/// </summary>
		private Records FindMatchingRecords(string value, FindCount count) {
			return FindMatchingRecords(DocumentFilterValues(this.GetCurrentDocument()), value, count);
		}

		/// <summary>
		/// Control callback for preloaded rows: filters m_PreloadedRecords with the current
		/// document's filter values and the typed text.
		/// </summary>
		private Records FilterMatchingRecords(string value) {
			return FilterMatchingRecords(m_PreloadedRecords, LookupType, FilterType, DocumentFilterValues(this.GetCurrentDocument()), value);
		}

		/// <summary>
		/// Queries with m_Fields as the column list, so the rows have the layout
		/// FilterMatchingRecords and PostProcess index into; any other FindCount value throws.
		/// </summary>
		private Records FindMatchingRecords(string[] filterValues, string value, FindCount count) {
			switch (count) {
			case FindCount.Multiple:
				return m_Db.FindMultiple(Table, FilterTable, m_FilterFld, FilterType, filterValues, m_LookupFld, m_LookupToFld, value, m_Fields, AlsoTime);
			case FindCount.Maxi:
				return m_Db.FindMaxi(Table, FilterTable, m_FilterFld, FilterType, filterValues, m_LookupFld, m_LookupToFld, value, m_Fields, AlsoTime);
			}
			throw new Exception("Unhandled find count: "+count);
		}

		/// <summary>
		/// The handler is copied to a local before the null test, so a handler removed between the
		/// test and the call cannot cause a call through null.
		/// </summary>
		private void OnFocusChanged(object sender, EventArgs e) {
			EventHandler ev = FocusChanged;
			if (null != ev) {
				ev(this, e);
			}
		}

		private void OnValueChanged(object sender, EventArgs e) {
			EventHandler ev = ValueChanged;
			if (null != ev) {
				ev(this, e);
			}
		}


		public System.Windows.Forms.Control Control {
			get { return m_Control; }
		}


		public bool CheckStatus {
			get { return m_CheckStatus; }
			set { m_CheckStatus = value; }
		}


		public string Text {
			get { return m_Control.Text; }
			// Setting the text from code also clears the control's EnterIsConfirmation flag.
			set {
				m_Control.Text = value;
				m_Control.EnterIsConfirmation = false;
			}
		}


		public string ErrorText {
			get { return m_ErrorText; }
		}


		/// <summary>
		/// Built fresh on each call from the appearance settings.
		/// </summary>
		public DisplayInfo DisplayInfo {
			get { return new DisplayInfo(SelectionType, ImageSizeCm, ClipCm, ZoomType, Alignment, FontSize); }
		}


		/// <summary>
		/// Always true, so ShowValidity always reruns IsValid instead of reusing the control's
		/// stored state.
		/// </summary>
		private bool SomethingChanged(ICbDocument document, int fieldIndex, string value, string[] indexFieldValues) {
			return true;
		}


		/// <summary>
		/// Checks the control text twice, first as if confirmed; a failure there means Invalid. If
		/// it passes, it is Valid when the rule is marked checked or when a second, unconfirmed
		/// pass also passes; otherwise it is NeedCheck. For example, a non-required empty value
		/// with CheckBlank on passes confirmed but fails unconfirmed, so it is NeedCheck unless
		/// CheckStatus is set. The result is stored on the control.
		/// </summary>
		public Validity ShowValidity(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string[] indexFieldValues) {
			if (!SomethingChanged(document, fieldIndex, m_Control.Text, indexFieldValues)) {
				return m_Control.Valid;
			}
			bool isValidLenient = IsValid(lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, true);
			Validity status = isValidLenient ? ((m_CheckStatus || IsValid(lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, false)) ? Validity.Valid : Validity.NeedCheck) : Validity.Invalid;
			m_Control.Valid = status;
			return m_Control.Valid;
		}


		/// <summary>
		/// Runs OCR on part of a page image and types the text into the control. A zero width or
		/// height means no rectangle was drawn. In that case an area of 5 by 3 cm at the image
		/// resolution is taken from the rectangle's position, and only the first word of the first
		/// result is typed. Otherwise every result line is typed, joined by spaces.
		/// </summary>
		public void Extract(string tifFileName, System.Drawing.Rectangle snippetPx, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName) {
			bool isSnippet = snippetPx.Width == 0 || 0 == snippetPx.Height;
			Tiff tif = new Tiff(tifFileName);
			int resolution = tif.Resolution;
			if (isSnippet) {	// default area when no rectangle was drawn
				// Converts centimetres to pixels with rounding: at 300 dpi the width is 300 / 2.54
				// * 5 + 0.5 = 591.05, truncated to 591, and the height is 354.83, truncated to
				// 354.
				snippetPx.Width = (int) (tif.Resolution / 2.54f * 5f + 0.5f);
				snippetPx.Height = (int) (tif.Resolution / 2.54f * 3f + 0.5f);
			}
			// The snippet is cut with 255 minus the Brightness setting and with drop-out applied,
			// then thickened. The result is saved to a new temporary file for the OCR to read, and
			// the bitmap is released.
			tif.Bitmap = BitmapExt.Snippet(tif.Bitmap, snippetPx, true, 255 - OcrSettings.Brightness, OcrSettings.DropOut);
			tif.Bitmap = BitmapExt.Thicken(tif.Bitmap, OcrSettings.HorizontalThickness, OcrSettings.VerticalThickness, null);
			string workFileName = TempDirectory.NewFileName(".tif");
			tif.Save(workFileName);
			tif.DisposeBitmap();

			int avgConfidence;
			int snippetIndex;
			int maxConfidence;
			MisaRo.Rules.Extract.TextBy[] replacements = new MisaRo.Rules.Extract.TextBy[0];
			// Replacement pairs are formulas. Both sides are evaluated with the batch context
			// saved by StartValidate and this document's values, using line number 1.
			if (OcrSettings.Replace) {
				replacements = new MisaRo.Rules.Extract.TextBy[OcrSettings.TextBy.Length];
				for (int i = 0; i < replacements.Length; i++) {
					string text = Evaluate(OcrSettings.TextBy[i].Text, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName);
					string by = Evaluate(OcrSettings.TextBy[i].By, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName);
					replacements[i] = new MisaRo.Rules.Extract.TextBy(text, by);
				}
			}
			string[] values = Tocr.OcrFile(workFileName, resolution, OcrSettings, out avgConfidence, out snippetIndex, out maxConfidence, replacements, OcrSettings.OcrFormatter, isSnippet);
			// In the no-rectangle case a space is appended before splitting, so a single word
			// still yields an element; "INV 123" gives "INV".
			m_Control.Type(isSnippet && 0 < values.Length ? (values[0] + " ").Split(new char[]{' '})[0] : string.Join(" ", values));
		}


		/// <summary>
		/// Any evaluation error yields an empty string instead of an exception.
		/// </summary>
		private static string Evaluate(string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName) {
			string result = string.Empty;
			try {
				result = EvaluateSetFieldValue.Instance.Evaluate(formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName);
			}
			catch (Exception) {
			}
			return result;
		}

		/// <summary>
		/// Collects the document's stored index values, then evaluates the filters with them.
		/// </summary>
		private string[] DocumentFilterValues(ICbDocument document) {
			string[] indexFieldValues = new string[document.IndexDataCount];
			for (int i = 0; i < document.IndexDataCount; i++) {
				indexFieldValues[i] = document.GetIndexDataValue(i);
			}
			return DocumentFilterValues(document, indexFieldValues);
		}

		/// <summary>
		/// Always returns three entries. A slot stays empty when filtering is off, when its formula
		/// is missing or empty, or when evaluating it throws. Otherwise it holds the formula
		/// evaluated with the batch name, export start, document number and page count, the given
		/// index values and the document's original file name.
		/// </summary>
		private string[] DocumentFilterValues(ICbDocument document, string[] indexFieldValues) {
			string[] v = new string[]{string.Empty, string.Empty, string.Empty};
			if (FilterTable) {
				for (int i = 0; i < v.Length && i < FilterValue.Length; i++) {
					if (!string.IsNullOrEmpty(FilterValue[i])) {
						try {
							v[i] = EvaluateFilterValue.Instance.Evaluate(FilterValue[i], m_BatchName, m_ExportStart, document.Number, document.PageCount, indexFieldValues, OriginalFileName(document));
						}
						catch (Exception) {
						}
					}
				}
			}
			return v;
		}

		/// <summary>
		/// Reads the InputFileName property of the first page. Returns empty when the document has
		/// no pages, the page does not offer properties, or the property is missing or null.
		/// </summary>
		private static string OriginalFileName(ICbDocument document) {
			string originalFile = string.Empty;
			if (0 < document.PageCount) {
				IPageEx page = document.GetPage(1) as IPageEx;
				if (null != page) {
					if (!page.Properties.TryGetValue("InputFileName", out originalFile) || null == originalFile) {
						originalFile = string.Empty;
					}
				}
			}
			return originalFile;
		}

	}	// class
}	// namespace
