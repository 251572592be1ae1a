/*
 * Separation method whose Apply wraps the incoming batch in a BatchWithSeparatedPages and passes
 * on only the export flag and the exporters; the field, separator, progress and rule arguments are
 * ignored.
 */
using System;
using System.Collections.Generic;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo.SeparateDocuments
{
    internal class SeparateEveryPage : ISeparateMethod
    {
        #region ISeparateMethod

        /// <summary>
        /// Each get builds a new Guid, but always with the same value, so comparisons must use
        /// Equals.
        /// </summary>
        public Guid Id { get { return new Guid("{A5FEBECC-4321-4cdb-A379-827AD2FB9AEF}"); } }
        public string Name { get { return "every page"; } }

        /// <summary>
        /// Writes nothing, because this method has no settings of its own.
        /// </summary>
        public void Serialize(Serializer writer) {}

        public ICbBatch Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, string jobName,
                              ICbBatch batch, string separateField, bool deleteSeparator, bool separateAfter,
                              MetaToolSettings.DeleteSeparatorSide separatorSide, bool keepExpressDocuments,
                              IExtractRule[] separateRules) { return new BatchWithSeparatedPages(exporting, exporters, batch); }

        #endregion

        public override string ToString() { return this.Name; }
    }
}
