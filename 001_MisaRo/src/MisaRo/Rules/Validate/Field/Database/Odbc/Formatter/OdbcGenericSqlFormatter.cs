/*
 * Turns ODBC schema rows into table and field descriptions and builds SELECT text for a table,
 * choosing between dialect options passed in a SqlFormat. TableName and Field screen schema rows,
 * returning null for table types, column types or names the formatter will not handle. FindString
 * first stores the case format and bracket strings in instance fields, then builds the field list,
 * table name, WHERE text, ORDER BY and row-limit form. The WHERE and naming helpers read those
 * fields, so they depend on FindString having set them first. Filter values are written into the
 * SQL as literals, quoted or reformatted per field type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Database.Odbc.Formatter
{
    using Field = MisaRoLib.Field;
    /// <summary>
    /// Handles any driver name and emits SQL shaped by SqlFormat rather than by the driver.
    /// </summary>
    class OdbcGenericSqlFormatter : IOdbcFormatter
    {
        internal static bool IsSupported(string driverName)
        {
            return true;
        }

        internal static string[] Description()
        {
            return new[] { "Generic SQL" };
        }

        public TableName TableName(DataRow row)
        {
            string name = row["TABLE_NAME"] as string;
            string typeName = row["TABLE_TYPE"] as string;

            // Rows of any other TABLE_TYPE, or with no type, yield null so callers can skip them.
            if (typeName != "SYSTEM TABLE" && typeName != "TABLE" && typeName != "VIEW")
                return null;

            string displayableName = Displayable(name);
            string schemaName = string.Empty;
            // The second column of the row is used as the schema when it holds a string; the
            // display name becomes schema.table when it is non-empty.
            if (row[1] is string)
            {
                schemaName = row[1] as string;
                if (!string.IsNullOrEmpty(schemaName))
                {
                    displayableName = Displayable(schemaName) + "." + displayableName;
                }
            }

            // Any single quote left after Displayable rejects the table; for example a raw name
            // O''Brien is turned into O'Brien by Displayable and so returns null.
            if (-1 != displayableName.IndexOfAny(new[] { '\'' }))
                return null;

            // The raw name is kept for use in SQL, while the cleaned name is only for display.
            return new TableName(name, displayableName, schemaName, true);
        }
        /// <summary>
        /// Cleans a name for display in three steps. Example: 'Sheet1$' loses its outer quotes to
        /// give Sheet1$, then the trailing dollar to give Sheet1. A name of exactly two quotes is
        /// too short to dequote, so dedoubling turns it into a single quote.
        /// </summary>
        private string Displayable(string name)
        {
            // Dequote
            if (2 < name.Length && '\'' == name[0] && '\'' == name[name.Length - 1])
            {
                name = name.Substring(1, name.Length - 2);
            }
            // Dollar suffix
            if (1 < name.Length && '$' == name[name.Length - 1])
            {
                name = name.Substring(0, name.Length - 1);
            }
            // Dedouble
            name = name.Replace("''", "'");
            return name;
        }

        public Field Field(DataType[] dataTypes, DataRow row)
        {
            // The type name is lowercased before the exact match below, so dataTypes names are
            // expected in lower case; a missing TYPE_NAME throws here.
            string typeName = (row["TYPE_NAME"] as string).ToLower();
            // The first data type with a matching name decides the result; later matches are
            // ignored.
            foreach (DataType dataType in dataTypes)
            {
                if (dataType.Name == typeName)
                {
                    var systemTypeString = dataType.SystemType.ToString();
                    // Only the listed system types produce a Field; any other type, including byte
                    // arrays, returns null.
                    switch (systemTypeString)
                    {
                        case "System.String":
                        case "System.DateTime":
                        case "System.Boolean":
                        case "System.Single":
                        case "System.Double":
                        case "System.Decimal":
                        case "System.Byte":
                        case "System.Int16":
                        case "System.Int32":
                        case "System.Int64":
                        case "System.UInt16":
                        case "System.UInt32":
                        case "System.UInt64":
                            break;
                        default:
                            return null;
                    }
                    bool isBlob = systemTypeString == "System.Byte[]";

                    string fieldName = row["COLUMN_NAME"] as string;
                    // Names that are blank or contain a double quote, question mark or curly brace
                    // are rejected with null.
                    if (string.IsNullOrEmpty(fieldName.Trim()) || -1 != fieldName.IndexOfAny(new[] { '"', '?', '{', '}' }))
                        return null;

                    // COLUMN_SIZE is read through its text form, so a DBNull size makes
                    // Convert.ToInt64 throw on the empty string.
                    return new Field(fieldName,
                            dataType.SystemType, dataType.Name,
                            Convert.ToInt64(row["COLUMN_SIZE"].ToString()), isBlob);
                }
            }
            return null;
        }

        private CaseFormat m_CaseFormat;            // Set at the top of FindString
        /// <summary>
        /// Builds one SELECT statement. A maxiRecords of 0 drops all filter and record conditions
        /// and applies no row limit, while a positive value is used as the row cap in the Limit,
        /// RowNum and Top forms.
        /// </summary>
        public string FindString(SqlFormat sqlFormat,
            TableName table,
            bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues,
            Field recordField, Field recordToField, string recordValue,
            int maxiRecords, Field[] fields)
        {
            // Stored for WhereExact and WhereStarts, which choose UCASE, UPPER or plain
            // comparisons from it.
            m_CaseFormat = sqlFormat.CaseFormat;

            /* Brackets
            SQL 2003
            Delimited identifiers are an enhancement to the SQL language that allow keywords to be used as table or column names, 
            and thus allow almost any string of characters to be used as a name. 
            Delimited identifiers are always case-sensitive. The literal text form of a delimited identifier is 
            a string of characters between double quotation marks ("). 
            To include double quotation marks within a name, use a pair of double quotation marks to mark a single occurrence of a double 
            quote within the name.

            Standard SQL does not include a square bracket ([]) for quoting keywords. This old quote character for keywords was carried 
            over from file-based database engines, and the square bracket syntax is present in Microsoft® SQL Server
            */
            string[] fieldNames;                                    // Name to use in select

            // Square brackets are not required here in ODBC
            // Support them anyway in case needed later for weird names
            BracketFormat bracketFormat = sqlFormat.BracketFormat;
            // Only Square adds delimiters; every other bracket format leaves names bare.
            if (bracketFormat == BracketFormat.Square)
            {
                m_BracketIn = "[";
                m_BracketOut = "]";
            }
            else
            {
                m_BracketIn = "";
                m_BracketOut = "";
            }

            // Must follow the bracket setup above, since each name is wrapped with the current
            // bracket strings.
            fieldNames = FieldNames(fields);                        // Must bracket field names

            // Table name. Bracket
            string tableName;
            tableName = Bracket(table.Name);
            // The schema prefix is added only for OrderBySchema, giving for example [dbo].[Orders]
            // with square brackets.
            if (!string.IsNullOrEmpty(table.Schema) && QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat)
            {
                // Qualify with schema
                tableName = Bracket(table.Schema) + "." + tableName;
            }

            // Where filter
            string where = "WHERE 1=1 ";

            // Filter fields are passed only when filter is true, and the record condition from
            // WhereStarts is always added last.
            if (0 < maxiRecords)                                    // Zero is special request for validation
            {
                where = WhereFilter(filter ? filterFields : null, filterTypes, filterValues,
                                WhereStarts(recordField, recordToField, recordValue));
            }

            // Order by
            string orderBy = string.Empty;
            // Example: with field Id, table [Orders] and a qualify format other than None, this
            // gives ORDER BY [Orders].[Id]; with None it gives ORDER BY [Id].
            if (null != recordField)
            {
                orderBy = string.Format("ORDER BY {1}{0}",
                    null == recordField ? string.Empty : EscapeName(recordField.Name),
                    QualifyFormat.None == sqlFormat.QualifyFormat ? "" : string.Format("{0}.", tableName));
            }

            string selectStatement;
            // Any count format besides Limit, RowNum and Top falls to FetchString.
            switch (sqlFormat.CountFormat)
            {
                case CountFormat.Limit:
                    selectStatement = LimitString(tableName, where, maxiRecords, orderBy, fieldNames);
                    break;
                case CountFormat.RowNum:
                    selectStatement = RowNumString(tableName, where, maxiRecords, orderBy, fieldNames);
                    break;
                case CountFormat.Top:
                    selectStatement = TopString(tableName, where, maxiRecords, orderBy, fieldNames);
                    break;
                default:
                    selectStatement = FetchString(tableName, where, maxiRecords, orderBy, fieldNames);
                    break;
            }
            // Only the Semicolon terminator adds a trailing semicolon.
            if (TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat)
            {
                selectStatement += ";";
            }
            return selectStatement;
        }

        /// <summary>
        /// Example: SELECT [A],[B] FROM [T] WHERE (1=1) ORDER BY [A] LIMIT 2, with the limit left
        /// off when maxiRecords is 0.
        /// </summary>
        private string LimitString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            return string.Format("SELECT {3} FROM {0} {2}{4}{1}",
                                        tableName,
                                        0 < maxiRecords ? string.Format(" LIMIT {0}", maxiRecords) : "",
                                        where,
                                        string.Join(",", fieldNames),
                                        orderBy
                                        );
        }

        /// <summary>
        /// Example: SELECT [A] FROM [T] WHERE (1=1) AND ROWNUM &lt;= 2 ORDER BY [A].
        /// </summary>
        private string RowNumString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            // The ROWNUM condition joins the WHERE clause with AND, before ORDER BY.
            return string.Format("SELECT {3} FROM {0} {2}{1}{4}",
                                        tableName,
                                        0 < maxiRecords ? string.Format("AND ROWNUM <= {0} ", maxiRecords) : "",
                                        where,
                                        string.Join(",", fieldNames),
                                        orderBy);
        }

        /// <summary>
        /// Example: SELECT TOP 2 [A] FROM [T] WHERE (1=1) ORDER BY [A]; with 0 no TOP is written.
        /// </summary>
        private string TopString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            return string.Format("SELECT{1} {3} FROM {0} {2}{4}",
                                        tableName,
                                        0 < maxiRecords ? string.Format(" TOP {0}", maxiRecords) : "",
                                        where,
                                        string.Join(",", fieldNames),
                                        orderBy
                                        );
        }

        /// <summary>
        /// Writes no row limit for any maxiRecords value, so the statement returns every matching
        /// row.
        /// </summary>
        private string FetchString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            return string.Format("SELECT {3} FROM {0} {2}{4}{1}",
                                        tableName,
                                        "",
                                        where,
                                        string.Join(",", fieldNames),
                                        orderBy
                                        );
        }

        // Where filter querying a database usually filters exact case
        private string WhereFilter(Field[] filterFields, int[] filterTypes, string[] filterValues, string where)
        {
            // Collects one condition per non-empty filter value and then the record condition
            // passed in where.
            List<string> wheres = new List<string>();
            if (null != filterFields)
            {
                // The loop checks the first filter field rather than the current one, so a null
                // first field skips all filters; filterTypes and filterValues must be at least as
                // long as filterFields.
                for (int index = 0; index < filterFields.Length && null != filterFields[0]; index++)
                {
                    if (string.IsNullOrEmpty(filterValues[index]))
                        continue;
                    // A filter type of 0 requests an exact match; any other value requests a
                    // starts-with match.
                    wheres.Add(
                        (0 == filterTypes[index]) ?
                        WhereExact(filterFields[index], filterValues[index])
                        :
                        WhereStarts(filterFields[index], null, filterValues[index])
                            );
                }
            }
            // Because the record condition is always appended, the result always begins with
            // WHERE.
            wheres.Add(where);

            // String together
            string header = "WHERE";
            string result = string.Empty;

            // Each condition is trimmed and wrapped in parentheses and joined with AND, for
            // example WHERE ([Name] = 'x') AND (1=1) followed by a space.
            foreach (string whereString in wheres)
            {
                result += string.Format("{0} ({1}) ", header, whereString.Trim());
                header = "AND";
            }
            return result;
        }

        // Transform case and convert value to form appropriate for string it is compared to
        // Ms Jet does not support case-insensitivity with parameterized queries

        // Output: Case-insensitive equality check string between a field and one value
        // Exact case is used.
        private string WhereExact(Field field, string value)
        {

            // A neutral 1=1 keeps the AND chain valid when there is nothing to compare.
            if (null == field || string.IsNullOrEmpty(value)) // No additional filter string
                return "1=1 ";

            // The branch follows the field's system type name, so each type gets its own literal
            // form.
            switch (field.DataType.ToString())
            {
                // With UCase or Upper both the column and the value are upper-cased, so the match
                // ignores case; otherwise the value is compared as typed.
                case "System.String":
                    {
                        // No trailing space. Conditional build
                        switch (m_CaseFormat)
                        {
                            case CaseFormat.UCase: // field = "string"
                                return string.Format("UCASE({0}) = {1} ", EscapeName(field.Name), EscapeValue(field, value.ToUpper(), true));
                            case CaseFormat.Upper: // field = "string"
                            return string.Format("UPPER({0}) = {1} ", EscapeName(field.Name), EscapeValue(field, value.ToUpper(), true));                            
                            default:
                                return string.Format("{0} = {1} ", EscapeName(field.Name), EscapeValue(field, value, true));
                        }
                    }
                case "System.DateTime":
                    return string.Format("{0} = {1} ", EscapeName(field.Name), EscapeValue(field, value, true));
                case "System.Boolean":
                    // Any prefix of true, such as t or tr, compares to 1, and any prefix of false
                    // compares to 0.
                    if ("true".StartsWith(value.ToLower()))
                        return string.Format("{0} = {1} ", EscapeName(field.Name), "1");
                    if ("false".StartsWith(value.ToLower()))
                        return string.Format("{0} = {1} ", EscapeName(field.Name), "0");
                    return "1=0 ";              // Will always fail - entire conjunction fails
                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    // Example: in a culture using a comma separator, 1,5 is parsed to 1.5 and
                    // written as 1.5; text that does not parse throws.
                    value = Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture); ;        // Using decimal. Rules already caught Boolean and maybe too high
                    // Comma to period
                    return string.Format("{0} = {1} ", EscapeName(field.Name), value);
                case "System.Byte":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                    // Parsed with the current culture and written in invariant form; values
                    // outside the Int64 range throw.
                    value = Convert.ToInt64(value, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture); ; // Find, not upload, already caught too high
                    return string.Format("{0} = {1} ", EscapeName(field.Name), value);
                default:
                    // EscapeValue only accepts strings, so the DateTime branch above throws there.
                    throw new Exception(
                        string.Format("{0} Formatter does not handle field type {1}", Description()[0], field.DataType));
            }
        }

        // Output: Case-insensitive starts with check string between a field and one value, or a range of two values
        private string WhereStarts(Field field, Field toField, string value)
        {

            // Returns the same neutral 1=1 as WhereExact when there is no field or value.
            if (null == field || string.IsNullOrEmpty(value)) // No additional filter string
                return "1=1 ";

            switch (field.DataType.ToString())
            {
                case "System.String":
                    // With no toField the value becomes a LIKE prefix; for example A_b becomes
                    // LIKE 'A[_]b%'.
                    if (null == toField)
                    {
                        // Single match
                        switch (m_CaseFormat)
                        {
                            case CaseFormat.UCase: // field = "string"
                                return string.Format("UCASE({0}) LIKE {1} ", EscapeName(field.Name), EscapeValue(field, value.ToUpper(), false));
                            case CaseFormat.Upper: // field = "string"
                                return string.Format("UPPER({0}) LIKE {1} ", EscapeName(field.Name), EscapeValue(field, value.ToUpper(), false));
                            default:
                                return string.Format("{0} LIKE {1} ", EscapeName(field.Name), EscapeValue(field, value, false));
                        }
                    }
                    // Range match
                    switch (m_CaseFormat)
                    {
                        // With a toField the value must lie between the two columns, field <=
                        // value and toField >= value, and the value is quoted without wildcards.
                        case CaseFormat.UCase:          // (UCASE(field) <= "string") AND (UCASE(to_field) >= "string"))
                            return string.Format("(UCASE({0}) <= {2} AND UCASE({1}) >= {2}) ", EscapeName(field.Name), EscapeName(toField.Name), EscapeValue(field, value.ToUpper(), true));
                        case CaseFormat.Upper:          // (UPPER(field) <= "string") AND (UPPER(to_field) >= "string"))
                            return string.Format("(UPPER({0}) <= {2} AND UPPER({1}) >= {2}) ", EscapeName(field.Name), EscapeName(toField.Name), EscapeValue(field, value.ToUpper(), true));
                        default:
                            return string.Format("({0} <= {2} AND {1} >= {2}) ", EscapeName(field.Name), EscapeName(toField.Name), EscapeValue(field, value, true));
                    }
                // Booleans follow the same prefix rule as WhereExact.
                case "System.Boolean":
                    if ("true".StartsWith(value.ToLower()))
                        return string.Format("{0} = {1} ", EscapeName(field.Name), "1");
                    if ("false".StartsWith(value.ToLower()))
                        return string.Format("{0} = {1} ", EscapeName(field.Name), "0");
                    return "1=0 ";              // Will always fail - entire conjunction fails
                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    // Floating types allow a decimal part in the typed prefix, while the integer
                    // types below use only whole-number ranges.
                    return StartsNumber(field, value, true);
                case "System.Byte":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                    return StartsNumber(field, value, false);
                // Types with no case here, DateTime among them, end in this exception.
                default:
                    throw new Exception(
                        string.Format("{0} Formatter does not handle field type {1}", Description()[0], field.DataType));
            }
        }

        /// <summary>
        /// Turns a typed number prefix into one or more ranges joined with OR, so that values whose
        /// text starts with the typed digits match.
        /// </summary>
        private string StartsNumber(Field field, string value, bool withDecimals)
        {
            string fieldName = EscapeName(field.Name);
            List<string> wheres = new List<string>();
            // A lone sign matches every negative value or every value of zero and above.
            if ("-" == value)
            {
                return string.Format("({0} < 0) ", fieldName);
            }
            if ("+" == value)
            {
                return string.Format("({0} >= 0) ", fieldName);
            }
            // Parsed with the current culture; a value that does not parse throws here.
            decimal def = Convert.ToDecimal(value);
            /* Example:
            ((Meta <= 1234.15) and (Meta < 1234.25)) 
             OR ((Meta <= 1234.1) and (Meta < 1234.3)) 
             OR ((Meta <= 1234) and (Meta < 1235)) 
             OR ((Meta <= 1230) and (Meta < 1240)) 
             OR ((Meta <= 1200) and (Meta < 1300)) 
             OR ((Meta <= 1000) and (Meta < 2000))
             */
            CultureInfo cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
            // The decimal separator is looked up in the current culture, so a period typed in a
            // comma culture is not seen as one.
            int indexOfDecimal = value.IndexOf(cultureInfo.NumberFormat.NumberDecimalSeparator);

            if (withDecimals && -1 != indexOfDecimal)
            {
                // Counts the digits typed after the separator, for example 2 for 12.34.
                int decimalCount = value.Length - indexOfDecimal - 1;
                if (0 < decimalCount)
                {
                    // Builds a power of ten with one zero per decimal digit, for example 100 for
                    // two decimals.
                    decimal decimals = Convert.ToDecimal("10000000000".Substring(0, 1 + decimalCount));

                    // Example -12.3: 10 times the value truncates to -123, the bounds become -12.4
                    // and -12.3, giving ((-12.4 < x) AND (x <= -12.3)).
                    if (value.Contains("-"))
                    {
                        decimal lower = decimal.Truncate(def * decimals);

                        decimal upper = lower - 1;
                        upper /= decimals;
                        lower /= decimals;

                        string g = "000000000".Substring(0, decimalCount);
                        wheres.Add(
                            string.Format(CultureInfo.InvariantCulture,            // ex 1234.15
                                        string.Format("(({{1:0.{0}}} < {{0}}) AND ({{0}} <= {{2:0.{0}}}))", g) // (meta > V) AND (meta <= V+)
                                , fieldName, upper, lower));
                    }
                    else
                    {
                        // Example 12.3: the bounds are 123/10 = 12.3 and 124/10 = 12.4, giving
                        // ((12.3 <= x) AND (x < 12.4)).
                        decimal upper = decimal.Truncate(def * decimals);
                        decimal lower = upper + 1;
                        upper /= decimals;
                        lower /= decimals;
                        string g = "000000000".Substring(0, decimalCount);
                        wheres.Add(
                            string.Format(CultureInfo.InvariantCulture,            // ex 1234.15
                                        string.Format("(({{1:0.{0}}} <= {{0}}) AND ({{0}} < {{2:0.{0}}}))", g) // (meta >= V) AND (meta < V+)
                                , fieldName, upper, lower));
                    }
                }
                else
                {
                    // A separator with no digits after it, such as 12., gives a one-unit range:
                    // ((12.0 <= x) AND (x < 13.0)), or ((-13.0 < x) AND (x <= -12.0)) for -12.
                    if (value.Contains("-"))
                    {
                        wheres.Add(
                            string.Format(CultureInfo.InvariantCulture,               // ex 1234.15
                                          "(({1:0.0} < {0}) AND ({0} <= {2:0.0}))", fieldName, def - 1, def) // (meta > V) AND (meta <= V+)
                            );
                    }
                    else
                    {
                        wheres.Add(
                            string.Format(CultureInfo.InvariantCulture,
                                          "(({1:0.0} <= {0}) AND ({0} < {2:0.0}))", fieldName, def, def + 1) // (meta >= V) AND (meta < V+)
                            );
                    }
                }
            }
            else
            {
                // Value has no decimals, e.g. "1234"
                long defInt = (long)def;            // Initialized to lower range in order to match what user has typed here
                if (value.Contains("-"))
                {
                    // Each pass adds one range and scales both bounds by ten. Example -12: the
                    // first range is -13 < x <= -12 and the next -130 < x <= -120. The sign counts
                    // toward the length compared with field.Size.
                    for (long upperInt = defInt - 1; upperInt > long.MinValue; upperInt *= 10)
                    {
                        // Break off if number crosses a field size bound
                        if (defInt.ToString().Length >= field.Size || upperInt.ToString().Length >= field.Size)
                            break;
                        wheres.Add(string.Format("(({2} < {0}) AND ({0} <= {1}))", fieldName, defInt, upperInt));    // (meta > V) AND (meta <= V+)
                        defInt *= 10;
                    }
                }
                else
                {
                    // Example 12 with a field size of 5: the ranges are [12,13), [120,130) and
                    // [1200,1300), and the loop stops when 12000 reaches five digits.
                    for (long lowerInt = defInt + 1; lowerInt < long.MaxValue; lowerInt *= 10)
                    {
                        if (defInt.ToString().Length >= field.Size || lowerInt.ToString().Length >= field.Size)
                            break;

                        wheres.Add(string.Format("(({1} <= {0}) AND ({0} < {2}))", fieldName, defInt, lowerInt));    // (meta >= V) AND (meta < V+)
                        defInt *= 10;
                    }
                }
            }
            // The ranges are joined with OR; WhereFilter wraps the whole result in parentheses.
            return string.Format("{0} ", string.Join(" OR ", wheres.ToArray()));
        }

        // Field names need to be delimited in select
        private string[] FieldNames(Field[] fields)
        {
            // Uses the bracket strings set in FindString, so this must run after they are
            // assigned.
            List<string> fieldNames = new List<string>();
            foreach (Field field in fields)
            {
                fieldNames.Add(EscapeName(field.Name));
            }
            return fieldNames.ToArray();
        }

        /// <summary>
        /// Only the current brackets are added; characters inside the name are not changed.
        /// </summary>
        private string EscapeName(string fieldName)
        {
            return Bracket(fieldName);
        }

        private static string EscapeValue(Field field, string value, bool equal)
        {
            switch (field.DataType.ToString())
            {
                case "System.String":
                    // An equality value is quoted as typed, while a starts-with value gets its
                    // LIKE escapes and a trailing % before quoting.
                    return Quote(equal ? value : Like(value));
                default:
                    throw new Exception(
                        string.Format("{0} Formatter does not handle field type {1}", Description()[0], field.DataType));
            }
        }

        /// <summary>
        /// These stay null until FindString assigns them, and concatenating null leaves a value
        /// unchanged.
        /// </summary>
        private string m_BracketIn, m_BracketOut;
        private string Bracket(string value)
        {
            return m_BracketIn + value + m_BracketOut;
        }
        /// <summary>
        /// Doubles embedded single quotes, so O'Neil becomes 'O''Neil'.
        /// </summary>
        private static string Quote(string value)
        {
            value = value.Replace(@"'", @"''");
            return @"'" + value + @"'";
        }
        private static string Like(string value)           // [[]_%?^*# 
        {
            // The opening bracket is escaped first so that brackets added by the later
            // replacements are not escaped again; for example 50% becomes 50[%]%.
            return value
                .Replace("[", "[[]")
                .Replace("?", "[?]")
                .Replace("^", "[^]")
                .Replace("*", "[*]")
                .Replace("_", "[_]")
                .Replace("%", "[%]")
                .Replace("#", "[#]") + '%';
        }
    }
}
