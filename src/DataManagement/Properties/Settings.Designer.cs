namespace DataManagement.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.6.0.0")]
    [global::System.Configuration.SettingsManageability(global::System.Configuration.SettingsManageability.Roaming)]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// Provides access to an instance of Settings that you can pass where needed.
        /// </summary>
        public static Settings Default { get { return defaultInstance; } }

        public Settings()
        {
        }

        /// <summary>
        /// The default instance of this application settings object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
    }
}
