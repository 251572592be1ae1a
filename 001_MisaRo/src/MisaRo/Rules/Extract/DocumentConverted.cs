/*
 * Wraps a document so that a chain of rules can rewrite its index values before anything reads
 * them. Each constructor copies the wrapped document's labels and values into an IndexInfo array,
 * then runs every enabled rule in order. Each rule receives the array by reference, so later rules
 * see, and may replace, what earlier ones produced. GetIndexDataValue then answers from that
 * array, while every other member passes straight through to the wrapped document.
 */
using System;
using System.Collections.Generic;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Extract
{
    internal class DocumentConverted : ICbDocument
    {
        private readonly ICbDocument m_Document;
        private readonly IndexInfo[] m_IndexInfo;

        internal DocumentConverted(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, string jobName, ICbBatch batch, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime exportStart, ICbDocument document, IEnumerable<IExtractRule> extractRules)
        {
            // This is assigned first because IndexDataCount, read on the next lines, delegates to
            // m_Document.
            m_Document = document;
            m_IndexInfo = new IndexInfo[IndexDataCount];
            for (int i = 0; i < IndexDataCount; i++)
            {
                m_IndexInfo[i] = new IndexInfo(document.GetIndexDataLabel(i), document.GetIndexDataValue(i));
            }
            // One timestamp is taken for the whole run, so every extraction rule sees the same
            // time.
            DateTime timestamp = DateTime.Now;
            int rulenumber = 0;
            foreach (IExtractRule rule in extractRules)
            {
                // The counter also advances for disabled rules, so the number in an error message
                // is the rule's position in the full list.
                ++rulenumber;
                if (rule.Enabled)
                {
                    try
                    {
                        rule.Apply(exporting, exporters, progressSettings, progressLevel, BrowseMode.Source, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, exportStart, 0, document, timestamp, -1, ref m_IndexInfo);
                    }
                    catch (Exception e)
                    {
                        // Any failure stops the remaining rules and the construction. The new
                        // exception keeps only the original message text, prefixed with the
                        // document number, rule position and rule name.
                        throw new Exception(string.Format("Document {0}, rule {1} ({2}): {3}", document.Number, rulenumber, rule.Name, e.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the extraction constructor, but applies format rules.
        /// </summary>
        internal DocumentConverted(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, string jobName, ICbBatch batch, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime exportStart, ICbDocument document, IEnumerable<IFormatRule> formatRules)
        {
            m_Document = document;
            m_IndexInfo = new IndexInfo[IndexDataCount];
            for (int i = 0; i < IndexDataCount; i++)
            {
                m_IndexInfo[i] = new IndexInfo(document.GetIndexDataLabel(i), document.GetIndexDataValue(i));
            }
            int rulenumber = 0;
            foreach (IFormatRule rule in formatRules)
            {
                ++rulenumber;
                if (rule.Enabled)
                {
                    try
                    {
                        // DateTime.Now is read for each rule here, so rules in one run can see
                        // different times.
                        rule.Apply(exporting, exporters, progressSettings, progressLevel, BrowseMode.Source, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, exportStart, 0, document, DateTime.Now, -1, ref m_IndexInfo);
                    }
                    catch (Exception e)
                    {
                        throw new Exception(string.Format("Document {0}, rule {1} ({2}): {3}", document.Number, rulenumber, rule.Name, e.Message));
                    }
                }
            }
        }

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

        /// <summary>
        /// Labels come from the wrapped document, not from the rule-adjusted array.
        /// </summary>
        public string GetIndexDataLabel(int position)
        {
            return m_Document.GetIndexDataLabel(position);
        }

        public string GetIndexDataValue(int position)
        {
            // Returns the rule-adjusted values combined by AllValues with a newline separator, or
            // null for an out-of-range position. The range is checked against the array, whose
            // length can differ from IndexDataCount if a rule replaced it.
            return position >= 0 && m_IndexInfo.Length > position ? m_IndexInfo[position].AllValues("\n") : null;
        }

        public int PageCount
        {
            get
            {
                return m_Document.PageCount;
            }
        }

        public IPage GetPage(int pageNumber)
        {
            return m_Document.GetPage(pageNumber);
        }
    }
}
