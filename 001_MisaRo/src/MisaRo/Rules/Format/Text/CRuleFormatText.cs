using System;
using MisaRoLib;
using GALRANIA;
using GALRANIA.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Format.Text
{
    /// <summary>
    /// Rule that lays out each value of one index field with a text output format and alignment;
    /// values that cannot be formatted are dropped.
    /// </summary>
    class CRuleFormatText : IExtractRule, IFormatRule
    {
        /// <summary>
        /// Stored as an int by Serialize, so existing members must keep their order; Near shows as
        /// Left and Far as Right in the summary.
        /// </summary>
        internal enum Alignment
        {
            Near,
            Far
        }
        internal bool On;
        internal string IndexFieldName;
        internal string OutputFormat;
        internal Alignment HAlignment;
        internal string Example;
  
        public Guid Id
        {
            // A fixed Guid, so a saved rule stays tied to this class; changing it would orphan
            // stored rules.
            get { return new Guid("33034BF0-E9DD-4d27-96F8-2A99896B57CC"); }
        } // "Format text"

        public string Name
        {
            get { return "Format text"; }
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
        /// Summary text such as "Field: &lt;format&gt;, Right"; if the format cannot be localised,
        /// only the alignment follows the field name.
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            string settings = string.Format("{0}:", IndexFieldName);

            try
            {
                // The menu is refreshed with the current field names before Localize is called.
                EvaluateTextOutputFormat.Instance.UpdateMenu(null, null, indexFieldNames);
                settings += " " + EvaluateTextOutputFormat.Instance.Localize(OutputFormat);
            }
            catch (Exception) { }

            settings += ", " + ((Alignment.Far == HAlignment) ? "Right" : "Left");

            return settings;
        }

        internal CRuleFormatText()
        {
            On             = true;
            IndexFieldName = string.Empty;
            OutputFormat   = string.Empty;
            HAlignment     = Alignment.Near;
            Example        = string.Empty;
            m_Description  = string.Empty;
        }

        /// <summary>
        /// Only version 0 exists; any other version or a read failure leaves the rule with the
        /// defaults of the parameterless constructor.
        /// </summary>
        internal CRuleFormatText(Deserializer reader)
        {
            try
            {
                int version = reader.ReadInt32();
                if (version == 0)
                {
                    On              = reader.ReadBoolean();
                    IndexFieldName  = reader.ReadString();
                    OutputFormat    = reader.ReadString();
                    HAlignment      = (Alignment)reader.ReadInt32();
                    Example         = reader.ReadString();
                    m_Description   = reader.ReadString();
                }
                else
                {
                    throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception) {
                // A partial read may have set some fields already, so every field is overwritten
                // from a fresh default rule.
                CRuleFormatText defaultRule = new CRuleFormatText();
                On              = defaultRule.On;
                IndexFieldName  = defaultRule.IndexFieldName;
                OutputFormat    = defaultRule.OutputFormat;
                HAlignment      = defaultRule.HAlignment;
                Example         = defaultRule.Example;
                m_Description   = defaultRule.Description;
            }
        }

        public void Serialize(Serializer writer)
        {
            // Bump this version and add a matching reading branch whenever the written fields
            // change; the write order must match the read order.
            writer.Write(0); // CRuleFormatText serializer version.

            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(OutputFormat);
            writer.Write((int)HAlignment);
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
            using (CRuleFormatTextSetupDialog dialog = new CRuleFormatTextSetupDialog(exporters, documents, indexFieldNames, this))
            {
                // The rule is only changed on OK; cancelling keeps the previous settings.
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    IndexFieldName  = dialog.IndexFieldName;
                    OutputFormat    = dialog.OutputFormat;
                    HAlignment      = dialog.HAlignment;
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
                    string formatted = Format(value, OutputFormat, HAlignment);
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

        internal static string Format(string value, string outputFormat, Alignment hAlignment)
        {
            // Unlike the date and number rules, this goes through a static Evaluate rather than an
            // Instance; any exception goes to Apply, which drops the value.
            return EvaluateTextOutputFormat.Evaluate(outputFormat, hAlignment, value);
        }
    }
}
