/*
 * Validates a ten-digit value with a weighted modulo-11 check digit, optionally preceded by "PL".
 * Format picks the accepted lengths. Setup edits it through a modal dialog, Serialize saves it,
 * and the Deserializer constructor reads it back in the same order. The public IsValid reports the
 * private check's result as an error message or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisaRoLib;


namespace MisaRo.Rules.Validate.Field.Text
{
    internal class TextTypeVatPl : ITextType
    {
        #region Properties
        public Guid Id
        {
            get { return new Guid("{56F86D36-E2D4-47a2-B5CD-3286B8B35C1E}"); }
        }
        public string Name
        {
            get { return "Polish VAT number"; }
        }
        #endregion

        #region Configuration
        /// <summary>
        /// Matches the setup dialog's radio index. An out-of-range value empties ValidLengths but
        /// lets IsValid accept both lengths.
        /// </summary>
        private int Format;  // 0 10 digits, 1 "PL" + 10 digits, 2 both
        #endregion

        #region Construction
        internal TextTypeVatPl()
        {
            Format = 0;
        }

        /// <summary>
        /// A version other than 0, or a reader exception, falls back to the default Format of 0.
        /// </summary>
        internal TextTypeVatPl(Deserializer reader)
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
                TextTypeVatPl textTypeVatReq = new TextTypeVatPl();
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
            using (var dlgSetup = new TextTypeVatPlSetupDialog())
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

            return String.Empty;
        }

        public int[] ValidLengths()
        {
            switch (Format)
            {
                case 0:
                    return new int[] { 10 };
                case 1:
                    return new int[] { 12 };
                case 2:
                    return new int[] { 10, 12 };
                default:
                    return new int[0];
            }
        }
        #endregion

        #region Helpers
        private bool IsValid(string value)
        {
            // Format 0 keeps 10, Format 1 keeps 12, and any other Format keeps both lengths. The
            // value must not be null.
            List<int> validLengths = new List<int>(new int[] { 10, 12 });
            switch (Format)
            {
                case 0: // 10 digits
                    validLengths.RemoveAt(1);
                    break;
                case 1: // "PL" + 10 digits
                    validLengths.RemoveAt(0);
                    break;
            }
            if (!validLengths.Contains(value.Length))
            {
                return false;
            }

            // A 12-character value must start with "PL" in either case before it is cut to 10
            // characters.
            if (12 == value.Length)
            {
                if ("PL" != value.Substring(0, 2).ToUpper())
                {
                    return false;
                }
                value = value.Substring(2);  // cut off the country code "PL"
            }

            // The prefixed and plain layouts both reduce to ten digits here.
            if (!IsDigits(value, 10))
            {
                return false;
            }

            int[] n = new int[value.Length];
            for (int i = 0; i < n.Length; i++)
            {
                n[i] = value[i] - '0';  // implicit cast from char to int
            }

            // Weights 6,5,7,2,3,4,5,6,7 apply to the first nine digits. For "5260250274" this
            // gives 30+10+42+0+6+20+0+12+49 = 169.
            int crc = 6 * n[0] + 5 * n[1] + 7 * n[2] + 2 * n[3] + 3 * n[4] + 4 * n[5] + 5 * n[6] + 6 * n[7] + 7 * n[8];

            // 169 % 11 = 4, which equals the last digit 4, so the example passes.
            crc %= 11;  // modulo 11

            // A remainder of 10 cannot be written as one digit, so it is always rejected.
            if ((10 == crc) || (crc != value[9] - '0'))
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
