/*
 * Sets one index field to the result of evaluating an expression, optionally only for the first
 * document and only when a condition on the field values holds. Setup fills the settings from a
 * dialog and Serialize writes them as version 6. The Deserializer constructor reads versions 0 to
 * 6 and remaps the condition numbers stored by versions 3 to 5. Apply snapshots every field's
 * joined values and tests Condition. It then evaluates Value through EvaluateSetFieldValue, or
 * EvaluateSetFieldBatchValue in batch browse mode, and stores the trimmed, non-empty result lines
 * as the field's new values. Errors in the condition test propagate to the caller, while errors in
 * evaluating Value leave the field unchanged.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MisaRoLib;
using DevExpress.XtraBars;

namespace MisaRo.Rules.Extract.Edit.SetFieldValue
{
    internal class CRuleEditSetFieldValue : IExtractRule
    {
        internal bool On;
        internal string IndexFieldName;
        /// <summary>
        /// Expression evaluated by Apply; the result is split on newlines, so one evaluation can
        /// produce several field values.
        /// </summary>
        internal string Value;
        /// <summary>
        /// When true, Value is evaluated once for each existing value of the target field, not once
        /// for the whole field.
        /// </summary>
        internal bool MultiLine;
        /// <summary>
        /// When true, Apply changes only the document whose Number is 1.
        /// </summary>
        internal bool OnlyFirstDocument;
        /// <summary>
        /// Test run before the field is set; None sets the field unconditionally.
        /// </summary>
        internal ApplyCondition Condition;
        /// <summary>
        /// Field read by the comparison conditions EqualTo through LessThanOrEqualTo; Empty and
        /// NotEmpty ignore it and test the target field.
        /// </summary>
        internal string ConditionField;
        /// <summary>
        /// Expression evaluated to give the right-hand operand of the comparison conditions.
        /// </summary>
        internal string ConditionSetup;

        /// <summary>
        /// From version 6 on, the numeric values of these members are stored directly, so
        /// reordering or inserting members changes how saved rules load.
        /// </summary>
        internal enum ApplyCondition
        {
            None,
            Empty,
            NotEmpty,
            EqualTo,
            DifferentThan,
            GreaterThan,
            GreaterThanOrEqualTo,
            LessThan,
            LessThanOrEqualTo
        }

        #region IExtractRule Members

        public Guid Id { get { return (new Guid("E7767A95-52B7-4057-A701-05238A85EA6C")); } }

        public string Name { get { return ("Set Field Value"); } }

        public bool Enabled { get { return (On); } set { On = value; } }

        public string Description { get { return (m_Description); } set { m_Description = value; } }
        internal string m_Description = string.Empty;
        internal DateTime m_SetupStart = DateTime.Now;

        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            // Starts with "Field: " and appends the localized form of Value. If UpdateMenu or
            // Localize throws, the error is ignored and only the field part is returned.
            string settings = string.Format("{0}: ", IndexFieldName);

            try
            {
                EvaluateSetFieldBatchValue.Instance.UpdateMenu(null, null, indexFieldNames);
                settings += " " + EvaluateSetFieldBatchValue.Instance.Localize(Value);
            }
            catch (Exception) { };

            return (settings);
        }

        #endregion

        internal CRuleEditSetFieldValue()
        {
            On = true;
            IndexFieldName = string.Empty;
            Value = string.Empty;
            MultiLine = false;
            OnlyFirstDocument = false;
            Condition = ApplyCondition.None;
            ConditionField = string.Empty;
            ConditionSetup = string.Empty;

            m_Description = string.Empty;
        }

        // 1.0.16.2 added ConditionSetup
        // 1.0.16.200 updated for batch index fields:
        // 1.3.0.0 Changed ApplyCondition order to be consistent with filtering: Index, Operator, Constant

        private readonly int[] OldCondition = new int[] { (int)ApplyCondition.None, (int)ApplyCondition.Empty, (int)ApplyCondition.NotEmpty,
                                                 (int)ApplyCondition.GreaterThan, (int)ApplyCondition.GreaterThanOrEqualTo,
                                                 (int)ApplyCondition.LessThan, (int)ApplyCondition.LessThanOrEqualTo
                                                };
        /// <summary>
        /// Each case reads exactly the fields that version wrote, in the same order. Versions 3 to
        /// 5 stored the condition as an index into an older order that had no EqualTo or
        /// DifferentThan, and OldCondition translates it: stored 3 becomes GreaterThan and stored 6
        /// becomes LessThanOrEqualTo. A stored number above 6 throws and lands in the catch.
        /// </summary>
        internal CRuleEditSetFieldValue(Deserializer reader)
        {
            try
            {
                // default values first if they're not included in the older versions.
                MultiLine = false;
                // These are preset because the switch assigns only what each version stored:
                // MultiLine and Condition first appear in version 3, ConditionSetup in version 4
                // and ConditionField in version 5.
                Condition = ApplyCondition.None;
                ConditionField = string.Empty;
                ConditionSetup = string.Empty;

                int version = reader.ReadInt32();
                switch (version)
                {
                    case 0:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Value = reader.ReadString();
                        OnlyFirstDocument = false;
                        m_Description = string.Empty;
                        break;
                    case 1:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Value = reader.ReadString();
                        OnlyFirstDocument = false;
                        m_Description = reader.ReadString();
                        break;
                    case 2:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Value = reader.ReadString();
                        OnlyFirstDocument = reader.ReadBoolean();
                        m_Description = reader.ReadString();
                        break;
                    case 3:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Value = reader.ReadString();
                        MultiLine = reader.ReadBoolean();
                        OnlyFirstDocument = reader.ReadBoolean();
                        Condition = (ApplyCondition)OldCondition[reader.ReadInt32()];
                        m_Description = reader.ReadString();
                        break;
                    case 4:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Value = reader.ReadString();
                        MultiLine = reader.ReadBoolean();
                        OnlyFirstDocument = reader.ReadBoolean();
                        Condition = (ApplyCondition)OldCondition[reader.ReadInt32()];
                        ConditionSetup = reader.ReadString();
                        m_Description = reader.ReadString();
                        break;
                    case 5:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Value = reader.ReadString();
                        MultiLine = reader.ReadBoolean();
                        OnlyFirstDocument = reader.ReadBoolean();
                        Condition = (ApplyCondition)OldCondition[reader.ReadInt32()];
                        ConditionField = reader.ReadString();
                        ConditionSetup = reader.ReadString();
                        m_Description = reader.ReadString();
                        break;
                    case 6:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Value = reader.ReadString();
                        MultiLine = reader.ReadBoolean();
                        OnlyFirstDocument = reader.ReadBoolean();
                        // Version 6 stores the current enum value itself, so no remapping is
                        // needed.
                        Condition = (ApplyCondition)reader.ReadInt32();
                        ConditionField = reader.ReadString();
                        ConditionSetup = reader.ReadString();
                        m_Description = reader.ReadString();
                        break;
                    default:
                        throw (new Exception("Deserialization: Unexpected version."));
                }
            }
            catch (Exception)
            {
                // Any failure, including an unknown version or an out-of-range condition index,
                // resets every setting to the default constructor's values.
                CRuleEditSetFieldValue Default = new CRuleEditSetFieldValue();
                On = Default.On;
                IndexFieldName = Default.IndexFieldName;
                Value = Default.Value;
                MultiLine = Default.MultiLine;
                OnlyFirstDocument = Default.OnlyFirstDocument;
                Condition = Default.Condition;
                ConditionField = Default.ConditionField;
                ConditionSetup = Default.ConditionSetup;
                m_Description = Default.Description;
            }
        }

        public void Serialize(Serializer writer)
        {
            // The field order written here must match case 6 of the reading constructor; if the
            // written fields change, raise this number and add a matching case there.
            writer.Write(6); // Version = 6;
            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(Value);
            writer.Write(MultiLine);
            writer.Write(OnlyFirstDocument);
            writer.Write((int)Condition);
            writer.Write(ConditionField);
            writer.Write(ConditionSetup);
            writer.Write(m_Description);
        }

        public override string ToString()
        {
            return (Name);
        }

        public bool Setup
        (
            DateTime setupStart,
            IList<Kofax.Eclipse.Base.IExporter> exporters,
            GALRANIA.Common.ProgressSettings progressSettings,
            BrowseMode browseMode,
            string jobName,
            string batchName,
            ICbDocument[] documents,
            int currentDocument,
            int currentPage,
            List<string> indexFieldNames
        )
        {
            // The dialog receives documents[currentDocument], so currentDocument must be a valid
            // index into documents. Settings are copied back only on OK, and the return value
            // reports whether they were.
            using (CRuleEditSetFieldValueSetupDialog setupDialog = new CRuleEditSetFieldValueSetupDialog(exporters, browseMode, jobName, batchName, documents[currentDocument], indexFieldNames, this))
            {
                if (System.Windows.Forms.DialogResult.OK == setupDialog.ShowDialog())
                {
                    IndexFieldName = setupDialog.IndexFieldName;
                    Value = setupDialog.Value;
                    MultiLine = setupDialog.MultiLine;
                    OnlyFirstDocument = setupDialog.OnlyFirstDocument;
                    Condition = setupDialog.Condition;
                    ConditionField = setupDialog.ConditionField;
                    ConditionSetup = setupDialog.ConditionSetup;
                    Description = setupDialog.Description;
                    return (true);
                }
            }
            return (false);
        }

        public void StartExtract() { }

        public void EndExtract() { }

        public void Apply
        (
         bool exporting,
         IList<Kofax.Eclipse.Base.IExporter> exporters,
         GALRANIA.Common.ProgressSettings progressSettings,
         string progressLevel,
        BrowseMode browseMode,
        string jobName,
        string batchName,
        int batchDocumentCount,
        int batchPageCount,
        int batchSheetCount,
        DateTime batchExportTime,
        int batchPageNumber,
        ICbDocument document,
        DateTime documentExportTime,
        int pageNumber,
        ref IndexInfo[] indexInfo
        )
        {
            // With OnlyFirstDocument set, every document whose Number is not 1 passes through
            // unchanged.
            if (OnlyFirstDocument == false || document.Number == 1)
            {
                // Looked up once per document and passed to every evaluation below.
                string originalFileName = OriginalFileName(document);

                // Replace the fields value
                int index = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);

                bool apply = true;

                // Snapshot of every field's values joined with newlines, in indexInfo order, which
                // the evaluators receive as the field values. In the MultiLine branch, its entry
                // at index is overwritten for each value in turn.
                List<string> values = indexInfo.Select(idxInfo => idxInfo.AllValues("\n")).ToList();

                // Exceptions raised in this switch, such as an empty ConditionSetup or a
                // non-numeric operand, are not caught here, so Apply exits before the field is
                // touched.
                switch (Condition)
                {
                    // Empty and NotEmpty test the field being set (IndexFieldName), joined with
                    // newlines, not ConditionField.
                    case ApplyCondition.Empty:
                        apply = string.IsNullOrEmpty(indexInfo[index].AllValues("\n"));
                        break;
                    case ApplyCondition.NotEmpty:
                        apply = !string.IsNullOrEmpty(indexInfo[index].AllValues("\n"));
                        break;
                    case ApplyCondition.EqualTo:
                        // 1.0.16.2 added ConditionSetup
                        // 1.0.16.200 Support for batch index field evaluation
                        // 1.3.0.0 Fixed wrong current document
                        string equalToOperandSample = (BrowseMode.Batch == browseMode) ? EvaluateSetFieldBatchValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, batchPageNumber, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)
                                    : EvaluateSetFieldValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName);
                        // ConditionSetup is evaluated as value number 1 and compared as text,
                        // ordinally and case-sensitively, with all ConditionField values joined by
                        // newlines. An empty ConditionSetup is allowed for this test.
                        apply =  ConvertToString(indexInfo) == equalToOperandSample;
                        break;
                    case ApplyCondition.DifferentThan:
                        // 1.0.16.2 added ConditionSetup
                        // 1.0.16.200 Support for batch index field evaluation
                        // 1.3.0.0 Fixed wrong current document
                        string differentThanOperandSample = (BrowseMode.Batch == browseMode) ? EvaluateSetFieldBatchValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, batchPageNumber, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)
                                : EvaluateSetFieldValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName);
                        // Uses the same evaluation as EqualTo, with the result inverted.
                        apply = ConvertToString(indexInfo) != differentThanOperandSample;
                        break;
                    case ApplyCondition.GreaterThan:
                        // 1.0.16.2 added ConditionSetup
                        // 1.0.16.200 Support for batch index field evaluation
                        // 1.3.0.0 Fixed wrong current document
                        if (String.IsNullOrEmpty(ConditionSetup))
                            throw new Exception("Condition Setup: Value is not defined.");
                        string greaterThanOperandSample = (BrowseMode.Batch == browseMode) ? EvaluateSetFieldBatchValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, batchPageNumber, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)
                                : EvaluateSetFieldValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName);
                        // Only the first value of ConditionField is compared; a field with no
                        // values, or an empty operand, counts as 0.0. For example, field values
                        // ["12", "3"] against an operand "10" make GreaterThan true.
                        apply = ConvertToDouble(indexInfo) > ConvertToDouble(greaterThanOperandSample);
                        break;
                    case ApplyCondition.GreaterThanOrEqualTo:
                        // 1.0.16.2 added ConditionSetup
                        // 1.0.16.200 Support for batch index field evaluation
                        // 1.3.0.0 Fixed wrong current document
                        if (String.IsNullOrEmpty(ConditionSetup))
                            throw new Exception("Condition Setup: Value is not defined.");
                        string greaterThanOrEqualToOperandSample = (BrowseMode.Batch == browseMode) ? EvaluateSetFieldBatchValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, batchPageNumber, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)
                                : EvaluateSetFieldValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName);
                        // Equal numbers pass here: a first value "10" against an operand "10" sets
                        // apply to true.
                        apply = ConvertToDouble(indexInfo) >= ConvertToDouble(greaterThanOrEqualToOperandSample);
                        break;
                    case ApplyCondition.LessThan:
                        // 1.0.16.2 added ConditionSetup
                        // 1.0.16.200 Support for batch index field evaluation
                        // 1.3.0.0 Fixed wrong current document
                        if (String.IsNullOrEmpty(ConditionSetup))
                            throw new Exception("Condition Setup: Value is not defined.");
                        string lessThanOperandSample = (BrowseMode.Batch == browseMode) ? EvaluateSetFieldBatchValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, batchPageNumber, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)
                                : EvaluateSetFieldValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName);
                        apply = ConvertToDouble(indexInfo) < ConvertToDouble(lessThanOperandSample);
                        break;
                    case ApplyCondition.LessThanOrEqualTo:
                        // 1.0.16.2 added ConditionSetup
                        // 1.0.16.200 Support for batch index field evaluation
                        // 1.3.0.0 Fixed wrong current document
                        if (String.IsNullOrEmpty(ConditionSetup))
                            throw new Exception("Condition Setup: Value is not defined.");
                        string lessThanOrEqualToOperandSample = (BrowseMode.Batch == browseMode) ? EvaluateSetFieldBatchValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, batchPageNumber, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)
                                : EvaluateSetFieldValue.Instance.Evaluate(ConditionSetup, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName);
                        // A field with no values counts as 0.0, so it passes against any operand
                        // that is 0 or more.
                        apply = ConvertToDouble(indexInfo) <= ConvertToDouble(lessThanOrEqualToOperandSample);
                        break;
                }

                // A failing evaluation is swallowed and the field is left unchanged.
                if (apply)
                {
                    // The new values are collected separately so the field keeps its old values if
                    // an evaluation throws part-way through.
                    List<string> indexValues = new List<string>();

                    // 1.1.5.0 Skip reapply when there's an error
                    try
                    {
                        if (MultiLine)
                        {
                            // Each existing value is evaluated on its own: the snapshot entry for
                            // the target field is replaced by that single value, and the evaluator
                            // gets its 1-based number. For example, values ["a", "b"] produce two
                            // evaluations numbered 1 and 2, and all resulting lines are appended
                            // in order. A field with no values produces no evaluations and ends up
                            // empty.
                            for (int multiLineIndex = 0; multiLineIndex < indexInfo[index].Values.Length; ++multiLineIndex)
                            {
                                values[index] = indexInfo[index].Values[multiLineIndex];
                                indexValues.AddRange(Lines((BrowseMode.Batch == browseMode) ? EvaluateSetFieldBatchValue.Instance.Evaluate(Value, multiLineIndex + 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, batchPageNumber, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)
                                    : EvaluateSetFieldValue.Instance.Evaluate(Value, multiLineIndex + 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)));
                            }
                        }
                        else
                        {
                            // Without MultiLine, Value is evaluated once, as number 1, against the
                            // full joined snapshot.
                            indexValues.AddRange(Lines((BrowseMode.Batch == browseMode) ? EvaluateSetFieldBatchValue.Instance.Evaluate(Value, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, batchPageNumber, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)
                                : EvaluateSetFieldValue.Instance.Evaluate(Value, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount, GALRANIA.Common.Utilities.DocumentSheetCount(document), values.ToArray(), originalFileName)));
                        }
                        // Reached only when every evaluation succeeded; the new lines replace all
                        // previous values of the field.
                        indexInfo[index].Values = indexValues.ToArray();
                    }
                    catch (Exception) { }
                }
            }
        }

        // 1.0.0.181 Support for OnlyFirstDocument
        // 1.0.16.200 Moved for the batch index field evaluation support
        private static string OriginalFileName(ICbDocument document)
        {
            // Returns the InputFileName property of page 1, or an empty string when the document
            // has no pages, page 1 is not an IPageEx, or the property is missing or null.
            string originalFileName = string.Empty;
            if (0 < document.PageCount)
            {
                Kofax.Eclipse.Base.IPageEx page = document.GetPage(1) as Kofax.Eclipse.Base.IPageEx;
                if (page != null)
                {
                    // When the key is missing, TryGetValue leaves originalFileName null, so both a
                    // missing key and a stored null become empty here.
                    if (!page.Properties.TryGetValue("InputFileName", out originalFileName)
                        || (null == originalFileName))
                    {
                        originalFileName = string.Empty;
                    }
                }
            }
            return (originalFileName);
        }

        // 1.0.16.2 Added
        private string ConvertToString(MisaRoLib.IndexInfo[] indexInfo)
        {
            // Comparison conditions need a ConditionField, and an empty one throws before any
            // lookup is made.
            if (string.IsNullOrEmpty(ConditionField))
                throw new Exception("Condition Setup: No Index field selected.");
            int index = ExtractUtilities.GetIndex(indexInfo, ConditionField);
            return indexInfo[index].AllValues("\n");
        }

        // 1.0.16.2 Added
        private double ConvertToDouble(MisaRoLib.IndexInfo[] indexInfo)
        {
            if (string.IsNullOrEmpty(ConditionField))
                throw new Exception("Condition Setup: No Index field selected.");

            int index = ExtractUtilities.GetIndex(indexInfo, ConditionField);
            try
            {
                // Only the first value counts, and a field with no values gives 0.0. Any parse
                // failure, including one from the string overload, is rethrown with a message
                // naming ConditionField.
                return (0 == indexInfo[index].Values.Length) ? 0.0 : ConvertToDouble(indexInfo[index].Values[0]);
            }
            catch (Exception)
            {
                throw (new Exception(string.Format("Condition Setup: Index field '{0}': Invalid value.", ConditionField)));
            }
        }

        // 1.0.16.2 Added
        private double ConvertToDouble(string operand)
        {
            try
            {
                return (string.IsNullOrEmpty(operand)) ? 0.0 : Convert.ToDouble(operand);
            }
            catch (Exception)
            {
                throw (new Exception("Condition Setup: Value: Invalid value."));
            }
        }

        // 1.1.4.0 This function replaces split('\n')
        // 
        // R.1.0.
        // Removes empty lines.
        // Trims all lines.

        private static IEnumerable<string> Lines(string value)
        {
            // Splits on the newline character only, so a carriage return before it is removed by
            // Trim. For example, " A " + CR + LF + CR + LF + "B" gives ["A", "B"]; a null or empty
            // value gives an empty list.
            List<string> newLines = new List<string>();
            if (!string.IsNullOrEmpty(value))
            {
                newLines.AddRange(value.Split(new char[] { '\n' }).Select(line => line.Trim()).Where(trimmedLine => !string.IsNullOrEmpty(trimmedLine)));
            }
            return (newLines);
        }
    }
}
