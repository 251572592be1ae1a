using System;
using System.Collections.Generic;
using MisaRoLib;
using System.Windows.Forms;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Validate
{
    /// <summary>
    /// Presents a batch that has passed validation as an ordinary ICbBatch: the constructor runs
    /// the validation rules and the dialog, and every member afterwards reads from the batch the
    /// dialog hands back.
    /// </summary>
    class BatchValidated: ICbBatch
    {
        /// <summary>
        /// Set from the dialog's Batch property rather than from the batch passed to the
        /// constructor.
        /// </summary>
        private readonly ICbBatch m_Batch;

        internal BatchValidated(string jobName, ICbBatch batch, string exportId, DateTime exportStart, IList<IExporter> exporters, IValidateRule[] validateRules, bool validateFailedBatch, bool confirmExport, bool showErrorMessage, bool exportInvalidBatches, string errorFieldName, int panelWidth, bool closeProgressDuringValidation)
        {
            // Records which rules had StartValidate succeed, so the finally block calls
            // EndValidate only on those. If the rule at index 1 throws from StartValidate, only
            // the rule at index 0 is ended.
            bool[] started = new bool[validateRules.Length];
            try
            {
                string[] docIdxNames = new string[batch.IndexFieldCount];
                string[] docIdxValues = new string[batch.IndexFieldCount];
                // Index values come only from the first document. For an empty batch each value is
                // String.Empty, while the field labels are still read from the batch.
                ICbDocument cbDoc = batch.DocumentCount == 0 ? null : batch.GetDocument(batch.FirstDocumentNumber);
                for (int i = 0; i < batch.IndexFieldCount; ++i)
                {
                    docIdxNames[i] = batch.GetIndexField(i).Label;
                    docIdxValues[i] = cbDoc == null ? String.Empty : cbDoc.GetIndexDataValue(i);
                }
                int pageCount = GALRANIA.Common.Utilities.BatchPageCount(batch);
                int sheetCount = GALRANIA.Common.Utilities.BatchSheetCount(batch);
                // The same list is passed by ref to each rule in array order. A rule can leave
                // data in it for later rules, or replace the list that later rules receive.
                List<object> listOfShared = new List<object>();
                for (int i = 0; i < validateRules.Length; ++i)
                {
                    IValidateRule validate = validateRules[i];
                    validate.StartValidate(jobName, batch.Name, batch.DocumentCount, pageCount, sheetCount, exportStart, docIdxNames, docIdxValues, ref listOfShared);
                    started[i] = true;
                }
                // The dialog is disposed at the end of this block, after its Batch has been read
                // into m_Batch.
                using (ValidationDialog validDlg = new ValidationDialog(jobName, batch, exportId, validateRules, validateFailedBatch, confirmExport, showErrorMessage, exportInvalidBatches, errorFieldName, panelWidth, closeProgressDuringValidation))
                {
                    // When invalid batches may be exported, this code does not call BatchIsValid
                    // and never shows the dialog, but the batch is still taken from the dialog.
                    // Otherwise the dialog opens only for an invalid batch.
                    if (!exportInvalidBatches)
                    {
                        if (!validDlg.BatchIsValid())
                        {
                            // Any result other than OK aborts construction with an exception. The
                            // finally block still ends the rules that were started.
                            if (System.Windows.Forms.DialogResult.OK != validDlg.ShowDialog())
                            {
                                throw new Exception(@"Export cancelled by user.");
                            }
                        }
                    }
                    m_Batch = validDlg.Batch;
                }
            }
            finally
            {
                // Runs on success, on cancel and on exceptions, so each started rule gets exactly
                // one EndValidate.
                for (int i = 0; i < validateRules.Length; ++i)
                {
                    if (started[i])
                    {
                        IValidateRule validate = validateRules[i];
                        validate.EndValidate();
                        started[i] = false;
                    }
                }
            }
        }

        /// <summary>
        /// This property and every member below forward to m_Batch without change.
        /// </summary>
        public string Name {
            get { return m_Batch.Name; }
        }

        public DateTime CreationDateTime {
            get { return m_Batch.CreationDateTime; }
        }

        public int IndexFieldCount {
            get { return m_Batch.IndexFieldCount; }
        }

        public IIndexField GetIndexField(int position)
        {
            return m_Batch.GetIndexField(position);
        }

        public int DocumentCount {
            get { return m_Batch.DocumentCount; }
        }

        public int FirstDocumentNumber {
            get { return m_Batch.FirstDocumentNumber; }
        }
        public int LastDocumentNumber
        {
            get { return m_Batch.LastDocumentNumber; }
        }

        public ICbDocument GetDocument(int docNumber)
        {
            return m_Batch.GetDocument(docNumber);
        }

        public int BitonalImagesCount
        {
            get { return m_Batch.BitonalImagesCount; }
        }

        public int ColorImagesCount
        {
            get { return m_Batch.ColorImagesCount; }
        }

        public int GrayscaleImagesCount
        {
            get { return m_Batch.GrayscaleImagesCount; }
        }

        public int ManuallyDeletedPagesCount
        {
            get { return m_Batch.ManuallyDeletedPagesCount; }
        }

        public int TotalImagesCount
        {
            get { return m_Batch.TotalImagesCount; }
        }

        public int TotalPagesCount
        {
            get { return m_Batch.TotalPagesCount; }
        }

        public int VRSDeletedPagesCount
        {
            get { return m_Batch.VRSDeletedPagesCount; }
        }
    }

    /// <summary>
    /// Event data holding only the integer Id given at construction.
    /// </summary>
    internal class ValueChangedEventArgs : System.EventArgs
    {
        public readonly int Id;
        internal ValueChangedEventArgs(int id)
        {
            Id = id;
        }
    }
}
