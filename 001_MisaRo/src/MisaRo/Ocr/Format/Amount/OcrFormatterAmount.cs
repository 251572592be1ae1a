/*
 * Cleans an OCR-read amount into digits, an optional leading minus and one configurable decimal
 * separator. The separator and a sample input are the only state. They are serialized with a
 * version tag, restored by the reader constructor and edited through the setup dialog, which also
 * calls the static Format to preview results. Apply wraps Format so that a failure returns the
 * input unchanged.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MisaRo.Ocr.Format.Amount
{
	public class OcrFormatterAmount : IOcrFormatter
	{
		string DecimalSeparator;
		string Example;

		public Guid Id
		{
			get
			{
				return new Guid("{32F83579-AE39-4cdc-95EA-48C45BAA66EE}");
			}
		}

		public string Name
		{
			get
			{
				return "Amount";
			}
		}

		public OcrFormatterAmount()
		{
			// Defaults
			this.DecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
			this.Example = "1,2345.67";
		}

		/// <summary>
		/// Any read failure, including an unknown version, falls back to the defaults of the
		/// parameterless constructor instead of propagating.
		/// </summary>
		public OcrFormatterAmount(MisaRoLib.Deserializer reader)
		{
			try
			{
				int version = reader.ReadInt32();
				if (version == 0)
				{
					this.DecimalSeparator = reader.ReadString();
					this.Example = reader.ReadString();
				}
				else
				{
					throw new Exception("Deserialization: Unexpected version.");
				}
			}
			catch (Exception)
			{
				// Get initialized values if exception.
				OcrFormatterAmount rule = new OcrFormatterAmount();
				this.DecimalSeparator = rule.DecimalSeparator;
				this.Example = rule.Example;
			}
		}

		public string Settings()
		{
			return this.Name;
		}

		public void Serialize(MisaRoLib.Serializer writer)
		{
			writer.Write(0); // Version

			writer.Write(this.DecimalSeparator);
			writer.Write(this.Example);
		}

		public override string ToString()
		{
			return this.Name;
		}

		public bool HasSetup()
		{
			return true;
		}

		public bool Setup()
		{
			using (MisaRo.Ocr.Format.Amount.OcrFormatterAmountSetupDialog dlg = new OcrFormatterAmountSetupDialog())
			{
				dlg.DecimalSeparator = this.DecimalSeparator;
				dlg.Example = this.Example;
				if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
				{
					this.DecimalSeparator = dlg.DecimalSeparator;
					this.Example = dlg.Example;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A null value, or any other exception from Format, returns the value exactly as passed
		/// in.
		/// </summary>
		public string Apply(string value, bool useDefault)
		{
			try
			{
				value = Format(value, useDefault, this.DecimalSeparator);
			}
			catch (Exception)
			{
			}
			return value;
		}

		/// <summary>
		/// The last comma or period is taken as the decimal point. Digits, minus signs and spaces
		/// are kept before it, and only digits and spaces after it. For example, with separator "."
		/// the input "1.234,5" splits at index 5, giving "1234" + "." + "5" = "1234.5".
		/// </summary>
		internal static string Format(string value, bool useDefault, string decimalSeparator)
		{
			// Eliminate spaces if not manual zoning
			if (!useDefault)
			{
				value = value.Replace(" ", string.Empty);
			}

			int pos = value.LastIndexOfAny(new char[] { ',', '.' });
			// A trailing separator, as in "12,", counts as no separator, so the result is "12"
			// with no bare decimal symbol at the end.
			if ((value.Length - 1) == pos)
			{
				pos = -1;
			}

			value = ((-1 == pos)
				? Regex.Replace(value, "[^-0-9 ]", "")
				: Regex.Replace(value.Substring(0, pos), "[^-0-9 ]", "") + decimalSeparator + Regex.Replace(value.Substring(pos), "[^0-9 ]", "")).Trim();

			// Everything before the last minus sign is dropped, so "12-34" becomes "-34" and a
			// leading minus survives.
			int minusPos = value.LastIndexOf('-');
			if (-1 != minusPos)
			{
				return value.Substring(minusPos);
			}

			return value;
		}
	}
}
