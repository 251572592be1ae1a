using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Management;

namespace GALRANIA.Common.PdfLib
{	/// <summary>Represents an uncompressed versions of a compressed Pdf file.  </summary>
	internal partial class Pdf: IDisposable
	{
		internal enum EntryType { Name, Reference, Dico, String, Integer, Array, Date }
		private static readonly List<string> ReservedPropertyNames 
			= new List<string>(new string []{"Author", "Keywords", "CreationDate", "Creator", "ModDate", "Producer", "Subject", "Title", "Trapped"});

		private readonly string m_SourceFileName = String.Empty;	// Pdf 源文件
		private FileStream m_SourceStream = null;					// 读取源文件的文件流
		private BinaryReader m_Reader = null;						// 读取源文件的文件流的 Reader
		/// <summary>
		/// -1 means no binary comment line was found; otherwise it is 9.
		/// </summary>
		private int m_SignatureOffset = -1;							// Pdf 源文件中 PdfCryptoPro 签名的偏移量
		private Version m_Version = null;							// Pdf 源文件的 Pdf 版本
		private int m_PrevXRefOffset = 0;							// xref 偏移量
		private PdfObject m_TrailerObject = null;
		private List<XRef> m_XrefTables = null;						// 交叉引用表集合
		private int m_CatalogObjectNumber = 0;						// Catalog 数字
		private PdfObject m_CatalogObject = null;					// Catalog 对象
		private int m_InfoObjectNumber = 0;							// Info 数字
		private PdfObject m_InfoObject = null;						// Info 对象
		private int m_PagesObjectNumber = 0;						// Pages 数字
		private List<int> m_PageObjectNumbers = new List<int>();	// 对象数字的集合
		private int m_MetadataObjectNumber = 0;						// Metadata 数字
		private Stream m_Output = null;								// 输出的流
		/// <summary>
		/// Offsets of the objects written in the current update, keyed by number. The sorted keys
		/// let the xref group consecutive numbers.
		/// </summary>
		private SortedList<int, long> m_ObjectOffset = new SortedList<int,long>();	// 对象偏移量集合
		/// <summary>
		/// An empty first entry leaves ID out of the trailer; UpdateSettings sets both entries to
		/// the same value.
		/// </summary>
		private readonly string[] m_DocumentId = new string[2];		// ID
		private int m_NewObjectsCount = 0;							// 新的对象数量
		private int m_LastObjectNumber = 0;							// 上次对象数量
		private int m_ObjectCount = 0;								// 对象数量
		private long m_LastOffset = 0;								// 偏移量
		internal static void Patch(string sourceFileName, PdfSettings settings, IDictionary<string, string> indexFields, IList<Bookmark> bookmarks)
		{	// We may alter the Pdf document
			// UpdateSettings closes the source before rewriting the same file.
			Pdf pdf = new Pdf(sourceFileName);
			// Update the source Pdf with new settings etc.
			pdf.UpdateSettings(settings, indexFields, bookmarks);
		}


		/// <summary>Initialize and read the header of an existing Pdf document.</summary>
		/// <param name="fileName">The file name of the Pdf document to read.</param>
		internal Pdf(string fileName)
		{	// The header of the last uncompressed Pdf document
			m_SourceFileName = fileName;
			LoadPdfHeader();
		}

		/// <summary>The number of the catalog object.</summary>
		internal int CatalogObjectNumber
		{	// Return the internal catalog object number
			get{return m_CatalogObjectNumber;}
		}

		/// <summary>The number of objects in the Pdf document.</summary>
		internal int ObjectCount
		{	// The number of objects in the Pdf document
			get{return m_ObjectCount;}
		}

		/// <summary>Return the object bytes</summary>
		/// <param name="objectNumber">Object number</param>
		/// <returns>PdfObject</returns>
		internal PdfObject Object(int objectNumber)
		{	// Read object
			return ReadObject(m_Reader, m_XrefTables, objectNumber);
		}

		/// <summary>Number of pages in this Pdf document.</summary>
		internal int PageCount
		{	// Return the count of pages
			get{return m_PageObjectNumbers.Count;}
		}

		/// <summary>Read the text of a page of a Pdf document.</summary>
		/// <param name="pageIndex">Index of the page starting with 0.</param>
		/// <param name="sort">Should the text be sorted.</param>
		/// <returns>Recognized text in the pdf content stream.</returns>
		internal Paragraph[] ReadPageText(int pageIndex, bool sort)
		{	// Check input
			if (pageIndex < 0 || this.m_PageObjectNumbers.Count <= pageIndex)
				throw new ArgumentException();

			// Paragraphs from several content streams are appended in stream order. Sorting uses
			// Paragraph's default comparison.
			Paragraph[] paragraphs = new Paragraph[0];

			// Find the contents of the page
			PdfObject pageObject = ReadObject(m_Reader, this.m_XrefTables, this.m_PageObjectNumbers[pageIndex]);

			// There can be more than one content stream
			List<int> contentObjectNumbers = ReadDicoRefs(pageObject, "Contents");
			foreach (int contentObjectNumber in contentObjectNumbers)
			{	// Read the content stream and decompress
				PdfObject contentObject = ReadObject(m_Reader, this.m_XrefTables, contentObjectNumber);
				string filter = ReadDicoString(contentObject, "Filter");
				// Length may be a direct value or a reference; see ReadDicoValue.
				int length = ReadDicoValue(m_Reader, this.m_XrefTables, contentObject, "Length");
				// get whole text from PDF
				byte[] uncompressedStreamBytes = ReadPageContents(m_Reader, contentObject.StreamOffset, filter, length);
				
				// Merge all paragraphs
				Paragraph[] contentStreamParagraphs = ReadContentsText(uncompressedStreamBytes);
				int oldLength = paragraphs.Length;
				Array.Resize(ref paragraphs, paragraphs.Length + contentStreamParagraphs.Length);
				Array.Copy(contentStreamParagraphs, 0, paragraphs, oldLength, contentStreamParagraphs.Length);
			}

			if (sort)
				Array.Sort(paragraphs);

			return paragraphs;
		}

		/// <summary>Find all the object numbers of the JBIG2 images of a page.</summary>
		/// <param name="pageIndex">Page index starting at 0.</param>
		/// <returns>Object numbers of the JBIG2 images related to a certain page.</returns>
		internal int[] JbigLayers(int pageIndex)
		{	// JBIG layer list
			// Only XObjects with BitsPerComponent 1 and filter JBIG2Decode are listed, in key
			// order. ReadDicoInt throws if an XObject lacks BitsPerComponent.
			List<int> jbigLayerList = new List<int>();

			PdfObject pageObject = ReadObject(this.m_Reader, this.m_XrefTables, this.m_PageObjectNumbers[pageIndex]);
			List<int> resourceObjectNumbers = ReadDicoRefs(pageObject, "Resources");

			// There can be more than one resource object
			foreach (int resourceObjectNumber in resourceObjectNumbers)
			{	// Read all XObjects from the resource object
				PdfObject resourceObject = ReadObject(this.m_Reader, this.m_XrefTables, resourceObjectNumber);
				PdfObject xObjectObject = ReadDicoDico(resourceObject, "XObject");
				// Use the keys to scan tha XObject
				string[] xObjectKeys = ReadDicoKeys(xObjectObject);
				foreach (string xObjectKey in xObjectKeys)
				{
					List<int> xObjectNumbers = ReadDicoRefs(resourceObject, xObjectKey);
					foreach (int xObjectNumber in xObjectNumbers)
					{	// Read all objects and filter all JBIG images
						PdfObject xObject = ReadObject(this.m_Reader, this.m_XrefTables, xObjectNumber);
						int bitsPerComponent = ReadDicoInt(xObject, "BitsPerComponent");
						string filter = ReadDicoString(xObject, "Filter");
						if (1 == bitsPerComponent && "JBIG2Decode" == filter)
						{
							jbigLayerList.Add(xObjectNumber);
						}
					}
				}
			}
			return jbigLayerList.ToArray();
		}

		internal Size WriteBlankJpgLayer(int pageIndex, Stream stream)
		{	// Check input
			if (pageIndex < 0 || this.m_PageObjectNumbers.Count <= pageIndex)
				throw new ArgumentException();

			// Search for the jpgLayer object number and bitmap's size.
			Size imageSize;
			int jpgLayerNumber = JpgLayerNumber(pageIndex, out imageSize);
			// imageSize stays 0x0 when the page has no JBIG2 image.
			if (imageSize.Width == 0 || imageSize.Height == 0 || jpgLayerNumber == 0)
				throw new InvalidPdfException();

			// Create the blank jpg image.
			WriteBlankJpgLayer(stream, jpgLayerNumber);

			return imageSize;
		}

		/// <summary>
		/// The size comes from the first 1-bit JBIG2 XObject. Every other XObject is taken as the
		/// JPEG layer, and the last one wins. Returns -1 when there is none.
		/// </summary>
		internal int JpgLayerNumber(int pageIndex, out Size imageSize)
		{	// Search for the jpgLayer object number and bitmap's size.
			imageSize = new Size();
			int jpgLayerNumber = -1;

			PdfObject pageObject = ReadObject(this.m_Reader, this.m_XrefTables, this.m_PageObjectNumbers[pageIndex]);
			List<int> resourceObjectNumbers = ReadDicoRefs(pageObject, "Resources");

			// There can be more than one resource object
			foreach (int resourceObjectNumber in resourceObjectNumbers)
			{	// Read all XObjects from the resource object
				PdfObject resourceObject = ReadObject(this.m_Reader, this.m_XrefTables, resourceObjectNumber);
				PdfObject xObjectObject = ReadDicoDico(resourceObject, "XObject");
				// Use the keys to scan tha XObject
				string[] xObjectKeys = ReadDicoKeys(xObjectObject);
				foreach (string xObjectKey in xObjectKeys)
				{
					List<int> xObjectNumbers = ReadDicoRefs(resourceObject, xObjectKey);
					foreach (int xObjectNumber in xObjectNumbers)
					{	// Read all objects and filter all the sizes of the JBIG images and find the JPEG image
						PdfObject xObject = ReadObject(this.m_Reader, this.m_XrefTables, xObjectNumber);
						int bitsPerComponent = ReadDicoInt(xObject, "BitsPerComponent");
						string filter = ReadDicoString(xObject, "Filter");
						if (1 == bitsPerComponent && "JBIG2Decode" == filter)
						{
							if (imageSize.Width == 0)
								imageSize = new Size(
									ReadDicoInt(xObject, "Width"),
									ReadDicoInt(xObject, "Height"));
						}
						else
						{	// We just assume that the image stream is the JPEG.
							jpgLayerNumber = xObjectNumber;
						}
					}
				}
			}
			return jpgLayerNumber;
		}

