/*
 * Defines a numeric index-field rule. It holds the field's settings, reads and writes them in a
 * numbered binary layout, shows a setup dialog, builds the input control, and checks typed or
 * recognized values against a digit pattern, a maximum number of decimals and an inclusive
 * minimum–maximum range. The calls depend on an order: StartValidate stores batch context,
 * CreateControl builds the control, PreProcess runs per document to carry forward and optionally
 * increment sticky values, and then IsValid or ShowValidity judges each value. Extract cuts an
 * image region, recognizes its text and types the result into the control, so it needs both
 * StartValidate and CreateControl first. State passes between calls: m_StickyChecked from
 * PreProcess to IsValid, m_ErrorText from IsValid to ErrorText, and the batch fields from
 * StartValidate to Extract.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using MisaRoLib;
using GALRANIA.Common;
using Kofax.Eclipse.Base; // IExporter

namespace MisaRo.Rules.Validate.Field.Number
{
  /// <summary>
  /// Each persisted setting has a field and a pass-through property. The fields are internal, so
  /// code in the same assembly can set them directly and skip the properties. The parameterless
  /// constructor, the reading constructor, Serialize and Setup each touch the same list of
  /// settings, so a new setting has to be added in all four places.
  /// </summary>
  internal class VRuleNumber : IValidateRuleExtract
  {
    /// <summary>
    /// Master switch, exposed as Enabled; when false, IsValid accepts every value without looking
    /// at it.
    /// </summary>
    internal bool On;
    internal string m_IndexField;
    internal string m_Label;
    private int m_PageIndex;
    internal SelectionType m_SelectionType;
    internal RectangleF m_ClipCm;
    internal SizeF m_ImageSizeCm;
    internal ContentAlignment m_Alignment;
    /// <summary>
    /// View mode. Values 1 and 2 both turn validation off in IsValid, and CreateControl passes
    /// false as its last argument for them. Formats before 9 stored only a boolean, which maps to 0
    /// or 1.
    /// </summary>
    internal int m_View;
    internal bool m_Ocr;
    /// <summary>
    /// Recognition settings. When they are created here rather than read from a stream, SetCharSet
    /// fills their AvoidCharSet array so only digits, signs and separators are allowed.
    /// </summary>
    internal MisaRo.Ocr.TocrSettings m_OcrSettings;
    internal bool m_AlwaysCheck;
    /// <summary>
    /// Narrows AlwaysCheck to document number 1; see AlwaysCheckDocument.
    /// </summary>
    internal bool m_FirstDocument;
    internal bool m_Required;
    internal bool m_BatchLevel;
    internal bool m_Sticky;
    /// <summary>
    /// When set, a sticky value that is empty or unchanged from the last document still has to be
    /// confirmed; PreProcess turns this into m_StickyChecked for the current document.
    /// </summary>
    internal bool m_CheckSticky;
    /// <summary>
    /// Stored seed for sticky numbering; StartValue hands it out only while Increment is on.
    /// </summary>
    internal string m_StickyStartValue;
    /// <summary>
    /// Lets PreProcess apply the sticky carry-forward on document number 1 even when Sticky itself
    /// is off.
    /// </summary>
    internal bool m_StickySave;
    internal bool m_Increment;
    /// <summary>
    /// Amount IncrementCounter adds; it may be negative. In the document-level PreProcess, zero
    /// switches the increment off. The single-value PreProcess still adds it, which leaves the
    /// number unchanged but reformats it.
    /// </summary>
    internal int m_IncrementCount;
    /// <summary>
    /// When a value is empty and the field is not required, the value counts as valid only once it
    /// has been confirmed through checkStatus.
    /// </summary>
    internal bool m_CheckBlank;
    // MetaTool 3.2.38
    internal bool m_CheckNotBlank;
    internal bool m_Calculated;
    internal string m_CalculatedField1;
    internal int m_CalculatedOperation;
    internal string m_CalculatedField2;
    internal bool m_CalculatedRoundDown;
    // End MetaTool 3.2.38
    internal FieldCursorInfo m_CursorInfo;
    /// <summary>
    /// Placed inside a regex character class and set as the parsing culture's decimal separator.
    /// The default is the separator of the culture current when the rule is built.
    /// </summary>
    internal string m_DecimalSeparator;
    /// <summary>
    /// Maximum number of digits after the separator. Zero drops the fraction part from the
    /// validation pattern and leaves the culture's own separator in place for parsing and
    /// formatting.
    /// </summary>
    internal int m_Decimals;
    /// <summary>
    /// Inclusive bounds used in IsValid: a value equal to either bound passes. The defaults are 1
    /// and 10000.
    /// </summary>
    internal decimal m_MinimumValue;
    internal decimal m_MaximumValue;
    internal Zoom m_ZoomType;
    internal int m_FontSize;
    /// <summary>
    /// Field control built by CreateControl and null until then. Text, ShowValidity and Extract use
    /// it without a null check.
    /// </summary>
    private FldNumber m_Control;
    /// <summary>
    /// Confirmation state set by the host through CheckStatus; ShowValidity feeds it to its second
    /// IsValid call.
    /// </summary>
    private bool m_CheckStatus;
    /// <summary>
    /// Set by PreProcess for the current document and read by IsValid, so PreProcess has to run
    /// before IsValid for each document or a stale flag from the previous document applies.
    /// </summary>
    private bool m_StickyChecked;
    /// <summary>
    /// Cleared at the start of every IsValid call; empty afterwards means the value passed.
    /// ErrorText exposes it.
    /// </summary>
    private string m_ErrorText;
    internal string m_Description = string.Empty;
    /// <summary>
    /// Private delegates behind the public events. OnFocusChanged and OnValueChanged raise them
    /// with the rule, not the control, as sender.
    /// </summary>
    private event EventHandler FocusChangedEventHandler;
    private event EventHandler ValueChangedEventHandler;

    /// <summary>
    /// Fixed false: leaving the field does not trigger validation for this rule.
    /// </summary>
    public bool ValidateOnLeave { get { return false; } }

    // Focus changed event.
    public event EventHandler FocusChanged
    {
      add { FocusChangedEventHandler += value; }
      remove { FocusChangedEventHandler -= value; }
    }
    // Value changed event.
    public event EventHandler ValueChanged
    {
      add { this.ValueChangedEventHandler += value; }
      remove { this.ValueChangedEventHandler -= value; }
    }

    // Extraction of field enabled: ToolBar or context menu command to extract field value.
    public bool ExtractEnabled { get { return this.m_Ocr; } }

    // Basic
    public Guid Id { get { return new Guid("{F88F4F6F-A1E7-478c-B137-EDAF6A6D57E7}"); } }
    public string Name { get { return "Number"; } }
    public bool Enabled { get { return this.On; } set { this.On = value; } }
    public string IndexFieldName { get { return this.m_IndexField; } set { this.m_IndexField = value; } }
    public string Label { get { return this.m_Label; } set { this.m_Label = value; } }
    public string Description { get { return this.m_Description; } set { this.m_Description = value; } }
    // Highlighting
    public int PageIndex { get { return this.m_PageIndex; } set { this.m_PageIndex = value; } }
    public SelectionType SelectionType { get { return this.m_SelectionType; } set { this.m_SelectionType = value; } }
    public RectangleF ClipCm { get { return this.m_ClipCm; } set { this.m_ClipCm = value; } }
    internal SizeF ImageSizeCm { get { return this.m_ImageSizeCm; } set { this.m_ImageSizeCm = value; } }
    public ContentAlignment Alignment { get { return this.m_Alignment; } set { this.m_Alignment = value; } }
    public int View { get { return this.m_View; } set { this.m_View = value; } }
    // Text recognition
    public bool Ocr { get { return this.m_Ocr; } set { this.m_Ocr = value; } }
    public MisaRo.Ocr.TocrSettings OcrSettings
    {
      get { return this.m_OcrSettings; }
      set { this.m_OcrSettings = value; }
    }
    // Other actions
    public bool AlwaysCheck { get { return this.m_AlwaysCheck; } set { this.m_AlwaysCheck = value; } }
    /// <summary>
    /// With FirstDocument on, only document number 1 can demand a check. For example, AlwaysCheck
    /// on with document 3 returns false, and with document 1 returns true. With FirstDocument off,
    /// AlwaysCheck is returned as is.
    /// </summary>
    public bool AlwaysCheckDocument(int documentNumber)
    {
      if (this.FirstDocument && 1 != documentNumber) return false;
      return this.AlwaysCheck;
    }
    public bool FirstDocument { get { return this.m_FirstDocument; } set { this.m_FirstDocument = value; } }
    public bool HasMappedFields { get { return false; } }
    public bool Required { get { return this.m_Required; } set { this.m_Required = value; } }
    public bool ForceShowErrorMessage { get { return false; } }
    public bool BatchLevel { get { return this.m_BatchLevel; } set { this.m_BatchLevel = value; } }
    public bool Sticky { get { return this.m_Sticky; } set { this.m_Sticky = value; } }
    public bool CheckSticky { get { return this.m_CheckSticky; } set { this.m_CheckSticky = value; } }
    public string StickyStartValue { get { return this.m_StickyStartValue; } set { this.m_StickyStartValue = value; } }
    public bool StickySave { get { return this.m_StickySave; } set { this.m_StickySave = value; } }
    /// <summary>
    /// Hands out the sticky seed only while Increment is on; otherwise returns an empty string, so
    /// a stored seed has no effect.
    /// </summary>
    public string StartValue { get { return this.Increment ? this.m_StickyStartValue : string.Empty; } }
    public bool Increment { get { return this.m_Increment; } set { this.m_Increment = value; } }
    public int IncrementCount { get { return this.m_IncrementCount; } set { this.m_IncrementCount = value; } }
    public bool CheckBlank { get { return this.m_CheckBlank; } set { this.m_CheckBlank = value; } }
    // MetaTool 3.2.38
    public bool CheckNotBlank { get { return this.m_CheckNotBlank; } set { this.m_CheckNotBlank = value; } }
    public bool Calculated { get { return this.m_Calculated; } set { this.m_Calculated = value; } }
    public string CalculatedField1 { get { return this.m_CalculatedField1; } set { this.m_CalculatedField1 = value; } }
    public int CalculatedOperation { get { return this.m_CalculatedOperation; } set { this.m_CalculatedOperation = value; } }
    public string CalculatedField2 { get { return this.m_CalculatedField2; } set { this.m_CalculatedField2 = value; } }
    public bool CalculatedRoundDown { get { return this.m_CalculatedRoundDown; } set { this.m_CalculatedRoundDown = value; } }
    // End MetaTool 3.2.38
    public FieldCursorInfo CursorInfo { get { return this.m_CursorInfo; } set { this.m_CursorInfo = value; } }
    public string DecimalSeparator { get { return this.m_DecimalSeparator; } set { this.m_DecimalSeparator = value; } }
    public int Decimals { get { return this.m_Decimals; } set { this.m_Decimals = value; } }
    public decimal MinimumValue { get { return this.m_MinimumValue; } set { this.m_MinimumValue = value; } }
    public decimal MaximumValue { get { return this.m_MaximumValue; } set { this.m_MaximumValue = value; } }
    public Zoom ZoomType { get { return this.m_ZoomType; } set { this.m_ZoomType = value; } }
    public int FontSize { get { return this.m_FontSize; } set { this.m_FontSize = value; } }

    /// <summary>
    /// Builds the one-line summary from the range and the decimal count, formatted with the static
    /// ToString below. With the defaults (1, 10000) and 2 decimals the result is "Between 1 and
    /// 10000, 2 decimals"; exactly 1 takes the singular word, and 0 reads "0 decimals". Both
    /// parameters are ignored.
    /// </summary>
    public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
    {
      return string.Format("Between {0} and {1}, {2} {3}", ToString(m_MinimumValue, m_DecimalSeparator, m_Decimals), 
        ToString(m_MaximumValue, m_DecimalSeparator, m_Decimals), m_Decimals, 1 == m_Decimals ? "decimal" : "decimals");
    }

    // Construction
    internal VRuleNumber()
    {
      // Defaults for a new rule: enabled, snippet selection, recognition off, blanks need
      // confirmation, increment step 1, range 1 to 10000, and the separator and digit count of the
      // culture current at construction time. The reading constructor's catch block copies these
      // same values.
      this.On = true;
      this.IndexFieldName = string.Empty;
      this.Label = string.Empty;
      this.m_Description = string.Empty;
      this.PageIndex = 0;
      this.SelectionType = SelectionType.Snippet;
      this.ClipCm = new RectangleF();
      this.ImageSizeCm = new SizeF();
      this.Alignment = ContentAlignment.TopLeft;
      this.View = 0;
      this.Ocr = false;
      this.OcrSettings = new MisaRo.Ocr.TocrSettings();
      // Fresh settings need the numeric character set; settings read from a stream carry their
      // own.
      this.SetCharSet(this.OcrSettings.AvoidCharSet);
      this.AlwaysCheck = false;
      this.FirstDocument = false;
      this.Required = false;
      this.BatchLevel = false;
      this.Sticky = false;
      this.CheckSticky = false;
      this.StickyStartValue = string.Empty;
      this.StickySave = false;
      this.Increment = false;
      this.IncrementCount = 1;
      this.CheckBlank = true;
      this.CheckNotBlank = false;
      this.Calculated = false;
      this.CalculatedField1 = string.Empty;
      this.CalculatedOperation = 0;
      this.CalculatedField2 = string.Empty;
      this.CalculatedRoundDown = false;
      this.CursorInfo = FieldCursorInfo.SelectAll;
      this.DecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
      this.Decimals = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
      this.MinimumValue = 1;
      this.MaximumValue = 10000;
      this.ZoomType = Zoom.Fit;
      this.FontSize = 12;
      this.m_Control = null;
    }
    /// <summary>
    /// Two passes: every code is first marked 1 (avoid), then Select clears the allowed codes
    /// listed below to 0. The order matters, because doing it the other way round would mark
    /// everything avoided. The array must be longer than 57 or Select throws.
    /// </summary>
    private void SetCharSet(short[] avoidCharSet)
    {
      // The valid letters are 0-9 (48 - 57) 
      // In addition the decimal separator is also a valid character, comma (44) and period (46). 
      // A plus (43) and a minus (45) are also valid characters.
      for (int i = 0; i < avoidCharSet.Length; i++)
      {
        avoidCharSet[i] = 1;
      }
      this.Select(avoidCharSet, new int[] { 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 43, 44, 45, 46 });
    }
    private void Select(short[] avoidCharSet, IEnumerable<int> charCodes)
    {
      // Each listed code is used directly as an index, so every code must be a valid position in
      // the array.
      foreach (int charCode in charCodes) avoidCharSet[charCode] = 0;
    }

    // Serialization
    internal VRuleNumber(Deserializer reader)
    {
      // The stream starts with a format number. Each case reads the fields that format wrote, in
      // exactly the order they were written, and sets any field added later to a default. The
      // calculation and not-blank defaults set just below cover the formats that predate them.
      try
      {
        // Default for later versions
        this.CheckNotBlank = false;
        this.Calculated = false;
        this.CalculatedField1 = string.Empty;
        this.CalculatedOperation = 0;
        this.CalculatedField2 = string.Empty;
        this.CalculatedRoundDown = false;
        // Differences between formats: 0 has no image size or alignment; 0 to 3 have no separate
        // label, so the field name is reused; 0 to 2 have no recognition block, so fresh settings
        // and the numeric set are used; 0 and 1 take the separator from the current culture; 0 to
        // 5 store alignment as a boolean; 0 to 8 store the view as a boolean.
        switch (reader.ReadInt32())
        {
          case 0:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = this.IndexFieldName;
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = new SizeF();
            this.Alignment = ContentAlignment.TopLeft;
            // A stored true becomes view 1, which later turns validation off in IsValid.
            this.View = reader.ReadBoolean() ? 1 : 0;
            this.Ocr = false;
            this.OcrSettings = new MisaRo.Ocr.TocrSettings();
            this.SetCharSet(this.OcrSettings.AvoidCharSet);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = false;
            this.Required = reader.ReadBoolean();
            this.BatchLevel = false;
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = false;
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = true;
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            // Format 0 did not store a separator, so the reading machine's current culture decides
            // it.
            this.DecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 1:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = this.IndexFieldName;
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            // Boolean alignment: true maps to top-left and false to bottom-left; the full enum
            // value is stored from format 6 on.
            this.Alignment = reader.ReadBoolean() ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
            this.View = reader.ReadBoolean() ? 1 : 0;
            this.Ocr = false;
            this.OcrSettings = new MisaRo.Ocr.TocrSettings();
            this.SetCharSet(this.OcrSettings.AvoidCharSet);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = false;
            this.Required = reader.ReadBoolean();
            this.BatchLevel = false;
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = false;
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = true;
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 2:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = this.IndexFieldName;
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = reader.ReadBoolean() ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
            this.View = reader.ReadBoolean() ? 1 : 0;
            this.Ocr = false;
            this.OcrSettings = new MisaRo.Ocr.TocrSettings();
            this.SetCharSet(this.OcrSettings.AvoidCharSet);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = false;
            this.Required = reader.ReadBoolean();
            this.BatchLevel = false;
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = false;
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = true;
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            // From format 2 on, the separator is read from the stream instead of the culture.
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 3:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = this.IndexFieldName;
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = reader.ReadBoolean() ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
            this.View = reader.ReadBoolean() ? 1 : 0;
            this.Ocr = reader.ReadBoolean();
            // From format 3 on, the recognition settings read their own block from the same
            // stream, so that block's length is decided by the settings class and every field
            // after it depends on it reading exactly what Serialize wrote.
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = false;
            this.Required = reader.ReadBoolean();
            this.BatchLevel = false;
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = false;
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = true;
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 4:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            // From format 4 on, the label is stored separately from the field name.
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = reader.ReadBoolean() ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
            this.View = reader.ReadBoolean() ? 1 : 0;
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = false;
            this.Required = reader.ReadBoolean();
            this.BatchLevel = false;
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = false;
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = true;
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 5:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = reader.ReadBoolean() ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
            this.View = reader.ReadBoolean() ? 1 : 0;
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = false;
            this.Required = reader.ReadBoolean();
            this.BatchLevel = false;
            this.Sticky = reader.ReadBoolean();
            // Format 5 adds the sticky confirmation flag.
            this.CheckSticky = reader.ReadBoolean();
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = true;
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 6:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            // Format 6 stores the alignment as its integer enum value.
            this.Alignment = (ContentAlignment)reader.ReadInt32();
            this.View = reader.ReadBoolean() ? 1 : 0;
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = false;
            this.Required = reader.ReadBoolean();
            this.BatchLevel = false;
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = reader.ReadBoolean();
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = true;
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 7:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = (ContentAlignment)reader.ReadInt32();
            this.View = reader.ReadBoolean() ? 1 : 0;
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = false;
            this.Required = reader.ReadBoolean();
            this.BatchLevel = false;
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = reader.ReadBoolean();
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            // Format 7 stores CheckBlank; older formats get true.
            this.CheckBlank = reader.ReadBoolean();
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 8:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = (ContentAlignment)reader.ReadInt32();
            this.View = reader.ReadBoolean() ? 1 : 0;
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            // Format 8 adds FirstDocument.
            this.FirstDocument = reader.ReadBoolean();
            this.Required = reader.ReadBoolean();
            this.BatchLevel = false;
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = reader.ReadBoolean();
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = reader.ReadBoolean();
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 9:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = (ContentAlignment)reader.ReadInt32();
            // Format 9 stores the view as an integer and adds BatchLevel.
            this.View = reader.ReadInt32();
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = reader.ReadBoolean();
            this.Required = reader.ReadBoolean();
            this.BatchLevel = reader.ReadBoolean();
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = reader.ReadBoolean();
            this.StickyStartValue = string.Empty;
            this.StickySave = false;
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = reader.ReadBoolean();
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 10:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = (ContentAlignment)reader.ReadInt32();
            this.View = reader.ReadInt32();
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = reader.ReadBoolean();
            this.Required = reader.ReadBoolean();
            this.BatchLevel = reader.ReadBoolean();
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = reader.ReadBoolean();
            // Format 10 adds the sticky seed and the first-document sticky flag.
            this.StickyStartValue = reader.ReadString();
            this.StickySave = reader.ReadBoolean();
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = reader.ReadBoolean();
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          // MetaTool 3.2.38
          case 11:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = (ContentAlignment)reader.ReadInt32();
            this.View = reader.ReadInt32();
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = reader.ReadBoolean();
            this.Required = reader.ReadBoolean();
            this.BatchLevel = reader.ReadBoolean();
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = reader.ReadBoolean();
            this.StickyStartValue = reader.ReadString();
            this.StickySave = reader.ReadBoolean();
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = reader.ReadBoolean();
            // Format 11 adds the calculation fields; CheckNotBlank and round-down keep the
            // defaults set before the switch.
            this.Calculated = reader.ReadBoolean();
            this.CalculatedField1 = reader.ReadString();
            this.CalculatedOperation = reader.ReadInt32();
            this.CalculatedField2 = reader.ReadString();
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 12:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = (ContentAlignment)reader.ReadInt32();
            this.View = reader.ReadInt32();
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = reader.ReadBoolean();
            this.Required = reader.ReadBoolean();
            this.BatchLevel = reader.ReadBoolean();
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = reader.ReadBoolean();
            this.StickyStartValue = reader.ReadString();
            this.StickySave = reader.ReadBoolean();
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = reader.ReadBoolean();
            // Format 12 adds CheckNotBlank, which sits before the calculation fields in the
            // stream.
            this.CheckNotBlank = reader.ReadBoolean();
            this.Calculated = reader.ReadBoolean();
            this.CalculatedField1 = reader.ReadString();
            this.CalculatedOperation = reader.ReadInt32();
            this.CalculatedField2 = reader.ReadString();
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          case 13:
            this.On = reader.ReadBoolean();
            this.IndexFieldName = reader.ReadString();
            this.Label = reader.ReadString();
            this.m_Description = reader.ReadString();
            this.PageIndex = reader.ReadInt32();
            this.SelectionType = (SelectionType)reader.ReadInt32();
            this.ClipCm = reader.ReadRectangleF();
            this.ImageSizeCm = reader.ReadSizeF();
            this.Alignment = (ContentAlignment)reader.ReadInt32();
            this.View = reader.ReadInt32();
            this.Ocr = reader.ReadBoolean();
            this.OcrSettings = new MisaRo.Ocr.TocrSettings(reader);
            this.AlwaysCheck = reader.ReadBoolean();
            this.FirstDocument = reader.ReadBoolean();
            this.Required = reader.ReadBoolean();
            this.BatchLevel = reader.ReadBoolean();
            this.Sticky = reader.ReadBoolean();
            this.CheckSticky = reader.ReadBoolean();
            this.StickyStartValue = reader.ReadString();
            this.StickySave = reader.ReadBoolean();
            this.Increment = reader.ReadBoolean();
            this.IncrementCount = reader.ReadInt32();
            this.CheckBlank = reader.ReadBoolean();
            this.CheckNotBlank = reader.ReadBoolean();
            this.Calculated = reader.ReadBoolean();
            this.CalculatedField1 = reader.ReadString();
            this.CalculatedOperation = reader.ReadInt32();
            this.CalculatedField2 = reader.ReadString();
            // Format 13 adds round-down; this is the layout Serialize writes.
            this.CalculatedRoundDown = reader.ReadBoolean();
            this.CursorInfo = (FieldCursorInfo)reader.ReadInt32();
            this.DecimalSeparator = reader.ReadString();
            this.Decimals = reader.ReadInt32();
            this.MinimumValue = reader.ReadDecimal();
            this.MaximumValue = reader.ReadDecimal();
            this.ZoomType = (Zoom)reader.ReadInt32();
            this.FontSize = reader.ReadInt32();
            this.m_Control = null;
            break;
          // End MetaTool 3.2.38
          default: throw new Exception("Deserialization: Unexpected version.");
        }
      }
      catch (Exception)
      {
        // Any read failure, including an unknown format number, lands here. Every setting is
        // replaced by the parameterless constructor's defaults, so a partly read rule is never
        // kept. The reader's position is not reset, and it stays wherever reading stopped.
        VRuleNumber data = new VRuleNumber();
        this.On = data.On;
        this.IndexFieldName = data.IndexFieldName;
        this.Label = data.Label;
        this.m_Description = data.Description;
        this.PageIndex = data.PageIndex;
        this.SelectionType = data.SelectionType;
        this.ClipCm = data.ClipCm;
        this.ImageSizeCm = data.ImageSizeCm;
        this.Alignment = data.Alignment;
        this.View = data.View;
        this.Ocr = data.Ocr;
        // The settings object comes from the temporary instance, whose character set has already
        // been filled by its constructor.
        this.OcrSettings = data.OcrSettings;
        this.AlwaysCheck = data.AlwaysCheck;
        this.FirstDocument = data.FirstDocument;
        this.Required = data.Required;
        this.BatchLevel = data.BatchLevel;
        this.Sticky = data.Sticky;
        this.CheckSticky = data.CheckSticky;
        this.StickyStartValue = data.StickyStartValue;
        this.StickySave = data.StickySave;
        this.Increment = data.Increment;
        this.IncrementCount = data.IncrementCount;
        this.CheckBlank = data.CheckBlank;
        this.CheckNotBlank = data.CheckNotBlank;
        this.Calculated = data.Calculated;
        this.CalculatedField1 = data.CalculatedField1;
        this.CalculatedOperation = data.CalculatedOperation;
        this.CalculatedField2 = data.CalculatedField2;
        this.CalculatedRoundDown = data.CalculatedRoundDown;
        this.CursorInfo = data.CursorInfo;
        this.DecimalSeparator = data.DecimalSeparator;
        this.Decimals = data.Decimals;
        this.MinimumValue = data.MinimumValue;
        this.MaximumValue = data.MaximumValue;
        this.ZoomType = data.ZoomType;
        this.FontSize = data.FontSize;
      }
    }
    /// <summary>
    /// Writes format 13. The order must match case 13 of the reading constructor field for field. A
    /// new field needs a new format number here and a new case there, and the older cases have to
    /// stay so existing data can still be read.
    /// </summary>
    public void Serialize(Serializer writer)
    {
      writer.Write((int)13);
      writer.Write(this.On);
      writer.Write(this.IndexFieldName);
      writer.Write(this.Label);
      writer.Write(this.m_Description);
      writer.Write(this.PageIndex);
      writer.Write((int)this.SelectionType);
      writer.Write(this.ClipCm);
      writer.Write(this.ImageSizeCm);
      writer.Write((int)this.Alignment);
      writer.Write(this.View);
      writer.Write(this.Ocr);
      // The recognition settings write their own block inline, which case 3 and later read back
      // through the settings constructor.
      this.OcrSettings.Serialize(writer);
      writer.Write(this.AlwaysCheck);
      writer.Write(this.FirstDocument);
      writer.Write(this.Required);
      writer.Write(this.BatchLevel);
      writer.Write(this.Sticky);
      writer.Write(this.CheckSticky);
      writer.Write(this.StickyStartValue);
      writer.Write(this.StickySave);
      writer.Write(this.Increment);
      writer.Write(this.IncrementCount);
      writer.Write(this.CheckBlank);
      // MetaTool 3.2.38
      writer.Write(this.CheckNotBlank);
      writer.Write(this.Calculated);
      writer.Write(this.CalculatedField1);
      writer.Write(this.CalculatedOperation);
      writer.Write(this.CalculatedField2);
      writer.Write(this.CalculatedRoundDown);
      // CursorInfo is written after the calculation fields, the position case 11 and later read it
      // from.
      writer.Write((int)this.CursorInfo);
      // End MetaTool 3.2.38      
      writer.Write(this.DecimalSeparator);
      writer.Write(this.Decimals);
      writer.Write(this.MinimumValue);
      writer.Write(this.MaximumValue);
      writer.Write((int)this.ZoomType);
      writer.Write(this.FontSize);
    }

    // VRule
    public override string ToString()
    {
      // Returns the rule name. The static ToString overload below, which formats decimals, is a
      // different method.
      return Name;
    }

    public bool Setup(DateTime setupStart, IList<IExporter> exporters, string jobName, string batchName, string exportId,
      ICbDocument[] documents, int currentDocument, int currentPage,
      string[] indexFieldNames, string[] freeIndexFieldNames)
    {
      // Without any documents there is no image to draw on, so only a message is shown and the
      // method returns false.
      if (0 >= documents.Length)
        XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle " +
          "around the image part to be highlighted during indexing.", Name);
      else using (VRuleNumberSetupDialog dlg = new VRuleNumberSetupDialog(exporters, jobName, batchName, exportId, 
        documents, currentDocument, indexFieldNames, freeIndexFieldNames, this))
      {
        // Only OK copies the dialog's values back. Cancel leaves every setting unchanged and falls
        // through to return false; the using block disposes the dialog either way.
        if (DialogResult.OK == dlg.ShowDialog())
        {
          this.IndexFieldName = dlg.IndexFieldName;
          this.Label = dlg.Label;
          this.Description = dlg.Description;
          this.PageIndex = dlg.PageIndex;
          this.SelectionType = dlg.SelectionType;
          this.ClipCm = dlg.ClipCm;
          this.ImageSizeCm = dlg.ImageSizeCm;
          this.Alignment = dlg.Alignment;
          this.View = dlg.View;
          this.Ocr = dlg.Ocr;
          this.OcrSettings = dlg.OcrSettings;
          this.AlwaysCheck = dlg.AlwaysCheck;
          this.FirstDocument = dlg.FirstDocument;
          this.Required = dlg.Required;
          this.BatchLevel = dlg.BatchLevel;
          this.Sticky = dlg.Sticky;
          this.CheckSticky = dlg.CheckSticky;
          this.StickyStartValue = dlg.StickyStartValue;
          this.StickySave = dlg.StickySave;
          this.Increment = dlg.Increment;
          this.IncrementCount = dlg.IncrementCount;
          this.CheckBlank = dlg.CheckBlank;
          // MetaTool 3.2.38
          this.CheckNotBlank = dlg.CheckNotBlank;
          this.Calculated = dlg.Calculated;
          this.CalculatedField1 = dlg.CalculatedField1;
          this.CalculatedOperation = dlg.CalculatedOperation;
          this.CalculatedField2 = dlg.CalculatedField2;
          this.CalculatedRoundDown = dlg.CalculatedRoundDown;
          // End MetaTool 3.2.38
          this.CursorInfo = dlg.CursorInfo;
          this.DecimalSeparator = dlg.DecimalSeparator;
          this.Decimals = dlg.Decimals;
          this.MinimumValue = dlg.MinimumValue;
          this.MaximumValue = dlg.MaximumValue;
          this.ZoomType = dlg.ZoomType;
          this.FontSize = dlg.FontSize;
          return true;
        }
      }
      return false;
    }
    private string m_JobName;
    private string m_BatchName;
    private int m_BatchDocumentCount;
    private int m_BatchPageCount;
    private int m_BatchSheetCount;
    private DateTime m_ExportStart;
    /// <summary>
    /// Stores the batch context that Extract later passes to Evaluate for replacement formulas. The
    /// field names, batch values and connections are not used.
    /// </summary>
    public void StartValidate(string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, 
      DateTime exportStart, string[] indexFieldNames, string[] batchIndexValues,
      ref List<object> connections)
    {
      m_JobName = jobName;
      m_BatchName = batchName;
      m_BatchDocumentCount = batchDocumentCount;
      m_BatchPageCount = batchPageCount;
      m_BatchSheetCount = batchSheetCount;
      m_ExportStart = exportStart;
      return;
    }
    public void EndValidate()
    {
      return;
    }
    /// <summary>
    /// Returns an array of nulls except possibly at fieldIndex. That slot is filled only when
    /// sticky handling applies and the current value is empty: it then takes the last document's
    /// value, and adds the step unless that value was itself sticky. For example, with Sticky and
    /// Increment on, step 1, an empty value and a non-sticky last value "41", the slot becomes
    /// "42".
    /// </summary>
    public string[] PreProcess(ICbDocument document, int fieldIndex, string[] indexFieldValues, string[] lastFieldValues, bool[] lastIsSticky)
    {
      // Cleared first so a flag from the previous document never carries over.
      m_StickyChecked = false;
      string[] correctedFieldValues = new string[indexFieldValues.Length];
      // Sticky applies to every document; StickySave applies only to document number 1.
      if (this.Sticky || (this.m_StickySave && 1 == document.Number))
      {
        if (this.m_CheckSticky)
        {
          // An empty value or one equal to the last document's value is treated as carried forward
          // and has to be confirmed; a newly typed value does not.
          if (String.IsNullOrEmpty(indexFieldValues[fieldIndex]) || indexFieldValues[fieldIndex] == lastFieldValues[fieldIndex])
            m_StickyChecked = this.m_CheckSticky;
        }
        if (string.IsNullOrEmpty(indexFieldValues[fieldIndex]))
        {
          correctedFieldValues[fieldIndex] = lastFieldValues[fieldIndex];
          // The increment needs a non-empty carried value, Increment on and a non-zero step, and
          // skips a last value that was itself sticky, so a value copied forward is not increased
          // a second time.
          if (!lastIsSticky[fieldIndex] && !string.IsNullOrEmpty(correctedFieldValues[fieldIndex]) && 
            this.Increment && 0 != this.IncrementCount)
            correctedFieldValues[fieldIndex] = IncrementCounter(correctedFieldValues[fieldIndex], this.m_IncrementCount);
        }
      }
      return correctedFieldValues;
    }
    /// <summary>
    /// Adds the step to a single value when Increment is on; otherwise the value is returned
    /// unchanged.
    /// </summary>
    public string PreProcess(string value)
    {
      if (!this.Increment) return value;
      return IncrementCounter(value, this.m_IncrementCount);
    }
    /// <summary>
    /// Only a value matching the field's number pattern is changed; anything else comes back as is.
    /// For example, with 2 decimals, separator "," and step 1, "12,5" matches, parses as 12.5,
    /// becomes 13.5 and is formatted as "13,50". With 0 decimals, "7" becomes "8", while "7,5"
    /// fails the pattern and is returned unchanged.
    /// </summary>
    private string IncrementCounter(string value, int incrementCount)
    {
      // Optional fraction part: the separator as a one-character class followed by 0 to Decimals
      // digits. With 0 decimals the pattern allows digits only, with an optional sign.
      string incrementremark = Decimals == 0 ? string.Empty : string.Format("([{0}][0-9]{{0,{1}}})?", DecimalSeparator, Decimals);
      if (System.Text.RegularExpressions.Regex.IsMatch(value, string.Format("^[+-]?[0-9]+{0}$", incrementremark)))
      {
        // A copy of the current culture, so changing its separators does not affect the thread's
        // culture. The group separator is blanked so it cannot clash with a custom decimal
        // separator.
        System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
        if (Decimals != 0) culture.NumberFormat.NumberDecimalSeparator = DecimalSeparator;
        culture.NumberFormat.NumberGroupSeparator = string.Empty;
        Decimal decimalValue = Convert.ToDecimal(value, culture);
        decimal incremented = decimalValue + incrementCount;
        // Pads the fraction to exactly Decimals digits: "0.000000000" cut to 2 + Decimals
        // characters, so 3 decimals give "0.000".
        string zeroFormat = Decimals == 0 ? "0" : "0.000000000".Substring(0, 2 + Decimals);
        value = incremented.ToString(zeroFormat, culture);
      }
      return value;
    }
    /// <summary>
    /// Clears the caller's array in place, so no field values are set after processing, and reports
    /// that nothing was done.
    /// </summary>
    public bool PostProcess(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues)
    {
      info = null;
      for (int i = 0; i < indexFieldValues.Length; i++) indexFieldValues[i] = null;
      return false;
    }
    public bool Validated(object info)
    {
      return true; // Apparently irrelevant
    }
    /// <summary>
    /// Processing sets no values: the result has the same length as the input and holds only nulls.
    /// </summary>
    public string[] Process(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues, string[] lastFieldValues)
    {
      info = null;
      return new string[indexFieldValues.Length];
    }
    /// <summary>
    /// Returns true when the value passes, and leaves the reason in m_ErrorText otherwise.
    /// checkStatus says whether the value has been confirmed. Confirmation is demanded by
    /// AlwaysCheck, by a sticky check from PreProcess, by a blank optional value with CheckBlank,
    /// or by a filled optional value with CheckNotBlank.
    /// </summary>
    public bool IsValid(ICbDocument lastDocument, ICbDocument document, int fieldIndex, 
      string value, string[] indexFieldValues, bool checkStatus)
    {
      m_ErrorText = string.Empty;
      // A disabled rule or view 1 or 2 skips every check, the same views for which CreateControl
      // passes false.
      if (!this.On || 1 == View || 2 == View) return true;
      // When confirmation is demanded, an unconfirmed value fails before its content is looked at.
      if (this.AlwaysCheckDocument(document.Number) || m_StickyChecked)
      {
        if (!checkStatus)
        {
          m_ErrorText = "The value must be validated.";
          return false;
        }
      }
      // A blank required value only sets the error text and reaches the final return, which then
      // fails. A blank optional value fails only when CheckBlank is on and the value has not been
      // confirmed; otherwise it passes.
      if (String.IsNullOrEmpty(value))
      {
        if (this.Required) m_ErrorText = "This field is required. It cannot be left blank.";
        else if (this.CheckBlank && !checkStatus)
        {
          m_ErrorText = "The value must be validated.";
          return false;
        }
      }
      else
      {
        // MetaTool 3.2.38
        if (!this.Required && CheckNotBlank && !checkStatus)
        {
          // A filled value on an optional field with CheckNotBlank needs confirmation before its
          // content is checked.
          m_ErrorText = "The value must be validated.";
          return false;
        }
        // End MetaTool 3.2.38
        try
        {
          // Same pattern as IncrementCounter. For example, with 2 decimals and ".", "-12.34" and
          // "12." match, while "12.345", "1,000" and " 12" do not.
          string decimalExtension = Decimals == 0 ? string.Empty : string.Format("([{0}][0-9]{{0,{1}}})?", DecimalSeparator, Decimals);
          if (!System.Text.RegularExpressions.Regex.IsMatch(value, string.Format("^[+-]?[0-9]+{0}$", decimalExtension)))
          {
            m_ErrorText = string.Format(0 == Decimals ? "The value must be numeric." : "The value must be numeric, with up to {0} decimals.", Decimals);
          }
          else
          {
            // Parses with the field's separator. The pattern has already limited the input to a
            // sign, digits and at most one separator.
            decimal decimalValue = ToDecimal(value, m_DecimalSeparator, Decimals);
            // Inclusive range, with the bound formatted using the field's separator in the
            // message. For example, with minimum 1, "0.5" fails with "The value may not be lower
            // than 1."
            if (decimalValue < MinimumValue) 
            { 
              m_ErrorText = string.Format("The value may not be lower than {0}.", ToString(MinimumValue, DecimalSeparator, Decimals)); 
            }
            else if (decimalValue > MaximumValue) 
            { 
              m_ErrorText = string.Format("The value may not be greater than {0}.", ToString(MaximumValue, DecimalSeparator, Decimals)); 
            }
          }
        }
        catch (Exception)
        {
          // Parsing can still throw for input that fits the pattern, for example a digit string
          // too large for decimal.
          m_ErrorText = "The value must be numeric";
        }
      }
      // Every failure path either returns false early or sets the error text, so an empty text
      // here means the value passed.
      return string.IsNullOrEmpty(m_ErrorText);
    }
    /// <summary>
    /// Parses with a copy of the current culture, overriding the decimal separator when decimals is
    /// non-zero and blanking the group separator. For example, with separator "," and 2 decimals,
    /// "12,5" parses to 12.5 even on a culture whose own separator is ".".
    /// </summary>
    internal static decimal ToDecimal(string value, string decimalSeparator, int decimals)
    {
      System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
      if (0 != decimals) culture.NumberFormat.NumberDecimalSeparator = decimalSeparator;
      culture.NumberFormat.NumberGroupSeparator = string.Empty;
      return Convert.ToDecimal(value, culture);
    }
    /// <summary>
    /// Formats with the same culture adjustments as ToDecimal and the default decimal format, so
    /// trailing zeros follow the value's own scale: 1 gives "1", while 10000.00 read from the setup
    /// keeps "10000,00" with separator ",".
    /// </summary>
    internal static string ToString(decimal value, string decimalSeparator, int decimals)
    {
      System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
      if (0 != decimals) culture.NumberFormat.NumberDecimalSeparator = decimalSeparator;
      culture.NumberFormat.NumberGroupSeparator = string.Empty;
      return Convert.ToString(value, culture);
    }
    /// <summary>
    /// Creates a new control on every call and keeps only the latest one; the last argument is
    /// false for views 1 and 2, matching the IsValid shortcut.
    /// </summary>
    public Control CreateControl(string batchName, 
      GetCurrentDocument getCurrentDocument, 
      int id)
    {
      this.m_Control = new FldNumber(this, getCurrentDocument, id, 
        this.Label, this.m_CursorInfo, 1 != this.View && 2 != this.View); // MetaTool 3.2.38
      // The control's events are forwarded through the rule's own handlers, so subscribers see the
      // rule as the sender.
      this.m_Control.FocusChanged += new EventHandler(this.OnFocusChanged);
      this.m_Control.ValueChanged += new EventHandler(this.OnValueChanged);
      return this.m_Control;
    }
    private void OnFocusChanged(object sender, EventArgs e)
    {
      if (null != this.FocusChangedEventHandler) this.FocusChangedEventHandler(this, e);
    }
    private void OnValueChanged(object sender, EventArgs e)
    {
      if (null != this.ValueChangedEventHandler) this.ValueChangedEventHandler(this, e);
    }

    // ICtrlInfo
    public Control Control { get { return this.m_Control; } }

    // IFldCtrlInfo
    public bool CheckStatus { get { return m_CheckStatus; } set { m_CheckStatus = value; } }
    /// <summary>
    /// Reads and writes straight through to the control, so CreateControl must have been called
    /// first.
    /// </summary>
    public string Text { get { return this.m_Control.Text; } set { this.m_Control.Text = value; } }
    public string ErrorText { get { return m_ErrorText; } }
    /// <summary>
    /// Built fresh on each call from the current settings, so a later change to the settings is
    /// seen by the next call.
    /// </summary>
    public DisplayInfo DisplayInfo { get { return new DisplayInfo(SelectionType, ImageSizeCm, ClipCm, ZoomType, Alignment, FontSize); } }

    /// <summary>
    /// Three outcomes from two checks. If the value fails even when treated as confirmed, it is
    /// Invalid. Otherwise a second check with the real confirmation state gives Checked when it
    /// passes and Valid when it fails. For example, with AlwaysCheck on, an unconfirmed but
    /// in-range value is Valid, and once confirmed it is Checked. ErrorText keeps the second call's
    /// message.
    /// </summary>
    public Validity ShowValidity(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string[] indexFieldValues)
    {
      Validity valid = IsValid(lastDocument, document, fieldIndex, this.m_Control.Text, indexFieldValues, true) ?
        IsValid(lastDocument, document, fieldIndex, this.m_Control.Text, indexFieldValues, m_CheckStatus) ? Validity.Checked : Validity.Valid : Validity.Invalid;
      // The control shows the same result that is returned.
      m_Control.Valid = valid;
      return valid;
    }

    // IValidateRuleExtract
    public void Extract(string tifFileName, Rectangle snippetPx, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
    {
      // A zero width or height means no region was drawn, so a fixed-size region is cut and only
      // the first word of the result is used.
      bool autoSnippet = (0 == snippetPx.Width) || (0 == snippetPx.Height);
      Tiff tiff = new Tiff(tifFileName);
      int resolution = tiff.Resolution;
      // The size converts centimetres to pixels with rounding. For example, at 300 dpi the width
      // is 300 / 2.54 * 5 + 0.5 = 591.04, so 591, and the height is 354.83, so 354.
      if (autoSnippet)
      {
        // 5*3 cm, allow only for single line
        snippetPx.Width = (int)((tiff.Resolution / 2.54f * 5f) + 0.5f);
        snippetPx.Height = (int)((tiff.Resolution / 2.54f * 3f) + 0.5f);
      }
      // The region is cut with an inverted brightness (255 minus the setting), then thickened by
      // the configured horizontal and vertical amounts before recognition.
      tiff.Bitmap = BitmapExt.Snippet(tiff.Bitmap, snippetPx, true, 255 - this.OcrSettings.Brightness, this.OcrSettings.DropOut);
      tiff.Bitmap = BitmapExt.Thicken(tiff.Bitmap, this.OcrSettings.HorizontalThickness, this.OcrSettings.VerticalThickness, null);
      // The processed image is written to a new temporary file, which recognition reads, and the
      // bitmap is released once it is saved.
      string snippetFile = TempDirectory.NewFileName(".tif");
      tiff.Save(snippetFile);
      tiff.DisposeBitmap();
      int width, height, lines;
      MisaRo.Rules.Extract.TextBy[] replaces = new MisaRo.Rules.Extract.TextBy[0];
      // Replacement pairs are evaluated as formulas against the batch context stored by
      // StartValidate and the current document, with line number 1. A formula that throws becomes
      // an empty string.
      if (this.OcrSettings.Replace)
      {
        replaces = new MisaRo.Rules.Extract.TextBy[this.OcrSettings.TextBy.Length];
        for (int i = 0; i < replaces.Length; i++)
          replaces[i] = new MisaRo.Rules.Extract.TextBy(Evaluate(this.OcrSettings.TextBy[i].Text, 1,
            this.m_JobName, this.m_BatchName, this.m_BatchDocumentCount, this.m_BatchPageCount, this.m_BatchSheetCount, this.m_ExportStart,
            documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName),
            Evaluate(this.OcrSettings.TextBy[i].By, 1,
            this.m_JobName, this.m_BatchName, this.m_BatchDocumentCount, this.m_BatchPageCount, this.m_BatchSheetCount, this.m_ExportStart,
            documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName));
      }
      // The resolution is taken before the image is cut, so recognition uses the source file's
      // resolution for the snippet.
      string[] text = MisaRo.Ocr.Tocr.OcrFile(snippetFile, resolution, this.OcrSettings, out width, out height, out lines, replaces, this.OcrSettings.OcrFormatter, autoSnippet);
      // With an automatic region, the text before the first space of the first line is typed. For
      // example, lines "123 abc" and "x" give "123"; appending a space keeps Split from returning
      // nothing for an empty line. A drawn region types all lines joined by spaces.
      this.m_Control.Type(autoSnippet && 0 < text.Length ? (text[0] + " ").Split(' ')[0] : string.Join(" ", text));
    }
    // No replacement, no action due to exceptions. No replacement means reevaluation for each character replacement.
    static string Evaluate(string formula, int lineNumber, string jobName, string batchName,
      int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime,
      int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
    {
      // Starts empty, so a formula that throws yields an empty string instead of stopping the
      // extraction.
      string text = string.Empty;
      try
      {
        text = EvaluateSetFieldValue.Instance.Evaluate(formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime,
          documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName);
      }
      catch (Exception)
      {
        // Suppress exceptions
      }
      return text;
    }
  }
}
