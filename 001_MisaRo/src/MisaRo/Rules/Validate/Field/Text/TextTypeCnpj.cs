/*
 * Checks a 14-digit Brazilian company number (CNPJ) by recomputing its two check digits. The
 * four-argument IsValid returns an empty string when the value is valid and "Invalid CNPJ" when it
 * is not, and it does the work through the static IsValid and IsDigits. The type stores no
 * settings: Serialize writes only a version of 0, and the reader constructor reads that one
 * integer back.
 */
using System;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
    internal class TextTypeCnpj : ITextType
    {
		#region Interface implementation

        public Guid Id
        {
            get { return new Guid("{0A1261ED-8F20-4c37-B88F-1D923C0124A1}"); }
        }
        public string Name
		{
			get { return "Cadastro Nacional de Pessoa Jurídica (CNPJ)"; }
		}

        #endregion

        #region Initialization

        internal TextTypeCnpj()
        {
        }
        /// <summary>
        /// Reads the version that Serialize wrote. Any exception is caught and ignored, including
        /// the one thrown for a version other than 0, so the instance ends up the same as one built
        /// by the parameterless constructor.
        /// </summary>
        internal TextTypeCnpj(Deserializer reader)
        {
            try
            {
                var version = reader.ReadInt32();
                if (version != 0)
                    throw new Exception("Deserialization: Unexpected version.");
            }
            catch (Exception) { }
        }

        #endregion

        #region ITextType Members

        public string Settings()
		{
			return Name;
		}

        public void Serialize(Serializer writer)
        {
            writer.Write(0);
        }
        #endregion

        #region Object Overrides

        public override string ToString()
        {
            return Name;
        }
        #endregion

        public int Options()
        {
            return 0;
        }

        public void Click(string batchName, ICbDocument document)
        {
        }

        public bool Setup(string[] fieldNames)
        {
            return false;
        }

        public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues)
        {
            return null;
        }

        public string IsValid(string batchName, ICbDocument document, string lastValue, string value)
        {
            return !IsValid(value) ? "Invalid CNPJ" : string.Empty;
        }

        public int[] ValidLengths()
        {
            return new int[] { 14 };
        }

        /// <summary>
        /// Determines whether the value is a valid CNPJ
        /// </summary>
        /// <param name="value">Expected 14 digits</param>
        static bool IsValid(string value)
        {
            if (!IsDigits(value, 14))
                return false;

            // Subtracting '0' turns each character into its digit value. This works only because
            // IsDigits has already confirmed that every character is 0-9.
            var digits = new int[value.Length];
            for (var i = 0; i < digits.Length; i++)
            {
                digits[i] = value[i] - '0';
            }
            // Each check digit is a weighted sum taken mod 11. The first uses weights
            // 5,4,3,2,9,8,7,6,5,4,3,2 over 12 digits, and the second uses
            // 6,5,4,3,2,9,8,7,6,5,4,3,2 over 13 digits. A remainder of 0 or 1 gives 0; any other
            // remainder r gives 11 - r. For 11222333000181 the sums are 102 and 120, the
            // remainders are 3 and 10, and the check digits are 8 and 1, which match digits 12 and
            // 13.
            var check = new int[2];
            check[0] = (5 * digits[0] + 4 * digits[1] + 3 * digits[2] +
                        2 * digits[3] + 9 * digits[4] + 8 * digits[5] +
                        7 * digits[6] + 6 * digits[7] + 5 * digits[8] +
                        4 * digits[9] + 3 * digits[10] + 2 * digits[11]) %
                        11;
            check[0] = (2 > check[0]) ? 0 : 11 - check[0];
            check[1] = (6 * digits[0] + 5 * digits[1] + 4 * digits[2] +
                        3 * digits[3] + 2 * digits[4] + 9 * digits[5] +
                        8 * digits[6] + 7 * digits[7] + 6 * digits[8] +
                        5 * digits[9] + 4 * digits[10] + 3 * digits[11] +
                        2 * digits[12]) %
                        11;
            check[1] = (2 > check[1]) ? 0 : 11 - check[1];
            return check[0] == digits[12] && check[1] == digits[13];
        }

        static bool IsDigits(string value, int length)
        {
            // The value must not be null. The length test runs first, so a value of the wrong
            // length never reaches the regex.
            return (length == value.Length && System.Text.RegularExpressions.Regex.IsMatch(value, "^[0-9]+$"));
        }
    }
}
