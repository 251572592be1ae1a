/*
 * Holds five format settings together as one immutable group. The constructor copies each argument
 * into a readonly field, so a SqlFormat cannot change after it is built.
 */
namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
    class SqlFormat
    {
        internal readonly BracketFormat BracketFormat;
        internal readonly CaseFormat CaseFormat;
        internal readonly QualifyFormat QualifyFormat;
        internal readonly TerminatorFormat TerminatorFormat;
        internal readonly CountFormat CountFormat;

        /// <summary>
        /// The arguments are stored as given, with no checks.
        /// </summary>
        internal SqlFormat(BracketFormat bracketFormat, CaseFormat caseFormat, QualifyFormat qualifyFormat,
            TerminatorFormat terminatorFormat, CountFormat countFormat)
        {
            BracketFormat = bracketFormat;
            CaseFormat = caseFormat;
            QualifyFormat = qualifyFormat;
            TerminatorFormat = terminatorFormat;
            CountFormat = countFormat;
        }
    }
}
