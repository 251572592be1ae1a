using System;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo
{
	/// <summary>
	/// The connector's document shown to a downstream connector as a host document. The values of
	/// a multi-line field, kept joined with "\n", are joined with the line separator instead.
	/// </summary>
	internal class ExpressDocument : IDocument
	{
		private readonly ICbDocument m_Document;
		private readonly string m_LineSeparator;

		internal ExpressDocument(ICbDocument document, string lineSeparator)
		{
			m_Document = document;
			m_LineSeparator = lineSeparator ?? string.Empty;
		}

		public int Number { get { return m_Document.Number; } }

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
			string value = m_Document.GetIndexDataValue(position);
			return null == value ? null : value.Replace("\n", m_LineSeparator);
		}

		public int PageCount { get { return m_Document.PageCount; } }

		public IPage GetPage(int pageNumber)
		{
			return m_Document.GetPage(pageNumber);
		}
	}
}
