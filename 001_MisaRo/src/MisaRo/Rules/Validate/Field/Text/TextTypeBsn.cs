/*
 * Validates a BSN with a weighted mod-11 test and has no settings. Eight-digit input gets a
 * leading zero. The first eight of the nine digits are weighted 9 down to 2 and the last by −1,
 * and the number passes when that sum is a nonzero multiple of 11. Serialization writes only a
 * version 0 header, and a failed or unexpected header on reading is ignored.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	class TextTypeBsn : ITextType
	{
		#region properties
		public Guid Id { get { return new Guid("{749EEA9E-7534-44A2-8956-E14081DAD5BE}"); } }

		public string Name { get { return "Burgerservicenummer (BSN)"; } }
		#endregion

		#region Constructors
		internal TextTypeBsn()
		{
		}

		internal TextTypeBsn(Deserializer reader)
		{
			// restore variables

			try
			{
				int version = reader.ReadInt32();
				if (0 != version)
				{
					throw new Exception("Deserialization: Unexpected version.");
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region ITextType interface implementation
		public string Settings()
		{
			return Name;
		}

		public void Serialize(Serializer writer)
		{
			// save version = 0
			writer.Write(0);
		}

		public override string ToString()
		{
			return Name;
		}

		public int Options()
		{
			return (int)CbTextTypeOptions.OptNone;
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
			if (!IsValid(value))
			{
				return "Invalid BSN";
			}

			return string.Empty;
		}

		public int[] ValidLengths()
		{
			return new[] { 8, 9 };
		}
		#endregion

		#region Helpers
		private static bool IsValid(string value)
		{
			// Eight digits are treated as a nine-digit number with a leading zero, which adds
			// nothing to the sum.
			if (IsDigits(value, 8))
			{
				value = "0" + value;
			}

			if (!IsDigits(value, 9))
			{
				return false;
			}

			// For example, 111222333 gives 9 + 8 + 7 + 12 + 10 + 8 + 9 + 6 − 3 = 66, a multiple of
			// 11, so it is valid.
			int[] weight = { 9, 8, 7, 6, 5, 4, 3, 2, -1 };
			int sum = value
					  .Select((val, index) => weight[index] * (val - '0'))
					  .Sum();

			// An all-zero number sums to 0, which is divisible by 11, so that case is rejected
			// separately.
			if (sum == 0)
			{
				return false;
			}

			return 0 == sum % 11;
		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
		}
		#endregion
	}
}
