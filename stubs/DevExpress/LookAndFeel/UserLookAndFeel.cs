// Stands in for DevExpress.LookAndFeel (UserLookAndFeel, LookAndFeelStyle): the look-and-feel
// settings the host's theme sets and the project's controls carry.
namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle
	{
		Flat,
		UltraFlat,
		Style3D,
		Office2003,
		Skin
	}

	public class UserLookAndFeel
	{
		internal const string DefaultSkinName = "DevExpress Style";
		private static readonly UserLookAndFeel s_Default = new UserLookAndFeel(null);

		public UserLookAndFeel(object ownerControl)
		{
			OwnerControl = ownerControl;
		}

		/// <summary>The application-wide settings every control with UseDefaultLookAndFeel follows.</summary>
		public static UserLookAndFeel Default
		{
			get { return s_Default; }
		}

		public object OwnerControl { get; private set; }
		public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public string SkinName { get; private set; } = DefaultSkinName;

		/// <summary>
		/// Switches to the named skin. A name no registered skin assembly carries falls back to the
		/// default skin, as the original does.
		/// </summary>
		public void SetSkinStyle(string skinName)
		{
			Style = LookAndFeelStyle.Skin;
			UseDefaultLookAndFeel = false;
			SkinName = Skins.SkinManager.Default.IsRegistered(skinName) ? skinName : DefaultSkinName;
		}
	}
}
