/*
 * Validates a nine-digit value whose last two digits must match a weighted modulo-97 result,
 * optionally preceded by "GB". Format picks the accepted lengths, and the default requires the
 * prefix. Setup edits Format through a modal dialog, Serialize saves it, and the Deserializer
 * constructor reads it back in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisaRoLib;


namespace MisaRo.Rules.Validate.Field.Text
{
    internal class TextTypeVatUk : ITextType
    {
        #region Properties
        public Guid Id
        {
            get { return new Guid("{1CC689EB-D344-4668-B427-43F4EB8CB3C9}"); }
        }
        public string Name
        {
            get { return "UK VAT number"; }
        }
        #endregion

        #region Configuration
        /// <summary>
        /// Matches the setup dialog's radio index. An out-of-range value empties ValidLengths but
        /// lets IsValid accept both lengths.
        /// </summary>
        private int Format;  // 0 9 digits, 1 "GB" + 9 digits, 2 both
        #endregion

        #region Construction
        internal TextTypeVatUk()
        {
            Format = 1;
        }

        /// <summary>
        /// A version other than 0, or a reader exception, falls back to the default Format of 1.
        /// </summary>
        internal TextTypeVatUk(Deserializer reader)
        {
            try
            {
                int version = reader.ReadInt32();
                switch (version)
                {
                    case 0:
                        Format = reader.ReadInt32();
                        break;
                    default:
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // default
                TextTypeVatUk textTypeVatReq = new TextTypeVatUk();
                Format = textTypeVatReq.Format;
            }
        }
        #endregion

        #region Methods
        public string Settings()
        {
            return Name;
        }

        public void Serialize(Serializer writer)
        {
            writer.Write(0);  // version
            writer.Write(Format);
        }

        public override string ToString()
        {
            return Name;
        }

        public int Options()
        {
            return 1;
            }

        public void Click(String batchName, ICbDocument document)
        {
        }

        /// <summary>
        /// Only OK stores the dialog's choice and returns true.
        /// </summary>
        public bool Setup(string[] fieldNames)
        {
            using (var dlgSetup = new TextTypeVatUkSetupDialog())
            {
                // call the dlgSetup dialog
                dlgSetup.Format = Format;
                if (DialogResult.OK == dlgSetup.ShowDialog())
                {
                    Format = dlgSetup.Format;
                    return true;
                }
            }
            return false;
        }

        public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues)
        {
            return null;
        }

        /// <summary>
        /// An empty string means the value passed.
        /// </summary>
        public string IsValid(string batchName, ICbDocument document, string lastValue, string value)
        {
            if (!IsValid(value))
            {
                return "Invalid value";
            }

            return string.Empty;
        }

        public int[] ValidLengths()
        {
            switch (Format)
            {
                case 0:
                    return new int[] { 9 };
                case 1:
                    return new int[] { 11 };
                case 2:
                    return new int[] { 9, 11 };
                default:
                    return new int[0];
            }
        }
        #endregion

        #region Helpers
        private bool IsValid(string value)
        {
            // Format 0 keeps 9, Format 1 keeps 11, and any other Format keeps both lengths. The
            // value must not be null.
            List<int> validLengths = new List<int>(new int[] { 9, 11 });
            switch (Format)
            {
                case 0: // 9 digits
                    validLengths.RemoveAt(1);
                    break;
                case 1: // "GB" + 9 digits
                    validLengths.RemoveAt(0);
                    break;
            }
            if (!validLengths.Contains(value.Length))
            {
                return false;
            }

            // An 11-character value must start with "GB" in either case before it is cut to 9
            // digits.
            if (11 == value.Length)
            {
                if ("GB" != value.Substring(0, 2).ToUpper())
                {
                    return false;
                }
                value = value.Substring(2);  // cut off the country code "GB"
            }

            if (!IsDigits(value, 9))
            {
                return false;
            }

            // Weights 8 down to 2 apply to the first seven digits. For "980780684" this gives
            // 72+56+0+35+32+0+12 = 207.
            int crc = 0;
            for (int i=0; i<7; i++)
            {
                crc += (value[i] - '0') * (8 - i);
            }

            // The digit check above guarantees this parse succeeds and fits easily. f % 100 is the
            // last two digits.
            Int64 f = Convert.ToInt64(value);
            // 207 % 97 = 13, and 97 - 13 = 84, which matches the trailing "84", so the example
            // passes.
            if (97 - crc % 97 != f % 100)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only for exactly length ASCII digits.
        /// </summary>
        static bool IsDigits(string value, int length)
        {
            return (length == value.Length && Regex.IsMatch(value, "^[0-9]+$"));
        }
        #endregion
    }
}
