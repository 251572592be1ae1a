using System;
using System.Collections.Generic;
using System.Globalization;
using GALRANIA.Common;

namespace MisaRo.Rules
{
	/// <summary>
	/// Date formats: literal text with tags for the year, month and day. The input format reads a
	/// date from a value; the output format (EvaluateDateOutputFormat) writes one.
	/// </summary>
	internal class EvaluateDateInputFormat : EvaluateValues
	{
		static EvaluateDateInputFormat m_Instance;

		internal static EvaluateDateInputFormat Instance => m_Instance ?? ( m_Instance = new EvaluateDateInputFormat() );

		internal override string Label() => "Date input format";

		protected EvaluateDateInputFormat()
		{
			List<EvaluateOption> options = new List<EvaluateOption>();
			options.Add( Item( string.Empty, "Clear", string.Empty, string.Empty, string.Empty ) );
			options.Add( Separator() );
			options.Add( Item( string.Empty, "Year, 4 digits", "{YYYY}", string.Empty, "<XXXX>" ) );
			options.Add( Item( string.Empty, "Year, 2 digits", "{YY}", string.Empty, "<XX>" ) );
			options.Add( Separator() );
			options.Add( Item( string.Empty, "Month, 2 digits", "{MM}", string.Empty, "<NN>" ) );
			options.Add( Item( string.Empty, "Month, 1 or 2 digits", "{M}", string.Empty, "<N>" ) );
			options.Add( Item( string.Empty, "Month, short name", "{MMM}", string.Empty, "<NNN>" ) );
			options.Add( Item( string.Empty, "Month, name", "{MMMM}", string.Empty, "<NNNN>" ) );
			options.Add( Separator() );
			options.Add( Item( string.Empty, "Day, 2 digits", "{DD}", string.Empty, "<EE>" ) );
			options.Add( Item( string.Empty, "Day, 1 or 2 digits", "{D}", string.Empty, "<E>" ) );
			options.Add( Separator() );
			foreach( string text in new string[] { "/", "-", ".", " " } )
				options.Add( Item( string.Empty, string.Format( "'{0}'", text ), text, string.Empty, string.Empty ) );
			SetOptions( options );
		}

		/// <summary>
		/// Longest text a tag reads, for the length checks of the date field.
		/// </summary>
		internal int OptionLength( string tag )
		{
			switch( tag )
			{
				case "<XXXX>": return 4;
				case "<XX>": case "<NN>": case "<N>": case "<EE>": case "<E>": return 2;
				case "<Quote>": return 1;
				case "<NNN>": return Longest( CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames );
				case "<NNNN>": return Longest( CultureInfo.CurrentCulture.DateTimeFormat.MonthNames );
			}
			throw new Exception( string.Format( "Unexpected date tag {0}", tag ) );
		}

		static int Longest( string[] names )
		{
			int length = 0;
			foreach( string name in names )
				length = Math.Max( length, name.Length );
			return length;
		}

		/// <summary>
		/// Reads a date from the start of value; chars is the count of characters read, so the
		/// caller can tell trailing text. A part the format lacks is taken from 1 January of this
		/// year. Throws when the value does not match the format or is no date.
		/// </summary>
		internal DateTime Evaluate( string sourceFormat, string value, out int chars )
		{
			DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
			int year = DateTime.Now.Year, month = 1, day = 1;
			int position = 0;
			string[] pieces = Pieces( sourceFormat );
			for( int i = 0 ; i < pieces.Length ; i++ )
			{
				string piece = pieces[ i ];
				if( 0 == i % 2 || "<Quote>" == piece )
				{
					if( "<Quote>" == piece )
						piece = "\"";
					if( value.Length < position + piece.Length || 0 != string.Compare( value, position, piece, 0, piece.Length, StringComparison.CurrentCultureIgnoreCase ) )
						throw new Exception( "The value does not match the date format." );
					position += piece.Length;
					continue;
				}
				switch( piece )
				{
					case "<XXXX>":
						year = Number( value, ref position, 4 );
						break;
					case "<XX>":
						year = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear( Number( value, ref position, 2 ) );
						break;
					case "<NN>":
					case "<N>":
						month = Number( value, ref position, 2 );
						break;
					case "<NNN>":
						month = MonthName( value, ref position, info.AbbreviatedMonthNames );
						break;
					case "<NNNN>":
						month = MonthName( value, ref position, info.MonthNames );
						break;
					case "<EE>":
					case "<E>":
						day = Number( value, ref position, 2 );
						break;
					default:
						throw new Exception( string.Format( "Unexpected date tag {0}", piece ) );
				}
			}
			chars = position;
			return new DateTime( year, month, day );
		}

		static int Number( string value, ref int position, int maximumDigits )
		{
			int start = position;
			while( position < value.Length && position - start < maximumDigits && char.IsDigit( value[ position ] ) )
				position++;
			if( start == position )
				throw new Exception( "A digit is expected." );
			return int.Parse( value.Substring( start, position - start ), CultureInfo.InvariantCulture );
		}

		/// <summary>
		/// The longest month name the value starts with, so "June" is not read as "Jun".
		/// </summary>
		static int MonthName( string value, ref int position, string[] names )
		{
			int month = 0, length = 0;
			for( int i = 0 ; i < 12 ; i++ )
			{
				string name = names[ i ];
				if( length < name.Length && value.Length >= position + name.Length && 0 == string.Compare( value, position, name, 0, name.Length, StringComparison.CurrentCultureIgnoreCase ) )
				{
					month = i + 1;
					length = name.Length;
				}
			}
			if( 0 == month )
				throw new Exception( "A month name is expected." );
			position += length;
			return month;
		}
	}
}
