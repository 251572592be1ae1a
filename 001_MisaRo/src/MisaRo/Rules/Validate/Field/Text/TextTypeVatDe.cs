/*
 * Validates a German VAT number in one of three configurable formats: nine digits, eleven
 * characters with a "DE" prefix, or either. The format is the only setting. It is chosen in a
 * setup dialog, serialized after version 0, restored on load, and drives both ValidLengths and
 * IsValid. Options asks for checking on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisaRoLib;
using MetaToolLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	class TextTypeVatDe
		: ITextType
	{
		/// <summary>
		/// Format values are 0 for 9 characters, 1 for 11 and 2 for both; this one is the default.
		/// </summary>
		private static int FORMAT_LENGTH_11 = 1;

		public Guid   Id   { get { return new Guid("EBFA0575-6C6A-44f6-A3AA-B58B18C1DA46"); } }
		public string Name { get { return "German VAT number"; } }
		
		private int Format;
				
		internal TextTypeVatDe()
		{	Format = FORMAT_LENGTH_11;
		}

		internal TextTypeVatDe(Deserializer reader)
		{
			try
			{
				int version = reader.ReadInt32();
				if (version == 0)
				{	Format = reader.ReadInt32();
				}
				else
					throw new Exception("Deserialization: Unexpected version.");
			}
			catch (Exception)
			{	TextTypeVatDe defaultOptions = new TextTypeVatDe();
				// On any read failure or unknown version, the format falls back to the default of
				// the parameterless constructor.
				Format = defaultOptions.Format;
			}
		}

		public string Settings()
		{ return this.Name; }
		
		public void Serialize(Serializer writer)
		{
			writer.Write(0); // version
			writer.Write(Format);
		}

		public override string ToString()
		{
			return Name;
		}

		public int Options()
		{	return (int) PreProcessFlags.WorkerThread;
		}

		public void Click(string batchName, ICbDocument document)
		{
		}

		public bool Setup(string[] fieldNames)
		{
		    using (TextTypeVatDeSetupDialog dialog = new TextTypeVatDeSetupDialog())
		    {	dialog.Format = this.Format;
		        // The format changes, and true is returned, only when the user confirms with OK.
		        if (DialogResult.OK == dialog.ShowDialog())
		        {	
		        	this.Format = dialog.Format;
		            return true;
		        }    
		    }
			return false;		
		}

		public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues)
		{	return null;
		}
			
		public string IsValid(string batchName, ICbDocument document, string lastValue, string value)
		{	return this.IsValid(value) ? string.Empty : "Invalid value";
		}

		#region Implementation of ITextType

		public int[] ValidLengths()
		{ 
			switch (Format)
			{	case 0 : return new int[] {9};
				case 1 : return new int[] {11};
				case 2 : return new int[] {9,11};
			}
			return new int[0];
		}

		#endregion

		private bool IsValid(string value)
		{
			List<int> acceptableLength = new List<int>(new int[] {9, 11});
			// Removing one entry from {9, 11} narrows the accepted lengths, while format 2 keeps
			// both.
			switch (Format)
			{	case 0 : acceptableLength.RemoveAt(1); break;
				case 1 : acceptableLength.RemoveAt(0); break;
			}
			if (!acceptableLength.Contains(value.Length))
				return false;
			// The prefix must be DE in any letter case, and it is cut off so the digit check sees
			// nine characters.
			if (11 == value.Length)
			{	if ("DE" != value.Substring(0,2).ToUpper())
					return false;
				value = value.Substring(2);
			}
			if (!IsDigits(value, 9))
				return false;
				
			// For each of the first eight digits, p = (digit + sum) % 10, with 0 replaced by 10,
			// and then sum = 2p % 11, which stays between 1 and 10. For 12345678 the sum ends at
			// 3, so the ninth digit must be 11 - 3 = 8, which makes 123456788 and DE123456788
			// valid.
			int sum = 10;
			for (int position = 0; position < 8; position++)
			{
				int digitAfterFirstMultiplication = (value[position] - '0' + sum) % 10;
				if (digitAfterFirstMultiplication == 0)
					digitAfterFirstMultiplication = 10;
				// Calc 2 * first multiplication ; modulo 11
				sum = digitAfterFirstMultiplication * 2 % 11;
			}

			sum = 11 - sum;
			// Has no element 10 and starts in 11 at position 9
			return 10 == sum ? '0' == value[8] : sum == value[8] - '0';
		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, @"^[0-9]+$");
		}
	}
}
