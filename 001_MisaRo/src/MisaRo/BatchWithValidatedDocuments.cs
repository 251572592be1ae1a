/*
 * Wraps a source batch and keeps its documents in an array of validated documents. A caller fills
 * the array one document at a time with AppendDocument, and can then delete, split or merge
 * documents. The name and index fields are read live from the wrapped batch. The image and page
 * counts are copied once in the constructor and do not follow later edits. Every edit builds a new
 * array, copies entries across and rewrites the Number of each moved document, so numbers stay
 * 1-based and consecutive, while m_LastDocument tracks how many slots are filled.
 */
using System;

namespace MisaRo
{
    class BatchWithValidatedDocuments : MisaRoLib.ICbBatch
    {
        readonly MisaRoLib.ICbBatch m_Batch;
        /// <summary>
        /// Documents in batch order; slot i holds the document numbered i + 1.
        /// </summary>
        MisaRo.Rules.Validate.DocumentValidated[] m_Document;
        /// <summary>
        /// Count of filled slots in m_Document, which is also the next slot AppendDocument writes;
        /// DocumentCount requires it to equal the array length.
        /// </summary>
        int m_LastDocument;

        /// <summary>
        /// Image and page totals taken from the source batch at construction; split, merge and
        /// delete leave them unchanged.
        /// </summary>
        readonly int m_BitonalImages;
        readonly int m_ColorImages;
        readonly int m_GrayscaleImages;
        readonly int m_ManuallyDeletedPages;
        readonly int m_TotalImages;
        readonly int m_TotalPages;
        readonly int m_VrsDeletedPages;

        /// <summary>
        /// Sizes the document array from the source batch's own document count.
        /// </summary>
        internal BatchWithValidatedDocuments(MisaRoLib.ICbBatch batch)
            : this(batch, batch.DocumentCount)
        { }

        /// <summary>
        /// The array starts with documentCount empty slots, so that many AppendDocument calls are
        /// needed before DocumentCount can be read.
        /// </summary>
        internal BatchWithValidatedDocuments(MisaRoLib.ICbBatch batch, int documentCount)
        {
            m_Batch = batch;
            m_Document = new MisaRo.Rules.Validate.DocumentValidated[documentCount];
            m_LastDocument = 0;

            m_BitonalImages = batch.BitonalImagesCount;
            m_ColorImages = batch.ColorImagesCount;
            m_GrayscaleImages = batch.GrayscaleImagesCount;
            m_ManuallyDeletedPages = batch.ManuallyDeletedPagesCount;
            m_TotalImages = batch.TotalImagesCount;
            m_TotalPages = batch.TotalPagesCount;
            m_VrsDeletedPages = batch.VRSDeletedPagesCount;
        }

        /// <summary>
        /// Stores the document in the next free slot and numbers it by position, so the third call
        /// creates document number 3; a call beyond documentCount slots throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal void AppendDocument(MisaRoLib.ICbDocument document)
        {
            m_Document[m_LastDocument] = new MisaRo.Rules.Validate.DocumentValidated(document, m_LastDocument + 1);
            m_LastDocument++;
        }

        /// <summary>
        /// Removes the document at the 0-based documentIndex by copying into an array one shorter.
        /// Entries after it move down one slot and get Number equal to their old index, which is
        /// their new 1-based position: deleting index 1 of four documents turns old indexes 2 and 3
        /// into numbers 2 and 3.
        /// </summary>
        internal void DeleteDocument(int documentIndex)
        {
            MisaRo.Rules.Validate.DocumentValidated[] validatedDocument = new MisaRo.Rules.Validate.DocumentValidated[m_Document.Length - 1];
            for (int index = 0; index < documentIndex; index++)
            {
                validatedDocument[index] = m_Document[index];
            }
            for (int index = documentIndex + 1; index < m_LastDocument; index++)
            {
                validatedDocument[index - 1] = m_Document[index];
                // Make sure we renumber
                validatedDocument[index - 1].Number = index;
            }
            m_Document = validatedDocument;
            m_LastDocument--;
        }

        #region ICbBatch Members

        public string Name { get { return m_Batch.Name; } }

        public DateTime CreationDateTime { get { return m_Batch.CreationDateTime; } }

        public int IndexFieldCount { get { return m_Batch.IndexFieldCount; } }

        public Kofax.Eclipse.Base.IIndexField GetIndexField(int position)
        {
            return m_Batch.GetIndexField(position);
        }

        /// <summary>
        /// Throws until every slot created by the constructor has been filled, so a partly built
        /// batch cannot report a count.
        /// </summary>
        public int DocumentCount
        {
            get
            {
                if (m_Document.Length != m_LastDocument)
                    throw new Exception("Invalid document count.");
                return m_Document.Length;
            }
        }

        public int FirstDocumentNumber { get { return m_Batch.FirstDocumentNumber; } }

        /// <summary>
        /// Derived from the current document count, so it moves with every split, merge and delete.
        /// </summary>
        public int LastDocumentNumber { get { return m_Batch.FirstDocumentNumber + this.DocumentCount - 1; } }

        /// <summary>
        /// docNumber is 1-based against the internal array and is not offset by
        /// FirstDocumentNumber.
        /// </summary>
        public MisaRoLib.ICbDocument GetDocument(int docNumber)
        {
            return m_Document[docNumber - 1];
        }

        public int BitonalImagesCount { get { return m_BitonalImages; } }

