/*
 * Adapts a platform batch and its documents to the ICbBatch and ICbDocument interfaces. CbBatch
 * forwards batch properties unchanged and wraps each requested document in a new CbDocument,
 * passing along whether the first sheet should be hidden. CbDocument copies the page list once in
 * its constructor into renumbered Page objects, optionally skipping the first sheet. It also turns
 * line breaks and semicolons in index values into newline characters.
 */
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo
{
    internal class CbBatch : MisaRoLib.ICbBatch
    {
        readonly IBatchEx m_Batch;
        readonly bool m_DeleteFirstPage;

        internal CbBatch(IBatchEx batch, bool deleteFirstPage)
        {
            m_Batch = batch;
            m_DeleteFirstPage = deleteFirstPage;
        }

        #region ICbBatch Members

        public string Name { get { return m_Batch.Name; } }

        public System.DateTime CreationDateTime { get { return m_Batch.CreationDateTime; } }

        public int IndexFieldCount { get { return m_Batch.IndexFieldCount; } }

        public IIndexField GetIndexField(int position)
        {
            return m_Batch.GetIndexField(position);
        }

        public int BitonalImagesCount { get { return m_Batch.BitonalImagesCount; } }

        public int ColorImagesCount { get { return m_Batch.ColorImagesCount; } }

        public int GrayscaleImagesCount { get { return m_Batch.GrayscaleImagesCount; } }

        public int ManuallyDeletedPagesCount { get { return m_Batch.ManuallyDeletedPagesCount; } }

        public int TotalImagesCount { get { return m_Batch.TotalImagesCount; } }

        public int TotalPagesCount { get { return m_Batch.TotalPagesCount; } }

        public int VRSDeletedPagesCount { get { return m_Batch.VRSDeletedPagesCount; } }

        public int DocumentCount { get { return m_Batch.DocumentCount; } }

        public int FirstDocumentNumber { get { return m_Batch.FirstDocumentNumber; } }

        public int LastDocumentNumber { get { return m_Batch.FirstDocumentNumber + this.DocumentCount - 1; } }

        /// <summary>
        /// Each call builds a fresh CbDocument, so its page list is copied again from the platform
        /// document every time.
        /// </summary>
        public ICbDocument GetDocument(int docNumber)
        {
            return new CbDocument(m_Batch.GetDocument(docNumber), m_DeleteFirstPage);
        }

        #endregion
    }

    internal class CbDocument : ICbDocument
    {
        readonly IDocument m_Document;
        /// <summary>
        /// Pages left after any skipped first sheet, renumbered from 1.
        /// </summary>
        readonly Page[] m_Page = null;

        internal CbDocument(IDocument document) : this(document, false) { }

        internal CbDocument(IDocument document, bool deleteFirstPage)
        {
            m_Document = document;

            // With deleteFirstPage, one page is skipped, or two when pages 1 and 2 share a sheet
            // number, so the whole first sheet is removed: a document whose first two pages are
            // both sheet 1 starts at its page 3.
            int skipPages = 0;
            if (deleteFirstPage && 1 <= document.PageCount)
            {
                skipPages = 1;
                // Don't delete the first page if it's one page
                // of a document with multiple pages
                if (2 <= document.PageCount && document.GetPage(1).SheetNumber == document.GetPage(2).SheetNumber)
                {
                    skipPages = 2;
                }
            }

            m_Page = new Page[document.PageCount - skipPages];
            for (int index = 0; index < m_Page.Length; index++)
            {
                IPage p = document.GetPage(index + 1 + skipPages);

                // Pages that do not expose IPageEx get an empty property dictionary rather than
                // null.
                System.Collections.Generic.IDictionary<string, string> properties = new System.Collections.Generic.Dictionary<string, string>();
                IPageEx p2 = p as IPageEx;
                if (null != p2)
                    properties = p2.Properties;

                // The page number is the new position, so after skipping two pages the source's
                // page 3 becomes page 1; sheet number, time, file name and properties come from
                // the source page.
                m_Page[index] = new Page(index + 1, p.SheetNumber, p.CreationDateTime, p.OutputFileName, properties);
            }
        }

        /// <summary>
        /// Turns each value separator form into '\n': U+2028, CRLF, a lone CR and ';'. CRLF is
        /// replaced before CR so it yields one newline, e.g. "a;b\r\nc" becomes "a\nb\nc".
        /// </summary>
        static string Split(string value)
        {
            return value.Replace(System.Convert.ToChar(0x2028), '\n').Replace("\r\n", "\n").Replace("\r", "\n").Replace(";", "\n");
        }

        #region ICbDocument Members

        public int Number { get { return m_Document.Number; } }

        public bool Valid { get { return true; } }

        public System.DateTime CreationDateTime { get { return m_Document.CreationDateTime; } }

        public int IndexDataCount { get { return m_Document.IndexDataCount; } }

        public System.Guid GetIndexDataId(int position)
        {
            return m_Document.GetIndexDataId(position);
        }

        public string GetIndexDataLabel(int position)
        {
            return m_Document.GetIndexDataLabel(position);
        }

        public string GetIndexDataValue(int position)
        {
            // A null index value is treated as empty before it is normalised.
            return Split(m_Document.GetIndexDataValue(position) ?? string.Empty);
        }

        public int PageCount { get { return m_Page.Length; } }

        public IPage GetPage(int pageNumber)
        {
            // Out-of-range numbers, including 0, return null instead of throwing.
            if (1 <= pageNumber && m_Page.Length >= pageNumber) return m_Page[pageNumber - 1];
            return null;
        }

        #endregion
    }
}
