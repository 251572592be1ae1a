/*
 * Supplies the fixed list of evaluate options for the mask validation rule through one lazily
 * created instance. The private constructor builds the list once. It starts with sixteen
 * hand-written entries: clear, sample text, an arrow, single-character tokens and five-character
 * tokens. After them come generated tokens for counts 1 to 100 in each of five character classes.
 * Label and Options return stored values and never rebuild them.
 */
using GALRANIA.Common;

namespace MisaRo.Rules;

internal class ValidateMask : ValidateText
{
	/// <summary>
	/// Holds the one instance, created the first time Instance is read.
	/// </summary>
	static ValidateMask m_Instance;

	readonly EvaluateOption[] m_EvaluateOptions;


	internal override string Label() => "Validate Mask";

	internal override EvaluateOption[] Options() => m_EvaluateOptions;


	/// <summary>
	/// Creates the instance on first access and returns that same object afterwards; the
	/// constructor is private, so this is the only way to get one.
	/// </summary>
	internal static ValidateMask Instance => m_Instance ?? ( m_Instance = new ValidateMask() );

	private ValidateMask()
	{
		// These hand-written entries are copied first, so they take indices 0 to 15 of the option
		// list; the entries made only of empty strings sit between the groups.
		EvaluateOption[] firstRange =
		{
			new( string.Empty, string.Empty, "Clear", string.Empty, string.Empty, string.Empty, true ),
			new( string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ),
			new( string.Empty, string.Empty, "My text here", "My text here", "This is an example. You can type in any text you want.", string.Empty, true ),
			new( string.Empty, string.Empty, "→", "→", string.Empty, string.Empty, true ),
			new( string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ),
			new( string.Empty, string.Empty, "Any character", "{?}", string.Empty, "<?1>", true ),
			new( string.Empty, string.Empty, "A letter", "{A}", string.Empty, "<A1>", true ),
			new( string.Empty, string.Empty, "A letter or digit", "{X}", string.Empty, "<X1>", true ),
			new( string.Empty, string.Empty, "A digit", "{9}", string.Empty, "<91>", true ),
			new( string.Empty, string.Empty, "A custom character", "{C}", string.Empty, "<C1>", true ),
			new( string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty ),
			new( string.Empty, string.Empty, "Any 5 characters", "{?[5]}", "After selection, replace 5 by any number", "<?5>", true ),
			new( string.Empty, string.Empty, "5 letters", "{A[5]}", "After selection, replace 5 by any number", "<A5>", true ),
			new( string.Empty, string.Empty, "5 letters or digits", "{X[5]}", "After selection, replace 5 by any number", "<X5>", true ),
			new( string.Empty, string.Empty, "5 digits", "{9[5]}", "After selection, replace 5 by any number", "<95>", true ),
			new( string.Empty, string.Empty, "5 custom characters", "{C[5]}", "After selection, replace 5 by any number", "<C5>", true )
		};
		// The 500 extra slots match the loop below exactly: 100 counts times 5 entries each, so
		// the 516 slots are all filled and none is left null.
		m_EvaluateOptions = new EvaluateOption[firstRange.Length + 500];

		// The counter is declared outside the copy loop so that it ends at 16 and the generated
		// entries continue from there.
		int counter = 0;
		for ( ; counter < firstRange.Length ; counter++ )
			m_EvaluateOptions[counter] = firstRange[counter];

		// Doubled braces in the interpolated strings give literal braces, so i = 3 yields "{A[3]}"
		// and "<A3>"; for i = 1 the last value "<?1>" repeats that of the single-character entry.
		for ( int i = 1 ; i <= 100 ; i++ )
		{
			m_EvaluateOptions[counter++] = new EvaluateOption( string.Empty, string.Empty, string.Empty, $"{{?[{i}]}}", string.Empty, $"<?{i}>" );
			m_EvaluateOptions[counter++] = new EvaluateOption( string.Empty, string.Empty, string.Empty, $"{{A[{i}]}}", string.Empty, $"<A{i}>" );
			m_EvaluateOptions[counter++] = new EvaluateOption( string.Empty, string.Empty, string.Empty, $"{{X[{i}]}}", string.Empty, $"<X{i}>" );
			m_EvaluateOptions[counter++] = new EvaluateOption( string.Empty, string.Empty, string.Empty, $"{{9[{i}]}}", string.Empty, $"<9{i}>" );
			m_EvaluateOptions[counter++] = new EvaluateOption( string.Empty, string.Empty, string.Empty, $"{{C[{i}]}}", string.Empty, $"<C{i}>" );
		}
	}
}
