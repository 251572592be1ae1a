/*
 * Describes the PostAssist database type to the host: a fixed identity and labels, the list of
 * database ids found on disk, and a factory that opens a DbConnector for a chosen id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALRANIA.Common;
using MisaRoLib;

namespace MisaRo_PostAssist
{
	internal class DataType {
		internal readonly string Name;
		internal readonly Type SystemType;

		internal DataType(string name, Type systemType)
		{
			Name = name;
			SystemType = systemType;
		}
	}

	public class Db : IDbType
	{
		public string StringId { get { return "PostAssist"; } }

		/// <summary>
		/// A new Guid is built on each call, but always from the same literal, so callers see a
		/// stable id.
		/// </summary>
		public Guid Id { get { return new Guid("{20BF8A86-8A72-434D-B9E7-3717A654227E}"); } }

		public override string ToString() { return StringId; }

		public string DatabaseLabel { get { return "Database id"; } }
		public string DatabaseToolTip { get { return "Database ids are defined in the setup of the PostAssist export connector."; } }

		public string UserNameLabel { get { return string.Empty; } }
		public string PasswordLabel { get { return string.Empty; } }

		/// <summary>
		/// Lists the names of the folders that directly hold a NorvabexRegisteredLetters.sqlite file,
		/// searching all depths. If the Databases folder is missing, Directory.GetFiles throws.
		/// </summary>
		public string[] GetDatabases() {
			var postAssistDatabaseFolder = Path.Combine(Utilities.GetSpecialName
				(Utilities.SpecialName.ConnectorDataDirectory, StringId), "Databases");

			var databaseFileNames = Directory.GetFiles(postAssistDatabaseFolder, "NorvabexRegisteredLetters.sqlite", SearchOption.AllDirectories);
			return databaseFileNames.Select(databaseFileName => Path.GetFileName(Path.GetDirectoryName(databaseFileName))).ToArray();
		}

		public IDbConnector Connect(string logDirectory, string database, string userName, string password, int timeout, ref List<object> connections) {
			return new DbConnector(logDirectory, database, userName, password, timeout, ref connections);
		}
	}
}
