/*
 * Checks that what a Serializer writes, a Deserializer reads back when read in the same order.
 * This includes reads of one type as another, settings passed through clipboard text, a number
 * format, the progress settings' text forms and the ABN check. Written is the shared helper: it
 * writes to a memory stream and rewinds it for reading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using GALRANIA.Common;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	public class SerializerTests
	{
		// Writes with a Serializer that is never disposed and reads the stream back at once, as
		// ExportConnector.SerializeSettings and the duplicate commands of the setup dialog do.
		internal static Deserializer Written(Action<Serializer> write)
		{
			MemoryStream stream = new MemoryStream();
			write(new Serializer(stream));
			// Without rewinding, the reader would start at the end of what was written.
			stream.Position = 0;
			return new Deserializer(stream);
		}

		[Fact]
		public void EveryWriteReadsBack()
		{
			Guid id = Guid.NewGuid();
			// Milliseconds are included. DateTime equality compares ticks, so the Kind is not
			// checked.
			DateTime time = new DateTime(2024, 2, 29, 13, 14, 15, 678, DateTimeKind.Local);
			Dictionary<Guid, byte[]> settings = new Dictionary<Guid, byte[]> { { id, new byte[] { 0, 13, 10, 255 } } };
			Deserializer reader = Written(w =>
			{
				w.Write(-42); w.Write(true); w.Write("C:\\Batches\\a b"); w.Write(id); w.Write(12345.6789m); w.Write(0.1f);
				w.Write(new RectangleF(1.5f, 2.25f, 3.1f, 4f)); w.Write(new SizeF(21f, 29.7f)); w.Write(new Rectangle(1, 2, 3, 4)); w.Write(time);
				w.Write(new[] { "a", "", "c" }); w.Write(new List<string> { "eng", "fra" }); w.Write(new List<short> { 65, -1 }); w.Write(new[] { 0, 3 });
				w.WriteBase64("\r\n"); w.WriteConnectorSettings(settings); w.WriteConnectorSettings(new Dictionary<Guid, byte[]>());
				new TableName("dbo.T", "T", "dbo", true).Serialize(w);
			});
			Assert.Equal(-42, reader.ReadInt32());
			Assert.True(reader.ReadBoolean());
			Assert.Equal("C:\\Batches\\a b", reader.ReadString());
			Assert.Equal(id, reader.ReadGuid());
			Assert.Equal(12345.6789m, reader.ReadDecimal());
			Assert.Equal(0.1f, reader.ReadSingle());
			Assert.Equal(new RectangleF(1.5f, 2.25f, 3.1f, 4f), reader.ReadRectangleF());
			Assert.Equal(new SizeF(21f, 29.7f), reader.ReadSizeF());
			Assert.Equal(new Rectangle(1, 2, 3, 4), reader.ReadRectangle());
			Assert.Equal(time, reader.ReadDate());
			Assert.Equal(new[] { "a", "", "c" }, reader.ReadArrayString());
			Assert.Equal(new List<string> { "eng", "fra" }, reader.ReadListString());
			Assert.Equal(new short[] { 65, -1 }, reader.ReadListInt16().ToArray());
			Assert.Equal(new[] { 0, 3 }, reader.ReadArrayInt32());
			Assert.Equal("\r\n", reader.ReadBase64());
			IDictionary<Guid, byte[]> read = reader.ReadConnectorSettings();
			Assert.Equal(settings[id], read[id]);
			read = reader.ReadConnectorSettings();
			// The empty connector settings read back as a dictionary that accepts Add, so it is
			// writable and holds no entry for id.
			read.Add(id, new byte[0]);
			TableName table = new TableName(reader);
			Assert.Equal("dbo.T|T|dbo|True", table.Name + "|" + table.DisplayName + "|" + table.Schema + "|" + table.AllowPreload);
			// Reading past the last value throws, which shows that every write was consumed and
			// nothing extra was written.
			Assert.Throws<EndOfStreamException>(() => reader.ReadInt32());
		}

		[Fact]
		public void StringsKeepLineBreaksNullAndMarkers()
		{
			// Line breaks of each kind, a trailing backslash, a literal backslash-n, control
			// characters, null and the empty string must each read back unchanged and kept apart.
			string[] values = { "line 1\r\nline 2\nline 3\r", "ends with \\", "\\n is not a break", "\u0001", "\u0002x", null, "" };
			Deserializer reader = Written(w => { foreach (string value in values) w.Write(value); w.Write((string[])null); });
			foreach (string value in values)
				Assert.Equal(value, reader.ReadString());
			// A null array reads back as null, not as an empty array.
			Assert.Null(reader.ReadArrayString());
		}

		[Fact]
		public void CrossTypeReadsTheCodeRelyOn()
		{
			Deserializer reader = Written(w => { w.Write(7); w.Write(false); w.Write(3); w.Write(new[] { "0", "9" }); });
			// PageFromDisk: the image number is read back as text.
			Assert.Equal("7.tif", reader.ReadString() + ".tif");
			// CRuleExtractMarkDetection: a bool or an old int layout read as a string.
			Assert.True(bool.Parse(reader.ReadString()) == false);
			Assert.Equal(3, Convert.ToInt32(reader.ReadString(), CultureInfo.InvariantCulture));
			// CustomCharacterMask: a string[] read as a list.
			Assert.Equal(new[] { "0", "9" }, reader.ReadListString().ToArray());
		}

		[Fact]
		public void CurrencyFormatReadsBackWritable()
		{
			NumberFormatInfo format = (NumberFormatInfo)new CultureInfo("de-DE").NumberFormat.Clone();
			format.CurrencySymbol = "EUR";
			NumberFormatInfo read = Written(w => w.Write(format)).ReadNumberFormat();
			Assert.False(read.IsReadOnly);
			// Formatting the same negative amount with both formats shows that the symbol,
			// separators and negative pattern shaping this output survived. The copy that was read
			// is not read-only, so it can still be edited.
			Assert.Equal((-1234.5m).ToString("C", format), (-1234.5m).ToString("C", read));
		}

		[Fact]
		public void ClipboardTextFeedsADeserializer()
		{
			// Utilities.Serialize/FromClipboard: the text is read while the writer is open, the
			// header is found in it and the rest is read back from its UTF-8 bytes.
			string text;
			using (MemoryStream stream = new MemoryStream())
			using (Serializer writer = new Serializer(stream))
			{
				writer.Write("header"); writer.Write("Größe\r\n2"); writer.Write(5);
				stream.Position = 0;
				text = new StreamReader(stream).ReadToEnd();
			}
			// The header's text is followed by "\r\n", and adding 8, the length of "header\r\n",
			// starts the data at the next value. "Größe\r\n2" still reads back whole even though
			// it holds a line break.
			string data = text.Substring(text.IndexOf("header\r\n", StringComparison.Ordinal) + 8);
			using (Deserializer reader = new Deserializer(new MemoryStream(Encoding.UTF8.GetBytes(data))))
			{
				Assert.Equal("Größe\r\n2", reader.ReadString());
				Assert.Equal(5, reader.ReadInt32());
			}
		}

		[Fact]
		public void ProgressSettingsTravelAsText()
		{
			// TopLeft is written as 0, where ProgressTests has TopRight as 2.
			// CloseDuringValidation is set but is absent from the command line.
			ProgressSettings settings = new ProgressSettings { MaxLines = 9, Location = ProgressSettings.PopupLocation.TopLeft, TopMargin = 1, LeftMargin = 2, BottomMargin = 3, RightMargin = 4, CloseDuringValidation = true };
			// CB_Progress.MainForm(maxLines, location, topMargin, leftMargin, bottomMargin, rightMargin)
			Assert.Equal("9 0 1 2 3 4", settings.CmdLine());
			ProgressSettings nested = new ProgressSettings();
			nested.Settings = settings.ToString();
			Assert.Equal(settings.ToString(), nested.ToString());
			// Setting Settings to null leaves the values read before unchanged.
			nested.Settings = null;
			Assert.Equal(settings.ToString(), nested.ToString());
			// The binary form must give back the same text form.
			Assert.Equal(settings.ToString(), new ProgressSettings(Written(settings.Serialize)).ToString());
		}

		[Theory]
		[InlineData("51824753556", true)]
		[InlineData("51824753557", false)]
		[InlineData("5182475355", false)]
		[InlineData("51 824 753 556", false)]
		public void AbnCheck(string value, bool valid)
		{
			// The instance check returns an empty string only for a valid value. Changing the last
			// digit, dropping a digit or adding spaces each makes the value invalid.
			Assert.Equal(valid, TextTypeAbn.IsValid(value));
			Assert.Equal(valid, "" == new TextTypeAbn().IsValid("batch", null, "", value));
		}
	}
}
