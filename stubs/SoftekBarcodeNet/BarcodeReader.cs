// Stand-in for SoftekBarcodeNet.BarcodeReader, the Softek barcode reader's .NET class, written from
// its one caller (MisaRo/Barcode/Softek.cs): the settings it sets, ScanBarCode and the 1-based
// result getters. It reads with ZXing.Net. Settings with no ZXing counterpart (the image filters,
// skew and line-jump tuning, occurrences, unread reports, time-out, barcodes-at-top, numeric and
// error-correction hints, Code 2 of 5 non-interleaved, MicroPDF417, patch codes) are kept and have
// no effect; ZXing always needs Code 39's start/stop and drops a checked Code 39 check character.
// No licence is needed, so the key is kept and never checked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ZXing;

namespace SoftekBarcodeNet
{
	public class BarcodeReader : IDisposable
	{
		public string LicenseKey;
		public bool ReadCodabar, ReadCode25, ReadCode25ni, ReadCode39, ExtendedCode39, ReadCode93, ReadCode128, ReadShortCode128,
			ReadDatabar, ReadDataMatrix, ReadMicroPDF417, ReadEAN8, ReadEAN13, ReadUPCA, ReadUPCE, ReadQRCode, ReadPDF417, ReadPatchCodes;
		public bool Code25Checksum, Code39Checksum, Code39NeedStartStop, ConvertUPCEToEAN13, Despeckle, MedianFilter, UseOverSampling,
			MultipleRead, UseFastScan, BarcodesAtTopOfPage, SkewedLinear, SkewedDatamatrix, ReadNumeric, ShowCheckDigit,
			AllowDuplicateValues, ErrorCorrection, Photometric;
		public int ShowCodabarStartStop, ShortCode128MinLength, NoiseReduction, MinSpaceBarWidth, ColorProcessingLevel, ColorThreshold,
			GammaCorrection, TimeOut, MaxBarcodesPerPage, LineJump, QuietZoneSize, SkewTolerance, SkewLineJump, MinLength, MaxLength,
			Encoding, MinOccurrence, PrefOccurrence, ReportUnreadBarcodes, DatabarOptions, ScanDirection, FastScanLineJump,
			MinSeparation, PageNo;
		public string Pattern;

		private List<Result> results = new List<Result>();
		private List<string> texts = new List<string>();
		private List<Rectangle> rectangles = new List<Rectangle>();
		private int lastError;

		public BarcodeReader(string path)
		{
		}

		/// <summary>
		/// Reads frame PageNo of the image file and returns how many barcodes were found, or -1
		/// when the file can't be read (GetLastError then tells why).
		/// </summary>
		public int ScanBarCode(string fileName)
		{
			Dispose();
			lastError = 0;
			LuminanceSource source;
			try
			{
				using (var stream = File.OpenRead(fileName))
				using (var bitmap = new Bitmap(stream))
				{
					if (0 < PageNo)
					{
						bitmap.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, PageNo);
					}
					source = new BitmapLuminanceSource(bitmap);
				}
			}
			catch (Exception)
			{
				lastError = File.Exists(fileName) ? 2 : 1;
				return -1;
			}

			var reader = new BarcodeReaderGeneric { TryInverted = Photometric };
			reader.Options.TryHarder = true;
			reader.Options.PossibleFormats = Formats();
			reader.Options.UseCode39ExtendedMode = ExtendedCode39;
			reader.Options.AssumeCode39CheckDigit = Code39Checksum;
			reader.Options.ReturnCodabarStartEnd = 0 != ShowCodabarStartStop;
			if (3 == Encoding)
			{
				reader.Options.CharacterSet = "UTF-8";
			}
			int directions = 0 == ScanDirection ? 15 : ScanDirection;
			if (0 == (directions & 10))
			{
				reader.Options.Hints[DecodeHintType.TRY_HARDER_WITHOUT_ROTATION] = true;
			}
			if (0 == reader.Options.PossibleFormats.Count)
			{
				return 0;
			}
			var found = MultipleRead ? reader.DecodeMultiple(source) : new[] { reader.Decode(source) };

