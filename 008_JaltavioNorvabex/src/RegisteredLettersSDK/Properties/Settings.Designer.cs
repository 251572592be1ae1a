// The settings of Settings.settings, in the form the settings designer gives them. Compiled into both SDK
// assemblies: ClientSDK reads the service uris, RegisteredLettersSDK the product id. Being one
// section of the host program's .config, an <applicationSettings> entry there points both at
// another service.
namespace Jaltavio.Norvabex.RegisteredLettersSDK.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8418/RegisteredLetters/")]
		public string RegisteredLettersUri
		{
			get { return ((string)(this["RegisteredLettersUri"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8418/Organizations/")]
		public string OrganizationsUri
		{
			get { return ((string)(this["OrganizationsUri"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8418/Products/")]
		public string ProductsUri
		{
			get { return ((string)(this["ProductsUri"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8418/Files/")]
		public string FilesUri
		{
			get { return ((string)(this["FilesUri"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("PostAssist")]
		public string ProductId
		{
			get { return ((string)(this["ProductId"])); }
		}
	}
}
