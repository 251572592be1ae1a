/*
 * Checks that each entry in a sequence follows the previous one. A first value must be optional
 * letters followed by digits. A later value must either equal VRuleText.IncrementCounter of the
 * previous value, or be the previous value with one letter added. A failure is raised as an
 * exception inside the try block and turned into "Invalid value"; success returns an empty string.
 * The type stores only a version of 0.
 */
using System;
using System.Text.RegularExpressions;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	internal class TextTypeGreekInsert : ITextType
	{
        #region Interface implementation

        public Guid Id
        {
            get { return new Guid("{D30203A9-D0CF-4c2e-8971-581FF21DA08D}"); }
        }
        public string Name
		{
			get { return "Inserts"; }
		}

        #endregion

        #region Initialization

        internal TextTypeGreekInsert()
        {
        }
        internal TextTypeGreekInsert(Deserializer reader)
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
            try
            {
                // With no previous value, the entry may not end with a letter. A null value makes
                // Regex.IsMatch throw, and that is caught like any other failure.
                if (string.IsNullOrEmpty(lastValue))
                {
                    if (!Regex.IsMatch(value, "^\\p{L}*\\d+$"))
                        throw new Exception();
                }
                else
                {
                    if (!Regex.IsMatch(value, "^\\p{L}*\\d+\\p{L}?$"))
                        throw new Exception();
                    // Example: for lastValue "A12", the value "A12b" is accepted by the fallback
                    // below, because it ends with a letter and dropping that letter gives "A12".
                    if (value != VRuleText.IncrementCounter(lastValue, 1))
                    {
                        if (char.IsDigit(value[value.Length - 1]))
                            throw new Exception();
                        if (value.Substring(0, value.Length - 1) != lastValue)
                            throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                return "Invalid value";
            }

            return string.Empty;
        }

        public int[] ValidLengths()
        {
            return new int[0];
        }
    }
}
