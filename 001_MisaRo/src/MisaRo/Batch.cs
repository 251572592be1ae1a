/*
 * Wraps a source batch as an editable batch of CbEditDocument objects. The constructor sizes an
 * array for the documents and copies the image and page counters once. AppendDocument must then be
 * called once per slot, in order, before DocumentCount or LastDocumentNumber are read. Deleting or
 * merging documents replaces the array with a shorter copy and renumbers the documents that
 * follow. Name, index fields, first document number and the Original counts still come from the
 * wrapped batch.
 */
using System;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo
{
  internal class Batch : ICbBatch
  {
    private readonly ICbBatch m_Batch;
    /// <summary>
    /// One slot per document; m_LastDocument counts the slots filled so far and is also the next
    /// slot AppendDocument writes.
    /// </summary>
    private CbEditDocument[] m_Document;
    private int m_LastDocument;
    private readonly int m_BitonalImages;
    private readonly int m_ColorImages;
    private readonly int m_GrayscaleImages;
    private readonly int m_ManuallyDeletedPages;
    private readonly int m_TotalImages;
    private readonly int m_TotalPages;
    private readonly int m_VrsDeletedPages;

    internal Batch(ICbBatch batch) : this(batch, batch.DocumentCount) {}

    /// <summary>
    /// documentCount only sizes the array; the counters below are read once here, so later edits to
    /// this batch do not change them.
    /// </summary>
    internal Batch(ICbBatch batch, int documentCount)
    {
      m_Batch = batch;
      m_Document = new CbEditDocument[documentCount];
      m_LastDocument = 0;
      m_BitonalImages = batch.BitonalImagesCount;
      m_ColorImages = batch.ColorImagesCount;
      m_GrayscaleImages = batch.GrayscaleImagesCount;
      m_ManuallyDeletedPages = batch.ManuallyDeletedPagesCount;
      m_TotalImages = batch.TotalImagesCount;
      m_TotalPages = batch.TotalPagesCount;
      m_VrsDeletedPages = batch.VRSDeletedPagesCount;
    }

    internal void AppendDocument(ICbDocument document)
    {
      // Document numbers are 1-based, so the first appended document gets number 1; appending more
      // documents than the array holds throws from the array index.
      m_Document[m_LastDocument] = new CbEditDocument(document, m_LastDocument + 1);
      m_LastDocument++;
    }

    internal void DeleteDocument(int documentIndex)
    {
      // Builds a copy one slot shorter, keeps documents before documentIndex in place and moves
      // later ones down by one with their new 1-based number; deleting index 1 of four moves the
      // document at index 3 to index 2 with number 3.
      CbEditDocument[] t = new CbEditDocument[m_Document.Length - 1];
      for (int index = 0; index < documentIndex; index++)
      {
        t[index] = m_Document[index];
      }
      for (int index = documentIndex + 1; index < m_LastDocument; index++)
      {
        t[index - 1] = m_Document[index];
        t[index - 1].Number = index;
      }
      m_Document = t;
      m_LastDocument--;
    }

    #region ICbBatch Members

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
		// Attempt to avoid reading the batch files multiple times if we don't make edits.
		private int m_BatchPageCount = -1;

    public int OriginalBatchDocumentCount
    {
      get { return m_Batch.DocumentCount; }
    }

    public int OriginalBatchPageCount
    {
			// -1 marks the count as not yet read, so Utilities.BatchPageCount runs at most once
			// per instance; the sheet count below uses the same scheme.
			get { if (-1 == m_BatchPageCount) m_BatchPageCount = Utilities.BatchPageCount(m_Batch); 
				return m_BatchPageCount; }
    }
		// Attempt to avoid reading the batch files multiple times if we don't make edits.
		private int m_BatchSheetCount = -1;

    public int OriginalBatchSheetCount
    {
			get { if (-1 == m_BatchSheetCount) m_BatchSheetCount = Utilities.BatchSheetCount(m_Batch); 
				return m_BatchSheetCount; }
    }

    public int DocumentCount
    {
      get
      {
        // Throws while the number of appended documents differs from the array length, for example
        // before every reserved slot has been filled.
        if (m_Document.Length != m_LastDocument) throw new Exception("Invalid document count.");
        return m_Document.Length;
      }
    }

    public int FirstDocumentNumber
    {
      get { return m_Batch.FirstDocumentNumber; }
    }

    public int LastDocumentNumber
    {
      // Numbers stay contiguous from the wrapped batch's first number: with first number 5 and 3
      // documents this yields 7.
      get { return m_Batch.FirstDocumentNumber + DocumentCount - 1; }
    }

    public ICbDocument GetDocument(int docNumber)
    {
      // docNumber is 1-based, so 1 maps to array slot 0.
      return m_Document[docNumber - 1];
    }

    // Recycling info

    public int BitonalImagesCount
    {
      get { return m_BitonalImages; }
    }

    public int ColorImagesCount
    {
      get { return m_ColorImages; }
    }

    public int GrayscaleImagesCount
    {
      get { return m_GrayscaleImages; }
    }

    public int ManuallyDeletedPagesCount
    {
      get { return m_ManuallyDeletedPages; }
    }

    public int TotalImagesCount
    {
      get { return m_TotalImages; }
    }

    public int TotalPagesCount
    {
      get { return m_TotalPages; }
    }

    public int VRSDeletedPagesCount
    {
      get { return m_VrsDeletedPages; }
    }

    #endregion
    #region Merge

    /// <summary>
    /// Moves all pages of the document at documentIndex + 1 onto the end of the one at
    /// documentIndex, then drops the emptied document, so documentIndex + 1 must be a valid index.
    /// With four documents and documentIndex 1, indexes 0 and 1 stay and the last document moves to
    /// index 2 with number 3.
    /// </summary>
    internal void MergedDocumentWithNext(int documentIndex)
    {
      CbEditDocument nextDocument = m_Document[documentIndex + 1];
      CbEditPage[] pages = new CbEditPage[nextDocument.PageCount];
      int pageIndex;
      for(pageIndex = 0; pageIndex < nextDocument.PageCount; pageIndex++) {
        // GetPage takes a 1-based page number; the same page objects go to AppendPages, which
        // renumbers them to follow the existing pages.
        pages[pageIndex] = nextDocument.GetPage(pageIndex + 1) as CbEditPage;
      }
      CbEditDocument document = m_Document[documentIndex];
      document.AppendPages(pages);
      CbEditDocument[] document2 = new CbEditDocument[m_Document.Length - 1];
      for(int index = 0; index <= documentIndex; index++) {
        document2[index] = m_Document[index];
      }
      for(int index = documentIndex + 2; index < m_Document.Length; index++) {
        document2[index - 1] = m_Document[index];
        document2[index - 1].Number = index;
      }
      m_Document = document2;
      m_LastDocument--;
    }

    #endregion
  }
}
