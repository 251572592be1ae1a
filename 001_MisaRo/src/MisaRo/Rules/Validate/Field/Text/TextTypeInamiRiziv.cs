/*
 * Validates an 11-digit INAMI/RIZIV number. Some two-digit prefixes are accepted on format alone,
 * and all others must carry a mod 97 check in the seventh and eighth digits. No settings are kept,
 * so serialization writes only version 0, and the setup, click and preprocessing hooks are empty.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisaRoLib;
using MetaToolLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	/// <summary>
	/// INAMI/RIZIV number; Checksum = (97 - float(rest(nombre,97)))
	/// </summary>
	class TextTypeInamiRiziv
		: ITextType
	{
		public Guid   Id   { get { return new Guid("3BCE230A-8E93-4e59-B591-1D4C5E2E5CB6"); } }
		public string Name { get { return "INAMI / RIZIV"; } }
		
		internal TextTypeInamiRiziv()
		{ }

		/// <summary>
		/// A failed read or any version other than 0 is ignored, because the object has no state to
		/// restore.
		/// </summary>
		internal TextTypeInamiRiziv(Deserializer reader)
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
		{	return IsValid(value) ? string.Empty : "Invalid INAMI/RIZIV number";
		}
		
		#region Implementation of ITextType

		public int[] ValidLengths()
		{ return new int[] {11}; }

		#endregion

		private static bool IsValid(string value)
		{
			if (!IsDigits(value, 11))
				return false;
			int firstTwoDigitsAsInt = Convert.ToInt32(value.Substring(0, 2));
			// Prefixes 80-94 and 98-99 skip the checksum entirely, so any 11 digits that start
			// with 85 pass.
			if ((80 <= firstTwoDigitsAsInt && firstTwoDigitsAsInt <= 94) || (98 <= firstTwoDigitsAsInt && firstTwoDigitsAsInt <= 99))
				return true; // Doctor, dentist, etc.
			// Non-Doctors have a mod 97 checksum
			long firstSixDigitsAsInt = Convert.ToInt32(value.Substring(0, 6));
			// The two digits after the first six must equal 97 minus that six-digit number mod 97,
			// which gives a value from 1 to 97. For 100000, 100000 % 97 = 90, so they must be 07.
			// The last three digits are never examined.
			int checksum = Convert.ToInt32(value.Substring(6, 2));
			if (checksum != (long) 97 - firstSixDigitsAsInt%97)
				return false;
			return true;
		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, @"^[0-9]+$");
		}
	}
}
