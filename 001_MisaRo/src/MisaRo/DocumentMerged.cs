using System;
using System.Collections.Generic;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo
{
	/// <summary>
	/// Documents merged into one: the pages of each in turn, renumbered, and the index data of
	/// the first document (indexDocumentIndex 0) or of the last one added (1). It is valid when
	/// all its documents are.
	/// </summary>
	internal class DocumentMerged : ICbDocument
	{
		private readonly int m_Number;
		private readonly int m_IndexDocumentIndex;
		private readonly ICbDocument m_First;
		private ICbDocument m_IndexDocument;
		private bool m_Valid;
		private readonly List<GALRANIA.Common.Page> m_Page = new List<GALRANIA.Common.Page>();

		internal DocumentMerged(int number, ICbDocument first, int indexDocumentIndex)
		{
			m_Number = number;
			m_IndexDocumentIndex = indexDocumentIndex;
			m_First = m_IndexDocument = first;
			m_Valid = true;
			Add(first);
		}

		internal void Add(ICbDocument document)
		{
			if (1 == m_IndexDocumentIndex)
			{
				m_IndexDocument = document;
			}
			m_Valid &= document.Valid;
			for (int pageNumber = 1; pageNumber <= document.PageCount; pageNumber++)
			{
				GALRANIA.Common.Page page = new GALRANIA.Common.Page(document.GetPage(pageNumber));
				page.Number = m_Page.Count + 1;
				m_Page.Add(page);
			}
		}

		public int Number { get { return m_Number; } }

		public bool Valid { get { return m_Valid; } }

		public DateTime CreationDateTime { get { return m_First.CreationDateTime; } }

		public int IndexDataCount { get { return m_IndexDocument.IndexDataCount; } }

		public Guid GetIndexDataId(int position)
		{
			return m_IndexDocument.GetIndexDataId(position);
		}

		public string GetIndexDataLabel(int position)
		{
			return m_IndexDocument.GetIndexDataLabel(position);
		}

		public string GetIndexDataValue(int position)
		{
			return m_IndexDocument.GetIndexDataValue(position);
		}

		public int PageCount { get { return m_Page.Count; } }

		public IPage GetPage(int pageNumber)
		{
			// Out-of-range numbers, including 0, return null rather than throwing.
			if (1 <= pageNumber && m_Page.Count >= pageNumber)
				return m_Page[pageNumber - 1];
			return null;
		}
	}
}
