/*
 * Declares a document separation method with an Id and a Name that can write itself through a
 * Serializer. Apply takes a batch, exporters, progress settings, separator options and extract
 * rules, and returns an ICbBatch.
 */
using System;
using System.Collections.Generic;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;
using static MisaRo.MetaToolSettings;

namespace MisaRo.SeparateDocuments
{
	interface ISeparateMethod
	{
		Guid Id { get; }
		string Name { get; }

		void Serialize(Serializer writer);
		ICbBatch Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, string jobName, ICbBatch batch, string separateField, bool deleteSeparator, bool separateAfter, DeleteSeparatorSide separatorSide, bool keepExpressDocuments, IExtractRule[] separateRules);
		string ToString();
	}
}
