/*
 * Turns a string into bytes for PDF text, using plain ASCII when that represents it exactly and
 * big-endian UTF-16 with a two-byte marker otherwise.
 */
using System;
using System.Text;

namespace GALRANIA.Common.PdfLib
{
    internal class EncodingPdfText
    {
        internal static byte[] GetBytes(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            // Encoding.ASCII turns non-ASCII characters into '?', so any difference after the
            // round trip means the text needs UTF-16.
            if (text != Encoding.ASCII.GetString(data))
            {
                byte[] buf = Encoding.BigEndianUnicode.GetBytes(text);
                data = new byte[buf.Length + 2];
                // Bytes 0xFE 0xFF lead the buffer, followed by big-endian UTF-16 code units.
                data[0] = 254;
                data[1] = 255;
                Array.Copy(buf, 0, data, 2, buf.Length);
            }

            return data;
        }
    }
}
