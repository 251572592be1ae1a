using System;
using MisaRoLib;
using GALRANIA;
using GALRANIA.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Format.Date
{
    /// <summary>
    /// Rule that parses each value of one index field with a source date format and rewrites it in
    /// an output date format; values that do not parse are dropped.
    /// </summary>
    class CRuleFormatDate : IExtractRule, IFormatRule
    {
        internal bool On;
        internal string IndexFieldName;
        internal string SourceFormat;
        internal string OutputFormat;
        internal string Example;
  
        public Guid Id
        {
            // A fixed Guid, so a saved rule stays tied to this class; changing it would orphan
            // stored rules.
            get { return new Guid("2EF83DCC-AA70-4c41-803E-6AB791AF6F97"); }
        } // "Format date"

        public string Name
        {
            get { return "Format date"; }
        }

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
        /// Summary text such as "Field: &lt;source&gt; to &lt;output&gt;". Each format part is
        /// added separately, so if one cannot be localised the other still shows.
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            string settings = string.Format("{0}:", IndexFieldName);
            try
            {
                // The menu is refreshed with the current field names before Localize is called.
                EvaluateDateInputFormat.Instance.UpdateMenu(null, null, indexFieldNames);
                settings += " " + EvaluateDateInputFormat.Instance.Localize(SourceFormat);
            }
            catch (Exception) { }
            try
            {
                EvaluateDateOutputFormat.Instance.UpdateMenu(null, null, indexFieldNames);
                settings += " to " + EvaluateDateOutputFormat.Instance.Localize(OutputFormat);
            }
            catch (Exception) { }

            return settings;
        }

        internal CRuleFormatDate()
        {
            On             = true;
            IndexFieldName = string.Empty;
            SourceFormat   = string.Empty;
            OutputFormat   = string.Empty;
            Example        = string.Empty;
            m_Description  = string.Empty;
        }

        /// <summary>
        /// Reads any known version of the layout written by Serialize; any failure, including an
        /// unknown version, leaves the rule with the defaults of the parameterless constructor.
        /// </summary>
        internal CRuleFormatDate(Deserializer reader)
        {
            try
            {
                switch (reader.ReadInt32())
                {
                    case 0:
                        On              = reader.ReadBoolean();
                        IndexFieldName  = reader.ReadString();
                        // Version 0 stored a source field name that later versions no longer use;
                        // it is read only to keep the stream position aligned.
                        string discard  = reader.ReadString(); // Source field name.
                        SourceFormat    = reader.ReadString();
                        OutputFormat    = reader.ReadString();
                        Example         = reader.ReadString();
                        m_Description   = string.Empty;
                        break;
                    case 1:
                        On              = reader.ReadBoolean();
                        IndexFieldName  = reader.ReadString();
                        SourceFormat    = reader.ReadString();
                        OutputFormat    = reader.ReadString();
                        Example         = reader.ReadString();
                        // Versions before 2 had no description.
                        m_Description   = string.Empty;
                        break;
                    case 2:
                        On              = reader.ReadBoolean();
                        IndexFieldName  = reader.ReadString();
                        SourceFormat    = reader.ReadString();
                        OutputFormat    = reader.ReadString();
                        Example         = reader.ReadString();
                        m_Description   = reader.ReadString();
                        break;
                    default:
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception) {
                // A partial read may have set some fields already, so every field is overwritten
                // from a fresh default rule.
                CRuleFormatDate defaultRule = new CRuleFormatDate();
                On              = defaultRule.On;
                IndexFieldName  = defaultRule.IndexFieldName;
                SourceFormat    = defaultRule.SourceFormat;
                OutputFormat    = defaultRule.OutputFormat;
                Example         = defaultRule.Example;
                m_Description   = defaultRule.Description;
            }
        }

        public void Serialize(Serializer writer)
        {
            // Bump this version and add a matching reading case whenever the written fields
            // change; the write order must match the read order.
            writer.Write(2); // CRuleFormatDate serializer version.

            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(SourceFormat);
            writer.Write(OutputFormat);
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
            using (CRuleFormatDateSetupDialog dialog = new CRuleFormatDateSetupDialog(exporters, documents, indexFieldNames, this))
            {
                // The rule is only changed on OK; cancelling keeps the previous settings.
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    IndexFieldName  = dialog.IndexFieldName;
                    SourceFormat    = dialog.SourceFormat;
                    OutputFormat    = dialog.OutputFormat;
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
            // The formatted values replace the field's values in place.
            int fieldIndex = Extract.ExtractUtilities.GetIndex(indexInfo, IndexFieldName);

            List<string> output = new List<string>();
            foreach (string value in indexInfo[fieldIndex].Values)
            {
                try
                {
                    string formatted = Format(value, SourceFormat, OutputFormat);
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
        /// Parses with the source format and writes with the output format; any exception goes to
        /// the caller, which drops the value.
        /// </summary>
        internal static string Format(string value, string sourceFormat, string outputFormat)
        {
            int formatIndex;
            // The index of the matched format is not used here.
            DateTime date = EvaluateDateInputFormat.Instance.Evaluate(sourceFormat, value, out formatIndex);
            return EvaluateDateOutputFormat.Instance.Evaluate(outputFormat, date);
        }
    } // CRuleFormatDate
} // MisaRo.Rules.Format.Date
