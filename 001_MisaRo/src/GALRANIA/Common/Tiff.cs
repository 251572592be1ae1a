using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GALRANIA.Common
{
	/// <summary>
	/// A page image (the first frame of a TIFF file) with its size, resolution and colour depth.
	/// The file is read into memory, so it is not kept open. Setting Bitmap disposes the bitmap it
	/// replaces. A bitonal or grey file gives a 1 bpp or 8 bpp grey bitmap whatever the graphics
	/// library decodes it to, and Save writes the depth and resolution of the bitmap. The size and
	/// resolution of the last bitmap stay known after DisposeBitmap.
	/// </summary>
	internal class Tiff
	{
		private Bitmap m_Bitmap;
		private Size m_SizePx;
		private int m_Resolution;
		private int m_YResolution;

		internal Tiff(string fileName)
		{
			byte[] bytes = File.ReadAllBytes(fileName);
			// The bitmap needs its stream for its whole life; a memory copy leaves the file free.
			Bitmap = new Bitmap(new MemoryStream(bytes));
			PixelFormat format;
			switch (FileColorMode(bytes))
			{
				case BitmapExt.ColorMode.BlackWhite:
					format = PixelFormat.Format1bppIndexed;
					break;
				case BitmapExt.ColorMode.Gray:
					format = PixelFormat.Format8bppIndexed;
					break;
				default:
					return;
			}
			Bitmap = m_Bitmap.ToPixelFormat(format);
		}

		private Tiff(Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		internal static Tiff FromImage(Bitmap bitmap)
		{
			return new Tiff(bitmap);
		}

		internal Bitmap Bitmap
		{
			get { return m_Bitmap; }
			set
			{
				BitmapExt.Replace(ref m_Bitmap, value);
				if (null != value)
				{
					m_SizePx = value.Size;
					m_Resolution = Dpi(value.HorizontalResolution);
					m_YResolution = Dpi(value.VerticalResolution);
				}
			}
		}

		internal Size SizePx
		{
			get { return m_SizePx; }
		}

		/// <summary>
		/// Horizontal resolution in dots per inch.
		/// </summary>
		internal int Resolution
		{
			get { return m_Resolution; }
		}

		/// <summary>
		/// Vertical resolution in dots per inch.
		/// </summary>
		internal int YResolution
		{
			get { return m_YResolution; }
		}

		internal SizeF SizeIn
		{
			get { return new SizeF((float)m_SizePx.Width / m_Resolution, (float)m_SizePx.Height / m_YResolution); }
		}

		internal SizeF SizeCm
		{
			get { return new SizeF(SizeIn.Width * 2.54f, SizeIn.Height * 2.54f); }
		}

		internal BitmapExt.ColorMode ColorMode
		{
			get { return null == m_Bitmap ? BitmapExt.ColorMode.Undefined : BitmapExt.Mode(m_Bitmap); }
		}

		/// <summary>
		/// Writes a single-page TIFF, PackBits compressed: bitonal, 8-bit grey or RGB as the
		/// bitmap is, with its resolution.
		/// </summary>
		internal void Save(string fileName)
		{
			int width = m_Bitmap.Width, height = m_Bitmap.Height;
			BitmapExt.ColorMode mode = ColorMode;
			int samples = BitmapExt.ColorMode.Color == mode ? 3 : 1;
			int bits = BitmapExt.ColorMode.BlackWhite == mode ? 1 : 8;
			int[] pixels = BitmapExt.ReadPixels(m_Bitmap);
			MemoryStream strip = new MemoryStream();
			byte[] row = new byte[(width * samples * bits + 7) / 8];
			for (int y = 0; y < height; y++)
			{
				Array.Clear(row, 0, row.Length);
				for (int x = 0; x < width; x++)
				{
					int argb = pixels[y * width + x];
					if (1 == bits)
					{
						// Photometric BlackIsZero: a set bit is white.
						if (128 <= BitmapExt.Level(argb, BitmapExt.ColorDropOut.None))
						{
							row[x >> 3] |= (byte)(0x80 >> (x & 7));
						}
					}
					else if (1 == samples)
					{
						row[x] = (byte)BitmapExt.Level(argb, BitmapExt.ColorDropOut.None);
					}
					else
					{
						row[x * 3] = (byte)(argb >> 16);
						row[x * 3 + 1] = (byte)(argb >> 8);
						row[x * 3 + 2] = (byte)argb;
					}
				}
				PackBits(row, strip);
			}

			const int entryCount = 13;
			int extra = 8 + 2 + entryCount * 12 + 4;
			using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
			{
				writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
				writer.Write(8);
				writer.Write((short)entryCount);
				Entry(writer, 256, 4, 1, width);
				Entry(writer, 257, 4, 1, height);
				// Three samples need their bits per sample stored after the directory.
				Entry(writer, 258, 3, samples, 1 == samples ? bits : extra);
				Entry(writer, 259, 3, 1, 32773);
				Entry(writer, 262, 3, 1, 1 == samples ? 1 : 2);
				Entry(writer, 273, 4, 1, extra + 6 + 16);
				Entry(writer, 277, 3, 1, samples);
				Entry(writer, 278, 4, 1, height);
				Entry(writer, 279, 4, 1, (int)strip.Length);
				Entry(writer, 282, 5, 1, extra + 6);
				Entry(writer, 283, 5, 1, extra + 6 + 8);
				Entry(writer, 284, 3, 1, 1);
				Entry(writer, 296, 3, 1, 2);
				writer.Write(0);
				writer.Write(new byte[] { 8, 0, 8, 0, 8, 0 });
				writer.Write(Resolution);
				writer.Write(1);
				writer.Write(YResolution);
				writer.Write(1);
				strip.WriteTo(writer.BaseStream);
			}
		}

		internal void DisposeBitmap()
		{
			BitmapExt.Replace(ref m_Bitmap, null);
		}

		/// <summary>
		/// An image without a resolution is taken as 300 dpi, as scanners write.
		/// </summary>
		private static int Dpi(float resolution)
		{
			return 1 <= resolution ? (int)Math.Round(resolution) : 300;
		}

		private static void Entry(BinaryWriter writer, short tag, short type, int count, int value)
		{
			writer.Write(tag);
			writer.Write(type);
			writer.Write(count);
			if (3 == type && 1 == count)
			{
				writer.Write((short)value);
				writer.Write((short)0);
			}
			else
			{
				writer.Write(value);
			}
		}

		/// <summary>
		/// PackBits of one row: runs of 2 to 128 equal bytes as (1 - n, byte), other bytes as
		/// (n - 1, n bytes).
		/// </summary>
		private static void PackBits(byte[] row, Stream output)
		{
			int i = 0;
			while (i < row.Length)
			{
				int run = 1;
				while (i + run < row.Length && run < 128 && row[i + run] == row[i])
				{
					run++;
				}
				if (1 < run)
				{
					output.WriteByte((byte)(1 - run));
					output.WriteByte(row[i]);
					i += run;
					continue;
				}
				int literal = 1;
				while (i + literal < row.Length && literal < 128 && (i + literal + 1 >= row.Length || row[i + literal] != row[i + literal + 1]))
				{
					literal++;
				}
				output.WriteByte((byte)(literal - 1));
				output.Write(row, i, literal);
				i += literal;
			}
		}

		/// <summary>
		/// The colour depth a TIFF file declares in its first directory: bitonal for 1 bit per
		/// sample, grey for one sample without a palette, else colour; Undefined for other files.
		/// </summary>
		private static BitmapExt.ColorMode FileColorMode(byte[] bytes)
		{
			try
			{
				bool little = 'I' == bytes[0] && 'I' == bytes[1];
				if (!little && !('M' == bytes[0] && 'M' == bytes[1]))
				{
					return BitmapExt.ColorMode.Undefined;
				}
				int directory = (int)Read(bytes, 4, 4, little);
				int count = (int)Read(bytes, directory, 2, little);
				Dictionary<int, long> tags = new Dictionary<int, long>();
				for (int i = 0; i < count; i++)
				{
					int entry = directory + 2 + i * 12;
					int tag = (int)Read(bytes, entry, 2, little);
					int type = (int)Read(bytes, entry + 2, 2, little);
					int values = (int)Read(bytes, entry + 4, 4, little);
					int size = 3 == type ? 2 : 4;
					// A value that does not fit in the entry is stored elsewhere; the first is read.
					int offset = values * size > 4 ? (int)Read(bytes, entry + 8, 4, little) : entry + 8;
					tags[tag] = Read(bytes, offset, size, little);
				}
				long bits = tags.ContainsKey(258) ? tags[258] : 1;
				long samples = tags.ContainsKey(277) ? tags[277] : 1;
				long photometric = tags.ContainsKey(262) ? tags[262] : 0;
				if (1 == bits && 1 == samples)
				{
					return BitmapExt.ColorMode.BlackWhite;
				}
				return 1 == samples && 3 != photometric ? BitmapExt.ColorMode.Gray : BitmapExt.ColorMode.Color;
			}
			catch (Exception)
			{
				return BitmapExt.ColorMode.Undefined;
			}
		}

		private static long Read(byte[] bytes, int offset, int size, bool little)
		{
			long value = 0;
			for (int i = 0; i < size; i++)
			{
				value |= (long)bytes[offset + (little ? i : size - 1 - i)] << (8 * i);
			}
			return value;
		}
	}
}