		/// <summary>
		/// Copies the whole source to destFile, then appends an update that redefines
		/// jpgLayerNumber as a 1x1 gray CCITT Group 4 image (K -1). Readers then use the new
		/// object. The source reader must still be open.
		/// </summary>
		internal void WriteBlankJpgLayer(Stream destFile, int jpgLayerNumber)
		{	// Copy all bytes of the file to the stream
			this.m_Reader.BaseStream.Position = 0;
			byte[] buffer = new byte[0x10000];
			int length;
			while (0 < (length = this.m_Reader.Read(buffer, 0, buffer.Length)))
				destFile.Write(buffer, 0, length);
			
			// Calculate some easy to calculate constants
			this.m_Output = destFile;
			// Only objects written in this update go into the new xref.
			this.m_ObjectOffset = new SortedList<int, long>();
			string line;

			// Write a new jpgLayer object, referring to an empty G4 1x1 bit bitmap
			int newJpgLayer = WriteObjectHeader("XObject", jpgLayerNumber);
			WriteValue("Subtype", "Image");
			WriteValue("Width", 1);
			WriteValue("Height", 1);
			WriteValue("ColorSpace", "DeviceGray");
			WriteValue("BitsPerComponent", 1);
			WriteValue("Filter", "CCITTFaxDecode");
			WriteDicoHeader("DecodeParms");
			WriteValue("K", -1);
			WriteValue("Columns", 1);
			WriteValue("Rows", 1);
			WriteDicoFooter();
			// There is one data byte. Length must equal streamData.Length, because the CR before
			// endstream is not counted.
			byte[] streamData = { 0xff };
			WriteValue("Length", streamData.Length);
			WriteObjectFooter(streamData, newJpgLayer);

			// Calculate some easy to calculate constants
			int startxref = (int)m_Output.Position;

			// Update the xref area with the position of the modified object and new object
			WriteLine("xref");
			int firstObjectNumber = 0;
			int objectCount = 1;
			for (int i = 1; i <= this.m_ObjectOffset.Count; ++i)
			{	// Catch changes in sequence and catch the last object
				// m_ObjectOffset keeps its keys sorted, so consecutive numbers form one
				// subsection. The i == Count test must come first so Keys[i] is never read past
				// the end. Example: keys 3, 121, 122 give "3 1" with one entry, then "121 2" with
				// two entries.
				if (i == this.m_ObjectOffset.Count || this.m_ObjectOffset.Keys[i] != this.m_ObjectOffset.Keys[firstObjectNumber] + objectCount)
				{	// Write the xref section for the previous sequence
					line = String.Format("{0} {1}", this.m_ObjectOffset.Keys[firstObjectNumber], objectCount);
					WriteLine(line);
					// Write the lines in the xref section for each object of the sequence
					for (int j = firstObjectNumber; j < i; ++j)
					{
						// Each entry is "0000001234 00000 n " plus the CR from WriteLine, 20 bytes
						// in all. This matches the fixed width that ReadXref and ReadObjectOffset
						// step over. Every written object has generation 0 and is in use.
						line = String.Format("{0:D10} 00000 n ", this.m_ObjectOffset.Values[j]);
						WriteLine(line);
					}
					// prefare for a new xref section
					firstObjectNumber = i;
					objectCount = 1;
				}
				else
				{	// Increase the count of the sequence
					++objectCount;
				}
			}

			WriteLine("trailer");
			WriteLine("<<");
			// Size covers numbers 0 through the highest allocated one. With a last original object
			// of 120 and one new object, Size is 122.
			WriteValue("Size", this.m_NewObjectsCount + this.m_LastObjectNumber + 1);
			WriteReference("Root", this.m_CatalogObjectNumber);
			// Prev chains this xref to the previous one, so readers still find every unchanged
			// object of the source.
			WriteValue("Prev", this.m_PrevXRefOffset);
			if (0 < this.m_InfoObjectNumber)
				WriteReference("Info", this.m_InfoObjectNumber);
			if (!String.IsNullOrEmpty(this.m_DocumentId[0]))
			{
				line = String.Format("[<{0}> <{1}>]", this.m_DocumentId[0], this.m_DocumentId[1]);
				WriteValue("ID", line, false);
			}
			// WriteTrailer removes Size, Prev, Root, Info and ID from the old trailer bytes before
			// appending the rest, so those keys are not written twice. It changes
			// m_TrailerObject's bytes in place.
			WriteTrailer(m_TrailerObject);
			WriteLine(">>");
			WriteLine("startxref");
			WriteLine(startxref);
			WriteLine("%%EOF");
		}

		/// <summary>Close the source stream, may more be accessed by this instance</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Close the source stream, may more be accessed by this instance</summary>
		protected virtual void Dispose(bool disposing)
		{
			CloseSource();
		}

		/// <summary>Assure the source stream is closed. </summary>
		private void CloseSource()
		{	// Close and Dispose the stream; Only the names of the source and destination files are saved (SourceFileName, DestinationFileName)
			// Both fields are cleared, so a second call does nothing.
			if (m_Reader != null)
			{
				m_Reader.Close();
				m_Reader = null;
			}
			if (m_SourceStream != null)
			{
				m_SourceStream.Close();
				m_SourceStream = null;
			}
		}

		/// <summary>Parse the header of the Pdf document from the file</summary>
		internal void LoadPdfHeader()
		{	// Open the file stream en and use a BinaryReader
			m_SourceStream = new FileStream(m_SourceFileName, FileMode.Open, FileAccess.Read);
			m_Reader = new BinaryReader(m_SourceStream);

			// The version of Pdf is part of the signature
			m_Version = ReadVersionNumber(m_Reader, out m_SignatureOffset);

			m_XrefTables = ReadXref(m_Reader, out m_PrevXRefOffset, out m_TrailerObject);
			if (m_TrailerObject == null)
				throw new InvalidPdfException();

			int objectCount = 0;
			this.m_LastObjectNumber = 0;
			foreach (XRef xTable in this.m_XrefTables)
			{	// Determine the upper limit for the objectNumbers
				objectCount += xTable.Count;
				// Example: subsections 0..9 and 15..17 give a highest number of 17 and 13 entries,
				// so new objects are numbered from 18.
				int lastObjectNumber = xTable.First + xTable.Count - 1;
				if (this.m_LastObjectNumber < lastObjectNumber)
					this.m_LastObjectNumber = lastObjectNumber;
			}
			// Check the complete xref if the number of objects in the xrefs doesn't exceed the number of objects in the trailer/xrefstream
			this.m_ObjectCount = ReadDicoInt(m_TrailerObject, "Size");
			// The trailer Size must not exceed the number of entries found in all subsections.
			if (m_ObjectCount > objectCount)
				throw new InvalidPdfException();

			
			// Read the objects to which the trailer refers.
			m_CatalogObject = ReadObject(m_Reader, m_XrefTables, m_TrailerObject, "Root", out m_CatalogObjectNumber);
			// Without an Info key, m_InfoObjectNumber is -1 and m_InfoObject is empty, and the
			// trailer then gets no Info reference.
			m_InfoObject = ReadObject(m_Reader, m_XrefTables, m_TrailerObject, "Info", out m_InfoObjectNumber);

			int generationNumber;
			m_PagesObjectNumber = ReadDicoRef(m_CatalogObject, "Pages", out generationNumber);
			// Count the pages
			m_PageObjectNumbers = ReadPageObjectNumbers(m_Reader, m_XrefTables, m_PagesObjectNumber, generationNumber);
			// This reads the first integer after /Metadata, which is the referenced object number.
			// It is 0 when the key is absent.
			this.m_MetadataObjectNumber = ReadDicoInt(m_CatalogObject, "Metadata", 0);
		}

		/// <summary>Copy pages from this document to a new Pdf file.</summary>
		/// <param name="fileName">The location to the new file.</param>
		/// <param name="firstPage">The first page to copy</param>
		/// <param name="lastPage">The last page to copy.</param>
		internal void CopyPages(string fileName, int firstPage, int lastPage)
		{
			// This FileStream will be create a new or overwrite an existing Pdf document.
			using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
			{	// Copy all bytes of the file to the stream
				// Copies the whole source, then appends a new Pages object under the same number
				// that lists only pages firstPage..lastPage (zero-based, inclusive). The other
				// page objects remain in the file but are no longer listed.
				this.m_Reader.BaseStream.Position = 0;
				byte[] buffer = new byte[0x10000];
				int length;
				while (0 < (length = this.m_Reader.Read(buffer, 0, buffer.Length)))
					fs.Write(buffer, 0, length);
				
				// Calculate some easy to calculate constants
				this.m_Output = fs;
				this.m_ObjectOffset = new SortedList<int, long>();
				string line;

				// Fix the pages dictionary
				WriteObjectHeader("Pages", m_PagesObjectNumber);
				WriteLine("/Kids [");
				for (int pageIndex = firstPage; pageIndex <= lastPage; ++pageIndex)
				{
					line = String.Format("{0} 0 R", m_PageObjectNumbers[pageIndex]);
					WriteLine(line);
				}
				WriteLine("]");
				// Example: firstPage 2 and lastPage 4 give Count 3.
				WriteValue("Count", (lastPage - firstPage) + 1);
				WriteObjectFooter();

				int startxref = (int)m_Output.Position;

				// Update the xref area with the position of the modified object and new object
				WriteLine("xref");
				int firstObjectNumber = 0;
				int objectCount = 1;
				for (int i = 1; i <= m_ObjectOffset.Count; ++i)
				{	// Catch changes in sequence and catch the last object
					if (i == m_ObjectOffset.Count || m_ObjectOffset.Keys[i] != m_ObjectOffset.Keys[firstObjectNumber] + objectCount)
					{	// Write the xref section for the previous sequence
						line = String.Format("{0} {1}", m_ObjectOffset.Keys[firstObjectNumber], objectCount);
						WriteLine(line);
						// Write the lines in the xref section for each object of the sequence
						for (int j = firstObjectNumber; j < i; ++j)
						{
							line = String.Format("{0:D10} 00000 n ", m_ObjectOffset.Values[j]);
							WriteLine(line);
						}
						// prefare for a new xref section
						firstObjectNumber = i;
						objectCount = 1;
					}
					else
					{	// Increase the count of the sequence
						++objectCount;
					}
				}

				WriteLine("trailer");
				WriteLine("<<");
				WriteValue("Size", m_NewObjectsCount + m_LastObjectNumber + 1);
				WriteReference("Root", m_CatalogObjectNumber);
				WriteValue("Prev", m_PrevXRefOffset);
				if (0 < m_InfoObjectNumber)
					WriteReference("Info", m_InfoObjectNumber);
				if (!String.IsNullOrEmpty(m_DocumentId[0]))
				{
					line = String.Format("[<{0}> <{1}>]", m_DocumentId[0], m_DocumentId[1]);
					WriteValue("ID", line, false);
				}
				WriteTrailer(m_TrailerObject);
				WriteLine(">>");
				WriteLine("startxref");
				WriteLine(startxref);
				WriteLine("%%EOF");
			}
		}

