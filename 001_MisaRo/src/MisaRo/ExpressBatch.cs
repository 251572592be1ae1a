using System;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo
{
	/// <summary>
	/// The connector's batch shown to a downstream connector as a host batch: the inverse of
	/// CbBatch. Its documents are ExpressDocuments, whose multi-line values are joined with the
	/// line separator of the settings.
	/// </summary>
	internal class ExpressBatch : IBatchEx
	{
		private readonly ICbBatch m_Batch;
		private readonly string m_LineSeparator;

		internal ExpressBatch(ICbBatch batch, string lineSeparator)
		{
			m_Batch = batch;
			m_LineSeparator = lineSeparator;
		}

		public string Name { get { return m_Batch.Name; } }

		public DateTime CreationDateTime { get { return m_Batch.CreationDateTime; } }

		public int IndexFieldCount { get { return m_Batch.IndexFieldCount; } }

		public IIndexField GetIndexField(int position)
		{
			return m_Batch.GetIndexField(position);
		}

		public int DocumentCount { get { return m_Batch.DocumentCount; } }

		public int FirstDocumentNumber { get { return m_Batch.FirstDocumentNumber; } }

		public int LastDocumentNumber { get { return m_Batch.LastDocumentNumber; } }

		public IDocument GetDocument(int documentNumber)
		{
			ICbDocument document = m_Batch.GetDocument(documentNumber);
			return null == document ? null : new ExpressDocument(document, m_LineSeparator);
		}

		public int BitonalImagesCount { get { return m_Batch.BitonalImagesCount; } }

		public int ColorImagesCount { get { return m_Batch.ColorImagesCount; } }

		public int GrayscaleImagesCount { get { return m_Batch.GrayscaleImagesCount; } }

		public int ManuallyDeletedPagesCount { get { return m_Batch.ManuallyDeletedPagesCount; } }

		public int TotalImagesCount { get { return m_Batch.TotalImagesCount; } }

		public int TotalPagesCount { get { return m_Batch.TotalPagesCount; } }

		public int VRSDeletedPagesCount { get { return m_Batch.VRSDeletedPagesCount; } }
	}
}
