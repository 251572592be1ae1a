/*
 * Reverses the order of the numeric and non-numeric runs inside the values of one chosen index
 * field, for values that hold at least one right-to-left character, while each run keeps its own
 * character order. Apply finds the field named by IndexFieldName, passes every value through
 * Format and writes back only the non-empty results. Format first asks AnyLeftToRight, which walks
 * the value by code point and tests each one against IsLeftToRight's table of right-to-left code
 * points and ranges. Setup fills IndexFieldName and Description from CRuleFormatArabicSetupDialog,
 * and Serialize and the Deserializer constructor store and restore those two fields and On in one
 * fixed order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using MisaRo.Rules.Extract;
using MisaRoLib;
using Kofax.Eclipse.Base;
using GALRANIA.Common;

namespace MisaRo.Rules.Format.Arabic
{
    /// <summary>
    /// One instance serves both rule interfaces and holds the settings for a single index field;
    /// Enabled reads and writes the On field directly.
    /// </summary>
    internal class CRuleFormatArabic : IExtractRule, IFormatRule
    {
        //=-=-=-=-=-=-=--=-=-=-=-=-=-=--=-=-=-=-=-=-=--=-=-=-
        // Attributes
        //=-=-=-=-=-=-=--=-=-=-=-=-=-=--=-=-=-=-=-=-=--=-=-=-

        internal bool   On;
        /// <summary>
        /// Name of the field Apply rewrites; it stays empty until Setup or deserialization sets it,
        /// and Settings shows it as is.
        /// </summary>
        internal string IndexFieldName;

        //=-=-=-=-=-=-=--=-=-=-=-=-=-=--=-=-=-=-=-=-=--=-=-=-
        // IRule Support
        //=-=-=-=-=-=-=--=-=-=-=-=-=-=--=-=-=-=-=-=-=--=-=-=-

        // Unique identifier
        public Guid Id { get { return new Guid("5F0882D5-4D4E-46E5-BBFE-52EEF09CECC3"); } }

        // Rule's name.
        public string Name { get { return "Arabic"; } }

        // Enabled/Disabled.
        public bool Enabled { get {return On; } set { On = value; } }

        // A string describing the purpose of a specific instance of the rule
        internal string m_Description = String.Empty;

        public string Description {
            get { return m_Description; }
            set { m_Description = value; }
        }

        // Generate string showing the settings.
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames) {
            // Both parameters are ignored and only the field name plus a colon is shown, so a
            // field named Total gives "Total:" and an unset rule gives ":".
            string settings = String.Format
            (
                "{0}:",
                IndexFieldName
            );
            return (settings);
        }


        //=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=
        // Support Serializing the rule.
        //=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=

        internal CRuleFormatArabic()
        {
            // These are also the values the deserializing constructor falls back to: enabled, with
            // no field and no description.
            On              = true;
            IndexFieldName  = String.Empty;
            m_Description   = String.Empty;
        }

        /// <summary>
        /// Expects a leading version number and then On, IndexFieldName and Description, in the
        /// order Serialize writes them. Only version 0 is accepted; any other version, or any read
        /// that throws part way through, ends in the catch, which overwrites all three fields with
        /// the defaults, so no partly read state survives.
        /// </summary>
        internal CRuleFormatArabic(Deserializer reader)
        {
            try
            {
                int version = reader.ReadInt32();
                if (version == 0)
                {
                    On = reader.ReadBoolean();
                    IndexFieldName = reader.ReadString();
                    m_Description = reader.ReadString();
                }
                else
                {
                    throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // If there is an exception while deserializing, then we must set values to reasonable initial values
                // and make certain that it contains valid data.
                CRuleFormatArabic defaultRule = new CRuleFormatArabic();
                On = defaultRule.On;
                IndexFieldName = defaultRule.IndexFieldName;
                m_Description = defaultRule.Description;
            }
        }

        /// <summary>
        /// The deserializing constructor accepts only version 0 and reads the same three values in
        /// this order; changing the fields or their order without a matching reader branch makes
        /// saved rules load as defaults.
        /// </summary>
        public void Serialize(Serializer writer)
        {
            writer.Write(0); // Serialization Version number
            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(m_Description);
        }

        //=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=

        public override string ToString() {
            return Name;
        }

        //=-=-=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=
        // Setup the rule:  Called when the user double clicks on rule from the rule list.
        //=-=-=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=

        public bool Setup(
                    DateTime                setupStart,
                    IList<IExporter>        exporters, 
                    ProgressSettings        progressSettings, 
                    BrowseMode              browseMode,
                    string                  jobName,
                    string                  batchName,
                    ICbDocument[]           documents,
                    int                     currentDocument,
                    int                     currentPage,
                    List<string>            indexFieldNames 
        ) {
            // The using block disposes the dialog on every path. The rule's fields change only
            // when the user confirms with OK; any other result returns false and leaves
            // IndexFieldName and Description as they were, and On is never touched here.
            using (CRuleFormatArabicSetupDialog dlg = new CRuleFormatArabicSetupDialog(exporters, documents, indexFieldNames, this))
            {
                if (DialogResult.OK == dlg.ShowDialog()) {
                    IndexFieldName = dlg.IndexFieldName;
                    Description = dlg.Description;
                    return true;
                }
            }
            return false;
        }


        //=-=-=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=
        // Process rule
        //=-=-=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=
        public void StartExtract()
        {
            // Nothing to do
        }

        public void EndExtract()
        {
            // Nothing to do
        }

        /// <summary>
        /// Rewrites the values of one field in the ref array and uses none of the other parameters.
        /// A value whose Format result is null or empty, or whose Format call throws, is dropped,
        /// so the field can come back with fewer values than it had, or none.
        /// </summary>
        public void Apply(
            bool                        exporting,
            IList<IExporter>            exporters, 
            ProgressSettings            progressSettings, 
            string                      progressLevel, 
            BrowseMode                  browseMode,
            string                      jobName,
            string                      batchName,
            int                         batchDocumentCount,
            int                         batchPageCount,
            int                         batchSheetCount,
            DateTime                    batchExportTime,
            int                         batchPageNumber,
            ICbDocument                 document,
            DateTime                    documentExportTime,
            int                         pageNumber,
            ref IndexInfo[]             indexInfo
        ) {
            // Find index to convert
            int fieldIndex = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);

            // Convert the index
            List<string> output = new List<string>();
            foreach (string value in indexInfo[fieldIndex].Values) {
                try {
                    string result = Format(value);
                    if (!String.IsNullOrEmpty(result)) {
                        output.Add(result);
                    }
                }
                catch (Exception) {
                }
            }
            indexInfo[fieldIndex].Values = output.ToArray();
        }

        /// <summary>
        /// Gathers alternating runs of numeric characters, as char.IsNumber decides, and other
        /// characters, then prepends each finished run to result, which reverses the run order
        /// while keeping the characters inside each run in order. With X standing for a
        /// right-to-left letter, "X 12" becomes "12 X" and "X 12 Y" becomes "Y 12 X". A null value
        /// throws inside AnyLeftToRight, which Apply turns into dropping the value.
        /// </summary>
        internal static string Format(string value) {
            // Leave the value as it is if it holds no right to left characters
            if (!AnyLeftToRight(value))
                return value;

            string result = String.Empty;
            StringBuilder buffer = new StringBuilder();
            // digit tells whether buffer holds a numeric run; starting false means a value that
            // begins with a number first flushes an empty buffer, which adds nothing.
            bool digit = false;
            foreach (char c in value) {
                if (char.IsNumber(c)) {
                    if (digit == false) {
                        string tempBuffer = buffer.ToString();
                        // A non-numeric run has just ended. If it starts with a space, its
                        // trailing whitespace is trimmed and one space is put after it; if it only
                        // ends with whitespace, that whitespace becomes one space moved to its
                        // front, so "X " becomes " X" and later sits between the number prepended
                        // before it and X; otherwise it is prepended unchanged.
                        result = tempBuffer.StartsWith(" ") ? tempBuffer.TrimEnd() + " " + result :
                                 tempBuffer.EndsWith(" ") ? " " + tempBuffer.TrimEnd() + result :
                                 tempBuffer + result;
                        buffer = new StringBuilder();
                    }
                    digit = true;
                    buffer.Append(c);
                }
                else {
                    if (digit) {
                        // A numeric run has just ended; spaces are never numeric, so it is
                        // prepended with no space handling.
                        result = buffer + result;
                        buffer = new StringBuilder();
                    }
                    digit = false;
                    buffer.Append(c);
                }
            }
            // The last run is still in the buffer when the loop ends and is placed first, with a
            // leading space moved to its end when a run follows. An empty value leaves both the
            // buffer and the result empty.
            string lastBuffer = buffer.ToString();
            result = lastBuffer.StartsWith(" ") && 0 < result.Length ? lastBuffer.Substring(1).TrimEnd() + " " + result :
                     lastBuffer + result;
            return result;
        }

        //
        // True if any character of the value belongs to a right to left script,
        // as tested by IsLeftToRight.
        //

        private static bool AnyLeftToRight(string value) {
            int index = 0;
            while (index < value.Length) {
                // char.ConvertToUtf32 joins a surrogate pair into one code point so the table can
                // test characters above 0xFFFF, and it throws on a lone surrogate, which Apply
                // turns into dropping the value.
                if (IsLeftToRight(char.ConvertToUtf32(value, index)))
                    return true;
                // Stepping over both halves of a pair keeps the low surrogate from being read on
                // its own.
                index += char.IsSurrogatePair(value, index) ? 2 : 1;
            }
            return false;
        }

        /// <summary>
        /// Returns true for the code points listed as cases and for those inside the inclusive
        /// ranges of the default branch; code points in the gaps between ranges of one block return
        /// false.
        /// </summary>
        private static bool IsLeftToRight(int ch) {
            switch (ch) {
                case 0x05be:          // hebrew punctuation, etc...
                case 0x05c0:
                case 0x05c3:
                case 0x05c6:
                case 0x0608:          // arabic signs and punctuation
                case 0x060b:
                case 0x060d:
                case 0x061b:
                case 0x0710:          // syriac
                case 0x07b1:          // thaana
                case 0x07fa:          // nko
                case 0x081a:          // samaritan
                case 0x0824:
                case 0x0828:
                case 0x085e:          // mandaic
                case 0x200f:          // right to left mark
                case 0xfb1d:          // hebrew presentation forms
                case 0xfb3e:
                case 0x10808:         // historic scripts
                case 0x1083c:
                case 0x1093f:
                case 0x10a00:
                    return true;
                default:
                    // 0x05D0 - 0x05F4  Hebrew letters
                    if ((0x05d0 <= ch && ch <= 0x05ea) || (0x05f0 <= ch && ch <= 0x05f4))
                        return true;

                    // 0x061E - 0x070D  Arabic
                    if ((0x061e <= ch && ch <= 0x064a) || (0x066d <= ch && ch <= 0x066f) ||
                        (0x0671 <= ch && ch <= 0x06d5) || (0x06e5 <= ch && ch <= 0x06e6) ||
                        (0x06ee <= ch && ch <= 0x06ef) || (0x06fa <= ch && ch <= 0x070d))
                        return true;

                    // 0x0712 - 0x07A5  Syriac, Arabic supplement, Thaana
                    if ((0x0712 <= ch && ch <= 0x072f) || (0x074d <= ch && ch <= 0x07a5))
                        return true;

                    // 0x07C0 - 0x07F5  NKo
                    if ((0x07c0 <= ch && ch <= 0x07ea) || (0x07f4 <= ch && ch <= 0x07f5))
                        return true;

                    // 0x0800 - 0x0858  Samaritan, Mandaic
                    if ((0x0800 <= ch && ch <= 0x0815) || (0x0830 <= ch && ch <= 0x083e) ||
                        (0x0840 <= ch && ch <= 0x0858))
                        return true;

                    // 0xFB1F - 0xFB44  Hebrew presentation forms
                    if ((0xfb1f <= ch && ch <= 0xfb28) || (0xfb2a <= ch && ch <= 0xfb36) ||
                        (0xfb38 <= ch && ch <= 0xfb3c) || (0xfb40 <= ch && ch <= 0xfb41) ||
                        (0xfb43 <= ch && ch <= 0xfb44))
                        return true;

                    // 0xFB46 - 0xFDFC  Hebrew and Arabic presentation forms
                    if ((0xfb46 <= ch && ch <= 0xfbc1) || (0xfbd3 <= ch && ch <= 0xfd3d) ||
                        (0xfd50 <= ch && ch <= 0xfd8f) || (0xfd92 <= ch && ch <= 0xfdc7) ||
                        (0xfdf0 <= ch && ch <= 0xfdfc))
                        return true;

                    // 0xFE70 - 0xFEFC  Arabic presentation forms B
                    if ((0xfe70 <= ch && ch <= 0xfe74) || (0xfe76 <= ch && ch <= 0xfefc))
                        return true;

                    // 0x10800 - 0x1085F  Cypriot, Imperial Aramaic
                    if ((0x10800 <= ch && ch <= 0x10805) || (0x1080a <= ch && ch <= 0x10835) ||
                        (0x10837 <= ch && ch <= 0x10838) || (0x1083f <= ch && ch <= 0x10855) ||
                        (0x10857 <= ch && ch <= 0x1085f))
                        return true;

                    // 0x10900 - 0x10939  Phoenician, Lydian
                    if ((0x10900 <= ch && ch <= 0x1091b) || (0x10920 <= ch && ch <= 0x10939))
                        return true;

                    // 0x10A10 - 0x10A7F  Kharoshthi, Old South Arabian
                    if ((0x10a10 <= ch && ch <= 0x10a13) || (0x10a15 <= ch && ch <= 0x10a17) ||
                        (0x10a19 <= ch && ch <= 0x10a33) || (0x10a40 <= ch && ch <= 0x10a47) ||
                        (0x10a50 <= ch && ch <= 0x10a58) || (0x10a60 <= ch && ch <= 0x10a7f))
                        return true;

                    // 0x10B00 - 0x10B7F  Avestan, Inscriptional Parthian and Pahlavi
                    if ((0x10b00 <= ch && ch <= 0x10b35) || (0x10b40 <= ch && ch <= 0x10b55) ||
                        (0x10b58 <= ch && ch <= 0x10b72) || (0x10b78 <= ch && ch <= 0x10b7f))
                        return true;

                    // Everything else, including every code point below 0x05BE and so all of
                    // ASCII, counts as not right to left, so a value of only Latin letters, digits
                    // and spaces passes through Format unchanged.
                    return false;
            }
        }

        internal enum Case
        {
            Upper,
            Lower,
            Word
        }

    }
}
