using System;
using System.Globalization;

namespace MisaRo.Rules
{
	/// <summary>
	/// Writes a date with the tags of EvaluateDateInputFormat.
	/// </summary>
	internal class EvaluateDateOutputFormat : EvaluateDateInputFormat
	{
		static EvaluateDateOutputFormat m_Instance;

		internal new static EvaluateDateOutputFormat Instance => m_Instance ?? ( m_Instance = new EvaluateDateOutputFormat() );

		internal override string Label() => "Date output format";

		internal string Evaluate( string outputFormat, DateTime date )
		{
			Start( null );
			CultureInfo culture = CultureInfo.CurrentCulture;
			Set( "<XXXX>", date.ToString( "yyyy", culture ) );
			Set( "<XX>", date.ToString( "yy", culture ) );
			Set( "<NN>", date.ToString( "MM", culture ) );
			Set( "<N>", date.ToString( "%M", culture ) );
			Set( "<NNN>", date.ToString( "MMM", culture ) );
			Set( "<NNNN>", date.ToString( "MMMM", culture ) );
			Set( "<EE>", date.ToString( "dd", culture ) );
			Set( "<E>", date.ToString( "%d", culture ) );
			return Evaluate( outputFormat );
		}
	}
}
