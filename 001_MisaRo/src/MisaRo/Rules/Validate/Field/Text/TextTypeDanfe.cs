/*
 * Checks the 44-digit access key of an electronic invoice (NF-e) against its mod 11 check digit.
 * The type keeps no settings, so it serializes only version 0, and its setup, click and
 * preprocessing hooks do nothing.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisaRoLib;
using MetaToolLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	/// <summary>
	/// Validate Chave de Acesso of NFe (Notas Fiscais Eletrônicas)
	/// </summary>
	class TextTypeDanfe
		: ITextType
	{
		public Guid   Id   { get { return new Guid("88E99649-FB1B-4530-AFE8-C3F7040CA4BA"); } }
		public string Name { get { return "Chave de Acesso da NF-e"; } }
		
		internal TextTypeDanfe()
		{ }

		/// <summary>
		/// A failed read or any version other than 0 is swallowed, which leaves the object as the
		/// parameterless constructor builds it; there is no state to lose.
		/// </summary>
		internal TextTypeDanfe(Deserializer reader)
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
		{ return new int[] {44}; }

		#endregion

		private bool IsValid(string value)
		{
			if (!IsDigits(value, 44))
				return false;

			int weight = 0;
			int[] weights = new[] {4, 3, 2, 9, 8, 7, 6, 5};
			// The weights 4,3,2,9,8,7,6,5 cycle from the left, and index 42 gets weights[2] = 2,
			// so the rightmost data digit is weighted 2, the ones before it 3 up to 9, then 2
			// again.
			for (int i = 0; i < 43; i++)
			{
				weight += (value[i] - '0') * weights[i % 8];
			}
			// The table maps the remainder r to 11 - r, except that remainders 0 and 1 both give
			// '0'; for example r = 2 requires '9' and r = 10 requires '1'.
			return value[43] == "00987654321"[weight % 11];
		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, @"^[0-9]+$");
		}
	}
}
