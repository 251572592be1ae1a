using System;
using System.IO;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace MisaRo_Ext
{
	/// <summary>
	/// Started by CRuleExtractOcr with the path of a PDF. Writes the text of page n (from 0) to
	/// Path.ChangeExtension(pdf, "_nnnn.TXT"), one line of text a line, using PdfPig. Exit code 0 on
	/// success.
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			try
			{
				using (PdfDocument document = PdfDocument.Open(args[0]))
				{
					foreach (Page page in document.GetPages())
						File.WriteAllText(Path.ChangeExtension(args[0], string.Format("_{0:D4}.TXT", page.Number - 1)), ContentOrderTextExtractor.GetText(page));
				}
				return 0;
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex.Message);
				return 1;
			}
		}
	}
}
