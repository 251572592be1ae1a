/*
 * Checks a 12-digit card number whose last two digits are a checksum worked out from the first
 * ten. The four-argument IsValid returns "Invalid Card number" or an empty string. The type stores
 * no settings and serializes only a version of 0.
 */
using System;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	internal class TextTypeOysterCard : ITextType
	{
        #region Interface implementation

        public Guid Id
        {
            get { return new Guid("{9D407171-C28C-4da5-B7BB-D33A916D18CF}"); }
        }
        public string Name
		{
			get { return "Oyster Card"; }
		}

        #endregion

        #region Initialization

        internal TextTypeOysterCard()
        {
        }
        internal TextTypeOysterCard(Deserializer reader)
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
            return !IsValid(value) ? "Invalid Card number" : string.Empty;
        }

        public int[] ValidLengths()
        {
            return new int[] { 12 };
        }

        /// <summary>
        /// Determines whether the value is a valid card number
        /// </summary>
        /// <param name="value">Expected 12 digits</param>
        static bool IsValid(string value)
        {
            if (!IsDigits(value, 12))
                return false;


            // Reads the first ten digits as one decimal number and walks its lowest eight
            // hexadecimal digits, starting from the least significant. Even positions are added
            // into t[0] and odd positions into t[1]. Bits above 4294967295 never count.
            var t = new long[2];
            //// Calculate T
            var t1t2 = Convert.ToInt64(value.Substring(0, 10));
            for (int n = 0; n < 8; n++)
            {
                t[n % 2] += t1t2 % 16;
                t1t2 /= 16;
            }
            // Example: for 0000000017 the number is 0x11, so t[0] = 1 and t[1] = 1. Then c = (19 +
            // 1) % 100 = 20, so 000000001720 is valid.
            long c = (t[0] * 19 + t[1]) % 100;
            // Parsing the last two digits cannot fail here, because IsDigits has already checked
            // them.
            long d = Convert.ToInt32(value.Substring(10, 2));

            return (c == d);
        }

        static bool IsDigits(string value, int length)
        {
            return (length == value.Length && System.Text.RegularExpressions.Regex.IsMatch(value, "^[0-9]+$"));
        }
    }
}
