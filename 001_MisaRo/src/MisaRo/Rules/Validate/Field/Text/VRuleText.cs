/*
 * Stores, persists and applies the settings of a text index-field rule: a versioned binary reader
 * restores them, Serialize writes them back in the newest layout, and Setup lets a user edit them
 * through a dialog. During indexing, StartValidate caches batch context, PreProcess proposes
 * carried-over or incremented values and marks sticky fields that need checking, and IsValid
 * combines that mark with blank, length, mask and text-type checks into an error text.
 * CreateControl must run before Text, ShowValidity and Extract, because all three use the FldText
 * control it builds and whose focus and value events it re-raises. Extract, used when OCR is on,
 * cuts a region from a TIFF page, reads it with the OCR settings and types the result into that
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using System.Diagnostics;
using GALRANIA.Common;
using MisaRoLib;
using MisaRo.Ocr;
using MisaRo.Rules.Extract;

namespace MisaRo.Rules.Validate.Field.Text
{
    /// <summary>
    /// Each public property wraps one internal field, so code in the same assembly can read or
    /// write either form and get the same value. The fields without a property (control, check
    /// state, error text and cached batch context) are runtime state that is never serialized.
    /// </summary>
    class VRuleText : IValidateRuleExtract
    {
        #region Internal Variables

        /// <summary>
        /// Backs Enabled. When false, IsValid accepts any value and returns true before any other
        /// check runs.
        /// </summary>
        internal bool On;
        internal string m_IndexField;
        internal string m_Label;
        /// <summary>
        /// Initialised here and again by both constructors, so Description starts as an empty
        /// string rather than null.
        /// </summary>
        internal string m_Description = string.Empty;
        /// <summary>
        /// Private, unlike the other settings, so assembly code reaches it only through PageIndex.
        /// </summary>
        private int m_PageIndex;
        internal SelectionType m_SelectionType;
        /// <summary>
        /// Passed with ImageSizeCm, SelectionType, ZoomType, Alignment and FontSize into each new
        /// DisplayInfo.
        /// </summary>
        internal System.Drawing.RectangleF m_ClipCm;
        internal System.Drawing.SizeF m_ImageSizeCm;
        internal System.Drawing.ContentAlignment m_Alignment;
        /// <summary>
        /// IsValid and CreateControl treat the values 1 and 2 alike: the field is skipped by
        /// validation, and the control is created with its fourth argument false. Versions 0 to 10
        /// store only a boolean, mapped to 1 or 0, so 2 can only come from version 11 or later or
        /// from the setup dialog.
        /// </summary>
        internal int m_View;
        internal bool m_Ocr;
        /// <summary>
        /// Supplies the brightness, drop-out, thickness and text-replacement settings that Extract
        /// uses, and is passed whole to the OCR call.
        /// </summary>
        internal TocrSettings m_OcrSettings;
        internal bool m_AlwaysCheck;
        /// <summary>
        /// When true, AlwaysCheckDocument applies AlwaysCheck to document number 1 only.
        /// </summary>
        internal bool m_FirstDocument;
        internal bool m_Required;
        internal bool m_BatchLevel;
        /// <summary>
        /// With m_StickySave, decides whether PreProcess carries the previous document's value into
        /// an empty field.
        /// </summary>
        internal bool m_Sticky;
        /// <summary>
        /// When set, PreProcess flags a sticky field whose value is empty or unchanged, and IsValid
        /// then demands check status for it.
        /// </summary>
        internal bool m_CheckSticky;
        /// <summary>
        /// Exposed through StartValue only while Increment is on; otherwise StartValue is empty.
        /// </summary>
        internal string m_StickyStartValue;
        /// <summary>
        /// Lets PreProcess carry values for document number 1 even when Sticky is off.
        /// </summary>
        internal bool m_StickySave;
        /// <summary>
        /// Turns on IncrementCounter in both PreProcess overloads; m_IncrementCount is the step it
        /// adds, and it can be negative.
        /// </summary>
        internal bool m_Increment;
        internal int m_IncrementCount;
        /// <summary>
        /// When a value is blank and not required, this demands check status before the value
        /// passes.
        /// </summary>
        internal bool m_CheckBlank;
        /// <summary>
        /// The counterpart for non-blank values, ignored when Required is set.
        /// </summary>
        internal bool m_CheckNotBlank;
        internal bool m_Uppercase;
        internal FieldCursorInfo m_CursorInfo;
        /// <summary>
        /// When this is a TextTypeFormat, IsValid applies Mask and MinimumLength; any other type
        /// validates the value itself and also forces error messages to show.
        /// </summary>
        internal ITextType m_TextType;
        internal string m_Mask;
        internal int m_MinimumLength;
        internal Zoom m_ZoomType;
        internal int m_FontSize;
        /// <summary>
        /// Defines what a custom character in Mask may match, and provides the legend added to mask
        /// error messages.
        /// </summary>
        internal CustomCharacterMask m_CustomCharacterMask;

        /// <summary>
        /// Null until CreateControl runs; Text, ShowValidity and Extract all dereference it.
        /// </summary>
        FldText m_Control;
        /// <summary>
        /// Supplied by the host through CheckStatus, and passed by ShowValidity as the check state
        /// for its second IsValid call.
        /// </summary>
        bool m_CheckStatus;
        /// <summary>
        /// Set by PreProcess for the current document and read by IsValid, so PreProcess must run
        /// first for the sticky check to take effect.
        /// </summary>
        bool m_StickyChecked;
        /// <summary>
        /// Cleared at the start of every IsValid call, so ErrorText always reflects the most recent
        /// call.
        /// </summary>
        string m_ErrorText;
        /// <summary>
        /// These six fields are cached by StartValidate and later fed to Evaluate when Extract
        /// builds its OCR text-replacement rules.
        /// </summary>
        private string m_JobName;
        private string m_BatchName;
        private int m_BatchDocumentCount;
        private int m_BatchPageCount;
        private int m_BatchSheetCount;
        private DateTime m_ExportStart;

        #endregion Internal Variables

        #region Events
        // Create event
        public event EventHandler FocusChanged;
        /// <summary>
        /// Raised with this rule as the sender whenever the FldText control reports a value change.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion Events

        #region IValidateRuleExtract Members
        #region IValidateRuleExtract Members

        /// <summary>
        /// Always false.
        /// </summary>
        public bool ValidateOnLeave
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// OCR extraction is offered exactly when the Ocr setting is on.
        /// </summary>
        public bool ExtractEnabled
        {
            get
            {
                return m_Ocr;
            }
        }

        #endregion IValidateRuleExtract Members

        #region IValidateRule Members

        /// <summary>
        /// Parses the same literal on every call, so every instance reports an equal Guid.
        /// </summary>
        public Guid Id
        {
            get { return new Guid("{6B2C77E0-83AF-40c4-8F09-B4EE97493585}"); }
        }

        /// <summary>
        /// Also returned by ToString and used as the caption of Setup's message box.
        /// </summary>
        public string Name
        {
            get { return "Text"; }
        }

        /// <summary>
        /// Alias for the On field.
        /// </summary>
        public bool Enabled
        {
            get { return On; }
            set { On = value; }
        }

        public string IndexFieldName
        {
            get { return m_IndexField; }
            set { m_IndexField = value; }
        }
        /// <summary>
        /// Versions 0 to 4 store no label, so the reader copies IndexFieldName into it for them.
        /// </summary>
        public string Label
        {
            get { return m_Label; }
            set { m_Label = value; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public int PageIndex
        {
            get { return m_PageIndex; }
            set { m_PageIndex = value; }
        }

        public SelectionType SelectionType
        {
            get { return m_SelectionType; }
            set { m_SelectionType = value; }
        }

        public System.Drawing.RectangleF ClipCm
        {
            get { return m_ClipCm; }
            set { m_ClipCm = value; }
        }
        /// <summary>
        /// Internal, unlike the other settings, yet still serialized and copied from the setup
        /// dialog like them.
        /// </summary>
        internal System.Drawing.SizeF ImageSizeCm
        {
            get { return m_ImageSizeCm; }
            set { m_ImageSizeCm = value; }
        }

        public System.Drawing.ContentAlignment Alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; }
        }

        public int View
        {
            get { return m_View; }
            set { m_View = value; }
        }

        public bool Ocr
        {
            get { return m_Ocr; }
            set { m_Ocr = value; }
        }

        public TocrSettings OcrSettings
        {
            get { return m_OcrSettings; }
            set { m_OcrSettings = value; }
        }

        public bool AlwaysCheck
        {
            get { return m_AlwaysCheck; }
            set { m_AlwaysCheck = value; }
        }

        /// <summary>
        /// With FirstDocument off, this returns AlwaysCheck for every document. With FirstDocument
        /// on and AlwaysCheck true, document 1 gives true and document 2 gives false; any document
        /// other than 1 short-circuits to false.
        /// </summary>
        public bool AlwaysCheckDocument(int documentNumber)
        {
            if (this.FirstDocument && 1 != documentNumber) { return false; }
            return AlwaysCheck;
        }

        public bool FirstDocument
        {
            get { return m_FirstDocument; }
            set { m_FirstDocument = value; }
        }

        /// <summary>
        /// Always false.
        /// </summary>
        public bool HasMappedFields
        {
            get { return false; }
        }

        public bool Required
        {
            get { return m_Required; }
            set { m_Required = value; }
        }

        /// <summary>
        /// True for any text type except TextTypeFormat. The Id is compared against a freshly built
        /// TextTypeFormat each time, and TextType must not be null.
        /// </summary>
        public bool ForceShowErrorMessage
        {
            get { return TextType.Id != new TextTypeFormat().Id; }
        }

        public bool BatchLevel
        {
            get { return m_BatchLevel; }
            set { m_BatchLevel = value; }
        }

        public bool Sticky
        {
            get { return m_Sticky; }
            set { m_Sticky = value; }
        }

        public bool CheckSticky
        {
            get { return m_CheckSticky; }
            set { m_CheckSticky = value; }
        }

        public string StickyStartValue
        {
            get { return m_StickyStartValue; }
            set { m_StickyStartValue = value; }
        }

        public bool StickySave
        {
            get { return m_StickySave; }
            set { m_StickySave = value; }
        }

        /// <summary>
        /// Example: with Increment off and StickyStartValue "A001", this returns an empty string;
        /// with Increment on, it returns "A001".
        /// </summary>
        public string StartValue
        {
            get
            {
                if (!Increment) { return string.Empty; }
                return m_StickyStartValue;
            }
        }

        public bool Increment
        {
            get { return m_Increment; }
            set { m_Increment = value; }
        }

        public int IncrementCount
        {
            get { return m_IncrementCount; }
            set { m_IncrementCount = value; }
        }

        public bool CheckBlank
        {
            get { return m_CheckBlank; }
            set { m_CheckBlank = value; }
        }

        public bool CheckNotBlank
        {
            get { return m_CheckNotBlank; }
            set { m_CheckNotBlank = value; }
        }

        public bool Uppercase
        {
            get { return m_Uppercase; }
            set { m_Uppercase = value; }
        }

        public FieldCursorInfo CursorInfo
        {
            get { return m_CursorInfo; }
            set { m_CursorInfo = value; }
        }

        /// <summary>
        /// Serialize writes this object's Id before its data, and DeserializeTextType uses that Id
        /// to pick the class to rebuild.
        /// </summary>
        public ITextType TextType
        {
            get { return m_TextType; }
            set { m_TextType = value; }
        }

        public string Mask
        {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        public int MinimumLength
        {
            get { return m_MinimumLength; }
            set { m_MinimumLength = value; }
        }

        public Zoom ZoomType
        {
            get { return m_ZoomType; }
            set { m_ZoomType = value; }
        }

        public int FontSize
        {
            get { return m_FontSize; }
            set { m_FontSize = value; }
        }

        public CustomCharacterMask CustomCharacterMask
        {
            get { return m_CustomCharacterMask; }
            set { m_CustomCharacterMask = value; }
        }

        /// <summary>
        /// For a non-format text type, the text type builds its own summary. Otherwise the summary
        /// is the localized mask and the minimum length joined by a comma, e.g. a mask and
        /// MinimumLength 5 give "&lt;localized mask&gt;, 5".
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            if (TextType.Id != new TextTypeFormat().Id)
            { return TextType.Settings(); }
            else { return string.Format("{0}, {1}", ValidateMask.Instance.Localize(Mask), MinimumLength); }
        }
        #endregion IValidateRule Members

        #region Construction
        /// <summary>
        /// Sets the default for every setting. The deserializing constructor's catch block also
        /// builds one of these and copies all its values when reading fails.
        /// </summary>
        internal VRuleText()
        {
            On = true;
            IndexFieldName = string.Empty;
            Label = string.Empty;
            m_Description = string.Empty;
            PageIndex = 0;
            SelectionType = SelectionType.Free;
            ClipCm = new System.Drawing.RectangleF();
            ImageSizeCm = new System.Drawing.SizeF();
            Alignment = System.Drawing.ContentAlignment.TopLeft;
            View = 0; // Enabled
            Ocr = false;
            OcrSettings = new TocrSettings();
            AlwaysCheck = false;
            FirstDocument = false;
            Required = false;
            BatchLevel = false;
            Sticky = false;
            CheckSticky = false;
            StickyStartValue = string.Empty;
            StickySave = false;
            Increment = false;
            // A step of one, so an enabled increment turns "007" into "008" by default.
            IncrementCount = 1;
            // Blank, unrequired values need check status by default.
            CheckBlank = true;
            CheckNotBlank = false;
            Uppercase = false;
            CursorInfo = FieldCursorInfo.SelectAll;
            // Default type, so Mask and MinimumLength are the active checks for a new rule.
            TextType = new TextTypeFormat();
            Mask = string.Empty;
            MinimumLength = 0;
            ZoomType = Zoom.Fit;
            FontSize = 12;
            CustomCharacterMask = new CustomCharacterMask();
            // No control exists until CreateControl is called.
            m_Control = null;
        }

        /// <summary>
        /// Reads a version number and then exactly the fields that version wrote, in the same
        /// order. Settings a version lacks get the same defaults as the parameterless constructor.
        /// Any exception, including an unknown version, is caught, and every setting is reset to
        /// the defaults, so a bad stream yields a default rule rather than an exception.
        /// </summary>
        internal VRuleText(MisaRoLib.Deserializer reader)
        {
            try
            {
                // Only version 13 stores CheckNotBlank, so every other branch keeps this value.
                CheckNotBlank = false;

                // Serialize writes 13 here, so newly saved rules always take the last case.
                int intVersion = reader.ReadInt32();
                switch (intVersion)
                {
                    // Version 0 lacks selection type, clip, image size, OCR, sticky, increment,
                    // zoom and font fields, so those get defaults.
                    case 0:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = IndexFieldName;
                        Description = reader.ReadString();                          // 2
                        PageIndex = reader.ReadInt32();                             // 3
                        // Casts zero to the enum rather than naming a member; the parameterless
                        // constructor uses SelectionType.Free.
                        SelectionType = (SelectionType)0;
                        ClipCm = new System.Drawing.RectangleF();
                        ImageSizeCm = new System.Drawing.SizeF();
                        Alignment = System.Drawing.ContentAlignment.TopLeft;
                        // Stored as a boolean in this version: true becomes 1 and false becomes 0.
                        View = reader.ReadBoolean() ? 1 : 0;                        // 4
                        Ocr = false;
                        OcrSettings = new TocrSettings();
                        AlwaysCheck = reader.ReadBoolean();                         // 5
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 6
                        BatchLevel = false;
                        Sticky = false;
                        CheckSticky = false;
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = false;
                        IncrementCount = 1;
                        CheckBlank = true;
                        Uppercase = false;
                        // Stored as an int and cast straight to the enum.
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 7
                        TextType = new TextTypeFormat();
                        Mask = reader.ReadString();                                 // 8
                        MinimumLength = reader.ReadInt32();                         // 9
                        ZoomType = Zoom.Fit;
                        FontSize = 12;
                        CustomCharacterMask = new CustomCharacterMask();
                        m_Control = null;


                        break;
                    // Version 1 adds selection type and clip rectangle after PageIndex, and zoom
                    // and font size at the end.
                    case 1:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = IndexFieldName;
                        Description = reader.ReadString();                          // 2
                        PageIndex = reader.ReadInt32();                             // 3
                        SelectionType = (SelectionType)reader.ReadInt32();          // 4
                        ClipCm = reader.ReadRectangleF();                           // 5
                        ImageSizeCm = new System.Drawing.SizeF();
                        Alignment = System.Drawing.ContentAlignment.TopLeft;
                        View = reader.ReadBoolean() ? 1 : 0;                        // 6
                        Ocr = false;
                        OcrSettings = new TocrSettings();
                        AlwaysCheck = reader.ReadBoolean();                         // 7
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 8
                        BatchLevel = false;
                        Sticky = false;
                        CheckSticky = false;
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = false;
                        IncrementCount = 1;
                        CheckBlank = true;
                        Uppercase = false;
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 9
                        TextType = new TextTypeFormat();
                        Mask = reader.ReadString();                                 // 10
                        MinimumLength = reader.ReadInt32();                         // 11
                        ZoomType = (Zoom)reader.ReadInt32();                        // 12
                        FontSize = reader.ReadInt32();                              // 13
                        CustomCharacterMask = new CustomCharacterMask();
                        m_Control = null;
                        break;
                    // Version 2 adds Sticky, Increment and IncrementCount between Required and
                    // CursorInfo.
                    case 2:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = IndexFieldName;
                        Description = reader.ReadString();                          // 2
                        PageIndex = reader.ReadInt32();                             // 3
                        SelectionType = (SelectionType)reader.ReadInt32();          // 4
                        ClipCm = reader.ReadRectangleF();                           // 5
                        ImageSizeCm = new System.Drawing.SizeF();
                        Alignment = System.Drawing.ContentAlignment.TopLeft;
                        View = reader.ReadBoolean() ? 1 : 0;                        // 6
                        Ocr = false;
                        OcrSettings = new TocrSettings();
                        AlwaysCheck = reader.ReadBoolean();                         // 7
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 8
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();                              // 9
                        CheckSticky = false;
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 10
                        IncrementCount = reader.ReadInt32();                        // 11
                        CheckBlank = true;
                        Uppercase = false;
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 12
                        TextType = new TextTypeFormat();
                        Mask = reader.ReadString();                                 // 13
                        MinimumLength = reader.ReadInt32();                         // 14
                        ZoomType = (Zoom)reader.ReadInt32();                        // 15
                        FontSize = reader.ReadInt32();                              // 16
                        CustomCharacterMask = new CustomCharacterMask();
                        m_Control = null;
                        break;
                    // Version 3 adds ImageSizeCm and a boolean alignment right after the clip
                    // rectangle.
                    case 3:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = IndexFieldName;
                        Description = reader.ReadString();                          // 2
                        PageIndex = reader.ReadInt32();                             // 3
                        SelectionType = (SelectionType)reader.ReadInt32();          // 4
                        ClipCm = reader.ReadRectangleF();                           // 5
                        ImageSizeCm = reader.ReadSizeF();
                        // Only two alignments fit in this boolean form: true means TopLeft and
                        // false means BottomLeft.
                        Alignment = reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
                        View = reader.ReadBoolean() ? 1 : 0;                        // 6
                        Ocr = false;
                        OcrSettings = new TocrSettings();
                        AlwaysCheck = reader.ReadBoolean();                         // 7
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 8
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();                              // 9
                        CheckSticky = false;
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 10
                        IncrementCount = reader.ReadInt32();                        // 11
                        CheckBlank = true;
                        Uppercase = false;
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 12
                        TextType = new TextTypeFormat();
                        Mask = reader.ReadString();                                 // 13
                        MinimumLength = reader.ReadInt32();                         // 14
                        ZoomType = (Zoom)reader.ReadInt32();                        // 15
                        FontSize = reader.ReadInt32();                              // 16
                        CustomCharacterMask = new CustomCharacterMask();
                        m_Control = null;
                        break;
                    // Version 4 adds the Ocr flag with its settings block, a serialized text type,
                    // and the custom character mask.
                    case 4:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = IndexFieldName;
                        Description = reader.ReadString();                          // 2
                        PageIndex = reader.ReadInt32();                             // 3
                        SelectionType = (SelectionType)reader.ReadInt32();          // 4
                        ClipCm = reader.ReadRectangleF();                           // 5
                        ImageSizeCm = reader.ReadSizeF();
                        Alignment = reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
                        View = reader.ReadBoolean() ? 1 : 0;                        // 6
                        Ocr = reader.ReadBoolean();                                 // 7
                        // TocrSettings reads its own fields from the same reader, so its stored
                        // length is defined by that class.
                        OcrSettings = new TocrSettings(reader);                     // 8, 9, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 10
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 11
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();                              // 12
                        CheckSticky = false;
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 13
                        IncrementCount = reader.ReadInt32();                        // 14
                        CheckBlank = true;
                        Uppercase = false;
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 15
                        // Reads a Guid and then that type's data; an unknown Guid throws, which
                        // the catch below turns into all defaults.
                        TextType = DeserializeTextType(reader);                     // 16
                        Mask = reader.ReadString();                                 // 17
                        MinimumLength = reader.ReadInt32();                         // 18
                        ZoomType = (Zoom)reader.ReadInt32();                        // 19
                        FontSize = reader.ReadInt32();                              // 20
                        // Reads its own block, which ends the record for this version.
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 21, 22, ...
                        m_Control = null;
                        break;
                    // Version 5 stores Label as its own string, so it no longer mirrors
                    // IndexFieldName.
                    case 5:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = reader.ReadString();                                // 2
                        Description = reader.ReadString();                          // 3
                        PageIndex = reader.ReadInt32();                             // 4
                        SelectionType = (SelectionType)reader.ReadInt32();          // 5
                        ClipCm = reader.ReadRectangleF();                           // 6
                        ImageSizeCm = reader.ReadSizeF();                           // 7
                        Alignment = reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
                        View = reader.ReadBoolean() ? 1 : 0;                        // 8
                        Ocr = reader.ReadBoolean();                                 // 9
                        OcrSettings = new TocrSettings(reader);                     // 10, 11, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 15
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 16
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();                              // 17
                        CheckSticky = false;
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 18
                        IncrementCount = reader.ReadInt32();                        // 19
                        CheckBlank = true;
                        Uppercase = false;
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 20
                        TextType = DeserializeTextType(reader);                     // 21
                        Mask = reader.ReadString();                                 // 22
                        MinimumLength = reader.ReadInt32();                         // 23
                        ZoomType = (Zoom)reader.ReadInt32();                        // 24
                        FontSize = reader.ReadInt32();                              // 25
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 26, 27, ...
                        m_Control = null;
                        break;
                    // Version 6 adds CheckSticky right after Sticky.
                    case 6:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = reader.ReadString();                                // 2
                        Description = reader.ReadString();                          // 3
                        PageIndex = reader.ReadInt32();                             // 4
                        SelectionType = (SelectionType)reader.ReadInt32();          // 5
                        ClipCm = reader.ReadRectangleF();                           // 6
                        ImageSizeCm = reader.ReadSizeF();                           // 7
                        Alignment = reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
                        View = reader.ReadBoolean() ? 1 : 0;                        // 8
                        Ocr = reader.ReadBoolean();                                 // 9
                        OcrSettings = new TocrSettings(reader);                     // 10, 11, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 15
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 16
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();                              // 17
                        CheckSticky = reader.ReadBoolean();                         // 18
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 19
                        IncrementCount = reader.ReadInt32();                        // 20
                        CheckBlank = true;
                        Uppercase = false;
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 21
                        TextType = DeserializeTextType(reader);                     // 22
                        Mask = reader.ReadString();                                 // 23
                        MinimumLength = reader.ReadInt32();                         // 24
                        ZoomType = (Zoom)reader.ReadInt32();                        // 25
                        FontSize = reader.ReadInt32();                              // 26
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 27, 28, ...
                        m_Control = null;
                        break;
                    // Version 7 adds Uppercase before CursorInfo.
                    case 7:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = reader.ReadString();                                // 2
                        Description = reader.ReadString();                          // 3
                        PageIndex = reader.ReadInt32();                             // 4
                        SelectionType = (SelectionType)reader.ReadInt32();          // 5
                        ClipCm = reader.ReadRectangleF();                           // 6
                        ImageSizeCm = reader.ReadSizeF();                           // 7
                        Alignment = reader.ReadBoolean() ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
                        View = reader.ReadBoolean() ? 1 : 0;                        // 8
                        Ocr = reader.ReadBoolean();                                 // 9
                        OcrSettings = new TocrSettings(reader);                     // 10, 11, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 15
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 16
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();                              // 17
                        CheckSticky = reader.ReadBoolean();                         // 18
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 19
                        IncrementCount = reader.ReadInt32();                        // 20
                        CheckBlank = true;
                        Uppercase = reader.ReadBoolean();                           // 21
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 22
                        TextType = DeserializeTextType(reader);                     // 23
                        Mask = reader.ReadString();                                 // 24
                        MinimumLength = reader.ReadInt32();                         // 25
                        ZoomType = (Zoom)reader.ReadInt32();                        // 26
                        FontSize = reader.ReadInt32();                              // 27
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 28, 29, ...
                        m_Control = null;
                        break;
                    // Version 8 stores Alignment as a full ContentAlignment int, so any alignment
                    // survives a round trip.
                    case 8:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = reader.ReadString();                                // 2
                        Description = reader.ReadString();                          // 3
                        PageIndex = reader.ReadInt32();                             // 4
                        SelectionType = (SelectionType)reader.ReadInt32();          // 5
                        ClipCm = reader.ReadRectangleF();                           // 6
                        ImageSizeCm = reader.ReadSizeF();                           // 7
                        Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32(); // 8
                        View = reader.ReadBoolean() ? 1 : 0;                        // 9
                        Ocr = reader.ReadBoolean();                                 // 10
                        OcrSettings = new TocrSettings(reader);                     // 11, 12, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 16
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 17
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();                              // 18
                        CheckSticky = reader.ReadBoolean();                         // 19
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 20
                        IncrementCount = reader.ReadInt32();                        // 21
                        CheckBlank = true;
                        Uppercase = reader.ReadBoolean();                           // 22
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 23
                        TextType = DeserializeTextType(reader);                     // 24
                        Mask = reader.ReadString();                                 // 25
                        MinimumLength = reader.ReadInt32();                         // 26
                        ZoomType = (Zoom)reader.ReadInt32();                        // 27
                        FontSize = reader.ReadInt32();                              // 28
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 29, 30, ...
                        m_Control = null;
                        break;
                    // Version 9 adds CheckBlank; before it, blank values always required checking.
                    case 9:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = reader.ReadString();                                // 2
                        Description = reader.ReadString();                          // 3
                        PageIndex = reader.ReadInt32();                             // 4
                        SelectionType = (SelectionType)reader.ReadInt32();          // 5
                        ClipCm = reader.ReadRectangleF();                           // 6
                        ImageSizeCm = reader.ReadSizeF();                           // 7
                        Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32(); // 8
                        View = reader.ReadBoolean() ? 1 : 0;                        // 9
                        Ocr = reader.ReadBoolean();                                 // 10
                        OcrSettings = new TocrSettings(reader);                     // 11, 12, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 16
                        FirstDocument = false;
                        Required = reader.ReadBoolean();                            // 17
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();                              // 18
                        CheckSticky = reader.ReadBoolean();                         // 19
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 20
                        IncrementCount = reader.ReadInt32();                        // 21
                        CheckBlank = reader.ReadBoolean();                          // 22
                        Uppercase = reader.ReadBoolean();                           // 23
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 24
                        TextType = DeserializeTextType(reader);                     // 25
                        Mask = reader.ReadString();                                 // 26
                        MinimumLength = reader.ReadInt32();                         // 27
                        ZoomType = (Zoom)reader.ReadInt32();                        // 28
                        FontSize = reader.ReadInt32();                              // 29
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 30, 31, ...
                        m_Control = null;
                        break;
                    // Version 10 adds FirstDocument right after AlwaysCheck.
                    case 10:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = reader.ReadString();                                // 2
                        Description = reader.ReadString();                          // 3
                        PageIndex = reader.ReadInt32();                             // 4
                        SelectionType = (SelectionType)reader.ReadInt32();          // 5
                        ClipCm = reader.ReadRectangleF();                           // 6
                        ImageSizeCm = reader.ReadSizeF();                           // 7
                        Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32(); // 8
                        View = reader.ReadBoolean() ? 1 : 0;                        // 9
                        Ocr = reader.ReadBoolean();                                 // 10
                        OcrSettings = new TocrSettings(reader);                     // 11, 12, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 16
                        FirstDocument = reader.ReadBoolean();                       // 17
                        Required = reader.ReadBoolean();                            // 18
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();                              // 19
                        CheckSticky = reader.ReadBoolean();                         // 20
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 21
                        IncrementCount = reader.ReadInt32();                        // 22
                        CheckBlank = reader.ReadBoolean();                          // 23
                        Uppercase = reader.ReadBoolean();                           // 24
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 25
                        TextType = DeserializeTextType(reader);                     // 26
                        Mask = reader.ReadString();                                 // 27
                        MinimumLength = reader.ReadInt32();                         // 28
                        ZoomType = (Zoom)reader.ReadInt32();                        // 29
                        FontSize = reader.ReadInt32();                              // 30
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 31, 32, ...
                        m_Control = null;
                        break;
                    // Version 11 stores View as an int and adds BatchLevel after Required.
                    case 11:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = reader.ReadString();                                // 2
                        Description = reader.ReadString();                          // 3
                        PageIndex = reader.ReadInt32();                             // 4
                        SelectionType = (SelectionType)reader.ReadInt32();          // 5
                        ClipCm = reader.ReadRectangleF();                           // 6
                        ImageSizeCm = reader.ReadSizeF();                           // 7
                        Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32(); // 8
                        // As an int, View can hold 2 and not just 0 or 1.
                        View = reader.ReadInt32();                                  // 9
                        Ocr = reader.ReadBoolean();                                 // 10
                        OcrSettings = new TocrSettings(reader);                     // 11, 12, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 16
                        FirstDocument = reader.ReadBoolean();                       // 17
                        Required = reader.ReadBoolean();                            // 18
                        BatchLevel = reader.ReadBoolean();                          // 19
                        Sticky = reader.ReadBoolean();                              // 20
                        CheckSticky = reader.ReadBoolean();                         // 21
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        Increment = reader.ReadBoolean();                           // 22
                        IncrementCount = reader.ReadInt32();                        // 23
                        CheckBlank = reader.ReadBoolean();                          // 24
                        Uppercase = reader.ReadBoolean();                           // 25
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 26
                        TextType = DeserializeTextType(reader);                     // 27
                        Mask = reader.ReadString();                                 // 28
                        MinimumLength = reader.ReadInt32();                         // 29
                        ZoomType = (Zoom)reader.ReadInt32();                        // 30
                        FontSize = reader.ReadInt32();                              // 31
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 32, 33, ...
                        m_Control = null;
                        break;
                    // Version 12 adds StickyStartValue and StickySave after CheckSticky.
                    case 12:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = reader.ReadString();                                // 2
                        Description = reader.ReadString();                          // 3
                        PageIndex = reader.ReadInt32();                             // 4
                        SelectionType = (SelectionType)reader.ReadInt32();          // 5
                        ClipCm = reader.ReadRectangleF();                           // 6
                        ImageSizeCm = reader.ReadSizeF();                           // 7
                        Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32(); // 8
                        View = reader.ReadInt32();                                  // 9
                        Ocr = reader.ReadBoolean();                                 // 10
                        OcrSettings = new TocrSettings(reader);                     // 11, 12, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 16
                        FirstDocument = reader.ReadBoolean();                       // 17
                        Required = reader.ReadBoolean();                            // 18
                        BatchLevel = reader.ReadBoolean();                          // 19
                        Sticky = reader.ReadBoolean();                              // 20
                        CheckSticky = reader.ReadBoolean();                         // 21
                        StickyStartValue = reader.ReadString();                     // 22
                        StickySave = reader.ReadBoolean();                          // 23
                        Increment = reader.ReadBoolean();                           // 24
                        IncrementCount = reader.ReadInt32();                        // 25
                        CheckBlank = reader.ReadBoolean();                          // 26
                        Uppercase = reader.ReadBoolean();                           // 27
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 28
                        TextType = DeserializeTextType(reader);                     // 29
                        Mask = reader.ReadString();                                 // 30
                        MinimumLength = reader.ReadInt32();                         // 31
                        ZoomType = (Zoom)reader.ReadInt32();                        // 32
                        FontSize = reader.ReadInt32();                              // 33
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 34, 35, ...
                        m_Control = null;
                        break;
                    // Version 13 adds CheckNotBlank after CheckBlank; this layout matches
                    // Serialize field for field.
                    case 13:
                        On = reader.ReadBoolean();                                  // 0
                        IndexFieldName = reader.ReadString();                       // 1
                        Label = reader.ReadString();                                // 2
                        Description = reader.ReadString();                          // 3
                        PageIndex = reader.ReadInt32();                             // 4
                        SelectionType = (SelectionType)reader.ReadInt32();          // 5
                        ClipCm = reader.ReadRectangleF();                           // 6
                        ImageSizeCm = reader.ReadSizeF();                           // 7
                        Alignment = (System.Drawing.ContentAlignment)reader.ReadInt32(); // 8
                        View = reader.ReadInt32();                                  // 9
                        Ocr = reader.ReadBoolean();                                 // 10
                        OcrSettings = new TocrSettings(reader);                     // 11, 12, ...
                        AlwaysCheck = reader.ReadBoolean();                         // 16
                        FirstDocument = reader.ReadBoolean();                       // 17
                        Required = reader.ReadBoolean();                            // 18
                        BatchLevel = reader.ReadBoolean();                          // 19
                        Sticky = reader.ReadBoolean();                              // 20
                        CheckSticky = reader.ReadBoolean();                         // 21
                        StickyStartValue = reader.ReadString();                     // 22
                        StickySave = reader.ReadBoolean();                          // 23
                        Increment = reader.ReadBoolean();                           // 24
                        IncrementCount = reader.ReadInt32();                        // 25
                        CheckBlank = reader.ReadBoolean();                          // 26
                        CheckNotBlank = reader.ReadBoolean();                       // 27
                        Uppercase = reader.ReadBoolean();                           // 28
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();           // 29
                        TextType = DeserializeTextType(reader);                     // 30
                        Mask = reader.ReadString();                                 // 31
                        MinimumLength = reader.ReadInt32();                         // 32
                        ZoomType = (Zoom)reader.ReadInt32();                        // 33
                        FontSize = reader.ReadInt32();                              // 34
                        CustomCharacterMask = new CustomCharacterMask(reader);      // 35, 36, ...
                        m_Control = null;
                        break;
                    default:
                        // Caught by the handler below like any read failure, so an unknown version
                        // also yields a default rule.
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // A local default rule supplies the fallback values, so the TextType, OcrSettings
                // and CustomCharacterMask objects taken from it are not shared with any other
                // rule. Values read before the failure are all overwritten.
                VRuleText ruleDefaults = new VRuleText();

                On = ruleDefaults.On;
                IndexFieldName = ruleDefaults.IndexFieldName;
                Label = ruleDefaults.Label;
                Description = ruleDefaults.Description;
                PageIndex = ruleDefaults.PageIndex;
                SelectionType = ruleDefaults.SelectionType;
                ClipCm = ruleDefaults.ClipCm;
                ImageSizeCm = ruleDefaults.ImageSizeCm;
                Alignment = ruleDefaults.Alignment;
                View = ruleDefaults.View;
                Ocr = ruleDefaults.Ocr;
                OcrSettings = ruleDefaults.OcrSettings;
                AlwaysCheck = ruleDefaults.AlwaysCheck;
                FirstDocument = ruleDefaults.FirstDocument;
                Required = ruleDefaults.Required;
                BatchLevel = ruleDefaults.BatchLevel;
                Sticky = ruleDefaults.Sticky;
                CheckSticky = ruleDefaults.CheckSticky;
                StickyStartValue = ruleDefaults.StickyStartValue;
                StickySave = ruleDefaults.StickySave;
                Increment = ruleDefaults.Increment;
                IncrementCount = ruleDefaults.IncrementCount;
                CheckBlank = ruleDefaults.CheckBlank;
                CheckNotBlank = ruleDefaults.CheckNotBlank;
                Uppercase = ruleDefaults.Uppercase;
                CursorInfo = ruleDefaults.CursorInfo;
                TextType = ruleDefaults.TextType;
                Mask = ruleDefaults.Mask;
                MinimumLength = ruleDefaults.MinimumLength;
                ZoomType = ruleDefaults.ZoomType;
                FontSize = ruleDefaults.FontSize;
                CustomCharacterMask = ruleDefaults.CustomCharacterMask;
            }
        }

        /// <summary>
        /// Dispatches on a leading Guid to rebuild the matching ITextType from the reader. Each
        /// branch builds a throwaway instance only to read its Id, and the chain stops at the first
        /// match. A new text type needs its own branch here, and its Serialize output must match
        /// its reader constructor.
        /// </summary>
        internal static ITextType DeserializeTextType(MisaRoLib.Deserializer reader)
        {
            // Read before the try so the Id is still available for the error message below.
            Guid textTypeId = reader.ReadGuid();
            try
            {
                if (textTypeId.Equals(new TextTypeFormat().Id)) { return new TextTypeFormat(reader); }
                else if (textTypeId.Equals(new TextTypeAbn().Id)) { return new TextTypeAbn(reader); }
                else if (textTypeId.Equals(new TextTypeNationalNumberBe().Id)) { return new TextTypeNationalNumberBe(reader); }
                else if (textTypeId.Equals(new TextTypeVcsBe().Id)) { return new TextTypeVcsBe(reader); }
                else if (textTypeId.Equals(new TextTypeVatBe().Id)) { return new TextTypeVatBe(reader); }
                else if (textTypeId.Equals(new TextTypeBoletoBancario().Id)) { return new TextTypeBoletoBancario(reader); }
                else if (textTypeId.Equals(new TextTypeBsn().Id)) { return new TextTypeBsn(reader); }
                else if (textTypeId.Equals(new TextTypeCpf().Id)) { return new TextTypeCpf(reader); }
                else if (textTypeId.Equals(new TextTypeCnpj().Id)) { return new TextTypeCnpj(reader); }
                else if (textTypeId.Equals(new TextTypeDanfe().Id)) { return new TextTypeDanfe(reader); }
                else if (textTypeId.Equals(new TextTypeVatNl().Id)) { return new TextTypeVatNl(reader); }
                else if (textTypeId.Equals(new TextTypeVatFr().Id)) { return new TextTypeVatFr(reader); }
                else if (textTypeId.Equals(new TextTypeVatDe().Id)) { return new TextTypeVatDe(reader); }
                else if (textTypeId.Equals(new TextTypeInamiRiziv().Id)) { return new TextTypeInamiRiziv(reader); }
                else if (textTypeId.Equals(new TextTypeGreekInsert().Id)) { return new TextTypeGreekInsert(reader); }
                else if (textTypeId.Equals(new TextTypeKbc().Id)) { return new TextTypeKbc(reader); }
                else if (textTypeId.Equals(new TextTypeLuhn().Id)) { return new TextTypeLuhn(reader); }
                else if (textTypeId.Equals(new TextTypeMatchingFile().Id)) { return new TextTypeMatchingFile(reader); }
                else if (textTypeId.Equals(new TextTypeOysterCard().Id)) { return new TextTypeOysterCard(reader); }
                else if (textTypeId.Equals(new TextTypeVatPl().Id)) { return new TextTypeVatPl(reader); }
                else if (textTypeId.Equals(new TextTypeVatPt().Id)) { return new TextTypeVatPt(reader); }
                else if (textTypeId.Equals(new TextTypeVatZa().Id)) { return new TextTypeVatZa(reader); }
                else if (textTypeId.Equals(new TextTypeVatEs().Id)) { return new TextTypeVatEs(reader); }
                else if (textTypeId.Equals(new TextTypeVatUk().Id)) { return new TextTypeVatUk(reader); }
                else if (textTypeId.Equals(new TextTypeWeightedMod11().Id)) { return new TextTypeWeightedMod11(reader); }
            }
            catch (Exception) { }
            // Reached when no Id matches, or when the matching type's reader constructor throws
            // (that exception is swallowed above).
            throw new Exception(string.Format("Unable to deserialize text type with Id: {0}", textTypeId));
        }

        /// <summary>
        /// Always writes the version 13 layout. The field order must mirror case 13 of the reader,
        /// so adding or moving a field needs a new version number here and a new case in the
        /// reader.
        /// </summary>
        public void Serialize(MisaRoLib.Serializer writer)
        {
            writer.Write(13); // Version
            writer.Write(On);                                                           // 0
            writer.Write(IndexFieldName);                                               // 1
            writer.Write(Label);                                                        // 2
            writer.Write(Description);                                                  // 3
            writer.Write(PageIndex);                                                    // 4
            writer.Write((int)SelectionType);                                           // 5
            writer.Write(ClipCm);                                                       // 6
            writer.Write(ImageSizeCm);                                                  // 7
            writer.Write((int)Alignment);                                               // 8
            writer.Write(View);                                                         // 9
            writer.Write(Ocr);                                                          // 10
            OcrSettings.Serialize(writer);                                              // 11, 12, ...
            writer.Write(AlwaysCheck);                                                  // 16
            writer.Write(FirstDocument);                                                // 17
            writer.Write(Required);                                                     // 18
            writer.Write(BatchLevel);                                                   // 19
            writer.Write(Sticky);                                                       // 20
            writer.Write(CheckSticky);                                                  // 21
            writer.Write(StickyStartValue);                                             // 22
            writer.Write(StickySave);                                                   // 23
            writer.Write(Increment);                                                    // 24
            writer.Write(IncrementCount);                                               // 25
            writer.Write(CheckBlank);                                                   // 26
            writer.Write(CheckNotBlank);                                                // 27
            writer.Write(Uppercase);                                                    // 28
            writer.Write((int)CursorInfo);                                              // 29
            // The Id goes before the type's own data so DeserializeTextType can choose the class
            // before reading the rest.
            writer.Write(TextType.Id);                                                  // 30
            TextType.Serialize(writer);                                                 // 31, 32, ...
            writer.Write(Mask);                                                         // 33
            writer.Write(MinimumLength);                                                // 34
            writer.Write((int)ZoomType);                                                // 35
            writer.Write(FontSize);                                                     // 36
            CustomCharacterMask.Serialize(writer);                                      // 37, 38, ...
        }

        #endregion Construction

        #region overrides

        /// <summary>
        /// Shows the rule as its fixed name, "Text".
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        #endregion overrides

        #region Execution

        /// <summary>
        /// Needs at least one document so the dialog can show an image to draw the field region on.
        /// On OK, every setting except On is copied back from the dialog and true is returned; on
        /// cancel the rule keeps its old values and false is returned. The dialog is given this
        /// rule and is disposed when the using block ends.
        /// </summary>
        public bool Setup(DateTime setupStart, IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, int currentPage, string[] indexFieldNames, string[] freeIndexFieldNames)
        {
            // An empty array shows a message and returns false before any dialog opens.
            if (0 >= documents.Length)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle around the image part to be highlighted during indexing.", Name); return false;
            }

            using (VRuleTextSetupDialog setupDialog = new VRuleTextSetupDialog(exporters, jobName, batchName, exportId, documents, currentDocument, indexFieldNames, freeIndexFieldNames, this))
            {
                if (DialogResult.OK == setupDialog.ShowDialog())
                {
                    // Copies all settings from the dialog in one block, so a cancelled dialog
                    // changes nothing.
                    IndexFieldName = setupDialog.IndexFieldName;
                    Label = setupDialog.Label;
                    Description = setupDialog.Description;
                    PageIndex = setupDialog.PageIndex;
                    SelectionType = setupDialog.SelectionType;
                    ClipCm = setupDialog.ClipCm;
                    ImageSizeCm = setupDialog.ImageSizeCm;
                    Alignment = setupDialog.Alignment;
                    View = setupDialog.View;
                    Ocr = setupDialog.Ocr;
                    OcrSettings = setupDialog.OcrSettings;
                    AlwaysCheck = setupDialog.AlwaysCheck;
                    FirstDocument = setupDialog.FirstDocument;
                    Required = setupDialog.Required;
                    BatchLevel = setupDialog.BatchLevel;
                    Sticky = setupDialog.Sticky;
                    CheckSticky = setupDialog.CheckSticky;
                    StickyStartValue = setupDialog.StickyStartValue;
                    StickySave = setupDialog.StickySave;
                    Increment = setupDialog.Increment;
                    IncrementCount = setupDialog.IncrementCount;
                    CheckBlank = setupDialog.CheckBlank;
                    CheckNotBlank = setupDialog.CheckNotBlank;
                    Uppercase = setupDialog.Uppercase;
                    CursorInfo = setupDialog.CursorInfo;
                    TextType = setupDialog.TextType;
                    Mask = setupDialog.Mask;
                    MinimumLength = setupDialog.MinimumLength;
                    ZoomType = setupDialog.ZoomType;
                    FontSize = setupDialog.FontSize;
                    CustomCharacterMask = setupDialog.CustomCharacterMask;
                    return true;
                }
            }
            return false;
        }
        #endregion Execution

        #region IValidateRule Execution

        /// <summary>
        /// Keeps only job, batch, counts and export time, which Extract later passes to Evaluate. A
        /// call must come before Extract, or the formulas see empty names and zero counts.
        /// </summary>
        public void StartValidate(string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime exportStart, string[] indexFieldNames, string[] batchIndexValues, ref List<object> connections)
        {
            m_JobName = jobName;
            m_BatchName = batchName;
            m_BatchDocumentCount = batchDocumentCount;
            m_BatchPageCount = batchPageCount;
            m_BatchSheetCount = batchSheetCount;
            m_ExportStart = exportStart;
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        public void EndValidate() { }

        /// <summary>
        /// Returns an array the length of indexFieldValues whose slots are all null, except that
        /// the fieldIndex slot may get the previous document's value. Example: Sticky on, current
        /// value empty, last value "INV0099", lastIsSticky false, Increment on with count 1 gives
        /// "INV0100". It also sets m_StickyChecked for IsValid.
        /// </summary>
        public string[] PreProcess(ICbDocument document, int fieldIndex, string[] indexFieldValues, string[] lastFieldValues, bool[] lastIsSticky)
        {
            // Reset on every call so a flag from the previous document does not carry into this
            // one.
            m_StickyChecked = false;
            string[] propertyFields = new string[indexFieldValues.Length];
            // Carrying applies to every document when Sticky is on, or only to document number 1
            // when just StickySave is on.
            if (Sticky || (m_StickySave && (1 == document.Number)))
            {
                if (m_CheckSticky)
                {
                    // Inside this branch m_CheckSticky is true, so an empty or unchanged sticky
                    // value is flagged for checking.
                    if ((string.IsNullOrEmpty(indexFieldValues[fieldIndex])) || (indexFieldValues[fieldIndex] == lastFieldValues[fieldIndex])) { m_StickyChecked = m_CheckSticky; }
                }

                // Only an empty field is filled; a value already entered is never replaced.
                if (string.IsNullOrEmpty(indexFieldValues[fieldIndex]))
                {
                    propertyFields[fieldIndex] = lastFieldValues[fieldIndex];
                    // No increment when the last value was itself marked sticky, when it is empty,
                    // or when the step is zero.
                    if ((!lastIsSticky[fieldIndex])
                        && (!string.IsNullOrEmpty(propertyFields[fieldIndex]))
                        && (Increment)
                        && (IncrementCount != 0))
                    { propertyFields[fieldIndex] = IncrementCounter(propertyFields[fieldIndex], m_IncrementCount); }
                }
            }
            return propertyFields;
        }

        /// <summary>
        /// Example: Increment on with count 5 turns "B10" into "B15"; with Increment off, the value
        /// is returned unchanged.
        /// </summary>
        public string PreProcess(string value)
        {
            if (!Increment) { return value; }
            return IncrementCounter(value, m_IncrementCount);
        }

        /// <summary>
        /// Finds the last run of digits, adds increment, and rebuilds the value as the prefix plus
        /// the number zero-padded to the run's width; characters after the run are dropped.
        /// Example: "AB-007x" with 1 gives "AB-008". A result wider than the run is not cut: "999"
        /// plus 1 gives "1000". A digit run beyond int range makes Convert.ToInt32 throw.
        /// </summary>
        public static string IncrementCounter(string value, int increment)
        {
            bool overflow = false;
            int end = value.Length;
            // Scans back from the end to the last digit, skipping any non-digit suffix.
            do { end--; } while ((end >= 0) && (!char.IsDigit(value[end])));
            int numberEnd = end;
            // Keeps scanning back over the digit run; numberEnd stops on the character before the
            // run, or at -1 when the run starts the string.
            do { numberEnd--; } while ((numberEnd >= 0) && (char.IsDigit(value[numberEnd])));
            int numberLength = end - numberEnd;
            int numberStart = numberEnd + 1;

            // Example: for "AB-007x", end is 5 and numberEnd is 2, so the run "007" has length 3,
            // starts at 3, and with increment 1 becomes 8.
            int number = Convert.ToInt32(value.Substring(numberStart, numberLength)) + increment;
            // A negative result is treated as overflow: a sign character is inserted and the
            // padded width shrinks by one. Example: "A05" with -7 gives -2 and the output "A-2".
            if (0 > number) { overflow = true; }
            if (overflow) { numberLength--; }
            // A width of zero can only come from the shrink above on a one-digit run, e.g. "A5"
            // with -7.
            if (0 == numberLength) { throw new Exception("Unable to increment value. It does not end with a number: " + value); }
            // The inner Format builds the outer pattern, e.g. width 3 gives "{0}{1}{2:D3}", where
            // doubled braces stay literal. Math.Abs removes the minus sign, since the sign goes in
            // slot 1.
            return string.Format(string.Format("{{0}}{{1}}{{2:D{0}}}", numberLength), value.Substring(0, numberStart), (overflow ? 0 > number ? "-" : "+" : string.Empty), Math.Abs(number));
        }

        /// <summary>
        /// Clears every entry of the caller's array in place, sets info to null, and returns false.
        /// </summary>
        public bool PostProcess(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues)
        {
            info = null;
            for (int i = 0; i < indexFieldValues.Length; i++) { indexFieldValues[i] = null; }
            return false;
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public bool Validated(object info) { return true; }

        /// <summary>
        /// Returns an all-null array of the same length, so no field value is set here.
        /// </summary>
        public string[] Process(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues, string[] lastFieldValues)
        {
            info = null;
            return new string[indexFieldValues.Length];
        }
        #endregion IValidateRule Execution

        #region IValidateIndexField Execution

        /// <summary>
        /// The checks run in a fixed order. A rule that is off, or whose View is 1 or 2, accepts
        /// anything. Forced or sticky checks then require checkStatus. Blank values are judged by
        /// Required and CheckBlank, and non-blank values by CheckNotBlank and then by the text
        /// type, or by minimum length and mask. The result is true exactly when no error text was
        /// set.
        /// </summary>
        public bool IsValid(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string value, string[] indexFieldValues, bool checkStatus)
        {
            // Reset first so ErrorText never shows a message from an earlier value.
            m_ErrorText = string.Empty;
            if (!On || (1 == View) || (2 == View)) { return true; }
            // Either AlwaysCheck for this document or a sticky value flagged by PreProcess makes
            // an unchecked value fail.
            if (AlwaysCheckDocument(document.Number) || m_StickyChecked)
            {
                if (!checkStatus)
                {
                    m_ErrorText = "The value must be validated.";
                    return false;
                }
            }

            // A blank, required value sets its message without returning; it still fails through
            // the final line, which sees non-empty error text.
            if (string.IsNullOrEmpty(value))
            {
                if (Required) { m_ErrorText = "This field is required. It cannot be left blank."; }
                else if (CheckBlank && (!checkStatus))
                {
                    m_ErrorText = "The value must be validated."; return false;
                }
            }
            else
            {
                // CheckNotBlank only applies to fields that are not required.
                if (!Required && CheckNotBlank && (!checkStatus))
                {
                    m_ErrorText = "The value must be validated."; return false;
                }
                // A non-format type returns its own error text, empty when the value is good. It
                // gets the batch name and the previous document's value at the same field index,
                // or an empty string when there is no last document. For the format type, minimum
                // length is checked before the mask, so a short value reports only the length
                // message.
                if (TextType.Id != new TextTypeFormat().Id)
                { m_ErrorText = TextType.IsValid(m_BatchName, document, lastDocument == null ? string.Empty : lastDocument.GetIndexDataValue(fieldIndex), value); }
                else if (value.Length < MinimumLength) { m_ErrorText = string.Format("The length of the value must be at least {0}.", MinimumLength); }
                else if (0 < Mask.Length)
                {
                    // Only built when a mask exists, so an empty Mask skips mask checking
                    // entirely.
                    ExpandedMask expandedMask = new ExpandedMask(Mask);
                    // Example: MinimumLength 4 and a six-character value give 6, so the mask must
                    // accept the whole value, not just its first four characters.
                    int minimalLength = Math.Max(MinimumLength, value.Length);
                    // Letters are matched ignoring case under the current culture; the result is
                    // the matched length, compared below against the required length.
                    int length = expandedMask.Validate(value, minimalLength, CustomCharacterMask, StringComparison.CurrentCultureIgnoreCase);
                    if (length < minimalLength)
                    {
                        // The message shows the localized form of the mask.
                        m_ErrorText = string.Format("The value doesn't match the validation mask:\r\n    {0}", ValidateMask.Instance.Localize(Mask));
                        // The legend is added only when the mask actually uses a custom character.
                        if (expandedMask.MaskHasCustomCharacter)
                        {
                            string legend = string.Empty;
                            if (CustomCharacterMask.UppercaseLetter) { legend += ", A-Z"; }
                            if (CustomCharacterMask.LowercaseLetter) { legend += ", a-z"; }
                            if (CustomCharacterMask.Numeric) { legend += ", 0-9"; }
                            // Example: UppercaseLetter and Numeric set with Characters "-" and "/"
                            // build ", A-Z, 0-9, -/", shown as "A-Z, 0-9, -/".
                            if (0 < CustomCharacterMask.Characters.Length)
                            {
                                legend += ", ";
                                foreach (string character in CustomCharacterMask.Characters) { legend += character; }
                            }
                            // Substring(2) removes the leading ", " added before the first legend
                            // item. With no legend option set, no legend is added.
                            if (0 < legend.Length)
                            {
                                m_ErrorText += "\r\nwhere custom characters are: " + legend.Substring(2);
                            }
                        }
                    }
                }
            }

            // Every failure path either returned false already or left text here, so empty text
            // means valid.
            return string.IsNullOrEmpty(m_ErrorText);
        }

        /// <summary>
        /// Each call builds a new FldText and replaces m_Control. The control is editable unless
        /// View is 1 or 2, gets Uppercase and the cursor setting, and has its focus and value
        /// events forwarded through this rule.
        /// </summary>
        public Control CreateControl(string batchName, GetCurrentDocument getCurrentDocument, int id)
        {
            m_Control = new FldText(id, Label, CursorInfo, ((1 != View) && !(2 == View)), Uppercase);
            m_Control.FocusChanged += new EventHandler(OnFocusChanged);
            m_Control.ValueChanged += new EventHandler(OnValueChanged);
            return m_Control;
        }

        /// <summary>
        /// Copies the delegate to a local first, so an unsubscribe between the null check and the
        /// call cannot leave a null to invoke. The handlers receive this rule, not the control, as
        /// sender.
        /// </summary>
        void OnFocusChanged(object sender, EventArgs e)
        {
            EventHandler handlers = ((EventHandler)FocusChanged);
            if (handlers != null) handlers(this, e);
        }



        /// <summary>
        /// Same forwarding pattern as OnFocusChanged, for value changes.
        /// </summary>
        void OnValueChanged(object sender, EventArgs e)
        {
            EventHandler handlers = ((EventHandler)ValueChanged);
            if (handlers != null) handlers(this, e);
        }

        #endregion IValidateIndexField Execution

        #region IValidateIndexFieldUI Execution

        /// <summary>
        /// Null until CreateControl has run.
        /// </summary>
        public Control Control
        {
            get { return m_Control; }
        }

        /// <summary>
        /// Set by the host; ShowValidity passes it as the check state of its second IsValid call.
        /// </summary>
        public bool CheckStatus
        {
            get { return m_CheckStatus; }
            set { m_CheckStatus = value; }
        }

        /// <summary>
        /// Reads and writes the control's text directly, so it throws before CreateControl has run.
        /// </summary>
        public string Text
        {
            get { return m_Control.Text; }
            set { m_Control.Text = value; }
        }

        /// <summary>
        /// Holds the message from the most recent IsValid call, empty when that call passed.
        /// </summary>
        public string ErrorText
        {
            get { return m_ErrorText; }
        }

        /// <summary>
        /// Builds a new DisplayInfo on every read from the current display settings.
        /// </summary>
        public DisplayInfo DisplayInfo
        {
            get { return new DisplayInfo(SelectionType, ImageSizeCm, ClipCm, ZoomType, Alignment, FontSize); }
        }

        /// <summary>
        /// The first IsValid call assumes checking is done, so it fails only on real errors, which
        /// give Failed. The second uses the real check state, and a failure there means the value
        /// is fine but still unchecked, which gives PassedCheck. Example: blank, not required,
        /// CheckBlank on, m_CheckStatus false gives PassedCheck. The result also sets the control's
        /// Valid state.
        /// </summary>
        public Validity ShowValidity(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string[] indexFieldValues)
        {
            Validity validity = !IsValid(lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, true) ? Validity.Failed : !IsValid(lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, m_CheckStatus) ? Validity.PassedCheck : Validity.Ok;
            m_Control.Valid = validity;
            return validity;
        }

        #endregion IValidateIndexFieldUI Execution

        #region IValidateRuleExtract member

        /// <summary>
        /// Opens the page, crops and cleans the snippet, saves it to a temporary TIFF, runs OCR on
        /// it with replacement rules built from formulas, and types the text into the control.
        /// CreateControl must run first, and StartValidate should run first so the formulas see
        /// batch context.
        /// </summary>
        public void Extract(string tifFileName, System.Drawing.Rectangle snippetPx, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
        {
            // A snippet with zero width or height gets a default size below; the same flag is
            // passed to the OCR call and makes only the first word be kept.
            bool bCopyToTempDirectory = (0 == snippetPx.Width) || (0 == snippetPx.Height);

            Tiff tif = new Tiff(tifFileName);
            int resolution = tif.Resolution;

            if (bCopyToTempDirectory)
            {
                // Resolution is divided by 2.54 to get pixels per centimetre. Example: at 300 the
                // width is 300 / 2.54 * 5 + 0.5 = 591.05, truncated to 591, and the height is
                // 354.83, truncated to 354; the 0.5 rounds to the nearest pixel.
                snippetPx.Width = (int)((((float)resolution / 2.54f) * 5f) + 0.5f);   // In pixel get 5 cm width and 3 cm height
                snippetPx.Height = (int)((((float)resolution / 2.54f) * 3f) + 0.5f);
            }

            // Brightness is passed as 255 minus the setting, together with the drop-out option,
            // while the snippet is cut.
            tif.Bitmap = BitmapExt.Snippet(tif.Bitmap, snippetPx, true, 255 - m_OcrSettings.Brightness, m_OcrSettings.DropOut);
            // Then thickened horizontally and vertically by the OCR settings' amounts before
            // saving.
            tif.Bitmap = BitmapExt.Thicken(tif.Bitmap, m_OcrSettings.HorizontalThickness, m_OcrSettings.VerticalThickness, null);
            // OCR reads from a file, so the processed snippet is saved to a new temporary name and
            // its bitmap disposed right after.
            string tempTifFileName = TempDirectory.NewFileName(".tif");
            tif.Save(tempTifFileName);
            tif.DisposeBitmap();

            int divergence, textMinDiverge, gapDiverge;
            // With replacement off, OCR gets an empty rule list.
            TextBy[] rules = new TextBy[0];
            if (m_OcrSettings.Replace)
            {
                rules = new TextBy[m_OcrSettings.TextBy.Length];
                for (int i = 0; i < rules.Length; i++)
                {
                    // Both the search text and its replacement are formulas evaluated with line
                    // number 1 and the cached batch context plus this document's values; a formula
                    // that fails becomes an empty string.
                    rules[i] = new TextBy(Evaluate(m_OcrSettings.TextBy[i].Text, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName),
                        Evaluate(m_OcrSettings.TextBy[i].By, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName));
                }
            }
            // Returns the recognised lines; the flag tells OCR the snippet was sized here.
            string[] data = Tocr.OcrFile(tempTifFileName, resolution, m_OcrSettings, out divergence, out textMinDiverge, out gapDiverge, rules, m_OcrSettings.OcrFormatter, bCopyToTempDirectory);

            // With the flag set and any lines read, only the first word of the first line is
            // typed, e.g. "AB12 XY" gives "AB12". Otherwise all lines are joined with single
            // spaces, and no lines give an empty string.
            m_Control.Type(bCopyToTempDirectory && (0 < data.Length) ? (data[0] + ' ').Split(' ')[0] : string.Join(" ", data));
        }
        #endregion IValidateRuleExtract member

        #region Helper Methods

        /// <summary>
        /// Wraps the shared formula evaluator and swallows any exception, so a failed formula
        /// returns an empty string instead of stopping extraction.
        /// </summary>
        private static string Evaluate(string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
        {
            string retVal = string.Empty;
            try
            { retVal = EvaluateSetFieldValue.Instance.Evaluate(formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName); }
            catch (Exception) { }
            return retVal;
        }

        #endregion Helper Methods

    }
}