			var luminance = source.Matrix;
			foreach (var result in (found ?? new Result[0]).Where(r => r != null))
			{
				string text = Accept(result, directions);
				if (null == text)
				{
					continue;
				}
				results.Add(result);
				texts.Add(text);
				rectangles.Add(Bounds(result, luminance, source.Width, source.Height));
			}
			// Page order, so that a cap keeps the first barcodes from the top left.
			var order = Enumerable.Range(0, results.Count).OrderBy(i => rectangles[i].Y).ThenBy(i => rectangles[i].X).ToArray();
			if (0 < MaxBarcodesPerPage && MaxBarcodesPerPage < order.Length)
			{
				order = order.Take(MaxBarcodesPerPage).ToArray();
			}
			results = order.Select(i => results[i]).ToList();
			texts = order.Select(i => texts[i]).ToList();
			rectangles = order.Select(i => rectangles[i]).ToList();
			return results.Count;
		}

		private List<BarcodeFormat> Formats()
		{
			var formats = new List<BarcodeFormat>();
			if (ReadCodabar) formats.Add(BarcodeFormat.CODABAR);
			if (ReadCode25) formats.Add(BarcodeFormat.ITF);
			if (ReadCode39) formats.Add(BarcodeFormat.CODE_39);
			if (ReadCode93) formats.Add(BarcodeFormat.CODE_93);
			if (ReadCode128 || ReadShortCode128) formats.Add(BarcodeFormat.CODE_128);
			if (ReadDatabar) formats.AddRange(new[] { BarcodeFormat.RSS_14, BarcodeFormat.RSS_EXPANDED });
			if (ReadDataMatrix) formats.Add(BarcodeFormat.DATA_MATRIX);
			if (ReadEAN8) formats.Add(BarcodeFormat.EAN_8);
			if (ReadEAN13) formats.Add(BarcodeFormat.EAN_13);
			if (ReadUPCA) formats.Add(BarcodeFormat.UPC_A);
			if (ReadUPCE) formats.Add(BarcodeFormat.UPC_E);
			if (ReadQRCode) formats.Add(BarcodeFormat.QR_CODE);
			if (ReadPDF417) formats.Add(BarcodeFormat.PDF_417);
			return formats;
		}

		/// <summary>
		/// Applies the settings ZXing has no option for to one result, rewriting its text where
		/// they ask for it: the value to report, or null to drop the result.
		/// </summary>
		private string Accept(Result result, int directions)
		{
			// ZXing notes the reading direction of linear codes: 0 left to right, 180 right to
			// left, 270 top to bottom (read on the page turned left), 90 bottom to top.
			object orientation;
			if (null != result.ResultMetadata && result.ResultMetadata.TryGetValue(ResultMetadataType.ORIENTATION, out orientation))
			{
				int bit = new[] { 1, 8, 4, 2 }[(int)orientation % 360 / 90];
				if (0 == (directions & bit))
				{
					return null;
				}
			}
			string text = result.Text;
			switch (result.BarcodeFormat)
			{
				case BarcodeFormat.ITF:
					if (Code25Checksum)
					{
						int sum = 0;
						for (int i = text.Length - 1; 0 <= i; i--)
						{
							sum += (text[i] - '0') * (0 == (text.Length - 1 - i) % 2 ? 1 : 3);
						}
						if (0 != sum % 10)
						{
							return null;
						}
						if (!ShowCheckDigit)
						{
							text = text.Substring(0, text.Length - 1);
						}
					}
					break;
				case BarcodeFormat.CODE_128:
					if (!ReadCode128 && text.Length < ShortCode128MinLength)
					{
						return null;
					}
					break;
				case BarcodeFormat.UPC_E:
					if (ConvertUPCEToEAN13)
					{
						text = "0" + ZXing.OneD.UPCEReader.convertUPCEtoUPCA(text);
					}
					break;
				case BarcodeFormat.CODABAR:
					// 1: start a-d, stop t n * e; 2: start A-D, stop T N * E; 3: both A-D.
					if (0 != ShowCodabarStartStop && 2 <= text.Length)
					{
						int stop = "ABCD".IndexOf(char.ToUpperInvariant(text[text.Length - 1]));
						text = char.ToUpperInvariant(text[0]) + text.Substring(1, text.Length - 2) + (3 == ShowCodabarStartStop ? "ABCD" : "TN*E")[stop];
						if (1 == ShowCodabarStartStop)
						{
							text = text.ToLowerInvariant();
						}
					}
					break;
			}
			if (text.Length < MinLength || (0 < MaxLength && MaxLength < text.Length))
			{
				return null;
			}
			if (!string.IsNullOrEmpty(Pattern) && !Regex.IsMatch(text, Pattern))
			{
				return null;
			}
			if (!AllowDuplicateValues && texts.Contains(text))
			{
				return null;
			}
			return text;
		}

