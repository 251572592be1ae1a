using System;
using System.Collections.Generic;
using GALRANIA.Common;

namespace MisaRo
{
	/// <summary>
	/// Values a rule can set into a field, or compare with: text with tags for the job, batch and
	/// document counts, the export time, the line number of a multi-line value, the original file
	/// name and the other index values.
	/// </summary>
	internal class EvaluateSetFieldValue : EvaluateValues
	{
		static EvaluateSetFieldValue m_Instance;

		internal static EvaluateSetFieldValue Instance => m_Instance ?? ( m_Instance = new EvaluateSetFieldValue( false ) );

		internal override string Label() => "Set field value";

		protected EvaluateSetFieldValue( bool batch )
		{
			List<EvaluateOption> options = new List<EvaluateOption>();
			AddClear( options );
			options.Add( Item( "Batch", "Job name", "{Job name}", string.Empty, "<JobName>" ) );
			options.Add( Item( "Batch", "Batch name", "{Batch name}", string.Empty, "<BatchName>" ) );
			options.Add( Item( "Batch", "Document count", "{Batch document count}", string.Empty, "<BatchDocumentCount>" ) );
			options.Add( Item( "Batch", "Page count", "{Batch page count}", string.Empty, "<BatchPageCount>" ) );
			options.Add( Item( "Batch", "Sheet count", "{Batch sheet count}", string.Empty, "<BatchSheetCount>" ) );
			if( batch )
				options.Add( Item( "Batch", "Page number", "{Batch page number}", "Number of the page in the batch", "<BatchPageNumber>" ) );
			options.Add( Item( "Document", "Document number", "{Document number}", string.Empty, "<DocumentNumber>" ) );
			options.Add( Item( "Document", "Page count", "{Document page count}", string.Empty, "<DocumentPageCount>" ) );
			options.Add( Item( "Document", "Sheet count", "{Document sheet count}", string.Empty, "<DocumentSheetCount>" ) );
			options.Add( Item( "Document", "Original file name", "{Original file name}", string.Empty, "<OriginalFileName>" ) );
			options.Add( Item( "Line", "Line number", "{Line number}", "Number of the line of a multi-line value", "<LineNumber>" ) );
			for( int digits = 2 ; digits <= 4 ; digits++ )
				options.Add( Item( "Line", string.Format( "Line number, {0} digits", digits ), string.Format( "{{Line number {0}}}", digits ), "With leading zeros", string.Format( "<LineNumberWithZero{0}>", digits ) ) );
			AddTime( options, "Export time" );
			AddIndexValues( options );
			SetOptions( options );
		}

		internal string Evaluate( string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime,
			int documentNumber, int documentPageCount, int documentSheetCount, string[] indexValues, string originalFileName )
		{
			Start( indexValues );
			SetValues( lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, documentNumber, documentPageCount, documentSheetCount, originalFileName );
			return Evaluate( formula );
		}

		protected void SetValues( int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime,
			int documentNumber, int documentPageCount, int documentSheetCount, string originalFileName )
		{
			Set( "<JobName>", jobName );
			Set( "<BatchName>", batchName );
			Set( "<BatchDocumentCount>", batchDocumentCount );
			Set( "<BatchPageCount>", batchPageCount );
			Set( "<BatchSheetCount>", batchSheetCount );
			Set( "<DocumentNumber>", documentNumber );
			Set( "<DocumentPageCount>", documentPageCount );
			Set( "<DocumentSheetCount>", documentSheetCount );
			Set( "<OriginalFileName>", originalFileName );
			Set( "<LineNumber>", lineNumber );
			for( int digits = 2 ; digits <= 4 ; digits++ )
				Set( string.Format( "<LineNumberWithZero{0}>", digits ), lineNumber.ToString( new string( '0', digits ) ) );
			SetTime( batchExportTime );
		}

		/// <summary>
		/// The same, for callers that pass one more argument (null); it adds nothing.
		/// </summary>
		internal string Evaluate( string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime,
			int documentNumber, int documentPageCount, int documentSheetCount, string[] indexValues, string originalFileName, object unused )
		{
			return Evaluate( formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, documentNumber, documentPageCount, documentSheetCount, indexValues, originalFileName );
		}
	}
}