		internal void UpdateSettings(PdfSettings settings, IDictionary<string, string> indexFields, IList<Bookmark> bookmarks)
		{	// Make sure the Pdf document to modify is not still opened
			// The reader is closed before the same file is opened for writing. Everything used
			// below (catalog, info, trailer, page numbers) was loaded by the constructor.
			CloseSource();

			#region Determine the title for this PDF document

			string titleString = String.Empty;
			// indexFields may be null; settings.Title is used as a key into it, and a missing key
			// leaves the title empty. bookmarks must not be null, since its Count is read below.
			if (indexFields != null && indexFields.ContainsKey(settings.Title))
				titleString = indexFields[settings.Title];

			#endregion Determine the title for this PDF document

			#region Set the DocumentID

			// We need a document ID, set it
			string timeString = DateTime.Now.Ticks + " - " + BootUpTime().Ticks + " - " + settings.OwnerPassword + " - " + settings.UserPassword;
			SHA256Managed sha256Provider = new SHA256Managed();
			byte[] hash = sha256Provider.ComputeHash(Encoding.ASCII.GetBytes(timeString));
			m_DocumentId[1] = m_DocumentId[0] = BitConverter.ToString(hash, 0, 16).Replace("-", "");

			#endregion Set the DocumentID

			// Open the file stream with write access
			using (FileStream fs = new FileStream(m_SourceFileName, FileMode.Open, FileAccess.Write))
			{	// Calculate some easy to calculate constants
				m_Output = fs;

				// With PdfCryptoPro the signature of the Pdf document must be disabled first
				if (-1 != m_SignatureOffset)
				{	// Overwrite the PdfCryptoPro signature with the characters "%ПР"
					// Five bytes plus the CR from WriteLine overwrite offsets 9 through 14,
					// replacing the binary comment line found by ReadVersionNumber.
					m_Output.Position = m_SignatureOffset;
					byte[] buffer = { 0x25, 0xd0, 0xcb, 0xc5, 0xd1 };
					WriteLine(buffer);
				}

				// Ready to change contents. Refer to Pdf documentation that update an existing file must be appended at the end.
				m_Output.Position = m_Output.Length;
				int outlinesObjectNumber = 0;

				#region Catalog

				// Fix the Catalog dictionary
				WriteObjectHeader("Catalog", m_CatalogObjectNumber);
				WriteReference("Pages", m_PagesObjectNumber);

				#region Navigate +(Thumbnails|Document) : PageMode
				
				// FullScreen takes precedence over Navigate. UseOutlines is only written when
				// bookmarks exist, since otherwise no Outlines object is created. When no branch
				// applies, no PageMode is written.
				if (settings.FullScreen)
				{
					WriteValue("PageMode", "FullScreen");
				}
				else if (0 < bookmarks.Count && PdfSettings.Navigation.Bookmarks == settings.Navigate)
				{
					WriteValue("PageMode", "UseOutlines");
				}
				else if (PdfSettings.Navigation.Thumbnails == settings.Navigate)
				{
					WriteValue("PageMode", "UseThumbs");
				}
				else if (0 == settings.Navigate)
				{
					WriteValue("PageMode", "UseNone");
				}

				#endregion Navigate +(Thumbnails|Documents) : PageMode

				#region PageLayout

				// Layout 0 writes nothing; values 1 to 6 select entries 0 to 5, so Layout must
				// stay within 0..6.
				if (0 < (int)settings.Layout)
				{
					WriteValue("PageLayout", new string[]{"SinglePage", "OneColumn", "TwoPageLeft", "TwoColumnLeft", "TwoPageRight", "TwoColumnRight"}[(int)settings.Layout -1]);
				}

				#endregion PageLayout

				#region OpenAction

				// StartPage is clamped to 1..page count and written as a zero-based index. Magnify
				// must index the ten destination forms, 0..9. Example: StartPage 0 with Magnify 2
				// gives "[0 /Fit]".
				int startPage = settings.StartPage;
				if (0 >= startPage)
					startPage = 1;
				else if (startPage > m_PageObjectNumbers.Count)
					startPage = m_PageObjectNumbers.Count;
				WriteValue("OpenAction",
					String.Format(
						"[{0} {1}]",
						startPage -1,
						new string[]{"/XYZ null null null", "/XYZ 0 0 1", "/Fit", "/FitH 0", "/FitV 0", "/XYZ 0 0 .10", "/XYZ 0 0 .25", "/XYZ 0 0 .5", "/XYZ 0 0 .75", "/XYZ 0 0 1"}[(int)settings.Magnify]),
					false);

				#endregion OpenAction

				#region Bookmarks : Outlines

				if (0 < bookmarks.Count)
				{
					// The Outlines number is allocated here, inside the catalog, and its object is
					// written after the catalog closes.
					outlinesObjectNumber = WriteReference("Outlines");
				}

				#endregion Bookmarks : Outlines

				#region ViewerPreferences

				// The ViewerPreferences dictionary is only opened when at least one of its entries
				// will be written.
				if (settings.ResizeToPage || settings.Center || (!String.IsNullOrEmpty(titleString) && settings.ShowTitle) || !settings.ShowMenuBar || !settings.ShowToolBars || !settings.ShowWindowControls || settings.FullScreen)
				{
					#region Write ViewerPreferences sub-dictionary
					WriteDicoHeader("ViewerPreferences");
					if (settings.ResizeToPage)
						WriteValue("FitWindow", "true", false);
					if (settings.Center)
						WriteValue("CenterWindow", "true", false);
					if (!String.IsNullOrEmpty(titleString) && settings.ShowTitle)
						WriteValue("DisplayDocTitle", "true", false);
					if (!settings.ShowMenuBar)
						WriteValue("HideMenubar", "true", false);
					if (!settings.ShowToolBars)
						WriteValue("HideToolbar", "true", false);
					if (!settings.ShowWindowControls)
						WriteValue("HideWindowUI", "true", false);
					if (settings.FullScreen)
					{	// We have to specify what NonFull looks like
						if (0 < bookmarks.Count && PdfSettings.Navigation.Bookmarks == settings.Navigate)
						{	// Set NonFullScreenPageMode
							WriteValue("NonFullScreenPageMode", "UseOutlines");
						}
						else if (PdfSettings.Navigation.Thumbnails == settings.Navigate)
						{
							WriteValue("NonFullScreenPageMode", "UseThumbs");
						}
						else
						{	// PdfSettings.Navigation.Document or Navigate == 0
							WriteValue("NonFullScreenPageMode", "UseNone");
						}
					}

					WriteDicoFooter();
					#endregion Write ViewerPreferences sub-dictionary
				}
				
				#endregion ViewerPreferences

				// Write the fixed catalog
				WriteCatalog(m_CatalogObject);

				WriteObjectFooter();

				#endregion Catalog

				#region Outlines

				if (0 < bookmarks.Count)
				{
					// outlinesObjectNumber is already positive, so no new number is allocated
					// here.
					WriteObjectHeader(String.Empty, outlinesObjectNumber);

					// Create new Outlines items, starting at objectNumber
					int firstOutlineNumber = NewObject();
					// there is at most as many outlines as pages, because a page can only have one bookmark
					int outlineCount = bookmarks.Count;

					// More bookmarks than pages caps the count at the page count minus one.
					// Example: 10 bookmarks and 4 pages give 3 items.
					if (outlineCount > this.m_PageObjectNumbers.Count)
						outlineCount = this.m_PageObjectNumbers.Count-1;
					// Outline first, last and count
					for (int i = 1; i < outlineCount;i++)
						NewObject();

					// Item numbers are reserved as one contiguous run so that First, Last, Prev
					// and Next can be computed. Example: with Outlines at 121, three items get 122
					// to 124, and Last is 122 + 3 - 1.
					WriteReference("First", firstOutlineNumber);
					WriteReference("Last", firstOutlineNumber + outlineCount -1);
					WriteValue("Count", outlineCount);
					WriteObjectFooter();

					for (int i = 0; i < outlineCount; ++i)
					{	// Bookmark
						WriteObjectHeader(String.Empty, firstOutlineNumber);
						// Write first Outline item
						WriteValue("Title", LiteralString(EncodingPdfText.GetBytes(bookmarks[i].Name)));
						// PageNumber is a zero-based index into the page list and must be below
						// the page count.
						WriteValue("Dest", String.Format("[{0} 0 R /XYZ null null null]", this.m_PageObjectNumbers[bookmarks[i].PageNumber]), false);
						WriteReference("Parent", outlinesObjectNumber);
						if (0 < i)
							WriteReference("Prev", firstOutlineNumber -1);
						if (i < outlineCount - 1)
							WriteReference("Next", firstOutlineNumber + 1);
						WriteObjectFooter();
						// After this increment firstOutlineNumber names the next item, so Prev and
						// Next above always point at direct neighbours.
						++firstOutlineNumber;
					}

				}
				#endregion Outlines

				#region Info

				// Added fixed Info dictionary
				bool writeMetadata = false;
				// writeMetadata is false here, so Info and Metadata are only written when a title
				// was found.
				if (!String.IsNullOrEmpty(titleString) || writeMetadata)
				{
					// Compose time string
					DateTime creationDate = DateTime.Now;
					TimeSpan utcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(creationDate);
					string timeStr = "(D:" + creationDate.ToString("yyyyMMddHHmmss");
					// An offset of -03:30 gives "-03'30)", +02:00 gives "+02'00)", and zero gives
					// "Z)". Math.Abs keeps the sign out of both digit groups.
					if (0.0 > utcOffset.TotalMinutes)
						timeStr += String.Format("-{0:D2}'{1:D2})", Math.Abs((int)utcOffset.TotalHours), Math.Abs(utcOffset.Minutes));
					else if (0.0 < utcOffset.TotalMinutes)
						timeStr += String.Format("+{0:D2}'{1:D2})", (int)utcOffset.TotalHours, utcOffset.Minutes);
					else
						timeStr += "Z)";

					// Write the fixed info dictionary
					m_InfoObjectNumber = WriteObjectHeader(String.Empty, m_InfoObjectNumber);
					// WriteObjectHeader above allocates a new number when the source had no Info
					// (-1). The result is stored so the trailer refers to it.
					if (!String.IsNullOrEmpty(titleString))
						WriteValue("Title", LiteralString(EncodingPdfText.GetBytes(titleString)));
					WriteValue("CreationDate", timeStr, false);
					WriteValue("ModDate", timeStr, false);
					// The remaining source Info entries follow, after Title, CreationDate and
					// ModDate are removed.
					WriteInfo(m_InfoObject);
					WriteObjectFooter();

					// Write Metadata object
					if (m_MetadataObjectNumber != 0)
					{	// Write Metadata
						// Metadata is rewritten only when the catalog already referenced a
						// Metadata object, and it replaces that object under the same number.
						WriteObjectHeader("Metadata", m_MetadataObjectNumber);
						WriteValue("Subtype", "XML");
						timeStr = creationDate.ToString("yyyy-MM-ddTHH:mm:ss");
						if (0.0 > utcOffset.TotalMinutes)
							timeStr += String.Format("-{0:D2}:{1:D2}", Math.Abs((int)utcOffset.TotalHours), Math.Abs(utcOffset.Minutes));
						else if (0.0 < utcOffset.TotalMinutes)
							timeStr += String.Format("+{0:D2}:{1:D2}", (int)utcOffset.TotalHours, utcOffset.Minutes);
						else
							timeStr += "Z";
						// The header part uses Encoding.Default and the XML part UTF-8. Length is
						// the byte count of both together.
						byte[] streamHeader = Encoding.Default.GetBytes(Resource.Metadata1);
						string xmlContent = String.Format(Resource.Metadata2, titleString, timeStr, Guid.NewGuid());
						byte[] xmlBytes = Encoding.UTF8.GetBytes(xmlContent);
						byte[] streamData = new byte[streamHeader.Length + xmlBytes.Length];
						streamHeader.CopyTo(streamData, 0);
						xmlBytes.CopyTo(streamData, streamHeader.Length);
						WriteValue("Length", streamData.Length);
						WriteObjectFooter(streamData, m_MetadataObjectNumber);
					}
				}

				#endregion Info
				
				// Calculate some easy to calculate constants
				int startxref = (int)m_Output.Position;

				// Update the xref area with the position of the modified object and new object
				WriteLine("xref");
				int firstObjectNumber = 0;
				int objectCount = 1;
				string line;
				for (int i = 1; i <= m_ObjectOffset.Count; ++i)
				{	// Catch changes in sequence and catch the last object
					if (i == m_ObjectOffset.Count || m_ObjectOffset.Keys[i] != m_ObjectOffset.Keys[firstObjectNumber] + objectCount)
					{	// Write the xref section for the previous sequence
						line = String.Format("{0} {1}", m_ObjectOffset.Keys[firstObjectNumber], objectCount);
						WriteLine(line);
						// Write the lines in the xref section for each object of the sequence
						for (int j = firstObjectNumber; j < i; ++j)
						{
							line = String.Format("{0:D10} 00000 n ", m_ObjectOffset.Values[j]);
							WriteLine(line);
						}
						// prefare for a new xref section
						firstObjectNumber = i;
						objectCount = 1;
					}
					else
					{	// Increase the count of the sequence
						++objectCount;
					}
				}

				WriteLine("trailer");
				WriteLine("<<");
				WriteValue("Size", m_NewObjectsCount + m_LastObjectNumber + 1);
				WriteReference("Root", m_CatalogObjectNumber);
				WriteValue("Prev", m_PrevXRefOffset);
				if (0 < m_InfoObjectNumber)
					WriteReference("Info", m_InfoObjectNumber);
				if (!String.IsNullOrEmpty(m_DocumentId[0]))
				{
					line = String.Format("[<{0}> <{1}>]", m_DocumentId[0], m_DocumentId[1]);
					WriteValue("ID", line, false);
				}
				WriteTrailer(m_TrailerObject);
				WriteLine(">>");
				WriteLine("startxref");
				WriteLine(startxref);
				WriteLine("%%EOF");
			}
		}