        public int ColorImagesCount { get { return m_ColorImages; } }

        public int GrayscaleImagesCount { get { return m_GrayscaleImages; } }

        public int ManuallyDeletedPagesCount { get { return m_ManuallyDeletedPages; } }

        public int TotalImagesCount { get { return m_TotalImages; } }

        public int TotalPagesCount { get { return m_TotalPages; } }

        public int VRSDeletedPagesCount { get { return m_VrsDeletedPages; } }

        #endregion ICbBatch Members

        #region Document Split - for Browse

        /// <summary>
        /// Replaces the document at the 0-based documentIndex with two documents: its first
        /// pageIndex pages and the rest. For a five-page document and pageIndex 2, the first new
        /// document gets pages 1-2 and is numbered documentIndex + 1. The second gets pages 3-5 and
        /// is numbered documentIndex + 2. Every later document moves up one slot and is renumbered
        /// to match.
        /// </summary>
        internal void SplitDocument(int documentIndex, int pageIndex)
        {
            MisaRo.Rules.Validate.DocumentValidated[] validatedDocument = new MisaRo.Rules.Validate.DocumentValidated[m_Document.Length + 1];
            for (int index = 0; index <= documentIndex - 1; index++)
            {
                validatedDocument[index] = m_Document[index];
            }
            MisaRo.Rules.Validate.DocumentValidated firstDocument = new MisaRo.Rules.Validate.DocumentValidated(m_Document[documentIndex], documentIndex + 1, true);
            CbEditPage[] firstDocumentPages = new CbEditPage[pageIndex];
            for (int index = 0; index < pageIndex; index++)
            {
                // Cannot use InternalPageCopy here, like CbDocument.CopyPage,
                // because all the new documents will use the same image file.
                firstDocumentPages[index] = m_Document[documentIndex].GetPage(index + 1) as CbEditPage;
            }
            firstDocument.AppendPages(firstDocumentPages);
            validatedDocument[documentIndex] = firstDocument;

            MisaRo.Rules.Validate.DocumentValidated lastDocument = new MisaRo.Rules.Validate.DocumentValidated(m_Document[documentIndex], documentIndex + 2, false);
            // Sized to the pages left over, so a pageIndex equal to PageCount yields an empty
            // second document.
            CbEditPage[] lastDocumentPages = new CbEditPage[m_Document[documentIndex].PageCount - pageIndex];
            for (int index = pageIndex; index < m_Document[documentIndex].PageCount; index++)
            {
                // Cannot use InternalPageCopy here, like CbDocument.CopyPage,
                // because all the new documents will use the same image file.
                lastDocumentPages[index - pageIndex] = m_Document[documentIndex].GetPage(index + 1) as CbEditPage;
            }
            lastDocument.AppendPages(lastDocumentPages);
            validatedDocument[documentIndex + 1] = lastDocument;

            // delete all but first pageIndex pages
            while (m_Document[documentIndex].PageCount > pageIndex)
            {
                m_Document[documentIndex].DeletePage(pageIndex);
            }

            // Later documents shift one slot right; slot index + 1 gets Number index + 2, its new
            // 1-based position.
            for (int index = documentIndex + 1; index < m_Document.Length; index++)
            {
                // Cannot copy async, because then the renumbering is wrong
                validatedDocument[index + 1] = m_Document[index];
                validatedDocument[index + 1].Number = index + 2;
            }
            m_Document = validatedDocument;
            // One more filled slot keeps m_LastDocument equal to the new array length.
            m_LastDocument++;
        }

        #endregion

        #region Document Merge - for Browse

        /// <summary>
        /// Appends every page of the document at documentIndex + 1 onto the one at documentIndex,
        /// then drops the absorbed document from the array. Documents after it move down one slot
        /// and are renumbered: merging index 0 in a batch of three leaves two documents, and the
        /// old third becomes number 2. documentIndex must not be the last slot, or the read of
        /// documentIndex + 1 throws.
        /// </summary>
        internal void MergedDocumentWithNext(int documentIndex)
        {
            MisaRo.Rules.Validate.DocumentValidated doc1 = m_Document[documentIndex + 1];
            // Append all the pages from next document onto documentIndex
            CbEditPage[] targetPages = new CbEditPage[doc1.PageCount];
            for (int pageNumber = 0; pageNumber < doc1.PageCount; pageNumber++)
            {
                // Cannot use InternalPageCopy here, like CbDocument.CopyPage,
                // because all the new documents will use the same image file.
                targetPages[pageNumber] = doc1.GetPage(pageNumber + 1) as CbEditPage;
            }
            MisaRo.Rules.Validate.DocumentValidated doc2 = m_Document[documentIndex];
            doc2.AppendPages(targetPages);
            // update Document array
            MisaRo.Rules.Validate.DocumentValidated[] validatedDocument = new MisaRo.Rules.Validate.DocumentValidated[m_Document.Length - 1];
            // Copies up to and including the merged document; the absorbed one at documentIndex +
            // 1 is skipped.
            for (int index = 0; index <= documentIndex; index++)
            {
                validatedDocument[index] = m_Document[index];
            }
            for (int index = documentIndex + 2; index < m_Document.Length; index++)
            {
                // Cannot copy async, because then the renumbering is wrong
                validatedDocument[index - 1] = m_Document[index];
                validatedDocument[index - 1].Number = index;
            }
            m_Document = validatedDocument;
            m_LastDocument--;
        }

        #endregion
    }
}
