/*
 * Validates an 11-digit Belgian national number with a mod 97 check over its first nine digits,
 * inferring the birth century from the current year. It keeps no settings, writes only version 0,
 * and has empty setup, click and preprocessing hooks.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisaRoLib;
using MetaToolLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	/// <summary>
	/// Belgian NationalNumber: Checksum = 97 - (first 9 digits mod 97)
	/// </summary>
	class TextTypeNationalNumberBe
		: ITextType
	{
		public Guid   Id   { get { return new Guid("2DE88ED6-D831-49af-83F0-C0BD11DAF9EF"); } }
		public string Name { get { return "Belgian National Number"; } }
		
		internal TextTypeNationalNumberBe()
		{ }

		internal TextTypeNationalNumberBe(Deserializer reader)
		{
			try
			{
				int version = reader.ReadInt32();
				if (version != 0)
					throw new Exception("Deserialization: Unexpected version.");
				// This is the last version of Deserialize, so let Serialize use the same version.
				// Otherwise, upgrading version requires 2 steps!
			}
			catch (Exception)
			{ }			
		}

		public string Settings()
		{ return this.Name; }
		
		public void Serialize(Serializer writer)
		{
			writer.Write(0); // version
		}

		public override string ToString()
		{
			return Name;
		}

		public int Options()
		{	return (int) PreProcessFlags.None;
		}

		public void Click(string batchName, ICbDocument document)
		{
		}

		public bool Setup(string[] fieldNames)
		{	return false;
		}

		public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues)
		{	return null;
		}
			
		public string IsValid(string batchName, ICbDocument document, string lastValue, string value)
		{	return this.IsValid(value) ? string.Empty : "Invalid value";
		}

		#region Implementation of ITextType

		public int[] ValidLengths()
		{ return new int[] {11}; }

		#endregion

		private bool IsValid(string value)
		{
			if (!IsDigits(value, 11))
				return false;
			// A two-digit year not above the current one is treated as 2000 or later, so a '2' is
			// prepended. The variable holds all eleven digits, or twelve with the prefix.
			long first9Digits = DateTime.Now.Year % 100 >= Convert.ToInt32(value.Substring(0, 2)) 
			                    	? Convert.ToInt64("2" + value)
			                    	: Convert.ToInt64(value);
			// Dividing by 100 gives the first nine digits plus any prefix, and mod 100 gives the
			// last two. For example, 99000000042 passes when the current year doesn't end in 99:
			// 990000000 % 97 = 55, and 97 - 55 = 42.
			if (97 - (first9Digits / 100) % 97 != first9Digits % 100)
				return false;
			return true;
		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, @"^[0-9]+$");
		}
	}
}
