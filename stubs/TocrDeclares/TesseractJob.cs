// Part of the stand-in for TocrDeclares (the OCR engine Ocr/Tocr.cs calls): one engine and its job,
// run with Debian's tesseract. The image is read, inverted and turned as the job's options say,
// handed to tesseract as a PGM file, and tesseract's hOCR (a box and a confidence per character)
// becomes the result items. Options tesseract has no counterpart for (deskew, noise, lines,
// shading, merging, rejection, speed, OCR-B) have no effect.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace MisaRo.Ocr
{
	internal class TesseractJob : IDisposable
	{
		internal readonly Dictionary<int, int> Config;
		internal readonly List<TocrDeclares.TocrResultsItem> Items = new List<TocrDeclares.TocrResultsItem>();
		internal int YPixelsPerInch;
		internal bool Done;
		internal string Message = string.Empty;
		private string folder;

		private static readonly Regex hocr = new Regex(@"<span class='(ocr_line|ocr_header|ocr_caption|ocr_textfloat|ocrx_word|ocrx_cinfo)'[^>]*?title=(['""])(.*?)\2[^>]*>(?:([^<]*)</span>)?");
		private static readonly Regex numbers = new Regex(@"(?:bbox|x_bboxes) (\d+) (\d+) (\d+) (\d+)(?:; x_conf ([\d.]+))?");

		internal TesseractJob(Dictionary<int, int> config)
		{
			Config = config;
		}

		/// <summary>
		/// The tesseract program on the PATH, or null.
		/// </summary>
		internal static string Program()
		{
			foreach (var directory in (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator))
			{
				var file = Path.Combine(directory, "tesseract");
				if (File.Exists(file))
				{
					return file;
				}
			}
			return null;
		}

		internal int Run(TocrDeclares.TocrJobInfo2 jobInfo)
		{
			var options = jobInfo.ProcessOptions;
			Done = false;
			Items.Clear();
			if ((int)TocrDeclares.StructId.JobInfo != jobInfo.StructId || (int)TocrDeclares.StructId.ProcOptions != (options.StructId & 0x1F)
				|| (int)TocrDeclares.JobType.FileInTextOutFmt != jobInfo.JobType)
			{
				Message = "Wrong job structure";
				return TocrDeclares.ErrorBadStructure;
			}
			try
			{
				folder = folder ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tocr-" + Guid.NewGuid().ToString("N"))).FullName;
				int width, height;
				var gray = Read(jobInfo.InputFile, out width, out height);
				if (0 != options.InvertWholePage)
				{
					for (int i = 0; i < gray.Length; i++)
					{
						gray[i] = (byte)(255 - gray[i]);
					}
				}
				var image = Path.Combine(folder, "page.pgm");
				int turns = options.Orientation;
				if ((byte)TocrDeclares.Ocrpage.Orientation.Detect == options.Orientation)
				{
					// Tesseract's orientation pass names the clockwise turn that sets the page
					// upright; a zone with too little text for it (the pass fails) stays as it is.
					WritePgm(image, gray, width, height);
					turns = 0;
					try
					{
						var turn = Regex.Match(Tesseract(string.Format("\"{0}\" stdout --dpi {1} --psm 0", image, YPixelsPerInch)), @"Rotate: (\d+)");
						turns = turn.Success ? int.Parse(turn.Groups[1].Value) / 90 : 0;
					}
					catch (Exception)
					{
					}
				}
				gray = Turn(gray, ref width, ref height, turns % 4);
				WritePgm(image, gray, width, height);

				var config = new StringBuilder("hocr_char_boxes 1\n");
				if (0 != options.InvertOff)
				{
					config.Append("tessedit_do_invert 0\n");
				}
				if (0 != options.LexOff || 0 != (options.StructId & (int)TocrDeclares.Ocrpage.Cindotio.DisableLexicon))
				{
					config.Append("load_system_dawg 0\nload_freq_dawg 0\n");
				}
				var avoid = new StringBuilder();
				for (int code = 33; null != options.DisableCharacter && code < options.DisableCharacter.Length && code < 256; code++)
				{
					if (0 != options.DisableCharacter[code])
					{
						avoid.Append(Encoding.GetEncoding(1252).GetString(new[] { (byte)code }));
					}
				}
				if (0 < avoid.Length)
				{
					config.Append("tessedit_char_blacklist ").Append(avoid).Append('\n');
				}
				var configFile = Path.Combine(folder, "job.config");
				File.WriteAllText(configFile, config.ToString(), new UTF8Encoding(false));

				var psm = 0 != options.SectioningOn ? 3 : 6;
				Items.AddRange(Parse(Tesseract(string.Format("\"{0}\" stdout --dpi {1} --psm {2} -l eng \"{3}\" hocr", image, YPixelsPerInch, psm, configFile))));
				Done = true;
				Message = string.Empty;
				return TocrDeclares.ErrorNone;
			}
			catch (Exception exception)
			{
				Message = exception.Message;
				return TocrDeclares.ErrorJobFailed;
			}
		}

		/// <summary>
		/// The first frame of the image file as 8-bit gray, top row first; sets the resolution.
		/// </summary>
		private byte[] Read(string fileName, out int width, out int height)
		{
			using (var stream = File.OpenRead(fileName))
			using (var source = new Bitmap(stream))
			using (var rgb = new Bitmap(source.Width, source.Height, PixelFormat.Format24bppRgb))
			{
				width = source.Width;
				height = source.Height;
				YPixelsPerInch = (int)Math.Round(source.VerticalResolution);
				using (var graphics = Graphics.FromImage(rgb))
				{
					graphics.DrawImage(source, new Rectangle(0, 0, width, height));
				}
				var data = rgb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				var bytes = new byte[data.Stride * height];
				Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
				rgb.UnlockBits(data);
				var gray = new byte[width * height];
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						int p = y * data.Stride + 3 * x;
						gray[y * width + x] = (byte)((bytes[p] * 114 + bytes[p + 1] * 587 + bytes[p + 2] * 299) / 1000);
					}
				}
				return gray;
			}
		}

		/// <summary>
		/// Turns the image the given number of quarter turns clockwise.
		/// </summary>
		private static byte[] Turn(byte[] gray, ref int width, ref int height, int turns)
		{
			if (0 == turns)
			{
				return gray;
			}
			int w = width, h = height;
			int newWidth = 2 == turns ? w : h, newHeight = 2 == turns ? h : w;
			var turned = new byte[gray.Length];
			for (int y = 0; y < newHeight; y++)
			{
				for (int x = 0; x < newWidth; x++)
				{
					int sx = 1 == turns ? y : 2 == turns ? w - 1 - x : w - 1 - y;
					int sy = 1 == turns ? h - 1 - x : 2 == turns ? h - 1 - y : x;
					turned[y * newWidth + x] = gray[sy * w + sx];
				}
			}
			width = newWidth;
			height = newHeight;
			return turned;
		}

		private static void WritePgm(string fileName, byte[] gray, int width, int height)
		{
			using (var stream = File.Create(fileName))
			{
				var header = Encoding.ASCII.GetBytes(string.Format("P5\n{0} {1}\n255\n", width, height));
				stream.Write(header, 0, header.Length);
				stream.Write(gray, 0, gray.Length);
			}
		}

		/// <summary>
		/// Runs tesseract and gives what it writes to its standard output; a failure throws with
		/// the last line it wrote to its error output.
		/// </summary>
		private static string Tesseract(string arguments)
		{
			var start = new ProcessStartInfo(Program(), arguments)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				StandardOutputEncoding = Encoding.UTF8
			};
			using (var process = Process.Start(start))
			{
				var error = process.StandardError.ReadToEndAsync();
				var output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (0 != process.ExitCode)
				{
					var lines = error.Result.Trim().Split('\n');
					throw new Exception("tesseract: " + lines[lines.Length - 1].Trim());
				}
				return output;
			}
		}

		/// <summary>
		/// The items of an hOCR page: the characters of each line, a space item between words and
		/// a line delimiter after each line.
		/// </summary>
		private static List<TocrDeclares.TocrResultsItem> Parse(string page)
		{
			var items = new List<TocrDeclares.TocrResultsItem>();
			var enc = Encoding.GetEncoding(1252);
			bool lineHasItems = false, wordStarted = false;
			int right = 0;
			foreach (Match tag in hocr.Matches(page))
			{
				var kind = tag.Groups[1].Value;
				var box = numbers.Match(tag.Groups[3].Value);
				if (!box.Success)
				{
					continue;
				}
				int x0 = int.Parse(box.Groups[1].Value), y0 = int.Parse(box.Groups[2].Value);
				int x1 = int.Parse(box.Groups[3].Value), y1 = int.Parse(box.Groups[4].Value);
				if ("ocrx_word" == kind)
				{
					if (wordStarted)
					{
						items.Add(Item(TocrDeclares.Ocrpage.Character.SpaceBetWords, 1f, right, y0, x0 - right, y1 - y0));
					}
					continue;
				}
				if ("ocrx_cinfo" != kind)
				{
					if (lineHasItems)
					{
						items.Add(Item(TocrDeclares.Ocrpage.Character.LineDelimiter, 1f, right, y0, 0, 0));
					}
					lineHasItems = wordStarted = false;
					continue;
				}
				// A ligature or other compound becomes its letters, sharing the box.
				var bytes = enc.GetBytes(WebUtility.HtmlDecode(tag.Groups[4].Value).Normalize(NormalizationForm.FormKC));
				float confidence = box.Groups[5].Success ? float.Parse(box.Groups[5].Value, System.Globalization.CultureInfo.InvariantCulture) / 100f : 0f;
				for (int i = 0; i < bytes.Length; i++)
				{
					if (32 < bytes[i])
					{
						int left = x0 + (x1 - x0) * i / bytes.Length, width = (x1 - x0) / bytes.Length;
						items.Add(Item((TocrDeclares.Ocrpage.Character)bytes[i], confidence, left, y0, width, y1 - y0));
						lineHasItems = wordStarted = true;
					}
				}
				right = x1;
			}
			if (lineHasItems)
			{
				items.Add(Item(TocrDeclares.Ocrpage.Character.LineDelimiter, 1f, right, 0, 0, 0));
			}
			return items;
		}

		private static TocrDeclares.TocrResultsItem Item(TocrDeclares.Ocrpage.Character character, float confidence, int x, int y, int width, int height)
		{
			return new TocrDeclares.TocrResultsItem
			{
				StructId = (short)TocrDeclares.StructId.ResultItem,
				OCRCha = (short)character,
				Confidence = confidence,
				XPos = (short)x,
				YPos = (short)y,
				XDim = (short)Math.Max(0, width),
				YDim = (short)height
			};
		}

		public void Dispose()
		{
			if (null != folder && Directory.Exists(folder))
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
