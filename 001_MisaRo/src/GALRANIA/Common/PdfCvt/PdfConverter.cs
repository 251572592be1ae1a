/*
 * Converts a PDF into TIF images by writing the settings to a parameter file and running a
 * separate converter executable that reads that file. The call blocks until the converter exits,
 * and a non-zero exit code is turned into an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace GALRANIA.Common.PdfCvt
{
	internal class PdfConverter
	{
		internal static void PdfToTif(string pdfFileName, int dpi, bool toBw, string tifFolder)
		{
			string parameterFile = Path.Combine(TempDirectory.Path, "temp.cvt");
			// Each setting is a key=value line, so the converter gets the format version,
			// resolution, black-and-white flag, source PDF and output folder.
			List<string> parms = new List<string> { 
				string.Format("ver={0}", 1), 
				string.Format("dpi={0}", dpi), 
				string.Format("toBw={0}", toBw), 
				string.Format("pdf={0}", pdfFileName), 
				string.Format("tif={0}", tifFolder)
			};
			File.WriteAllLines(parameterFile, parms.ToArray());
			System.Diagnostics.Process cvt = new System.Diagnostics.Process();
			cvt.StartInfo.FileName = Path.Combine(Application.StartupPath, "MisaRo_Ex2.exe");
			// The path is quoted so that a temp directory containing spaces still arrives as one
			// argument.
			cvt.StartInfo.Arguments = "\"" + parameterFile + "\"";
			cvt.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
			cvt.Start();
			cvt.WaitForExit();
			// The parameter file is deleted before the exit code is checked, so it is removed
			// after a failed conversion as well.
			File.Delete(parameterFile);
			if (0 != cvt.ExitCode)
				throw new Exception(string.Format("Unable to convert file {0} to JPG", pdfFileName));
		}
	}
}
