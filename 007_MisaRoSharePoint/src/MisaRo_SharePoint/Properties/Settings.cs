namespace MisaRo_SharePoint.Properties
{
  internal sealed partial class Settings
  {
    /// <summary>
    /// The security token service OnlineHelper asks for a SharePoint Online sign-in token. The
    /// host's config file can point it elsewhere, e.g. at 127.0.0.1 where no online sign-in is
    /// wanted (section applicationSettings/MisaRo_SharePoint.Properties.Settings).
    /// </summary>
    [global::System.Configuration.ApplicationScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("https://login.microsoftonline.com/extSTS.srf")]
    public string Office365Sts
    {
      get { return ((string)(this["Office365Sts"])); }
    }
  }
}
