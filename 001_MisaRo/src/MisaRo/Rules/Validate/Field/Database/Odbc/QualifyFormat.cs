/*
 * Default and None share the value zero, so either name means the same choice.
 */
namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
	internal enum QualifyFormat
	{
		Default = 0, None = Default,
		OrderByTable = 1,
		OrderBySchema = 2
	}
}
