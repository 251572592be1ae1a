/*
 * Checks a field value against a letter-plus-digits checksum layout, with an optional "ES" prefix.
 * Format picks the accepted lengths. Setup edits it through a modal dialog, Serialize saves it,
 * and the Deserializer constructor restores it in the same version-then-Format order. The public
 * IsValid turns the private check into a message: the check tests length, then prefix, then first
 * letter, then checksum, stopping at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisaRoLib;


namespace MisaRo.Rules.Validate.Field.Text
{
    internal class TextTypeVatEs : ITextType
    {
        #region Properties
        public Guid Id
        {
            get { return new Guid("{12F9332F-0D0A-49BD-8183-061CDE22CD45}"); }
        }
        public string Name
        {
            get { return "Spanish VAT number (CIF)"; }
        }
        #endregion

        #region Configuration
        /// <summary>
        /// Matches the setup dialog's radio index. A value outside 0 to 2 makes ValidLengths return
        /// no lengths, while the private IsValid still accepts both lengths.
        /// </summary>
        private int Format;  // 0 9 digits, 1 "ES" + 9 digits, 2 both
        #endregion

        #region Construction
        internal TextTypeVatEs()
        {
            Format = 0;
        }

        /// <summary>
        /// For version 0 this reads Format. Any other version, or any exception from the reader,
        /// falls back to the parameterless default of 0.
        /// </summary>
        internal TextTypeVatEs(Deserializer reader)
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
                TextTypeVatEs textTypeVatReq = new TextTypeVatEs();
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
            // Written in the order the Deserializer constructor reads it back.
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
        /// The dialog opens preset to the current Format. Only OK copies the choice back and
        /// returns true, so Cancel leaves the setting unchanged.
        /// </summary>
        public bool Setup(string[] fieldNames)
        {
            using (var dlgSetup = new TextTypeVatEsSetupDialog())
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
            // Starts with both lengths and drops one: Format 0 keeps 9, Format 1 keeps 11, and any
            // other Format keeps both. The value must not be null, because its Length is read.
            List<int> validLengths = new List<int>(new int[] { 9, 11 });
            switch (Format)
            {
                case 0: // 9 digits
                    validLengths.RemoveAt(1);
                    break;
                case 1: // "ES" + 9 digits
                    validLengths.RemoveAt(0);
                    break;
            }
            if (!validLengths.Contains(value.Length))
            {
                return false;
            }

            // An 11-character value must begin with "ES" in either case, and is then cut to the 9
            // characters a plain value has.
            if (11 == value.Length)
            {
                if ("ES" != value.Substring(0, 2).ToUpper())
                {
                    return false;
                }
                value = value.Substring(2);  // cut off the country code "ES"
            }

            // The first character must be an upper-case letter from this list. It is not
            // upper-cased first.
            char org = value[0];
            List<char> validChars = new List<char>(new char[] {
                'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'N', 'P', 'Q', 'R', 'S', 'U', 'V', 'W' });
            if (!validChars.Contains(org))
            {
                return false;
            }

            // Only positions 1 to 7 must be digits. The check character at position 8 is compared
            // as a character below.
            if (!IsDigits(value.Substring(1, 7), 7))
            {
                return false;
            }

            // Row 0 keeps the digit. Row 1 is the digit sum of twice the digit (for example 8
            // gives 16, which gives 7); it is used at odd positions.
            int[][] m = {
                            new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 },
                            new int[]{ 0, 2, 4, 6, 8, 1, 3, 5, 7, 9 }
                        };
            int sum = 0;
            // For "A58818501", positions 1 to 7 (5,8,8,1,8,5,0) add up to 1+8+7+1+7+5+0 = 29.
            for (int i = 1; i <= 7; i++)
            {
                sum += m[i % 2][value[i] - '0'];  // implicit cast from char to int
            }

            // Letters in this set accept a letter check character. Several of them also appear in
            // the digit set below, so either match is enough.
            if(('C' == org) || ('D' == org) || ('F' == org) || ('G' == org) ||
               ('J' == org) || ('N' == org) || ('P' == org) || ('Q' == org) ||
               ('R' == org) || ('S' == org) || ('U' == org) || ('V' == org) ||
               ('W' == org))
            {
                char crc = "JIHGFEDCBA"[sum % 10];
                if (crc == value[8])
                {
                    return true;
                }
            }
            if(('A' == org) || ('B' == org) || ('C' == org) || ('D' == org) ||
               ('E' == org) || ('F' == org) || ('G' == org) || ('H' == org) ||
               ('J' == org) || ('N' == org) || ('R' == org) || ('U' == org) ||
               ('V' == org))
            {
                // In the example, 29 % 10 = 9 selects '1', which equals the last character, so the
                // value is valid.
                char crc = "0987654321"[sum % 10];
                if (crc == value[8])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only for exactly length characters, all of them ASCII digits.
        /// </summary>
        static bool IsDigits(string value, int length)
        {
            return (length == value.Length && Regex.IsMatch(value, "^[0-9]+$"));
        }
        #endregion
    }
}
