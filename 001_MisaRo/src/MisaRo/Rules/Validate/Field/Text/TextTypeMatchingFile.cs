/*
 * Validates a field by checking that a file named after its value plus a configured extension
 * exists in a folder resolved per document. Folder is an expression evaluated by
 * EvaluateDocumentCopyFile from the batch name, current time, document number, page count and
 * index field values, and the same resolution backs both the check and Click. When MoveInvalid is
 * set, PreProcess keeps matching lines of a multi-line field and writes the others into the field
 * named by InvalidField.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Rules.Edit.AddFolder;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text {
	internal class TextTypeMatchingFile : ITextType {
		private string Folder;
		private string Extension;
		private bool MoveInvalid;
		private string InvalidField;

		public Guid Id => new Guid("{894D50CB-ECDD-4cd2-A2A5-0F255C4B4708}");

		public string Name => "Matching file";

		internal TextTypeMatchingFile() {
			Folder = String.Empty;
			Extension = String.Empty;
			MoveInvalid = false;
			InvalidField = String.Empty;
		}

		internal TextTypeMatchingFile(Deserializer reader) {
			try {
				switch (reader.ReadInt32()) {
					case 0:
						// Versions 0 and 1 store a path, which is wrapped in double quotes to form
						// the Folder expression; version 2 stores the expression itself.
						Folder = "\"" + reader.ReadPath() + "\"";
						Extension = reader.ReadString();
						MoveInvalid = false;
						InvalidField = String.Empty;
						break;
					case 1:
						Folder = "\"" + reader.ReadPath() + "\"";
						Extension = reader.ReadString();
						MoveInvalid = reader.ReadBoolean();
						InvalidField = reader.ReadString();
						break;
					case 2:
						Folder = reader.ReadString();
						Extension = reader.ReadString();
						MoveInvalid = reader.ReadBoolean();
						InvalidField = reader.ReadString();
						break;
					default:
						throw new Exception("Deserialization: Unexpected version.");
				}
			} catch (Exception) {
				// Defaults.
				TextTypeMatchingFile defaults = new TextTypeMatchingFile();
				Folder = defaults.Folder;
				Extension = defaults.Extension;
				MoveInvalid = defaults.MoveInvalid;
				InvalidField = defaults.InvalidField;
			}
		}

		public string Settings() {
			return Name;
		}

		public void Serialize(Serializer writer) {
			writer.Write(2);
			writer.Write(Folder);
			writer.Write(Extension);
			writer.Write(MoveInvalid);
			writer.Write(InvalidField);
		}

		public override string ToString() {
			return Name;
		}

		public int Options() {
			return 7;
		}

		public void Click(string batchName, ICbDocument document) {
			Utilities.Explore(DocumentFolder(batchName, document));
		}

		public bool Setup(string[] fieldNames) {
			using (TextTypeMatchingFileSetupDialog schedule = new TextTypeMatchingFileSetupDialog(fieldNames)) {
				// Initialize.
				schedule.Folder = Folder;
				schedule.Extension = Extension;
				schedule.MoveInvalid = MoveInvalid;
				schedule.InvalidField = InvalidField;

				// Edit.
				if (DialogResult.OK == schedule.ShowDialog()) {
					// Save.
					Folder = schedule.Folder;
					Extension = schedule.Extension;
					MoveInvalid = schedule.MoveInvalid;
					InvalidField = schedule.InvalidField;
					return true;
				}
			}
			return false;
		}

		public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues) {
			// No special handling if we're not moving invalid values.
			if (!MoveInvalid) {
				return null;
			}

			// Each line of a multi-line value is tested on its own.
			string[] lines = fieldValues[fieldIndex].Split('\n');
			List<string> goods = new List<string>();
			List<string> bads = new List<string>();
			foreach (string line in lines) {
				if (IsValid(batchName, document, line)) {
					goods.Add(line);
				} else {
					bads.Add(line);
				}
			}
			// No bad values found, nothing to do.
			if (0 == bads.Count) {
				return null;
			}

			// The target field's previous value is replaced, not appended to, and labels are
			// matched ignoring case.
			fieldValues[fieldIndex] = String.Join("\n", goods.ToArray());
			// Positions in fieldValues are paired with the document's index data labels by index.
			for (int index = 0; index < fieldValues.Length; index += 1) {
				if (0 == String.Compare(document.GetIndexDataLabel(index), InvalidField, true)) {
					fieldValues[index] = String.Join("\n", bads.ToArray());
					return fieldValues;
				}
			}

			// Reached only when invalid lines exist and no label matches InvalidField;
			// fieldValues[fieldIndex] has already been rewritten by then.
			throw new Exception(String.Format("Unable to move invalid values to {0}, field not found.", InvalidField));
		}

		public string IsValid(string batchName, ICbDocument document, string lastValue, string value) {
			if (!IsValid(batchName, document, value)) {
				return "No matching file found.";
			}
			return String.Empty;
		}

		public int[] ValidLengths() {
			return new int[0];
		}

		private bool IsValid(string batchName, ICbDocument document, string value) {
			// Invalid value if the file name is invalid.
			string filename = value + Extension;
			if (-1 != filename.IndexOfAny(Path.GetInvalidFileNameChars())) {
				return false;
			}

			return File.Exists(Path.Combine(DocumentFolder(batchName, document), filename));
		}

		private string DocumentFolder(string batchName, ICbDocument document) {
			List<string> indexFields = new List<string>();
			for (int x = 0; x < document.IndexDataCount; x += 1) {
				indexFields.Add(document.GetIndexDataValue(x));
			}
			// DateTime.Now is read on every call, so a time-based Folder expression can resolve
			// differently between calls.
			return EvaluateDocumentCopyFile.Instance.Evaluate(Folder, batchName, DateTime.Now, document.Number, document.PageCount, indexFields);
		}
	}
}
