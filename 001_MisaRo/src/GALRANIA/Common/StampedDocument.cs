/*
 * Wraps an ICbDocument and passes its document-level members and index data straight through, but
 * replaces its pages with stamped copies. The constructor reads each source page's TIFF, stamps
 * the bitmap and saves it under a new short temp file name, and records a Page that points to that
 * copy. TempDirectory should therefore be opened first, so that its short path is set. PageCount
 * and GetPage serve only from the stamped list, never from the wrapped document.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	/// <summary>
	///   Keep pages during PDF or JFX / JPS creation.
	/// </summary>
	internal class StampedDocument : ICbDocument
	{
		private readonly ICbDocument m_Document;
		private readonly List<Page> m_Page;

		/// <summary>
		///   Collect all pages in a TIF file.
		/// </summary>
		/// <param name="document">mandatory</param>
		internal StampedDocument(ICbDocument document)
		{
			m_Document = document;
			m_Page = new List<Page>();
			// Source pages are read 1-based, from 1 through PageCount inclusive.
			for (int pageNumber = 1; pageNumber <= document.PageCount; pageNumber++)
			{
				IPage page = document.GetPage(pageNumber);
				string sourceFileName = TempDirectory.NewShortFileName(".tif");
				Tiff sourceTIF = new Tiff(page.OutputFileName);
				sourceTIF.Bitmap = BitmapExt.Stamp(sourceTIF.Bitmap);
				sourceTIF.Save(sourceFileName);
				// The bitmap is released once it has been saved; afterwards only the new file name
				// refers to the stamped image.
				sourceTIF.DisposeBitmap();
				// The source page's number, sheet number, creation time and properties are carried
				// over, with the file name swapped for the stamped copy.
				m_Page.Add(new Page(page.Number, page.SheetNumber, page.CreationDateTime, sourceFileName, PageProperties(page)));
			}
			// Renumber pages
			for (int pageNumber = 1; pageNumber <= m_Page.Count; pageNumber++)
			{
				// Whatever number each source page had is overwritten by its list position plus
				// one; for example, source pages numbered 3 and 4 become 1 and 2.
				m_Page[pageNumber - 1].Number = pageNumber;
			}
		}

		private static IDictionary<string, string> PageProperties(IPage page)
		{
			// Properties come only from pages that implement IPageEx; any other page gets a new
			// empty dictionary.
			IPageEx pageEx = page as IPageEx;
			if (pageEx != null)
			{
				return pageEx.Properties;
			}
			return new Dictionary<string, string>();
		}

		/// <summary>
		/// The document-level members below delegate unchanged to the wrapped document.
		/// </summary>
		public int Number
		{
			get
            {
				return m_Document.Number;
			}
		}

		public bool Valid
		{
			get
            {
				return m_Document.Valid;
			}
		}

		public DateTime CreationDateTime
		{
			get
            {
				return m_Document.CreationDateTime;
			}
		}

		public int IndexDataCount
        {
			get
            {
				return m_Document.IndexDataCount;
			}
		}

		public Guid GetIndexDataId(int position)
		{
			return m_Document.GetIndexDataId(position);
		}

		public string GetIndexDataLabel(int position)
		{
			return m_Document.GetIndexDataLabel(position);
		}

		public string GetIndexDataValue(int position)
		{
			return m_Document.GetIndexDataValue(position);
		}

		public int PageCount
		{
			get
			{
				return m_Page.Count;
			}
		}

		public IPage GetPage(int pageNumber)
		{
			// Page numbers are 1-based; 0 or PageCount+1 falls outside the range and returns null.
			if (pageNumber >= 1 && m_Page.Count >= pageNumber)
			{
				return m_Page[pageNumber - 1];
			}
			return null;
		}
	}
}
