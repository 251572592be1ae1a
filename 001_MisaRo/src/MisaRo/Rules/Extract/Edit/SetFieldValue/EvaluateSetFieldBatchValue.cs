using System;

namespace MisaRo.Rules.Extract.Edit.SetFieldValue
{
	/// <summary>
	/// The field values of EvaluateSetFieldValue, plus the page number in the batch, for rules
	/// applied page by page.
	/// </summary>
	internal class EvaluateSetFieldBatchValue : EvaluateSetFieldValue
	{
		static EvaluateSetFieldBatchValue m_Instance;

		internal new static EvaluateSetFieldBatchValue Instance => m_Instance ?? ( m_Instance = new EvaluateSetFieldBatchValue() );

		internal override string Label() => "Set field batch value";

		private EvaluateSetFieldBatchValue() : base( true )
		{
		}

		internal string Evaluate( string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime,
			int batchPageNumber, int documentNumber, int documentPageCount, int documentSheetCount, string[] values, string originalFileName )
		{
			Start( values );
			SetValues( lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, documentNumber, documentPageCount, documentSheetCount, originalFileName );
			Set( "<BatchPageNumber>", batchPageNumber );
			return Evaluate( formula );
		}
	}
}
