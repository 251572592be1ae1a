/*
 * Defines a validation rule for a multi-line index field. The rule holds its settings, saves and
 * loads them in a versioned binary layout, and edits them through a setup dialog. It also builds
 * the input control, checks the entered text line by line, and can fill the control by running OCR
 * on a region of the page image. Settings come from either the deserializing constructor or Setup.
 * StartValidate stores batch context that Extract later uses to evaluate formulas; m_BatchName is
 * also passed to the text type. For each document, PreProcess resets and may set m_StickyChecked,
 * and the following IsValid call reads it. CreateControl must run before Text, ShowValidity or
 * Extract, because all three use m_Control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Export;
using MisaRo.Ocr;
using MisaRo.Properties;
using MisaRo.Rules.Extract;
using MisaRo.Rules.Validate.Field.Text;
using MisaRoLib;
using Kofax.Eclipse.Base;
using DevExpress.XtraEditors;
using EclipseStorage;
using MisaRo.Rules.Validate.Field.Form;

namespace MisaRo.Rules.Validate.Field.MultiLine
{
    /// <summary>
    /// A multi-line field rule. Most settings are stored twice: once in an internal field, and once
    /// through a public property that reads and writes that same field. Serialize, the
    /// deserializing constructor, Setup and the fallback in the catch block all copy the same list
    /// of properties, so a new setting has to be added in each of them.
    /// </summary>
    class VRuleMultiLine : IValidateRuleExtract
    {
        #region Declarations

        /// <summary>
        /// Backing value of Enabled. When it is false, the public IsValid accepts every value.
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
        /// The view mode. Values 1 and 2 make IsValid accept any value, and CreateControl passes
        /// false for its view flag. Any other value, 0 by default, gives the full checks.
        /// </summary>
        internal int m_View;
        internal bool m_Ocr;
        internal TocrSettings m_OcrSettings;
        internal bool m_AlwaysCheck;
        /// <summary>
        /// When set, AlwaysCheck applies only to document number 1. See AlwaysCheckDocument.
        /// </summary>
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
        /// LineCount goes to the control. MinimumLineCount and MaximumLineCount bound the number of
        /// lines that IsValid accepts.
        /// </summary>
        internal int m_LineCount;
        internal int m_MinimumLineCount;
        internal int m_MaximumLineCount;
        /// <summary>
        /// When set, a value with fewer than MaximumLineCount lines needs confirmation
        /// (checkStatus) before it is valid.
        /// </summary>
        internal bool m_CheckIfNotMaxiLineCount;
        internal bool m_Uppercase;
        internal FieldCursorInfo m_CursorInfo;
        internal ITextType m_TextType;
        internal string m_Mask;
        internal int m_MinimumLength;
        internal Zoom m_ZoomType;
        internal int m_FontSize;
        internal CustomCharacterMask m_CustomCharacterMask;

        /// <summary>
        /// Null until CreateControl runs. Text, ShowValidity and Extract dereference it without a
        /// null check.
        /// </summary>
        FldMultiLine m_Control;
        /// <summary>
        /// Confirmation state that the caller sets through CheckStatus. ShowValidity passes it to
        /// IsValid.
        /// </summary>
        bool m_CheckStatus;
        /// <summary>
        /// Set by PreProcess when a sticky value needs confirming, and read by the next IsValid
        /// call. It is reset at the start of every PreProcess call.
        /// </summary>
        bool m_StickyChecked;
        /// <summary>
        /// The message from the last IsValid call, exposed through ErrorText. It is empty when the
        /// value passed.
        /// </summary>
        string m_ErrorText;

        public event EventHandler FocusChanged;
        public event EventHandler ValueChanged;

        /// <summary>
        /// Batch context stored by StartValidate. m_BatchName goes to the text type's PreProcess
        /// and IsValid. The rest feed the formula evaluation in Extract.
        /// </summary>
        string m_JobName;
        string m_BatchName;
        int m_BatchDocumentCount;
        int m_BatchPageCount;
        int m_BatchSheetCount;
        DateTime m_ExportStart;

        #endregion // Declarations

        #region IRule Members

        /// <summary>
        /// A constant identity for this rule type. A new Guid is parsed on each get, but its value
        /// never changes.
        /// </summary>
        public Guid Id { get { return new Guid("{C8A08E23-6B23-4015-BC1C-3990707DD2B4}"); } }
        public string Name { get { return "Multi-line"; } }

        public bool ValidateOnLeave { get { return true; } }
        public bool Enabled { get { return On; } set { On = value; } }
        public string IndexFieldName { get { return m_IndexField; } set { m_IndexField = value; } }
        public string Label { get { return m_Label; } set { m_Label = value; } }
        public string Description { get { return m_Description; } set { m_Description = value; } }
        public int PageIndex { get { return m_PageIndex; } set { m_PageIndex = value; } }
        public SelectionType SelectionType { get { return m_SelectionType; } set { m_SelectionType = value; } }
        public RectangleF ClipCm { get { return m_ClipCm; } set { m_ClipCm = value; } }
        internal SizeF ImageSizeCm { get { return m_ImageSizeCm; } set { m_ImageSizeCm = value; } }
        public ContentAlignment Alignment { get { return m_Alignment; } set { m_Alignment = value; } }
        public int View { get { return m_View; } set { m_View = value; } }
        public bool Ocr { get { return m_Ocr; } set { m_Ocr = value; } }
        public TocrSettings OcrSettings { get { return m_OcrSettings; } set { m_OcrSettings = value; } }
        public bool AlwaysCheck { get { return m_AlwaysCheck; } set { m_AlwaysCheck = value; } }
        /// <summary>
        /// Returns AlwaysCheck, except that FirstDocument limits it to the first document. Example:
        /// FirstDocument true and document 2 gives false; document 1 gives AlwaysCheck;
        /// FirstDocument false gives AlwaysCheck for every document.
        /// </summary>
        public bool AlwaysCheckDocument(int documentNumber) { return m_FirstDocument && 1 != documentNumber ? false : AlwaysCheck; }
        public bool FirstDocument { get { return m_FirstDocument; } set { m_FirstDocument = value; } }
        public bool HasMappedFields { get { return false; } }
        public bool Required { get { return m_Required; } set { m_Required = value; } }
        /// <summary>
        /// True when a text type other than the plain format type is selected. The test compares
        /// Ids with a freshly constructed TextTypeFormat.
        /// </summary>
        public bool ForceShowErrorMessage { get { return TextType.Id != new TextTypeFormat().Id; } }
        public bool BatchLevel { get { return m_BatchLevel; } set { m_BatchLevel = value; } }
        public bool Sticky { get { return m_Sticky; } set { m_Sticky = value; } }
        public bool CheckSticky { get { return m_CheckSticky; } set { m_CheckSticky = value; } }
        public string StickyStartValue { get { return m_StickyStartValue; } set { m_StickyStartValue = value; } }
        public bool StickySave { get { return m_StickySave; } set { m_StickySave = value; } }
        /// <summary>
        /// This rule has no start value; the getter always returns an empty string.
        /// </summary>
        public string StartValue { get { return string.Empty; } }
        public bool CheckBlank { get { return m_CheckBlank; } set { m_CheckBlank = value; } }
        public bool CheckNotBlank { get { return m_CheckNotBlank; } set { m_CheckNotBlank = value; } }
        public int LineCount { get { return m_LineCount; } set { m_LineCount = value; } }
        public int MinimumLineCount { get { return m_MinimumLineCount; } set { m_MinimumLineCount = value; } }
        public int MaximumLineCount { get { return m_MaximumLineCount; } set { m_MaximumLineCount = value; } }
        public bool CheckIfNotMaxiLineCount { get { return m_CheckIfNotMaxiLineCount; } set { m_CheckIfNotMaxiLineCount = value; } }
        public bool Uppercase { get { return m_Uppercase; } set { m_Uppercase = value; } }
        public FieldCursorInfo CursorInfo { get { return m_CursorInfo; } set { m_CursorInfo = value; } }

        public ITextType TextType { get { return m_TextType; } set { m_TextType = value; } }
        public string Mask { get { return m_Mask; } set { m_Mask = value; } }
        public int MinimumLength { get { return m_MinimumLength; } set { m_MinimumLength = value; } }
        public Zoom ZoomType { get { return m_ZoomType; } set { m_ZoomType = value; } }
        public int FontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        public CustomCharacterMask CustomCharacterMask { get { return m_CustomCharacterMask; } set { m_CustomCharacterMask = value; } }

        /// <summary>
        /// Builds a one-line summary of the settings. A specialised text type describes itself. The
        /// plain format type gives the localized mask, a comma, then the minimum length; for
        /// example, an empty mask with length 0 gives ", 0" if localizing an empty mask returns an
        /// empty string.
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            return TextType.Id != new TextTypeFormat().Id ? TextType.Settings() :
                string.Format("{0}, {1}", ValidateMask.Instance.Localize(Mask), MinimumLength);
        }
        #endregion // IRule Members

        #region Serialization

        /// <summary>
        /// Default settings. The rule is enabled, blank values need confirmation (CheckBlank), it
        /// allows 1 to 3 lines and shows 3, uses plain format text with no mask, and has no control
        /// yet.
        /// </summary>
        internal VRuleMultiLine()
        {
            On = true;
            IndexFieldName = string.Empty;
            Label = string.Empty;
            Description = string.Empty;
            PageIndex = 0;
            SelectionType = SelectionType.VeryLargeRectangle;
            ClipCm = new RectangleF();
            ImageSizeCm = new SizeF();
            Alignment = ContentAlignment.TopLeft;
            View = 0;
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
            CheckBlank = true;
            CheckNotBlank = false;
            LineCount = 3;
            MinimumLineCount = 1;
            MaximumLineCount = 3;
            CheckIfNotMaxiLineCount = false;
            Uppercase = false;
            CursorInfo = FieldCursorInfo.SelectAll;
            TextType = new TextTypeFormat();
            Mask = string.Empty;
            MinimumLength = 0;
            ZoomType = Zoom.Fit;
            FontSize = 12;
            CustomCharacterMask = new CustomCharacterMask();
            m_Control = null;
        }

        /// <summary>
        /// Reads a version number, then the settings in a fixed order that depends on that version.
        /// Each version adds to the one before: 1 stores View as a bool and has no BatchLevel; 2
        /// stores View as an int and adds BatchLevel; 3 adds StickySave; 4 adds StickyStartValue; 5
        /// adds CheckNotBlank. Settings that an older version lacks get fixed defaults.
        /// </summary>
        internal VRuleMultiLine(Deserializer reader)
        {
            try
            {
                // Only version 5 contains CheckNotBlank, so it is set to false here for versions 1
                // to 4.
                CheckNotBlank = false;
                switch (reader.ReadInt32())
                {
                    case 1:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Label = reader.ReadString();
                        Description = reader.ReadString();
                        PageIndex = reader.ReadInt32();
                        SelectionType = (SelectionType)reader.ReadInt32();
                        ClipCm = reader.ReadRectangleF();
                        ImageSizeCm = reader.ReadSizeF();
                        Alignment = (ContentAlignment)reader.ReadInt32();
                        // Version 1 stored View as a bool, which becomes view mode 1 or 0.
                        View = reader.ReadBoolean() ? 1 : 0;
                        Ocr = reader.ReadBoolean();
                        OcrSettings = new TocrSettings(reader);
                        AlwaysCheck = reader.ReadBoolean();
                        FirstDocument = reader.ReadBoolean();
                        Required = reader.ReadBoolean();
                        BatchLevel = false;
                        Sticky = reader.ReadBoolean();
                        CheckSticky = reader.ReadBoolean();
                        StickyStartValue = string.Empty;
                        StickySave = false;
                        CheckBlank = reader.ReadBoolean();
                        LineCount = reader.ReadInt32();
                        MinimumLineCount = reader.ReadInt32();
                        MaximumLineCount = reader.ReadInt32();
                        CheckIfNotMaxiLineCount = reader.ReadBoolean();
                        Uppercase = reader.ReadBoolean();
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();
                        TextType = DeserializeTextType(reader);
                        Mask = reader.ReadString();
                        MinimumLength = reader.ReadInt32();
                        ZoomType = (Zoom)reader.ReadInt32();
                        FontSize = reader.ReadInt32();
                        CustomCharacterMask = new CustomCharacterMask(reader);
                        m_Control = null;
                        break;
                    case 2:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Label = reader.ReadString();
                        Description = reader.ReadString();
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
                        StickySave = false;
                        CheckBlank = reader.ReadBoolean();
                        LineCount = reader.ReadInt32();
                        MinimumLineCount = reader.ReadInt32();
                        MaximumLineCount = reader.ReadInt32();
                        CheckIfNotMaxiLineCount = reader.ReadBoolean();
                        Uppercase = reader.ReadBoolean();
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();
                        TextType = DeserializeTextType(reader);
                        Mask = reader.ReadString();
                        MinimumLength = reader.ReadInt32();
                        ZoomType = (Zoom)reader.ReadInt32();
                        FontSize = reader.ReadInt32();
                        CustomCharacterMask = new CustomCharacterMask(reader);
                        m_Control = null;
                        break;
                    case 3:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Label = reader.ReadString();
                        Description = reader.ReadString();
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
                        StickySave = reader.ReadBoolean();
                        CheckBlank = reader.ReadBoolean();
                        LineCount = reader.ReadInt32();
                        MinimumLineCount = reader.ReadInt32();
                        MaximumLineCount = reader.ReadInt32();
                        CheckIfNotMaxiLineCount = reader.ReadBoolean();
                        Uppercase = reader.ReadBoolean();
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();
                        TextType = DeserializeTextType(reader);
                        Mask = reader.ReadString();
                        MinimumLength = reader.ReadInt32();
                        ZoomType = (Zoom)reader.ReadInt32();
                        FontSize = reader.ReadInt32();
                        CustomCharacterMask = new CustomCharacterMask(reader);
                        m_Control = null;
                        break;
                    case 4:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Label = reader.ReadString();
                        Description = reader.ReadString();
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
                        CheckBlank = reader.ReadBoolean();
                        LineCount = reader.ReadInt32();
                        MinimumLineCount = reader.ReadInt32();
                        MaximumLineCount = reader.ReadInt32();
                        CheckIfNotMaxiLineCount = reader.ReadBoolean();
                        Uppercase = reader.ReadBoolean();
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();
                        TextType = DeserializeTextType(reader);
                        Mask = reader.ReadString();
                        MinimumLength = reader.ReadInt32();
                        ZoomType = (Zoom)reader.ReadInt32();
                        FontSize = reader.ReadInt32();
                        CustomCharacterMask = new CustomCharacterMask(reader);
                        m_Control = null;
                        break;
                    case 5:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Label = reader.ReadString();
                        Description = reader.ReadString();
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
                        CheckBlank = reader.ReadBoolean();
                        CheckNotBlank = reader.ReadBoolean();
                        LineCount = reader.ReadInt32();
                        MinimumLineCount = reader.ReadInt32();
                        MaximumLineCount = reader.ReadInt32();
                        CheckIfNotMaxiLineCount = reader.ReadBoolean();
                        Uppercase = reader.ReadBoolean();
                        CursorInfo = (FieldCursorInfo)reader.ReadInt32();
                        TextType = DeserializeTextType(reader);
                        Mask = reader.ReadString();
                        MinimumLength = reader.ReadInt32();
                        ZoomType = (Zoom)reader.ReadInt32();
                        FontSize = reader.ReadInt32();
                        CustomCharacterMask = new CustomCharacterMask(reader);
                        m_Control = null;
                        break;
                    default:
                        // An unknown version lands in the catch below like any read error, so the
                        // rule falls back to its defaults.
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // restore complete constructed state, that could have been overwritten after
                // error occurrence when executing sequential read instructions
                VRuleMultiLine dfault = new VRuleMultiLine();
                // Every setting is copied from a freshly built default rule. The exception is not
                // rethrown, so the caller gets a default rule and no signal that loading failed.
                On = dfault.On;
                IndexFieldName = dfault.IndexFieldName;
                Label = dfault.Label;
                Description = dfault.Description;
                PageIndex = dfault.PageIndex;
                SelectionType = dfault.SelectionType;
                ClipCm = dfault.ClipCm;
                ImageSizeCm = dfault.ImageSizeCm;
                Alignment = dfault.Alignment;
                View = dfault.View;
                Ocr = dfault.Ocr;
                OcrSettings = dfault.OcrSettings;
                AlwaysCheck = dfault.AlwaysCheck;
                FirstDocument = dfault.FirstDocument;
                Required = dfault.Required;
                BatchLevel = dfault.BatchLevel;
                Sticky = dfault.Sticky;
                CheckSticky = dfault.CheckSticky;
                StickyStartValue = dfault.StickyStartValue;
                StickySave = dfault.StickySave;
                CheckBlank = dfault.CheckBlank;
                CheckNotBlank = dfault.CheckNotBlank;
                LineCount = dfault.LineCount;
                MinimumLineCount = dfault.MinimumLineCount;
                MaximumLineCount = dfault.MaximumLineCount;
                CheckIfNotMaxiLineCount = dfault.CheckIfNotMaxiLineCount;
                Uppercase = dfault.Uppercase;
                CursorInfo = dfault.CursorInfo;
                TextType = dfault.TextType;
                Mask = dfault.Mask;
                MinimumLength = dfault.MinimumLength;
                ZoomType = dfault.ZoomType;
                FontSize = dfault.FontSize;
                CustomCharacterMask = dfault.CustomCharacterMask;
            }
        }

        /// <summary>
        /// Reads the text type's Guid, then compares it with the Id of a new instance of each known
        /// type. The first type that matches reads the rest of its own data from the reader. An
        /// unknown Id, or any exception thrown while a type reads its data, ends in the exception
        /// below that names the Id; inside the constructor, that exception triggers the reset to
        /// defaults.
        /// </summary>
        internal static ITextType DeserializeTextType(Deserializer reader)
        {
            Guid id = reader.ReadGuid();
            try
            {
                if (id.Equals(new TextTypeFormat().Id))
                    return new TextTypeFormat(reader);
                if (id.Equals(new TextTypeAbn().Id))
                    return new TextTypeAbn(reader);
                if (id.Equals(new TextTypeNationalNumberBe().Id))
                    return new TextTypeNationalNumberBe(reader);
                if (id.Equals(new TextTypeVcsBe().Id))
                    return new TextTypeVcsBe(reader);
                if (id.Equals(new TextTypeVatBe().Id))
                    return new TextTypeVatBe(reader);
                if (id.Equals(new TextTypeBoletoBancario().Id))
                    return new TextTypeBoletoBancario(reader);
                if (id.Equals(new TextTypeBsn().Id))
                    return new TextTypeBsn(reader);
                if (id.Equals(new TextTypeCpf().Id))
                    return new TextTypeCpf(reader);
                if (id.Equals(new TextTypeCnpj().Id))
                    return new TextTypeCnpj(reader);
                if (id.Equals(new TextTypeDanfe().Id))
                    return new TextTypeDanfe(reader);
                if (id.Equals(new TextTypeVatNl().Id))
                    return new TextTypeVatNl(reader);
                if (id.Equals(new TextTypeVatFr().Id))
                    return new TextTypeVatFr(reader);
                if (id.Equals(new TextTypeVatDe().Id))
                    return new TextTypeVatDe(reader);
                if (id.Equals(new TextTypeInamiRiziv().Id))
                    return new TextTypeInamiRiziv(reader);
                if (id.Equals(new TextTypeGreekInsert().Id))
                    return new TextTypeGreekInsert(reader);
                if (id.Equals(new TextTypeKbc().Id))
                    return new TextTypeKbc(reader);
                if (id.Equals(new TextTypeLuhn().Id))
                    return new TextTypeLuhn(reader);
                if (id.Equals(new TextTypeMatchingFile().Id))
                    return new TextTypeMatchingFile(reader);
                if (id.Equals(new TextTypeOysterCard().Id))
                    return new TextTypeOysterCard(reader);
                if (id.Equals(new TextTypeVatPl().Id))
                    return new TextTypeVatPl(reader);
                if (id.Equals(new TextTypeVatPt().Id))
                    return new TextTypeVatPt(reader);
                if (id.Equals(new TextTypeVatZa().Id))
                    return new TextTypeVatZa(reader);
                if (id.Equals(new TextTypeVatEs().Id))
                    return new TextTypeVatEs(reader);
                if (id.Equals(new TextTypeVatUk().Id))
                    return new TextTypeVatUk(reader);
                if (id.Equals(new TextTypeWeightedMod11().Id))
                    return new TextTypeWeightedMod11(reader);
            }
            catch (Exception)
            {
            }
            // Reached for an unmatched Id and for a failure inside a matched type's reader
            // constructor, because the empty catch lets control fall through to here.
            throw new Exception(string.Format("Unable to deserialize text type with Id: {0}", id));
        }

        /// <summary>
        /// Writes version 5 and then the settings in exactly the order that case 5 of the
        /// constructor reads them. Changing this order, or adding a setting, needs a new version
        /// number and a matching case in the constructor.
        /// </summary>
        public void Serialize(Serializer writer)
        {
            writer.Write(5);
            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(Label);
            writer.Write(Description);
            writer.Write(PageIndex);
            writer.Write((int)SelectionType);
            writer.Write(ClipCm);
            writer.Write(ImageSizeCm);
            writer.Write((int)Alignment);
            writer.Write(View);
            writer.Write(Ocr);
            OcrSettings.Serialize(writer);
            writer.Write(AlwaysCheck);
            writer.Write(FirstDocument);
            writer.Write(Required);
            writer.Write(BatchLevel);
            writer.Write(Sticky);
            writer.Write(CheckSticky);
            writer.Write(StickyStartValue);
            writer.Write(StickySave);
            writer.Write(CheckBlank);
            writer.Write(CheckNotBlank);
            writer.Write(LineCount);
            writer.Write(MinimumLineCount);
            writer.Write(MaximumLineCount);
            writer.Write(CheckIfNotMaxiLineCount);
            writer.Write(Uppercase);
            writer.Write((int)CursorInfo);
            // The Id is written before the type's own data because DeserializeTextType reads the
            // Guid first to pick which type to construct.
            writer.Write(TextType.Id);
            TextType.Serialize(writer);
            writer.Write(Mask);
            writer.Write(MinimumLength);
            writer.Write((int)ZoomType);
            writer.Write(FontSize);
            CustomCharacterMask.Serialize(writer);
        }

        #endregion // Serialization

        #region Conversion / validation.

        /// <summary>
        /// Shows the rule by its name, "Multi-line", wherever the rule object is rendered as text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public bool Setup(DateTime setupStart, IList<IExporter> exporters, string jobName, string batchName, string exportId, 
            ICbDocument[] documents, int currentDocument, int currentPage, string[] indexFieldNames, string[] freeIndexFieldNames)
        {
            // The dialog draws the field's rectangle on a document image, so with no documents
            // open the rule explains this and returns false without changing anything.
            if (0 >= documents.Length)
            {
                XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle around " +
                    "the image part to be highlighted during indexing.", Name);
                return false;
            }

            // The dialog is given this rule as well as the batch context. It is disposed when the
            // block ends, whatever the result.
            using (VRuleMultiLineSetupDialog dialog = new VRuleMultiLineSetupDialog(exporters, jobName, batchName, exportId, 
                documents, currentDocument, indexFieldNames, freeIndexFieldNames, this))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // Settings are copied back only on OK. Cancelling leaves every setting
                    // unchanged and returns false.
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
                    CheckBlank = dialog.CheckBlank;
                    CheckNotBlank = dialog.CheckNotBlank;
                    LineCount = dialog.LineCount;
                    MinimumLineCount = dialog.MinimumLineCount;
                    MaximumLineCount = dialog.MaximumLineCount;
                    CheckIfNotMaxiLineCount = dialog.CheckIfNotMaxiLineCount;
                    Uppercase = dialog.Uppercase;
                    CursorInfo = dialog.CursorInfo;
                    TextType = dialog.TextType;
                    Mask = dialog.Mask;
                    MinimumLength = dialog.MinimumLength;
                    ZoomType = dialog.ZoomType;
                    FontSize = dialog.FontSize;
                    CustomCharacterMask = dialog.CustomCharacterMask;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Stores the batch context in fields for later calls. Extract and the text type calls
        /// depend on these values, so this must run before validating or extracting for a batch.
        /// </summary>
        public void StartValidate(string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount,
            DateTime exportStart, string[] indexFieldNames, string[] batchIndexValues, ref List<object> connections)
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
        /// Returns an array with the same length as indexFieldValues; its entries are null unless a
        /// value is filled in. First, for a non-blank field, the text type may return replacement
        /// values; if any of them is non-empty, the text type's whole array is returned as it is.
        /// Otherwise sticky handling may fill only this field's entry from the previous document.
        /// </summary>
        public string[] PreProcess(ICbDocument document, int fieldIndex, string[] indexFieldValues, string[] lastFieldValues, bool[] lastIsSticky)
        {
            m_StickyChecked = false;
            string[] indexFieldValuesPreprocessed = new string[indexFieldValues.Length];

            // TextTypes may preprocess field/s value/s.
            if (!string.IsNullOrEmpty(indexFieldValues[fieldIndex]))
            {
                // The loop below indexes this result up to the length of indexFieldValues. A null
                // result, or one whose entries are all empty, falls through to the sticky
                // handling.
                string[] indexFieldValuesNew = TextType.PreProcess(m_BatchName, document, fieldIndex, indexFieldValues);
                if (null != indexFieldValuesNew)
                {
                    bool hasNewValue = false;
                    for (int n = 0; n < indexFieldValuesPreprocessed.Length; ++n)
                    {
                        if (!string.IsNullOrEmpty(indexFieldValuesNew[n]))
                        {
                            indexFieldValuesPreprocessed[n] = indexFieldValuesNew[n];
                            hasNewValue = true;
                        }
                    }
                    if (hasNewValue)
                        return indexFieldValuesNew;
                }
            }

            // Because && binds tighter than ||, this means Sticky, or StickySave on document 1.
            // Example: Sticky false, StickySave true, document 2 skips sticky handling.
            if (Sticky || StickySave && 1 == document.Number)
            {
                // With CheckSticky set, a blank value or one equal to the previous document's
                // value raises m_StickyChecked. IsValid then refuses it until it is confirmed.
                if (CheckSticky)
                    if (string.IsNullOrEmpty(indexFieldValues[fieldIndex]) || indexFieldValues[fieldIndex] == lastFieldValues[fieldIndex])
                        m_StickyChecked = CheckSticky;
                // A blank field takes the previous document's value. A non-blank value is left out
                // of the result, so that entry stays null.
                if (string.IsNullOrEmpty(indexFieldValues[fieldIndex]))
                    indexFieldValuesPreprocessed[fieldIndex] = lastFieldValues[fieldIndex];
            }
            return indexFieldValuesPreprocessed;
        }

        /// <summary>
        /// The single-value overload returns its input unchanged.
        /// </summary>
        public string PreProcess(string value)
        {
            return value;
        }

        /// <summary>
        /// Clears every entry of the caller's array in place and reports no post-processing.
        /// </summary>
        public bool PostProcess(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues)
        {
            info = null;
            for (int n = 0; n < indexFieldValues.Length; ++n)
                indexFieldValues[n] = null;
            return false;
        }

        public bool Validated(object info)
        {
            return true;
        }

        /// <summary>
        /// Offers no processed values: the result is an all-null array with the same length as the
        /// input.
        /// </summary>
        public string[] Process(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues, string[] lastFieldValues)
        {
            info = null;
            return new string[indexFieldValues.Length];
        }

        /// <summary>
        /// Checks in order: disabled or view 1 or 2 passes; a forced confirmation without
        /// checkStatus fails; then the line count bounds; then the optional full-count
        /// confirmation; then blank handling, or per-line content. checkStatus says whether the
        /// user has confirmed the value. Any failure leaves its message in m_ErrorText.
        /// </summary>
        public bool IsValid(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string value, string[] indexFieldValues, bool checkStatus)
        {
            m_ErrorText = string.Empty;

            if (!On || 1 == View || 2 == View)
                return true;

            // AlwaysCheck for this document, or a sticky value flagged by PreProcess, is refused
            // until it is confirmed.
            if (AlwaysCheckDocument(document.Number) || m_StickyChecked)
                if (!checkStatus)
                {
                    m_ErrorText = "The value must be validated.";
                    return false;
                }

            // CRLF, CR and LF all count as line breaks. Example: "a\r\nb\rc" gives 3 lines. An
            // empty value still gives one empty line, and a trailing break adds an empty line:
            // "a\n" gives 2.
            string[] lines = value.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
            if (lines.Length < MinimumLineCount)
            {
                // The message uses singular or plural to match the bound; a minimum of 1 gives "at
                // least 1 line".
                m_ErrorText = string.Format("There must be at least {0} {1}.", MinimumLineCount, 1 == MinimumLineCount ? "line" : "lines");
                return false;
            }
            if (lines.Length > MaximumLineCount)
            {
                m_ErrorText = string.Format("There may not be more than {0} {1}.", MaximumLineCount, 1 == MaximumLineCount ? "line" : "lines");
                return false;
            }
            // Example: maximum 3, a value with 2 lines, and CheckIfNotMaxiLineCount set: the value
            // fails until it is confirmed.
            if (lines.Length < MaximumLineCount && CheckIfNotMaxiLineCount && !checkStatus)
            {
                m_ErrorText = "The value must be validated.";
                return false;
            }

            for (int n = 0; n < lines.Length; ++n)
            {
                // This tests the whole value, not the current line. A blank value has exactly one
                // line, so this branch runs once. Empty lines inside a non-blank value go to the
                // content check instead.
                if (string.IsNullOrEmpty(value))
                {
                    if (Required)
                    {
                        m_ErrorText = "This field is required. It cannot be left blank.";
                        return false;
                    }
                    // A blank, optional field with CheckBlank set, which is the default, needs
                    // confirmation. With CheckBlank clear it passes with no error.
                    if (CheckBlank && !checkStatus) {
                        m_ErrorText = "The value must be validated.";
                        return false;
                    }
                }
                else
                {
                    // CheckNotBlank applies only to optional fields. Since it tests the whole
                    // value, the first line decides it.
                    if (!Required && CheckNotBlank && !checkStatus)
                    {
                        m_ErrorText = "The value must be validated.";
                        return false;
                    }
                    // Checks this one line's content. Note the argument order of the overload:
                    // document comes before lastDocument.
                    m_ErrorText = IsValid(document, lastDocument, fieldIndex, lines[n]);
                    if (!string.IsNullOrEmpty(m_ErrorText))
                    {
                        m_ErrorText = "Line " + (1 + n) + ": " + m_ErrorText;
                        return false;
                    }
                }
            }
            return string.IsNullOrEmpty(m_ErrorText);
        }

        /// <summary>
        /// Check the value against a set of rules.
        /// </summary>
        internal string IsValid(ICbDocument document, ICbDocument lastDocument, int fieldIndex, string value)
        {
            string error = string.Empty;
            // A specialised text type does its own check. It is given the previous document's
            // stored value for this field, or an empty string when there is no previous document.
            if (TextType.Id != new TextTypeFormat().Id)
                error = TextType.IsValid(m_BatchName, document, lastDocument == null ? string.Empty : lastDocument.GetIndexDataValue(fieldIndex), value);
            else
            {
                // For the plain format type, length is checked first, so the mask is tested only
                // on values that are long enough, and an empty mask skips the mask test.
                if (value.Length < MinimumLength)
                    error = string.Format("The length of the value must be at least {0}.", MinimumLength);
                else if (0 < Mask.Length)
                {
                    ExpandedMask expandedMask = new ExpandedMask(Mask);
                    // Because the length check has already passed, this equals value.Length.
                    // Example: MinimumLength 4 and "ABCDE" gives 5.
                    int lengthCheck = Math.Max(MinimumLength, value.Length);
                    int maskCheck = expandedMask.Validate(value, lengthCheck, CustomCharacterMask, StringComparison.CurrentCultureIgnoreCase);
                    // If Validate returns less than lengthCheck, the value does not match. The
                    // comparison ignores case according to the current culture.
                    if (maskCheck < lengthCheck)
                    {
                        error = string.Format("The value doesn't match the validation mask:\r\n    {0}", ValidateMask.Instance.Localize(Mask));
                        if (expandedMask.MaskHasCustomCharacter)
                        {
                            // Lists the classes the custom mask character accepts, each with a
                            // leading ", ". Substring(2) then drops the first separator. Example:
                            // uppercase and numeric give ", A-Z, 0-9", shown as "A-Z, 0-9". Extra
                            // characters are appended with no separator between them, so "-" and
                            // "/" give "-/".
                            string s = string.Empty;
                            if (CustomCharacterMask.UppercaseLetter)
                                s += ", A-Z";
                            if (CustomCharacterMask.LowercaseLetter)
                                s += ", a-z";
                            if (CustomCharacterMask.Numeric)
                                s += ", 0-9";
                            if (0 < CustomCharacterMask.Characters.Length)
                            {
                                s += ", ";
                                foreach (string c in CustomCharacterMask.Characters)
                                    s += c;
                            }
                            if (0 < s.Length)
                                error += "\r\n" +
                                    "where custom characters are: " + s.Substring(2);
                        }
                    }
                }
            }
            return error;
        }

        #endregion // Conversion / validation.

        #region Controls.

        /// <summary>
        /// Builds the input field for this rule and relays its FocusChanged and ValueChanged events
        /// as the rule's own. The view flag is false for view 1 or 2. The new control replaces
        /// m_Control, which later calls use.
        /// </summary>
        public Control CreateControl(string batchName, GetCurrentDocument getCurrentDocument, int id)
        {
            m_Control = new FldMultiLine(this, id, Label, batchName, getCurrentDocument, CursorInfo, 1 != View && 2 != View, Uppercase, LineCount);
            m_Control.FocusChanged += new EventHandler(OnFocusChanged);
            m_Control.ValueChanged += new EventHandler(OnValueChanged);
            return m_Control;
        }

        /// <summary>
        /// The handler is copied to a local so an unsubscribe between the null test and the call
        /// cannot cause a null call. The rule, not the control, is passed as the sender.
        /// </summary>
        void OnFocusChanged(object sender, EventArgs e)
        {
            EventHandler focusChanged = FocusChanged;
            if (null != focusChanged) focusChanged(this, e);
        }

        void OnValueChanged(object sender, EventArgs e)
        {
            EventHandler valueChanged = ValueChanged;
            if (null != valueChanged) valueChanged(this, e);
        }

        public Control Control { get { return m_Control; } }

        public bool CheckStatus { get { return m_CheckStatus; } set { m_CheckStatus = value; } }

        /// <summary>
        /// Reads and writes the control's text directly, so CreateControl must have run first.
        /// </summary>
        public string Text { get { return m_Control.Text; } set { m_Control.Text = value; } }

        public string ErrorText { get { return m_ErrorText; } }

        public DisplayInfo DisplayInfo
        {
            get
            {
                return new DisplayInfo(SelectionType, ImageSizeCm, ClipCm, ZoomType, Alignment, FontSize);
            }
        }

        /// <summary>
        /// A three-state result. The first check passes confirmation as given, so it fails only on
        /// content; such content is Invalid. Valid content is then checked again with the real
        /// m_CheckStatus: Validated if it passes, otherwise Valid, meaning correct but not yet
        /// confirmed. ErrorText keeps the message from the last IsValid call that ran.
        /// </summary>
        public Validity ShowValidity(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string[] indexFieldValues)
        {
            Validity checkStatusValidity = Validity.Invalid;
            if (IsValid(lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, true))
                checkStatusValidity = IsValid(lastDocument, document, fieldIndex, m_Control.Text, indexFieldValues, m_CheckStatus) ?
                    Validity.Validated : Validity.Valid;
            m_Control.ShowValidity(checkStatusValidity, document);
            return checkStatusValidity;
        }

        #endregion // Controls.

        #region IValidateRuleExtract Members

        /// <summary>
        /// Extraction is offered exactly when OCR is turned on for this field.
        /// </summary>
        public bool ExtractEnabled { get { return m_Ocr; } }
        /// <summary>
        /// Extract tifFileName into control.
        /// </summary>
        /// <param name="tifFileName"></param>
        /// <param name="snippetPx">Snippet part to extract pixels.</param>
        /// <param name="documentNumber">Document number.</param>
        /// <param name="documentPageCount">Document page count.</param>
        /// <param name="documentSheetCount">Document sheet count.</param>
        /// <param name="indexFieldValues">Index field values.</param>
        /// <param name="originalFileName">Original file name.</param>
        public void Extract(string tifFileName, Rectangle snippetPx, int documentNumber, int documentPageCount, int documentSheetCount, 
            string[] indexFieldValues, string originalFileName)
        {
            // A zero width or height means no region was drawn. A default 5 cm by 3 cm box is then
            // used at the image's DPI, keeping the given X and Y. Example at 300 DPI:
            // 300/2.54*5+0.5 gives 591 pixels wide, and 300/2.54*3+0.5 gives 354 high, after
            // truncation.
            bool useSnippetImageSize = snippetPx.Width == 0 || 0 == snippetPx.Height;
            GALRANIA.Common.Tiff tif = new GALRANIA.Common.Tiff(tifFileName);
            int resolution = tif.Resolution;
            if (useSnippetImageSize)
            {
                snippetPx.Width = (int)(tif.Resolution / 2.54f * 5.0f + 0.5f);
                snippetPx.Height = (int)(tif.Resolution / 2.54f * 3.0f + 0.5f);
            }
            // Cuts out the region with the OCR brightness inverted to 255 minus Brightness, then
            // thickens strokes, and writes the result to a new temp TIFF. The bitmap is disposed
            // once saved, because only the file goes to the OCR call.
            tif.Bitmap = GALRANIA.Common.BitmapExt.Snippet(tif.Bitmap, snippetPx, true, 255 - OcrSettings.Brightness, OcrSettings.DropOut);
            tif.Bitmap = GALRANIA.Common.BitmapExt.Thicken(tif.Bitmap, OcrSettings.HorizontalThickness, OcrSettings.VerticalThickness, null);
            string snippetFileName = GALRANIA.Common.TempDirectory.NewFileName(".tif");
            tif.Save(snippetFileName);
            tif.DisposeBitmap();

            int minX, minY, maxY;
            TextBy[] textsBy = new TextBy[0];
            // The text and replacement of each pair are formulas, evaluated with line number 1 and
            // the batch context stored by StartValidate, which must therefore run first. When
            // Replace is off, the OCR call gets an empty array.
            if (OcrSettings.Replace)
            {
                textsBy = new TextBy[OcrSettings.TextBy.Length];
                for (int n = 0; n < textsBy.Length; ++n)
                    textsBy[n] = new TextBy(
                        Evaluate(OcrSettings.TextBy[n].Text, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, 
                            m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName), 
                        Evaluate(OcrSettings.TextBy[n].By, 1, m_JobName, m_BatchName, m_BatchDocumentCount, m_BatchPageCount, m_BatchSheetCount, 
                            m_ExportStart, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName));
            }
            string[] snippetText = Tocr.OcrFile(snippetFileName, resolution, OcrSettings, out minX, out minY, out maxY,
                textsBy, OcrSettings.OcrFormatter, useSnippetImageSize);
            // With the default box, only the first space-separated word of the first OCR line is
            // typed; for example, "ABC 123" gives "ABC". Otherwise all lines are joined with "\n",
            // which IsValid splits back into lines.
            m_Control.Type(useSnippetImageSize && 0 < snippetText.Length ? (snippetText[0] + ' ').Split(' ')[0] : string.Join("\n", snippetText));
        }

        /// <summary>
        /// Evaluates one formula with the given batch and document values. Any exception is
        /// swallowed and gives an empty string, so a bad formula quietly becomes an empty text or
        /// replacement.
        /// </summary>
        static string Evaluate(string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, 
            DateTime batchExportTime, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
        {
            string result = string.Empty;
            try
            {
                result = EvaluateSetFieldValue.Instance.Evaluate(formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, 
                    batchExportTime, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName);
            }
            catch (Exception)
            {
            }
            return result;
        }

        #endregion
    }
}
