/*
 * Validates boleto bancário numbers in three layouts: 47 digits, 48 digits starting with '8', or a
 * 44-digit barcode. The setup dialog picks which layouts are allowed, and that Format is
 * serialized after a version header. Validation first checks that the length is allowed and that
 * every character is a digit. A 44-digit barcode is rebuilt into the 47- or 48-digit layout. The
 * block check digits are then verified with Dv10 or Dv11, and for 47 digits the general digit is
 * verified with Dv11_44.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	class TextTypeBoletoBancario : ITextType
	{
		#region properties
		public Guid Id { get { return new Guid("{A99A21FA-4E11-4354-877F-389465FEA035}"); } }

		public string Name { get { return "Boleto Bancário"; } }

		#endregion

		#region variables
		/// <summary>
		/// Allowed layouts: 0 is manual input (47 or 48 digits), 1 is barcode (44 digits), 2 is
		/// both; any other value allows no length.
		/// </summary>
		private int Format;

		#endregion

		#region Constructors
		internal TextTypeBoletoBancario()
		{
			Format = 0;
		}

		/// <summary>
		/// Expects a version 0 header followed by Format. On another version or any read error,
		/// Format falls back to the default of a new instance, which is 0.
		/// </summary>
		internal TextTypeBoletoBancario(Deserializer reader)
		{
			// restore variables

			try
			{
				int version = reader.ReadInt32();
				if (0 == version)
				{
					Format = reader.ReadInt32();
				}
				else
				{
					throw new Exception("Deserialization: Unexpected version.");
				}
			}
			catch (Exception)
			{
				TextTypeBoletoBancario t = new TextTypeBoletoBancario();
				Format = t.Format;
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

			// save variables
			writer.Write(Format);
		}

		public override string ToString()
		{
			return Name;
		}

		public int Options()
		{
			return (int)CbTextTypeOptions.OptManual;
		}

		public void Click(string batchName, ICbDocument document)
		{
		}

		public bool Setup(string[] fieldNames)
		{
			// The dialog starts on the current Format, and the choice is kept only when the user
			// confirms with OK.
			using (TextTypeBoletoBancarioSetupDialog dlg = new TextTypeBoletoBancarioSetupDialog())
			{
				dlg.Format = Format;
				if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
				{
					Format = dlg.Format;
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
			if (!IsValid(value))
			{
				return "Invalid value";
			}

			return string.Empty;
		}

		public int[] ValidLengths()
		{
			int[] validLengths;

			switch (Format)
			{
				case 0:
					validLengths = new int[] { 47, 48 };
					break;
				case 1:
					validLengths = new int[] { 44 };
					break;
				case 2:
					validLengths = new int[] { 47, 48, 44 };
					break;
				default:
					validLengths = new int[0];
					break;
			}

			return validLengths;
		}
		#endregion

		#region Helpers
		private bool IsValid(string value)
		{
			// Remove not allowed length

			List<int> validLengths = new List<int>(new int[] { 47, 48, 44 });
			// Narrows {47, 48, 44} by Format. For 0, the 44 goes, then 47 if the value starts with
			// '8' and 48 otherwise, so "8…" must have 48 digits and anything else 47. For 1, only
			// 44 is left. For 2 or any other value, all three stay.
			switch (Format)
			{
				case 0:
					validLengths.RemoveAt(2); // Remove 44
					validLengths.RemoveAt(!String.IsNullOrEmpty(value) && '8' == value[0] ? 0 : 1); // Remove 48 not starting with '8' or remove 47 starting with '8'
					break;
				case 1:
					validLengths.RemoveAt(1); // Remove 48
					validLengths.RemoveAt(0); // Remove 47
					break;
			}

			if (!validLengths.Contains(value.Length))
			{
				return false;
			}

			if (!IsDigits(value, value.Length))
			{
				return false;
			}

			// Convert 44 digits from barcode to general format

			if (44 == value.Length)
			{
				// For a barcode starting with '8', the digit at index 3 checks the other 43 digits
				// under mod 10 or mod 11.
				if ('8' == value[0])
				{
					// rest keeps digits 0–2 and 4–43 in order, so the checked digit never counts
					// in its own sum.
					string rest = value.Substring(0, 3) + value.Substring(4);
					if (value[3] - '0' != Dv10(rest) && value[3] - '0' != Dv11(rest))
					{
						return false;
					}
				}

				// After conversion, an '8' barcode has 48 digits and any other has 47, so it falls
				// into one of the branches below.
				value = BarcodeToString(value);
			}

			if (47 == value.Length)
			{
				// The 47-digit layout has three blocks ending in check digits at indexes 9, 20 and
				// 31, then the digit at 32 and 14 more digits. The pieces are reordered into the
				// 44-digit barcode order, which puts the index-32 digit at position 4 for Dv11_44.
				string bank = value.Substring(0, 3);
				string currency = value.Substring(3, 1);
				string dueDate = value.Substring(4, 5);
				string part1 = value.Substring(10, 10);
				string part2 = value.Substring(21, 10);
				string part3 = value.Substring(32, 1);
				string dueYearAmount = value.Substring(33, 4);
				string dueDateAmount = value.Substring(37);

				if (value[9] - '0' != Dv10(bank + currency + dueDate) ||
					value[20] - '0' != Dv10(part1) ||
					value[31] - '0' != Dv10(part2))
				{
					return false;
				}

				return Dv11_44(bank + currency + part3 + dueYearAmount + dueDateAmount + dueDate + part1 + part2);
			}

			if (48 == value.Length)
			{
				// Four 11-digit blocks, each followed by a check digit at 11, 23, 35 and 47. All
				// four must match mod 10, or all four must match mod 11; the two methods are not
				// mixed.
				string part1X = value.Substring(0, 11);
				string part2X = value.Substring(12, 11);
				string part3X = value.Substring(24, 11);
				string part4X = value.Substring(36, 11);

				if ((value[11] - '0' == Dv10(part1X)) &&
					(value[23] - '0' == Dv10(part2X)) &&
					(value[35] - '0' == Dv10(part3X)) &&
					(value[47] - '0' == Dv10(part4X)))
				{
					return true;
				}
				
				if ((value[11] - '0' == Dv11(part1X)) &&
					(value[23] - '0' == Dv11(part2X)) &&
					(value[35] - '0' == Dv11(part3X)) &&
					(value[47] - '0' == Dv11(part4X)))
				{
					return true;
				}

				return false;
			}

			return false;
		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
		}

		/// <summary>
		/// Inverse of the layouts read in IsValid. An '8' barcode is cut into four 11-digit blocks,
		/// each given a Dv10 digit (44 + 4 = 48). Any other barcode is reordered and gains three
		/// Dv10 digits (44 + 3 = 47).
		/// </summary>
		private string BarcodeToString(string value)
		{
			if ('8' == value[0])
			{
				string part1 = value.Substring(0, 11);
				string part2 = value.Substring(11, 11);
				string part3 = value.Substring(22, 11);
				string part4 = value.Substring(33, 11);
				int v1 = Dv10(part1);
				int v2 = Dv10(part2);
				int v3 = Dv10(part3);
				int v4 = Dv10(part4);

				return part1 + v1 + part2 + v2 + part3 + v3 + part4 + v4;
			}
			else
			{
				string bank = value.Substring(0, 3);
				string currency = value.Substring(3, 1);
				string part3 = value.Substring(4, 1);
				string dueYearAmount = value.Substring(5, 4);
				string dueDateAmount = value.Substring(9, 10);
				string dueDate = value.Substring(19, 5);
				string part1 = value.Substring(24, 10);
				string part2 = value.Substring(34, 10);
				int v1 = Dv10(bank + currency + dueDate);
				int v2 = Dv10(part1);
				int v3 = Dv10(part2);

				return bank + currency + dueDate + v1 + part1 + v2 + part2 + v3 + part3 + dueYearAmount + dueDateAmount;
			}
		}

		/// <summary>
		/// Digits are weighted 2, 1, 2, 1… from the right. A doubled digit counts as the sum of its
		/// digits through the second row (7 → 14 → 5). For example, "123" gives 2 + 2 + 6 = 10, so
		/// the check digit is 0.
		/// </summary>
		private static int Dv10(string value)
		{
			int[][] even = new int[][] { new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, new[] { 0, 2, 4, 6, 8, 1, 3, 5, 7, 9 } };
			int length = value.Length;
			int sum = 0;

			for (int i = 0; i < length; i++)
			{
				sum += even[(i + length) % 2][value[i] - '0'];
			}

			return (10 - sum % 10) % 10;
		}

		/// <summary>
		/// Digits are weighted 2 to 9 from the right, cycling back to 2. Remainders 0 and 1 both
		/// yield 0. For example, "19" gives 9·2 + 1·3 = 21; 21 % 11 = 10 and 11 − 10 = 1.
		/// </summary>
		private static int Dv11(string value)
		{
			int sum = 0;
			int j = value.Length;
			int k = 0;
			while ((j = j - 1) >= 0)
			{
				sum += (value[j] - '0') * (k + 2);
				k++;
				k %= 8;
			}
			sum = (11 - sum % 11) % 11;

			return sum % 10;
		}

		/// <summary>
		/// Checks the digit at index 4 of a 44-digit barcode-order string against Dv11 of the other
		/// 43. Dv11 returns 0 to 9, and a 0 result is replaced by 1, so a 0 at index 4 never
		/// passes.
		/// </summary>
		public bool Dv11_44(string value)
		{
			int sum = Dv11(value.Substring(0, 4) + value.Substring(5));
			if (0 == sum % 10)
			{
				sum = 1;
			}

			return value[4] - '0' == sum;
		}
		#endregion
	}
}
