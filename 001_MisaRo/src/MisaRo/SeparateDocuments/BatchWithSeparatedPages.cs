/*
 * Rebuilds a batch so that every page of every source document becomes its own one-page document.
 * The constructor counts all pages first to size the result array, then walks the documents in
 * order. The first page of each source document gets that document's index values, and every later
 * page gets blank values. Batch properties and counts are forwarded from the source batch.
 */
namespace MisaRo.SeparateDocuments
{
    class BatchWithSeparatedPages : MisaRoLib.ICbBatch
    {
        readonly MisaRoLib.ICbBatch m_Batch;
        readonly MisaRoLib.ICbDocument[] m_Document = null;

        internal BatchWithSeparatedPages(bool exporting, System.Collections.Generic.IList<Kofax.Eclipse.Base.IExporter> exporters, MisaRoLib.ICbBatch batch)
        {
            m_Batch = batch;

            int indexCount = m_Batch.IndexFieldCount;
            System.Guid[] indexIds = new System.Guid[indexCount];
            string[] indexLabels = new string[indexCount];
            // Empty values for every page after the first; all such documents reference this one
            // array.
            string[] blankValues = new string[indexCount];
            for (int index = 0; index < indexCount; index++)
            {
                indexIds[index] = m_Batch.GetIndexField(index).Id;
                indexLabels[index] = m_Batch.GetIndexField(index).Label;
                blankValues[index] = string.Empty;
            }

            // Page Count Matters!!! Cannot use m_Batch.PageCount which does not account for deleted pages.
            int batchPageCount = 0;
            for (int document = 0; document < m_Batch.DocumentCount; document++)
            {
                MisaRoLib.ICbDocument doc = m_Batch.GetDocument(document + m_Batch.FirstDocumentNumber);
                batchPageCount += doc.PageCount;
            }
            // One slot per page, e.g. source documents of 2 and 3 pages give five one-page
            // documents.
            m_Document = new MisaRoLib.ICbDocument[batchPageCount];
            int newDocumentNumber = 0;
            for (int document = 0; document < m_Batch.DocumentCount; document++)
            {
                MisaRoLib.ICbDocument doc = m_Batch.GetDocument(document + m_Batch.FirstDocumentNumber);
                string[] indexValues = new string[indexCount];
                for (int index = 0; index < indexCount; index++)
                    indexValues[index] = doc.GetIndexDataValue(index);
                for (int page = 0; page < doc.PageCount; page++)
                {
                    // Numbers run 1-based across the whole batch: a source document with three
                    // pages and values X yields documents n, n+1 and n+2, and only n carries X.
                    DocumentAppendPage separated = new DocumentAppendPage(newDocumentNumber + 1, indexIds, indexLabels, 0 == page ? indexValues : blankValues);
                    separated.Add(doc.GetPage(page + 1));
                    m_Document[newDocumentNumber++] = separated;
                }
            }
        }

        #region ICbBatch Members

        public string Name { get { return m_Batch.Name; } }

        public System.DateTime CreationDateTime { get { return m_Batch.CreationDateTime; } }

        public int IndexFieldCount { get { return m_Batch.IndexFieldCount; } }

        public Kofax.Eclipse.Base.IIndexField GetIndexField(int position)
        {
            return m_Batch.GetIndexField(position);
        }

        public int DocumentCount { get { return m_Document.Length; } }

        public int FirstDocumentNumber { get { return m_Batch.FirstDocumentNumber; } }

        public int LastDocumentNumber { get { return m_Batch.FirstDocumentNumber + this.DocumentCount - 1; } }

        /// <summary>
        /// docNumber is 1-based against the new array.
        /// </summary>
        public MisaRoLib.ICbDocument GetDocument(int docNumber)
        {
            return m_Document[docNumber - 1];
        }

        public int BitonalImagesCount { get { return m_Batch.BitonalImagesCount; } }

        public int ColorImagesCount { get { return m_Batch.ColorImagesCount; } }

        public int GrayscaleImagesCount { get { return m_Batch.GrayscaleImagesCount; } }

        public int ManuallyDeletedPagesCount { get { return m_Batch.ManuallyDeletedPagesCount; } }

        public int TotalImagesCount { get { return m_Batch.TotalImagesCount; } }

        public int TotalPagesCount { get { return m_Batch.TotalPagesCount; } }

        public int VRSDeletedPagesCount { get { return m_Batch.VRSDeletedPagesCount; } }

        #endregion
    }
}
