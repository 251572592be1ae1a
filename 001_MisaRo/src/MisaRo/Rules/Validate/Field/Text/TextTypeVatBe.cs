/*
 * Checks a Belgian VAT number in one of three forms, chosen by Format: 10 digits, "BE" plus 10
 * digits, or either. Setup changes Format through TextTypeVatBeSetupDialog. Format is saved as a
 * version of 0 followed by its value, and the reader constructor reads them back in that order.
 * The four-argument IsValid returns "Invalid value" or an empty string.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	internal class TextTypeVatBe : ITextType
	{
        /// <summary>
        /// 0 allows 10 digits only, 1 allows the 12-character "BE" form only, and 2 allows both.
        /// These are the same as the dialog's radio-button indexes.
        /// </summary>
        private int Format = 0;

        #region Interface implementation

        public Guid Id
        {
            get { return new Guid("{F1F38FF2-916A-48a4-8262-D37455D95022}"); }
        }
        public string Name
		{
			get { return "Belgian VAT number"; }
		}

        #endregion

        #region Initialization

        internal TextTypeVatBe()
        {
        }
        internal TextTypeVatBe(Deserializer reader)
        {
            try
            {
                var version = reader.ReadInt32();
                if (version != 0)
                    throw new Exception("Deserialization: Unexpected version.");
                // If any exception occurs, including a version other than 0, Format is reset to
                // the default of a new instance, which is 0.
                Format = reader.ReadInt32();
            }
            catch (Exception)
            {
                var d = new TextTypeVatBe();
                Format = d.Format;
            }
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
            writer.Write(Format);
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
            return 1;
        }

        public void Click(string batchName, ICbDocument document)
        {
        }

        /// <summary>
        /// Keeps the chosen Format and returns true only when the dialog closes with OK. Cancelling
        /// leaves Format as it was and returns false.
        /// </summary>
        public bool Setup(string[] fieldNames)
        {
            using (var dialog = new TextTypeVatBeSetupDialog())
            {
                dialog.Format = Format;
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    Format = dialog.Format;
                    return true;
                }
            }
            return false;
        }

        public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues)
        {
            return null;
        }

        public string IsValid(string batchName, ICbDocument document, string lastValue, string value)
        {
            return !IsValid(value) ? "Invalid value" : string.Empty;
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
                    return new int[] { };
            }
        }

        bool IsValid(string value)
        {
            // Format 0 removes 12 and Format 1 removes 10. Any other value keeps both lengths,
            // even though ValidLengths returns an empty array for it.
            List<int> lengths = new List<int>(new int[] { 10, 12 });
            switch (Format)
            {
                case 0:
                    lengths.RemoveAt(1);
                    break;
                case 1:
                    lengths.RemoveAt(0);
                    break;
            }
            if (!lengths.Contains(value.Length))
                return false;
            if (12 == value.Length)
            {
                // The prefix is compared without regard to case and then removed, so the checksum
                // below sees only the 10 digits.
                if ("BE" != value.Substring(0, 2).ToUpper())
                    return false;
                value = value.Substring(2);
            }
            if (!IsDigits(value, 10))
                return false;
            long n = Convert.ToInt64(value);
            // The last two digits must equal 97 minus (the first eight digits mod 97). Example:
            // 01234567 mod 97 is 48, so 0123456749 passes.
            if (97 - (n / 100) % 97 != n % 100)
                return false;
            return true;
        }

        static bool IsDigits(string value, int length)
        {
            return (length == value.Length && System.Text.RegularExpressions.Regex.IsMatch(value, "^[0-9]+$"));
        }
    }
}