		/// <summary>
		/// The barcode's box. A linear code's points lie on the one scan line it was read on, so the
		/// box is widened across the bars for as long as the lines beside it show the same bars.
		/// </summary>
		private static Rectangle Bounds(Result result, byte[] luminance, int width, int height)
		{
			var points = result.ResultPoints.Where(p => p != null).ToArray();
			if (0 == points.Length)
			{
				return Rectangle.Empty;
			}
			int x0 = (int)points.Min(p => p.X), x1 = (int)points.Max(p => p.X);
			int y0 = (int)points.Min(p => p.Y), y1 = (int)points.Max(p => p.Y);
			x0 = Math.Max(0, x0); y0 = Math.Max(0, y0);
			x1 = Math.Min(width - 1, x1); y1 = Math.Min(height - 1, y1);
			if (2 == points.Length)
			{
				bool across = x1 - x0 >= y1 - y0;
				Func<int, int, bool> black = (x, y) => luminance[y * width + x] < 128;
				Func<int, bool> same = n =>
				{
					int differ = 0, length = across ? x1 - x0 + 1 : y1 - y0 + 1;
					for (int k = 0; k < length; k++)
					{
						bool a = across ? black(x0 + k, y0) : black(x0, y0 + k);
						bool b = across ? black(x0 + k, n) : black(n, y0 + k);
						if (a != b) differ++;
					}
					return differ * 10 < length;
				};
				int low = across ? y0 : x0, high = low, limit = across ? height : width;
				while (0 < low && same(low - 1)) low--;
				while (high + 1 < limit && same(high + 1)) high++;
				if (across)
				{
					y0 = low; y1 = high;
				}
				else
				{
					x0 = low; x1 = high;
				}
			}
			return Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
		}

		public string GetBarString(int index)
		{
			return texts[index - 1];
		}

		public string GetBarStringType(int index)
		{
			switch (results[index - 1].BarcodeFormat)
			{
				case BarcodeFormat.ITF: return "CODE25";
				case BarcodeFormat.CODE_39: return "CODE39";
				case BarcodeFormat.CODE_93: return "CODE93";
				case BarcodeFormat.CODE_128: return "CODE128";
				case BarcodeFormat.RSS_14:
				case BarcodeFormat.RSS_EXPANDED: return "DATABAR";
				case BarcodeFormat.DATA_MATRIX: return "DATAMATRIX";
				case BarcodeFormat.EAN_8: return "EAN8";
				case BarcodeFormat.EAN_13: return "EAN13";
				case BarcodeFormat.UPC_A: return "UPCA";
				case BarcodeFormat.UPC_E: return "UPCE";
				case BarcodeFormat.QR_CODE: return "QRCODE";
				case BarcodeFormat.PDF_417: return "PDF417";
				default: return results[index - 1].BarcodeFormat.ToString();
			}
		}

		public Rectangle GetBarStringRect(int index)
		{
			return rectangles[index - 1];
		}

		public int GetLastError()
		{
			return lastError;
		}

		public int GetLastWinError()
		{
			return 0;
		}

		public void Dispose()
		{
			results.Clear();
			texts.Clear();
			rectangles.Clear();
		}
	}
}
