using System;
using System.Collections.Generic;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo.SeparateDocuments
{
	/// <summary>
	/// A document made of the pages added to it, renumbered, with the number and index data given
	/// when it is made (the values of a separated document).
	/// </summary>
	internal class DocumentAppendPage : ICbDocument
	{
		private readonly int m_Number;
		private readonly Guid[] m_IndexIds;
		private readonly string[] m_IndexLabels;
		private readonly string[] m_IndexValues;
		private readonly DateTime m_CreationDateTime = DateTime.Now;
		private readonly List<GALRANIA.Common.Page> m_Page = new List<GALRANIA.Common.Page>();

		internal DocumentAppendPage(int number, Guid[] indexIds, string[] indexLabels, string[] indexValues)
		{
			m_Number = number;
			m_IndexIds = indexIds;
			m_IndexLabels = indexLabels;
			m_IndexValues = indexValues;
		}

		internal void Add(IPage page)
		{
			GALRANIA.Common.Page p = new GALRANIA.Common.Page(page);
			// Page.Number is one-based:
			p.Number = m_Page.Count + 1;
			m_Page.Add(p);
		}

		public int Number { get { return m_Number; } }

		public bool Valid { get { return true; } }

		/// <summary>
		/// The creation time of the first page, or the time the document was made while it has none.
		/// </summary>
		public DateTime CreationDateTime { get { return 0 < m_Page.Count ? m_Page[0].CreationDateTime : m_CreationDateTime; } }

		public int IndexDataCount { get { return m_IndexIds.Length; } }

		public Guid GetIndexDataId(int position)
		{
			return m_IndexIds[position];
		}

		public string GetIndexDataLabel(int position)
		{
			return m_IndexLabels[position];
		}

		public string GetIndexDataValue(int position)
		{
			return m_IndexValues[position];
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
