namespace JALRAZO.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10" +
        ".0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        // Mono's settings provider writes every value, also those never read nor set, and writes
        // those empty: the strings would come back "" instead of their defaults. Assigning each
        // value to itself makes it serialize its current (or default) value.
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsPropertyValue valor in this.PropertyValues) {
                valor.PropertyValue = valor.PropertyValue;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Data.DataTable nucleo {
            get {
                return ((global::System.Data.DataTable)(this["nucleo"]));
            }
            set {
                this["nucleo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DirectorioDeSeguridad {
            get {
                return ((bool)(this["DirectorioDeSeguridad"]));
            }
            set {
                this["DirectorioDeSeguridad"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Citrix {
            get {
                return ((bool)(this["Citrix"]));
            }
            set {
                this["Citrix"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Multiempresa {
            get {
                return ((bool)(this["Multiempresa"]));
            }
            set {
                this["Multiempresa"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Administrador {
            get {
                return ((bool)(this["Administrador"]));
            }
            set {
                this["Administrador"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Actualizar {
            get {
                return ((bool)(this["Actualizar"]));
            }
            set {
                this["Actualizar"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UpdateModuleFromWeb {
            get {
                return ((bool)(this["UpdateModuleFromWeb"]));
            }
            set {
                this["UpdateModuleFromWeb"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ActualizarConfig {
            get {
                return ((bool)(this["ActualizarConfig"]));
            }
            set {
                this["ActualizarConfig"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ControlTamañoFicheros {
            get {
                return ((bool)(this["ControlTamañoFicheros"]));
            }
            set {
                this["ControlTamañoFicheros"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InicioSesionSinRed {
            get {
                return ((bool)(this["InicioSesionSinRed"]));
            }
            set {
                this["InicioSesionSinRed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConsultaSQL {
            get {
                return ((bool)(this["ConsultaSQL"]));
            }
            set {
                this["ConsultaSQL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutentificacionDominio {
            get {
                return ((bool)(this["AutentificacionDominio"]));
            }
            set {
                this["AutentificacionDominio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AbrirVariosModulos {
            get {
                return ((bool)(this["AbrirVariosModulos"]));
            }
            set {
                this["AbrirVariosModulos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MostrarPlugin {
            get {
                return ((bool)(this["MostrarPlugin"]));
            }
            set {
                this["MostrarPlugin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MostrarMarcoVentana {
            get {
                return ((bool)(this["MostrarMarcoVentana"]));
            }
            set {
                this["MostrarMarcoVentana"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Graficos {
            get {
                return ((bool)(this["Graficos"]));
            }
            set {
                this["Graficos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DesconectaUnidadesRedSalir {
            get {
                return ((bool)(this["DesconectaUnidadesRedSalir"]));
            }
            set {
                this["DesconectaUnidadesRedSalir"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CloseTab {
            get {
                return ((bool)(this["CloseTab"]));
            }
            set {
                this["CloseTab"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DirectorioEnRed {
            get {
                return ((bool)(this["DirectorioEnRed"]));
            }
            set {
                this["DirectorioEnRed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Rutas {
            get {
                return ((bool)(this["Rutas"]));
            }
            set {
                this["Rutas"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeSettings2 {
            get {
                return ((bool)(this["UpgradeSettings2"]));
            }
            set {
                this["UpgradeSettings2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UnidadRedPesistent {
            get {
                return ((bool)(this["UnidadRedPesistent"]));
            }
            set {
                this["UnidadRedPesistent"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MantenerUnidadRed {
            get {
                return ((bool)(this["MantenerUnidadRed"]));
            }
            set {
                this["MantenerUnidadRed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Idioma {
            get {
                return ((int)(this["Idioma"]));
            }
            set {
                this["Idioma"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FactorAumentoLetra {
            get {
                return ((int)(this["FactorAumentoLetra"]));
            }
            set {
                this["FactorAumentoLetra"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime FechaActualizacion {
            get {
                return ((global::System.DateTime)(this["FechaActualizacion"]));
            }
            set {
                this["FechaActualizacion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Usuario {
            get {
                return ((string)(this["Usuario"]));
            }
            set {
                this["Usuario"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DirTrabajo {
            get {
                return ((string)(this["DirTrabajo"]));
            }
            set {
                this["DirTrabajo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RutaExcel {
            get {
                return ((string)(this["RutaExcel"]));
            }
            set {
                this["RutaExcel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string rutadirtrabajo {
            get {
                return ((string)(this["rutadirtrabajo"]));
            }
            set {
                this["rutadirtrabajo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UsuarioRed {
            get {
                return ((string)(this["UsuarioRed"]));
            }
            set {
                this["UsuarioRed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UnidadRed {
            get {
                return ((string)(this["UnidadRed"]));
            }
            set {
                this["UnidadRed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ContraseñaRed {
            get {
                return ((string)(this["ContraseñaRed"]));
            }
            set {
                this["ContraseñaRed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ModuleVersion {
            get {
                return ((string)(this["ModuleVersion"]));
            }
            set {
                this["ModuleVersion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Nucleo.NET Setup.msi")]
        public string NombreModuloDesktop {
            get {
                return ((string)(this["NombreModuloDesktop"]));
            }
            set {
                this["NombreModuloDesktop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NucleoPWDesktopConfig.xml")]
        public string XmlConfig {
            get {
                return ((string)(this["XmlConfig"]));
            }
            set {
                this["XmlConfig"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public string TamañoNucleo {
            get {
                return ((string)(this["TamañoNucleo"]));
            }
            set {
                this["TamañoNucleo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1,Español#2,English")]
        public string ListaIdiomas {
            get {
                return ((string)(this["ListaIdiomas"]));
            }
            set {
                this["ListaIdiomas"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8733/")]
        public string PaginaWeb {
            get {
                return ((string)(this["PaginaWeb"]));
            }
            set {
                this["PaginaWeb"] = value;
            }
        }
        
        // Password of the fixed administrator login of FormLogin; empty (the default) turns that login off.
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClaveAdministrador {
            get {
                return ((string)(this["ClaveAdministrador"]));
            }
        }
    }
}
