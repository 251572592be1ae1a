namespace MisaRo_SharePoint.Properties {
    
    
    /// <summary>
    ///   A strongly-typed configuration class.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        ///   Gets the singleton instance of this configuration.
        /// </summary>
        /// <value>
        ///   The singleton instance of this configuration.
        /// </value>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        ///   Gets the web service url associated with the "MisaRo_SharePoint_SP_Lists_Lists" setting.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://tenant.example/_vti_bin/Lists.asmx")]
        public string MisaRo_SharePoint_SP_Lists_Lists {
            get {
                return ((string)(this["MisaRo_SharePoint_SP_Lists_Lists"]));
            }
        }
        
        /// <summary>
        ///   Gets the web service url associated with the "MisaRo_SharePoint_SP_SiteData_SiteData" setting.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://tenant.example/_vti_bin/SiteData.asmx")]
        public string MisaRo_SharePoint_SP_SiteData_SiteData {
            get {
                return ((string)(this["MisaRo_SharePoint_SP_SiteData_SiteData"]));
            }
        }
    }
}
