/*
 * Base for the SQLite repositories. It holds the database folder and an optional shared
 * connection, and builds connections to NorvabexRegisteredLetters.sqlite in that folder.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace Jaltavio.Norvabex.RegisteredLettersSDK
{
	public abstract class Repository
	{
		protected const string DatabaseFileName = "NorvabexRegisteredLetters.sqlite";

		protected readonly string databasePath;
		protected SQLiteConnection repositoryConnection;

		public Repository() : this(string.Empty)
		{
		}

		public Repository(string databasePath)
		{
			// A null path leaves databasePath null, and DataSource treats that like empty: it uses
			// the bare file name, resolved against the working directory.
			if (databasePath != null)
			{
				this.databasePath = databasePath.Trim();
			}
		}

		protected bool IsConnectionClosed
		{
			// A null connection counts as closed, and any state other than Closed, such as Broken,
			// counts as open.
			get { return repositoryConnection == null || (repositoryConnection != null && repositoryConnection.State == System.Data.ConnectionState.Closed); }
		}

		internal SQLiteConnection Connection
		{
			set { this.repositoryConnection = value; }
		}

		protected string DataSource
		{
			get
			{
				if (!string.IsNullOrEmpty(databasePath))
				{
					return Path.Combine(databasePath, DatabaseFileName);
				}
				else
				{
					return DatabaseFileName;
				}
			}
		}

		protected SQLiteConnection CreateConnection()
		{
			return new SQLiteConnection("Data Source=" + DataSource + ";Version=3;");
		}
	}
}
