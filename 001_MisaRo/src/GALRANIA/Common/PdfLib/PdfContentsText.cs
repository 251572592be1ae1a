/*
 * Extracts the text shown by an uncompressed PDF page content stream. NextToken turns the bytes
 * into floats, strings (StringBuilder), arrays (List), names and operators, and skips comments,
 * dictionaries and inline images. ReadContentsText gathers tokens as operands until an operator
 * arrives, and tracks the text line matrix, leading and font size. Show appends the shown strings
 * to the paragraph of the current position. Any positioning operator ends that paragraph, so the
 * next shown text opens a new one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace GALRANIA.Common.PdfLib
{
	internal partial class Pdf
	{
		/// <summary>Read the text shown by a page content stream.</summary>
		/// <param name="contents">The uncompressed content stream.</param>
		/// <returns>One paragraph for each run of text shown from one position, located at that
		/// position in text space (y upwards); strings are read one byte a character.</returns>
		private static Paragraph[] ReadContentsText(byte[] contents)
		{
			List<Paragraph> paragraphs = new List<Paragraph>();
			List<object> operands = new List<object>();
			float[] line = { 1, 0, 0, 1, 0, 0 };	// Text line matrix (a b c d e f)
			float x = 0, y = 0, leading = 0, fontSize = 12;
			Paragraph paragraph = null;
			int index = 0;
			object token;
			while (null != (token = NextToken(contents, ref index)))
			{
				string op = token as string;
				// Tokens that are not strings (numbers, text, arrays) and names starting with '/'
				// are operands of the next operator.
				if (null == op || 0 < op.Length && ('/' == op[0]))
				{
					operands.Add(token);
					continue;
				}
				switch (op)
				{
					case "BT":
						line = new float[] { 1, 0, 0, 1, 0, 0 };
						x = y = 0;
						paragraph = null;
						break;
					case "Tf":
						// Tf takes a font name and a size, so the size is the second operand.
						fontSize = Number(operands, 1, fontSize);
						break;
					case "TL":
						leading = Number(operands, 0, leading);
						break;
					case "Tm":
						for (int i = 0; i < 6; i++)
							line[i] = Number(operands, i, line[i]);
						x = line[4];
						y = line[5];
						paragraph = null;
						break;
					case "TD":
					case "Td":
						// The line matrix is translated by (tx, ty) in its own space: with a = d =
						// 2 and b = c = 0, "10 -5 Td" adds 20 to e and -10 to f.
						float tx = Number(operands, 0, 0), ty = Number(operands, 1, 0);
						if ("TD" == op)
							leading = -ty;
						line[4] += tx * line[0] + ty * line[2];
						line[5] += tx * line[1] + ty * line[3];
						x = line[4];
						y = line[5];
						paragraph = null;
						break;
					case "T*":
					case "'":
					case "\"":
						// This moves to the next line, (0, -leading) in line space; with the
						// identity matrix and leading 14, y drops by 14.
						line[4] -= leading * line[2];
						line[5] -= leading * line[3];
						x = line[4];
						y = line[5];
						paragraph = null;
						// For ' and " the string is the last operand; " has the two spacing
						// numbers before it.
						if ("T*" != op && 0 < operands.Count)
							Show(paragraphs, ref paragraph, x, y, fontSize, operands[operands.Count - 1]);
						break;
					case "Tj":
					case "TJ":
						if (0 < operands.Count)
							Show(paragraphs, ref paragraph, x, y, fontSize, operands[operands.Count - 1]);
						break;
				}
				// Operands are cleared after every operator, including unhandled ones, so their
				// operands never reach the next operator.
				operands.Clear();
			}
			return paragraphs.ToArray();
		}

		/// <summary>Adds the text of a string, or of an array of strings, to the paragraph of the
		/// current position; a large gap in an array counts as a space.</summary>
		private static void Show(List<Paragraph> paragraphs, ref Paragraph paragraph, float x, float y, float fontSize, object text)
		{
			StringBuilder value = new StringBuilder();
			if (text is List<object>)
			{
				foreach (object item in (List<object>)text)
				{
					// A TJ number is a displacement in thousandths of the font size, and negative
					// values move right; [(Hello) -250 (World)] reads as "Hello World", while a
					// kerning gap such as -30 adds nothing.
					if (item is float && -200 > (float)item)
						value.Append(' ');
					else if (item is StringBuilder)
						value.Append(item);
				}
			}
			else if (text is StringBuilder)
			{
				value.Append(text);
			}
			if (null == paragraph)
			{
				paragraph = new Paragraph(new PointF(x, y), (int)x, string.Empty);
				paragraphs.Add(paragraph);
			}
			paragraph.AddText(value.ToString());
			// Roughly half the font size a character.
			paragraph.Right += (int)(value.Length * fontSize / 2);
		}

		private static float Number(List<object> operands, int position, float defaultValue)
		{
			return position < operands.Count && operands[position] is float ? (float)operands[position] : defaultValue;
		}

		/// <summary>Reads the next token: a float, a string (StringBuilder), an array (List), a
		/// name or an operator (string); dictionaries and inline images are skipped. Null at the end.</summary>
		private static object NextToken(byte[] bytes, ref int index)
		{
			while (index < bytes.Length)
			{
				char c = (char)bytes[index];
				// Whitespace and NUL bytes separate tokens, and '%' starts a comment that runs to
				// the end of the line.
				if (char.IsWhiteSpace(c) || '\0' == c)
				{
					index++;
				}
				else if ('%' == c)
				{
					while (index < bytes.Length && '\n' != bytes[index] && '\r' != bytes[index])
						index++;
				}
				else
				{
					break;
				}
			}
			if (index >= bytes.Length)
				return null;
			char first = (char)bytes[index];
			switch (first)
			{
				case '(':
					return LiteralText(bytes, ref index);
				case '<':
					// "<<" opens a dictionary and a single '<' opens hex text.
					if (index + 1 < bytes.Length && '<' == bytes[index + 1])
					{
						SkipDictionary(bytes, ref index);
						return NextToken(bytes, ref index);
					}
					return HexText(bytes, ref index);
				case '[':
					index++;
					List<object> array = new List<object>();
					object item;
					while (index < bytes.Length && ']' != bytes[index] && null != (item = NextToken(bytes, ref index)))
					{
						array.Add(item);
						while (index < bytes.Length && char.IsWhiteSpace((char)bytes[index]))
							index++;
					}
					// This steps over the closing ']'.
					index++;
					return array;
				case ']':
				// A stray delimiter is skipped, including the '>' left over from a dictionary.
				case '>':
				case '{':
				case '}':
					index++;
					return NextToken(bytes, ref index);
			}
			int start = index++;
			// A word ends at whitespace or at a PDF delimiter, so "12Tf" cannot occur but "/F1 12"
			// gives two tokens.
			while (index < bytes.Length && !char.IsWhiteSpace((char)bytes[index]) && -1 == "()<>[]{}/%".IndexOf((char)bytes[index]))
				index++;
			string word = Encoding.ASCII.GetString(bytes, start, index - start);
			float number;
			// Numbers are parsed with the invariant culture, so "0.5" reads the same in every
			// locale.
			if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				return number;
			if ("BI" == word)
			{
				// An inline image: its data runs up to "EI".
				while (index + 2 < bytes.Length && !('E' == bytes[index] && 'I' == bytes[index + 1] && char.IsWhiteSpace((char)bytes[index + 2]) && char.IsWhiteSpace((char)bytes[index - 1])))
					index++;
				index += 2;
				return NextToken(bytes, ref index);
			}
			return word;
		}

		private static StringBuilder LiteralText(byte[] bytes, ref int index)
		{
			StringBuilder text = new StringBuilder();
			int depth = 0;
			for (index++; index < bytes.Length; index++)
			{
				char c = (char)bytes[index];
				if ('(' == c)
				{
					depth++;
				}
				else if (')' == c && 0 == depth--)
				{
					index++;
					break;
				}
				else if ('\\' == c && index + 1 < bytes.Length)
				{
					c = (char)bytes[++index];
					int octal = "01234567".IndexOf(c);
					if (-1 != octal)
					{
						// An octal escape has one to three digits: \101 gives 65 and \0 gives 0.
						for (int digits = 1; digits < 3 && index + 1 < bytes.Length && -1 != "01234567".IndexOf((char)bytes[index + 1]); digits++)
							octal = octal * 8 + (bytes[++index] - '0');
						c = (char)octal;
					}
					else
					{
						int escape = "nrtbf".IndexOf(c);
						if (-1 != escape)
							c = "\n\r\t\b\f"[escape];
						else if ('\r' == c || '\n' == c)
							continue;
					}
				}
				// Any other escaped character, such as \( or \\, is kept as itself without
				// changing the depth.
				text.Append(c);
			}
			return text;
		}

		private static StringBuilder HexText(byte[] bytes, ref int index)
		{
			StringBuilder digits = new StringBuilder();
			for (index++; index < bytes.Length && '>' != bytes[index]; index++)
			{
				// Whitespace and other non-hex bytes between the brackets are ignored.
				if (Uri.IsHexDigit((char)bytes[index]))
					digits.Append((char)bytes[index]);
			}
			index++;
			// An odd count of digits is completed with 0, so <414> reads as the bytes 41 and 40.
			if (1 == digits.Length % 2)
				digits.Append('0');
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < digits.Length; i += 2)
				text.Append((char)Convert.ToByte(digits.ToString(i, 2), 16));
			return text;
		}

		private static void SkipDictionary(byte[] bytes, ref int index)
		{
			// Nested dictionaries are counted, so only the ">>" that matches the first "<<" ends
			// the skip.
			int depth = 0;
			while (index + 1 < bytes.Length)
			{
				if ('<' == bytes[index] && '<' == bytes[index + 1])
				{
					depth++;
					index += 2;
				}
				else if ('>' == bytes[index] && '>' == bytes[index + 1])
				{
					index += 2;
					if (0 == --depth)
						return;
				}
				else
				{
					index++;
				}
			}
			// An unterminated dictionary runs to the end of the stream.
			index = bytes.Length;
		}
	}
}
