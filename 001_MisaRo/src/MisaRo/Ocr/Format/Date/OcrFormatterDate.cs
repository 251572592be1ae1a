using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MisaRo.Rules;

namespace MisaRo.Ocr.Format.Date
{
	/// <summary>
	/// Reads a date from the recognised text with a date format and writes it with another, as
	/// the Format date rule does. Text that is no date is left as it is.
	/// </summary>
	public class OcrFormatterDate : IOcrFormatter
	{
		string SourceFormat;
		string OutputFormat;

		public Guid Id
		{
			get
			{
				return new Guid("{FC38BB1B-7D7D-42BB-82BD-C223941C121F}");
			}
		}

		public string Name
		{
			get
			{
				return "Date";
			}
		}

		public OcrFormatterDate()
		{
			// Defaults: day, month and year separated by slashes.
			this.SourceFormat = "<EE>\"/\"<NN>\"/\"<XXXX>";
			this.OutputFormat = "<EE>\"/\"<NN>\"/\"<XXXX>";
		}

		/// <summary>
		/// A bad or unknown record falls back to the constructor defaults.
		/// </summary>
		public OcrFormatterDate(MisaRoLib.Deserializer reader) : this()
		{
			try
			{
				if (0 != reader.ReadInt32())
				{
					throw new Exception("Deserialization: Unexpected version.");
				}
				string sourceFormat = reader.ReadString();
				string outputFormat = reader.ReadString();
				this.SourceFormat = sourceFormat;
				this.OutputFormat = outputFormat;
			}
			catch (Exception)
			{
			}
		}

		public void Serialize(MisaRoLib.Serializer writer)
		{
			writer.Write(0); // Version

			writer.Write(this.SourceFormat);
			writer.Write(this.OutputFormat);
		}

		public override string ToString()
		{
			return this.Name;
		}

		public bool HasSetup()
		{
			return true;
		}

		/// <summary>
		/// Asks for both formats, written with the tags shown by the date rules ({DD}/{MM}/{YYYY}).
		/// </summary>
		public bool Setup()
		{
			using (XtraForm dialog = new XtraForm())
			{
				TextEdit txtSource = new TextEdit { Location = new Point(180, 12), Width = 200, Text = EvaluateDateInputFormat.Instance.Localize(this.SourceFormat) };
				TextEdit txtOutput = new TextEdit { Location = new Point(180, 44), Width = 200, Text = EvaluateDateOutputFormat.Instance.Localize(this.OutputFormat) };
				SimpleButton btnOK = new SimpleButton { Text = "OK", Location = new Point(224, 80), DialogResult = DialogResult.OK };
				SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Location = new Point(305, 80), DialogResult = DialogResult.Cancel };
				dialog.Text = "Date format";
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.MaximizeBox = dialog.MinimizeBox = false;
				dialog.ClientSize = new Size(392, 116);
				dialog.Controls.Add(new LabelControl { Text = "Date format of the text:", Location = new Point(12, 15) });
				dialog.Controls.Add(new LabelControl { Text = "Output format:", Location = new Point(12, 47) });
				dialog.Controls.AddRange(new Control[] { txtSource, txtOutput, btnOK, btnCancel });
				dialog.AcceptButton = btnOK;
				dialog.CancelButton = btnCancel;
				while (DialogResult.OK == dialog.ShowDialog())
				{
					try
					{
						string sourceFormat = EvaluateDateInputFormat.Instance.Normalize(txtSource.Text.Trim());
						string outputFormat = EvaluateDateOutputFormat.Instance.Normalize(txtOutput.Text.Trim());
						// Each format must read back what it writes.
						Format(EvaluateDateOutputFormat.Instance.Evaluate(sourceFormat, DateTime.Today), sourceFormat, outputFormat);
						this.SourceFormat = sourceFormat;
						this.OutputFormat = outputFormat;
						return true;
					}
					catch (Exception)
					{
						XtraMessageBox.Show("Please enter the date formats with the tags {YYYY}, {YY}, {MM}, {M}, {MMM}, {MMMM}, {DD} and {D}.", dialog.Text);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Text that does not read as a date is returned unchanged.
		/// </summary>
		public string Apply(string value, bool useDefault)
		{
			try
			{
				// Spaces are dropped unless the zone was drawn by hand, as for amounts.
				return Format(useDefault ? value.Trim() : value.Replace(" ", string.Empty), this.SourceFormat, this.OutputFormat);
			}
			catch (Exception)
			{
			}
			return value;
		}

		internal static string Format(string value, string sourceFormat, string outputFormat)
		{
			int chars;
			DateTime date = EvaluateDateInputFormat.Instance.Evaluate(sourceFormat, value, out chars);
			if (chars < value.Length)
			{
				throw new Exception("The value ends with unexpected characters.");
			}
			return EvaluateDateOutputFormat.Instance.Evaluate(outputFormat, date);
		}
	}
}
