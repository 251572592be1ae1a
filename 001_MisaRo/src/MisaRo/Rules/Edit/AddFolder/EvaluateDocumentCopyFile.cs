using System;
using System.Collections.Generic;
using GALRANIA.Common;

namespace MisaRo.Rules.Edit.AddFolder
{
	/// <summary>
	/// A file or folder path built from the batch name, the document, the time and the index
	/// values; checked as a Windows path.
	/// </summary>
	internal class EvaluateDocumentCopyFile : EvaluateValues
	{
		static EvaluateDocumentCopyFile m_Instance;

		internal static EvaluateDocumentCopyFile Instance => m_Instance ?? ( m_Instance = new EvaluateDocumentCopyFile() );

		internal override string Label() => "Document file";

		internal override Syntax SyntaxCheck() => Syntax.WindowsPath;

		private EvaluateDocumentCopyFile()
		{
			List<EvaluateOption> options = new List<EvaluateOption>();
			options.Add( Item( string.Empty, "Clear", string.Empty, string.Empty, string.Empty ) );
			options.Add( Separator() );
			options.Add( Item( string.Empty, "Folder separator", "\\", string.Empty, string.Empty ) );
			options.Add( Separator() );
			options.Add( Item( string.Empty, "Batch name", "{Batch name}", string.Empty, "<BatchName>" ) );
			options.Add( Item( string.Empty, "Document number", "{Document number}", string.Empty, "<DocumentNumber>" ) );
			options.Add( Item( string.Empty, "Document page count", "{Document page count}", string.Empty, "<DocumentPageCount>" ) );
			AddTime( options, "Time" );
			AddIndexValues( options );
			SetOptions( options );
		}

		internal string Evaluate( string text, string batchName, DateTime time, int documentNumber, int documentPageCount, List<string> indexValues )
		{
			Start( indexValues );
			Set( "<BatchName>", batchName );
			Set( "<DocumentNumber>", documentNumber );
			Set( "<DocumentPageCount>", documentPageCount );
			SetTime( time );
			return Evaluate( text );
		}
	}
}
