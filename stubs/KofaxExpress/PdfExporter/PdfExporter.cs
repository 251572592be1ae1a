// Stand-in for the Kofax Express host's PDF exporter (the output format with the id
// {2b1f36cb-d295-45c4-85cb-11d743dfdbe4}, an IExporter that also converts single pages). Its
// settings are the PDFExportSettings XML; of them it honours the OCR languages
// (SelectedLanguages/LanguageSettings/InternalName, English when none is given). Convert writes a
// searchable PDF, the page image over its invisible OCR text, with Debian's tesseract.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Kofax.Eclipse.Base;

namespace PdfExporter
{
	public class PdfExporter : IExporter, IPageOutputConverter
	{
		/// <summary>
		/// The host's OCR language names and the tesseract languages they stand for.
		/// </summary>
		static readonly Dictionary<string, string> Languages = new Dictionary<string, string>
		{
			{ "ENGLISH", "eng" }, { "ARABIC", "ara" }, { "CZECH", "ces" }, { "GERMAN", "deu" }, { "SPANISH", "spa" }, { "FRENCH", "fra" },
			{ "ITALIAN", "ita" }, { "JAPANESE", "jpn" }, { "PORTUGUESE", "por" }, { "RUSSIAN", "rus" }, { "SIMPLIFIEDCHINESE", "chi_sim" }
		};

		byte[] m_Settings = new byte[0];
		string m_Languages = "eng";

		public Guid Id { get { return new Guid("{2b1f36cb-d295-45c4-85cb-11d743dfdbe4}"); } }
		public string Name { get { return "PDF"; } }

		/// <summary>
		/// An empty stream gives the defaults; the settings are kept as given, so that
		/// SerializeSettings hands them back unchanged.
		/// </summary>
		public void DeserializeSettings(Stream input)
		{
			var data = new MemoryStream();
			input.CopyTo(data);
			var languages = new List<string>();
			if (0 < data.Length)
			{
				var settings = new XmlDocument();
				settings.Load(new MemoryStream(data.ToArray()));
				foreach (XmlNode name in settings.SelectNodes("/PDFExportSettings/SelectedLanguages/LanguageSettings/InternalName"))
				{
					string language;
					if (Languages.TryGetValue(name.InnerText.Trim(), out language)) { languages.Add(language); }
				}
			}
			m_Settings = data.ToArray();
			m_Languages = 0 == languages.Count ? "eng" : string.Join("+", languages.Distinct());
		}

		public void SerializeSettings(Stream output)
		{
			output.Write(m_Settings, 0, m_Settings.Length);
		}

		/// <summary>
		/// Writes the page as a one-page searchable PDF to outputFileName.
		/// </summary>
		public void Convert(IPage page, string outputFileName)
		{
			// The connector builds its paths with backslashes; tesseract gets them with this system's separator.
			var inputFileName = page.OutputFileName.Replace('\\', Path.DirectorySeparatorChar);
			outputFileName = outputFileName.Replace('\\', Path.DirectorySeparatorChar);
			var outputBase = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(outputFileName)), Path.GetFileNameWithoutExtension(outputFileName) + "_" + Guid.NewGuid().ToString("N"));
			var info = new ProcessStartInfo("tesseract", string.Format("\"{0}\" \"{1}\" -l {2} pdf", inputFileName, outputBase, m_Languages)) { UseShellExecute = false, RedirectStandardError = true };
			using (var tesseract = Process.Start(info))
			{
				var errors = tesseract.StandardError.ReadToEnd();
				tesseract.WaitForExit();
				if (0 != tesseract.ExitCode || !File.Exists(outputBase + ".pdf"))
				{
					throw new Exception(string.Format("The PDF of {0} could not be made: {1}", inputFileName, errors.Trim()));
				}
			}
			File.Delete(outputFileName);
			File.Move(outputBase + ".pdf", outputFileName);
		}
	}
}
