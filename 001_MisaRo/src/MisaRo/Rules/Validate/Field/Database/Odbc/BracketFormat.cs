/*
 * Enumerates two bracket choices: None, which is zero and so the default, and Square.
 */
namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
	internal enum BracketFormat
	{
		None = 0,
		Square = 1
	}
}
