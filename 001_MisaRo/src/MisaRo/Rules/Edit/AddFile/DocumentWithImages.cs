/*
 * Wraps a document so that its pages are the original pages followed by one new page per extra
 * image file. Number, validity, date and index data pass straight through to the wrapped document.
 * The page array is built once in the constructor, so later page changes in the wrapped document
 * are not seen.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Edit.AddFile
{
	internal class DocumentWithImages : MisaRoLib.ICbDocument
	{
		readonly ICbDocument m_Document;
		readonly IPage[] m_Page;

		/// <summary>
		/// sheetNumber is shared with the caller and pre-incremented. Starting at 10 with two
		/// files, the new pages get sheets 11 and 12, and the caller is left with 12.
		/// </summary>
		internal DocumentWithImages(ICbDocument document, string[] files, ref int sheetNumber)
		{
			this.m_Document = document;
			this.m_Page = new IPage[document.PageCount + files.Length];
			for (int i = 0; i < document.PageCount; i++)
			{
				m_Page[i] = document.GetPage(i + 1);
			}
			int position = document.PageCount;
			foreach (string file in files)
			{
				this.m_Page[position] = new GALRANIA.Common.Page(-1, ++sheetNumber, DateTime.Now, file, new Dictionary<string, string>());
				position++;
			}
		}

		public int Number
		{
			get
			{
				return this.m_Document.Number;
			}
		}

		public bool Valid
		{
			get
			{
				return this.m_Document.Valid;
			}
		}

		public DateTime CreationDateTime
		{
			get
			{
				return this.m_Document.CreationDateTime;
			}
		}

		public int IndexDataCount
		{
			get
			{
				return this.m_Document.IndexDataCount;
			}
		}

		public Guid GetIndexDataId(int position)
		{
			return this.m_Document.GetIndexDataId(position);
		}

		public string GetIndexDataLabel(int position)
		{
			return this.m_Document.GetIndexDataLabel(position);
		}

		public string GetIndexDataValue(int position)
		{
			return this.m_Document.GetIndexDataValue(position);
		}

		public int PageCount
		{
			get
			{
				return m_Page.Length;
			}
		}

		public Kofax.Eclipse.Base.IPage GetPage(int pageNumber)
		{
			// Page numbers are one-based, and anything outside 1..PageCount yields null rather
			// than throwing.
			if ((1 <= pageNumber) && (m_Page.Length >= pageNumber))
			{
				return this.m_Page[pageNumber - 1];
			}
			return null;
		}
	}
}
