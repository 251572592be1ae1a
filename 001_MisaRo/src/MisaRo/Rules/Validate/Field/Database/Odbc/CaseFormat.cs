/*
 * Enumerates case choices; NotApplicable is zero, so it is the default value.
 */
namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
    internal enum CaseFormat
    {
        NotApplicable = 0,
        UCase = 1,
        Upper = 2
    }
}
