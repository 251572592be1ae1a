using System;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo.Controls
{
	/// <summary>
	/// A document of the batch shown in the setup, with the index in the batch of its first page.
	/// </summary>
	internal class DocumentOfBatch : ICbDocument
	{
		private readonly ICbDocument m_Document;

		internal readonly int BatchPageIndex;

		internal DocumentOfBatch(int batchPageIndex, ICbDocument document)
		{
			BatchPageIndex = batchPageIndex;
			m_Document = document;
		}

		public int Number { get { return m_Document.Number; } }

		public bool Valid { get { return m_Document.Valid; } }

		public DateTime CreationDateTime { get { return m_Document.CreationDateTime; } }

		public int IndexDataCount { get { return m_Document.IndexDataCount; } }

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

		public int PageCount { get { return m_Document.PageCount; } }

		public IPage GetPage(int pageNumber)
		{
			return m_Document.GetPage(pageNumber);
		}
	}
}
