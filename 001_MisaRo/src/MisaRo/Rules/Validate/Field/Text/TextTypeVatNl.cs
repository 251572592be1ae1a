using System;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	/// <summary>
	/// Dutch VAT Number class.
	/// </summary>
	internal class TextTypeVatNl : ITextType
	{
		/// <summary>
		/// The VAT number type's ID as a GUID.
		/// </summary>
		public Guid Id
		{
			get {return new Guid("{B29027E1-9642-459c-8EA4-9D0516F36092}");}
		}

		public string Name
		{
			get {return "Dutch VAT/SOFI/BSN Number";}
		}

		private int Format;

		/// <summary>
		/// Constructor.
		/// </summary>
		internal TextTypeVatNl()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal TextTypeVatNl(Deserializer reader)
		{
			try
			{
				#region Load settings.
				const int currentVersion=0;
				// Reads exactly what Serialize writes, which is the version and nothing else.
				int version=reader.ReadInt32();
				if (version!=currentVersion) throw new Exception("Deserialization: Unexpected version.");
				#endregion
			}
			catch (Exception)
			{
			}
		}

		public string Settings()
		{
			return this.Name;
		}

		/// <summary>
		/// Serializes this object.
		/// </summary>
		/// <param name="writer">The writer to use to serialize the object to.</param>
		public void Serialize(Serializer writer)
		{
			const int currentVersion=0;
			writer.Write(currentVersion);
		}

		/// <summary>
		/// Checks if a value is a valid 9 digit Dutch number.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <returns><c>true</c> if <paramref name="value"/> is valid.</returns>
		private static bool IsValid(string value)
		{
			// Value must not be null. The length and digit check runs first so the indexing below
			// stays in range.
			if (!IsDigits(value,9)) return false;

			int[] pre=new int[value.Length];
			for (int i=0;i<pre.Length;i++) pre[i]=(int)(value[i]-'0');

			// Weights 9 down to 2 apply to the first eight digits and -1 to the last, so the ninth
			// digit must equal the weighted sum of the first eight modulo 11. Example: 123456782
			// gives 156 - 2 = 154, which is 14 × 11. When the first eight give remainder 10, no
			// ninth digit can pass.
			int sumOdd=(int)(9*pre[0]+8*pre[1]+7*pre[2]+6*pre[3]+5*pre[4]+4*pre[5]+3*pre[6]+2*pre[7]+-1*pre[8]);
			return (0==(sumOdd%11));
		}

		/// <summary>
		/// Checks if a string is a specific length, and only contains the digits 0 to 9.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="length">Expected length.</param>
		/// <returns><c>true</c> if <paramref name="value"/> is of length <paramref name="length"/>,
		/// and is only made of digits 0 to 9; <c>false</c> otherwise.</returns>
		private static bool IsDigits(string value, int length)
		{
			// Length is tested first so the regex only runs on strings of the expected length.
			if (length!=value.Length) return false;
			else return System.Text.RegularExpressions.Regex.IsMatch(value,@"^[0-9]+$");
		}
		#region ITextType Members

		public override string ToString()
		{
			return this.Name;
		}

		public int Options()
		{
			return 0;
		}

		public void Click(string batchName, MisaRoLib.ICbDocument document)
		{
		}

		public bool Setup(string[] fieldNames)
		{
			return false;
		}

		public string[] PreProcess(string batchName, MisaRoLib.ICbDocument document, int fieldIndex, string[] fieldValues)
		{
			return null;
		}

		/// <summary>
		/// Checks for a valid VAT number.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <returns>The error message (or <c>string.empty</c> if it is valid).</returns>
		public string IsValid(string batchName, MisaRoLib.ICbDocument document, string lastValue, string value)
		{
			return IsValid(value) ? string.Empty : ("Invalid "+this.Name);
		}

		/// <summary>
		/// The value's valid lengths.
		/// </summary>
		/// <returns>An array of valid lengths.</returns>
		public int[] ValidLengths()
		{
			return new int[] { 9 };
		}

		#endregion
	}
}
