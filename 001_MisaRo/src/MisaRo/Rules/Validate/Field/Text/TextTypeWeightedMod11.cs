using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	/// <summary>
	/// Weighted Mod 11 class.
	/// </summary>
	internal class TextTypeWeightedMod11 : ITextType
	{
		/// <summary>
		/// The Weighted Mod 11 type's ID as a GUID.
		/// </summary>
		public Guid Id
		{
			get {return new Guid("{5F02E8BC-961E-47D0-A49A-43B26F856764}");}
		}

		public string Name
		{
			get {return "Weighted Mod 11";}
		}
		
		private int MinimumLength;
		private int MaximumLength;

		/// <summary>
		/// Constructor.
		/// </summary>
		internal TextTypeWeightedMod11()
		{
			this.MinimumLength=this.MaximumLength=11;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal TextTypeWeightedMod11(Deserializer reader)
		{
			try
			{
				#region Load settings.
				const int currentVersion=0;
				int version=reader.ReadInt32();
				if (version==currentVersion) 
				{
					// Read order must match Serialize: version, minimum, maximum. Any failure
					// restores the default 11 and 11.
					this.MinimumLength=reader.ReadInt32();
					this.MaximumLength=reader.ReadInt32();
				}
				else throw new Exception("Deserialization: Unexpected version.");
				#endregion
			}
			catch (Exception)
			{
				TextTypeWeightedMod11 tmp=new TextTypeWeightedMod11();
				this.MinimumLength=tmp.MinimumLength;
				this.MaximumLength=tmp.MaximumLength;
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
			writer.Write(this.MinimumLength);
			writer.Write(this.MaximumLength);
		}

		#region ITextType Members

		public override string ToString()
		{
			return this.Name;
		}

		public int Options()
		{
			return 1;
		}

		public void Click(string batchName, MisaRoLib.ICbDocument document)
		{
		}

		public bool Setup(string[] fieldNames)
		{
			using (TextTypeWeightedMod11SetupDialog dialog=new TextTypeWeightedMod11SetupDialog())
			{
				dialog.MinimumLength=this.MinimumLength;
				dialog.MaximumLength=this.MaximumLength;
				// Settings change only when the user confirms, and the return value tells the
				// caller whether they did.
				if (DialogResult.OK==dialog.ShowDialog())
				{
					this.MinimumLength=dialog.MinimumLength;
					this.MaximumLength=dialog.MaximumLength;
					return true;
				}
			}
			return false;
		}

		public string[] PreProcess(string batchName, MisaRoLib.ICbDocument document, int fieldIndex, string[] fieldValues)
		{
			return null;
		}

		/// <summary>
		/// Checks for an invalid check digit.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <returns>The error message (or <c>string.empty</c> if it's valid).</returns>
		public string IsValid(string batchName, MisaRoLib.ICbDocument document, string lastValue, string value)
		{
			return this.IsValid(value);
		}

		/// <summary>
		/// The value's valid lengths.
		/// </summary>
		/// <returns>An array of valid lengths.</returns>
		public int[] ValidLengths()
		{
			List<int> validLengths=new List<int>();
			// Lengths are listed longest first. The array is empty when MinimumLength exceeds
			// MaximumLength.
			for (int length=this.MaximumLength;length>=this.MinimumLength;length--) validLengths.Add(length);
			return validLengths.ToArray();
		}

		#endregion

		/// <summary>
		/// Checks if a value is a valid Weighted Mod 11 value. Check digit can be optionally included.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <returns>An error message if the value is invalid; <c>string.Empty</c> if the value is valid.</returns>
		private string IsValid(string value)
		{
			string ret="Invalid value";
			bool calcCheckDigit=false;
			//Can be 1 fewer than the minimum length if calculating the check digit.
			if (value.Length==this.MinimumLength-1)
			{
				calcCheckDigit=true;

				//makes it the same length as in the second check.
				value+="0";
			}
			// At most one length can equal value.Length, so the sum runs once at most. Values of
			// other lengths, or with non-digits, keep "Invalid value".
			for (int length=this.MinimumLength;length<=this.MaximumLength;length++) if (TextTypeWeightedMod11.IsDigits(value,length))
			{
				int sum=0;
				//Stop one from the end - so that we don't calculate the check digit.
				int j=length-1;
				const int subtract=0;
				int weight=2;
				// Weights start at 2 on the digit just before the last and rise by one moving
				// left. The last digit is left out of the sum.
				while (--j>=subtract)
				{
					sum+=(int)(weight*(int)(value[j]-'0'));
					weight++;
				}
				// Remainder 0 gives 11 % 10 = 1, and remainder 1 gives 0. Example: for 1236, 3×2 +
				// 2×3 + 1×4 = 16, 16 % 11 = 5 and 11 - 5 = 6, so 1236 is valid.
				char checkDigit=(char)((11-(sum%11))%10+'0');
				/*Perform the calculation, and check the result.  The last digit will be 
				ignored if it is there.*/
				if (!calcCheckDigit && checkDigit==value[length-1]) return string.Empty;
				ret=string.Format(calcCheckDigit ? "Expected check digit is {0}" : "Invalid value, expected check digit is {0}",checkDigit);
			}
			return ret;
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
