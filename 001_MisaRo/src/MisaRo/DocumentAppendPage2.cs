/*
 * Wraps a document so that it reports only the pages added to it, renumbered from 1. Its number,
 * creation time and index data come from the wrapped document. BatchWithDeletedPages fills one of
 * these for each source document, adding the pages it keeps.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo
{
	internal class DocumentAppendPage2 : ICbDocument
	{
		private readonly ICbDocument m_Document;
		private readonly List<GALRANIA.Common.Page> m_Page;
		internal DocumentAppendPage2(ICbDocument document)
		{
			m_Document = document;
			m_Page = new List<GALRANIA.Common.Page>();
		}
		internal void Add(IPage page)
		{
			// The page is wrapped, and the wrapper's Number is set to its position in this
			// document. For example, the third page added gets Number 3, whatever its number in
			// the source.
			GALRANIA.Common.Page p = new GALRANIA.Common.Page(page);
			// Page.Number is one-based:
			p.Number = m_Page.Count + 1;
			m_Page.Add(p);
		}
		public int Number
		{
			get { return m_Document.Number; }
		}
		public bool Valid
		{
			// Always reports the document as valid, whatever the wrapped document says.
			get { return true;/*documents with a mix of deleted and not-deleted pages are still valid*/ }
		}
		public DateTime CreationDateTime
		{
			get { return m_Document.CreationDateTime; }
		}
		public int IndexDataCount
		{
			get { return m_Document.IndexDataCount; }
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
			get { return m_Page.Count; }
		}
		public IPage GetPage(int pageNumber)
		{
			// Page numbers outside 1 to PageCount return null rather than throwing.
			if (1 <= pageNumber && m_Page.Count >= pageNumber)
				return m_Page[pageNumber - 1];
			return null;
		}
	}
}
