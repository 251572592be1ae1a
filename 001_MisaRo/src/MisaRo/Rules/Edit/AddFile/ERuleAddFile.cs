/*
 * Edit rule that appends the pages of an image or PDF file to documents in a batch. The file name
 * is a template, evaluated for each document against the batch name, the time, the document
 * number, the page count and the index values. Batch converts the resolved file to TIFF pages and
 * wraps the document in a DocumentWithImages. Settings are persisted with a version tag, edited
 * through a setup dialog and summarised by Settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using MisaRoLib;
using GALRANIA.Common;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Edit.AddFile
{
	internal class ERuleAddFile : IEditRule
	{
		/// <summary>
		/// Decides what Batch does when the resolved file does not exist: Continue leaves the
		/// document as it is, and Abort throws out of Batch.
		/// </summary>
		internal enum ErrorMode
		{
			Continue,
			Abort
		}

		internal bool On;
		internal string ImageFileName = string.Empty;
		internal int PdfDpi = 300;
		internal bool PdfToBw = false;
		internal ErrorMode Error = ErrorMode.Continue;
		/// <summary>
		/// With 0, Batch applies the rule to every document; with any other value, only to the
		/// first.
		/// </summary>
		internal int Selection = 0;

		public System.Guid Id
		{
			get
			{
				return new Guid("{408182BD-29D7-4c21-B448-7A38F695AE93}");
			}
		}
		public string Name
		{
			get
			{
				return "Add File";
			}
		}

		public bool Enabled
		{
			get
			{
				return On;
			}
			set
			{
				On = value;
			}
		}

		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		internal string m_Description = string.Empty;

		/// <summary>
		/// ERuleAddFile
		/// Constructor
		/// </summary>
		internal ERuleAddFile()
		{
			this.On = true;
			this.ImageFileName = string.Empty;
			this.PdfDpi = 300;
			this.PdfToBw = false;
			this.Error = ErrorMode.Continue;
			this.Selection = 0;
			this.m_Description = "Appends all pages of the selected file to the selected documents";
		}

		/// <summary>
		/// ERuleAddFile
		/// Constructor
		/// </summary>
		internal ERuleAddFile(string imageFileName, int pdfDpi, bool pdfToBw, ErrorMode error, int selection)
			: this()
		{
			this.ImageFileName = imageFileName;
			this.PdfDpi = pdfDpi;
			this.PdfToBw = pdfToBw;
			this.Error = error;
			this.Selection = selection;
		}

		/// <summary>
		/// ERuleAddFile
		/// Constructor
		/// </summary>
		internal ERuleAddFile(Deserializer reader)
		{
			ERuleAddFile rule;
			try
			{
				this.PdfDpi = 300;
				this.PdfToBw = false;
				switch (reader.ReadInt32())
				{
					case 0: // Old version
						this.On = reader.ReadBoolean();
						this.ImageFileName = "\"" + reader.ReadString() + "\"";
						this.Error = ErrorMode.Continue;
						this.Selection = reader.ReadInt32();
						this.m_Description = reader.ReadString();
						break;
					case 1:
						this.On = reader.ReadBoolean();
						this.ImageFileName = reader.ReadString();
						this.Error = ErrorMode.Continue;
						this.Selection = reader.ReadInt32();
						this.m_Description = reader.ReadString();
						break;
					case 2:
						this.On = reader.ReadBoolean();
						this.ImageFileName = reader.ReadString();
						this.Error = (ErrorMode)reader.ReadInt32();
						this.Selection = reader.ReadInt32();
						this.m_Description = reader.ReadString();
						break;
					case 3:
						this.On = reader.ReadBoolean();
						this.ImageFileName = reader.ReadString();
						this.PdfDpi = reader.ReadInt32();
						this.PdfToBw = reader.ReadBoolean();
						this.Error = (ErrorMode)reader.ReadInt32();
						this.Selection = reader.ReadInt32();
						this.m_Description = reader.ReadString();
						break;
					default:
						throw new Exception("Deserialization: Unexpected version.");
				}
			}
			catch (Exception)
			{
				// Get initialized values if exception.
				rule = new ERuleAddFile();
				// A corrupt stream or an unknown version resets every setting to the parameterless
				// defaults, which re-enables the rule.
				this.On = rule.On;
				this.ImageFileName = rule.ImageFileName;
				this.PdfDpi = rule.PdfDpi;
				this.PdfToBw = rule.PdfToBw;
				this.Error = rule.Error;
				this.Selection = rule.Selection;
				this.m_Description = rule.Description;
			}
		}

		/// <summary>
		/// Always writes the newest layout, version 3, in the order that the reader's case 3
		/// expects. Adding a field means a new version number and a new reader case.
		/// </summary>
		public void Serialize(Serializer writer)
		{
			writer.Write(3); // Version

			writer.Write(this.On);
			writer.Write(this.ImageFileName);
			writer.Write(this.PdfDpi);
			writer.Write(this.PdfToBw);
			writer.Write((int)this.Error);
			writer.Write(this.Selection);
			writer.Write(this.m_Description);
		}

		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>
		/// Only OK copies the dialog's values back, and Cancel leaves the rule unchanged. The
		/// enabled flag and the description are not taken from the dialog.
		/// </summary>
		public bool Setup(DateTime setupStart, IList<Kofax.Eclipse.Base.IExporter> exporters, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
		{
			using (ERuleAddFileSetupDialog dlg = new ERuleAddFileSetupDialog(exporters, documents, indexFieldNames, this))
			{
				if (DialogResult.OK == dlg.ShowDialog())
				{
					this.ImageFileName = dlg.ImageFileName;
					this.PdfDpi = dlg.PdfDpi;
					this.PdfToBw = dlg.PdfToBw;
					this.Error = dlg.Error;
					this.Selection = dlg.Selection;
					return true;
				}
			}
			return false;
		}

		public MisaRoLib.ICbBatch Batch(string connectorStringId, string jobName, MisaRoLib.ICbBatch batch, IList<Kofax.Eclipse.Base.IExporter> exporters)
		{
			Batch result = new Batch(batch);
			// Sheet numbers continue from the batch's own. The counter is passed through every
			// DocumentWithImages, so pages added across documents get consecutive sheets.
			int sheetNumber = Utilities.BatchSheeNumber(batch);
			for (int d = 0; d < batch.DocumentCount; d++)
			{
				ICbDocument currentDoc = batch.GetDocument(d + 1);

				// Check if document or page selection
				if ((0 == this.Selection || 0 == d))
				{
					// Index values are collected in position order and passed to the template
					// evaluator along with the document number and page count.
					List<string> indices = new List<string>();
					for (int i = 0; i < currentDoc.IndexDataCount; i++)
					{
						indices.Add(currentDoc.GetIndexDataValue(i));
					}
					string newFileName = MisaRo.Rules.Edit.AddFolder.EvaluateDocumentCopyFile.Instance.Evaluate(
							this.ImageFileName, batch.Name, System.DateTime.Now, currentDoc.Number, currentDoc.PageCount, indices);

					// With Continue, a missing file is skipped without notice and the document is
					// appended unchanged.
					if (false == File.Exists(newFileName))
					{
						if (ErrorMode.Abort == Error)
						{
							throw new Exception("'Append Image': File not found: " + newFileName);
						}
					}
					else
					{
						// The extension check ignores case, so a .PDF file is rendered page by
						// page at PdfDpi, and any other file becomes a single TIFF.
						string[] fileNames = String.Compare(Path.GetExtension(newFileName), ".pdf", StringComparison.CurrentCultureIgnoreCase) == 0
							? ERuleAddFile.ToJpgToTif(newFileName, this.PdfDpi, this.PdfToBw)
							: new string[] { ERuleAddFile.ToTiff(newFileName) };
						// An empty conversion result leaves the document unwrapped.
						if (0 < fileNames.Length)
						{
							currentDoc = new DocumentWithImages(currentDoc, fileNames, ref sheetNumber);
						}
					}
				}

				// Every document is appended, changed or not, so document order and count stay the
				// same.
				result.AppendDocument(currentDoc);
			}
			return result;
		}

		/// <summary>
		/// Renders the PDF into a fresh temporary folder and returns the .tif files found there.
		/// The converter's count.txt must exist and its first line must equal the number of files
		/// found, or the conversion throws. The count file is deleted in both cases.
		/// </summary>
		private static string[] ToJpgToTif(string pdfFileName, int dpi, bool toBw)
		{
			string outDir = TempDirectory.NewFileName("");
			GALRANIA.Common.PdfCvt.PdfConverter.PdfToTif(pdfFileName, dpi, toBw, outDir);
			string[] fileNames = Directory.GetFiles(outDir, "*.tif");

			string countFileName = Path.Combine(outDir, "count.txt");
			if (!File.Exists(countFileName) || (fileNames.Length != Convert.ToInt32(File.ReadAllLines(countFileName)[0])))
			{
				Utilities.DeleteFile(countFileName);
				throw new Exception(string.Format("Unable to convert file {0} to TIF", pdfFileName));
			}

			Utilities.DeleteFile(countFileName);
			return fileNames;
		}

		/// <summary>
		/// Writes a new temporary TIFF. A .tif input is loaded directly; other formats are opened
		/// as a bitmap and converted. DisposeBitmap is called after saving.
		/// </summary>
		private static string ToTiff(string imageFileName)
		{
			string result = TempDirectory.NewShortFileName(".tif");
			GALRANIA.Common.Tiff tiff = String.Compare(Path.GetExtension(imageFileName), ".tif", StringComparison.CurrentCultureIgnoreCase) == 0
				? new Tiff(imageFileName)
				: Tiff.FromImage(new System.Drawing.Bitmap(File.OpenRead(imageFileName)));
			tiff.Save(result);
			tiff.DisposeBitmap();
			return result;
		}

		/// <summary>
		/// Builds the one-line summary from the localized template. Any failure, including one in
		/// UpdateMenu, returns "Error" instead of throwing.
		/// </summary>
		public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
		{
			try
			{
				MisaRo.Rules.Edit.AddFolder.EvaluateDocumentCopyFile.Instance.UpdateMenu(null, null, indexFieldNames);
				return string.Format("Append {0} to {1}",
					MisaRo.Rules.Edit.AddFolder.EvaluateDocumentCopyFile.Instance.Localize(this.ImageFileName),
					(1 == this.Selection) ? "the first document" : "all documents");
			}
			catch (Exception)
			{
				return "Error";
			}
		}
	}
}
