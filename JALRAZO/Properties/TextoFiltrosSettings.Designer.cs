namespace JALRAZO.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10" +
        ".0.0.0")]
    internal sealed partial class TextoFiltrosSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static TextoFiltrosSettings defaultInstance = ((TextoFiltrosSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new TextoFiltrosSettings())));
        
        public static TextoFiltrosSettings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
