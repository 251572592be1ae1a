/*
 * Validates all-digit text with the Luhn checksum, accepting any length within a configurable
 * range. Setup edits the code type and length bounds through TextTypeLuhnSetupDialog, Serialize
 * writes them as version 1, and the deserializing constructor also reads version 0 and falls back
 * to defaults on any failure.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text {
	internal class TextTypeLuhn : ITextType {
		/// <summary>
		/// Name of the preset chosen in the setup dialog, kept only to restore that choice; the
		/// check itself uses the length fields alone.
		/// </summary>
		private string CodeType;
		private int MinimumLength;
		private int MaximumLength;

		public Guid Id => new Guid("{79B1C90C-DA6A-4B52-BC3B-972048A553EC}");

		public string Name => "Luhn Check";

		internal TextTypeLuhn() {
			CodeType = String.Empty;
			MinimumLength = MaximumLength = 15;
		}

		internal TextTypeLuhn(Deserializer reader) {
			try {
				CodeType = String.Empty;
				switch (reader.ReadInt32()) {
					case 0:
						MinimumLength = reader.ReadInt32();
						MaximumLength = reader.ReadInt32();
						break;
					case 1:
						CodeType = reader.ReadString();
						MinimumLength = reader.ReadInt32();
						MaximumLength = reader.ReadInt32();
						break;
					default:
						throw new Exception("Deserialization: Unexpected version.");
				}
			} catch (Exception) {
				// Defaults.
				TextTypeLuhn defaults = new TextTypeLuhn();
				CodeType = defaults.CodeType;
				MinimumLength = defaults.MinimumLength;
				MaximumLength = defaults.MaximumLength;
			}
		}

		public string Settings() {
			return Name;
		}

		public void Serialize(Serializer writer) {
			writer.Write(1);
			writer.Write(CodeType);
			writer.Write(MinimumLength);
			writer.Write(MaximumLength);
		}

		public override string ToString() {
			return Name;
		}

		public int Options() {
			return 1;
		}

		public void Click(string batchName, ICbDocument document) {}

		public bool Setup(string[] fieldNames) {
			using (TextTypeLuhnSetupDialog schedule = new TextTypeLuhnSetupDialog()) {
				// Initialize.
				schedule.CodeType = CodeType;
				// CodeType is assigned first because selecting it in the dialog overwrites the
				// length boxes with that preset's values; the stored lengths then replace them.
				schedule.MinimumLength = MinimumLength;
				schedule.MaximumLength = MaximumLength;

				// Edit.
				if (DialogResult.OK == schedule.ShowDialog()) {
					// Save.
					CodeType = schedule.CodeType;
					MinimumLength = schedule.MinimumLength;
					MaximumLength = schedule.MaximumLength;
					return true;
				}
			}
			return false;
		}

		public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues) {
			return null; // Not used.
		}

		public string IsValid(string batchName, ICbDocument document, string lastValue, string value) {
			if (!IsValid(value)) {
				return "Invalid value";
			}
			return String.Empty;
		}

		public int[] ValidLengths() {
			List<int> lengths = new List<int>();
			// Lengths are listed longest first; if MinimumLength exceeds MaximumLength the array
			// is empty.
			for (int length = MaximumLength; length >= MinimumLength; length -= 1) {
				lengths.Add(length);
			}
			return lengths.ToArray();
		}

		private bool IsValid(string value) {
			// Row 0 holds each digit doubled with its digits summed (7 gives 14, then 5); row 1
			// leaves digits unchanged.
			int[][] doubling = {
				new [] {0, 2, 4, 6, 8, 1, 3, 5, 7, 9},
				new [] {0, 1, 2, 3, 4, 5, 6, 7, 8, 9}
			};
			// Only the pass whose length equals value.Length can succeed, so this amounts to a
			// range check plus one checksum.
			for (int length = MinimumLength; length <= MaximumLength; length += 1) {
				if (IsDigits(value, length)) {
					int sum = 0;
					for (int x = 0; x < length; x += 1) {
						// (x + length) % 2 is 1 for the last digit, so every second digit counting
						// from the right is doubled; e.g. 79927398713 sums to 70 and passes.
						sum += doubling[(x + length) % 2][value[x] - 48];
					}
					if (0 == sum % 10) {
						return true;
					}
				}
			}
			return false;
		}

		private static bool IsDigits(string value, int length) {
			return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
		}
	}
}
