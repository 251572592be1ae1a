/*
 * Rebuilds a batch into new documents whose boundaries are set by separator sheets found with
 * extraction rules. A first pass runs the enabled rules over pages and reads the chosen separator
 * index field. It records, in a map keyed by sheet number, the index values of each sheet that
 * starts a document. A second pass walks the source pages one sheet at a time, starting a new
 * DocumentAppendPage at each recorded sheet and appending other sheets to the current one. The
 * separator can sit before or after its document and can optionally be dropped. The result is
 * fixed in the constructor, and batch properties and image counts are forwarded from the source
 * batch.
 */
namespace MisaRo.SeparateDocuments
{
    class BatchWithSeparatedDocuments : MisaRoLib.ICbBatch
    {
        readonly System.Collections.Generic.IList<Kofax.Eclipse.Base.IExporter> m_Exporters;
        readonly string m_JobName;
        readonly MisaRoLib.ICbBatch m_Batch;
        /// <summary>
        /// Sheet and page totals of the source batch, handed to each rule as context.
        /// </summary>
        readonly int m_BatchSheetCount;
        readonly int m_BatchPageCount;
        /// <summary>
        /// The separated documents in order; GetDocument indexes them with docNumber - 1.
        /// </summary>
        readonly MisaRoLib.ICbDocument[] m_Document = null;

