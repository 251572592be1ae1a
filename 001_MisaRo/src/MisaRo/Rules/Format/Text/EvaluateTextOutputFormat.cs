using System;
using System.Collections.Generic;
using System.Text;
using GALRANIA.Common;

namespace MisaRo.Rules.Format.Text
{
	/// <summary>
	/// A text layout: literal text with tags that each take one character of the value, and one
	/// tag that takes the characters left over. Near alignment fills the character tags from the
	/// start of the value, Far from its end; for "(&lt;Char&gt;&lt;Char&gt;) &lt;Rest&gt;" the
	/// value "0612345" gives "(06) 12345".
	/// </summary>
	internal class EvaluateTextOutputFormat : EvaluateValues
	{
		static EvaluateTextOutputFormat m_Instance;

		internal static EvaluateTextOutputFormat Instance => m_Instance ?? ( m_Instance = new EvaluateTextOutputFormat() );

		internal override string Label() => "Text output format";

		private EvaluateTextOutputFormat()
		{
			List<EvaluateOption> options = new List<EvaluateOption>();
			AddClear( options );
			options.Add( Item( string.Empty, "One character", "{?}", "The next character of the value", "<Char>" ) );
			options.Add( Item( string.Empty, "The other characters", "{*}", "The characters no other tag takes", "<Rest>" ) );
			SetOptions( options );
		}

		internal static string Evaluate( string outputFormat, CRuleFormatText.Alignment hAlignment, string value )
		{
			string[] pieces = Pieces( outputFormat );
			int charCount = 0;
			for( int i = 1 ; i < pieces.Length ; i += 2 )
			{
				if( "<Char>" == pieces[ i ] )
					charCount++;
				else if( "<Rest>" != pieces[ i ] && "<Quote>" != pieces[ i ] )
					throw new Exception( string.Format( "Unexpected text tag {0}", pieces[ i ] ) );
			}
			// With Far alignment the characters that do not fill the tags are missing at the
			// start, with Near at the end; the rest sits where the Rest tag is.
			int restLength = Math.Max( 0, value.Length - charCount );
			int missing = Math.Max( 0, charCount - value.Length );
			int skipTags = CRuleFormatText.Alignment.Far == hAlignment ? missing : 0;
			int position = 0, tag = 0;
			StringBuilder result = new StringBuilder();
			for( int i = 0 ; i < pieces.Length ; i++ )
			{
				if( 0 == i % 2 )
					result.Append( pieces[ i ] );
				else if( "<Quote>" == pieces[ i ] )
					result.Append( '"' );
				else if( "<Rest>" == pieces[ i ] )
				{
					result.Append( value, position, restLength );
					position += restLength;
					restLength = 0;
				}
				else if( skipTags <= tag++ && position < value.Length )
				{
					if( 0 < restLength && CRuleFormatText.Alignment.Far == hAlignment && !outputFormat.Contains( "<Rest>" ) )
					{
						// Far without a Rest tag: the leading characters that have no tag are dropped.
						position += restLength;
						restLength = 0;
					}
					result.Append( value[ position++ ] );
				}
			}
			return result.ToString();
		}
	}
}
