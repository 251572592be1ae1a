/*
 * Defines a date validation rule for one index field: it stores its settings, edits them through a
 * setup dialog, reads and writes them in a versioned binary layout, and checks typed values
 * against a date mask and a minimum and maximum date. Per batch, StartValidate stores job and
 * batch context; per document, PreProcess fills sticky values and sets the sticky flag that
 * IsValid then reads. CreateControl builds the FldDate editor, which Text, ShowValidity and
 * Extract all need, so it must run before them. Extract crops the image region, runs OCR on it,
 * and types the result into that control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Ocr;
using MisaRo.Rules.Extract;
using MisaRoLib;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Validate.Field.Date
{
	/// <summary>
	/// Most public properties only wrap the internal fields, so the dialog, the deserializer and
	/// other code in the assembly can set the same state either way.
	/// </summary>
	internal class VRuleDate : IValidateRuleExtract
	{
		/// <summary>
		/// Master switch; when false, IsValid accepts every value.
		/// </summary>
		internal bool On;
		internal string m_IndexField;
		internal string m_Label;
		internal string m_Description=string.Empty ;
		/// <summary>
		/// Only this field is private; PageIndex is its only accessor.
		/// </summary>
		int m_PageIndex;
		internal SelectionType m_SelectionType;
		internal System.Drawing.RectangleF m_ClipCm;
		internal System.Drawing.SizeF m_ImageSizeCm;
		internal System.Drawing.ContentAlignment m_Alignment;
		/// <summary>
		/// Views 1 and 2 turn off checking in IsValid and are passed as false to the FldDate
		/// constructor.
		/// </summary>
		internal int m_View;
		internal bool m_Ocr;
		internal TocrSettings m_OcrSettings;
		/// <summary>
		/// Makes IsValid require checkStatus before it accepts a value; FirstDocument can limit
		/// this to document 1.
		/// </summary>
		internal bool m_AlwaysCheck;  
		internal bool m_FirstDocument;
		internal bool m_Required;
		internal bool m_BatchLevel;
		internal bool m_Sticky;
		internal bool m_CheckSticky;
		internal string m_StickyStartValue;
		internal bool m_StickySave;
		internal bool m_CheckBlank;
		internal bool m_CheckNotBlank;
		/// <summary>
		/// Passed to the FldDate control when CreateControl builds it.
		/// </summary>
		internal FieldCursorInfo m_CursorInfo;
		internal string m_Mask;
		internal int m_MinimumLength;
		/// <summary>
		/// Minimum date source: -3, -2 and -1 pick fixed dates in IsValid, and zero or more is an
		/// index into the field values.
		/// </summary>
		internal int m_MinimumValue;
		/// <summary>
		/// When true, MinimumDays is added to the minimum date; when false, it is subtracted.
		/// </summary>
		internal bool m_MinimumPlus;
		internal int m_MinimumDays;
		/// <summary>
		/// Maximum date source, with the same coding as m_MinimumValue.
		/// </summary>
		internal int m_MaximumValue;
		internal bool m_MaximumPlus;
		internal int m_MaximumDays;
		internal Zoom m_ZoomType;
		internal int m_FontSize;

		/// <summary>
		/// Null until CreateControl runs; Text, ShowValidity and Extract use it without a null
		/// check.
		/// </summary>
		FldDate m_Control;
		/// <summary>
		/// Check state that ShowValidity passes to its second IsValid call.
		/// </summary>
		bool m_CheckStatus;
		/// <summary>
		/// Set by PreProcess for the current document and read by IsValid, so PreProcess must run
		/// first.
		/// </summary>
		bool m_StickyChecked;
		/// <summary>
		/// Cleared at the start of every IsValid call; a non-empty value means the last check
		/// failed.
		/// </summary>
		string m_ErrorText;

		public bool ValidateOnLeave { get { return false; } }
		public event EventHandler FocusChanged;
		public event EventHandler ValueChanged;

		public bool ExtractEnabled { get { return m_Ocr; } }

		/// <summary>
		/// A fixed identifier, the same on every call and for every instance.
		/// </summary>
		public Guid Id { get { return new Guid("{AF077F48-6AFE-4739-A837-563CC9F3AC76}"); } }
		public string Name { get { return "Date"; } }
		public bool Enabled { get { return On; } set { On = value; } }
		public string IndexFieldName { get { return m_IndexField; } set { m_IndexField = value; } }
		public string Label { get { return m_Label; } set { m_Label = value; } }
		public string Description { get { return m_Description; } set { m_Description = value; } }
		public int PageIndex { get { return m_PageIndex; } set { m_PageIndex = value; } }
		public SelectionType SelectionType { get { return m_SelectionType; } set { m_SelectionType = value; } }
		public System.Drawing.RectangleF ClipCm { get { return m_ClipCm; } set { m_ClipCm = value; } }
		internal System.Drawing.SizeF ImageSizeCm { get { return m_ImageSizeCm; } set { m_ImageSizeCm = value; } }
		public System.Drawing.ContentAlignment Alignment { get { return m_Alignment; } set { m_Alignment = value; } }
		public int View { get { return m_View; } set { m_View = value; } }
		public bool Ocr { get { return m_Ocr; } set { m_Ocr = value; } }
		public TocrSettings OcrSettings { get { return m_OcrSettings; } set { m_OcrSettings = value; } }
		public bool AlwaysCheck { get { return m_AlwaysCheck; } set { m_AlwaysCheck = value; } }
		/// <summary>
		/// If FirstDocument is set, AlwaysCheck applies only to document 1. With FirstDocument true
		/// and AlwaysCheck true, document 1 gives true and document 3 gives false; with
		/// FirstDocument false, every document gives AlwaysCheck.
		/// </summary>
		public bool AlwaysCheckDocument( int documentNumber)
		{
			if( m_FirstDocument && 1 != documentNumber) return false;
			return m_AlwaysCheck;
		}
		public bool FirstDocument { get { return m_FirstDocument; } set { m_FirstDocument = value; } }
		public bool HasMappedFields { get { return false; } }
		public bool Required { get { return m_Required; } set { m_Required = value; } }
		public bool ForceShowErrorMessage { get { return false; } }
		public bool BatchLevel { get { return m_BatchLevel; } set { m_BatchLevel = value; } }
		public bool Sticky { get { return m_Sticky; } set { m_Sticky = value; } }
		public bool CheckSticky { get { return m_CheckSticky; } set { m_CheckSticky = value; } }
		public string StickyStartValue { get { return m_StickyStartValue; } set { m_StickyStartValue = value; } }
		public bool StickySave { get { return m_StickySave; } set { m_StickySave = value; } }
		public string StartValue { get { return string.Empty; } }
		public bool CheckBlank { get { return m_CheckBlank; } set { m_CheckBlank = value; } }
		public bool CheckNotBlank { get { return m_CheckNotBlank; } set { m_CheckNotBlank = value; } }
		public FieldCursorInfo CursorInfo { get { return m_CursorInfo; } set { m_CursorInfo = value; } }
		public string Mask { get { return m_Mask; } set { m_Mask = value; } }
		public int MinimumLength { get { return m_MinimumLength; } set { m_MinimumLength = value; } }
		public int MinimumValue { get { return m_MinimumValue; } set { m_MinimumValue = value; } }
		public bool MinimumPlus { get { return m_MinimumPlus; } set { m_MinimumPlus = value; } }
		public int MinimumDays { get { return m_MinimumDays; } set { m_MinimumDays = value; } }
		public int MaximumValue { get { return m_MaximumValue; } set { m_MaximumValue = value; } }
		public bool MaximumPlus { get { return m_MaximumPlus; } set { m_MaximumPlus = value; } }
		public int MaximumDays { get { return m_MaximumDays; } set { m_MaximumDays = value; } }
		public Zoom ZoomType { get { return m_ZoomType; } set { m_ZoomType = value; } }
		public int FontSize { get { return m_FontSize; } set { m_FontSize = value; } }

		/// <summary>
		/// Builds a one-line summary of the mask and the raw minimum and maximum values. When
		/// localization succeeds, the text starts with a space before the localized mask. With the
		/// defaults, the numbers read "from -2 to -2", because the codes are printed as they are,
		/// not as dates.
		/// </summary>
		public string Settings( BrowseMode browseMode, List<string> indexFieldNames)
		{
			string mask = string.Empty;
			// UpdateMenu is given the current field names before Localize is called on the mask.
			// Any exception leaves the mask part empty and does not stop the summary.
			try { EvaluateDateInputFormat.Instance.UpdateMenu( null, null, indexFieldNames); mask = mask+" "+EvaluateDateInputFormat.Instance.Localize( Mask); } catch( Exception){}
			return string.Format("{0}, from {1} to {2}",mask, MinimumValue, MaximumValue);
		}

		/// <summary>
		/// Sets defaults for a new rule. MinimumValue and MaximumValue of -2 with zero days give
		/// IsValid a range from 1 January of year 1 to 1 January 9999. The deserializer also builds
		/// an instance with this constructor when reading fails.
		/// </summary>
		internal VRuleDate()
		{
			On = true;
			IndexFieldName = string.Empty;
			Label = string.Empty;
			m_Description = string.Empty;
			PageIndex = 0;
			SelectionType = SelectionType.Point;
			ClipCm = new System.Drawing.RectangleF();
			ImageSizeCm = new System.Drawing.SizeF();
			Alignment = System.Drawing.ContentAlignment.TopLeft;
			View = 0;
			Ocr = false;
			OcrSettings = new TocrSettings();
			// Narrows the default OCR character set to the codes listed in SetCharSet.
			SetCharSet( OcrSettings.AvoidCharSet);
			AlwaysCheck = false;
			FirstDocument = false;
			Required = false;
			BatchLevel = false;
			Sticky = false;
			CheckSticky = false;
			StickyStartValue = string.Empty;
			StickySave = false;
			CheckBlank = true;
			CheckNotBlank = false;
			CursorInfo = FieldCursorInfo.SelectAll;
			Mask = string.Empty;
			MinimumLength = 0;
			MinimumValue = -2;
			MinimumPlus = true;
			MinimumDays = 0;
			MaximumValue = -2;
			MaximumPlus = true;
			MaximumDays = 0;
			ZoomType = GALRANIA.Common.Zoom.Fit;
			FontSize = 12;
			m_Control = null;
		}
		/// <summary>
		/// Sets every entry of the array to 1, then sets the thirteen listed codes back to 0, so
		/// only those entries stay at 0. It changes the array it is given, which here is the one
		/// held by OcrSettings.
		/// </summary>
		void SetCharSet( short []avoidCharSet)
		{
			for( int i = 0; i<avoidCharSet.Length; ++i) avoidCharSet[i] = 1;
			Select( avoidCharSet, new int[]{48,49,50,51,52,53,54,55,56,57,45,46,47});
		}
		/// <summary>
		/// Each code is used directly as an array index, so the array must be longer than the
		/// largest code, or an exception is thrown.
		/// </summary>
		void Select( short []avoidCharSet, IEnumerable<int> charCodes)
		{
			foreach( int code in charCodes) avoidCharSet[code] = 0;
		}


		/// <summary>
		/// Reads a stored rule. The first Int32 is the layout version, 1 to 13, and each version
		/// reads its fields in the exact order they were written. Fields that an older layout lacks
		/// get fixed defaults. Any read error, including an unknown version, resets every setting
		/// to the parameterless constructor's defaults.
		/// </summary>
		internal VRuleDate( Deserializer reader)
		{
			try
			{
				// Set before the switch because only version 13 stores this flag.
				CheckNotBlank = false;
				switch( reader.ReadInt32())
				{
					// Version 1 has no separate label, image size, alignment or OCR data, so Label
					// copies the field name and OCR starts turned off with the default character
					// set.
					case 1:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = IndexFieldName;
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = new System.Drawing.SizeF();
						Alignment = System.Drawing.ContentAlignment.TopLeft;
						// Old layouts store View as a boolean, so only views 0 and 1 can come out
						// of them.
						View = reader.ReadBoolean( )? 1: 0;
						Ocr = false;
						OcrSettings = new TocrSettings();
						SetCharSet( OcrSettings.AvoidCharSet);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = false;
						Required = reader.ReadBoolean( );
						BatchLevel = false;
						Sticky = reader.ReadBoolean( );
						CheckSticky = false;
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = true;
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = 0;
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 2 adds the image size and a boolean alignment.
					case 2:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = IndexFieldName;
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						// The boolean picks ContentAlignment.TopLeft (0x01) when true and
						// BottomLeft (0x100) when false.
						Alignment = (System.Drawing.ContentAlignment)(reader.ReadBoolean( )? 0x01: 0x100);
						View = reader.ReadBoolean( )? 1: 0;
						Ocr = false;
						OcrSettings = new TocrSettings();
						SetCharSet( OcrSettings.AvoidCharSet);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = false;
						Required = reader.ReadBoolean( );
						BatchLevel = false;
						Sticky = reader.ReadBoolean( );
						CheckSticky = false;
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = true;
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = 0;
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 3 adds the OCR flag and reads OcrSettings from the stream, so
					// SetCharSet is not applied here.
					case 3:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = IndexFieldName;
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)(reader.ReadBoolean( )? 0x01: 0x100);
						View = reader.ReadBoolean( )? 1: 0;
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = false;
						Required = reader.ReadBoolean( );
						BatchLevel = false;
						Sticky = reader.ReadBoolean( );
						CheckSticky = false;
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = true;
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = 0;
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 4 reads Label from the stream instead of copying it from the field
					// name.
					case 4:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)(reader.ReadBoolean( )? 0x01: 0x100);
						View = reader.ReadBoolean( )? 1: 0;
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = false;
						Required = reader.ReadBoolean( );
						BatchLevel = false;
						Sticky = reader.ReadBoolean( );
						CheckSticky = false;
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = true;
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = 0;
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 5 adds CheckSticky.
					case 5:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)(reader.ReadBoolean( )? 0x01: 0x100);
						View = reader.ReadBoolean( )? 1: 0;
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = false;
						Required = reader.ReadBoolean( );
						BatchLevel = false;
						Sticky = reader.ReadBoolean( );
						CheckSticky = reader.ReadBoolean( );
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = true;
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = 0;
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 6 stores Alignment as a full Int32, so any ContentAlignment value
					// can be read back.
					case 6:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32( );
						View = reader.ReadBoolean( )? 1: 0;
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = false;
						Required = reader.ReadBoolean( );
						BatchLevel = false;
						Sticky = reader.ReadBoolean( );
						CheckSticky = reader.ReadBoolean( );
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = true;
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = 0;
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 7 adds CheckBlank; earlier versions set it to true.
					case 7:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32( );
						View = reader.ReadBoolean( )? 1: 0;
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = false;
						Required = reader.ReadBoolean( );
						BatchLevel = false;
						Sticky = reader.ReadBoolean( );
						CheckSticky = reader.ReadBoolean( );
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = reader.ReadBoolean( );
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = 0;
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 8 adds FirstDocument.
					case 8:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32( );
						View = reader.ReadBoolean( )? 1: 0;
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = reader.ReadBoolean( );
						Required = reader.ReadBoolean( );
						BatchLevel = false;
						Sticky = reader.ReadBoolean( );
						CheckSticky = reader.ReadBoolean( );
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = reader.ReadBoolean( );
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = 0;
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 9 adds MinimumLength; earlier versions use 0, which the length check
					// never rejects.
					case 9:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32( );
						View = reader.ReadBoolean( )? 1: 0;
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = reader.ReadBoolean( );
						Required = reader.ReadBoolean( );
						BatchLevel = false;
						Sticky = reader.ReadBoolean( );
						CheckSticky = reader.ReadBoolean( );
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = reader.ReadBoolean( );
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = reader.ReadInt32( );
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 10 stores View as an Int32, which makes views 2 and higher possible,
					// and adds BatchLevel.
					case 10:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32( );
						View = reader.ReadInt32( );
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = reader.ReadBoolean( );
						Required = reader.ReadBoolean( );
						BatchLevel = reader.ReadBoolean( );
						Sticky = reader.ReadBoolean( );
						CheckSticky = reader.ReadBoolean( );
						StickyStartValue = string.Empty;
						StickySave = false;
						CheckBlank = reader.ReadBoolean( );
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = reader.ReadInt32( );
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 11 adds StickySave.
					case 11:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32( );
						View = reader.ReadInt32( );
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = reader.ReadBoolean( );
						Required = reader.ReadBoolean( );
						BatchLevel = reader.ReadBoolean( );
						Sticky = reader.ReadBoolean( );
						CheckSticky = reader.ReadBoolean( );
						StickyStartValue = string.Empty;
						StickySave = reader.ReadBoolean( );
						CheckBlank = reader.ReadBoolean( );
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = reader.ReadInt32( );
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 12 adds StickyStartValue.
					case 12:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32( );
						View = reader.ReadInt32( );
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = reader.ReadBoolean( );
						Required = reader.ReadBoolean( );
						BatchLevel = reader.ReadBoolean( );
						Sticky = reader.ReadBoolean( );
						CheckSticky = reader.ReadBoolean( );
						StickyStartValue = reader.ReadString( );
						StickySave = reader.ReadBoolean( );
						CheckBlank = reader.ReadBoolean( );
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = reader.ReadInt32( );
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;
					// Version 13 adds CheckNotBlank, right after CheckBlank. Serialize writes this
					// layout.
					case 13:
						On = reader.ReadBoolean( );
						IndexFieldName = reader.ReadString( );
						Label = reader.ReadString( );
						Description = reader.ReadString( );
						PageIndex = reader.ReadInt32( );
						SelectionType = (SelectionType) reader.ReadInt32( );
						ClipCm = reader.ReadRectangleF( );
						ImageSizeCm = reader.ReadSizeF( );
						Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32( );
						View = reader.ReadInt32( );
						Ocr = reader.ReadBoolean( );
						OcrSettings = new TocrSettings( reader);
						AlwaysCheck = reader.ReadBoolean( );
						FirstDocument = reader.ReadBoolean( );
						Required = reader.ReadBoolean( );
						BatchLevel = reader.ReadBoolean( );
						Sticky = reader.ReadBoolean( );
						CheckSticky = reader.ReadBoolean( );
						StickyStartValue = reader.ReadString( );
						StickySave = reader.ReadBoolean( );
						CheckBlank = reader.ReadBoolean( );
						CheckNotBlank = reader.ReadBoolean( );
						CursorInfo = (FieldCursorInfo)reader.ReadInt32( );
						Mask = reader.ReadString( );
						MinimumLength = reader.ReadInt32( );
						MinimumValue = reader.ReadInt32( );
						MinimumPlus = reader.ReadBoolean( );
						MinimumDays = reader.ReadInt32( );
						MaximumValue = reader.ReadInt32( );
						MaximumPlus = reader.ReadBoolean( );
						MaximumDays = reader.ReadInt32( );
						ZoomType = (Zoom)reader.ReadInt32( );
						FontSize = reader.ReadInt32( );
						m_Control = null;
						break;

					// The throw is caught below, so an unknown version loads as defaults and no
					// error reaches the caller.
					default:
						throw new Exception( "Deserialization: Unexpected version.");
				}
			}
			catch( Exception ex)
			{
				// Something went wrong reading your data.  Default
				// values are assigned to your member objects.

				VRuleDate def = new VRuleDate();

				// Copies every setting from a new default instance, so values read before the
				// failure are all overwritten. m_Control is not copied and keeps its field
				// default.
				On = def.On;
				IndexFieldName = def.IndexFieldName;
				Label = def.Label;
				Description = def.Description ;
				PageIndex = def.PageIndex;
				SelectionType = def.SelectionType;
				ClipCm = def.ClipCm;
				ImageSizeCm = def.ImageSizeCm;
				Alignment = def.Alignment;
				View = def.View;
				Ocr = def.Ocr;
				OcrSettings = def.OcrSettings;
				AlwaysCheck = def.AlwaysCheck;
				FirstDocument = def.FirstDocument;
				Required = def.Required;
				BatchLevel = def.BatchLevel;
				Sticky = def.Sticky;
				CheckSticky = def.CheckSticky;
				StickyStartValue = def.StickyStartValue;
				StickySave = def.StickySave;
				CheckBlank = def.CheckBlank;
				CheckNotBlank = def.CheckNotBlank;
				CursorInfo = def.CursorInfo;
				Mask = def.Mask;
				MinimumLength = def.MinimumLength;
				MinimumValue = def.MinimumValue;
				MinimumPlus = def.MinimumPlus;
				MinimumDays = def.MinimumDays;
				MaximumValue = def.MaximumValue;
				MaximumPlus = def.MaximumPlus;
				MaximumDays = def.MaximumDays;
				ZoomType = def.ZoomType;
				FontSize = def.FontSize;
			}
		}

		/// <summary>
		/// Writes the version 13 layout in the same field order that case 13 reads. Adding,
		/// removing or reordering a field needs a new version number and a matching case in the
		/// deserializer.
		/// </summary>
		public void Serialize( Serializer writer)
		{
			// The first four bytes is the version number of the serialized data
			writer.Write( 13);
			writer.Write( On);
			writer.Write( IndexFieldName);
			writer.Write( Label);
			writer.Write( Description);
			writer.Write( PageIndex);
			writer.Write( (int)SelectionType);
			writer.Write( ClipCm);
			writer.Write( ImageSizeCm);
			writer.Write( (int)Alignment);
			writer.Write( View);
			writer.Write( Ocr);
			// OcrSettings writes its own data here, and TocrSettings(reader) reads it back in the
			// same place.
			OcrSettings.Serialize( writer);
			writer.Write( AlwaysCheck);
			writer.Write( FirstDocument);
			writer.Write( Required);
			writer.Write( BatchLevel);
			writer.Write( Sticky);
			writer.Write( CheckSticky);
			writer.Write( StickyStartValue);
			writer.Write( StickySave);
			writer.Write( CheckBlank);
			writer.Write( CheckNotBlank);
			writer.Write( (int)CursorInfo);
			writer.Write( Mask);
			writer.Write( MinimumLength);
			writer.Write( MinimumValue);
			writer.Write( MinimumPlus);
			writer.Write( MinimumDays);
			writer.Write( MaximumValue);
			writer.Write( MaximumPlus);
			writer.Write( MaximumDays);
			writer.Write( (int)ZoomType);
			writer.Write( FontSize);

		}

		/// <summary>
		/// Returns the fixed rule name, so every instance shows the same text in lists.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Lets the user edit the rule through a dialog that needs an open batch with at least one
		/// document. Only OK copies the dialog's values back and returns true. On and FirstDocument
		/// are not among the copied values.
		/// </summary>
		public bool Setup( DateTime setupStart, IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument []documents, int currentDocument, int currentPage, string[] indexFieldNames, string[] freeIndexFieldNames)
		{
			if( 0 >= documents.Length)
			{
				XtraMessageBox.Show( "This rule requires that you first open a batch with a document to let you draw a rectangle around the image part to be highlighted during indexing.", Name);
				return false;
			}

			// The using block disposes the dialog on both the OK path and the cancel path.
			using( var dialog = new VRuleDateSetupDialog( exporters, jobName, batchName, exportId, documents, currentDocument, indexFieldNames, freeIndexFieldNames, this))
			{
				if( DialogResult.OK == dialog.ShowDialog())
				{
					IndexFieldName = dialog.IndexFieldName;
					Label = dialog.Label;
					Description = dialog.Description ;
					PageIndex = dialog.PageIndex;
					SelectionType = dialog.SelectionType;
					ClipCm = dialog.ClipCm;
					ImageSizeCm = dialog.ImageSizeCm;
					Alignment = dialog.Alignment;
					View = dialog.View;
					Ocr = dialog.Ocr;
					OcrSettings = dialog.OcrSettings;
					AlwaysCheck = dialog.AlwaysCheck;
					Required = dialog.Required;
					BatchLevel = dialog.BatchLevel;
					Sticky = dialog.Sticky;
					CheckSticky = dialog.CheckSticky;
					StickyStartValue = dialog.StickyStartValue;
					StickySave = dialog.StickySave;
					CheckBlank = dialog.CheckBlank;
					CheckNotBlank = dialog.CheckNotBlank;
					CursorInfo = dialog.CursorInfo;
					Mask = dialog.Mask;
					MinimumLength = dialog.MinimumLength;
					MinimumValue = dialog.MinimumValue;
					MinimumPlus = dialog.MinimumPlus;
					MinimumDays = dialog.MinimumDays;
					MaximumValue = dialog.MaximumValue;
					MaximumPlus = dialog.MaximumPlus;
					MaximumDays = dialog.MaximumDays;
					ZoomType = dialog.ZoomType;
					FontSize = dialog.FontSize;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Batch context saved by StartValidate and passed by Extract into every replacement
		/// formula.
		/// </summary>
		string m_JobName;
		string m_BatchName;
		int m_BatchDocumentCount;
		int m_BatchPageCount;
		int m_BatchSheetCount;
		DateTime m_ExportStart;

		/// <summary>
		/// Stores the batch context for later Extract calls; the field names, batch values and
		/// connections are not used. Call it before Extract, or the formulas see default values.
		/// </summary>
		public void StartValidate( string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime exportStart, string []indexFieldNames, string[] batchIndexValues, ref List<object> connections)
		{
			m_JobName = jobName;
			m_BatchName = batchName;
			m_BatchDocumentCount = batchDocumentCount;
			m_BatchPageCount = batchPageCount;
			m_BatchSheetCount = batchSheetCount;
			m_ExportStart = exportStart;
		}
		public void EndValidate()
		{
		}
		/// <summary>
		/// Returns an array as long as indexFieldValues in which only the entry at fieldIndex can
		/// be non-null. That entry gets the last document's value when stickiness applies and the
		/// current value is null or empty. Stickiness applies when Sticky is set, or when
		/// StickySave is set and this is document 1.
		/// </summary>
		public string[] PreProcess( ICbDocument document, int fieldIndex, string[] indexFieldValues, string[] lastFieldValues, bool[] lastIsSticky)
		{
			// Reset on every call so that a sticky check from the previous document does not carry
			// over to this one.
			m_StickyChecked = false;
			string[] changedFieldValues = new string[indexFieldValues.Length];
			if( Sticky || (m_StickySave && 1 == document.Number))
			{
				if( m_CheckSticky)
				{
					// A value that is empty or unchanged from the last document still has to be
					// checked when CheckSticky is on; IsValid enforces this through
					// m_StickyChecked.
					if( string.IsNullOrEmpty( indexFieldValues[fieldIndex]) || indexFieldValues[fieldIndex] == lastFieldValues[fieldIndex]) 
					{
						m_StickyChecked = m_CheckSticky;
					}
				}
				if( string.IsNullOrEmpty( indexFieldValues[fieldIndex])) 
				{
					changedFieldValues[fieldIndex] = lastFieldValues[fieldIndex];
				}
			}
			return changedFieldValues;
		}
		public string PreProcess( string value)
		{
			return value;
		}
		/// <summary>
		/// Sets every entry of the caller's array to null, adds no info, and returns false.
		/// </summary>
		public bool PostProcess( ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues)
		{
			info = null;
			for( int i = 0; i<indexFieldValues.Length; ++i) indexFieldValues[i] = null;
			return false;
		}
		public bool Validated( object info)
		{
			return true;
		}

		/// <summary>
		/// Returns all nulls, so this rule never changes field values during processing.
		/// </summary>
		public string[] Process( ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues, string[] lastFieldValues)
		{
			info = null;
			return new string[indexFieldValues.Length];
		}

		/// <summary>
		/// Returns true when m_ErrorText ends empty. Three cases return false at once when
		/// checkStatus is false: a forced check (AlwaysCheck or a sticky check), a blank value
		/// under CheckBlank, and a non-blank value under CheckNotBlank without Required. After
		/// that, each later check may replace m_ErrorText, so only the last failing message is
		/// kept.
		/// </summary>
		public bool IsValid( ICbDocument lastDocument, ICbDocument document, int fieldIndex, string value, string[] indexFieldValues, bool checkStatus)
		{
			m_ErrorText = string.Empty;

			// Disabled rules and views 1 and 2 skip every check, and the error text stays empty.
			if( !On || 1 == View || 2 == View) return true;	// This rule does not need checking.

			if( AlwaysCheckDocument( document.Number) || m_StickyChecked)
			{
				if( !checkStatus)
				{
					m_ErrorText = "The value must be validated.";
					return false;
				}
			}

			if( string.IsNullOrEmpty( value))
			{
				// A required blank fails even when checkStatus is true, because only the error
				// text is set here and the method returns false at the end.
				if( Required) m_ErrorText = "This field is required. It cannot be left blank.";
				else if( CheckBlank && !checkStatus)
				{
					m_ErrorText = "The value must be validated.";
					return false;
				}
			}
			else
			{
				// CheckNotBlank only matters when the field is not required.
				if( !Required && CheckNotBlank && !checkStatus)
				{
					m_ErrorText = "The value must be validated.";
					return false;
				}

				// Example: with MinimumLength 8, the value "1.1.24" (length 6) fails here before
				// the mask is evaluated.
				if( value.Length < MinimumLength) // Check for minimum length first
				{
					m_ErrorText = string.Format( "The length of the value must be at least {0}.", MinimumLength);
				}
				else if( value.Length > MaskLength( Mask))	// Prevent from overfilling the fields
				{
					m_ErrorText = string.Format( "The length of the value may not exceed {0}.", MaskLength( Mask));
				}
				else 
				{
					try
					{
						int indexValueLength;
						// Evaluate returns the date and the number of characters it consumed,
						// which the next two checks use.
						DateTime valueDate = EvaluateDateInputFormat.Instance.Evaluate( Mask, value, out indexValueLength);
						if( indexValueLength < MinimumLength)
						{
							m_ErrorText = string.Format( "The length of the value must be at least {0}.", MinimumLength);
						}
						// Characters left after the parsed date set this message, which replaces
						// the length message above.
						if( indexValueLength < value.Length)
						{
							m_ErrorText = string.Format( "The value ends with unexpected characters: {0}", value.Substring( indexValueLength));
						}
						// Even when a message is already set, both bounds are still computed, and
						// a range failure replaces that message.
						DateTime minimumDate;
						switch( m_MinimumValue)
						{
							// Today's date at midnight.
							case -3:	// Today
								DateTime today = DateTime.Now;
								minimumDate = new System.DateTime( today.Year, DateTime.Now.Month, DateTime.Now.Day);
								break;
							// 1 January of year 1, which is DateTime.MinValue, so subtracting days
							// from it throws and the value is reported as not a valid date.
							case -2:	// Zeitalter
								minimumDate = new System.DateTime( 1, 1, 1);
								break;
							// 1 January of the current year. Example: with MinimumPlus false and
							// MinimumDays 10, the minimum becomes 22 December of the previous
							// year.
							case -1:	// Beginning of this year
								DateTime now = DateTime.Now;
								minimumDate = new System.DateTime( now.Year, 1, 1); // First day of this year
								break;
							default:
								// Zero or more selects another field's value, parsed with this
								// rule's own Mask. An index past the end throws, and the catch
								// turns that into the invalid-date message. A negative index below
								// -3 fails in the same way when it is read.
								if( indexFieldValues.Length <= m_MinimumValue) throw new Exception( "Missing index value for date validation.");
								minimumDate = EvaluateDateInputFormat.Instance.Evaluate( Mask, indexFieldValues[m_MinimumValue], out indexValueLength);
								break;
						}
						if( m_MinimumPlus)
						{
							// MinimumDays can be negative, which moves the bound the other way.
							minimumDate += new TimeSpan( m_MinimumDays, 0, 0, 0);
						}
						else
						{
							minimumDate -= new TimeSpan( m_MinimumDays, 0, 0, 0);
						}
						DateTime maximumDate;
						switch( m_MaximumValue)
						{
							// Today at midnight, so any time later today is still within the
							// maximum.
							case -3:    // Today
								DateTime today = DateTime.Now;
								maximumDate = new System.DateTime( today.Year, DateTime.Now.Month, DateTime.Now.Day);
								break;
							// 1 January 9999. A large positive MaximumDays can go past
							// DateTime.MaxValue and throw.
							case -2:    // Zeitalter
								maximumDate = new System.DateTime( 9999, 1, 1);
								break;
							// 31 December of the current year at midnight.
							case -1:    // End of this year
								maximumDate = new System.DateTime( DateTime.Now.Year, 12, 31); // Last day of this year
								break;
							default:
								if( indexFieldValues.Length <= m_MaximumValue) throw new Exception( "Missing index value for date validation.");
								maximumDate = EvaluateDateInputFormat.Instance.Evaluate( Mask, indexFieldValues[m_MaximumValue], out indexValueLength);
								break;
						}
						if( m_MaximumPlus)
						{
							maximumDate += new TimeSpan( m_MaximumDays, 0, 0, 0);
						}
						else
						{
							maximumDate -= new TimeSpan( m_MaximumDays, 0, 0, 0);
						}

						// Both bounds are inclusive: a value equal to the minimum or the maximum
						// passes.
						if( valueDate < minimumDate)	m_ErrorText = string.Format( "The value may not be lower than {0}.", minimumDate.ToShortDateString());
						else if( valueDate > maximumDate)	m_ErrorText = string.Format( "The value may not be greater than {0}.", maximumDate.ToShortDateString());
					}
					catch( Exception ex)
					{
						m_ErrorText = "The value is not a valid date";
					}
				}
			}
			return string.IsNullOrEmpty( m_ErrorText);
		}
		/// <summary>
		/// Splits the mask on double quotes after wrapping it in quotes, and treats the parts in
		/// turn as literal text (counted by length) and as options (counted through OptionLength).
		/// Example: "&lt;X&gt;&lt;Y&gt;" becomes "\"&lt;X&gt;\"\"&lt;Y&gt;\"", which splits into
		/// "", "&lt;X&gt;", "", "&lt;Y&gt;", "", so the result is OptionLength("&lt;X&gt;") +
		/// OptionLength("&lt;Y&gt;").
		/// </summary>
		int MaskLength( string mask)
		{
			int length = 0;
			// Removing "" first drops empty literal parts. Putting "" between "><" makes adjacent
			// options separate parts, so each one gets its own OptionLength.
			string[] maskLength = string.Format( "\"{0}\"", mask).Replace( "\"\"", "").Replace( "><", ">\"\"<").Split( '"');
			bool isTranslation = false;
			foreach( string maskPart in maskLength)
			{
				if( isTranslation) length += EvaluateDateInputFormat.Instance.OptionLength( maskPart);
				else length += maskPart.Length;
				isTranslation = !isTranslation;
			}
			// An even number of parts, as with a single unmatched quote inside the mask, throws.
			// For example, A"B splits into four parts.
			if( !isTranslation) throw new Exception();
			return length;
		}

		/// <summary>
		/// Builds a new FldDate and forwards its events with this rule as the sender. Each call
		/// replaces m_Control, and an earlier control keeps its handlers. The last argument is
		/// false for views 1 and 2, the same views IsValid skips.
		/// </summary>
		public Control CreateControl( string batchName, GetCurrentDocument getCurrentDocument, int id)
		{
			m_Control = new FldDate( id, Label, CursorInfo, 1 != View && 2 != View);
			m_Control.FocusChanged += new EventHandler(FocusChangedEvent);
			m_Control.ValueChanged += new EventHandler(ValueChangedEvent);
			return m_Control;	
		}
		/// <summary>
		/// Re-raised so that listeners see the rule, not the control, as the sender.
		/// </summary>
		private void FocusChangedEvent(object sender, EventArgs e)
		{
			if (FocusChanged != null)
				FocusChanged(this, e);
		}

		private void ValueChangedEvent(object sender, EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		public Control Control { get {return m_Control;} }
		public bool CheckStatus { get {return m_CheckStatus;} set {m_CheckStatus = value;} }
		/// <summary>
		/// Reads and writes the control directly, so it throws a NullReferenceException before
		/// CreateControl has run.
		/// </summary>
		public string Text { get{return m_Control.Text;} set{m_Control.Text = value;} }
		
		public string ErrorText { get {return m_ErrorText;} }

		/// <summary>
		/// Builds a new DisplayInfo from the current settings on every get.
		/// </summary>
		public DisplayInfo DisplayInfo
		{
			get
			{
				return new DisplayInfo( SelectionType, ImageSizeCm, ClipCm, ZoomType, Alignment, FontSize);
			}
		}
		/// <summary>
		/// Checks the control's text twice. The result is 0 if the value fails even when treated as
		/// checked, 1 if it passes only when treated as checked, and 2 if it passes with the
		/// current m_CheckStatus. It then sets that value on the control. When the first check
		/// passes, ErrorText comes from the second check.
		/// </summary>
		public Validity ShowValidity( ICbDocument lastDocument, ICbDocument document, int fieldIndex, string[] indexFieldValues)
		{
			Validity validity = 
				(Validity)(!IsValid( lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, true) ? 0 : (!IsValid( lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, m_CheckStatus) ? 1 : 2));
			m_Control.Valid = validity;
			return validity;
		}

		/// <summary>
		/// Crops the image to the given pixel rectangle, adjusts it with the OCR settings, saves it
		/// to a temporary TIFF, runs OCR, and types the text into the control. An empty rectangle
		/// gets a default size and keeps only the first word of the first OCR line; otherwise all
		/// lines are joined with spaces.
		/// </summary>
		public void Extract( string tifFileName, System.Drawing.Rectangle snippetPx, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
		{
			// A width or height of zero means no region was drawn, and the default size is used
			// instead.
			bool resetSize = (0 == snippetPx.Width || 0 == snippetPx.Height);
			var tif = new GALRANIA.Common.Tiff( tifFileName);
			int resolutionPxc = tif.Resolution;
			if( resetSize)
			{
				// Adding 0.5 before the int cast rounds to the nearest pixel. Example: a
				// resolution of 300 gives 300 / 2.54 * 5 = 590.55, which becomes 591 pixels wide,
				// and 300 / 2.54 * 3 = 354.33, which becomes 354 pixels high.
				snippetPx.Width = (int)((float)tif.Resolution / 2.54f * 5.0f +0.5f);
				snippetPx.Height = (int)((float)tif.Resolution / 2.54f * 3.0f +0.5f);
			}
			// Brightness is inverted (255 minus the setting) before it is passed to Snippet, so a
			// higher setting gives a lower value.
			tif.Bitmap = GALRANIA.Common.BitmapExt.Snippet( tif.Bitmap, snippetPx, true, 255-OcrSettings.Brightness, OcrSettings.DropOut);
			tif.Bitmap = GALRANIA.Common.BitmapExt.Thicken( tif.Bitmap, OcrSettings.HorizontalThickness, OcrSettings.VerticalThickness, null);
			string tempFileName = GALRANIA.Common.TempDirectory.NewFileName( ".tif");
			tif.Save( tempFileName);
			// The bitmap is released once the file is saved, because OCR reads from the temporary
			// file.
			tif.DisposeBitmap();
			int totalSkippedCharCount;
			int totalErrorCharCount;
			int totalUnambiguousCharCount;
			TextBy[] textByCol = new TextBy[0];

			// Each replacement pair is built by evaluating its text and its replacement as
			// formulas, with the current document's values and the batch context from
			// StartValidate, and always with line number 1.
			if( OcrSettings.Replace)
			{
				textByCol = new TextBy[OcrSettings.TextBy.Length];
				for( int i = 0; i<textByCol.Length; ++i)
				{
					textByCol[i] = new TextBy(
						Evaluate( OcrSettings.TextBy[i].Text, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName),
						Evaluate( OcrSettings.TextBy[i].By, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName)
					);
				}
			}

			string[] texts = Tocr.OcrFile( tempFileName, resolutionPxc, OcrSettings, out totalSkippedCharCount, out totalErrorCharCount, out totalUnambiguousCharCount, textByCol, OcrSettings.OcrFormatter, resetSize);
			// Needs m_Control, so CreateControl must run before Extract.
			m_Control.Type( resetSize && 0 < texts.Length ? (texts[0] + ' ').Split( ' ')[0]: string.Join( " ", texts));
		}

		/// <summary>
		/// Wraps EvaluateSetFieldValue and gives back an empty string when the formula throws, so
		/// one bad replacement formula does not stop OCR.
		/// </summary>
		static string Evaluate( string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
		{
			string text = string.Empty;
			try
			{
				text = EvaluateSetFieldValue.Instance.Evaluate( formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName);
			}
			catch( Exception)
			{
			}
			return text;
		}
	}
}
