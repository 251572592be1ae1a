using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace MisaRoLib
{
	/// <summary>
	/// Writes settings as UTF-8 text, one value a CRLF-terminated line, in invariant culture.
	/// Every write reaches the stream at once (callers read the stream while the writer is still
	/// open, or never dispose it), and the stream is left open on Dispose. Collections are a count
	/// line followed by their items; a null collection has the count -1.
	/// A string holding a line break (or starting with a marker) is written as Escaped followed by
	/// the text with \\, \r and \n escaped; null is the line Null. Other strings are written as
	/// they are, so backslashes in paths stay untouched.
	/// </summary>
	public class Serializer : IDisposable
	{
		internal const char Null = '\u0001';
		internal const char Escaped = '\u0002';
		static readonly Encoding Utf8 = new UTF8Encoding(false);
		readonly Stream m_Stream;

		public Serializer(Stream stream)
		{
			m_Stream = stream;
		}

		public void Dispose()
		{
		}

		void Line(string text)
		{
			byte[] bytes = Utf8.GetBytes(text + "\r\n");
			m_Stream.Write(bytes, 0, bytes.Length);
			m_Stream.Flush();
		}

		public void Write(string value)
		{
			if (null == value)
				Line(Null.ToString());
			else if (-1 != value.IndexOfAny(new[] { '\r', '\n' }) || (0 < value.Length && (Null == value[0] || Escaped == value[0])))
				Line(Escaped + value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n"));
			else
				Line(value);
		}

		public void Write(int value) { Line(value.ToString(CultureInfo.InvariantCulture)); }

		public void Write(bool value) { Line(value ? "True" : "False"); }

		public void Write(Guid value) { Line(value.ToString("D")); }

		public void Write(decimal value) { Line(value.ToString(CultureInfo.InvariantCulture)); }

		public void Write(float value) { Line(value.ToString("R", CultureInfo.InvariantCulture)); }

		public void Write(DateTime value) { Line(value.ToString("o", CultureInfo.InvariantCulture)); }

		public void Write(RectangleF value)
		{
			Write(value.X);
			Write(value.Y);
			Write(value.Width);
			Write(value.Height);
		}

		public void Write(SizeF value)
		{
			Write(value.Width);
			Write(value.Height);
		}

		public void Write(Rectangle value)
		{
			Write(value.X);
			Write(value.Y);
			Write(value.Width);
			Write(value.Height);
		}

		public void Write(string[] value)
		{
			Write(null == value ? -1 : value.Length);
			if (null != value)
				foreach (string item in value)
					Write(item);
		}

		public void Write(List<string> value) { Write(null == value ? null : value.ToArray()); }

		public void Write(int[] value)
		{
			Write(null == value ? -1 : value.Length);
			if (null != value)
				foreach (int item in value)
					Write(item);
		}

		public void Write(List<short> value)
		{
			Write(null == value ? -1 : value.Count);
			if (null != value)
				foreach (short item in value)
					Write(item);
		}

		/// <summary>
		/// The currency and number settings a formatter uses; read back as a writable copy.
		/// </summary>
		public void Write(NumberFormatInfo value)
		{
			Write(value.CurrencySymbol);
			Write(value.CurrencyDecimalSeparator);
			Write(value.CurrencyGroupSeparator);
			Write(value.CurrencyDecimalDigits);
			Write(value.CurrencyGroupSizes);
			Write(value.CurrencyPositivePattern);
			Write(value.CurrencyNegativePattern);
			Write(value.NegativeSign);
			Write(value.PositiveSign);
			Write(value.NumberDecimalSeparator);
			Write(value.NumberGroupSeparator);
			Write(value.NumberDecimalDigits);
			Write(value.NumberGroupSizes);
			Write(value.NumberNegativePattern);
		}

		/// <summary>
		/// The UTF-8 bytes of the text as Base64; null is written as null.
		/// </summary>
		public void WriteBase64(string value)
		{
			Write(null == value ? null : Convert.ToBase64String(Utf8.GetBytes(value)));
		}

		public void WriteConnectorSettings(IDictionary<Guid, byte[]> value)
		{
			Write(null == value ? -1 : value.Count);
			if (null != value)
			{
				foreach (KeyValuePair<Guid, byte[]> pair in value)
				{
					Write(pair.Key);
					Write(null == pair.Value ? null : Convert.ToBase64String(pair.Value));
				}
			}
		}
	}

	/// <summary>
	/// Reads what Serializer writes. A line ends at LF; a CR before it is dropped. Bytes are taken
	/// from the stream one line at a time, so the stream stands right after the last value read.
	/// A missing line or an unparsable value throws.
	/// </summary>
	public class Deserializer : IDisposable
	{
		readonly Stream m_Stream;
		readonly MemoryStream m_Line = new MemoryStream();

		public Deserializer(Stream stream)
		{
			m_Stream = stream;
		}

		public void Dispose()
		{
		}

		string Line()
		{
			m_Line.SetLength(0);
			for (int b = m_Stream.ReadByte(); '\n' != b; b = m_Stream.ReadByte())
			{
				if (-1 == b)
				{
					if (0 == m_Line.Length)
						throw new EndOfStreamException("Deserialization: No more data.");
					break;
				}
				m_Line.WriteByte((byte)b);
			}
			string line = Encoding.UTF8.GetString(m_Line.GetBuffer(), 0, (int)m_Line.Length);
			return line.EndsWith("\r") ? line.Substring(0, line.Length - 1) : line;
		}

		public string ReadString()
		{
			string line = Line();
			if (0 == line.Length || (Serializer.Null != line[0] && Serializer.Escaped != line[0]))
				return line;
			if (Serializer.Null == line[0])
				return null;
			StringBuilder text = new StringBuilder(line.Length);
			for (int index = 1; index < line.Length; index++)
			{
				char c = line[index];
				if ('\\' == c && index + 1 < line.Length)
				{
					c = line[++index];
					c = 'r' == c ? '\r' : 'n' == c ? '\n' : c;
				}
				text.Append(c);
			}
			return text.ToString();
		}

		/// <summary>
		/// A path written by the old path writer: a plain string.
		/// </summary>
		public string ReadPath() { return ReadString(); }

		public int ReadInt32() { return int.Parse(Line(), NumberStyles.Integer, CultureInfo.InvariantCulture); }

		public bool ReadBoolean() { return bool.Parse(Line()); }

		public Guid ReadGuid() { return new Guid(Line()); }

		public decimal ReadDecimal() { return decimal.Parse(Line(), NumberStyles.Number, CultureInfo.InvariantCulture); }

		public float ReadSingle() { return float.Parse(Line(), NumberStyles.Float, CultureInfo.InvariantCulture); }

		public DateTime ReadDate() { return DateTime.Parse(Line(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind); }

		public RectangleF ReadRectangleF() { return new RectangleF(ReadSingle(), ReadSingle(), ReadSingle(), ReadSingle()); }

		public SizeF ReadSizeF() { return new SizeF(ReadSingle(), ReadSingle()); }

		public Rectangle ReadRectangle() { return new Rectangle(ReadInt32(), ReadInt32(), ReadInt32(), ReadInt32()); }

		public string[] ReadArrayString()
		{
			int count = ReadInt32();
			if (0 > count)
				return null;
			string[] result = new string[count];
			for (int index = 0; index < count; index++)
				result[index] = ReadString();
			return result;
		}

		public List<string> ReadListString()
		{
			string[] items = ReadArrayString();
			return null == items ? null : new List<string>(items);
		}

		public int[] ReadArrayInt32()
		{
			int count = ReadInt32();
			if (0 > count)
				return null;
			int[] result = new int[count];
			for (int index = 0; index < count; index++)
				result[index] = ReadInt32();
			return result;
		}

		public List<short> ReadListInt16()
		{
			int count = ReadInt32();
			if (0 > count)
				return null;
			List<short> result = new List<short>(count);
			for (int index = 0; index < count; index++)
				result.Add(short.Parse(Line(), NumberStyles.Integer, CultureInfo.InvariantCulture));
			return result;
		}

		public NumberFormatInfo ReadNumberFormat()
		{
			NumberFormatInfo result = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			result.CurrencySymbol = ReadString();
			result.CurrencyDecimalSeparator = ReadString();
			result.CurrencyGroupSeparator = ReadString();
			result.CurrencyDecimalDigits = ReadInt32();
			result.CurrencyGroupSizes = ReadArrayInt32();
			result.CurrencyPositivePattern = ReadInt32();
			result.CurrencyNegativePattern = ReadInt32();
			result.NegativeSign = ReadString();
			result.PositiveSign = ReadString();
			result.NumberDecimalSeparator = ReadString();
			result.NumberGroupSeparator = ReadString();
			result.NumberDecimalDigits = ReadInt32();
			result.NumberGroupSizes = ReadArrayInt32();
			result.NumberNegativePattern = ReadInt32();
			return result;
		}

		public string ReadBase64()
		{
			string value = ReadString();
			return null == value ? null : Encoding.UTF8.GetString(Convert.FromBase64String(value));
		}

		public IDictionary<Guid, byte[]> ReadConnectorSettings()
		{
			int count = ReadInt32();
			if (0 > count)
				return null;
			Dictionary<Guid, byte[]> result = new Dictionary<Guid, byte[]>();
			for (int index = 0; index < count; index++)
			{
				Guid key = ReadGuid();
				string value = ReadString();
				result[key] = null == value ? null : Convert.FromBase64String(value);
			}
			return result;
		}
	}
}
