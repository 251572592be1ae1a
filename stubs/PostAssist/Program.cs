// Stand-in for the PostAssist export connector (another product), only the part of its setup that
// defines a database id for the PostAssist database plug-in (003): it creates the database's folder
// under the connector data folder's PostAssist/Databases, where Db lists it, and activates it with
// the Norvabex SDK's SdkContext against the Norvabex service (the SDK's settings: 127.0.0.1:8418).
//
//   PostAssistSetup.exe <database id> <activation key>
using System;
using System.IO;
using Jaltavio.Norvabex.RegisteredLettersSDK;

namespace PostAssistSetup
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (2 != args.Length)
			{
				Console.Error.WriteLine("Usage: PostAssistSetup.exe <database id> <activation key>");
				return 2;
			}
			var folder = DatabaseFolder(args[0]);
			try
			{
				Directory.CreateDirectory(folder);
				new SdkContext(folder).Activate(new Guid(args[1]));
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
			Console.WriteLine("Database id {0} activated.", args[0]);
			return 0;
		}

		/// <summary>
		/// The folder Db (003) lists a database id by: the connector data folder, joined as
		/// 003's Utilities joins it, then PostAssist/Databases/id.
		/// </summary>
		public static string DatabaseFolder(string database)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"DorreNia\Express\ExportConnectors", "PostAssist", "Databases", database);
		}
	}
}
