namespace GalleVik.Properties
{
	[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        public Settings()
        {
        } // ctor

        private static Settings defaultInstance = ((global::GalleVik.Properties.Settings)(global::System.Configuration.SettingsBase.Synchronized(new global::GalleVik.Properties.Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    } // class
} // GalleVik
