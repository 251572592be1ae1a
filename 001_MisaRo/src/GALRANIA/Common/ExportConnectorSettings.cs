using System;
using System.IO;

namespace GALRANIA.Common
{
	/// <summary>
	/// The licence state of the connector for the host it runs in. The Express id names the host
	/// licence (serial number and level); an activation code entered by the user is stored beside
	/// the connector's data. No activation code can be checked in this build, so the connector is
	/// never activated and runs in demonstration mode: at most 10 documents and 100 pages a batch,
	/// and a stamp on every exported page.
	/// </summary>
	internal class ExportConnectorSettings
	{
		private const string ActivationCodeKey = "ActivationCode=";

		private readonly string m_FileName;

		internal static ExportConnectorSettings Instance { get; private set; }

		/// <summary>
		/// Raised when the licence becomes activated or expires, so open dialogs can refresh.
		/// </summary>
		internal static event EventHandler Activated;

		internal static event EventHandler Expired;

		/// <summary>
		/// The host licence the Express id is made of; an unknown level leaves the id empty.
		/// </summary>
		internal string ExpressId { get; private set; }

		/// <summary>
		/// Whether the host itself is licensed, which activation of the connector requires.
		/// </summary>
		internal bool ExpressActivated
		{
			get { return !string.IsNullOrEmpty(ExpressId); }
		}

		internal string ActivationCode { get; set; }

		/// <summary>
		/// True only with a valid activation code. No code can be validated here.
		/// </summary>
		internal bool IsActivated
		{
			get { return false; }
		}

		/// <summary>
		/// A trial code that ends; without a valid code there is none.
		/// </summary>
		internal bool IsExpiring
		{
			get { return false; }
		}

		internal bool IsExpired
		{
			get { return false; }
		}

		internal static void CreateInstance(string stringId, string serialNumber, string licenseLevel)
		{
			Instance = new ExportConnectorSettings(stringId, serialNumber, licenseLevel);
		}

		private ExportConnectorSettings(string stringId, string serialNumber, string licenseLevel)
		{
			m_FileName = Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataFileName, stringId);
			try
			{
				ExpressId = Utilities.ExpressId(serialNumber, licenseLevel);
			}
			catch (Exception)
			{
				ExpressId = string.Empty;
			}
			ActivationCode = string.Empty;
			if (File.Exists(m_FileName))
			{
				foreach (string line in File.ReadAllLines(m_FileName))
				{
					if (line.StartsWith(ActivationCodeKey))
					{
						ActivationCode = line.Substring(ActivationCodeKey.Length);
					}
				}
			}
		}

		/// <summary>
		/// Checks the stored activation code against the host licence: the connector is activated
		/// only with a valid code, which can't be checked here.
		/// </summary>
		internal bool CheckActivated()
		{
			bool activated = IsActivated;
			if (activated && null != Activated)
			{
				Activated(this, EventArgs.Empty);
			}
			if (IsExpired && null != Expired)
			{
				Expired(this, EventArgs.Empty);
			}
			return activated;
		}

		internal void Save()
		{
			File.WriteAllLines(m_FileName, new string[] { ActivationCodeKey + ActivationCode });
		}
	}
}
