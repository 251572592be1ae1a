using System;
using System.Globalization;
using System.Windows.Forms;
using MisaRoLib;
using GALRANIA;
using GALRANIA.Common;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Format.Number
{
    /// <summary>
    /// Rule that parses each value of one index field as a number and rewrites it as currency or as
    /// a number with set decimals, separators and optional leading zeros; values that do not parse
    /// are dropped.
    /// </summary>
    class CRuleFormatNumber : IExtractRule, IFormatRule
    {
        /// <summary>
        /// Stored as an int by Serialize, so existing members must keep their order.
        /// </summary>
        internal enum NumberFormat
        {
            Number,
            Currency
        }

        // Store all settings.
        internal bool On;
        internal string IndexFieldName;
        /// <summary>
        /// When true, the last ',' or '.' in a value is taken as the decimal separator, whatever
        /// the culture.
        /// </summary>
        internal bool BothSeparators;
        /// <summary>
        /// MinimumDecimals and MaximumDecimals are stored and read back here, but Format does not
        /// use them.
        /// </summary>
        internal int MinimumDecimals;
        internal int MaximumDecimals;
        internal NumberFormat OutputFormat;
        internal NumberFormatInfo CurrencyFormat;
        internal string DecimalSeparator;
        internal int Decimals;
        internal string GroupSeparator;
        internal bool LeadingZeros;
        /// <summary>
        /// Total digit count before the decimal separator when LeadingZeros is set; Format supports
        /// 1 to 20.
        /// </summary>
        internal int Length;
        internal string Example;
  
        public Guid Id
        {
            // A fixed Guid, so a saved rule stays tied to this class; changing it would orphan
            // stored rules.
            get { return new Guid("8E894D10-2E42-4c2d-812F-9D6D055E5AB5"); }
        } // "Format number"

        public string Name
        {
            get { return "Format number"; }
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
        /// Summary text, for example "Amount: Number, 8 digits, 2 decimals"; currency shows no
        /// further detail.
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            string settings = string.Format("{0}: ", IndexFieldName);
            if (NumberFormat.Currency == OutputFormat)
            {
                settings += "Currency";
            }
            else
            {
                settings += "Number";
                if (LeadingZeros)
                {
                    settings += string.Format(", {0} digits", Length);
                }
                settings += string.Format(", {0} decimals", Decimals);
            }
            return settings;
        }

        internal CRuleFormatNumber()
        {
            On                 = true;
            IndexFieldName     = string.Empty;
            BothSeparators     = true;
            MinimumDecimals    = 2;
            MaximumDecimals    = 2;
            OutputFormat       = NumberFormat.Currency;
            // A separate CultureInfo is created so the NumberFormatInfo can be edited without
            // touching the culture in use.
            CurrencyFormat     = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;
            DecimalSeparator   = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            Decimals           = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
            GroupSeparator     = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            LeadingZeros       = false;
            Length             = 8;
            // The example is built with the current decimal separator, for example "123456.789" or
            // "123456,789".
            Example            = "123456" + DecimalSeparator + "789";
            m_Description      = string.Empty;
        }

        /// <summary>
        /// Reads any known version of the layout written by Serialize; any failure, including an
        /// unknown version, leaves the rule with the defaults of the parameterless constructor.
        /// </summary>
        internal CRuleFormatNumber(Deserializer reader)
        {
            try
            {
                // Versions before 6 did not store these, so such rules read with BothSeparators
                // false, unlike a new rule, which defaults to true.
                BothSeparators     = false;
                MinimumDecimals    = 2;
                MaximumDecimals    = 2;
                int version        = reader.ReadInt32();
                switch ( version)
                {
                    case 0:
                        On                  = reader.ReadBoolean();
                        IndexFieldName      = reader.ReadString();
                        // Version 0 stored a source field name that later versions no longer use;
                        // it is read only to keep the stream position aligned.
                        string sourceName   = reader.ReadString();
                        OutputFormat        = (NumberFormat)reader.ReadInt32();
                        // Versions before 4 did not store currency or separator settings, so they
                        // take the current culture at load time.
                        CurrencyFormat      = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;
                        DecimalSeparator    = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                        Decimals            = reader.ReadInt32();
                        GroupSeparator      = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
                        LeadingZeros        = false;
                        Length              = 8;
                        // Versions before 5 stored the example as a decimal, so it is turned into
                        // text with the current culture.
                        Example             = reader.ReadDecimal().ToString();
                        m_Description       = string.Empty;
                        break;
                    case 1:
                        On                  = reader.ReadBoolean();
                        IndexFieldName      = reader.ReadString();
                        OutputFormat        = (NumberFormat)reader.ReadInt32();
                        CurrencyFormat      = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;
                        DecimalSeparator    = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                        Decimals            = reader.ReadInt32();
                        GroupSeparator      = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
                        LeadingZeros        = false;
                        Length              = 8;
                        Example             = reader.ReadDecimal().ToString();
                        m_Description       = string.Empty;
                        break;
                    case 2:
                        On                  = reader.ReadBoolean();
                        IndexFieldName      = reader.ReadString();
                        OutputFormat        = (NumberFormat)reader.ReadInt32();
                        CurrencyFormat      = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;
                        DecimalSeparator    = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                        Decimals            = reader.ReadInt32();
                        GroupSeparator      = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
                        LeadingZeros        = false;
                        Length              = 8;
                        Example             = reader.ReadDecimal().ToString();
                        m_Description       = reader.ReadString();
                        break;
                    case 3:
                        On                  = reader.ReadBoolean();
                        IndexFieldName      = reader.ReadString();
                        OutputFormat        = (NumberFormat)reader.ReadInt32();
                        CurrencyFormat      = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;
                        DecimalSeparator    = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                        Decimals            = reader.ReadInt32();
                        GroupSeparator      = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
                        // Version 3 added LeadingZeros and Length.
                        LeadingZeros        = reader.ReadBoolean();
                        Length              = reader.ReadInt32();
                        Example             = reader.ReadDecimal().ToString();
                        m_Description       = reader.ReadString();
                        break;
                    case 4:
                        On                  = reader.ReadBoolean();
                        IndexFieldName      = reader.ReadString();
                        OutputFormat        = (NumberFormat)reader.ReadInt32();
                        // Version 4 added the currency format and both separators.
                        CurrencyFormat      = reader.ReadNumberFormat();
                        DecimalSeparator    = reader.ReadString();
                        Decimals            = reader.ReadInt32();
                        GroupSeparator      = reader.ReadString();
                        LeadingZeros        = reader.ReadBoolean();
                        Length              = reader.ReadInt32();
                        Example             = reader.ReadDecimal().ToString();
                        m_Description       = reader.ReadString();
                        break;
                    case 5:
                        On                  = reader.ReadBoolean();
                        IndexFieldName      = reader.ReadString();
                        OutputFormat        = (NumberFormat)reader.ReadInt32();
                        CurrencyFormat      = reader.ReadNumberFormat();
                        DecimalSeparator    = reader.ReadString();
                        Decimals            = reader.ReadInt32();
                        GroupSeparator      = reader.ReadString();
                        LeadingZeros        = reader.ReadBoolean();
                        Length              = reader.ReadInt32();
                        Example             = reader.ReadString();
                        m_Description       = reader.ReadString();
                        break;
                    case 6:
                        On                  = reader.ReadBoolean();
                        IndexFieldName      = reader.ReadString();
                        // Version 6 added BothSeparators and the decimal limits, written straight
                        // after IndexFieldName.
                        BothSeparators     = reader.ReadBoolean();
                        MinimumDecimals    = reader.ReadInt32();
                        MaximumDecimals    = reader.ReadInt32();
                        OutputFormat        = (NumberFormat)reader.ReadInt32();
                        CurrencyFormat      = reader.ReadNumberFormat();
                        DecimalSeparator    = reader.ReadString();
                        Decimals            = reader.ReadInt32();
                        GroupSeparator      = reader.ReadString();
                        LeadingZeros        = reader.ReadBoolean();
                        Length              = reader.ReadInt32();
                        Example             = reader.ReadString();
                        m_Description       = reader.ReadString();
                        break;
                    default:
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception) {
                // A partial read may have set some fields already, so every field is overwritten
                // from a fresh default rule.
                CRuleFormatNumber defaultRule = new CRuleFormatNumber();
                On                 = defaultRule.On;
                IndexFieldName     = defaultRule.IndexFieldName;
                BothSeparators     = defaultRule.BothSeparators;
                MinimumDecimals    = defaultRule.MinimumDecimals;
                MaximumDecimals    = defaultRule.MaximumDecimals;
                OutputFormat       = defaultRule.OutputFormat;
                CurrencyFormat     = defaultRule.CurrencyFormat;
                DecimalSeparator   = defaultRule.DecimalSeparator;
                Decimals           = defaultRule.Decimals;
                GroupSeparator     = defaultRule.GroupSeparator;
                LeadingZeros       = defaultRule.LeadingZeros;
                Length             = defaultRule.Length;
                Example            = defaultRule.Example;
                m_Description      = defaultRule.Description;
            }
        }

        public void Serialize(Serializer writer)
        {
            // Bump this version and add a matching reading case whenever the written fields
            // change; the write order must match the read order.
            writer.Write(6); // CRuleFormatNumber serializer version.

            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(BothSeparators);
            writer.Write(MinimumDecimals);
            writer.Write(MaximumDecimals);
            writer.Write((int)OutputFormat);
            writer.Write(CurrencyFormat);
            writer.Write(DecimalSeparator);
            writer.Write(Decimals);
            writer.Write(GroupSeparator);
            writer.Write(LeadingZeros);
            writer.Write(Length);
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
            using (CRuleFormatNumberSetupDialog dialog = new CRuleFormatNumberSetupDialog(exporters, documents, indexFieldNames, this))
            {
                // The rule is only changed on OK; cancelling keeps the previous settings.
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    IndexFieldName     = dialog.IndexFieldName;
                    BothSeparators     = dialog.BothSeparators;
                    OutputFormat       = dialog.OutputFormat;
                    CurrencyFormat     = dialog.CurrencyFormat;
                    DecimalSeparator   = dialog.DecimalSeparator;
                    Decimals           = dialog.Decimals;
                    GroupSeparator     = dialog.GroupSeparator;
                    LeadingZeros       = dialog.LeadingZeros;
                    Length             = dialog.Length;
                    Example            = dialog.Example;
                    Description        = dialog.Description;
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
                    string formatted = Format(value, BothSeparators, OutputFormat, CurrencyFormat, DecimalSeparator, Decimals, GroupSeparator, LeadingZeros, Length);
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

        internal static string Format(string strValue, bool bothSeparators, NumberFormat outputFormat, NumberFormatInfo currencyFormat, string decimalSeparator, int decimals, string groupSeparator, bool leadingZeros, int length)
        {
            // Input is read with the decimal separator of the chosen output: the currency
            // separator for currency, otherwise the configured one.
            string sourceDecimalSeparator = (NumberFormat.Currency == outputFormat) ? currencyFormat.CurrencyDecimalSeparator : decimalSeparator;
            
            // Test local and not local formats because there is no way to configure the input format.
            // Split across spaces so that I can reassemble with spaces.
            List<string> output = new List<string>();
            // Each space-separated part is formatted on its own and the parts are joined again
            // with single spaces; if any part fails, the whole value fails.
            foreach (string value in strValue.Split(' '))
            {
                output.Add(Format(value, bothSeparators, sourceDecimalSeparator, outputFormat, currencyFormat, decimalSeparator, decimals, groupSeparator, leadingZeros, length));
            }
            return string.Join(" ", output.ToArray());
        }

        private static string Format(string strValue, bool bothSeparators, string sourceDecimalSeparator, NumberFormat outputFormat, NumberFormatInfo currencyFormat, string decimalSeparator, int decimals, string groupSeparator, bool leadingZeros, int length)
        {
            // Throws if the text is not a number, which drops the value in Apply.
            decimal value = ToDecimal(strValue, bothSeparators, sourceDecimalSeparator);
            switch (outputFormat)
            {
                case NumberFormat.Currency:
                    // The culture's NumberFormat is replaced by the stored currency settings, so
                    // symbol, separators and decimals come from the rule.
                    CultureInfo currencyInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
                    currencyInfo.NumberFormat = currencyFormat;
                    return value.ToString("C", currencyInfo);
                case NumberFormat.Number:
                    CultureInfo numberInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
                    numberInfo.NumberFormat.NumberDecimalSeparator = decimalSeparator;
                    numberInfo.NumberFormat.NumberGroupSeparator = groupSeparator;
                    // Example with leading zeros: length 8 and no group separator gives
                    // "00000000"; with a group separator it gives the last 8 + 7/3 = 10
                    // characters, "00,000,000". Without leading zeros, values under 10 use "0" and
                    // the rest "0,0", which groups digits.
                    string formatString = leadingZeros
                        ? 
                              // Leading zeros, with "0" as significant digit, and maintain.
                              ((0 == groupSeparator.Length)
                              ? "00000000000000000000".Substring(20 - length)
                              : "00,000,000,000,000,000,000".Substring(26 - (length + ((length - 1) / 3))))
                        :
                              // No leading zeros, except when value is zero, in which case keep one zero.
                              ((value < 10)
                              ? "0"
                              : "0,0");
                    // Decimal digits, but use exact decimals.
                    if (0 < decimals)
                    {
                        // Adds a point and 1 to 9 zeros, so decimals above 9 throw and the value
                        // is dropped. For example decimals 2 appends ".00", which rounds to
                        // exactly two places.
                        formatString += ".000000000".Substring(0, decimals + 1);
                    }
                    return value.ToString(formatString, numberInfo);
                default:
                    throw new ArgumentException("Unexpected output format:" + outputFormat);
            }
        }

        private static decimal ToDecimal(string value, bool bothSeparators, string decimalSeparator)
        {
            try
            {
                // Position of the decimal separator; -1 when there is none.
                int split = bothSeparators ? value.LastIndexOfAny(new char[] { ',', '.' }) : value.LastIndexOf(decimalSeparator);
                // A trailing separator is treated as no separator, so "12." reads as 12.
                if ((value.Length - 1) == split) // Don't allow a trailing decimal separator.
                {
                    split = -1;
                }
                CultureInfo currentCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);
                // Everything but digits, minus and spaces is stripped from the whole part, and
                // everything but digits and spaces from the fraction; the parts are rejoined with
                // the current culture's separator so Convert can read them. For example with
                // BothSeparators "1.234,56" becomes "1234" + separator + "56".
                value = ((-1 == split)
                    ? Regex.Replace(value, "[^-0-9 ]", string.Empty)
                    : (Regex.Replace(value.Substring(0, split), "[^-0-9 ]", string.Empty)
                        + currentCulture.NumberFormat.NumberDecimalSeparator
                        + Regex.Replace(value.Substring(split + 1), "[^0-9 ]", string.Empty))).Trim();

                // If more than one number, just use the last number.
                // This is necessary for dates in format "yyyymmdd-nnnn"
                int fieldSplit = value.LastIndexOf('-');
                if (0 < fieldSplit)
                {
                    value = value.Substring(fieldSplit + 1);
                }

                // Parsed with the current culture, matching the separator added above.
                return Convert.ToDecimal(value, currentCulture);
            }
            catch (Exception)
            {
                // Could not parse value.
                // Fail always.  If formatting fails, the index value is removed.
                throw new Exception("Invalid number: " + value);
            }
        }
    }
}
