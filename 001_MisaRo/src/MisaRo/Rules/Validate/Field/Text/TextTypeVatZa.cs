using System;
using System.Collections.Generic;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	/// <summary>
	/// South African VAT Number class.
	/// </summary>
	internal class TextTypeVatZa : ITextType
	{
		/// <summary>
		/// The VAT number type's ID as a GUID.
		/// </summary>
		public Guid Id
		{
			get {return new Guid("{AA1C0BA7-7E3D-4E37-A2D9-BBED69BFBAC6}");}
		}

		public string Name
		{
			get {return "South African VAT number";}
		}
		
		private int Format;

		/// <summary>
		/// Constructor.
		/// </summary>
		internal TextTypeVatZa()
		{
			this.Format=0;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal TextTypeVatZa(Deserializer reader)
		{
			try
			{
				#region Load settings.
				const int currentVersion=0;
				int version=reader.ReadInt32();
				// Fields are read in the order Serialize writes them: version, then Format. On a
				// version mismatch or a read failure, Format falls back to the default
				// constructor's value, 0.
				if (currentVersion==version) this.Format=reader.ReadInt32();
				else throw new Exception("Deserialization: Unexpected version.");
				#endregion
			}
			catch (Exception)
			{
				TextTypeVatZa tmp=new TextTypeVatZa();
				this.Format=tmp.Format;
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
			writer.Write(this.Format);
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
		/// Checks the VAT number for validity.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <returns>An empty string if the value is valid, otherwise an error message.</returns>
		public string IsValid(string batchName, MisaRoLib.ICbDocument document, string lastValue, string value)
		{
			//Check that the value is in a valid format.
			return this.IsValid(value) ? string.Empty : "Invalid value";
		}

		/// <summary>
		/// Check the value's length.
		/// </summary>
		/// <returns>An array of valid lengths.</returns>
		public int[] ValidLengths()
		{
			// Values 0, 1 and 2 match the cases in IsValid. Any other value gives no valid length.
			switch (this.Format)
			{
				case 0:
					//"4" + 9 digits.
					return new int[] { 10 };

				case 1:
					//"ZA" + "4" + 9 digits.
					return new int[] { 12 };

				case 2:
					//Either type is acceptable.
					return new int[] {10, 12};

				default:
					return new int[]{};
			}
		}

		#endregion

		/// <summary>
		/// Checks if a value is a valid South African VAT Number. Valid examples: <c>ZA4729956571</c>,
		/// <c>4729956571</c>.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <returns><c>true</c> if <paramref name="value"/> is valid.</returns>
		private bool IsValid(string value)
		{
			//List the valid lengths.
			List<int> validLengths=new List<int>(new int[]{10,12});
			// The RemoveAt indices rely on the list order {10, 12}. Any other Format keeps both
			// lengths.
			switch (this.Format)
			{
				//Required string format is "4" + 9 digits.
				case 0:
					//Remove the '12' length.
					validLengths.RemoveAt(1);
					break;

				//Required string format is "ZA" + "4" + 9 digits.
				case 1:
					//Remove the '10' length.
					validLengths.RemoveAt(0);
					break;
				
				default:
					break;
			}

			//Check for valid lengths.
			if (!validLengths.Contains(value.Length)) return false;

			//Parse and check the ZA prefix value.
			if (12==value.Length)
			{
				// Only reached with length 12, so Substring(0, 2) is in range. The prefix match
				// ignores case.
				if ("ZA"!=value.Substring(0,2).ToUpper()) return false;
				value=value.Substring(2);
			}

			//The value's length is now 10, and nothing else should match.
			if (!IsDigits(value,10)) return false;

			//Check the "4".
			if ('4'!=value[0]) return false;

			//Put the values into an array.
			int[] pre=new int[value.Length];
			for (int i=0;i<pre.Length;i++) pre[i]=(int)(value[i]-'0');

			//Perform the calculation.
			int[] addValues=new int[] {0,2,4,6,8,1,3,5,7,9};
			// Digits at even positions go through addValues, which holds the digit sum of twice
			// each digit (7 → 14 → 5); odd positions are added as they are. Example: 4000000002
			// sums to 8, and (10 - 8) % 10 gives check digit 2. The outer % 10 turns 10 into 0
			// when the sum is a multiple of 10.
			int sum=(int)(addValues[pre[0]]+pre[1]+addValues[pre[2]]+pre[3]+ addValues[pre[4]]
				+pre[5]+addValues[pre[6]]+pre[7]+addValues[pre[8]]);
			
			//The last digit is the check digit.
			return (pre[9]==((10-(sum%10))%10));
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
			if (length!=value.Length) return false;
			else return System.Text.RegularExpressions.Regex.IsMatch(value,@"^[0-9]+$");
		}
	}
}
