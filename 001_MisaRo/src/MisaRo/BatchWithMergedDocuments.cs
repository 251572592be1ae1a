/*
 * Presents a batch in which documents that share a value in a chosen index field are merged into
 * one. The constructor walks the original documents in order. For each one it searches the merged
 * documents built so far for a case-insensitive match on that field. It then either appends the
 * document to the matching DocumentMerged or starts a new one, numbered from 1. Document count and
 * lookup use the merged array, while the image and page totals pass through from the original
 * batch.
 */
using System;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo
{
	internal class BatchWithMergedDocuments : ICbBatch
	{
		private readonly ICbBatch m_Batch;
		private readonly DocumentMerged[] m_Document;
		/// <summary>
		/// Number of merged documents filled so far. The array is sized for the case where nothing
		/// merges, so slots beyond this count stay null.
		/// </summary>
		private readonly int m_LastDocument;

		internal BatchWithMergedDocuments(ICbBatch batch, string mergeIndexField, int indexDocumentIndex)
		{
			m_Batch = batch;
			m_Document = new DocumentMerged[batch.DocumentCount];
			m_LastDocument = 0;

			int fieldIndex = FieldIndex(m_Batch, mergeIndexField);
			for (int d = batch.FirstDocumentNumber; d <= batch.LastDocumentNumber; d++)
			{
				ICbDocument doc = batch.GetDocument(d);
				DocumentMerged docWithKey = FindMatchingDocument(doc, fieldIndex);
				if (null == docWithKey)
				{
					// The new merged document takes the next 1-based number and starts from this
					// document.
					m_Document[m_LastDocument] = new DocumentMerged(m_LastDocument + 1, doc, indexDocumentIndex);
					m_LastDocument++;
				}
				else
					docWithKey.Add(doc);
			}
		}

		private int FieldIndex(ICbBatch batch, string fieldLabel)
		{
			for (int i = 0; i < batch.IndexFieldCount; i++)
			{
				if (fieldLabel == batch.GetIndexField(i).Label)
					return i;
			}
			// Returns -1 when no field has the label. FindMatchingDocument then never finds a
			// match, so every document stays separate.
			return -1;
		}

		private DocumentMerged FindMatchingDocument(ICbDocument document, int mergeFieldIndex)
		{
			if (-1 != mergeFieldIndex)
			{
				string mergeFieldValue = document.GetIndexDataValue(mergeFieldIndex);

				// This is a linear search over the merged documents built so far, so construction
				// does work proportional to the square of the document count when few documents
				// merge.
				for (int d = 0; d < m_LastDocument; d++)
				{
					DocumentMerged doc = m_Document[d];
					// Matching ignores case under the current culture, so the values "abc" and
					// "ABC" merge into one document.
					if (0 == String.Compare(mergeFieldValue, doc.GetIndexDataValue(mergeFieldIndex), StringComparison.CurrentCultureIgnoreCase))
						return doc;
				}
			}
			return null;
		}

		// ICbBatch:

		public string Name
		{
			get { return m_Batch.Name; }
		}
		public DateTime CreationDateTime
		{
			get { return m_Batch.CreationDateTime; }
		}
		public int IndexFieldCount
		{
			get { return m_Batch.IndexFieldCount; }
		}
		public IIndexField GetIndexField(int position)
		{
			return m_Batch.GetIndexField(position);
		}
		public int DocumentCount
		{
			get { return m_LastDocument; }
		}
		public int FirstDocumentNumber
		{
			get { return m_Batch.FirstDocumentNumber; }
		}
		public int LastDocumentNumber
		{
			get { return m_Batch.FirstDocumentNumber + DocumentCount - 1; }
		}
		public ICbDocument GetDocument(int docNumber)
		{
			// Document number 1 maps to the first merged document.
			return m_Document[docNumber - 1];
		}
		public int BitonalImagesCount
		{
			get { return m_Batch.BitonalImagesCount; }
		}
		public int ColorImagesCount
		{
			get { return m_Batch.ColorImagesCount; }
		}
		public int GrayscaleImagesCount
		{
			get { return m_Batch.GrayscaleImagesCount; }
		}
		public int ManuallyDeletedPagesCount
		{
			get { return m_Batch.ManuallyDeletedPagesCount; }
		}
		public int TotalImagesCount
		{
			get { return m_Batch.TotalImagesCount; }
		}
		public int TotalPagesCount
		{
			get { return m_Batch.TotalPagesCount; }
		}
		public int VRSDeletedPagesCount
		{
			get { return m_Batch.VRSDeletedPagesCount; }
		}
	}
}
