/*
 * Wraps a batch as a filtered view that keeps only the pages whose chosen index field passes an
 * empty or not-empty test after the extract rules have run on that page. The constructor does all
 * of the work. It finds the field by label, starts every rule, walks each document's pages in
 * batch order, applies the enabled rules to a fresh copy of the document's index values, and
 * collects the kept pages into DocumentAppendPage2 wrappers. Rules that were started are ended in
 * a finally block. The ICbBatch members then report the kept documents and page totals and pass
 * the other properties through to the original batch.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo
{
	internal class BatchWithDeletedPages : ICbBatch
	{
		private readonly IList<IExporter> m_Exporters;
		private readonly string m_JobName;
		private readonly ICbBatch m_Batch;
		private readonly int m_BatchSheetCount;
		private readonly int m_BatchPageCount;
		private readonly ICbDocument[] m_Document;
		/// <summary>
		/// Sum of kept pages over all kept documents. It is reported as the total, page and colour
		/// counts, while the bitonal and grayscale counts stay at zero.
		/// </summary>
		private readonly int m_TotalImagesCount;
		
		internal BatchWithDeletedPages(bool exporting, IList<IExporter> exporters, GALRANIA.Common.ProgressSettings progressSettings,
									   string progressLevel, string jobName, ICbBatch batch, string deletePageField, int deletePageFieldCondition, IExtractRule[] separateRules)
		{
			// This check runs before any rule is started, so a missing field needs no cleanup.
			if (string.IsNullOrEmpty(deletePageField))
				throw new Exception("No delete page field selected.");
			m_Exporters = exporters;
			m_JobName = jobName;
			m_Batch = batch;
			m_BatchSheetCount = GALRANIA.Common.Utilities.BatchSheetCount(m_Batch);
			m_BatchPageCount = BatchPageCount(m_Batch);
			m_TotalImagesCount = 0;

			int idxCount = batch.IndexFieldCount;
			string[] indexLabels = new string[idxCount];
			for (int i = 0; i < idxCount; i++)
				indexLabels[i] = batch.GetIndexField(i).Label;
			// The label must match exactly, and the first match wins. GetIndex throws if no field
			// has that label.
			int idxDelPage = GetIndex(indexLabels, deletePageField);

			List<ICbDocument> doc = new List<ICbDocument>();

			IExtractRule[] rules = separateRules;
			// Only rules whose StartExtract succeeded get EndExtract. If the third rule throws
			// while starting, the finally block ends just the first two.
			bool[] rulesStarted = new bool[rules.Length];
			// The counter starts at -1 so the first page becomes 0, and it is passed on as +1,
			// making it 1-based across the whole batch. For documents of 3 and 2 pages, the second
			// document's first page is batch page 4.
			int batchPageNumber = -1;
			try
			{
				for (int i = 0; i < rules.Length; i++)
				{
					IExtractRule r = rules[i];
					r.StartExtract();
					rulesStarted[i] = true;
				}

				for (int docNum = 0; docNum < batch.DocumentCount; docNum++)
				{
					ICbDocument oldDoc = batch.GetDocument(docNum + batch.FirstDocumentNumber);
					DocumentAppendPage2 newDoc = new DocumentAppendPage2(oldDoc);
					for (int pageNum = 1; pageNum <= oldDoc.PageCount; pageNum++)
					{
						batchPageNumber++;
						IPage page = oldDoc.GetPage(pageNum);

						// The index values are rebuilt from the document for every page, so
						// changes a rule makes while handling one page do not carry over to the
						// next.
						IndexInfo[] idxInfo = new IndexInfo[idxCount];
						for (int i = 0; i < idxCount; i++)
							idxInfo[i] = new IndexInfo(indexLabels[i], oldDoc.GetIndexDataValue(i));
						// The page index is passed 0-based here, and ApplyRules adds 1 back before
						// handing it to each rule.
						ApplyRules(exporting, progressSettings, progressLevel, batchPageNumber + 1, oldDoc, page.Number - 1, separateRules, ref idxInfo);
						// Page.Number is 1-based:
						string val = idxInfo[idxDelPage].AllValues(" ");
						// Condition 0 keeps pages whose field is empty, and 1 keeps pages whose
						// field is not empty. With any other value no page is kept, and every
						// document is dropped.
						if ((0 == deletePageFieldCondition && string.IsNullOrEmpty(val) || // empty
								1 == deletePageFieldCondition && !string.IsNullOrEmpty(val))) // not empty
							newDoc.Add(oldDoc.GetPage(pageNum));
					}
					// Documents with no kept pages are left out, so DocumentCount can be smaller
					// than in the original batch.
					if (0 < newDoc.PageCount)
					{
						doc.Add(newDoc);
						m_TotalImagesCount += newDoc.PageCount;
					}
				}
			}
			finally
			{
				for (int i = 0; i < rules.Length; i++)
				{
					if (rulesStarted[i])
					{
						IExtractRule r = rules[i];
						r.EndExtract();
						rulesStarted[i] = false;
					}
				}
			}

			m_Document = doc.ToArray();
		}
		/// <summary>
		/// Counts the pages of the unfiltered batch. The rules receive this number as the batch
		/// total.
		/// </summary>
		private static int BatchPageCount(ICbBatch batch)
		{
			int n = 0;
			for (int d = 0; d < batch.DocumentCount; d++)
			{
				ICbDocument doc = batch.GetDocument(d + batch.FirstDocumentNumber);
				n += doc.PageCount;
			}
			return n;
		}
		private int GetIndex(string[] indexLabels, string name)
		{
			for (int i = 0; i < indexLabels.Length; i++)
				if (name == indexLabels[i])
					return i;
			throw new Exception(string.Format("Cannot find Index field {0}.", name));
		}
		/// <summary>
		/// Runs the enabled rules in array order, and each rule may rewrite indexInfo for the ones
		/// after it. Any failure is rethrown with the rule's 1-based position, which also counts
		/// disabled rules, and its name, for example "Rule 2, X: message".
		/// </summary>
		private void ApplyRules(bool exporting, GALRANIA.Common.ProgressSettings progressSettings, string progressLevel, int batchPageNumber, ICbDocument document, int pageIndex, IExtractRule[] rules, ref IndexInfo[] indexInfo)
		{
			int seq = 0;
			string name = string.Empty;
			try
			{
				foreach (IExtractRule rule in rules)
				{
					seq++;
					name = ((IRule)rule).Name;
					if (((IRule)rule).Enabled)
						rule.Apply(exporting, m_Exporters, progressSettings, progressLevel, MisaRoLib.BrowseMode.Page, m_JobName, m_Batch.Name, m_Batch.DocumentCount, m_BatchPageCount, m_BatchSheetCount, DateTime.Now, batchPageNumber, document, DateTime.Now, pageIndex + 1, ref indexInfo);
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Rule {0}, {1}: {2}", seq, name, ex.Message));
			}
		}

		// ICbBatch:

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
		public int DocumentCount
		{
			get { return m_Document.Length; }
		}
		public int FirstDocumentNumber
		{
			get { return m_Batch.FirstDocumentNumber; }
		}
		public int LastDocumentNumber
		{
			// Derived from the kept count: with FirstDocumentNumber 1 and 4 kept documents, this
			// gives 4.
			get { return m_Batch.FirstDocumentNumber + DocumentCount - 1; }
		}
		public ICbDocument GetDocument(int docNumber)
		{
			// Document number 1 maps to the first kept document in the array.
			return m_Document[docNumber - 1];
		}
		public int BitonalImagesCount
		{
			get { return 0; }
		}
		public int ColorImagesCount
		{
			get { return m_TotalImagesCount; }
		}
		public int GrayscaleImagesCount
		{
			get { return 0; }
		}
		public int ManuallyDeletedPagesCount
		{
			get { return m_Batch.ManuallyDeletedPagesCount; }
		}
		public int TotalImagesCount
		{
			get { return m_TotalImagesCount; }
		}
		public int TotalPagesCount
		{
			get { return m_TotalImagesCount; }
		}
		public int VRSDeletedPagesCount
		{
			get { return m_Batch.VRSDeletedPagesCount; }
		}
	}
}