		/// <summary>Parse the first 20 bytes of a stream.  Verify the signature and return the version number.</summary>
		/// <param name="reader">File input stream.</param>
		/// <param name="signatureOffset">The offset of the PdfCryptoPro signature.</param>
		/// <returns>Version number.</returns>
		/// <exception cref="InvalidPdfException">Thrown when the signature in incorrect.</exception>
		private Version ReadVersionNumber(BinaryReader reader, out int signatureOffset)
		{	// Read the first 20 bytes that should look like "%PDF-x.x%ЪПЫС\r\n".
			byte[] buf = ReadBytes(reader, 0, 20);
			string versionString = Encoding.ASCII.GetString(buf, 0, 8);
			// Now verify the signature.  We only supports from 1.0 - 1.5
			signatureOffset = -1;
			switch (versionString)
			{
				case "%PDF-1.0":
				case "%PDF-1.1":
				case "%PDF-1.2":
				case "%PDF-1.3":
				case "%PDF-1.4":
				case "%PDF-1.5":
					// Byte 9 as '%' followed by four bytes at or above 0x80 marks the binary
					// comment line. Only then is offset 9 recorded for UpdateSettings. Byte 8 is
					// not checked.
					if (0x25 == buf[9] && 0x80 <= buf[10] && 0x80 <= buf[11] && 0x80 <= buf[12] && 0x80 <= buf[13])
						signatureOffset = 9;
					// Only versions 1.0 to 1.5 are accepted; "%PDF-1.4" yields Version 1.4.
					return new Version(versionString.Substring(5, 3));
				default:
					throw new InvalidPdfException();
			}
		}


		/// <summary>Read the trailer of the Pdf document that must have a reference to the cross-reference section.</summary>
		/// <param name="reader">File input stream.</param>
		/// <param name="prevXRefOffset">prev reference offset.</param>
		/// <param name="trailerDico">trailer <<... >></param>
		/// <returns></returns>
		private List<XRef> ReadXref(BinaryReader reader, out int prevXRefOffset, out PdfObject trailerDico)
		{
			List<XRef> xRefList = new List<XRef>();
			trailerDico = null;

			#region Read the backward reference to the xref or cross-reference stream

			// The maximum should be something like:
			// "1748\r\n%%EOF" by LibreOffice 2.3.
			// "75222\r\n%%EOF" if any crap is appended after that.
			// <PdfCryptoPro Signature><");>
			// 
			// previews:
			// "\r\n1447717\r\n%%EOF"
			// "\r\n5466\r\n%%EOF" PdfCryptoPro
			// "\r\n1063\r\n%%EOF"
			// "\r\n1202197\r\n%%EOF"
			// "\r\n2024\r\n%%EOF"
			// "\r\n8941566% .2304%%%%"
			// "\r\n738161\r\n%%EOF" : xref
			// "1782921werblop instalare.\r\n%%EOF"
			// "10908\r\n%%EOF" : xref
			// "1386\r\n%%EOF" : xref
			// "\r\n1101451\r\n%%EOF" : PdfCryptoPro xref

			// Scan the signature
			byte[] bytes;
			// Only the last 2000 bytes, or the whole file if it is shorter, are scanned for the
			// final "%%EOF".
			int bytesLength = (2000 < reader.BaseStream.Length)? 2000: (int)reader.BaseStream.Length;
			bytes = ReadBytes(reader, reader.BaseStream.Length - bytesLength, bytesLength);
			int scanIndex = LastIndexOf(bytes, "%%EOF");
			// "%%EOF" must start at least 200 bytes into that window, so a file shorter than 205
			// bytes is always rejected.
			if (200 > scanIndex)
				throw new InvalidPdfException();

			// A line end may or may not exit
			// R.4.1.2.0.6.0: "\r\n737901\r\n%%EOF"
			// R.4.1.2.0.6.0: "1896679%%%%"
			scanIndex--;
			// Walk back over the line end before "%%EOF", then over the digits of the startxref
			// value. Example: "...\r\n1063\r\n%%EOF" stops on '3', then on the '\n' before '1',
			// and parses "1063".
			while (IsWhiteSpace(bytes[scanIndex]))
			{	// Before the withespaces "%%EOF", there must be characters (a digit)
				if (scanIndex < 20)
					throw new InvalidPdfException();
				scanIndex--;
			}

			int end = scanIndex;
			while (true)
			{	// Before the withespaces "%%EOF", there must be characters (a digit)
				if (scanIndex < 20)
					throw new InvalidPdfException();
				if (!char.IsDigit((char)bytes[scanIndex]))
				{	// Read the prevXRefOffset (ignore any crappoy after it)
					// The digits run from scanIndex + 1 to end inclusive, hence the length end -
					// scanIndex.
					prevXRefOffset = Convert.ToInt32(Encoding.ASCII.GetString(bytes, scanIndex + 1, end - scanIndex));
					break;
				}
				scanIndex--;
			}
			int xrefOffset = prevXRefOffset;
			HashSet<int> visitedXrefOffsets = new HashSet<int>();

			#endregion Read the backward reference to the xref or cross-reference stream

			#region  Read all the xref tables (our class that refers to a list that refers to sections that refers to lines).

			// Until all xref table were read repeat.  
			// The entire PDF source file passed by has no easy to read structure, but based on a back reference the individial 
			// sections of the xref can be identified.
			while (0 < xrefOffset)
			{	// Each xref section may only be read once
				// A Prev chain that returns to an offset already read is rejected instead of
				// looping forever.
				if (!visitedXrefOffsets.Add(xrefOffset))
					throw new InvalidPdfException();
				// Load enough bytes for the xref section plus the Trailer dictionary
				bytes = ReadBytes(reader, xrefOffset, 100);
				// 100 bytes are enough for "xref" and the first subsection header. Only a classic
				// "xref" keyword is accepted at the offset; anything else throws.
				scanIndex = 0;
				// The xref keyword
				SkipKey(bytes, ref scanIndex, "xref");
				int baseOffset = xrefOffset;	// Server as a base location for all xref lines
				bool tryAgain;
				do
				{
					tryAgain = false;
					// A xref section starts with the first object number and the number of objects, than a series of lines
					int firstObjectNumber = ReadInt(bytes, ref scanIndex);
					int objectCount = ReadInt(bytes, ref scanIndex);
					SkipWhiteSpaces(bytes, ref scanIndex);
					// baseOffset becomes the file offset of the first 20-byte entry of this
					// subsection.
					baseOffset += scanIndex;
					// Empty subsections are not recorded.
					if (0 < objectCount)
						xRefList.Add(new XRef(baseOffset, firstObjectNumber, objectCount));

					// Skip the 20*ObjectCount lines for now to check if there exists another xref after the trailer keyword.
					int bytesOffset = baseOffset + 20 * objectCount;
					bytes = ReadBytes(reader, bytesOffset, 1000);
					scanIndex = 0;
					if (IsKey(bytes, ref scanIndex, "trailer"))
					{	// The trailer dictionary
						PdfObject dico = ReadObject(bytes, ref scanIndex);
						// An indication there more xref sections
						xrefOffset = ReadDicoInt(dico, "Prev", 0);
						// The first trailer found belongs to the newest update and is kept. Older
						// trailers only supply their Prev.
						if (trailerDico == null)
							trailerDico = dico;
					}
					else
					{	// There are more xref tables at this location
						// IsKey has already moved scanIndex over whitespace, and baseOffset now
						// equals the start of this buffer, so the next header offset is computed
						// from the right base.
						tryAgain = true;
						baseOffset = bytesOffset;
					}
				} while(tryAgain);
			}

			#endregion Read all the xref sections all the tables

			// Return all xref locations
			return xRefList;
		}

		/// <summary>Find the object numbers of all pages.</summary>
		/// <param name="reader"></param>
		/// <param name="xrefTables"></param>
		/// <param name="pagesObjectNumber">The pages object number.</param>
		/// <param name="pagesGenerationNumber">The pages generation number.</param>
		private List<int> ReadPageObjectNumbers(BinaryReader reader, IEnumerable<XRef> xrefTables, int pagesObjectNumber, int pagesGenerationNumber)
		{	// The offset of the pagesObject
			// Up to 50000 bytes are read at the Pages object, and its number and generation are
			// checked. Kids are visited depth first, which gives pages in document order. Nested
			// Pages objects are expected at generation 0.
			long offset = ReadObjectOffset(reader, xrefTables, pagesObjectNumber);
			byte[] bytes = ReadBytes(reader, offset, 50000);
			// The byte array starts at the beginning of the object
			int index = 0;
			// Verify the object number
			if (pagesObjectNumber != Pdf.ReadInt(bytes, ref index)
				||  // From the trailer
				pagesGenerationNumber != Pdf.ReadInt(bytes, ref index))	// From the trailer
				throw new InvalidPdfException();

			SkipKey(bytes, ref index, "obj");

			// Read the Pages dictionary
			// <</Type /Pages /Count 3 /Kids [12 0 R 4 0 R 8 0 R ]>>
			PdfObject pagesObject = ReadObject(bytes, ref index, pagesGenerationNumber);
			// Create a new list of page object numbers
			List<int> pageObjectNumbers = new List<int>();
			// Kids can refer to Pages or Page objects
			List<int> objectNumbers = ReadDicoRefs(pagesObject, "Kids");
			// Read each object contained in the Kids dictionary
			foreach (int kidObjectNumber in objectNumbers)
			{	// Try the type of the objects found in the Pages dictionary
				PdfObject pdfObject = ReadObject(reader, this.m_XrefTables, kidObjectNumber);
				string type = ReadDicoString(pdfObject, "Type");
				switch (type)
				{
					case "Page":
						// A page, save the kid (this) object number
						pageObjectNumbers.Add(kidObjectNumber);
						break;
					case "Pages":
						// Found Pages, call this procedure recursively
						pageObjectNumbers.AddRange(ReadPageObjectNumbers(reader, m_XrefTables, kidObjectNumber, 0));
						break;
					default:
						// Not valid Pdf
						throw new InvalidPdfException();
				}
			}
			return pageObjectNumbers;
		}
	
