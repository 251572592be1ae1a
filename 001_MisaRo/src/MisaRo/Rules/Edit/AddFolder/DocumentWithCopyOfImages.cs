/*
 * Wraps an ICbDocument and appends one page per entry of a sorted file list after the document's
 * own pages. Each listed file is copied to a new temporary .tif file, and that copy backs the new
 * page. The caller's sheet counter, passed by ref, is advanced once per added page, so numbering
 * can continue across several wrapped documents. When a field index is given, that index field
 * reports the source file paths; every other member passes through to the wrapped document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Edit.AddFolder
{
    internal class DocumentWithCopyOfImages
        : ICbDocument
    {
        private readonly ICbDocument m_Document;
        private readonly IPage[] m_Page;
        private readonly int m_CopyFilesIndex = -1;
        private readonly string[] m_CopyFiles = new string[0];

        /// <summary>
        /// Example: a 3-page document with 2 files gives 5 slots; slots 0 to 2 hold the document's
        /// pages 1 to 3, and slots 3 and 4 hold the copies. With a sheetNumber of 10, they get
        /// sheets 11 and 12. Files are taken in key order, and a failing File.Copy throws out of
        /// the constructor.
        /// </summary>
        internal DocumentWithCopyOfImages(ICbDocument document, SortedList<string, string> files, int copyFilesFieldIndex, ref int sheetNumber)
        {
            m_Document = document;
            m_Page = new IPage[document.PageCount + files.Count];
            int nPage;
            for (nPage = 0; nPage < document.PageCount; nPage++)
            {
                m_Page[nPage] = document.GetPage(nPage + 1);
            }
            int nFile = document.PageCount;
            string fileName;
            foreach (var keyValue in files)
            {
                fileName = TempDirectory.NewShortFileName(".tif");
                File.Copy(keyValue.Value, fileName);
                m_Page[nFile] = new Page(-1, ++sheetNumber, DateTime.Now, fileName, new Dictionary<string, string>());
                ++nFile;
            }
            // A negative index leaves the defaults of -1 and an empty array, which turns the index
            // field override off.
            if (-1 < copyFilesFieldIndex)
            {
                m_CopyFilesIndex = copyFilesFieldIndex;
                m_CopyFiles = (new List<string>(files.Values)).ToArray();
            }
        }

        #region ICbDocument Members

        public int Number
        {
            get
            {
                return m_Document.Number;
            }
        }


        public bool Valid
        {
            get
            {
                return m_Document.Valid;
            }
        }


        public DateTime CreationDateTime
        {
            get
            {
                return m_Document.CreationDateTime;
            }
        }


        public int IndexDataCount
        {
            get
            {
                return m_Document.IndexDataCount;
            }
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
            if ((-1 != m_CopyFilesIndex) && (position == m_CopyFilesIndex))
            {
                // The overridden field yields the source paths in key order, joined by newline
                // characters rather than the temporary copies.
                return String.Join("\n", m_CopyFiles);
            }
            else
            {
                return m_Document.GetIndexDataValue(position);
            }
        }


        public int PageCount
        {
            get
            {
                return m_Page.Length;
            }
        }


        public IPage GetPage(int pageNumber)
        {
            // Page numbers are 1-based, including appended pages; out-of-range numbers return null
            // instead of throwing.
            if ((1 <= pageNumber) && (m_Page.Length >= pageNumber))
            {
                return m_Page[pageNumber - 1];
            }
            return null;
        }

        #endregion
    }
}
