using System;
using System.Collections.Generic;
using GALRANIA.Common;

namespace MisaRo.Rules.Extract.Message.ShowProgress
{
	/// <summary>
	/// The progress message shown for each document: text with tags for the batch, the document
	/// number and page count, the export time and the index values.
	/// </summary>
	internal class EvaluateDescriptionDocument : EvaluateValues
	{
		static EvaluateDescriptionDocument m_Instance;

		internal static EvaluateDescriptionDocument Instance => m_Instance ?? ( m_Instance = new EvaluateDescriptionDocument( "Document number", "Document page count" ) );

		internal override string Label() => "Progress of a document";

		protected EvaluateDescriptionDocument( string numberText, string countText )
		{
			List<EvaluateOption> options = new List<EvaluateOption>();
			AddClear( options );
			options.Add( Item( string.Empty, "Batch name", "{Batch name}", string.Empty, "<BatchName>" ) );
			options.Add( Item( string.Empty, "Batch document count", "{Batch document count}", string.Empty, "<BatchDocumentCount>" ) );
			options.Add( Item( string.Empty, numberText, "{" + numberText + "}", string.Empty, "<Number>" ) );
			options.Add( Item( string.Empty, countText, "{" + countText + "}", string.Empty, "<PageCount>" ) );
			AddTime( options, "Export time" );
			AddIndexValues( options );
			SetOptions( options );
		}

		/// <summary>
		/// number is the document number (the page number in the batch for the batch message) and
		/// pageCount the page count of the document (of the batch).
		/// </summary>
		internal string Evaluate( string text, string batchName, int batchDocumentCount, DateTime batchExportTime, int number, int pageCount, List<string> indexValues )
		{
			Start( indexValues );
			Set( "<BatchName>", batchName );
			Set( "<BatchDocumentCount>", batchDocumentCount );
			Set( "<Number>", number );
			Set( "<PageCount>", pageCount );
			SetTime( batchExportTime );
			return Evaluate( text );
		}
	}
}
