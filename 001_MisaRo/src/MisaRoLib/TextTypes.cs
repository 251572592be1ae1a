using System;
using System.Text.RegularExpressions;

namespace MisaRoLib
{
	/// <summary>
	/// A kind of text a validate or find rule checks (a VAT number, a bank reference, ...).
	/// Options() bits: 1 = has a setup dialog, 2 = Click() opens something, 4 = PreProcess is
	/// used. IsValid returns an empty string for a valid value, else the message to show;
	/// PreProcess returns null to leave the values unchanged.
	/// </summary>
	public interface ITextType
	{
		Guid Id { get; }
		string Name { get; }
		string Settings();
		void Serialize(Serializer writer);
		string ToString();
		int Options();
		void Click(string batchName, ICbDocument document);
		bool Setup(string[] fieldNames);
		string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues);
		string IsValid(string batchName, ICbDocument document, string lastValue, string value);
		int[] ValidLengths();
	}

	/// <summary>
	/// Options() values of the text types.
	/// </summary>
	public enum CbTextTypeOptions
	{
		OptNone = 0,
		OptManual = 1,
	}

	/// <summary>
	/// Options() values of the text types that check in the background.
	/// </summary>
	public enum PreProcessFlags
	{
		None = 0,
		WorkerThread = 1,
	}

	/// <summary>
	/// The Australian Business Number: 11 digits; with 1 taken from the first digit, the digits
	/// weighted 10, 1, 3, 5, ..., 19 add up to a multiple of 89.
	/// </summary>
	public class TextTypeAbn : ITextType
	{
		static readonly int[] Weights = { 10, 1, 3, 5, 7, 9, 11, 13, 15, 17, 19 };

		public Guid Id { get { return new Guid("{3B0D6E52-7C41-4E8A-9B36-5A2F1D8C04E7}"); } }

		public string Name { get { return "Australian Business Number (ABN)"; } }

		public TextTypeAbn()
		{
		}

		public TextTypeAbn(Deserializer reader)
		{
			try
			{
				// Only a version is stored.
				if (0 != reader.ReadInt32())
					throw new Exception("Deserialization: Unexpected version.");
			}
			catch (Exception)
			{
			}
		}

		public string Settings() { return Name; }

		public void Serialize(Serializer writer) { writer.Write(0); }

		public override string ToString() { return Name; }

		public int Options() { return (int)CbTextTypeOptions.OptNone; }

		public void Click(string batchName, ICbDocument document)
		{
		}

		public bool Setup(string[] fieldNames) { return false; }

		public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues) { return null; }

		public string IsValid(string batchName, ICbDocument document, string lastValue, string value)
		{
			return IsValid(value) ? string.Empty : "Invalid ABN";
		}

		public int[] ValidLengths() { return new[] { 11 }; }

		public static bool IsValid(string value)
		{
			if (null == value || !Regex.IsMatch(value, "^[0-9]{11}$"))
				return false;
			int sum = 0;
			for (int index = 0; index < 11; index++)
				sum += Weights[index] * (value[index] - '0' - (0 == index ? 1 : 0));
			return 0 == sum % 89;
		}
	}
}
