/*
 * Validates text as a mod-97 check number of 8 or 25 digits, optionally preceded by a 4-character
 * prefix that raises the length to 12 or 29. The public IsValid wraps a private check that strips
 * the prefix, maps letters in set positions to digits, and compares the last two digits with a
 * mod-97 checksum of the rest. The type has no settings: it serializes only a version number,
 * Setup returns false and PreProcess returns null.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text {
	internal class TextTypeKbc : ITextType {
		public Guid Id => new Guid("{11B712D7-5C1D-40B6-8CA9-209A15E3AE46}");

		public string Name => "KBC Bank Mod97 Checksum";

		internal TextTypeKbc() {}

		internal TextTypeKbc(Deserializer reader) {
			try {
				if (0 != reader.ReadInt32()) {
					throw new Exception("Deserialization: Unexpected version.");
				}
			} catch (Exception) {
				new TextTypeKbc();
			}
		}

		public string Settings() {
			return Name;
		}

		public void Serialize(Serializer writer) {
			writer.Write(0);
		}

		public override string ToString() {
			return Name;
		}

		public int Options() {
			return 0;
		}

		public void Click(string batchName, ICbDocument document) {}

		public bool Setup(string[] fieldNames) {
			return false;
		}

		public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues) {
			return null;
		}

		public string IsValid(string batchName, ICbDocument document, string lastValue, string value) {
			if (!IsValid(value)) {
				return "Invalid value";
			}
			return String.Empty;
		}

		public int[] ValidLengths() {
			// Must stay in step with the length list inside the private IsValid.
			return new [] { 8, 12, 25, 29 };
		}

		private bool IsValid(string value) {
			List<int> validLengths = new List<int>(new[] { 8, 12, 25, 29 });

			// Check length.
			if (!validLengths.Contains(value.Length)) {
				return false;
			}

			// Strip off prefix as appropriate.
			if (12 == value.Length) {
				// Either 4-character prefix is accepted, and stripping it leaves the 8-character
				// form.
				if ("#%@-" != value.Substring(0, 4) && "#%#-" != value.Substring(0, 4)) {
					return false;
				}
				value = value.Substring(4);
			}
			if (29 == value.Length) {
				if ("#%@-1000" != value.Substring(0, 8) && "#%#-1000" != value.Substring(0, 8)) {
					return false;
				}
				// Only the first four characters are dropped, so the remaining 25 still begin with
				// 1000.
				value = value.Substring(4);
			}

			// Check validity.
			long m97;
			if (8 == value.Length) {
				for (int x = 0; x < 6; x += 1) {
					if ('A' <= value[x] && value[x] <= 'Z') {
						value = value.Substring(0, x) + ((value[x] - 65) % 9 + 1) + value.Substring(x + 1);
					}
				}
				if (!IsDigits(value, 8)) {
					return false;
				}
				// (n - 1) % 97 + 1 maps a remainder of 0 to 97; e.g. prefix 000194 gives 193 % 97
				// + 1 = 97, so 00019497 passes.
				m97 = (Convert.ToInt64(value.Substring(0, 6)) - 1) % 97 + 1;
				return m97 == Convert.ToInt32(value.Substring(6));
			} else {
				for (int x = 14; x <= 22; x += 1) {
					if ('A' <= value[x] && value[x] <= 'Z') {
						value = value.Substring(0, x) + ((value[x] - 65) % 9 + 1) + value.Substring(x + 1);
					}
				}
				if (!IsDigits(value, 25)) {
					return false;
				}
				// The first 12 digits are reduced mod 97 and the remainder is written in front of
				// the next 11 digits, keeping the number within a long before the final mod 97 is
				// compared with the last two digits.
				long r = Convert.ToInt64(value.Substring(0, 12)) % 97;
				m97 = (Convert.ToInt64(r + value.Substring(12, 11)) - 1) % 97 + 1;
				return m97 == Convert.ToInt32(value.Substring(23));
			}
		}

		private static bool IsDigits(string value, int length) {
			return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
		}
	}
}
