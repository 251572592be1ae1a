using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System;

namespace MisaRo.Rules.Extract.Edit.CalcNumber
{
    internal class CRuleEditCalcNumber : IExtractRule, IFormatRule
    {
        #region Fields

        internal bool On;
        internal string IndexFieldName;
        internal string Number;
        internal int Operation;
        internal string Value;
        internal string DecimalSeparator;
        internal int Decimals;
        internal bool RoundDown;
        internal int Selection;
        internal string m_Description = string.Empty;

        #endregion Fields

        #region Properties

        public Guid Id { get { return new Guid("{5853E00E-9740-4e98-AA7E-76C7C77769F2}"); } }

        public string Name { get { return "Calculate number"; } }

        public bool Enabled
        {
            get
            {
                return On;
            }
            set
            {
                On = value;
            }
        }

        public string Description { get { return m_Description; } set { m_Description = value; } }

        #endregion Properties

        #region Methods

        #region Construction

        internal CRuleEditCalcNumber()
        {
            On = true;
            IndexFieldName = string.Empty;
            Number = string.Empty;
            Operation = 0;
            Value = string.Empty;
            // Defaults follow the culture of the machine that creates the rule, so the same saved
            // rule can differ between machines only when read from a version 0 stream.
            DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            Decimals = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
            RoundDown = false;
            Selection = 0;
            m_Description = string.Empty;
        }

        /// <summary>
        /// Deserialize the object
        /// </summary>
        /// <param name="reader"></param>
        internal CRuleEditCalcNumber(Deserializer reader)
        {
            try
            {
                RoundDown = false;  // gets set in case 2
                // The leading int is the format version: version 0 has no separator or decimals
                // and takes them from the current culture, version 1 adds them, and version 2 adds
                // RoundDown.
                switch (reader.ReadInt32())
                {
                    case 0:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Number = reader.ReadString();
                        Operation = reader.ReadInt32();
                        Value = reader.ReadString();
                        DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                        Decimals = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
                        Selection = reader.ReadInt32();
                        m_Description = reader.ReadString();
                        break;

                    case 1:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Number = reader.ReadString();
                        Operation = reader.ReadInt32();
                        Value = reader.ReadString();
                        DecimalSeparator = reader.ReadString();
                        Decimals = reader.ReadInt32();
                        Selection = reader.ReadInt32();
                        m_Description = reader.ReadString();
                        break;

                    case 2:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Number = reader.ReadString();
                        Operation = reader.ReadInt32();
                        Value = reader.ReadString();
                        DecimalSeparator = reader.ReadString();
                        Decimals = reader.ReadInt32();
                        RoundDown = reader.ReadBoolean();
                        Selection = reader.ReadInt32();
                        m_Description = reader.ReadString();
                        break;

                    default:
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                var defaults = new CRuleEditCalcNumber();
                On = defaults.On;
                IndexFieldName = defaults.IndexFieldName;
                Number = defaults.Number;
                Operation = defaults.Operation;
                Value = defaults.Value;
                DecimalSeparator = defaults.DecimalSeparator;
                Decimals = defaults.Decimals;
                RoundDown = defaults.RoundDown;
                Selection = defaults.Selection;
                m_Description = defaults.Description;
            }
        }

        /// <summary>
        /// Serialize the object
        /// </summary>
        /// <param name="writer"></param>
        public void Serialize(Serializer writer)
        {
            // The version number and field order must match case 2 of the deserializing
            // constructor.
            writer.Write(2);
            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(Number);
            writer.Write(Operation);
            writer.Write(Value);
            writer.Write(DecimalSeparator);
            writer.Write(Decimals);
            writer.Write(RoundDown);
            writer.Write(Selection);
            writer.Write(m_Description);
        }

        #endregion Construction

        /// <summary>
        /// Return the rule as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Get the settings of the rule as a string. 
        /// </summary>
        /// <returns>The settings string for this rule.</returns>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            string settings = String.Format("{0}: ", this.IndexFieldName);
            try
            {
                // An Operation outside 0 to 3 throws on the array index; the catch then returns
                // the text with only the field name.
                settings += " " + this.Number + " " + (new string[] { "+", "-", "*", "/" })[this.Operation] + " " + this.Value;
            }
            catch (Exception) { }
            return settings;
        }

