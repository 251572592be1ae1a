/*
 * Holds a pair of strings, Text and By, that can be read and written in a versioned stream.
 * Layouts 0 to 2 are read first and then converted: newlines become "{Line Separator}", and both
 * strings are passed through EvaluateSetFieldValue's Normalize. Layout 3 is stored already
 * converted and is read as is. Any read failure leaves both strings empty.
 */
using System;
using MisaRoLib;

namespace MisaRo.Rules.Extract
{
	class TextBy
	{
		internal string Text;
		internal string By;

		internal TextBy()
		{
			this.Text = string.Empty;
			this.By = string.Empty;
		}

		internal TextBy(string text, string by)
		{
			this.Text = text;
			this.By = by;
		}

		internal TextBy(Deserializer reader)
		{
			try
			{
				int version = reader.ReadInt32();
				// Covers only the older layouts. Version 3 matches no case here and is read in the
				// second switch below.
				switch (version)
				{
					case 0: // Version 4.0.5 - Done
						this.Text = reader.ReadString();
						this.By = reader.ReadString();
						break;

					case 1: // Version 4.0.9.1
						this.Text = reader.ReadString();
						this.By = reader.ReadBase64();
						break;

					case 2: // 2008.09.26
						this.Text = reader.ReadBase64();
						this.By = reader.ReadBase64();
						break;
				}

				// The older layouts are converted, the current one is read, and any other version
				// throws. The catch below turns that into empty strings.
				switch (version)
				{
					case 0:
					case 1:
					case 2:
						// Replaces only "\n", so any "\r" before it stays in the text.
						this.Text = this.Text.Replace("\n", "{Line Separator}");
						this.By = this.By.Replace("\n", "{Line Separator}");
						this.Text = EvaluateSetFieldValue.Instance.Normalize(this.Text);
						this.By = EvaluateSetFieldValue.Instance.Normalize(this.By);
						break;

					case 3:
						this.Text = reader.ReadBase64();
						this.By = reader.ReadBase64();
						break;

					default:
						throw new Exception("Deserialization: Unexpected version.");
				}
			}
			catch (Exception)
			{
				TextBy fault = new TextBy();
				this.Text = fault.Text;
				this.By = fault.By;
			}
		}

		internal void Serialize(Serializer writer)
		{
			// Always writes version 3 in Base64, so this text skips the conversion step when it is
			// read back.
			writer.Write(3);
			writer.WriteBase64(this.Text);
			writer.WriteBase64(this.By);
		}
	}
}
