/*
 * Defines a validation rule for one index field whose value is picked from a fixed list of
 * options, as a single choice (radio) or as several checked options. The rule's settings come from
 * the parameterless constructor, from a versioned binary stream, or from the setup dialog, and are
 * written back by Serialize in the newest layout. At indexing time StartValidate caches batch
 * context, CreateControl builds the FldQuickChoice editor, PreProcess decides whether a sticky
 * value is carried over, and IsValid and ShowValidity judge the current text. When OCR is on,
 * Extract reads a clipped image region and types the recognized text into the control.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using GALRANIA.Common;
using MisaRo.Ocr;
using DevExpress.XtraEditors;
using System.Linq;
using Kofax.Eclipse.Base;
using MisaRo.Rules.Extract;
using MisaRoLib;


namespace MisaRo.Rules.Validate.Field.QuickChoice
{
    /// <summary>
    /// Holds both the persisted settings of the rule and per-batch runtime state (the control, the
    /// sticky flag, the last error text and the cached batch context). Settings fields are internal
    /// so the setup dialog and other code in the assembly can read them directly. Runtime fields
    /// are never serialized.
    /// </summary>
    class VRuleQuickChoice : IValidateRuleExtract, IValidateRule
    {
        #region Data
        /// <summary>
        /// Master switch for the rule. When false, IsValid accepts any value without looking at the
        /// options.
        /// </summary>
        internal bool On;
        internal string m_IndexField;
        internal string m_Label;
        internal string m_Description = string.Empty;
        int m_PageIndex;
        internal SelectionType m_SelectionType;
        internal RectangleF m_ClipCm;
        internal SizeF m_ImageSizeCm;
        internal ContentAlignment m_Alignment;
        /// <summary>
        /// Display mode of the field. IsValid and CreateControl treat 1 and 2 as modes where the
        /// field is not edited and not checked, and any other value as editable.
        /// </summary>
        internal int m_View;
        internal bool m_Ocr;
        internal TocrSettings m_OcrSettings;
        internal bool m_AlwaysCheck;
        internal bool m_FirstDocument;
        internal bool m_Required;
        internal bool m_BatchLevel;
        internal bool m_Sticky;
        internal bool m_CheckSticky;
        internal string m_StickyStartValue;
        internal bool m_StickySave;
        /// <summary>
        /// The choices offered in the control. Each option's Value is what IsValid compares
        /// against, and its Label is what Settings lists.
        /// </summary>
        internal QuickChoiceOption[] Options;
        internal Zoom m_ZoomType;
        internal int m_FontSize;
        /// <summary>
        /// Chooses between single selection, where the text must equal exactly one option's Value,
        /// and multiple selection, where the text holds newline-separated values counted against
        /// MinimumSelections and MaximumSelections.
        /// </summary>
        internal bool m_Radio;
        /// <summary>
        /// Lower bound on how many options must be checked when Radio is false. Unused in radio
        /// mode.
        /// </summary>
        internal int m_MinimumSelections;
        /// <summary>
        /// Upper bound on checked options in multiple-selection mode. It defaults to 2 here, in the
        /// constructor and before deserialization, so streams older than version 11 also get 2.
        /// </summary>
        internal int m_MaximumSelections = 2;

        /// <summary>
        /// Editor created by CreateControl. It stays null until then, so Text, ShowValidity and
        /// Extract all depend on CreateControl having run first.
        /// </summary>
        FldQuickChoice m_Control;
        /// <summary>
        /// Set from outside through CheckStatus. ShowValidity passes it to IsValid to tell an
        /// unvalidated value from a validated one.
        /// </summary>
        bool m_CheckStatus;
        /// <summary>
        /// Per-document flag set by PreProcess when CheckSticky is on and the field kept or
        /// received the previous document's value. While true, IsValid demands that the value has
        /// been checked.
        /// </summary>
        bool m_StickyChecked = false;
        /// <summary>
        /// Message from the most recent IsValid call. It is empty when that call accepted the
        /// value.
        /// </summary>
        string m_ErrorText;

        /// <summary>
        /// Batch context cached by StartValidate. Extract passes these values to Evaluate when it
        /// expands the OCR replacement formulas.
        /// </summary>
        string m_JobName;
        string m_BatchName;
        int m_BatchDocumentCount;
        int m_BatchPageCount;
        int m_BatchSheetCount;
        DateTime m_ExportStart;
        #endregion

        #region Public Properties
        /// <summary>
        /// Always false, so the host is not asked to validate this field when focus leaves it.
        /// </summary>
        public bool ValidateOnLeave
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Raised with this rule as sender whenever the control reports a focus change; see
        /// OnFocusChanged.
        /// </summary>
        public event EventHandler FocusChanged;
        /// <summary>
        /// Raised with this rule as sender whenever the control's value changes; see
        /// OnValueChanged.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// OCR extraction is offered only when the Ocr setting is on.
        /// </summary>
        public bool ExtractEnabled
        { get { return m_Ocr; } }

        /// <summary>
        /// Returns the same Guid on every call, independent of the instance's settings.
        /// </summary>
        public Guid Id
        {
            get { return new Guid("{C2646807-F6AF-4fd3-AD07-A1C53DBB9153}"); }
        }

        public string Name
        {
            get { return "Quick choice"; }
        }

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

        public RectangleF ClipCm
        {
            get { return m_ClipCm; }
            set { m_ClipCm = value; }
        }

        internal SizeF ImageSizeCm
        {
            get { return m_ImageSizeCm; }
            set { m_ImageSizeCm = value; }
        }
        public ContentAlignment Alignment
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
            set
            {
                m_AlwaysCheck = value;
            }
        }

        /// <summary>
        /// Decides whether the value on a given document must be confirmed. FirstDocument limits
        /// AlwaysCheck to document number 1. For example, with AlwaysCheck and FirstDocument both
        /// true, document 1 returns true and document 3 returns false. With FirstDocument false,
        /// every document returns AlwaysCheck.
        /// </summary>
        public bool AlwaysCheckDocument(int documentNumber)
        {
            if (FirstDocument && 1 != documentNumber)
                return false;
            return AlwaysCheck;
        }

        public bool FirstDocument
        {
            get { return m_FirstDocument; }
            set { m_FirstDocument = value; }
        }

        public bool HasMappedFields
        {
            get { return false; }
        }

        public bool Required
        {
            get { return m_Required; }
            set { m_Required = value; }
        }

        public bool ForceShowErrorMessage
        {
            get { return false; }
        }

        public bool BatchLevel
        {
            get { return m_BatchLevel; }
            set { m_BatchLevel = value; }
        }

        public bool Sticky
        {
            get { return m_Sticky; }
            set
            {
                m_Sticky = value;
            }
        }

        public bool CheckSticky
        {
            get { return m_CheckSticky; }
            set
            {
                m_CheckSticky = value;
            }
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
        /// Constant empty string, whatever StickyStartValue holds.
        /// </summary>
        public string StartValue
        {
            get { return string.Empty; }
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

        public bool Radio
        {
            get { return m_Radio; }
            set { m_Radio = value; }
        }

        public int MinimumSelections
        {
            get { return m_MinimumSelections; }
            set { m_MinimumSelections = value; }
        }

        public int MaximumSelections
        {
            get { return m_MaximumSelections; }
            set { m_MaximumSelections = value; }
        }

        /// <summary>
        /// Builds a comma-separated summary of the option labels. Each label is prefixed with ", "
        /// and the first two characters are then cut off; labels "Yes" and "No" give ", Yes, No"
        /// and then "Yes, No". The parameters play no part in the result.
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            // Substring(2) on an empty builder would throw ArgumentOutOfRangeException, so a rule
            // without options returns an empty string before the loop.
            if (0 == Options.Length)
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            foreach (QuickChoiceOption option in Options)
            {
                sb.Append(", ");
                sb.Append(option.Label);
            }
            return sb.ToString().Substring(2);
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Sets every setting to its default: enabled, required, radio mode, 0 to 2 selections, Fit
        /// zoom, font size 12, no options and no OCR. The deserializing constructor reuses these
        /// values as its fallback when a stream cannot be read.
        /// </summary>
        internal VRuleQuickChoice()
        {
            On = true;
            IndexFieldName = string.Empty;
            Label = string.Empty;
            m_Description = string.Empty;
            PageIndex = 0;
            SelectionType = SelectionType.Word;
            ClipCm = new RectangleF();
            ImageSizeCm = new SizeF();
            Alignment = ContentAlignment.TopLeft;
            View = 0;
            Ocr = false;
            OcrSettings = new TocrSettings();
            AlwaysCheck = false;
            FirstDocument = false;
            Required = true;
            BatchLevel = false;
            Sticky = false;
            CheckSticky = false;
            StickyStartValue = string.Empty;
            StickySave = false;
            // An empty array rather than null, so Settings, Serialize, IsValid and the
            // deserializer fallback can read Options.Length or enumerate it without a null check.
            Options = new QuickChoiceOption[0];
            ZoomType = GALRANIA.Common.Zoom.Fit;
            FontSize = 12;
            Radio = true;
            MinimumSelections = 0;
            MaximumSelections = 2;
            m_Control = null;
        }
        #endregion

        #region Serialize
        /// <summary>
        /// Reads a rule written by Serialize. The stream starts with a version number, and each
        /// case reads exactly the fields that version holds, in the same order as they were
        /// written. Fields a version does not carry get fixed defaults. Any read error or unknown
        /// version ends in the catch block, which copies the defaults of a fresh instance, so
        /// construction never throws.
        /// </summary>
        internal VRuleQuickChoice(Deserializer reader)
        {
            // Radio and the selection limits are stored only from version 11 on, so they are
            // preset here for all older cases to keep.
            Radio = true;
            MinimumSelections = 0;
            MaximumSelections = 2;
            try
            {
                // A new stored field needs a new version number here, a matching case that reads
                // fields in write order, and the same order in Serialize. Existing cases must stay
                // as they are so older streams still load.
                switch (reader.ReadInt32())
                {
                    // Version 0 holds no selection type, clip rectangle, zoom or font size. Label
                    // copies the field name, and SelectionType is set to Line, unlike the
                    // constructor's Word.
                    case 0:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = IndexFieldName;
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = SelectionType.Line;
                            ClipCm = new RectangleF();
                            ImageSizeCm = new SizeF();
                            Alignment = ContentAlignment.TopLeft;
                            // Before version 8, View is stored as a boolean and mapped to 1 for
                            // true and 0 for false, so mode 2 cannot come from these older
                            // streams.
                            View = reader.ReadBoolean() ? 1 : 0;
                            Ocr = false;
                            OcrSettings = new TocrSettings();
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = false;
                            Required = reader.ReadBoolean();
                            BatchLevel = false;
                            Sticky = false;
                            CheckSticky = false;
                            StickyStartValue = string.Empty;
                            StickySave = false;

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            // The option count is followed by that many serialized options. The
                            // pre-decrement loop runs count times: for 3 it runs with i at 2, 1
                            // and 0. A zero or negative count adds none.
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = GALRANIA.Common.Zoom.Fit;
                            FontSize = 12;
                            m_Control = null;
                            break;
                        }
                    // Version 1 adds the selection type, clip rectangle and Sticky flag, and reads
                    // zoom type and font size after the options.
                    case 1:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = IndexFieldName;
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = new SizeF();
                            Alignment = ContentAlignment.TopLeft;
                            View = reader.ReadBoolean() ? 1 : 0;
                            Ocr = false;
                            OcrSettings = new TocrSettings();
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = false;
                            Required = reader.ReadBoolean();
                            BatchLevel = false;
                            Sticky = reader.ReadBoolean();
                            CheckSticky = false;
                            StickyStartValue = string.Empty;
                            StickySave = false;

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 2:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = IndexFieldName;
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            // Version 2 adds the image size in centimetres and stores alignment as
                            // a boolean: true maps to TopLeft and false to BottomLeft.
                            ImageSizeCm = reader.ReadSizeF();
                            Alignment = reader.ReadBoolean() ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
                            View = reader.ReadBoolean() ? 1 : 0;
                            Ocr = false;
                            OcrSettings = new TocrSettings();
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = false;
                            Required = reader.ReadBoolean();
                            BatchLevel = false;
                            Sticky = reader.ReadBoolean();
                            CheckSticky = false;
                            StickyStartValue = string.Empty;
                            StickySave = false;

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 3:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = IndexFieldName;
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = reader.ReadSizeF();
                            Alignment = reader.ReadBoolean() ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
                            View = reader.ReadBoolean() ? 1 : 0;
                            // Version 3 adds the OCR flag, followed by the OCR settings, which
                            // read their own part of the stream.
                            Ocr = reader.ReadBoolean();
                            OcrSettings = new TocrSettings(reader);
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = false;
                            Required = reader.ReadBoolean();
                            BatchLevel = false;
                            Sticky = reader.ReadBoolean();
                            CheckSticky = false;
                            StickyStartValue = string.Empty;
                            StickySave = false;

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 4:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            // From version 4 on, Label is stored separately instead of copying the
                            // index field name.
                            Label = reader.ReadString();
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = reader.ReadSizeF();
                            Alignment = reader.ReadBoolean() ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
                            View = reader.ReadBoolean() ? 1 : 0;
                            Ocr = reader.ReadBoolean();
                            OcrSettings = new TocrSettings(reader);
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = false;
                            Required = reader.ReadBoolean();
                            BatchLevel = false;
                            Sticky = reader.ReadBoolean();
                            CheckSticky = false;
                            StickyStartValue = string.Empty;
                            StickySave = false;

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 5:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = reader.ReadString();
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = reader.ReadSizeF();
                            Alignment = reader.ReadBoolean() ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft;
                            View = reader.ReadBoolean() ? 1 : 0;
                            Ocr = reader.ReadBoolean();
                            OcrSettings = new TocrSettings(reader);
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = false;
                            Required = reader.ReadBoolean();
                            BatchLevel = false;
                            Sticky = reader.ReadBoolean();
                            // Version 5 adds CheckSticky right after Sticky.
                            CheckSticky = reader.ReadBoolean();
                            StickyStartValue = string.Empty;
                            StickySave = false;

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 6:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = reader.ReadString();
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = reader.ReadSizeF();
                            // From version 6 on, alignment is stored as the integer value of
                            // ContentAlignment instead of a boolean.
                            Alignment = (ContentAlignment)reader.ReadInt32();
                            View = reader.ReadBoolean() ? 1 : 0;
                            Ocr = reader.ReadBoolean();
                            OcrSettings = new TocrSettings(reader);
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = false;
                            Required = reader.ReadBoolean();
                            BatchLevel = false;
                            Sticky = reader.ReadBoolean();
                            CheckSticky = reader.ReadBoolean();
                            StickyStartValue = string.Empty;
                            StickySave = false;

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 7:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = reader.ReadString();
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = reader.ReadSizeF();
                            Alignment = (ContentAlignment)reader.ReadInt32();
                            View = reader.ReadBoolean() ? 1 : 0;
                            Ocr = reader.ReadBoolean();
                            OcrSettings = new TocrSettings(reader);
                            AlwaysCheck = reader.ReadBoolean();
                            // Version 7 adds FirstDocument between AlwaysCheck and Required.
                            FirstDocument = reader.ReadBoolean();
                            Required = reader.ReadBoolean();
                            BatchLevel = false;
                            Sticky = reader.ReadBoolean();
                            CheckSticky = reader.ReadBoolean();
                            StickyStartValue = string.Empty;
                            StickySave = false;

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 8:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = reader.ReadString();
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = reader.ReadSizeF();
                            Alignment = (ContentAlignment)reader.ReadInt32();
                            // From version 8 on, View is a full integer, and BatchLevel is stored
                            // after Required.
                            View = reader.ReadInt32();
                            Ocr = reader.ReadBoolean();
                            OcrSettings = new TocrSettings(reader);
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = reader.ReadBoolean();
                            Required = reader.ReadBoolean();
                            BatchLevel = reader.ReadBoolean();
                            Sticky = reader.ReadBoolean();
                            CheckSticky = reader.ReadBoolean();
                            StickyStartValue = string.Empty;
                            StickySave = false;

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 9:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = reader.ReadString();
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = reader.ReadSizeF();
                            Alignment = (ContentAlignment)reader.ReadInt32();
                            View = reader.ReadInt32();
                            Ocr = reader.ReadBoolean();
                            OcrSettings = new TocrSettings(reader);
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = reader.ReadBoolean();
                            Required = reader.ReadBoolean();
                            BatchLevel = reader.ReadBoolean();
                            Sticky = reader.ReadBoolean();
                            CheckSticky = reader.ReadBoolean();
                            StickyStartValue = string.Empty;
                            // Version 9 adds StickySave after CheckSticky. StickyStartValue still
                            // defaults to empty.
                            StickySave = reader.ReadBoolean();

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 10:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = reader.ReadString();
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = reader.ReadSizeF();
                            Alignment = (ContentAlignment)reader.ReadInt32();
                            View = reader.ReadInt32();
                            Ocr = reader.ReadBoolean();
                            OcrSettings = new TocrSettings(reader);
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = reader.ReadBoolean();
                            Required = reader.ReadBoolean();
                            BatchLevel = reader.ReadBoolean();
                            Sticky = reader.ReadBoolean();
                            CheckSticky = reader.ReadBoolean();
                            // Version 10 stores StickyStartValue just before StickySave.
                            StickyStartValue = reader.ReadString();
                            StickySave = reader.ReadBoolean();

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    case 11:
                        {
                            On = reader.ReadBoolean();
                            IndexFieldName = reader.ReadString();
                            Label = reader.ReadString();
                            m_Description = reader.ReadString();
                            PageIndex = reader.ReadInt32();
                            SelectionType = (SelectionType)reader.ReadInt32();
                            ClipCm = reader.ReadRectangleF();
                            ImageSizeCm = reader.ReadSizeF();
                            Alignment = (ContentAlignment)reader.ReadInt32();
                            View = reader.ReadInt32();
                            Ocr = reader.ReadBoolean();
                            OcrSettings = new TocrSettings(reader);
                            AlwaysCheck = reader.ReadBoolean();
                            FirstDocument = reader.ReadBoolean();
                            Required = reader.ReadBoolean();
                            BatchLevel = reader.ReadBoolean();
                            Sticky = reader.ReadBoolean();
                            CheckSticky = reader.ReadBoolean();
                            StickyStartValue = reader.ReadString();
                            StickySave = reader.ReadBoolean();

                            List<QuickChoiceOption> options = new List<QuickChoiceOption>();
                            int i = reader.ReadInt32();
                            while (0 <= --i)
                            {
                                options.Add(new QuickChoiceOption(reader));
                            }
                            Options = options.ToArray();
                            ZoomType = (Zoom)reader.ReadInt32();
                            FontSize = reader.ReadInt32();
                            // Version 11, the layout Serialize writes, adds Radio,
                            // MinimumSelections and MaximumSelections after the font size.
                            Radio = reader.ReadBoolean();
                            MinimumSelections = reader.ReadInt32();
                            MaximumSelections = reader.ReadInt32();
                            m_Control = null;
                            break;
                        }
                    default:
                        // Caught by the handler below, so an unknown version falls back to
                        // defaults instead of escaping the constructor.
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // Resets every setting from a default instance, including any set before the
                // failing read, so a partly read stream never leaves mixed values. The control
                // reference is not touched here and stays null.
                VRuleQuickChoice def = new VRuleQuickChoice();

                On = def.On;
                IndexFieldName = def.IndexFieldName;
                Label = def.Label;
                m_Description = def.Description;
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
                Options = def.Options;
                ZoomType = def.ZoomType;
                FontSize = def.FontSize;
                Radio = def.Radio;
                MinimumSelections = def.MinimumSelections;
                MaximumSelections = def.MaximumSelections;
            }
        }

        /// <summary>
        /// Writes the rule in the version 11 layout. The order of these writes must match case 11
        /// of the deserializing constructor field by field; any change here needs a new version
        /// number and a new read case.
        /// </summary>
        public void Serialize(Serializer writer)
        {
            writer.Write(11); // Output version

            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(Label);
            writer.Write(m_Description);
            writer.Write(PageIndex);
            writer.Write((int)SelectionType);
            writer.Write(ClipCm);
            writer.Write(ImageSizeCm);
            writer.Write((int)Alignment);
            writer.Write(View);
            writer.Write(Ocr);
            // The OCR settings write their own fields in line. Their layout must stay readable by
            // the TocrSettings constructor that case 3 and later call.
            OcrSettings.Serialize(writer);
            writer.Write(AlwaysCheck);
            writer.Write(FirstDocument);
            writer.Write(Required);
            writer.Write(BatchLevel);
            writer.Write(Sticky);
            writer.Write(CheckSticky);
            writer.Write(StickyStartValue);
            writer.Write(StickySave);
            // The count comes before the options so the reader knows how many QuickChoiceOption
            // entries to read.
            writer.Write(Options.Length);
            foreach (QuickChoiceOption Option in Options)
            {
                Option.Serialize(writer);
            }
            writer.Write((int)ZoomType);
            writer.Write(FontSize);
            writer.Write(Radio);
            writer.Write(MinimumSelections);
            writer.Write(MaximumSelections);
        }
        #endregion

        #region ToString
        override public string ToString()
        {
            return Name;
        }
        #endregion

        #region Setup
        /// <summary>
        /// Opens the setup dialog for this rule and copies every edited setting back only when the
        /// user confirms with OK. It returns true in that case and false on cancel or when no
        /// documents are loaded. The enabled flag is not taken from the dialog.
        /// </summary>
        public bool Setup(DateTime setupStart, IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, int currentPage, string[] indexFieldNames, string[] freeIndexFieldNames)
        {
            // The dialog needs an open document to draw the clip rectangle on, so with an empty
            // array it shows a message and returns false.
            if (0 >= documents.Length)
            {
                XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle around the image part to be highlighted during indexing.", Name);
                return false;
            }

            // The rule passes itself to the dialog, which can then read the current settings as
            // its starting values. The using block disposes the dialog on every path.
            using (VRuleQuickChoiceSetupDialog dialog = new VRuleQuickChoiceSetupDialog(exporters, jobName, batchName, exportId, documents, currentDocument, indexFieldNames, freeIndexFieldNames, this))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    IndexFieldName = dialog.IndexFieldName;
                    Label = dialog.Label;
                    Description = dialog.Description;
                    PageIndex = dialog.PageIndex;
                    SelectionType = dialog.SelectionType;
                    ClipCm = dialog.ClipCm;
                    ImageSizeCm = dialog.ImageSizeCm;
                    Alignment = dialog.Alignment;
                    View = dialog.View;
                    Ocr = dialog.Ocr;
                    OcrSettings = dialog.OcrSettings;
                    AlwaysCheck = dialog.AlwaysCheck;
                    FirstDocument = dialog.FirstDocument;
                    Required = dialog.Required;
                    BatchLevel = dialog.BatchLevel;
                    Sticky = dialog.Sticky;
                    CheckSticky = dialog.CheckSticky;
                    StickyStartValue = dialog.StickyStartValue;
                    StickySave = dialog.StickySave;
                    Options = dialog.Options;
                    ZoomType = dialog.ZoomType;
                    FontSize = dialog.FontSize;
                    Radio = dialog.Radio;
                    MinimumSelections = dialog.MinimumSelections;
                    MaximumSelections = dialog.MaximumSelections;
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region StartValidate/EndValidate
        /// <summary>
        /// Stores batch-level context that Extract later passes to Evaluate for the OCR replacement
        /// formulas. It must be called before Extract, or those values stay at their defaults.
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
        /// Nothing to release at the end of validation.
        /// </summary>
        public void EndValidate()
        {
        }
        #endregion

        /// <summary>
        /// Applies sticky behaviour before a document is shown. It returns an array as long as the
        /// field values in which only this field's slot may be set, to the previous document's
        /// value, and only when the current value is empty. Sticky is active if Sticky is set, or
        /// if StickySave is set and this is the first document.
        /// </summary>
        public string[] PreProcess(ICbDocument document, int fieldIndex,
                                 string[] indexFieldValues, string[] lastFieldValues, bool[] lastIsSticky)
        {
            // Cleared for every document so a confirmation demand from one document does not carry
            // over to the next.
            m_StickyChecked = false;

            string[] retvals = new string[indexFieldValues.Length];
            if (Sticky || (StickySave && 1 == document.Number))
            {
                // With CheckSticky on, a field that is empty (and so about to get the previous
                // value) or that already equals the previous value must be confirmed. This flag
                // makes IsValid require a true checkStatus.
                if (m_CheckSticky)
                {
                    if (string.IsNullOrEmpty(indexFieldValues[fieldIndex]) || indexFieldValues[fieldIndex] == lastFieldValues[fieldIndex])
                        m_StickyChecked = m_CheckSticky;
                }
                if (string.IsNullOrEmpty(indexFieldValues[fieldIndex]))
                {
                    // Only an empty field is filled. A value the user or extraction already
                    // entered is kept, and its slot in the returned array stays null.
                    retvals[fieldIndex] = lastFieldValues[fieldIndex];
                }
            }
            return retvals;
        }

        /// <summary>
        /// Passes the value through unchanged.
        /// </summary>
        public string PreProcess(string value)
        {
            return value;
        }

        /// <summary>
        /// Sets every entry of the caller's array to null, reports no information and returns
        /// false.
        /// </summary>
        public bool PostProcess(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues)
        {
            info = null;
            for (int i = 0; i < indexFieldValues.Length; i++)
                indexFieldValues[i] = null;
            return false;
        }

        /// <summary>
        /// Always reports the info as validated.
        /// </summary>
        public bool Validated(object info)
        {
            return true;
        }

        /// <summary>
        /// Returns an array of nulls as long as the field values, with no info.
        /// </summary>
        public string[] Process(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues,
                                string[] lastFieldValues)
        {
            info = null;
            return new string[indexFieldValues.Length];
        }

        /// <summary>
        /// Checks one value and records the reason in m_ErrorText. The order matters: disabled or
        /// non-editable fields pass at once; then a required confirmation that is missing fails
        /// before the options are looked at; only then is the value itself tested. The result is
        /// true exactly when no error text was set.
        /// </summary>
        public bool IsValid(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string value,
                            string[] indexFieldValues, bool checkStatus)
        {
            m_ErrorText = string.Empty;
            if (!On || 1 == View || 2 == View)
                return true; // The validate rule is off or the field is off or read only

            // A document that must always be checked, or one whose sticky value was flagged by
            // PreProcess, fails with checkStatus false even if the value would be valid.
            // ShowValidity relies on this to tell Unvalidated from Invalid.
            if (AlwaysCheckDocument(document.Number) || m_StickyChecked)
            {
                if (!checkStatus)
                {
                    m_ErrorText = "The value must be validated.";
                    return false;
                }
            }
            // Multiple-selection mode ignores Required and tests only the count of checked
            // options. For options A, B and C with limits 0 and 2, the value "A\nC" counts 2 and
            // is tested against those limits.
            if (!Radio)
            {
                if (!ValidCheckOption(value))
                    m_ErrorText = string.Format("Please select between {0} and {1} options.", MinimumSelections, MaximumSelections);
            }
            else if (string.IsNullOrEmpty(value))
            {
                if (Required && !ValidRadioOption(value))
                    m_ErrorText = "This field is required. Please select an option.";
            }
            else if (!ValidRadioOption(value))
                m_ErrorText = "Please select an option.";
            return string.IsNullOrEmpty(m_ErrorText);
        }

        /// <summary>
        /// True when any option's Value equals the text. With no options it is always false.
        /// </summary>
        private bool ValidRadioOption(string value)
        {
            return Options.Any(option => value == option.Value);
        }

        /// <summary>
        /// Counts the options whose Value appears among the newline-separated entries. The count is
        /// per option, so the same value listed twice counts once and entries matching no option
        /// are ignored. The count is then tested with In against MinimumSelections and
        /// MaximumSelections.
        /// </summary>
        private bool ValidCheckOption(string value)
        {
            string[] values = value.Split('\n');
            int numCheckedOptions = Options.Count(option => values.Contains(option.Value));
            return numCheckedOptions.In(MinimumSelections, MaximumSelections);
        }

        /// <summary>
        /// Builds a new editor from the current label, options and selection settings, editable
        /// unless View is 1 or 2. It relays the control's events through this rule. Each call
        /// replaces m_Control, which Text, ShowValidity and Extract then use.
        /// </summary>
        public Control CreateControl(string batchName, GetCurrentDocument getCurrentDocument, int id)
        {
            m_Control = new FldQuickChoice(id, Label, Options, (1 != View && 2 != View), Radio, MinimumSelections, MaximumSelections);
            m_Control.FocusChanged += OnFocusChanged;
            m_Control.ValueChanged += OnValueChanged;
            return m_Control;
        }

        /// <summary>
        /// Re-raises the control's focus event with the rule as sender, so listeners see the rule
        /// and not the control.
        /// </summary>
        void OnFocusChanged(object sender, EventArgs e)
        {
            if (null != FocusChanged)
                FocusChanged(this, e);
        }

        /// <summary>
        /// Re-raises the control's value event with the rule as sender.
        /// </summary>
        void OnValueChanged(object sender, EventArgs e)
        {
            if (null != ValueChanged)
                ValueChanged(this, e);
        }

        public Control Control
        {
            get { return m_Control; }
        }

        public bool CheckStatus
        {
            get { return m_CheckStatus; }
            set { m_CheckStatus = value; }
        }

        /// <summary>
        /// Reads and writes the control's text directly, so CreateControl must have run first.
        /// </summary>
        public string Text
        {
            get { return m_Control.Text; }
            set { m_Control.Text = value; }
        }

        public string ErrorText
        {
            get { return m_ErrorText; }
        }

        /// <summary>
        /// Bundles the settings the viewer needs to show the clipped image region and text:
        /// selection type, image size, clip rectangle, zoom, alignment and font size.
        /// </summary>
        public DisplayInfo DisplayInfo
        {
            get
            {
                return new DisplayInfo(SelectionType, ImageSizeCm, ClipCm, ZoomType, Alignment, FontSize);
            }
        }

        /// <summary>
        /// Classifies the control's current text in two passes. The first pass pretends the value
        /// is checked, so any failure there comes from the value itself and gives Invalid. The
        /// second pass uses the real m_CheckStatus, so a failure only there means confirmation is
        /// missing and gives Unvalidated. For example, a valid value on a document that must always
        /// be checked, with m_CheckStatus false, passes the first pass and fails the second, giving
        /// Unvalidated. ErrorText afterwards holds the message of the last pass that ran.
        /// </summary>
        public Validity ShowValidity(ICbDocument lastDocument, ICbDocument document, int fieldIndex,
                           string[] indexFieldValues)
        {
            Validity validity = !IsValid(lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, true) ? Validity.Invalid :
            (
                !IsValid(lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, m_CheckStatus) ? Validity.Unvalidated :
                Validity.Validated
            );
            // The control gets the same classification that is returned, so its display matches
            // the caller's view.
            m_Control.Valid = validity;
            return validity;
        }

        #region Extent
        /// <summary>
        /// OCRs a region of a TIFF page and types the text into the control. The image is clipped
        /// and prepared according to OcrSettings, saved to a temporary TIFF, and passed to Tocr
        /// with the resolution read before clipping. CreateControl must have run first.
        /// </summary>
        public void Extract(string tifFileName, System.Drawing.Rectangle snippetPx, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
        {
            // A zero width or height means no region was drawn. The snippet then gets a fixed 5 by
            // 3 cm size at its existing position, and only the first OCR result is kept.
            bool emptySnippet = 0 == snippetPx.Width || 0 == snippetPx.Height;
            Tiff tiff = new Tiff(tifFileName);
            int currentResolution = tiff.Resolution;
            if (emptySnippet)
            {
                // Converts centimetres to pixels using the resolution in dots per inch and 2.54 cm
                // per inch, rounding by adding 0.5 before truncating. At 300 dpi the width is 300
                // / 2.54 * 5 = 590.55, plus 0.5 gives 591 pixels, and the height is 354.33, plus
                // 0.5 gives 354 pixels.
                snippetPx.Width = (int)((float)tiff.Resolution / 2.54f * 5f + 0.5f);
                snippetPx.Height = (int)((float)tiff.Resolution / 2.54f * 3f + 0.5f);
            }

            // The brightness setting is passed inverted, as 255 minus Brightness, together with
            // the drop-out setting. Thickening is then applied to the clipped bitmap.
            tiff.Bitmap = BitmapExt.Snippet(tiff.Bitmap, snippetPx, true, 255 - OcrSettings.Brightness, OcrSettings.DropOut);
            tiff.Bitmap = BitmapExt.Thicken(tiff.Bitmap, OcrSettings.HorizontalThickness, OcrSettings.VerticalThickness, null);
            string tiffName = TempDirectory.NewFileName(".tif");
            // The prepared bitmap is written to a new temporary file for the OCR call and disposed
            // before OCR starts.
            tiff.Save(tiffName);
            tiff.DisposeBitmap();

            int numBlobs, pageNumber, numAvgCharHeightBlobs;

            // Without Replace an empty array is passed, so no replacements apply.
            TextBy[] textBy = new TextBy[0];
            if (OcrSettings.Replace)
            {
                textBy = new TextBy[OcrSettings.TextBy.Length];
                for (int i = 0; i < textBy.Length; i++)
                {
                    // Each replacement pair has its search and replacement text expanded as
                    // formulas against the cached batch context and this document's values. A
                    // formula that fails to evaluate becomes an empty string.
                    textBy[i] = new TextBy(Evaluate(OcrSettings.TextBy[i].Text, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName), Evaluate(OcrSettings.TextBy[i].By, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName));
                }
            }

            // The empty-snippet flag is passed on as well, so OCR knows no region was drawn.
            string[] result = Tocr.OcrFile(tiffName, currentResolution, OcrSettings, out numBlobs, out pageNumber, out numAvgCharHeightBlobs, textBy, OcrSettings.OcrFormatter, emptySnippet);
            // With an empty snippet, only the first result line is typed, followed by a space.
            // Otherwise all result lines are joined with single spaces. An empty result with an
            // empty snippet falls through to the join and types an empty string.
            m_Control.Type((emptySnippet && 0 < result.Length) ? result[0] + " " : string.Join(" ", result));
        }

        /// <summary>
        /// Expands a formula through the shared EvaluateSetFieldValue instance, always with line
        /// number 1 as passed by Extract. Any exception is swallowed and the empty string is
        /// returned instead.
        /// </summary>
        static private string Evaluate(string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
        {
            string retVal = string.Empty;
            try
            {
                retVal = EvaluateSetFieldValue.Instance.Evaluate(formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName);
            }
            catch (Exception)
            {
            }
            return retVal;
        }
        #endregion
    }
}