        internal BatchWithSeparatedDocuments(bool exporting,
                                             System.Collections.Generic.IList<Kofax.Eclipse.Base.IExporter> exporters,
                                             GALRANIA.Common.ProgressSettings progressSettings,
                                             string progressLevel,
                                             string jobName,
                                             MisaRoLib.ICbBatch batch,
                                             string separateField,
                                             bool deleteSeparator,
                                             bool separateAfter,
                                             MetaToolSettings.DeleteSeparatorSide separatorSide,
                                             bool keepExpressDocuments,
                                             MisaRoLib.IExtractRule[] separateRules)
        {
            // Fails before any rule runs if no separator field was chosen.
            if (string.IsNullOrEmpty(separateField)) throw new System.Exception("No separator field selected.");

            m_Exporters = exporters;
            m_JobName = jobName;
            m_Batch = batch;
            m_BatchSheetCount = GALRANIA.Common.Utilities.BatchSheetCount(m_Batch);
            m_BatchPageCount = BatchPageCount(m_Batch);

            // With separate-after the separator pages stay inside a document, so separator
            // deletion is switched off.
            if (separateAfter) deleteSeparator = false;

            // Field ids and labels are gathered once and shared by every new document.
            int indexCount = batch.IndexFieldCount;
            System.Guid[] indexIds = new System.Guid[indexCount];
            string[] indexLabels = new string[indexCount];
            string[] blankValues = new string[indexCount];
            for (int index = 0; index < indexCount; index++)
            {
                indexIds[index] = batch.GetIndexField(index).Id;
                indexLabels[index] = batch.GetIndexField(index).Label;
                blankValues[index] = string.Empty;
            }

            // save sheet index values
            System.Collections.Generic.IDictionary<int, string[]> sheetIndex = new System.Collections.Generic.Dictionary<int, string[]>();

            // Keyed by sheet number, the map holds the index values of each sheet that starts a
            // new document, with multiple values joined by '\n'. A sheet missing from the map
            // continues the current document.
            MisaRoLib.IExtractRule[] rules = separateRules;
            // Records which rules received StartExtract, so the finally block calls EndExtract
            // only on those, even when a later StartExtract or a rule throws.
            bool[] running = new bool[rules.Length];
            // Page Count Matters!!! Cannot use batchy.PageCount which does not account for deleted pages.
            int pageCount = -1;
            try
            {
                for (int index = 0; index < rules.Length; index++)
                {
                    MisaRoLib.IExtractRule rule = rules[index];
                    rule.StartExtract();
                    running[index] = true;
                }

                // Throws if no index field carries the separator field's label.
                int separatorIndex = this.GetIndex(indexLabels, separateField);
                for (int document = 0; document < batch.DocumentCount; document++)
                {
                    // Source documents are fetched by FirstDocumentNumber plus their offset.
                    MisaRoLib.ICbDocument doc = batch.GetDocument(document + batch.FirstDocumentNumber);
                    for (int page = 1; page <= doc.PageCount; page++)
                    {
                        // A 0-based running page position across the batch: 0 marks the very first
                        // page, and pageCount + 1 is the 1-based batch page number handed to the
                        // rules.
                        pageCount++;
                        // blankValues serves as the out target of the lookup below, so each lookup
                        // overwrites it. Rules are skipped only for sheets already recorded; a
                        // sheet whose earlier page was not recorded is evaluated again on its next
                        // page, so a back page can still make it a separator.
                        Kofax.Eclipse.Base.IPage p = doc.GetPage(page);
                        // Only need to apply rules once per sheet
                        if (!sheetIndex.TryGetValue(p.SheetNumber, out blankValues))
                        {
                            // Initialize these for every new sheet
                            MisaRoLib.IndexInfo[] copyValues = new MisaRoLib.IndexInfo[indexCount];
                            // Each evaluation starts from the source document's index values,
                            // copied into new IndexInfo objects.
                            for (int index = 0; index < indexCount; index++)
                                copyValues[index] = new MisaRoLib.IndexInfo(indexLabels[index], doc.GetIndexDataValue(index));
                            // p.Number - 1 is passed and ApplyRules adds 1 back, so rules see the
                            // page's own number.
                            this.ApplyRules(exporting, progressSettings, progressLevel, pageCount + 1, doc, p.Number - 1, separateRules, ref copyValues);

                            // Values of the separator field joined by spaces; any non-empty result
                            // makes this sheet a separator.
                            string separatorValue = copyValues[separatorIndex].AllValues(" ");
                            // The first batch page is always recorded, so a current document
                            // exists before any unrecorded sheet is appended below. With
                            // keepExpressDocuments the first page of each source document also
                            // starts a document, which keeps the source boundaries.
                            if (0 == pageCount || !string.IsNullOrEmpty(separatorValue) || (keepExpressDocuments && 1 == page))
                            {
                                // save separator indexes, even if the separator index value is invalid
                                // separator index value may be invalid if there was no value found to replace the token
                                blankValues = new string[indexCount];
                                for (int index = 0; index < indexCount; index++)
                                    blankValues[index] = copyValues[index].AllValues("\n");
                                sheetIndex.Add(p.SheetNumber, blankValues);
                            }
                        }
                        // else already added
                    }
                }
            }
            finally
            {
                for (int index = 0; index < rules.Length; index++)
                {
                    if (running[index])
                    {
                        MisaRoLib.IExtractRule rule = rules[index];
                        rule.EndExtract();
                        running[index] = false;
                    }
                }
            }

            // Second pass: separated collects finished documents, separatedDocument is the one
            // being filled, and separatedDocSheet is the sheet that started it.
            System.Collections.Generic.List<MisaRoLib.ICbDocument> separated = new System.Collections.Generic.List<MisaRoLib.ICbDocument>();
            DocumentAppendPage separatedDocument = null;
            int separatedDocSheet = -1;
            for (int document = 0; document < batch.DocumentCount; document++)
            {
                MisaRoLib.ICbDocument doc = batch.GetDocument(document + batch.FirstDocumentNumber);
                int page = 1;
                while (page <= doc.PageCount)
                {
                    // Collects the run of consecutive pages with the same sheet number into
                    // sheetPageStart..sheetPageEnd. The loop always advances at least one page:
                    // for pages on sheets 4, 4, 5 the first run is pages 1-2 and the next is page
                    // 3.
                    int sheetPageStart = page;
                    Kofax.Eclipse.Base.IPage p = doc.GetPage(page);
                    int next = page;
                    do
                    {
                        next = page + 1;
                        page = next;
                    } while (next <= doc.PageCount && p.SheetNumber == doc.GetPage(page).SheetNumber);
                    int sheetPageEnd = page - 1;
                    // An unrecorded sheet continues the current document with all its pages.
                    if (!sheetIndex.ContainsKey(p.SheetNumber))
                    {
                        this.AppendPages(separatedDocument, doc, sheetPageStart, sheetPageEnd);
                    }
                    else
                    {
                        // Separate-after: the separator sheet's pages are appended to the current
                        // document, or to a new one when none exists yet, before the check below
                        // closes that document.
                        if (separateAfter)
                        {
                            // has to be one page
                            // if only return one at a time it won't work
                            if (null == separatedDocument)
                            {
                                // start a new document
                                separatedDocument = new DocumentAppendPage(separated.Count + 1, indexIds, indexLabels, sheetIndex[p.SheetNumber]);
                                separatedDocSheet = p.SheetNumber;
                            }
                            this.AppendPages(separatedDocument, doc, sheetPageStart, sheetPageEnd);
                        }
                        // A recorded sheet other than the one that started the current document
                        // closes it, if it has pages, and opens a new document carrying this
                        // sheet's index values. In separate-after mode that new document starts
                        // empty and takes the following sheets.
                        if (separatedDocSheet != p.SheetNumber)
                        {
                            // start a new document
                            if ((null != separatedDocument) && (0 < separatedDocument.PageCount))
                            {
                                separated.Add(separatedDocument);
                            }
                            // Numbered by how many documents were kept so far, so numbers stay
                            // 1-based and consecutive even when an empty document is discarded.
                            separatedDocument = new DocumentAppendPage(separated.Count + 1, indexIds, indexLabels, sheetIndex[p.SheetNumber]);
                            separatedDocSheet = p.SheetNumber;
                        }
                        if (!separateAfter)
                        {
                            // for separate before only
                            if (deleteSeparator)
                            {
                                if (MetaToolSettings.DeleteSeparatorSide.Front == separatorSide)
                                {
                                    // delete first separator page
                                    sheetPageStart++;
                                }
                                else if (MetaToolSettings.DeleteSeparatorSide.Back == separatorSide && sheetPageEnd > sheetPageStart)
                                {
                                    // delete last separator page
                                    sheetPageEnd = sheetPageStart;
                                }
                                else
                                {
                                    // delete entire document if separator page is single page
                                    sheetPageStart = sheetPageEnd + 1;
                                }
                            }
                            // Don't add a document with zero pages
                            if (sheetPageStart <= sheetPageEnd)
                            {
                                this.AppendPages(separatedDocument, doc, sheetPageStart, sheetPageEnd);
                            }
                        }
                    }
                }
            }
            // Add the last document
            if ((null != separatedDocument) && (0 < separatedDocument.PageCount))
            {
                separated.Add(separatedDocument);
            }
            // The array is set once here; DocumentCount and GetDocument only read it.
            m_Document = separated.ToArray();
        }

