/*
 * Checks an 11-digit Brazilian individual taxpayer number (CPF). It rejects a wrong length,
 * non-digits and strings of one repeated digit, then recomputes the two check digits. The
 * four-argument IsValid returns an empty string when the value is valid and "Invalid CPF" when it
 * is not. The type stores no settings and writes and reads only a version of 0.
 */
using System;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	internal class TextTypeCpf : ITextType
	{
        #region Interface implementation

        public Guid Id
        {
            get { return new Guid("{2F76D33F-DC36-46c1-B48E-B9F48DCB11DF}"); }
        }
        public string Name
		{
			get { return "Cadastro de pessoas físicas (CPF)"; }
		}

        #endregion

        #region Initialization

        internal TextTypeCpf()
        {
        }
        /// <summary>
        /// Any exception is caught and ignored, including the one thrown for a version other than
        /// 0, and the instance keeps its default state.
        /// </summary>
        internal TextTypeCpf(Deserializer reader)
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
            return !IsValid(value) ? "Invalid CPF" : string.Empty;
        }

        public int[] ValidLengths()
        {
            return new int[] { 11 };
        }

        /// <summary>
        /// Determines whether the value is a valid CPF.
        /// </summary>
        /// <param name="value">Expected 11 digits</param>
        static bool IsValid(string value)
        {
            if (!IsDigits(value, 11))
                return false;


            //// Check against blacklist of invalid combinations.
            string[] invalid =
            {
                "00000000000",
                "11111111111",
                "22222222222",
                "33333333333",
                "44444444444",
                "55555555555",
                "66666666666",
                "77777777777",
                "88888888888",
                "99999999999"
            };
            // A string of one repeated digit passes the check-digit arithmetic, so it has to be
            // rejected first. For 11111111111 both remainders are 10, which gives check digits 1
            // and 1.
            foreach (string bad in invalid)
            {
                if (value == bad)
                    return false;
            }


            //// Check validation digits.
            var digits = new int[value.Length];
            for (var i = 0; i < digits.Length; i++)
            {
                digits[i] = value[i] - '0';
            }
            // The first check digit uses weights 10 down to 2 over the first nine digits. The
            // second uses weights 11 down to 3 over those same nine digits, plus 2 times the first
            // check digit just computed. A remainder of 0 or 1 gives 0; any other remainder r
            // gives 11 - r. For 11144477735 the sums are 162 and 204, the remainders are 8 and 6,
            // and the check digits are 3 and 5.
            var check = new int[2];
            check[0] = (10 * digits[0] + 9 * digits[1] + 8 * digits[2] + 7 * digits[3] +
                        6 * digits[4] + 5 * digits[5] + 4 * digits[6] + 3 * digits[7] +
                        2 * digits[8]) % 11;
            check[0] = (2 > check[0]) ? 0 : 11 - check[0];
            check[1] = (11 * digits[0] + 10 * digits[1] + 9 * digits[2] + 8 * digits[3] +
                        7 * digits[4] + 6 * digits[5] + 5 * digits[6] + 4 * digits[7] +
                        3 * digits[8] + 2 * check[0]) % 11;
            check[1] = (2 > check[1]) ? 0 : 11 - check[1];
            return check[0] == digits[9] && check[1] == digits[10];
        }

        /// <summary>
        /// The value must not be null. It passes only if it has exactly the given length and
        /// contains nothing but the characters 0-9.
        /// </summary>
        static bool IsDigits(string value, int length)
        {
            return (length == value.Length && System.Text.RegularExpressions.Regex.IsMatch(value, "^[0-9]+$"));
        }
    }
}
