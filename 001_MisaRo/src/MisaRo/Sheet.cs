/*
 * Groups the pages of one document into a sheet: pages are appended in call order, read back as a
 * copied array, and trimmed by Delete according to a separator-side setting.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo
{
    internal class Sheet
    {
        private readonly ICbDocument m_Document;
        internal ICbDocument Document
        {
            get { return this.m_Document; }
        }
        private List<IPage> m_Page;
        internal IPage[] Pages
        {
            // ToArray returns a copy, so changes to the returned array do not alter the sheet.
            get { return this.m_Page.ToArray(); }
        }
        internal int PageCount
        {
            get { return this.m_Page.Count; }
        }

        internal Sheet(ICbDocument document)
        {
            this.m_Document = document;
            this.m_Page = new List<IPage>(); ;
        }

        internal void Add(IPage page)
        {
            this.m_Page.Add(page);
        }

        /// <summary>
        /// Trims pages by side. With None the first page is removed and the rest are kept. With
        /// Back only the first page is kept. Any other value first cuts the list to the first page
        /// and then removes it, leaving none. For pages p1, p2, p3 that gives p2, p3 for None, p1
        /// for Back, and an empty list otherwise; an empty sheet stays empty.
        /// </summary>
        internal void Delete(MetaToolSettings.DeleteSeparatorSide deleteSeparatorSide)
        {
            if (deleteSeparatorSide != MetaToolSettings.DeleteSeparatorSide.None && 0 < this.m_Page.Count)
                this.m_Page = new List<IPage>(new IPage[] { this.m_Page[0] });
            if (MetaToolSettings.DeleteSeparatorSide.Back != deleteSeparatorSide && 0 < this.m_Page.Count)
                this.m_Page.RemoveAt(0);
        }
    }
}
