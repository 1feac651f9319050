/*
 * Typed access to the application's settings through one shared instance. Its single
 * application-scoped, read-only value names the configuration whose target folder receives dropped
 * files, and it falls back to 1 when the configuration file gives no value.
 */
namespace alviVia.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that reads from several threads are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The id of the MDSM configuration whose target folder receives the dropped files.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public long ConfigurationId {
            get {
                // The stored value is read by name and cast to long.
                return ((long)(this["ConfigurationId"]));
            }
        }
    }
}
