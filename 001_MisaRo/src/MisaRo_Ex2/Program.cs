using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace MisaRo_Ex2
{
	/// <summary>
	/// Started by GALRANIA.Common.PdfCvt.PdfConverter with a parameter file (ver, dpi, toBw, pdf, tif,
	/// one key=value a line). Writes each page of the PDF as a TIFF into the tif folder, with
	/// count.txt holding the number of pages, using poppler's pdfinfo and pdftoppm. Exit code 0 on
	/// success.
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			try
			{
				Dictionary<string, string> parms = new Dictionary<string, string>();
				foreach (string line in File.ReadAllLines(args[0]))
				{
					int equal = line.IndexOf('=');
					if (equal > 0)
						parms[line.Substring(0, equal)] = line.Substring(equal + 1);
				}

				string pdf = parms["pdf"];
				string tif = parms["tif"];
				Directory.CreateDirectory(tif);
				Match pages = Regex.Match(Run("pdfinfo", Quote(pdf)), @"^Pages:\s*(\d+)", RegexOptions.Multiline);
				if (!pages.Success)
					return 2;

				bool toBw = string.Equals(parms["toBw"], bool.TrueString, StringComparison.OrdinalIgnoreCase);
				Run("pdftoppm", string.Format("-r {0} -tiff {1}{2} {3}", parms["dpi"], toBw ? "-mono " : "", Quote(pdf), Quote(Path.Combine(tif, "page"))));
				File.WriteAllText(Path.Combine(tif, "count.txt"), pages.Groups[1].Value + Environment.NewLine);
				return 0;
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex.Message);
				return 1;
			}
		}

		private static string Quote(string path)
		{
			return "\"" + path.Replace("\\", "/") + "\"";
		}

		private static string Run(string program, string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process process = Process.Start(info))
			{
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new Exception(program + " failed on " + arguments);
				return output;
			}
		}
	}
}
