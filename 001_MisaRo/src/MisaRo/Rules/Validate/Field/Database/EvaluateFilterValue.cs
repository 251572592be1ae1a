/*
 * Builds the value a database lookup filters a column with, from text with tags. The private
 * constructor registers one option per tag, and Evaluate sets each tag's value for one document
 * before replacing the tags in the text. A single instance is made on first use and shared.
 */
using System;
using System.Collections.Generic;
using GALRANIA.Common;

namespace MisaRo.Rules.Validate.Field.Database
{
	/// <summary>
	/// The value a database lookup filters a column with: text with tags for the batch, the
	/// document, the export time and the index values.
	/// </summary>
	internal class EvaluateFilterValue : EvaluateValues
	{
		static EvaluateFilterValue m_Instance;

		internal static EvaluateFilterValue Instance => m_Instance ?? ( m_Instance = new EvaluateFilterValue() );

		internal override string Label() => "Filter value";

		private EvaluateFilterValue()
		{
			List<EvaluateOption> options = new List<EvaluateOption>();
			AddClear( options );
			// The last argument of each item is the tag that Evaluate sets under the same name, so
			// renaming a tag means changing both places.
			options.Add( Item( string.Empty, "Batch name", "{Batch name}", string.Empty, "<BatchName>" ) );
			options.Add( Item( string.Empty, "Document number", "{Document number}", string.Empty, "<DocumentNumber>" ) );
			options.Add( Item( string.Empty, "Document page count", "{Document page count}", string.Empty, "<DocumentPageCount>" ) );
			options.Add( Item( string.Empty, "Original file name", "{Original file name}", string.Empty, "<OriginalFileName>" ) );
			AddTime( options, "Export time" );
			AddIndexValues( options );
			SetOptions( options );
		}

		internal string Evaluate( string text, string batchName, DateTime exportStart, int documentNumber, int documentPageCount, string[] indexFieldValues, string originalFileName )
		{
			// The text is evaluated last, after Start has received the index values and every tag
			// and the time have been set for this document.
			Start( indexFieldValues );
			Set( "<BatchName>", batchName );
			Set( "<DocumentNumber>", documentNumber );
			Set( "<DocumentPageCount>", documentPageCount );
			Set( "<OriginalFileName>", originalFileName );
			SetTime( exportStart );
			return Evaluate( text );
		}
	}
}
