/*
 * Separation method that wraps the batch in a BatchWithSeparatedDocuments and forwards every Apply
 * argument, but only when a separate field name is given; otherwise the batch is returned as it
 * is.
 */
using System;
using System.Collections.Generic;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo.SeparateDocuments
{
    internal class SeparateIfIndexField : ISeparateMethod
    {
        #region ISeparateMethod

        public Guid Id
        {
            // Each get parses a fresh Guid with a constant value, so identity checks must use
            // Equals.
            get { return new Guid("{13ADDC53-62C5-4480-8A26-97C9C490358A}"); }
        }

        public string Name
        {
            get { return "if index field"; }
        }

        /// <summary>
        /// Nothing is written, because this method has no settings of its own to store.
        /// </summary>
        public void Serialize(Serializer writer)
        {
        }

        public ICbBatch Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings,
                                string progressLevel, string jobName, ICbBatch batch, string separateField, bool deleteSeparator,
                                bool separateAfter, MetaToolSettings.DeleteSeparatorSide separatorSide,
                                bool keepExpressDocuments, IExtractRule[] separateRules)
        {
            // With a null or empty field name no wrapper is built and the caller gets the same
            // batch object back, so separation by field is skipped entirely.
            if (!String.IsNullOrEmpty(separateField))
                return new BatchWithSeparatedDocuments(exporting, exporters, progressSettings, progressLevel, jobName, batch, separateField,
                                                    deleteSeparator, separateAfter, separatorSide, keepExpressDocuments, separateRules);
            return batch;
        }

        #endregion

        public override string ToString() { return this.Name; }
    }
}
