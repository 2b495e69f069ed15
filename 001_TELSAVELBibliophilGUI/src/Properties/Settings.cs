/*
 * Gives the application typed access to its settings through one shared instance.
 */
namespace TELSAVEL.Bibliophil.GUI.Properties {
    /// <summary>
    /// Ermöglicht gestypte Einstellungen (mit Ereignissen).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance so it can be used from several threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return Settings.defaultInstance;
            }
        }
    }
}
