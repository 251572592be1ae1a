/*
 * Declares a formatter contract that reads a table name and a Field from a DataRow, then builds a
 * search string from them plus filter, record and limit arguments.
 */
using System.Data;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Database.Odbc.Formatter
{
	using Field = MisaRoLib.Field;
	internal interface IOdbcFormatter
	{
		TableName TableName(DataRow row);
		Field Field(DataType[] dataTypes, DataRow row);
		string FindString(SqlFormat sqlFormat, TableName tableName, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues, Field recordField, Field recordToField, string recordValue, int maxiRecords, Field[] fields);
	}
}
