/*
 * Validates a nine-digit value with a weighted modulo-11 check digit, optionally preceded by "PT".
 * Format picks the accepted lengths, and the default requires the prefix. Setup edits Format
 * through a modal dialog, Serialize saves it, and the Deserializer constructor reads it back in
 * the same order. The public IsValid turns the private check into a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisaRoLib;


namespace MisaRo.Rules.Validate.Field.Text
{
    internal class TextTypeVatPt : ITextType
    {
        #region Properties
        public Guid Id
        {
            get { return new Guid("{B8C2ED23-CABF-420e-87E6-753E9E55D68E}"); }
        }
        public string Name
        {
            get { return "Portuguese VAT number"; }
        }
        #endregion

        #region Configuration
        /// <summary>
        /// Matches the setup dialog's radio index. An out-of-range value empties ValidLengths but
        /// lets IsValid accept both lengths.
        /// </summary>
        private int Format;  // 0 9 digits, 1 "PT" + 9 digits, 2 both
        #endregion

        #region Construction
        internal TextTypeVatPt()
        {
            // Unlike the zero default of similar types, the prefixed layout is the default here.
            Format = 1;
        }

        /// <summary>
        /// A version other than 0, or a reader exception, falls back to the default Format of 1.
        /// </summary>
        internal TextTypeVatPt(Deserializer reader)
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
                TextTypeVatPt textTypeVatReq = new TextTypeVatPt();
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
            using (var dlgSetup = new TextTypeVatPtSetupDialog())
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
                case 1: // "PT" + 9 digits
                    validLengths.RemoveAt(0);
                    break;
            }
            if (!validLengths.Contains(value.Length))
            {
                return false;
            }

            // An 11-character value must start with "PT" in either case before it is cut to 9
            // digits.
            if (11 == value.Length)
            {
                if ("PT" != value.Substring(0, 2).ToUpper())
                {
                    return false;
                }
                value = value.Substring(2);  // cut off the country code "PT"
            }

            if (!IsDigits(value, 9))
            {
                return false;
            }

            int[] n = new int[value.Length];
            for (int i = 0; i < n.Length; i++)
            {
                n[i] = value[i] - '0';  // implicit cast from char to int
            }

            // Weights 9 down to 2 apply to the first eight digits. For "501964843" this gives
            // 45+0+7+54+30+16+24+8 = 184.
            int crc = 9 * n[0] + 8 * n[1] + 7 * n[2] + 6 * n[3] + 5 * n[4] + 4 * n[5] + 3 * n[6] + 2 * n[7];
            // 184 % 11 = 8, so the result is 11 - 8 = 3. The result always lies between 1 and 11.
            crc = 11 - crc % 11;  // modulo 11
            // In the example, 3 equals the last digit, so the value passes.
            if ((10 != crc) && (11 != crc))
            {
                if (crc != value[8] - '0')
                {
                    return false;
                }

                return true;
            }
            else
            {
                // Results of 10 or 11 need a check digit of 0.
                if ('0' != value[8])
                {
                    return false;
                }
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
