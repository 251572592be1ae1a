/*
 * Enumerates four count styles; Limit is zero, so it is the default value.
 */
namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
	internal enum CountFormat
	{
		Limit = 0,
		RowNum = 1,
		Top = 2,
		Fetch = 3
	}
}