		/// <summary>Read the page contents and inflate teh stream if necessary.</summary>
		/// <param name="reader">The Reader is as object persisted by this class.</param>
		/// <param name="offset">Offset of the stream.</param>
		/// <param name="filter"></param>
		/// <param name="length"></param>
		/// <returns>Uncompressed contents of the page.</returns>
		private static byte[] ReadPageContents(BinaryReader reader, long offset, string filter, int length)
		{	// None or more filters may be specified
			// Only FlateDecode is supported. A stream without a Filter already throws in
			// ReadDicoString.
			switch (filter)
			{
				case "FlateDecode":
					return InflateStream(reader, offset, length);
				default:
					throw new InvalidPdfException();
			}
		}

		/// <summary>Inflate a stream previously encoded with the Flate algorithm</summary>
		/// <param name="reader">Source stream.</param>
		/// <param name="offset">Position of the stream to inflate.</param>
		/// <param name="length"></param>
		/// <returns>The uncompressed version of the source.</returns>
		internal static byte[] InflateStream(BinaryReader reader, long offset, int length)
		{	// Copy all data from the file to the memory stream
			using (MemoryStream ms = new MemoryStream())
			{	// Write all data to a memory stream
				byte[] buffer = new byte[0x10000];
				reader.BaseStream.Position = offset;
				// Reads in 64 KB chunks until length bytes have been consumed.
				while (0 < length)
				{
					int bufferLength = (length > buffer.Length) ? buffer.Length : length;
					int lengthRead = reader.Read(buffer, 0, bufferLength);
					ms.Write(buffer, 0, lengthRead);
					length -= bufferLength;
				}

				// Inflate the memory stream
				return InflateStream(ms);
			}
		}

		internal static byte[] InflateStream(byte[] streamData)
		{	// Copy all data from the file to the memory stream
			using (MemoryStream ms = new MemoryStream())
			{	// Write all data to a memory stream
				ms.Write(streamData, 0, streamData.Length);
				// Inflate the memory stream
				return InflateStream(ms);
			}
		}

		/// <summary>Inflates a stream previously encoded with Flate.</summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		private static byte[] InflateStream(Stream stream)
		{	// Skip zlib identifier
			// DeflateStream reads raw deflate data, so the two-byte zlib header is skipped. The
			// trailing checksum is left unread.
			stream.Position = 2;	// "0x78 0x9c"
			// Inflate stream
			byte[] buffer = new byte[0x0010000];
			using (MemoryStream ms = new MemoryStream())
			{
				using (DeflateStream ds = new DeflateStream(stream, CompressionMode.Decompress))
				{
					int inflatedLength;
					while (0 < (inflatedLength = ds.Read(buffer, 0, buffer.Length)))
					{
						ms.Write(buffer, 0, inflatedLength);
					}
				}
				ms.Position = 0;
				buffer = new byte[ms.Length];
				ms.Read(buffer, 0, (int)ms.Length);
			}
			return buffer;
		}

		internal byte[] ReadStream(long offset, int length)
		{	// Read the whole stream at the m_LastOffset
			return ReadBytes(this.m_Reader, offset, length);
		}

		/// <summary>Read a block of bytes at a certain offset in the file.</summary>
		/// <param name="reader">Base Stream.</param>
		/// <param name="offset">Offset in the file.</param>
		/// <param name="count">The number of bytes to read.</param>
		/// <returns>Bytes read.</returns>
		/// <exception cref="InvalidPdfException">Thrown when any problems occur reading the bytes.</exception>
		private byte[] ReadBytes(BinaryReader reader, long offset, int count)
		{	// The offset must lie within the file
			// An offset equal to the file length is allowed and returns an empty array. The count
			// is clamped to the bytes left: a file of 1000 bytes, offset 900 and count 200 read
			// 100 bytes.
			if (offset < 0 || offset > reader.BaseStream.Length || count < 0)
				throw new InvalidPdfException();
			// Read "length" bytes from the stream starting at "offset"
			int length = (reader.BaseStream.Length - offset > count) ? count : (int)(reader.BaseStream.Length - offset);

			// m_LastOffset is the file position of the first byte of the returned buffer.
			// ReadObject adds its in-buffer position to this to get stream offsets.
			m_LastOffset = offset;
			reader.BaseStream.Position = m_LastOffset;
			byte[] bytes = new byte[length];
			if (bytes.Length != reader.Read(bytes, 0, bytes.Length))
				throw new InvalidPdfException();
			return bytes;
		}

		/// <summary>Find the index within an array of a specific value.</summary>
		/// <param name="array"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		private static int LastIndexOf(byte[] array, string value)
		{	// Convert search string to a byte array to enable data match
			byte[] valueBuffer = Encoding.ASCII.GetBytes(value);
			// The search runs from the end, so the last occurrence is found; -1 when absent.
			for (int i = array.Length - value.Length; 0 <= i; --i)
				if (Match(array, i, valueBuffer))
					return i;
			return (-1);
		}

		private static bool Match(byte[] array, int startIndex, byte[] value)
		{	// Find the match of an array within an array
			for (int i = 0; i < value.Length; ++i)
				if (array[startIndex + i] != value[i])
					return false;
			return true;
		}

		private static bool IsWhiteSpace(byte value)
		{	// Characters like NUL, Tab, LF, FF, CR and Space are treated as whitespace.
			return (0 == value || 0x09 == value || 0x0a == value || 0x0c == value || 0x0d == value || 0x20 == value);
		}

		private static bool IsEol(byte value)
		{	// LF and CR are treated as end of line.
			return (0x0a == value || 0x0d == value);
		}

		/// <summary>Skip all white spaces and comment lines like "%.....".</summary>
		/// <param name="bytes"></param>
		/// <param name="index"></param>
		/// <returns>With one or more whitespaces skipped, the index points to the next character after the whitespaces.  A comment (started by the % character and terminated by the EOL) are also treated as whitespaces.</returns>
		private static void SkipWhiteSpaces(byte[] bytes, ref int index)
		{	// Fail when nothing but whitespaces remain
			if (!TrySkipWhiteSpaces(bytes, ref index))
				throw new InvalidPdfException();
		}

		private static bool TrySkipWhiteSpaces(byte[] bytes, ref int index)
		{	// Try to skip all white spaces
			do
			{
				// A '%' starts a comment that runs to the next CR or LF and counts as whitespace.
				// The method returns false when the buffer ends.
				if ('%' == bytes[index])
					do
						// Skip all comment plus EOL
						if (++index >= bytes.Length)
							return false;
					while(!IsEol(bytes[index]));
				if (!IsWhiteSpace(bytes[index]))
					return true;
			} while(++index < bytes.Length);

			return false;
		}

		/// <summary></summary>
		/// <param name="bytes"></param>
		/// <param name="index"></param>
		internal static int ReadInt(byte[] bytes, ref int index)
		{	// Skip whitespaces
			SkipWhiteSpaces(bytes, ref index);
			int start = index;
			// Only unsigned digits are read. A value beyond int.MaxValue makes Convert.ToInt32
			// throw OverflowException.
			while (index < bytes.Length && char.IsDigit((char)bytes[index]))
			{	// Try to go to the next character
				++index;
			}
			if (index == start)
				throw new InvalidPdfException();
			return Convert.ToInt32(Encoding.ASCII.GetString(bytes, start, index - start));
		}

