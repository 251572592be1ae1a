/*
 * Checks a French VAT number in one of three forms, chosen by Format: 11 digits, "FR" plus 11
 * digits, or either. Format defaults to 1 and is changed in Setup through
 * TextTypeVatFrSetupDialog. It is saved as a version of 0 followed by its value, and the reader
 * constructor reads them back in that order. The four-argument IsValid returns "Invalid value" or
 * an empty string.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	internal class TextTypeVatFr : ITextType
	{
        /// <summary>
        /// 0 allows 11 digits only, 1 allows the "FR" form only, and 2 allows both. These are the
        /// same as the dialog's radio-button indexes.
        /// </summary>
        private int Format = 1;

        #region Interface implementation

        public Guid Id
        {
            get { return new Guid("{E347E0DF-0F9F-4613-A9FF-BE02259EACD1}"); }
        }
        public string Name
		{
			get { return "French VAT number"; }
		}

        #endregion
        #region Initialization

        internal TextTypeVatFr()
        {
        }
        internal TextTypeVatFr(Deserializer reader)
        {
            try
            {
                var version = reader.ReadInt32();
                if (version != 0)
                    throw new Exception("Deserialization: Unexpected version.");
                // If any exception occurs, including a version other than 0, Format falls back to
                // the default of a new instance, which is 1.
                Format = reader.ReadInt32();
            }
            catch (Exception)
            {
                var d = new TextTypeVatFr();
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
        /// Only an OK result saves the selected Format and returns true. Cancelling keeps the old
        /// value.
        /// </summary>
        public bool Setup(string[] fieldNames)
        {
            using (var dialog = new TextTypeVatFrSetupDialog())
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
                    return new int[] { 11 };
                case 1:
                    return new int[] { 13 };
                case 2:
                    return new int[] { 11, 13 };
                default:
                    return new int[] { };
            }
        }

        private bool IsValid(string value)
        {
            List<int> lengths = new List<int>(new int[] { 11, 13 });
            // Format 0 removes 13 and Format 1 removes 11. Any other value keeps both lengths,
            // even though ValidLengths returns an empty array for it.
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
            // The "FR" prefix is compared without regard to case and then removed, leaving the 11
            // digits for the check below.
            if (13 == value.Length)
            {
                if ("FR" != value.Substring(0, 2).ToUpper())
                    return false;
                value = value.Substring(2);
            }
            if (!IsDigits(value, 11))
                return false;
            // The first two digits are a key and the remaining nine form a number n. The key must
            // equal (12 + 3 × (n mod 97)) mod 97. Example: for n = 123456789, n mod 97 is 39 and
            // (12 + 117) mod 97 is 32, so both 32123456789 and FR32123456789 pass.
            long n = Convert.ToInt64(value.Substring(2));
            int i = Convert.ToInt32(value.Substring(0, 2));
            if (i != (12 + 3 * (n % 97)) % 97)
                return false;
            return true;
        }
        private static bool IsDigits(string value, int length)
        {
            return (length == value.Length && System.Text.RegularExpressions.Regex.IsMatch(value, "^[0-9]+$"));
        }
    }
}
