using MisaRoLib;

namespace MisaRo.Rules.Validate
{
	/// <summary>
	/// A document of the batch under validation, whose pages can be moved between documents when
	/// the operator splits or merges documents.
	/// </summary>
	internal class DocumentValidated : CbEditDocument, ICbDocument
	{
		private readonly bool m_KeepIndexValues = true;

		internal DocumentValidated(ICbDocument document, int number)
			: base(document, number)
		{
		}

		/// <summary>
		/// A new document without pages, for one part of a split document: the first part keeps
		/// the index values, the other starts with empty ones.
		/// </summary>
		internal DocumentValidated(DocumentValidated source, int number, bool first)
			: base(source, number)
		{
			m_KeepIndexValues = first;
			while (0 < PageCount)
			{
				DeletePage(0);
			}
		}

		public new string GetIndexDataValue(int position)
		{
			return m_KeepIndexValues ? base.GetIndexDataValue(position) : string.Empty;
		}
	}
}
