/*
 * Two terminator choices; None is zero and so the default value of the enum.
 */
namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
	internal enum TerminatorFormat
	{
		None = 0,
		Semicolon = 1
	}
}