		/// <summary></summary>
		/// <param name="bytes"></param>
		/// <param name="index"></param>
		internal static float ReadSingle(byte[] bytes, ref int index)
		{	// Skip whitespaces
			SkipWhiteSpaces(bytes, ref index);
			int start = index;
			while (index < bytes.Length && (char.IsDigit((char)bytes[index])) || '.' == (char)bytes[index] || '-' == (char)bytes[index])
			{	// Try to go to the next character
				++index;
			}
			if (index == start)
				throw new InvalidPdfException();
			return Convert.ToSingle(
				Encoding.ASCII.GetString(bytes, start, index - start),
				System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary></summary>
		/// <param name="bytes"></param>
		/// <param name="index"></param>
		internal static string ReadString(byte[] bytes, ref int index)
		{	// Skip whitespaces
			SkipWhiteSpaces(bytes, ref index);
			int start = index;
			// Reading stops at the first non-alphanumeric byte, so "FlateDecode]" reads as
			// "FlateDecode".
			while (index < bytes.Length && (
				char.IsLetterOrDigit((char)bytes[index])
				))
			{	// Try to go to the next character
				++index;
			}
			if (index == start)
				throw new InvalidPdfException();
			return Encoding.ASCII.GetString(bytes, start, index - start);
		}

		/// <summary>Scan a dictionary for a key and then read the ascii string that follows it.</summary>
		/// <param name="bytes"></param>
		/// <param name="index"></param>
		private static string ReadText(byte[] bytes, ref int index)
		{	// Skip the opening ( of the string
			// index must point at '('. The result ends at the first ')' not preceded by a
			// backslash, and index ends just past it.
			++index;
			int start = index;
			while (true)
			{
				char currentChar = (char)bytes[index];
				switch (currentChar)
				{
					case '(':
						break;
					case ')':
						++index;
						return UnliteralString(bytes, start, index - start);
					case '\\':
						++index;
						break;
				}
				++index;
			}
		}

		/// <summary>Read the object to which a reference in the dico refers to.</summary>
		/// <param name="reader"></param>
		/// <param name="xrefTables"></param>
		/// <param name="dico"></param>
		/// <param name="key"></param>
		/// <param name="objectNumber"></param>
		private PdfObject ReadObject(BinaryReader reader, IEnumerable<XRef> xrefTables, PdfObject dico, string key, out int objectNumber)
		{	// Get the reference from the dico
			int generationNumber;
			objectNumber = ReadDicoRef(dico, key, out generationNumber, -1);
			// A missing key gives -1 and an empty PdfObject instead of throwing.
			if (-1 != objectNumber)
			{	// Find the offset
				return ReadObject(reader, xrefTables, objectNumber, generationNumber);
			}
			return new PdfObject();
		}

		/// <summary>Read first 10 bytes located at an object's offset plus the location of the xref section.</summary>
		/// <param name="reader"></param>
		/// <param name="xrefTables"></param>
		/// <param name="objectNumber"></param>
		/// <param name="generationNumber"></param>
		private PdfObject ReadObject(BinaryReader reader, IEnumerable<XRef> xrefTables, int objectNumber, int generationNumber)
		{	// Read the object
			PdfObject pdfObject = ReadObject(reader, xrefTables, objectNumber);
			// A generation that differs from the one in the reference is rejected.
			if (generationNumber != pdfObject.GenerationNumber)
			{	// Generate error
				throw new InvalidPdfException();
			}
			return pdfObject;
		}


		/// <summary>Read first 10 bytes located at an object's offset plus the location of the xref section.</summary>
		/// <param name="reader"></param>
		/// <param name="xrefTables"></param>
		/// <param name="objectNumber"></param>
		private PdfObject ReadObject(BinaryReader reader, IEnumerable<XRef> xrefTables, int objectNumber)
		{	// Find the position of the object in the source Pdf
			// Up to 10000 bytes are read at the object, and its dictionary must fit within them.
			int offset = ReadObjectOffset(reader, xrefTables, objectNumber);
			// Start reading from a recently used offset
			//                   "s.* obj<<>>"
			byte[] buffer = ReadBytes(reader, offset, 10000);
			int start = 0;

			// Verify the object number
			if (objectNumber != ReadInt(buffer, ref start))
				throw new InvalidPdfException();

			// Find the generation number
			int generationNumber = ReadInt(buffer, ref start);

			SkipKey(buffer, ref start, "obj");
			return ReadObject(buffer, ref start, generationNumber);
		}

		/// <summary>Read a dico and the start of a stream as a PdfObject object.</summary>
		/// <param name="bytes"></param>
		/// <param name="pos"></param>
		/// <returns></returns>
		private PdfObject ReadObject(byte[] bytes, ref int pos)
		{	// Prefare for reading
			return ReadObject(bytes, ref pos, -1);
		}

		/// <summary>Read a dico and the start of a stream as a PdfObject object.</summary>
		/// <param name="bytes"></param>
		/// <param name="pos"></param>
		/// <param name="generationNumber"></param>
		/// <returns></returns>
		private PdfObject ReadObject(byte[] bytes, ref int pos, int generationNumber)
		{	// Skip whitespaces and other funny characters until begin of dico "<<"
			SkipWhiteSpaces(bytes, ref pos);

			if (0x3c != bytes[pos] || 0x3c != bytes[pos + 1])
			{	// Table without dictionary, just numbers, found in trailer
				// Reached for an indirect integer object such as "408 0 obj 3110". At least one
				// byte must follow the digits.
				int start = pos;
				while (char.IsDigit((char)bytes[pos]))
				{	// Check for exceedings
					if (++pos >= bytes.Length -1)
						throw new InvalidPdfException();
				}
				if (start == pos)
					throw new InvalidPdfException();
				byte[] pdfObjectBytes = new byte[(pos -start)];
				Array.Copy(bytes, start, pdfObjectBytes, 0, pdfObjectBytes.Length);
				return new PdfObject(generationNumber, Convert.ToInt32(Encoding.ASCII.GetString(pdfObjectBytes)));
			}

			// A dico starts with "<<" = 0x3c,0x3c = 60,60 and end with ">>" = 0x3e,0x3e = 62,62
			pos += 2;

			// Skip whitespaces and other funny characters until begin of dico "<<"
			SkipWhiteSpaces(bytes, ref pos);

			// Find the dictionary bytes
			int startDico = pos;
			// Find the end of the dictionary, take recursive '<< ... >>' dico into account
			SkipDico(bytes, ref pos);

			// Prepare the dico bytes for out, the dictionary is only needed in out, nothing else is done
			byte[] pdfDicoBytes = new byte[pos - startDico];
			Array.Copy(bytes, startDico, pdfDicoBytes, 0, pdfDicoBytes.Length);
			// Skip the terminator of the dictionary
			pos += 2;

			// Skip whitespaces and other funny characters until begin of stream "stream"
			SkipWhiteSpaces(bytes, ref pos);
			long streamOffset = 0;
			if (IsKey(bytes, ref pos, "stream"))
			{	// The current byte should be a EOL, a skip is done one byte or two bytes
				// m_LastOffset is the file offset where the buffer being parsed was read. The
				// stream start is only correct if no other ReadBytes call ran between reading that
				// buffer and parsing it. Example: a buffer read at 5000 with "stream" ending at
				// pos 120, followed by "\r\n", gives 5122. A lone CR after "stream" is rejected.
				if (0x0a == bytes[pos])	// "\n"
					streamOffset = m_LastOffset + pos + 1;
				else if (0x0d == bytes[pos] && 0x0a == bytes[pos + 1])	// "\r\n"
					streamOffset = m_LastOffset + pos + 2;
				else 
					throw new InvalidPdfException();
			}

			// Return an object with the dictionary and the stream offset of the stream
			return new PdfObject(generationNumber, pdfDicoBytes, streamOffset);
		}

		/// <summary>Skip stream dictionary, while '<<' signals the begin of a recursive dictionary and '>>' signals the termination of the recursive dictionary.</summary>
		/// <param name="bytes"></param>
		/// <param name="index"></param>
		private static void SkipDico(byte[] bytes, ref int index)
		{	// Set the pointer just after the opening of the dico, ie. two bytes behind the opening
			// Returns with index on the first '>' of the matching ">>", and the caller steps over
			// it. Nested dictionaries are handled by recursion.
			do
			{
				// In front of the dico end (two chars) is a character
				if (++index >= bytes.Length -1)
					throw new InvalidPdfException();
				if (0x3c == bytes[index] && 0x3c == bytes[index + 1])
				{	// This is a recurive dictionary
					index += 2;
					SkipWhiteSpaces(bytes, ref index);
					SkipDico(bytes, ref index);
					// Move passed the terminator ">>"
					index += 2;
				}
				// End found
			} while (0x3e != bytes[index] || 0x3e != bytes[index + 1]);
		}

        /// <summary>Read the dictionary found in the dico at a certain key.</summary>
        /// <param name="dico"></param>
        /// <param name="key"></param>
		private static PdfObject ReadDicoDico(PdfObject dico, string key)
		{	// Don't read the object; Just return the same object (let the stream read procedure know which dictionary is anticipated
            // Returns the resource dictionary itself, so keys are looked up in it directly.
            return dico;
		}

		/// <summary></summary>
		/// <param name="dico"></param>
		private string[] ReadDicoKeys(PdfObject dico)
		{	// The array with keys to return
			// Probes ImK0, ImK1, ... and stops at the first missing key, or once a key refers to
			// object number ObjectCount - 1 or higher. Any exception ends the scan.
			List<string> keyList = new List<string>();
			// Begin with the first key
			int keyNumber = 0;
			while (true)
			{	// Keys for iamges only
				try
				{
					string key = "ImK" + keyNumber;
					// Read the PdfObject's object number or array of object numbers
					List<int> objectNumbers = ReadDicoRefs(dico, key);
					// Found a key
					keyList.Add(key);
					// Are there more keys?
					if (objectNumbers[0] >= ObjectCount -1)
						break;
				}
				catch (Exception)
				{	// Key not found
					break;
				}
				// Consider the next key
				++keyNumber;
			}
			return keyList.ToArray();
		}

		/// <summary></summary>
		/// <param name="dico"></param>
		/// <param name="key"></param>
		private static int ReadDicoInt(PdfObject dico, string key)
		{	// Create byte buffer that represents the key
			byte[] keyBuffer = Encoding.ASCII.GetBytes("/" + key);
			return ReadDicoInt(dico.Bytes, keyBuffer);
		}

		/// <summary></summary>
		/// <param name="dicoBytes"></param>
		/// <param name="key"></param>
		internal static int ReadDicoInt(byte[] dicoBytes, string key)
		{	// Create byte buffer that represents the key
			byte[] keyBuffer = Encoding.ASCII.GetBytes("/" + key);
			return ReadDicoInt(dicoBytes, keyBuffer);
		}

		/// <summary></summary>
		/// <param name="dicoBytes"></param>
		/// <param name="keyBytes"></param>
		private static int ReadDicoInt(byte[] dicoBytes, byte[] keyBytes)
		{	// For all bytes of the dico
			for (int index = 0; index < dicoBytes.Length - keyBytes.Length; ++index)
			{	// Use IsKey to find the key and to reset the startindex to a valid location
				if (IsKey(dicoBytes, ref index, keyBytes))
				{	// Now read the integer value after the key
					return ReadInt(dicoBytes, ref index);
				}
			}
			// No entry found
			throw new InvalidPdfException();
		}

		/// <summary></summary>
		/// <param name="dico"></param>
		/// <param name="key"></param>
		/// <param name="defaultValue"></param>
		private static int ReadDicoInt(PdfObject dico, string key, int defaultValue)
		{
			// Any exception, not only a missing key, returns defaultValue.
			try
			{
				return ReadDicoInt(dico, key);
			}
			catch (Exception)
			{	// No entry found
				return defaultValue;
			}
		}

		/// <summary></summary>
		/// <param name="dico"></param>
		/// <param name="key"></param>
		/// <param name="generationNumber"></param>
		private static int ReadDicoRef(PdfObject dico, string key, out int generationNumber)
		{	// Find PdfObject
			byte[] keyBytes = Encoding.ASCII.GetBytes("/" + key);
			// For all bytes of the dico
			for (int index = 0; index < dico.Bytes.Length - key.Length; ++index)
			{	// Use IsKey to find the key and to reset the startindex to a valid location
				if (IsKey(dico.Bytes, ref index, keyBytes))
				{	// Now read the reference to the object after the key "/Length 408 0 R "
					int objectNumber = ReadInt(dico.Bytes, ref index);
					generationNumber = ReadInt(dico.Bytes, ref index);
					return objectNumber;
				}
			}
			// No entry found
			throw new InvalidPdfException();
		}

		/// <summary></summary>
		/// <param name="dico"></param>
		/// <param name="key"></param>
		/// <param name="generationNumber"></param>
		/// <param name="defaultValue"></param>
		private static int ReadDicoRef(PdfObject dico, string key, out int generationNumber, int defaultValue)
		{
			try
			{
				return ReadDicoRef(dico, key, out generationNumber);
			}
			catch (Exception)
			{	// No entry found
				generationNumber = 0;
				return defaultValue;
			}
		}

		/// <summary></summary>
		/// <param name="dico"></param>
		/// <param name="key"></param>
		private static List<int> ReadDicoRefs(PdfObject dico, string key)
		{	// Find XRef's in the dico
			byte[] keyBytes = Encoding.ASCII.GetBytes("/" + key);
			// For all bytes of the dico
			for (int index = 0; index < dico.Bytes.Length - key.Length; ++index)
			{
				SkipWhiteSpaces(dico.Bytes, ref index);
				// Use IsKey to find the key and to reset the startindex to a valid location
				if (IsKey(dico.Bytes, ref index, keyBytes))
				{	// Now read the reference to the object after the key "/Length 408 0 R " or
					// 7.	/Root 6 0 R
					// 12.	/Kids [8 0 R 43 0 R 83 0 R 103 0 R 120 0 R 143 0 R 174 0 R 217 0 R 236 0 R 294 0 R 322 0 R 355 0 R]
					SkipWhiteSpaces(dico.Bytes, ref index);
					List<int> objectNumbers = new List<int>();
					// A single "6 0 R" gives one number, and "[8 0 R 43 0 R]" gives all of them.
					// Generation numbers are read and dropped.
					bool twice = IsKey(dico.Bytes, ref index, "[");
					do
					{
						int objectNumber = ReadInt(dico.Bytes, ref index);
						ReadInt(dico.Bytes, ref index);
						objectNumbers.Add(objectNumber);
						SkipKey(dico.Bytes, ref index, "R");
					}
					while (twice && !IsKey(dico.Bytes, ref index, "]"));

					return objectNumbers;
				}
			}
			throw new InvalidPdfException();
		}

		/// <summary>Search a Pdf object in a dictionary and read, optionally prefared object from file.</summary>
		/// <param name="reader"></param>
		/// <param name="xrefTables"></param>
		/// <param name="dico"></param>
		/// <param name="key"></param>
		private int ReadDicoValue(BinaryReader reader, IEnumerable<XRef> xrefTables, PdfObject dico, string key)
		{	// Find PdfObject
			byte[] keyBytes = Encoding.ASCII.GetBytes("/" + key);
			// For all bytes of the dico
			for (int index = 0; index < dico.Bytes.Length - key.Length; ++index)
			{	// Use IsKey to find the key and to reset the startindex to a valid location
				if (IsKey(dico.Bytes, ref index, keyBytes))
				{	// Now read the reference to the object after the key "/Length 408 0 R " or
					// 5.		/Length 3110
					int value = ReadInt(dico.Bytes, ref index);
					// "/Length 3110 /Filter" fails to read a second integer and returns 3110.
					// "/Length 408 0 R" returns the integer stored in object 408. Any failure
					// while reading the referenced object also yields the first number.
					try
					{	// check for an object number
						int generationNumber = ReadInt(dico.Bytes, ref index);
						PdfObject pdfObject = ReadObject(reader, xrefTables, value, generationNumber);
						return pdfObject.Value;
					}
					catch (Exception)
					{	// An exceeding generation number means that a Int value
						return value;
					}
				}
			}
			throw new InvalidPdfException();
		}

		/// <summary></summary>
		/// <param name="dico"></param>
		/// <param name="key"></param>
		private static string ReadDicoString(PdfObject dico, string key)
		{	// Find the key in the dico
			byte[] keyBytes = Encoding.ASCII.GetBytes("/" + key);
			// For all bytes of the dico
			for (int index = 0; index < dico.Bytes.Length - key.Length; ++index)
			{	// Use IsKey to find the key and to reset the startindex to a valid location
				if (IsKey(dico.Bytes, ref index, keyBytes))
				{	// Now read the string after the
					// R.4.1.2.5.6.0.		/F [/FlateDecode]
					// R.4.1.2.5.6.0.		/F /FlateDecode
					// R.4.1.2.5.6.0.		/Type /Catalog
					// R.4.1.2.5.0.6.0		/Type/XRef
					SkipWhiteSpaces(dico.Bytes, ref index);
					// For "[/FlateDecode /DCTDecode]" only the first name is returned. A value
					// that is not a name ends the search and throws.
					if ('[' == dico.Bytes[index])
						++index;
					if ('/' != dico.Bytes[index])
						break;
					++index;
					return ReadString(dico.Bytes, ref index);
				}
			}
			throw new InvalidPdfException();
		}

		/// <summary>Search for the object number in all the xref tables to determine the location in the source stream.</summary>
		/// <param name="reader"></param>
		/// <param name="xrefTables"></param>
		/// <param name="objectNumber"></param>
		private int ReadObjectOffset(BinaryReader reader, IEnumerable<XRef> xrefTables, int objectNumber)
		{	// First check if the xref's objects interval contain the objectNumber
			// Find the xref lines at the location in the ObjectNumbers
			foreach (XRef xrefTable in xrefTables)
			{	// The xref's first object number may not exceed this search objectNumber and last object of this xref may not be less than the search objectNumber
				// Each xref entry is exactly 20 bytes: a ten-digit offset, a space, a five-digit
				// generation, a space, the type byte at index 17, and a two-byte line end. The
				// entry for object 12 in a subsection starting at 10 lies 40 bytes past Offset.
				// Tables are searched in the order ReadXref found them, newest first, so an in-use
				// entry from a later update wins. Free entries fall through to older tables.
				if (xrefTable.First <= objectNumber && objectNumber <= xrefTable.First + xrefTable.Count)
				{
					byte[] buffer = ReadBytes(reader, xrefTable.Offset + 20 * (objectNumber - xrefTable.First), 20);
					// Xref lines always end with "bol " or "bol\r"
					if ((byte)'n' == buffer[17])
					{	// A string must be converted to an int. The tenth digit is a blank or a line feed.
						return Convert.ToInt32(Encoding.ASCII.GetString(buffer, 0, 10));
					}
				}
			}
			throw new InvalidPdfException();
		}

		/// <summary>Skip a keyword and a following character.</summary>
		/// <param name="bytes"></param>
		/// <param name="index"></param>
		/// <param name="tokenName"></param>
		internal static void SkipKey(byte[] bytes, ref int index, string tokenName)
		{	// Check if the token is present in the text
			if (!IsKey(bytes, ref index, tokenName))
				throw new InvalidPdfException();
		}

		/// <summary></summary>
		/// <param name="bytes"></param>
		/// <param name="index"></param>
		/// <param name="key"></param>
		private static bool IsKey(byte[] bytes, ref int index, string key)
		{	// Convert the search string to a byte array for fast comparison with a memory location
			byte[] keyBytes = Encoding.ASCII.GetBytes(key);
			return IsKey(bytes, ref index, keyBytes);
		}

		/// <summary></summary>
		/// <param name="bytes"></param>
		/// <param name="index"></param>
		/// <param name="keyBytes"></param>
		internal static bool IsKey(byte[] bytes, ref int index, byte[] keyBytes)
		{	// Skip all whitespaces, remarks
			// Whitespace is skipped even when the key does not match, so index can move on a false
			// result. Only a prefix is compared.
			SkipWhiteSpaces(bytes, ref index);
			// Search for the the keyBytes at the index
			for (int i = 0; i < keyBytes.Length; ++i)
			{
				if (index + i >= bytes.Length)
					return false;
				if (keyBytes[i] !=  bytes[index + i])
					return false;
			}
			// If present then move the index to beyond the key
			index += keyBytes.Length;
			return true;
		}

		/// <summary>Finalize text string by converting any escaping backslash sign.</summary>
		internal static string UnliteralString(byte[] bytes, int index, int length)
		{	// Use string builder for no fuzz
			StringBuilder strb = new StringBuilder();
			// Scan the literal string and use the escape char sequences
			for (int i = index; i < index + length; ++i)
			{
				char c = (char)bytes[i];
				switch (c)
				{
					case '(': break;
					case ')': break;
					case '\\':
						++i;
						switch ((char)bytes[i])
						{
							case '(': strb.Append((char)bytes[i]); break;
							case ')': strb.Append((char)bytes[i]); break;
							case '\\': strb.Append((char)bytes[i]); break;
							case 'n': strb.Append('\n'); break;
							case 'r': strb.Append('\r'); break;
							case 't': strb.Append('\t'); break;
							case 'b': strb.Append('\b'); break;
							case 'f': strb.Append('\f'); break;
							case '0': case '1': case '2': case '3': case '4': case '5': case '6': case '7': case '8': case '9':
								string number = new string((char)bytes[i], 1);
								// Up to two more digits follow the first, forming a three-digit
								// octal code; "\101" yields 'A'.
								for (int j = 2; j <= 3; ++j)
								{	// Allow multiple digits
									if (char.IsDigit((char)bytes[i +1]))
									{
										++i;
										number += new string((char)bytes[i], 1);
									}
								}
								strb.Append((char)Convert.ToInt32(number, 8));
								// Octal character (8 bit character). http://en.wikipedia.org/wiki/Octal
								break;
							case 's':
							default:
								// Any other escape shows a message box and drops the character.
								MessageBox.Show(String.Format("Literal is not yet handled: {0}", (char)bytes[i]), "PdfReader");
								break;
						}
						break;
					default:
						strb.Append((char)bytes[i]);
						break;
				}
			}
			return strb.ToString();
		}

		public DateTime BootUpTime()
		{	// Prepare a query
			// Throws when WMI returns no primary operating system.
			SelectQuery query = new SelectQuery("SELECT LastBootUpTime FROM Win32_OperatingSystem WHERE Primary='true'");
			// Use a ManagementObjectSearcher to query the computer
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
			// List the properties of each object found
			foreach (ManagementObject obj in searcher.Get())
				return ManagementDateTimeConverter.ToDateTime(obj.Properties["LastBootUpTime"].Value.ToString());

			throw new Exception("Can't find BootUp time.");
		}

		/// <summary>Predecessor in cs foo: "NameString"</summary>
		/// <param name="value"></param>
		internal static string NameString(string value)
		{	// Encode a string to UTF-8
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			// Convert all ANSI bytes to characters and all non-ANSI bytes to UTF-8 numbers
			StringBuilder strb = new StringBuilder();
			foreach (byte b in bytes)
			{
				// Bytes outside 33..126 of the UTF-8 encoding are written as #XX; a space becomes
				// "#20".
				if (33 <= b && b <= 126)	// Printable ASCII characters
					strb.Append((char)b);
				else
					strb.Append(String.Format("#{0:X2}", b));
			}
			return strb.ToString();
		}

		/// <summary>Predecessor in cs foo: "LiteralString(string value)"</summary>
		/// <param name="value"></param>
		internal static byte[] LiteralString(IEnumerable<byte> value)
		{	// Prepare the string, the plain text needs converion
			List<byte> bytes = new List<byte>();
			bytes.Add((byte)'(');
			foreach (byte b in value)
			{
				//             0x08 BS  0x0a LF   0x09 HT   0x0c FF   0x0d CR   0x28 (    0x29 ) 0x5c \ 
				//             8        10       9        12       13       40       41       92       
				switch (b)
				{
					case 0x0a: bytes.Add(0x5c); bytes.Add(0x6e); break;
					case 0x0d: bytes.Add(0x5c); bytes.Add(0x72); break;
					case 0x09: bytes.Add(0x5c); bytes.Add(0x74); break;
					case 0x08: bytes.Add(0x5c); bytes.Add(0x62); break;
					case 0x0c: bytes.Add(0x5c); bytes.Add(0x66); break;
					// Parentheses and backslash get a backslash prefix, so a(b becomes (a\(b).
					case 0x28: case 0x29: case 0x5c: bytes.Add(0x5c); bytes.Add(b); break;
					default: bytes.Add(b); break;
				}
			}
			bytes.Add((byte)')');
			return bytes.ToArray();
		}

		/// <summary>Append a sequence of raw bytes to the current content stream. Refer to "Pdf Reference 1.3" page 372.</summary>
		/// <param name="data"></param>
		private void Write(byte[] data)
		{
			m_Output.Write(data, 0, data.Length);
		}

		/// <summary>Append another line to the Pdf output.</summary>
		/// <param name="value"></param>
		private void Write(string value)
		{
			Write(Encoding.ASCII.GetBytes(value));
		}

		/// <summary>Append a sequence of raw bytes and a line ending to the current content stream.</summary>
		/// <param name="value"></param>
		private void WriteLine(byte[] value)
		{	// End of line marker, CR style
			Write(value);
			// Lines end with CR only, and the 20-byte xref entry width depends on that.
			Write(Encoding.ASCII.GetBytes("\r"));
		}

		/// <summary>Append another line to the Pdf output.</summary>
		/// <param name="value"></param>
		private void WriteLine(string value)
		{	// End of line marker, CR style
			Write(Encoding.ASCII.GetBytes(value));
			Write(Encoding.ASCII.GetBytes("\r"));
		}

		/// <summary>Convert value to ASCII format and append line to the Pdf output.</summary>
		/// <param name="value"></param>
		private void WriteLine(int value)
		{
			string strValue = String.Format("{0}", value);
			WriteLine(strValue);
		}

		/// <summary>Start a new Pdf object, the type and a possible object number is specified.</summary>
		/// <remarks>Start a new obj with dictionary, start a catalog,pages,page,info object and mark the begin of the object's dictionary</remarks>
		/// <param name="objectName">Name of the object dictionary, the Type key is mandatory.</param>
		/// <param name="objectNumber">Possible object number, if absent a new number is generated.</param>
		/// <returns>The object number.</returns>
		private int WriteObjectHeader(string objectName, int objectNumber)
		{
			// Zero or negative asks for a new number. The offset is recorded before anything is
			// written. SortedList.Add throws on a duplicate key, so each object number can be
			// written only once per update.
			if (0 >= objectNumber)
				// A new object, generate new number
				objectNumber = NewObject();

			// Save the begin offset of the object dictionary
			m_ObjectOffset.Add(objectNumber, m_Output.Position);

			// Write the object number, generation number (allways zero) and the dictionary
			string line = String.Format("{0} 0 obj\r<<\r", objectNumber);
			Write(line);

			// Name of the object's type is a mandatory entry
			if (!String.IsNullOrEmpty(objectName))
				WriteValue("Type", objectName);

			return objectNumber;
		}

		/// <summary>End an object by writing the close-markers ">>endobj\r".</summary>
		/// <remarks>End a obj with dictionary, end a catalog, pages, page, info object and mark the end of the object's dictionary.</remarks>
		private void WriteObjectFooter()
		{
			WriteLine(">>");
			WriteLine("endobj");
		}

		/// <summary>Start a stream object with a stream dictionary and followed by a string of bytes ending with a "endstream" keyword.</summary>
		/// <param name="streamData">The array of bytes as part of the stream ending.</param>
		private void WriteObjectFooter(byte[] streamData, int objectNumber)
		{	// Write closes dicitonary (supposed length key already n outputted) or stream keyword
			WriteLine(">>");
			// The stream keyword ends with CR LF, one of the two endings ReadObject accepts after
			// "stream".
			Write("stream\r\n");
			// Write the bytes of the array
			Write(streamData);
			// Write lineend marker plus "endstream" keyword and closing the object.
			WriteLine("\rendstream");
			WriteLine("endobj");
		}

		/// <summary>Write a catalog related dictionary to the output.</summary>
		/// <param name="dico">Dictionary with key-value pairs.</param>
		private void WriteCatalog(PdfObject dico)
		{	// Clear entries we are setting below
			ClearDicoEntry(dico, "Type", EntryType.Name);
			ClearDicoEntry(dico, "Pages", EntryType.Reference);
			ClearDicoEntry(dico, "ViewerPreferences", EntryType.Dico);
			ClearDicoEntry(dico, "PageLayout", EntryType.Name);
			ClearDicoEntry(dico, "PageMode", EntryType.Name);
			ClearDicoEntry(dico, "Outlines", EntryType.Reference);
			ClearDicoEntry(dico, "OpenAction", EntryType.Name);
			// Write remaining entries
			Write(dico.Bytes);
		}

		/// <summary>Write a info related dictionary to the output.</summary>
		/// <param name="dico">Dictionary with key-value pairs.</param>
		private void WriteInfo(PdfObject dico)
		{	// Clear entries we are setting below
			ClearDicoEntry(dico, "Title", EntryType.String);
			ClearDicoEntry(dico, "CreationDate", EntryType.Date);
			ClearDicoEntry(dico, "ModDate", EntryType.Date);
			// Write remaining entries
			Write(dico.Bytes);
		}

		/// <summary>Write a trailer related dictionary to the output.</summary>
		/// <param name="dico">Dictionary with key-value pairs.</param>
		private void WriteTrailer(PdfObject dico)
		{	// Clear entries we are setting below
			ClearDicoEntry(dico, "Size", EntryType.Integer);
			ClearDicoEntry(dico, "Prev", EntryType.Integer);
			ClearDicoEntry(dico, "Root", EntryType.Reference);
			ClearDicoEntry(dico, "Info", EntryType.Reference);
			ClearDicoEntry(dico, "ID", EntryType.Array);
			// Write remaining entries
			Write(dico.Bytes);
		}

		/// <summary>Search a key in a dico and remove everything related from the buffer.</summary>
		/// <param name="dico">A <<...>> dico.</param>
		/// <param name="key">A name.</param>
		/// <param name="entryType"></param>
		private static void ClearDicoEntry(PdfObject dico, string key, EntryType entryType)
		{
			ClearDicoEntry(ref dico.Bytes, key, entryType);
		}

		/// <summary>
		/// Removes the first "/key value" pair in place and shrinks the array. An absent key leaves
		/// the array unchanged. Dico and String entries are not handled and throw
		/// InvalidPdfException when that key is found.
		/// </summary>
		internal static void ClearDicoEntry(ref byte[] dicoBytes, string key, EntryType entryType)
		{	// Convert the key to a byte array for more fast search action in the buffer
			byte[] keyBytes = Encoding.ASCII.GetBytes("/" + key);
			for (int entryStartIndex = 0; entryStartIndex < dicoBytes.Length -key.Length; ++entryStartIndex)
			{	//  starter the dictionary entry must be ignored (only search in value)
				SkipWhiteSpaces(dicoBytes, ref entryStartIndex);
				int startIndex = entryStartIndex;
				if (IsKey(dicoBytes, ref entryStartIndex, keyBytes))
				{	// Find the indexStop
					switch (entryType)
					{
						case EntryType.Dico:
							// Markers "<<" and ">>"
							throw new InvalidPdfException();
						case EntryType.Reference:
						case EntryType.Integer:
						case EntryType.Array:
						// These values run up to the next '/', which fits integers, references and
						// arrays that hold no names.
						case EntryType.Date:
							// Up to the next key
							while (entryStartIndex < dicoBytes.Length)
								if ('/' == dicoBytes[entryStartIndex])
									break;
								else
									entryStartIndex++;
							break;
						// A name value ends at the second '/'. Example: in "/Type /Catalog /Pages
						// 3 0 R" the removed span is "/Type /Catalog " and "/Pages" stays.
						case EntryType.Name:
							while (entryStartIndex < dicoBytes.Length && '/' != dicoBytes[entryStartIndex])
								entryStartIndex++;
							++entryStartIndex;
							while (entryStartIndex < dicoBytes.Length && '/' != dicoBytes[entryStartIndex])
								entryStartIndex++;
							break;
						case EntryType.String:
							throw new InvalidPdfException();
					}

					// We've got start and stop index, now remove the values between these indexes.
					int size = entryStartIndex - startIndex;
					// Shift the tail left by size bytes, then trim the array.
					for (int i = entryStartIndex; i < dicoBytes.Length; ++i)
						dicoBytes[i - size] = dicoBytes[i];
					Array.Resize(ref dicoBytes , dicoBytes.Length - size);
					break;
				}
			}
		}

		/// <summary>Write an empty line and then start a new dictionary (<<)plus an key-value pair (/key value).</summary>
		/// <param name="dicoName">Name of the dictionary.</param>
		private void WriteDicoHeader(string dicoName)
		{	// Add another dictionary to the current dictionary
			string line = String.Format("/{0}\r<<\r", dicoName);
			Write(line);
		}

		/// <summary>End a section of a stream.</summary>
		/// <remarks>End a dictionary (>>) preceded by a return character.</remarks>
		private void WriteDicoFooter()
		{
			WriteLine(">>");
		}

		/// <summary>  Write an indirect reference to a new object to the output.</summary>
		/// <remarks>Called once for each object reference</remarks>
		/// <param name="objectName">Name of the indirect reference object.</param>
		/// <returns>The object reference generated for teh specified name.</returns>
		private int WriteReference(string objectName)
		{	// Create new object number
			int objectNumber = NewObject();
			// Write object name and reference to the new object number (begin with an empty line)
			string line = String.Format("/{0} {1} 0 R\r", objectName, objectNumber);
			Write(line);
			return objectNumber;
		}

		/// <summary>Write an indirect reference to an existing object to the output.</summary>
		/// <param name="objectName">Name of the reference object.</param>
		/// <param name="referenceNumber">Number of the object to refer to.</param>
		private void WriteReference(string objectName, int referenceNumber)
		{	// Write object name and reference to the new object number (begin with an empty line)
			string line = String.Format("/{0} {1} 0 R\r", objectName, referenceNumber);
			Write(line);
		}

		/// <summary>Write a key-value pair a stream dictionary in the output.</summary>
		/// <param name="key">Name of the key.</param>
		/// <param name="value">Value corresponding to the key.</param>
		private void WriteValue(string key, string value)
		{
			WriteValue(key, value, true);
		}

		private void WriteValue(string key, string value, bool slash)
		{	// Write dictionary key/value control characters
			string line = String.Format("/{0} {1}{2}\r", key, slash ? "/" : "", value);
			Write(line);
		}

		/// <summary>Write a key-value pair a stream dictionary in the output.</summary>
		/// <param name="key">Name of the key.</param>
		/// <param name="value">Value corresponding to the key.</param>
		private void WriteValue(string key, int value)
		{	// Write dictionary key/value control characters
			string line = String.Format("/{0} {1}\r", key, value);
			Write(line);
		}

		/// <summary>Write a key-value pair a stream dictionary in the output.</summary>
		/// <param name="key">Name of the key.</param>
		/// <param name="value">Value corresponding to the key.</param>
		private void WriteValue(string key, byte[] value)
		{	// Write dictionary key/value control characters
			string line = String.Format("/{0} ", key);
			Write(line);
			WriteLine(value);
		}

		/// <summary>Assign a new object number and registers it.</summary>
		/// <returns>The new object number.</returns>
		private int NewObject()
		{	// The new object number is the sum of the updated and newly added objects and the last object number in the orignal Pdf file.
			// New numbers continue after the highest number any source xref covers. Example: with
			// a last original object of 120, the first call returns 121 and the second 122.
			// m_NewObjectsCount is never reset here, so numbers keep rising across several writes
			// on one instance.
			return ++m_NewObjectsCount + m_LastObjectNumber;
		}
	}
}