        /// <summary>
        /// Counts pages by asking each source document, e.g. documents of 3 and 2 pages give 5.
        /// </summary>
        static int BatchPageCount(MisaRoLib.ICbBatch batch)
        {
            // Page Count Matters!!! Cannot use batchy.PageCount which does not account for deleted pages.
            int pageCount = 0;
            for (int document = 0; document < batch.DocumentCount; document++)
            {
                MisaRoLib.ICbDocument doc = batch.GetDocument(document + batch.FirstDocumentNumber);
                pageCount += doc.PageCount;
            }
            return pageCount;
        }

        int GetIndex(string[] indexLabels, string name)
        {
            for (int index = 0; index < indexLabels.Length; index++)
            {
                if (name == indexLabels[index])
                    return index;
            }
            throw new System.Exception(string.Format("Cannot find Index field {0}.", name));
        }

        /// <summary>
        /// Runs the rules in array order on one page, each updating indexInfo through ref, so a
        /// later rule sees earlier results. Any exception is rethrown as "Rule &lt;position&gt;,
        /// &lt;name&gt;: &lt;message&gt;" with a 1-based position, and only the original message is
        /// kept.
        /// </summary>
        void ApplyRules(bool exporting,
                        GALRANIA.Common.ProgressSettings progressSettings,
                        string progressLevel,
                        int batchPageNumber,
                        MisaRoLib.ICbDocument document,
                        int pageIndex,
                        MisaRoLib.IExtractRule[] rules,
                        ref MisaRoLib.IndexInfo[] indexInfo)
        {
            int rule = 0;
            string name = string.Empty;
            try
            {
                foreach (MisaRoLib.IExtractRule r in rules)
                {
                    rule++;
                    name = r.Name;
                    // Disabled rules still count toward the rule position; the current time is
                    // passed for both date arguments.
                    if (r.Enabled) r.Apply(exporting, m_Exporters, progressSettings, progressLevel, MisaRoLib.BrowseMode.Separation, m_JobName, m_Batch.Name, m_Batch.DocumentCount, m_BatchPageCount, m_BatchSheetCount, System.DateTime.Now, batchPageNumber, document, System.DateTime.Now, pageIndex + 1, ref indexInfo);
                }
            }
            catch (System.Exception e)
            {
                throw new System.Exception(string.Format("Rule {0}, {1}: {2}", rule, name, e.Message));
            }
        }

        /// <summary>
        /// Adds source pages sheetPageStart through sheetPageEnd inclusive, 1-based; an empty range
        /// adds nothing.
        /// </summary>
        void AppendPages(DocumentAppendPage newDocument, MisaRoLib.ICbDocument sourceDocument, int sheetPageStart, int sheetPageEnd)
        {
            for (int page = sheetPageStart; page <= sheetPageEnd; page++)
            {
                newDocument.Add(sourceDocument.GetPage(page));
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

        /// <summary>
        /// Counts the separated documents, not the source ones.
        /// </summary>
        public int DocumentCount { get { return m_Document.Length; } }

        public int FirstDocumentNumber { get { return m_Batch.FirstDocumentNumber; } }

        public int LastDocumentNumber { get { return m_Batch.FirstDocumentNumber + this.DocumentCount - 1; } }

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