        /// <summary>
        /// Setup dialog
        /// </summary>
        /// <returns></returns>
        public bool Setup(DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
        {
            using (var dlg = new CRuleEditCalcNumberSetupDialog(exporters, documents, indexFieldNames, this))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    this.IndexFieldName = dlg.IndexFieldName;
                    this.Number = dlg.Number;
                    this.Operation = dlg.Operation;
                    this.Value = dlg.Value;
                    this.DecimalSeparator = dlg.DecimalSeparator;
                    this.Decimals = dlg.Decimals;
                    this.RoundDown = dlg.RoundDown;
                    this.Selection = dlg.Selection;
                    this.Description = dlg.Description;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Start the extraction. This method is called before any other method specific to a rule type.
        /// </summary>
        public void StartExtract()
        {
        }

        /// <summary>
        /// End the extraction. This method is called after all other methods specific to a rule type have been called.
        /// </summary>
        public void EndExtract()
        {
        }

        /// <summary>
        /// Apply the rule to extracted or formatted indices.
        /// </summary>
        /// <param name="exporting">Flag to indicate extraction (true) or formatting (false).</param>
        /// <param name="progressSettings"></param>
        /// <param name="progressLevel">Level between two progress messages.</param>
        /// <param name="exporters">List of exporters that are executed after the rule has been applied.</param>
        /// <param name="browseMode">Optional parameter to indicate Entry Mode or Export Folder Mode. Default is ExportFolderMode.</param>
        /// <param name="jobName">Job ID name of the document.</param>
        /// <param name="batchName">Batch ID name of the document.</param>
        /// <param name="batchDocumentCount">Documents in batch</param>
        /// <param name="batchPageCount">Total pages in batch</param>
        /// <param name="batchSheetCount">Total sheets in batch</param>
        /// <param name="batchExportTime">Batch export start time</param>
        /// <param name="batchPageNumber">Page number</param>
        /// <param name="document">Current document.</param>
        /// <param name="documentExportTime">Document export start time</param>
        /// <param name="pageNumber">Document Page number.</param>
        /// <param name="indexInfo">Index/value pairs applicable to current document (rule is executed per KTM document).</param>
        public void Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref MisaRoLib.IndexInfo[] indexInfo)
        {
            // With Selection not 0 the rule runs only for the document whose Number is 1; the
            // target field of every other document is left unchanged.
            if (0 != this.Selection && 1 != document.Number)    // If onlyFirstDoc and not the first doc of batch
                return;

            var cult = new CultureInfo(CultureInfo.CurrentCulture.Name);
            // With zero decimals the culture separator is left as is, since the format "0" never
            // prints one.
            if (0 != this.Decimals)
                cult.NumberFormat.NumberDecimalSeparator = this.DecimalSeparator;
            // An empty group separator keeps thousands marks out of the output; on input,
            // Convert.ToDecimal with this culture rejects values that contain group marks.
            cult.NumberFormat.NumberGroupSeparator = string.Empty;

            // Builds the fixed format, e.g. Decimals 2 gives "0.00" and 0 gives "0"; Decimals
            // above 9 or below 0 makes Substring throw here, outside any catch, so Apply fails.
            string decimals = (0 == this.Decimals) ? "0" : ("0.000000000".Substring(0, 2 + this.Decimals));

            // Same-valued names for the target and source let the rule overwrite the source field
            // with its own results.
            int inIndex = ExtractUtilities.GetIndex(indexInfo, this.IndexFieldName);
            int ofIndex = ExtractUtilities.GetIndex(indexInfo, this.Number);
            // The contants/index to calc on can be one or more values, but the number to calc on must be a single index
            int byIndex;
            List<decimal> constList = new List<decimal>();
            try
            {
                byIndex = ExtractUtilities.GetIndex(indexInfo, this.Value);
            }
            catch (Exception)
            {
                byIndex = -1;
            }
            if (byIndex == -1)
            {
                // A constant that does not parse throws here, outside the inner catch, so Apply
                // fails and the target field is not written.
                constList.Add(Convert.ToDecimal(this.Value, cult));
            }
            else
            {
                foreach (string s in indexInfo[byIndex].Values)
                {
                    constList.Add(Convert.ToDecimal(s, cult));
                }
            }
            decimal extract;
            List<string> joinResults = new List<string>();
            // Every constant is combined with every source value, so n constants and m values give
            // n*m results, ordered by constant first.
            foreach (decimal cons in constList)
            {
                foreach (string s in indexInfo[ofIndex].Values)
                {
                    // A source value that does not parse throws outside the try and aborts Apply.
                    extract = Convert.ToDecimal(s, cult);
                    // An error inside this block, such as division by zero or decimal overflow,
                    // only drops that one result; the remaining pairs are still computed.
                    try
                    {
                        decimal result;
                        switch (this.Operation)
                        {
                            case 0:
                                result = extract + cons;
                                break;
                            case 1:
                                result = extract - cons;
                                break;
                            case 2:
                                result = extract * cons;
                                break;
                            case 3:
                                result = extract / cons;
                                break;
                            default:
                                throw new Exception("Invalid operator: " + this.Operation);
                        }
                        if (this.RoundDown)
                        {
                            // With RoundDown the scale is 10^Decimals, e.g. Decimals 2 gives 100;
                            // Decimals above 20 makes Substring throw, and the catch then drops
                            // this result.
                            var rd = Convert.ToDecimal("100000000000000000000".Substring(0, this.Decimals + 1));
                            // Adding 0.4 before Floor means a scaled fraction of 0.6 or more
                            // rounds up, so only values below .6 go down: with 2 decimals 1.2349
                            // becomes 123.49 + 0.4 = 123.89, floored to 1.23, while 1.2361 gives
                            // 124.01, floored to 1.24.
                            result = (Math.Floor(result * rd + 0.4m) / rd);
                        }
                        string s2 = result.ToString(decimals, cult);
                        // Strips a trailing separator so a result never ends in a bare decimal
                        // mark, such as "12,".
                        if (0 < this.DecimalSeparator.Length && s2.EndsWith(this.DecimalSeparator))
                            s2 = s2.Substring(0, s2.Length - this.DecimalSeparator.Length); // In case CAS no longer adds empty decimals per locale
                        joinResults.Add(s2);
                    }
                    catch (Exception) { }
                }
            }
            // Replaces all values of the target field; when every calculation failed, the field
            // ends up with an empty array.
            indexInfo[inIndex].Values = joinResults.ToArray();
        }

        #endregion Methods
    }
}
