// Stand-in for the Kofax Express host's stored job and application profiles
// (namespace Kofax.Eclipse.EclipseStorage.Metadata).
using System.Configuration;

namespace Kofax.Eclipse.EclipseStorage.Metadata
{
	/// <summary>
	/// The release options of a job's profile.
	/// </summary>
	public class JobProfile
	{
		public bool DeleteFirstPageWhenReleasing { get; set; }
	}

	/// <summary>
	/// The host program's application profile, kept in the host's configuration file
	/// (appSettings): ThemeName names the look and feel, a theme under Themes/Kofax Express/.
	/// </summary>
	public class AppProfileSettings
	{
		static AppProfileSettings s_Instance;

		public static AppProfileSettings Instance
		{
			get
			{
				if (null == s_Instance)
				{
					s_Instance = new AppProfileSettings { ThemeName = ConfigurationManager.AppSettings["ThemeName"] };
				}
				return s_Instance;
			}
		}

		public string ThemeName { get; private set; }
	}
}
