/*
 * Loads and saves the Meta Tool export settings as a versioned binary record. Deserialize reads a
 * leading version number and takes the matching branch. That branch reads only the values that
 * version stored and fills the rest with defaults. Any failure along the way, including an unknown
 * version or rule Guid, lands in a catch that rebuilds the settings from constants. The rule-list
 * helpers read a count and then a type Guid plus that rule's data, which is the layout
 * SerializeRules writes. Serialize always writes version 21, and Setup prepares the shared
 * export-connector settings before opening a dialog over this object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Kofax.Eclipse.Base;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRoLib;
using MisaRo.Dialog;
using MisaRo.Rules.Edit;
using MisaRo.Rules.Extract;
using MisaRo.Rules.Format;
using MisaRo.SeparateDocuments;
using MisaRo.Rules.Validate;
using MisaRo.Rules.Validate.Field.Text;
using MisaRo.Rules.Extract.Edit.CalcDate;
using MisaRo.Rules.Extract.Edit.CalcNumber;
using MisaRo.Rules.Extract.Edit.KeepCharacters;
using MisaRo.Rules.Extract.Edit.RemoveCharacters;
using MisaRo.Rules.Extract.Edit.RemoveText;
using MisaRo.Rules.Extract.Edit.ReplaceText;
using MisaRo.Rules.Extract.Edit.SetFieldValue;
using MisaRo.Rules.Extract.Extract.AdvancedBarcode;
using MisaRo.Rules.Extract.Extract.AdvancedOcr;
using MisaRo.Rules.Extract.Extract.BlankDetection;
using MisaRo.Rules.Extract.Extract.MarkDetection;
using MisaRo.Rules.Extract.Extract.Ocr;
using MisaRo.Rules.Extract.Find.LineLineNumber;
using MisaRo.Rules.Extract.Find.LineMask;
using MisaRo.Rules.Extract.Find.LineWords;
using MisaRo.Rules.Extract.Find.Number;
using MisaRo.Rules.Extract.Find.WordMask;
using MisaRo.Rules.Extract.Message.ShowProgress;
using MisaRo.Rules.Format.Arabic;
using MisaRo.Rules.Format.Case;
using MisaRo.Rules.Format.Date;
using MisaRo.Rules.Format.Number;
using MisaRo.Rules.Format.Text;
using MisaRo.Rules.Edit.AddFile;
using MisaRo.Rules.Edit.AddFolder;
using MisaRo.Rules.Edit.Clip;

namespace MisaRo
{
    /// <summary>
    /// Holds the settings as internal fields. Deserialize fills them in place on this instance, and
    /// Serialize writes them out in one fixed order.
    /// </summary>
    class MetaToolSettings : ISerializable
    {
        // Fields
        internal ProgressSettings ProgressSettings;
        /// <summary>
        /// Versions 10 to 20 store this as a Boolean, mapped to 2 for true and 0 for false. Only
        /// version 21 stores the full Int32, and streams before version 10 leave it at 0.
        /// </summary>
        internal int Processing;
        /// <summary>
        /// Only version 21 streams carry this value, so Deserialize presets it to an empty string
        /// before reading.
        /// </summary>
        internal string DeletePageField;
        /// <summary>
        /// Read only from version 21 streams, as the Int32 that follows DeletePageField.
        /// </summary>
        internal int DeletePageFieldCondition;
        /// <summary>
        /// Streams before version 13, and the failure fallback, use the Id of a new
        /// SeparateIfIndexField here instead of a stored Guid.
        /// </summary>
        internal Guid SeparateMethod;
        /// <summary>
        /// Uses the same layout and factory as ExtractRules. Stored from version 10 on and empty
        /// before that.
        /// </summary>
        internal IExtractRule[] SeparateRules;
        internal string SeparateField;
        internal bool DeleteSeparator;
        /// <summary>
        /// Written as an Int32 and cast back without a range check, so any stored number becomes a
        /// DeleteSeparatorSide value. Defaults to Both.
        /// </summary>
        internal DeleteSeparatorSide SeparatorSide;
        /// <summary>
        /// Stored from version 14 on; false otherwise.
        /// </summary>
        internal bool KeepExpressDocuments;
        /// <summary>
        /// Stored from version 16 on; false otherwise.
        /// </summary>
        internal bool SeparateAfter;
        /// <summary>
        /// In versions 0 to 5 this holds at most one clip-editor rule derived from a stored or
        /// fixed size. From version 6 it is a full list of edit rules read through
        /// DeserializeEditRule.
        /// </summary>
        internal IEditRule[] EditRules;
        internal IExtractRule[] ExtractRules;
        /// <summary>
        /// Versions 5 to 7 store this as a plain string, and version 8 on uses
        /// ReadBase64/WriteBase64. Older streams default to a single space, while the failure
        /// fallback uses a carriage return and line feed.
        /// </summary>
        internal string LineSeparator;
        internal IValidateRule[] ValidateRules;
        /// <summary>
        /// Stored from version 7 on, right after the validate rules.
        /// </summary>
        internal bool ValidateExportInvalidBatches;
        /// <summary>
        /// Fixed at 30 unless the stream is version 12 or newer.
        /// </summary>
        internal int ValidatePanelWidth;
        /// <summary>
        /// Stored from version 11 on; empty otherwise.
        /// </summary>
        internal string InvalidErrorField;
        internal IFormatRule[] FormatRules;
        /// <summary>
        /// Stored from version 9 on, together with MergeField, directly after the format rules.
        /// </summary>
        internal bool MergeDocuments;
        internal string MergeField;
        /// <summary>
        /// Stored from version 20 on, between MergeField and the connector count; 0 otherwise.
        /// </summary>
        internal int IndexDocumentIndex;
        /// <summary>
        /// Versions 0 to 10 store a single connector inline. Version 11 on stores a counted list.
        /// Serialize writes the array's current length followed by each entry.
        /// </summary>
        internal Connector[] Connector;
        /// <summary>
        /// Stored from version 15 on, right after the connector list.
        /// </summary>
        internal bool Retry;
        /// <summary>
        /// Stored from version 17 on. Older streams keep the true assigned before reading.
        /// </summary>
        internal bool ConfirmExport;
        /// <summary>
        /// Stored from version 19 on. Older streams keep the true assigned before reading.
        /// </summary>
        internal bool ShowErrorMessage;


        #region ISerializable Members

        /// <summary>
        /// Fixed type identifier. A new Guid is parsed from the same constant on each get, so every
        /// call returns an equal value.
        /// </summary>
        public Guid TypeId
        {
            get { return new Guid( "{B531E11C-7E24-45ff-A869-A5D31A3A728D}" ); }
        }

        public string Label
        {
            get { return "Meta Tool"; }
        }

        /// <summary>
        /// Reads the version Int32, then the fields in that version's order, then brings the
        /// connector array to three entries. Every call advances the shared reader, so a branch
        /// that reads one field out of order misaligns everything after it.
        /// </summary>
        public ISerializable Deserialize( Deserializer reader )
        {
            // These are set before the try because most branches never assign them.
            // DeletePageField comes only from version 21, ProgressSettings from 18, ConfirmExport
            // from 17, ShowErrorMessage from 19 and IndexDocumentIndex from 20.
            DeletePageField = string.Empty;
            ConfirmExport = true;
            ShowErrorMessage = true;
            ProgressSettings = new ProgressSettings();
            IndexDocumentIndex = 0;

            try
            {
                // The version number decides the whole layout that follows. Serialize writes 21,
                // and any number outside 0 to 21 reaches the default branch.
                int version = reader.ReadInt32();
                switch ( version )
                {
                    // Oldest layout: the stream holds only a connector Guid and its settings. The
                    // edit list gets one clip-editor rule built from the fixed arguments 0, 2 and
                    // true, and every other field takes a default.
                    case 0:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        ExtractRules = new IExtractRule[] { };
                        EditRules = new IEditRule[] { new Rules.Edit.ClipEditor.ERuleClipEditor( 0, 2, true) };
                        LineSeparator = " ";
                        ValidateRules = new IValidateRule[] { };
                        ValidateExportInvalidBatches = false;
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = new IFormatRule[] { };
                        MergeDocuments = false;
                        MergeField = string.Empty;

                        // C# evaluates arguments left to right, so the Guid is read before the
                        // connector settings, matching the stored order.
                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // Same as version 0, except that the clip-editor's middle argument comes from
                    // a stored Int32 placed before the connector Guid, instead of the constant 2.
                    case 1:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        ExtractRules = new IExtractRule[] { };
                        EditRules = new IEditRule[] { new Rules.Edit.ClipEditor.ERuleClipEditor( 0, reader.ReadInt32(), true) };
                        LineSeparator = " ";
                        ValidateRules = new IValidateRule[] { };
                        ValidateExportInvalidBatches = false;
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = new IFormatRule[] { };
                        MergeDocuments = false;
                        MergeField = string.Empty;

                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // Version 2 adds an extract-rule list, stored ahead of the clip size.
                    case 2:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        // The extract rules must be read before the clip size Int32, because that
                        // is their order in this layout.
                        ExtractRules = DeserializeExtractRules( reader );
                        EditRules = new IEditRule[] { new Rules.Edit.ClipEditor.ERuleClipEditor( 0, reader.ReadInt32(), true) };
                        LineSeparator = " ";
                        ValidateRules = new IValidateRule[] { };
                        ValidateExportInvalidBatches = false;
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = new IFormatRule[] { };
                        MergeDocuments = false;
                        MergeField = string.Empty;

                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // From version 3 the clip setting is a flag plus a size, so the edit list can
                    // now be empty.
                    case 3:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        ExtractRules = DeserializeExtractRules( reader );
                        // DeserializeClipRule consumes both the flag and the size, whichever way
                        // the flag is set.
                        EditRules = DeserializeClipRule( reader );
                        LineSeparator = " ";
                        ValidateRules = new IValidateRule[] { };
                        ValidateExportInvalidBatches = false;
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = new IFormatRule[] { };
                        MergeDocuments = false;
                        MergeField = string.Empty;

                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // Version 4 changes only the connector, which now carries two settings blocks.
                    case 4:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        ExtractRules = DeserializeExtractRules( reader );
                        EditRules = DeserializeClipRule( reader );
                        LineSeparator = " ";
                        ValidateRules = new IValidateRule[] { };
                        ValidateExportInvalidBatches = false;
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = new IFormatRule[] { };
                        MergeDocuments = false;
                        MergeField = string.Empty;

                        // The Guid, then the first and second settings blocks, are read in
                        // argument order and passed with true to the four-argument Connector
                        // constructor.
                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), true, reader.ReadConnectorSettings(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // Version 5 adds the line separator between the clip settings and the
                    // connector.
                    case 5:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        ExtractRules = DeserializeExtractRules( reader );
                        EditRules = DeserializeClipRule( reader );
                        // Read as a plain string here; the Base64 form starts at version 8.
                        LineSeparator = reader.ReadString();
                        ValidateRules = new IValidateRule[] { };
                        ValidateExportInvalidBatches = false;
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = new IFormatRule[] { };
                        MergeDocuments = false;
                        MergeField = string.Empty;

                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), true, reader.ReadConnectorSettings(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // Version 6 replaces the clip flag and size with a full edit-rule list, now
                    // read before the extract rules, and adds validate and format rule lists.
                    case 6:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        // The edit list now precedes the extract list, the reverse of the
                        // clip-size position in versions 2 to 5.
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadString();
                        // Validate rules sit between the line separator and the connector, with
                        // format rules following them.
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = false;
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = false;
                        MergeField = string.Empty;

                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), true, reader.ReadConnectorSettings(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // Version 7 adds ValidateExportInvalidBatches right after the validate rules.
                    case 7:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadString();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = false;
                        MergeField = string.Empty;

                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), true, reader.ReadConnectorSettings(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // Version 8 matches version 7 except for how the separator is stored.
                    case 8:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        // ReadBase64 pairs with WriteBase64 in Serialize, so separators written by
                        // the current code are read back in this form.
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = false;
                        MergeField = string.Empty;

                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), true, reader.ReadConnectorSettings(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // Version 9 adds the merge flag and merge field after the format rules.
                    case 9:
                        Processing = 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = new IExtractRule[] { };
                        SeparateField = string.Empty;
                        DeleteSeparator = false;
                        SeparatorSide = DeleteSeparatorSide.Both;
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();

                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), true, reader.ReadConnectorSettings(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;

                    // Version 10 puts a separation block at the start. The method is still the
                    // SeparateIfIndexField Id, because no Guid is stored for it yet.
                    case 10:
                        // Example: a stored true gives Processing 2, and a stored false gives 0;
                        // no other value can come from this layout.
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        // The cast accepts any Int32, so a stored 7 becomes an unnamed
                        // DeleteSeparatorSide value.
                        SeparatorSide = (DeleteSeparatorSide) reader.ReadInt32();
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = 30;
                        InvalidErrorField = string.Empty;
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();
                        
                        Connector = new Connector[]
                        {
                            new Connector( reader.ReadGuid(), true, reader.ReadConnectorSettings(), reader.ReadConnectorSettings() )
                        };

                        Retry = false;
                        break;
                    // Version 11 adds InvalidErrorField and replaces the single inline connector
                    // with a counted list.
                    case 11:
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide) reader.ReadInt32();
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = 30;
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();

                        // Each entry reads itself through Connector(reader). A count of 0 yields
                        // an empty array that the padding below fills to three. A negative count
                        // makes the array allocation throw, which the catch turns into defaults.
                        int connectorInstanceCount = reader.ReadInt32();
                        Connector = new Connector[connectorInstanceCount];
                        for ( int index = 0; index < connectorInstanceCount; ++index )
                            Connector[index] = new Connector( reader );

                        Retry = false;
                        break;
                    // Version 12 stores ValidatePanelWidth instead of fixing it at 30.
                    case 12:
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = new SeparateIfIndexField().Id;
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide)reader.ReadInt32();
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();

                        int connectorCount12 = reader.ReadInt32();
                        Connector = new Connector[connectorCount12];
                        for ( int index = 0; index < connectorCount12; ++index )
                            Connector[index] = new Connector( reader );

                        Retry = false;
                        break;
                    // Version 13 stores the separation method Guid instead of assuming
                    // SeparateIfIndexField.
                    case 13:
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = reader.ReadGuid();
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide)reader.ReadInt32();
                        KeepExpressDocuments = false;
                        SeparateAfter = false;
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();

                        int connectorCount13 = reader.ReadInt32();
                        Connector = new Connector[connectorCount13];
                        for ( int index = 0; index < connectorCount13; ++index )
                            Connector[index] = new Connector( reader );

                        Retry = false;
                        break;
                    // Version 14 adds KeepExpressDocuments after the separator side.
                    case 14:
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = reader.ReadGuid();
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide)reader.ReadInt32();
                        KeepExpressDocuments = reader.ReadBoolean();
                        SeparateAfter = false;
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();

                        int connectorCount14 = reader.ReadInt32();
                        Connector = new Connector[connectorCount14];
                        for ( int index = 0; index < connectorCount14; ++index )
                            Connector[index] = new Connector( reader );

                        Retry = false;
                        break;
                    // Version 15 adds Retry after the connector list.
                    case 15:
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = reader.ReadGuid();
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide)reader.ReadInt32();
                        KeepExpressDocuments = reader.ReadBoolean();
                        SeparateAfter = false;
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();

                        int connectorCount15 = reader.ReadInt32();
                        Connector = new Connector[connectorCount15];
                        for ( int index = 0; index < connectorCount15; ++index )
                            Connector[index] = new Connector( reader );

                        Retry = reader.ReadBoolean();
                        break;
                    // Version 16 adds SeparateAfter after KeepExpressDocuments.
                    case 16:
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = reader.ReadGuid();
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide)reader.ReadInt32();
                        KeepExpressDocuments = reader.ReadBoolean();
                        SeparateAfter = reader.ReadBoolean();
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();

                        int connectorCount16 = reader.ReadInt32();
                        Connector = new Connector[connectorCount16];
                        for ( int index = 0; index < connectorCount16; ++index )
                            Connector[index] = new Connector( reader );

                        Retry = reader.ReadBoolean();
                        break;
                    // Version 17 adds ConfirmExport as the last field.
                    case 17:
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = reader.ReadGuid();
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide) reader.ReadInt32();
                        KeepExpressDocuments = reader.ReadBoolean();
                        SeparateAfter = reader.ReadBoolean();
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();

                        Int32 connectorCount17 = reader.ReadInt32();
                        Connector = new Connector[ connectorCount17 ];
                        for ( int index = 0; index < connectorCount17; ++index )
                            Connector[ index ] = new Connector( reader );

                        Retry = reader.ReadBoolean();
                        ConfirmExport = reader.ReadBoolean();
                        break;
                    // Version 18 places the progress settings at the very start of the record,
                    // before the processing flag.
                    case 18:
                        // ProgressSettings reads its own fields from the shared reader, so its
                        // length sets where the processing flag begins.
                        ProgressSettings = new ProgressSettings( reader );
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = reader.ReadGuid();
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide) reader.ReadInt32();
                        KeepExpressDocuments = reader.ReadBoolean();
                        SeparateAfter = reader.ReadBoolean();
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();
                        Int32 connectorCount18 = reader.ReadInt32();
                        Connector = new Connector[ connectorCount18 ];
                        for ( int index = 0; index < connectorCount18; ++index )
                            Connector[ index ] = new Connector( reader );

                        Retry = reader.ReadBoolean();
                        ConfirmExport = reader.ReadBoolean();
                        break;
                    // Version 19 appends ShowErrorMessage after ConfirmExport.
                    case 19:
                        ProgressSettings = new ProgressSettings( reader );
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = reader.ReadGuid();
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide) reader.ReadInt32();
                        KeepExpressDocuments = reader.ReadBoolean();
                        SeparateAfter = reader.ReadBoolean();
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();
                        Int32 connectorCount19 = reader.ReadInt32();
                        Connector = new Connector[ connectorCount19 ];
                        for ( int index = 0; index < connectorCount19; ++index )
                            Connector[ index ] = new Connector( reader );

                        Retry = reader.ReadBoolean();
                        ConfirmExport = reader.ReadBoolean();
                        ShowErrorMessage = reader.ReadBoolean();
                        break;
                    // Version 20 adds IndexDocumentIndex between the merge field and the connector
                    // count.
                    case 20:
                        ProgressSettings = new ProgressSettings( reader );
                        Processing = reader.ReadBoolean() ? 2 : 0;
                        SeparateMethod = reader.ReadGuid();
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide) reader.ReadInt32();
                        KeepExpressDocuments = reader.ReadBoolean();
                        SeparateAfter = reader.ReadBoolean();
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();
                        IndexDocumentIndex = reader.ReadInt32();
                        Int32 connectorCount20 = reader.ReadInt32();
                        Connector = new Connector[ connectorCount20 ];
                        for ( int index = 0; index < connectorCount20; ++index )
                            Connector[ index ] = new Connector( reader );

                        Retry = reader.ReadBoolean();
                        ConfirmExport = reader.ReadBoolean();
                        ShowErrorMessage = reader.ReadBoolean();
                        break;
                    // Version 21 is the layout Serialize writes, field for field. It differs from
                    // version 20 only at the start.
                    case 21:
                        ProgressSettings = new ProgressSettings( reader );
                        // Processing is now a full Int32 rather than a Boolean mapped to 2 or 0.
                        Processing = reader.ReadInt32();
                        // DeletePageField and its Int32 condition follow Processing and come
                        // before the separation method Guid.
                        DeletePageField = reader.ReadString();
                        DeletePageFieldCondition = reader.ReadInt32();
                        SeparateMethod = reader.ReadGuid();
                        SeparateRules = DeserializeExtractRules( reader );
                        SeparateField = reader.ReadString();
                        DeleteSeparator = reader.ReadBoolean();
                        SeparatorSide = (DeleteSeparatorSide) reader.ReadInt32();
                        KeepExpressDocuments = reader.ReadBoolean();
                        SeparateAfter = reader.ReadBoolean();
                        EditRules = DeserializeEditRules( reader );
                        ExtractRules = DeserializeExtractRules( reader );
                        LineSeparator = reader.ReadBase64();
                        ValidateRules = DeserializeValidateRules( reader );
                        ValidateExportInvalidBatches = reader.ReadBoolean();
                        ValidatePanelWidth = reader.ReadInt32();
                        InvalidErrorField = reader.ReadString();
                        FormatRules = DeserializeFormatRules( reader );
                        MergeDocuments = reader.ReadBoolean();
                        MergeField = reader.ReadString();
                        IndexDocumentIndex = reader.ReadInt32();
                        Int32 connectorCount = reader.ReadInt32();
                        Connector = new Connector[ connectorCount ];
                        for ( Int32 c = 0; c < connectorCount; ++c )
                            Connector[ c ] = new Connector( reader );

                        Retry = reader.ReadBoolean();
                        ConfirmExport = reader.ReadBoolean();
                        ShowErrorMessage = reader.ReadBoolean();
                        break;
                    // An unknown version throws here and is caught below, so it ends on the same
                    // defaults as any other read failure.
                    default:
                        throw new Exception( "Deserialization: Unexpected version." );
                }
            }
            catch ( Exception )
            {
                // Reached by any exception from the reader, a rule factory, a connector or the
                // version check. The stream position no longer means anything at this point, so
                // the rule lists, connectors and flags are rebuilt from constants. One
                // unrecognized rule Guid therefore replaces all of them.
                this.ProgressSettings = new ProgressSettings();
                this.Processing = 0;
                this.SeparateMethod = new SeparateIfIndexField().Id;
                this.SeparateRules = new IExtractRule[] { };
                this.SeparateField = string.Empty;
                this.DeleteSeparator = false;
                this.SeparatorSide = DeleteSeparatorSide.Both;
                this.KeepExpressDocuments = false;
                this.SeparateAfter = false;
                this.EditRules = new IEditRule[] { };
                this.ExtractRules = new IExtractRule[] { };
                // The fallback separator is a carriage return and line feed, unlike the single
                // space that versions 0 to 4 default to.
                this.LineSeparator = "\r\n";
                this.ValidateRules = new IValidateRule[] { };
                this.ValidateExportInvalidBatches = false;
                this.ValidatePanelWidth = 30;
                this.InvalidErrorField = string.Empty;
                this.FormatRules = new IFormatRule[] { };
                this.MergeDocuments = false;
                this.MergeField = string.Empty;
                this.IndexDocumentIndex = 0;

                // The fallback has one connector built from a fixed Guid and true; the padding
                // below adds two more.
                Connector = new Connector[]
                {
                    new Connector( new Guid( "{9AC3FD0C-5753-42fc-907A-587948AC9585}" ), true )
                };

                this.Retry = false;
                this.ConfirmExport = true;
                this.ShowErrorMessage = true;
            }

            // Always keep exactly three connectors: pad with empty ones or drop the surplus.
            if ( 3 != Connector.Length )
            {
                // Example: versions 0 to 10 and the fallback yield one connector, so two new
                // Connector() entries are appended and RemoveRange(3, 0) removes nothing. A stored
                // count of 5 skips the loop, and RemoveRange(3, 2) drops the last two.
                List<Connector> connectors = new List<Connector>();
                connectors.AddRange( Connector );
                while ( 3 > connectors.Count )
                    connectors.Add( new Connector() );

                connectors.RemoveRange( 3, connectors.Count - 3 );
                Connector = connectors.ToArray();
            }

            // Returns this same instance, now filled, rather than a new object.
            return this;
        }

        /// <summary>
        /// Reads the clip setting used by versions 3 to 5: a limit flag, then a size. The size is
        /// read even when the flag is false, so the reader stays aligned. Example: false, 80 gives
        /// an empty array, and true, 80 gives one clip-editor rule built from 0, 80 and true.
        /// </summary>
        private static IEditRule[] DeserializeClipRule( Deserializer reader )
        {
            List<IEditRule> editRules = new List<IEditRule>();

            bool limitOutputSize = reader.ReadBoolean();
            Int32 outputSize = reader.ReadInt32();

            if ( limitOutputSize )
                editRules.Add( new Rules.Edit.ClipEditor.ERuleClipEditor( 0, outputSize, true) );

            return editRules.ToArray();
        }

        /// <summary>
        /// Reads an Int32 count, then a Guid and that rule's data for each rule. The Guid is read
        /// as an argument before DeserializeEditRule runs, so the factory gets the reader
        /// positioned at the rule's data. A count of 0 or less gives an empty array.
        /// </summary>
        private static IEditRule[] DeserializeEditRules( Deserializer reader )
        {
            List<IEditRule> editRules = new List<IEditRule>();

            int count = reader.ReadInt32();
            for ( int index = 0; index < count; ++index )
                editRules.Add( DeserializeEditRule( reader, reader.ReadGuid() ) );

            return editRules.ToArray();
        }

        /// <summary>
        /// Compares the Guid with the Id of a freshly built instance of each known edit-rule type
        /// and constructs the first match from the reader. Any exception raised inside, including
        /// one from a rule's own reading, is discarded. An unmatched Guid and a failed read both
        /// end in the exception below, which names only the Guid.
        /// </summary>
        internal static IEditRule DeserializeEditRule( Deserializer reader, Guid ruleId )
        {
            try
            {
                if ( ruleId.Equals( new ERuleAddFile().Id ) )
                    return new ERuleAddFile( reader );
                if ( ruleId.Equals( new ERuleAddFolder().Id ) )
                    return new ERuleAddFolder( reader );
                if ( ruleId.Equals( new ERuleClip().Id ) )
                    return new ERuleClip( reader );
                if (ruleId.Equals(new Rules.Edit.ClipEditor.ERuleClipEditor().Id))
                    return new Rules.Edit.ClipEditor.ERuleClipEditor(reader);
                if (ruleId.Equals(new Rules.Edit.ImageEditor.ERuleImageEditor().Id))
                    return new Rules.Edit.ImageEditor.ERuleImageEditor(reader);
            }
            catch ( Exception )
            {
            }

            throw new Exception( string.Format( "Unable to deserialize edit rule with Id: {0}", ruleId ) );
        }

        /// <summary>
        /// Same count, Guid and data loop as DeserializeEditRules, dispatching to
        /// DeserializeExtractRule. SeparateRules and ExtractRules are both read through it.
        /// </summary>
        private static IExtractRule[] DeserializeExtractRules( Deserializer reader )
        {
            List<IExtractRule> extractRules = new List<IExtractRule>();

            int count = reader.ReadInt32();
            for ( int index = 0; index < count; ++index )
                extractRules.Add( DeserializeExtractRule( reader, reader.ReadGuid() ) );

            return extractRules.ToArray();
        }

        /// <summary>
        /// Maps a Guid to one of the edit, extract, find, message or format rule types and builds
        /// it from the reader. The checks run in order and the first equal Id wins. Failures and
        /// unknown Guids both reach the exception at the end, which Deserialize's catch turns into
        /// defaults.
        /// </summary>
        internal static IExtractRule DeserializeExtractRule( Deserializer reader, Guid ruleId )
        {
            try
            {
                if ( ruleId.Equals( new CRuleEditCalcDate().Id ) )
                    return new CRuleEditCalcDate( reader );
                if ( ruleId.Equals( new CRuleEditCalcNumber().Id ) )
                    return new CRuleEditCalcNumber( reader );
                if ( ruleId.Equals( new CRuleEditKeepCharacters().Id ) )
                    return new CRuleEditKeepCharacters( reader );
                if ( ruleId.Equals( new CRuleEditRemoveCharacters().Id ) )
                    return new CRuleEditRemoveCharacters( reader );
                if ( ruleId.Equals( new CRuleEditRemoveText().Id ) )
                    return new CRuleEditRemoveText( reader );
                if ( ruleId.Equals( new CRuleEditReplaceText().Id ) )
                    return new CRuleEditReplaceText( reader );
                if ( ruleId.Equals( new CRuleEditSetFieldValue().Id ) )
                    return new CRuleEditSetFieldValue( reader );
                if ( ruleId.Equals( new CRuleExtractAdvancedBarcode().Id ) )
                    return new CRuleExtractAdvancedBarcode( reader );
                if ( ruleId.Equals( new CRuleExtractAdvancedOcr().Id ) )
                    return new CRuleExtractAdvancedOcr( reader );
                if ( ruleId.Equals( new CRuleExtractBlankDetection().Id ) )
                    return new CRuleExtractBlankDetection( reader );
                if ( ruleId.Equals( new CRuleExtractMarkDetection().Id ) )
                    return new CRuleExtractMarkDetection( reader );
                if ( ruleId.Equals( new CRuleExtractOcr().Id ) )
                    return new CRuleExtractOcr( reader );
                if ( ruleId.Equals( new CRuleFindLineMask().Id ) )
                    return new CRuleFindLineMask( reader );
                if ( ruleId.Equals( new CRuleFindLineLineNumber().Id ) )
                    return new CRuleFindLineLineNumber( reader );
                if ( ruleId.Equals( new CRuleFindNumber().Id ) )
                    return new CRuleFindNumber( reader );
                if ( ruleId.Equals( new CRuleFindWordMask().Id ) )
                    return new CRuleFindWordMask( reader );
                if ( ruleId.Equals( new CRuleMessageShowProgress().Id ) )
                    return new CRuleMessageShowProgress( reader );
                if ( ruleId.Equals( new CRuleFormatArabic().Id ) )
                    return new CRuleFormatArabic( reader );
                if ( ruleId.Equals( new CRuleFormatCase().Id ) )
                    return new CRuleFormatCase( reader );
                if ( ruleId.Equals( new CRuleFormatDate().Id ) )
                    return new CRuleFormatDate( reader );
                if ( ruleId.Equals( new CRuleFormatNumber().Id ) )
                    return new CRuleFormatNumber( reader );
                if ( ruleId.Equals( new CRuleFormatText().Id ) )
                    return new CRuleFormatText( reader );
                // This check reads Id from the CRuleFindLineWords type itself rather than from a
                // new instance.
                if ( ruleId.Equals( MisaRo.Rules.Extract.Find.LineWords.CRuleFindLineWords.Id ) )
                {
                    // A stored line-words rule is read in its own format and wrapped into a
                    // line-mask rule, so the list holds a CRuleFindLineMask. Serialize later
                    // writes that line-mask rule's Id and data, so the line-words form is not
                    // written back by this class.
                    CRuleFindLineWords w = new CRuleFindLineWords( reader );
                    CRuleFindLineMask m = new CRuleFindLineMask( w );
                    return m;
                }
            }
            catch ( Exception )
            {
            }

            throw new Exception( string.Format( "Unable to deserialize extract rule with Id: {0}", ruleId ) );
        }

        /// <summary>
        /// Reads validate rules with the same count, Guid and data layout as the other rule lists.
        /// </summary>
        private static MisaRo.Rules.Validate.IValidateRule[] DeserializeValidateRules( Deserializer reader )
        {
            List<MisaRo.Rules.Validate.IValidateRule> validateRules = new List<MisaRo.Rules.Validate.IValidateRule>();

            int count = reader.ReadInt32();
            for ( int index = 0; index < count; ++index )
                validateRules.Add( DeserializeValidateRule( reader, reader.ReadGuid() ) );

            return validateRules.ToArray();
        }

        /// <summary>
        /// Picks among the database, date, multi-line, number, quick-choice and text validate types
        /// by comparing with a new instance's Id. As in the other factories, any failure or unknown
        /// Guid ends in one exception carrying the Guid.
        /// </summary>
        internal static MisaRo.Rules.Validate.IValidateRule DeserializeValidateRule( Deserializer reader, Guid ruleId )
        {
            try
            {
                if ( ruleId.Equals( new MisaRo.Rules.Validate.Field.Database.VRuleDatabase().Id ) )
                    return new MisaRo.Rules.Validate.Field.Database.VRuleDatabase( reader );
                if ( ruleId.Equals( new MisaRo.Rules.Validate.Field.Date.VRuleDate().Id ) )
                    return new MisaRo.Rules.Validate.Field.Date.VRuleDate( reader );
                if ( ruleId.Equals( new MisaRo.Rules.Validate.Field.MultiLine.VRuleMultiLine().Id ) )
                    return new MisaRo.Rules.Validate.Field.MultiLine.VRuleMultiLine( reader );
                if ( ruleId.Equals( new MisaRo.Rules.Validate.Field.Number.VRuleNumber().Id ) )
                    return new MisaRo.Rules.Validate.Field.Number.VRuleNumber( reader );
                if ( ruleId.Equals( new MisaRo.Rules.Validate.Field.QuickChoice.VRuleQuickChoice().Id ) )
                    return new MisaRo.Rules.Validate.Field.QuickChoice.VRuleQuickChoice( reader );
                if ( ruleId.Equals( new MisaRo.Rules.Validate.Field.Text.VRuleText().Id ) )
                    return new MisaRo.Rules.Validate.Field.Text.VRuleText( reader );
            }
            catch ( Exception )
            {
            }

            throw new Exception( string.Format( "Unable to deserialize validate rule with Id: {0}", ruleId ) );
        }

        /// <summary>
        /// Reads format rules with the same count, Guid and data layout, dispatching to
        /// DeserializeFormatRule.
        /// </summary>
        private static IFormatRule[] DeserializeFormatRules( Deserializer reader )
        {
            List<IFormatRule> formatRules = new List<IFormatRule>();

            int count = reader.ReadInt32();
            for ( int index = 0; index < count; ++index )
                formatRules.Add( DeserializeFormatRule( reader, reader.ReadGuid() ) );

            return formatRules.ToArray();
        }

        /// <summary>
        /// Accepts a narrower set than DeserializeExtractRule: the edit-style rules, show-progress,
        /// and the case, date, number and text formats. A Guid for Arabic formatting or any extract
        /// or find rule throws. The edit classes must implement both IFormatRule and IExtractRule,
        /// since both factories return them.
        /// </summary>
        internal static IFormatRule DeserializeFormatRule( Deserializer reader, Guid ruleId )
        {
            try
            {
                if ( ruleId.Equals( new CRuleEditCalcDate().Id ) )
                    return new CRuleEditCalcDate( reader );
                if ( ruleId.Equals( new CRuleEditCalcNumber().Id ) )
                    return new CRuleEditCalcNumber( reader );
                if ( ruleId.Equals( new CRuleEditKeepCharacters().Id ) )
                    return new CRuleEditKeepCharacters( reader );
                if ( ruleId.Equals( new CRuleEditRemoveCharacters().Id ) )
                    return new CRuleEditRemoveCharacters( reader );
                if ( ruleId.Equals( new CRuleEditRemoveText().Id ) )
                    return new CRuleEditRemoveText( reader );
                if ( ruleId.Equals( new CRuleEditReplaceText().Id ) )
                    return new CRuleEditReplaceText( reader );
                if ( ruleId.Equals( new CRuleEditSetFieldValue().Id ) )
                    return new CRuleEditSetFieldValue( reader );
                if ( ruleId.Equals( new CRuleMessageShowProgress().Id ) )
                    return new CRuleMessageShowProgress( reader );
                if ( ruleId.Equals( new CRuleFormatCase().Id ) )
                    return new CRuleFormatCase( reader );
                if ( ruleId.Equals( new CRuleFormatDate().Id ) )
                    return new CRuleFormatDate( reader );
                if ( ruleId.Equals( new CRuleFormatNumber().Id ) )
                    return new CRuleFormatNumber( reader );
                if ( ruleId.Equals( new CRuleFormatText().Id ) )
                    return new CRuleFormatText( reader );
            }
            catch ( Exception )
            {
            }

            throw new Exception( string.Format( "Unable to deserialize format rule with Id: {0}", ruleId ) );
        }

        /// <summary>
        /// Wraps the given stream in a Serializer and writes the full record through the method
        /// below.
        /// </summary>
        internal void Serialize( string stringId, Stream output )
        {
            Serialize( new Serializer( output ) );
        }

        /// <summary>
        /// Writes the version 21 layout in exactly the order the case 21 branch reads it.
        /// Inserting, removing or reordering a write here changes what that branch must read, or
        /// later fields come back shifted.
        /// </summary>
        public void Serialize( Serializer writer )
        {
            // The version number is always 21, so Deserialize reads records written here through
            // the case 21 branch only.
            writer.Write( 21 );
            // ProgressSettings leads the record, and calling Serialize on it throws if the field
            // is null; Deserialize and its fallback both assign it.
            this.ProgressSettings.Serialize( writer );
            writer.Write( this.Processing );
            writer.Write( this.DeletePageField );
            writer.Write( this.DeletePageFieldCondition );
            writer.Write( this.SeparateMethod );
            // Each rule list goes through SerializeRules; C# array covariance lets the typed
            // arrays pass as IRule[].
            SerializeRules( writer, this.SeparateRules );
            writer.Write( this.SeparateField );
            writer.Write( this.DeleteSeparator );
            writer.Write( (Int32)this.SeparatorSide );
            writer.Write( this.KeepExpressDocuments );
            writer.Write( this.SeparateAfter );
            SerializeRules( writer, this.EditRules );
            SerializeRules( writer, this.ExtractRules );
            // Written through WriteBase64 to match ReadBase64 in versions 8 and later.
            writer.WriteBase64( this.LineSeparator );
            SerializeRules( writer, this.ValidateRules );
            writer.Write( this.ValidateExportInvalidBatches );
            writer.Write( this.ValidatePanelWidth );
            writer.Write( this.InvalidErrorField );
            SerializeRules( writer, this.FormatRules );
            writer.Write( this.MergeDocuments );
            writer.Write( this.MergeField );
            writer.Write( this.IndexDocumentIndex );
            // Writes the connector count and then each connector's own data, the counted form that
            // versions 11 and later read. After Deserialize this count is 3.
            writer.Write( this.Connector.Length );
            for ( int index = 0; index < this.Connector.Length; ++index )
                this.Connector[index].Serialize( writer );

            writer.Write( this.Retry );
            writer.Write( this.ConfirmExport );
            writer.Write( this.ShowErrorMessage );
        }

        /// <summary>
        /// Writes the Int32 count, then each rule's Id followed by its own Serialize output; the
        /// Deserialize rule loops read this back as a Guid and then the data. Example: two rules
        /// produce 2, Id1, data1, Id2, data2.
        /// </summary>
        private static void SerializeRules( Serializer writer, IRule[] rules )
        {
            writer.Write( rules.Length );

            for ( int index = 0; index < rules.Length; ++index )
            {
                writer.Write( rules[index].Id );
                rules[index].Serialize( writer ); 
            }
        }
        #endregion

        /// <summary>
        /// Creates the shared ExportConnectorSettings instance from stringId and the application's
        /// serial number and license level, then saves it. After that it shows the setup dialog
        /// modally, passing this settings object, the connector, the exporters, the job and the
        /// release data. The using block disposes the dialog once ShowDialog returns.
        /// </summary>
        internal void Setup( ExportConnector connector, string stringId, IList<IExporter> exporters, IJob job,
                                IDictionary<string, string> releaseData, IApplication licenseData )
        {
            ExportConnectorSettings.CreateInstance( stringId, licenseData.SerialNumber, licenseData.LicenseLevel );
            ExportConnectorSettings.Instance.Save();

            using ( SetupDialog dialog = new SetupDialog( this, connector, exporters, job, releaseData, licenseData ) )
                dialog.ShowDialog();
        }

        /// <summary>
        /// Stored as its Int32 value: Front, Back and Both take 0, 1 and 2 by position, and None is
        /// set to -1.
        /// </summary>
        internal enum DeleteSeparatorSide
        {
            Front,
            Back,
            Both, None = -1
        }
    }
}
