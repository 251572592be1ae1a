using System;

namespace GALRANIA.Common
{
	/// <summary>
	/// An export connector found in the host's ExportConnectors folder, as listed in the setup
	/// dialog: its name is shown, its Guid is stored.
	/// </summary>
	internal class ConnectorInfo
	{
		private readonly string m_Name;

		internal readonly Guid Guid;

		internal ConnectorInfo(string name, Guid guid)
		{
			m_Name = name;
			Guid = guid;
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
