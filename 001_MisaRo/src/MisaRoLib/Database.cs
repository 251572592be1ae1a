using System;
using System.Collections.Generic;

namespace MisaRoLib
{
	/// <summary>
	/// A kind of database a lookup rule can use (ODBC, and the MisaRo_*.dll plug-ins found by the
	/// interface name). GetDatabases returns null where the database is typed in (a URL).
	/// </summary>
	public interface IDbType
	{
		string StringId { get; }
		Guid Id { get; }
		string DatabaseLabel { get; }
		string DatabaseToolTip { get; }
		string UserNameLabel { get; }
		string PasswordLabel { get; }
		string[] GetDatabases();
		IDbConnector Connect(string logDirectory, string database, string userName, string password, int timeout, ref List<object> connections);
	}

	/// <summary>
	/// An open database: its tables and fields, and the lookups.
	/// </summary>
	public interface IDbConnector
	{
		bool AllowFindRange();
		void Disconnect();
		TableName[] GetTables();
		Field[] GetQueryFields(TableName table);
		Field[] GetMapFields(TableName table);
		Records FindMultiple(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues, Field recordField, Field recordToField, string recordValue, Field[] fields, bool alsoTime);
		Records FindMaxi(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues, Field recordField, Field recordToField, string recordValue, Field[] fields, bool alsoTime);
		Records FindAll(TableName table, Field[] fields, bool alsoTime);
	}

	/// <summary>
	/// A table, stored in the rule settings; shown by its display name.
	/// </summary>
	public class TableName
	{
		public string Name;
		public string DisplayName;
		public string Schema;
		public bool AllowPreload;

		public TableName() : this(string.Empty, string.Empty, string.Empty, false)
		{
		}

		public TableName(string name, string displayName, string schema, bool allowPreload)
		{
			Name = name;
			DisplayName = displayName;
			Schema = schema;
			AllowPreload = allowPreload;
		}

		public TableName(Deserializer reader)
		{
			if (0 != reader.ReadInt32())
				throw new Exception("Deserialization: Unexpected version.");
			Name = reader.ReadString();
			DisplayName = reader.ReadString();
			Schema = reader.ReadString();
			AllowPreload = reader.ReadBoolean();
		}

		public void Serialize(Serializer writer)
		{
			writer.Write(0);
			writer.Write(Name);
			writer.Write(DisplayName);
			writer.Write(Schema);
			writer.Write(AllowPreload);
		}

		public override string ToString() { return DisplayName; }
	}

	/// <summary>
	/// A field of a table; its text is its name (shown in lists and put into SQL).
	/// </summary>
	public class Field
	{
		public string Name;
		public string InternalName;
		public Type DataType;
		public string DataTypeName;
		public long Size;

		public Field() : this(string.Empty, typeof(string))
		{
		}

		public Field(string name, Type dataType) : this(name, name, dataType)
		{
		}

		public Field(string name, string internalName, Type dataType)
		{
			Name = name;
			InternalName = internalName;
			DataType = dataType;
			DataTypeName = dataType.Name;
		}

		public Field(string name, Type dataType, string dataTypeName, long size, bool isBlob) : this(name, name, dataType)
		{
			DataTypeName = dataTypeName;
			Size = size;
		}

		public override string ToString() { return Name; }
	}

	/// <summary>
	/// The result of a lookup: one line of values a record, in the order of Fields.
	/// </summary>
	public class Records
	{
		public Field[] Fields;
		public string[][] Lines;

		public Records(Field[] fields, string[][] lines)
		{
			Fields = fields;
			Lines = lines;
		}
	}

	/// <summary>
	/// A database type name and the .NET type its values are read as.
	/// </summary>
	public class DataType
	{
		public string Name;
		public Type SystemType;

		public DataType(string name, Type systemType)
		{
			Name = name;
			SystemType = systemType;
		}
	}
}
