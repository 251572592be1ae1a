/*
 * Presents an existing document with its own number, dates and index data, but serves pages from a
 * local copy. When a clip rectangle is given, it appends one extra page, cut in centimetres from
 * one source page's TIFF image and saved to a temporary file. Callers then see the clip as the
 * final page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo
{
    internal class DocumentWithClip : ICbDocument
    {
        readonly ICbDocument m_Document;
        /// <summary>
        /// Pages in document order, where index 0 is page number 1; with a clip the array is one
        /// longer than the source.
        /// </summary>
        readonly IPage[] m_Page;
        internal DocumentWithClip(ICbDocument document, int clipPageIndex, RectangleF clipCm)
        {
            m_Document = document;
            // An empty document, or a zero width or height, gives no clip and only the source
            // pages.
            if (0 < document.PageCount && 0 != clipCm.Width && 0 != clipCm.Height)
            {
                m_Page = new IPage[document.PageCount + 1];
                for (int p = 0; p < document.PageCount; p++)
                    m_Page[p] = document.GetPage(p + 1);
                // A negative index counts back from the end: with 5 pages, -1 gives page number 5
                // and 0 gives page 1.
                int clipPageNumber = 1 + (0 <= clipPageIndex ? clipPageIndex : document.PageCount + clipPageIndex);
                IPage srcPage = document.GetPage(clipPageNumber);
                Tiff srcImage = new Tiff(srcPage.OutputFileName);
                // Converts dots per inch to pixels per centimetre; 300 dpi gives about 118.11.
                float pixelPerCm = srcImage.Resolution / 2.54f;

                // Rounds each edge to the nearest pixel: 2 cm at 300 dpi becomes (int)(236.22 +
                // 0.5) = 236.
                Rectangle r = new Rectangle((int)(clipCm.Left * pixelPerCm + 0.5f), (int)(clipCm.Top * pixelPerCm + 0.5f),
                               (int)(clipCm.Width * pixelPerCm + 0.5f), (int)(clipCm.Height * pixelPerCm + 0.5f));
                srcImage.Bitmap = srcImage.Bitmap.Snippet(r);
                string clipFileName = TempDirectory.NewShortFileName(".tif");
                srcImage.Save(clipFileName);
                srcImage.DisposeBitmap();
                //Insert clip; the last element is the page clip
                m_Page[document.PageCount] = new Page(-1, srcPage.SheetNumber, srcPage.CreationDateTime, clipFileName, PageProperties(srcPage));
            }
            else
            {
                m_Page = new IPage[document.PageCount];
                for (int p = 0; p < document.PageCount; p++)
                    m_Page[p] = document.GetPage(p + 1);
            }
        }
        /// <summary>
        /// Uses an empty property set when the page exposes no extra properties.
        /// </summary>
        static IDictionary<string, string> PageProperties(IPage page)
        {
            IPageEx pageEx = page as IPageEx;
            if (null != pageEx)
                return pageEx.Properties;
            else
                return new Dictionary<string, string>();
        }
        #region ICbDocument Members
        public int Number
        {
            get { return m_Document.Number; }
        }
        public bool Valid
        {
            get { return m_Document.Valid; }
        }
        public DateTime CreationDateTime
        {
            get { return m_Document.CreationDateTime; }
        }
        public int IndexDataCount
        {
            get { return m_Document.IndexDataCount; }
        }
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
        public int PageCount
        {
            get { return m_Page.Length; }
        }
        /// <summary>
        /// Page numbers are 1-based, and any number outside 1..PageCount returns null rather than
        /// throwing.
        /// </summary>
        public IPage GetPage(int pageNumber)
        {
            if (1 <= pageNumber && pageNumber <= m_Page.Length)
                return m_Page[pageNumber - 1];
            else
                return null;
        }
        #endregion
    }
}
