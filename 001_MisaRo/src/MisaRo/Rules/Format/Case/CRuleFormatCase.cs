using System;
using MisaRoLib;
using GALRANIA;
using GALRANIA.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Format.Case
{
    /// <summary>
    /// Rule that changes the letter case of every value of one index field; values that cannot be
    /// formatted are dropped from the field.
    /// </summary>
    class CRuleFormatCase : IExtractRule, IFormatRule
    {
        /// <summary>
        /// Stored as an int by Serialize, so existing members must keep their order and new ones go
        /// at the end.
        /// </summary>
        internal enum Case
        {
            Upper,
            Lower,
            /// <summary>
            /// Word capitalises the first character and every character that follows a space, and
            /// lowers all others.
            /// </summary>
            Word
        }

        internal bool On;
        internal string IndexFieldName;
        internal Case OutputCase;
        internal string Example;

        /// <summary>
        /// A fixed Guid, so a saved rule stays tied to this class; changing it would orphan stored
        /// rules.
        /// </summary>
        public Guid Id { get { return new Guid("308C194A-3B0A-4130-8A37-594BD1B64517"); } }
        public string Name { get { return "Format case"; } }

        public  bool Enabled
        {
            get { return On; }
            set { On = value; }
        }
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        internal string m_Description = string.Empty;

        /// <summary>
        /// Summary text for the rule list, for example "Invoice: Word".
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            string settings = string.Format("{0}:", IndexFieldName);

            settings += " " + OutputCase;

            return settings;
        }

        internal CRuleFormatCase()
        {
            On              = true;
            IndexFieldName  = string.Empty;
            OutputCase      = Case.Upper;
            Example         = string.Empty;
            m_Description   = string.Empty;
        }

        /// <summary>
        /// Reads the layout written by Serialize for any known version; any failure, including an
        /// unknown version, leaves the rule with the defaults of the parameterless constructor
        /// rather than throwing.
        /// </summary>
        internal CRuleFormatCase(Deserializer reader)
        {
            try
            {
                switch (reader.ReadInt32())
                {
                    // Version 0 had no description, so it starts empty.
                    case 0:
                        On              = reader.ReadBoolean();
                        IndexFieldName  = reader.ReadString();
                        OutputCase      = (Case)reader.ReadInt32();
                        Example         = reader.ReadString();
                        m_Description   = string.Empty;
                        break;
                    case 1:
                        On              = reader.ReadBoolean();
                        IndexFieldName  = reader.ReadString();
                        OutputCase      = (Case)reader.ReadInt32();
                        Example         = reader.ReadString();
                        m_Description   = reader.ReadString();
                        break;
                    default:
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception) {
                // A partial read may have set some fields already, so every field is overwritten
                // from a fresh default rule to avoid a mix of stored and default values.
                CRuleFormatCase defaultRule = new CRuleFormatCase();
                On              = defaultRule.On;
                IndexFieldName  = defaultRule.IndexFieldName;
                OutputCase      = defaultRule.OutputCase;
                Example         = defaultRule.Example;
                m_Description   = defaultRule.Description;
            }
        }

        public void Serialize(Serializer writer)
        {
            // Bump this version and add a matching case to the reading constructor whenever the
            // written fields change; the write order must match the read order.
            writer.Write(1); // CRuleFormatCase serializer version.

            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write((int)OutputCase);
            writer.Write(Example);
            writer.Write(m_Description);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Prompt the user for rule configuration.
        /// </summary>
        /// <param name="setupStart">Start time for this setup.</param>
        /// <param name="exporters">The exporters that are in effect for the current batch.</param>
        /// <param name="progressSettings"></param>
        /// <param name="browseMode">The browse mode of this dialog.</param>
        /// <param name="jobName">The name of the job that is currently open.</param>
        /// <param name="batchName">The name of the batch that is currently open.</param>
        /// <param name="documents">The documents that are in the current batch.</param>
        /// <param name="currentDocument">The index of the currently browsed document.</param>
        /// <param name="currentPage">The zero-based number of the current page.  This may be -1 if no page is selected.</param>
        /// <param name="indexFieldNames">The index field names in the batch class.</param>
        /// <returns>True if the rule was configured; otherwise, false.</returns>
        public bool Setup(DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
        {
            // Prompt the user for rule settings.
            using (CRuleFormatCaseSetupDialog dialog = new CRuleFormatCaseSetupDialog(exporters, documents, indexFieldNames, this))
            {
                // The rule is only changed on OK, so cancelling leaves the previous settings in
                // place. On is not taken from the dialog.
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    IndexFieldName  = dialog.IndexFieldName;
                    OutputCase      = dialog.OutputCase;
                    Example         = dialog.Example;
                    Description     = dialog.Description;

                    return true;
                }
            }

            // Setup cancelled by the user.
            return false;
        }

        /// <summary>
        /// Called by after each batch has been browsed or exported and before
        /// a batch is closed.
        /// </summary>
        public void StartExtract()
        {
        }

        /// <summary>
        /// Called by after each batch has been browsed or exported and after
        /// a batch is closed.
        /// </summary>
        public void EndExtract()
        {
        }

        /// <summary>
        /// Apply the rule to this document's index data.
        /// Also, an index line may be added, deleted, or modified.
        /// </summary>
        /// <param name="exporting">True if exporting; false if browsing.</param>
        /// <param name="exporters">The exporters that are in effect for the current batch.</param>
        /// <param name="progressSettings"></param>
        /// <param name="progressLevel">Use this name to differentiate progress bars at different levels in the hierarchy.</param>
        /// <param name="browseMode"></param>
        /// <param name="jobName">Name of the Job</param>
        /// <param name="batchName">Name of the Batch</param>
        /// <param name="batchDocumentCount">This document's Batch document count.</param>
        /// <param name="batchPageCount">This document's Batch page count.</param>
        /// <param name="batchSheetCount">This document's Batch Sheet count.</param>
        /// <param name="batchExportTime">Time of the Batch export - zero if browse mode</param>
        /// <param name="batchPageNumber">Batch page number (zero-based) of the first page of this document.  This may be -1.</param>
        /// <param name="document">The document that is being extracted.</param>
        /// <param name="documentExportTime">Time of the Batch export - zero if browse mode</param>
        /// <param name="pageNumber">The page number (zero-based) of the page that should be processed.  This is -1 when processing metadata.</param>
        /// <param name="indexInfo">The rule should change this index data to apply formatting</param>
        public void	Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo)
        {
            // The formatted values replace the field's values in place; the code here does not
            // check the index returned by GetIndex.
            int fieldIndex = Extract.ExtractUtilities.GetIndex(indexInfo, IndexFieldName);

            List<string> output = new List<string>();
            // Each value is formatted on its own, so one bad value does not stop the others.
            foreach (string value in indexInfo[fieldIndex].Values)
            {
                try
                {
                    string formatted = Format(value, OutputCase);
                    // Empty results are dropped as well as failures, so the field may end up with
                    // fewer values, or none.
                    if (!string.IsNullOrEmpty(formatted))
                    {
                        output.Add(formatted);
                    }
                }
                catch (Exception) { }
            }

            indexInfo[fieldIndex].Values = output.ToArray();
        }

        /// <summary>
        /// Throws for a Case value outside the enum, which Apply turns into a dropped value.
        /// </summary>
        internal static string Format(string value, Case outputCase)
        {
            switch (outputCase)
            {
                case Case.Upper:
                    // ToUpper and ToLower use the current culture, so results can differ by
                    // machine culture.
                    return value.ToUpper();
                case Case.Lower:
                    return value.ToLower();
                case Case.Word:
                    // Starts true so the first character is upper-cased.
                    bool upper = true;
                    char[] output = new char[value.Length];
                    for (int i = 0; i < value.Length; ++i)
                    {
                        char c = value[i];
                        output[i] = upper ? Char.ToUpper(c) : Char.ToLower(c);
                        // Only a plain space starts a new word; after tabs, hyphens or other
                        // punctuation the next letter is lowered, so "o'neil-smith" becomes
                        // "O'neil-smith".
                        upper = (' ' == c);
                    }
                    return new string(output);
                 default:
                    throw new ArgumentException("Unexpected case " + outputCase);
            }
        }
    }
}
