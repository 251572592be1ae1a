using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace GALRANIA.Common
{
	/// <summary>
	/// Image operations on page bitmaps. None of them disposes its input; each returns a new
	/// bitmap, or the input itself where ToPixelFormat and Thicken have nothing to do. Results keep
	/// the resolution of their source. Pixels are handled through LockBits so that bitonal (1 bpp)
	/// and grey (8 bpp indexed) images, which Graphics cannot draw on, keep their format.
	/// </summary>
	internal static class BitmapExt
	{
		internal enum ColorMode
		{
			Undefined,
			BlackWhite,
			Gray,
			Color,
			Bw = BlackWhite
		}

		internal enum ColorDropOut
		{
			None,
			Red,
			Green,
			Blue
		}

		/// <summary>
		/// The text stamped on every page exported in demonstration mode.
		/// </summary>
		internal const string StampText = "DEMONSTRATION";

		internal static ColorMode Mode(Bitmap bitmap)
		{
			switch (bitmap.PixelFormat)
			{
				case PixelFormat.Format1bppIndexed:
					return ColorMode.BlackWhite;
				case PixelFormat.Format8bppIndexed:
				case PixelFormat.Format16bppGrayScale:
					return ColorMode.Gray;
			}
			return ColorMode.Color;
		}

		internal static Bitmap Snippet(this Bitmap bitmap, Rectangle rectangle)
		{
			rectangle.Intersect(new Rectangle(0, 0, bitmap.Width, bitmap.Height));
			if (rectangle.Width <= 0 || rectangle.Height <= 0)
			{
				throw new ArgumentException("The selection is outside the image.");
			}
			int[] pixels = ReadPixels(bitmap);
			int[] snippet = new int[rectangle.Width * rectangle.Height];
			for (int y = 0; y < rectangle.Height; y++)
			{
				Array.Copy(pixels, (rectangle.Y + y) * bitmap.Width + rectangle.X, snippet, y * rectangle.Width, rectangle.Width);
			}
			return WritePixels(snippet, rectangle.Width, rectangle.Height, bitmap.PixelFormat, bitmap);
		}

		/// <summary>
		/// A snippet made bitonal for recognition: a pixel is black when its grey level (or, with a
		/// drop-out colour, that colour's level) is below threshold. Without processColor the
		/// snippet keeps its colours. dropOut is any ColorDropOut enum of the OCR or barcode
		/// settings (None, Red, Green, Blue).
		/// </summary>
		internal static Bitmap Snippet(this Bitmap bitmap, Rectangle rectangle, bool processColor, int threshold, Enum dropOut)
		{
			Bitmap snippet = bitmap.Snippet(rectangle);
			if (!processColor)
			{
				return snippet;
			}
			Bitmap result = snippet.ToPixelFormat(PixelFormat.Format1bppIndexed, threshold, (ColorDropOut)Convert.ToInt32(dropOut));
			if (result != snippet)
			{
				snippet.Dispose();
			}
			return result;
		}

		internal static Bitmap Thicken(this Bitmap bitmap, int horizontal, int vertical)
		{
			return bitmap.Thicken(horizontal, vertical, null);
		}

		/// <summary>
		/// Widens the black strokes by horizontal pixels to the right and vertical pixels down; the
		/// result is bitonal, with the resolution of original when one is given.
		/// </summary>
		internal static Bitmap Thicken(this Bitmap bitmap, int horizontal, int vertical, Bitmap original)
		{
			if (0 >= horizontal && 0 >= vertical)
			{
				return bitmap;
			}
			int width = bitmap.Width, height = bitmap.Height;
			bool[] black = Black(ReadPixels(bitmap), 128, ColorDropOut.None);
			int[] result = new int[black.Length];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					result[y * width + x] = -1;
					for (int dy = 0; dy <= Math.Max(0, vertical) && dy <= y && -1 == result[y * width + x]; dy++)
					{
						for (int dx = 0; dx <= Math.Max(0, horizontal) && dx <= x; dx++)
						{
							if (black[(y - dy) * width + x - dx])
							{
								result[y * width + x] = Color.Black.ToArgb();
								break;
							}
						}
					}
				}
			}
			return WritePixels(result, width, height, PixelFormat.Format1bppIndexed, original ?? bitmap);
		}

		internal static Bitmap ToPixelFormat(this Bitmap bitmap, PixelFormat format)
		{
			return bitmap.ToPixelFormat(format, 128, ColorDropOut.None);
		}

		/// <summary>
		/// The image in another pixel format; the input itself when it has that format already. To
		/// bitonal, a pixel is black when its level is below threshold (see Snippet).
		/// </summary>
		internal static Bitmap ToPixelFormat(this Bitmap bitmap, PixelFormat format, int threshold, ColorDropOut dropOut)
		{
			if (bitmap.PixelFormat == format)
			{
				return bitmap;
			}
			int[] pixels = ReadPixels(bitmap);
			if (PixelFormat.Format1bppIndexed == format)
			{
				bool[] black = Black(pixels, threshold, dropOut);
				for (int i = 0; i < pixels.Length; i++)
				{
					pixels[i] = black[i] ? Color.Black.ToArgb() : -1;
				}
			}
			return WritePixels(pixels, bitmap.Width, bitmap.Height, format, bitmap);
		}

		internal static int BlackPixelCount(this Bitmap bitmap)
		{
			int count = 0;
			foreach (bool black in Black(ReadPixels(bitmap), 128, ColorDropOut.None))
			{
				if (black)
				{
					count++;
				}
			}
			return count;
		}

		internal static int BlankLevel(this Bitmap bitmap, int y)
		{
			return bitmap.BlankLevel(y, 1);
		}

		/// <summary>
		/// Count of black pixels in the rows y to y + rows - 1: the lower, the blanker.
		/// </summary>
		internal static int BlankLevel(this Bitmap bitmap, int y, int rows)
		{
			int first = Math.Max(0, y), last = Math.Min(bitmap.Height, y + rows);
			if (first >= last)
			{
				return 0;
			}
			using (Bitmap band = bitmap.Snippet(new Rectangle(0, first, bitmap.Width, last - first)))
			{
				return band.BlackPixelCount();
			}
		}

		/// <summary>
		/// Marks a page as exported in demonstration mode: the stamp text across the middle of the
		/// page, black on bitonal pages and red on others. The result keeps the format of the page.
		/// </summary>
		internal static Bitmap Stamp(Bitmap bitmap)
		{
			Bitmap color = PixelFormat.Format24bppRgb == bitmap.PixelFormat
				? WritePixels(ReadPixels(bitmap), bitmap.Width, bitmap.Height, bitmap.PixelFormat, bitmap)
				: bitmap.ToPixelFormat(PixelFormat.Format24bppRgb);
			using (Graphics graphics = Graphics.FromImage(color))
			using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8, Math.Min(color.Width, color.Height) / 12), FontStyle.Bold, GraphicsUnit.Pixel))
			using (Brush brush = new SolidBrush(ColorMode.BlackWhite == Mode(bitmap) ? Color.Black : Color.Red))
			using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				graphics.SmoothingMode = SmoothingMode.None;
				graphics.TranslateTransform(color.Width / 2f, color.Height / 2f);
				graphics.RotateTransform(-30);
				graphics.DrawString(StampText, font, brush, 0, 0, format);
			}
			if (PixelFormat.Format24bppRgb == bitmap.PixelFormat)
			{
				return color;
			}
			using (color)
			{
				return color.ToPixelFormat(bitmap.PixelFormat);
			}
		}

		/// <summary>
		/// Fills the rectangle (inside) or all but the rectangle with a colour.
		/// </summary>
		internal static Bitmap Fill(Bitmap bitmap, Rectangle rectangle, bool inside, Color color)
		{
			int[] pixels = ReadPixels(bitmap);
			int argb = color.ToArgb();
			for (int y = 0; y < bitmap.Height; y++)
			{
				for (int x = 0; x < bitmap.Width; x++)
				{
					if (inside == rectangle.Contains(x, y))
					{
						pixels[y * bitmap.Width + x] = argb;
					}
				}
			}
			return WritePixels(pixels, bitmap.Width, bitmap.Height, bitmap.PixelFormat, bitmap);
		}

		/// <summary>
		/// A rotated or flipped copy, scaled by scale (1 keeps the size).
		/// </summary>
		internal static Bitmap Rotate(Bitmap bitmap, RotateFlipType rotation, float scale)
		{
			int width = bitmap.Width, height = bitmap.Height;
			int[] pixels = ReadPixels(bitmap);
			using (Bitmap argb = WritePixels(pixels, width, height, PixelFormat.Format32bppArgb, bitmap))
			{
				argb.RotateFlip(rotation);
				Bitmap scaled = argb;
				if (1.0f != scale)
				{
					scaled = new Bitmap(Math.Max(1, (int)(argb.Width * scale)), Math.Max(1, (int)(argb.Height * scale)), PixelFormat.Format32bppArgb);
					using (Graphics graphics = Graphics.FromImage(scaled))
					{
						graphics.DrawImage(argb, new Rectangle(0, 0, scaled.Width, scaled.Height));
					}
				}
				using (scaled == argb ? null : scaled)
				{
					Bitmap result = WritePixels(ReadPixels(scaled), scaled.Width, scaled.Height, bitmap.PixelFormat, bitmap);
					// A quarter turn swaps the horizontal and vertical resolution.
					if (0 != ((int)rotation & 1) && 0 < bitmap.HorizontalResolution && 0 < bitmap.VerticalResolution)
					{
						result.SetResolution(bitmap.VerticalResolution, bitmap.HorizontalResolution);
					}
					return result;
				}
			}
		}

		/// <summary>
		/// Disposes the bitmap and puts the new one in its place.
		/// </summary>
		internal static void Replace(ref Bitmap bitmap, Bitmap newBitmap)
		{
			if (bitmap != newBitmap)
			{
				if (null != bitmap)
				{
					bitmap.Dispose();
				}
				bitmap = newBitmap;
			}
		}

		/// <summary>
		/// The pixels as ARGB values, row by row.
		/// </summary>
		internal static int[] ReadPixels(Bitmap bitmap)
		{
			int width = bitmap.Width, height = bitmap.Height;
			int[] pixels = new int[width * height];
			PixelFormat format = bitmap.PixelFormat;
			if (PixelFormat.Format1bppIndexed == format || PixelFormat.Format4bppIndexed == format || PixelFormat.Format8bppIndexed == format)
			{
				int bits = Image.GetPixelFormatSize(format);
				Color[] palette = bitmap.Palette.Entries;
				int[] colors = new int[1 << bits];
				for (int i = 0; i < colors.Length; i++)
				{
					colors[i] = i < palette.Length ? palette[i].ToArgb() : (0 == i ? Color.Black.ToArgb() : -1);
				}
				BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, format);
				try
				{
					byte[] row = new byte[Math.Abs(data.Stride)];
					for (int y = 0; y < height; y++)
					{
						Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, row.Length);
						for (int x = 0; x < width; x++)
						{
							int bit = x * bits;
							pixels[y * width + x] = colors[(row[bit >> 3] >> (8 - bits - (bit & 7))) & ((1 << bits) - 1)];
						}
					}
				}
				finally
				{
					bitmap.UnlockBits(data);
				}
				return pixels;
			}
			using (Bitmap argb = new Bitmap(width, height, PixelFormat.Format32bppArgb))
			{
				using (Graphics graphics = Graphics.FromImage(argb))
				{
					graphics.DrawImage(bitmap, new Rectangle(0, 0, width, height), 0, 0, width, height, GraphicsUnit.Pixel);
				}
				BitmapData data = argb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				try
				{
					for (int y = 0; y < height; y++)
					{
						Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), pixels, y * width, width);
					}
				}
				finally
				{
					argb.UnlockBits(data);
				}
			}
			return pixels;
		}

		/// <summary>
		/// A bitmap of the pixels: bitonal (white from grey level 128), grey (8 bpp indexed with a
		/// grey palette), 32 bpp ARGB, or else 24 bpp RGB; with the resolution of resolutionOf.
		/// </summary>
		private static Bitmap WritePixels(int[] pixels, int width, int height, PixelFormat format, Bitmap resolutionOf)
		{
			if (PixelFormat.Format1bppIndexed != format && PixelFormat.Format8bppIndexed != format && PixelFormat.Format32bppArgb != format)
			{
				format = PixelFormat.Format24bppRgb;
			}
			Bitmap result = new Bitmap(width, height, format);
			if (PixelFormat.Format1bppIndexed == format || PixelFormat.Format8bppIndexed == format)
			{
				ColorPalette palette = result.Palette;
				for (int i = 0; i < palette.Entries.Length; i++)
				{
					int level = 255 * i / (palette.Entries.Length - 1);
					palette.Entries[i] = Color.FromArgb(level, level, level);
				}
				result.Palette = palette;
			}
			BitmapData data = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
			try
			{
				byte[] row = new byte[Math.Abs(data.Stride)];
				for (int y = 0; y < height; y++)
				{
					Array.Clear(row, 0, row.Length);
					for (int x = 0; x < width; x++)
					{
						int argb = pixels[y * width + x];
						switch (format)
						{
							case PixelFormat.Format1bppIndexed:
								if (128 <= Level(argb, ColorDropOut.None))
								{
									row[x >> 3] |= (byte)(0x80 >> (x & 7));
								}
								break;
							case PixelFormat.Format8bppIndexed:
								row[x] = (byte)Level(argb, ColorDropOut.None);
								break;
							case PixelFormat.Format32bppArgb:
								BitConverter.GetBytes(argb).CopyTo(row, x * 4);
								break;
							default:
								row[x * 3] = (byte)argb;
								row[x * 3 + 1] = (byte)(argb >> 8);
								row[x * 3 + 2] = (byte)(argb >> 16);
								break;
						}
					}
					Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row.Length);
				}
			}
			finally
			{
				result.UnlockBits(data);
			}
			if (0 < resolutionOf.HorizontalResolution && 0 < resolutionOf.VerticalResolution)
			{
				result.SetResolution(resolutionOf.HorizontalResolution, resolutionOf.VerticalResolution);
			}
			return result;
		}

		/// <summary>
		/// Grey level 0 to 255, or the level of the drop-out colour alone, so that ink of that
		/// colour reads as white.
		/// </summary>
		internal static int Level(int argb, ColorDropOut dropOut)
		{
			int red = (argb >> 16) & 0xFF, green = (argb >> 8) & 0xFF, blue = argb & 0xFF;
			switch (dropOut)
			{
				case ColorDropOut.Red:
					return red;
				case ColorDropOut.Green:
					return green;
				case ColorDropOut.Blue:
					return blue;
			}
			return (red * 299 + green * 587 + blue * 114) / 1000;
		}

		private static bool[] Black(int[] pixels, int threshold, ColorDropOut dropOut)
		{
			bool[] black = new bool[pixels.Length];
			for (int i = 0; i < pixels.Length; i++)
			{
				black[i] = Level(pixels[i], dropOut) < threshold;
			}
			return black;
		}
	}
}
