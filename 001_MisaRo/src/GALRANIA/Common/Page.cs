using System;
using System.Collections.Generic;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	/// <summary>
	/// A page of a document the connector builds itself: an image file and the data the host
	/// gives with a page. The number can be changed, to renumber the pages of a document.
	/// </summary>
	internal class Page : IPageEx
	{
		private readonly int m_SheetNumber;
		private readonly DateTime m_CreationDateTime;
		private readonly string m_OutputFileName;
		private readonly IDictionary<string, string> m_Properties;

		internal Page(int number, int sheetNumber, DateTime creationDateTime, string outputFileName, IDictionary<string, string> properties)
		{
			Number = number;
			m_SheetNumber = sheetNumber;
			m_CreationDateTime = creationDateTime;
			m_OutputFileName = outputFileName;
			m_Properties = properties;
		}

		/// <summary>
		/// A copy of another page; a page that is not an IPageEx gets no properties.
		/// </summary>
		internal Page(IPage page)
			: this(page.Number, page.SheetNumber, page.CreationDateTime, page.OutputFileName, page is IPageEx ? ((IPageEx)page).Properties : new Dictionary<string, string>())
		{
		}

		public int Number { get; set; }

		public int SheetNumber
		{
			get { return m_SheetNumber; }
		}

		public DateTime CreationDateTime
		{
			get { return m_CreationDateTime; }
		}

		public string OutputFileName
		{
			get { return m_OutputFileName; }
		}

		public IDictionary<string, string> Properties
		{
			get { return m_Properties; }
		}
	}
}
