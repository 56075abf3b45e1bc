namespace JALRAZO.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10" +
        ".0.0.0")]
    internal sealed partial class IdomaSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static IdomaSettings defaultInstance = ((IdomaSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new IdomaSettings())));
        
        public static IdomaSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Accesos directos")]
        public string favoritos_12 {
            get {
                return ((string)(this["favoritos_12"]));
            }
            set {
                this["favoritos_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mostrar / Ocultar árbol")]
        public string arbol_12 {
            get {
                return ((string)(this["arbol_12"]));
            }
            set {
                this["arbol_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tutorial Nucleo.NET")]
        public string enlacetutorial_12 {
            get {
                return ((string)(this["enlacetutorial_12"]));
            }
            set {
                this["enlacetutorial_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Configurar árbol")]
        public string arbolToolStripMenuItem_12 {
            get {
                return ((string)(this["arbolToolStripMenuItem_12"]));
            }
            set {
                this["arbolToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Animación")]
        public string animaciónToolStripMenuItem_12 {
            get {
                return ((string)(this["animaciónToolStripMenuItem_12"]));
            }
            set {
                this["animaciónToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Iconos")]
        public string iconosToolStripMenuItem1_12 {
            get {
                return ((string)(this["iconosToolStripMenuItem1_12"]));
            }
            set {
                this["iconosToolStripMenuItem1_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Izquierda/derecha")]
        public string izquierdaderechaToolStripMenuItem1_12 {
            get {
                return ((string)(this["izquierdaderechaToolStripMenuItem1_12"]));
            }
            set {
                this["izquierdaderechaToolStripMenuItem1_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Configurar pestañas")]
        public string pestañasToolStripMenuItem_12 {
            get {
                return ((string)(this["pestañasToolStripMenuItem_12"]));
            }
            set {
                this["pestañasToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mostrar/ocultar árbol")]
        public string mostrarocultarÁrbolToolStripMenuItem_12 {
            get {
                return ((string)(this["mostrarocultarÁrbolToolStripMenuItem_12"]));
            }
            set {
                this["mostrarocultarÁrbolToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mostrar título de la ventana")]
        public string mostrarTítuloDeLaVentanaToolStripMenuItem_12 {
            get {
                return ((string)(this["mostrarTítuloDeLaVentanaToolStripMenuItem_12"]));
            }
            set {
                this["mostrarTítuloDeLaVentanaToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("No mostrar nada")]
        public string noMostrarNingunaVentanaToolStripMenuItem_12 {
            get {
                return ((string)(this["noMostrarNingunaVentanaToolStripMenuItem_12"]));
            }
            set {
                this["noMostrarNingunaVentanaToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mostrar SlideShow")]
        public string mostrarSlideShowToolStripMenuItem_12 {
            get {
                return ((string)(this["mostrarSlideShowToolStripMenuItem_12"]));
            }
            set {
                this["mostrarSlideShowToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mostrar la web de Fentefen")]
        public string mostrarLaWebDeFentefenAlAbrirToolStripMenuItem_12 {
            get {
                return ((string)(this["mostrarLaWebDeFentefenAlAbrirToolStripMenuItem_12"]));
            }
            set {
                this["mostrarLaWebDeFentefenAlAbrirToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pantalla inicial")]
        public string pantallaInicialToolStripMenuItem_12 {
            get {
                return ((string)(this["pantallaInicialToolStripMenuItem_12"]));
            }
            set {
                this["pantallaInicialToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Interfaz")]
        public string aboutToolStripMenuItem_12 {
            get {
                return ((string)(this["aboutToolStripMenuItem_12"]));
            }
            set {
                this["aboutToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Asociar cualquier aplicación a Desktop")]
        public string asociarlos_12 {
            get {
                return ((string)(this["asociarlos_12"]));
            }
            set {
                this["asociarlos_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Agregar")]
        public string agregarToolStripMenuItem_12 {
            get {
                return ((string)(this["agregarToolStripMenuItem_12"]));
            }
            set {
                this["agregarToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Eliminar")]
        public string eliminarToolStripMenuItem_12 {
            get {
                return ((string)(this["eliminarToolStripMenuItem_12"]));
            }
            set {
                this["eliminarToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Aplicaciones predeterminadas")]
        public string aplicacionesPredeterminadasToolStripMenuItem_12 {
            get {
                return ((string)(this["aplicacionesPredeterminadasToolStripMenuItem_12"]));
            }
            set {
                this["aplicacionesPredeterminadasToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gestión de procesos")]
        public string gestiónDeProcesosToolStripMenuItem_12 {
            get {
                return ((string)(this["gestiónDeProcesosToolStripMenuItem_12"]));
            }
            set {
                this["gestiónDeProcesosToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Configuración")]
        public string configuraciónToolStripMenuItem_12 {
            get {
                return ((string)(this["configuraciónToolStripMenuItem_12"]));
            }
            set {
                this["configuraciónToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Descargar modulo Nucleo.NET")]
        public string descargarmodulo_12 {
            get {
                return ((string)(this["descargarmodulo_12"]));
            }
            set {
                this["descargarmodulo_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Revisar conexión de red")]
        public string revisarConexiónDeRedToolStripMenuItem_12 {
            get {
                return ((string)(this["revisarConexiónDeRedToolStripMenuItem_12"]));
            }
            set {
                this["revisarConexiónDeRedToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Administración")]
        public string opcionesDesktopToolStripMenuItem_12 {
            get {
                return ((string)(this["opcionesDesktopToolStripMenuItem_12"]));
            }
            set {
                this["opcionesDesktopToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Iniciar Listener Desktop Service")]
        public string verHistòricoDeMensajesToolStripMenuItem_12 {
            get {
                return ((string)(this["verHistòricoDeMensajesToolStripMenuItem_12"]));
            }
            set {
                this["verHistòricoDeMensajesToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Listener")]
        public string listenerToolStripMenuItem_12 {
            get {
                return ((string)(this["listenerToolStripMenuItem_12"]));
            }
            set {
                this["listenerToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Configuración")]
        public string fileToolStripMenuItem_12 {
            get {
                return ((string)(this["fileToolStripMenuItem_12"]));
            }
            set {
                this["fileToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Multiempresa")]
        public string multiempresaToolStripMenuItem_12 {
            get {
                return ((string)(this["multiempresaToolStripMenuItem_12"]));
            }
            set {
                this["multiempresaToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Nucleo.NET")]
        public string arbol_nucleo_11 {
            get {
                return ((string)(this["arbol_nucleo_11"]));
            }
            set {
                this["arbol_nucleo_11"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Accesos directos")]
        public string favoritos_11 {
            get {
                return ((string)(this["favoritos_11"]));
            }
            set {
                this["favoritos_11"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FAQS")]
        public string faqs_11 {
            get {
                return ((string)(this["faqs_11"]));
            }
            set {
                this["faqs_11"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SCR")]
        public string scr_11 {
            get {
                return ((string)(this["scr_11"]));
            }
            set {
                this["scr_11"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24X7 Incidencias")]
        public string B24x7_11 {
            get {
                return ((string)(this["B24x7_11"]));
            }
            set {
                this["B24x7_11"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tutorial Nucleo.NET")]
        public string tutorial_11 {
            get {
                return ((string)(this["tutorial_11"]));
            }
            set {
                this["tutorial_11"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Starter")]
        public string starter_11 {
            get {
                return ((string)(this["starter_11"]));
            }
            set {
                this["starter_11"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Salir de Nucleo.NET")]
        public string salir_11 {
            get {
                return ((string)(this["salir_11"]));
            }
            set {
                this["salir_11"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Activar Nucleo.NET")]
        public string btnRunMailButtonClick_15 {
            get {
                return ((string)(this["btnRunMailButtonClick_15"]));
            }
            set {
                this["btnRunMailButtonClick_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Opciones del navegador")]
        public string btnMenuOption_15 {
            get {
                return ((string)(this["btnMenuOption_15"]));
            }
            set {
                this["btnMenuOption_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mas botones visibles en el panel")]
        public string label7_14 {
            get {
                return ((string)(this["label7_14"]));
            }
            set {
                this["label7_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Habilitar / Deshabilitar Nucleo.NET")]
        public string btnEnableDisableTasks_15 {
            get {
                return ((string)(this["btnEnableDisableTasks_15"]));
            }
            set {
                this["btnEnableDisableTasks_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Cambiar posición del botón")]
        public string label6_14 {
            get {
                return ((string)(this["label6_14"]));
            }
            set {
                this["label6_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selecionar botón")]
        public string label5_14 {
            get {
                return ((string)(this["label5_14"]));
            }
            set {
                this["label5_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Contador botones visibles")]
        public string label2_14 {
            get {
                return ((string)(this["label2_14"]));
            }
            set {
                this["label2_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Altura del OverFlowPanel")]
        public string label1_14 {
            get {
                return ((string)(this["label1_14"]));
            }
            set {
                this["label1_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Altura del botón")]
        public string lblButtonHeight_14 {
            get {
                return ((string)(this["lblButtonHeight_14"]));
            }
            set {
                this["lblButtonHeight_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mostrar mensaje en el árbol")]
        public string chkShowColPnlCap_16 {
            get {
                return ((string)(this["chkShowColPnlCap_16"]));
            }
            set {
                this["chkShowColPnlCap_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mostrar/Ocultar botón recoger")]
        public string btnShowHideCollapseButton_15 {
            get {
                return ((string)(this["btnShowHideCollapseButton_15"]));
            }
            set {
                this["btnShowHideCollapseButton_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mostrar en el click")]
        public string chkShowOnClick_16 {
            get {
                return ((string)(this["chkShowOnClick_16"]));
            }
            set {
                this["chkShowOnClick_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mostrar/Ocultar árbol")]
        public string btnCollapseMode_15 {
            get {
                return ((string)(this["btnCollapseMode_15"]));
            }
            set {
                this["btnCollapseMode_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Botón recoger")]
        public string chkIsCollapsible_16 {
            get {
                return ((string)(this["chkIsCollapsible_16"]));
            }
            set {
                this["chkIsCollapsible_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ángulo de dibujo")]
        public string label3_14 {
            get {
                return ((string)(this["label3_14"]));
            }
            set {
                this["label3_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Color del árbol")]
        public string label4_14 {
            get {
                return ((string)(this["label4_14"]));
            }
            set {
                this["label4_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Aplicar nuevo color")]
        public string btnColorTable_15 {
            get {
                return ((string)(this["btnColorTable_15"]));
            }
            set {
                this["btnColorTable_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Usar MID para el menu")]
        public string chkUseRTLMenu_16 {
            get {
                return ((string)(this["chkUseRTLMenu_16"]));
            }
            set {
                this["chkUseRTLMenu_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Usar el MID para los botones")]
        public string chkUseRTLButton_16 {
            get {
                return ((string)(this["chkUseRTLButton_16"]));
            }
            set {
                this["chkUseRTLButton_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mover de izquierda a derecha")]
        public string btnRightToLeft_15 {
            get {
                return ((string)(this["btnRightToLeft_15"]));
            }
            set {
                this["btnRightToLeft_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Opciones del árbol")]
        public string lnlCaption_14 {
            get {
                return ((string)(this["lnlCaption_14"]));
            }
            set {
                this["lnlCaption_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vista actual ")]
        public string vistaActualToolStrip_12 {
            get {
                return ((string)(this["vistaActualToolStrip_12"]));
            }
            set {
                this["vistaActualToolStrip_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vista lógica")]
        public string vistaLogicaToolStrip_12 {
            get {
                return ((string)(this["vistaLogicaToolStrip_12"]));
            }
            set {
                this["vistaLogicaToolStrip_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Imprimir")]
        public string imprimirToolStripMenuItem_12 {
            get {
                return ((string)(this["imprimirToolStripMenuItem_12"]));
            }
            set {
                this["imprimirToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Exportar a Microsoft Excel")]
        public string MI_ExportarExcel_12 {
            get {
                return ((string)(this["MI_ExportarExcel_12"]));
            }
            set {
                this["MI_ExportarExcel_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vista estandar")]
        public string vistaestandar_12 {
            get {
                return ((string)(this["vistaestandar_12"]));
            }
            set {
                this["vistaestandar_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Estandar")]
        public string estandarToolStrip_12 {
            get {
                return ((string)(this["estandarToolStrip_12"]));
            }
            set {
                this["estandarToolStrip_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Individual")]
        public string individualToolStrip_12 {
            get {
                return ((string)(this["individualToolStrip_12"]));
            }
            set {
                this["individualToolStrip_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vista tarjeta")]
        public string vistaTarjetaToolStripMenuItem_12 {
            get {
                return ((string)(this["vistaTarjetaToolStripMenuItem_12"]));
            }
            set {
                this["vistaTarjetaToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vista del Browse")]
        public string vistaDelBrowseToolStripMenuItem_12 {
            get {
                return ((string)(this["vistaDelBrowseToolStripMenuItem_12"]));
            }
            set {
                this["vistaDelBrowseToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Cerrar Browse")]
        public string MI_CerrarGrid_12 {
            get {
                return ((string)(this["MI_CerrarGrid_12"]));
            }
            set {
                this["MI_CerrarGrid_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Opciones del Browse")]
        public string opcionesToolStripMenuItem_12 {
            get {
                return ((string)(this["opcionesToolStripMenuItem_12"]));
            }
            set {
                this["opcionesToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Eliminar")]
        public string btnborrar_15 {
            get {
                return ((string)(this["btnborrar_15"]));
            }
            set {
                this["btnborrar_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Seleccionar...")]
        public string btnrutaexcel_15 {
            get {
                return ((string)(this["btnrutaexcel_15"]));
            }
            set {
                this["btnrutaexcel_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Seleccionar...")]
        public string btexenucleo_15 {
            get {
                return ((string)(this["btexenucleo_15"]));
            }
            set {
                this["btexenucleo_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Activar opción Multiempresa")]
        public string multiempresa_16 {
            get {
                return ((string)(this["multiempresa_16"]));
            }
            set {
                this["multiempresa_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Usar autentificación de domonio (Usuario actuald el sistema)")]
        public string dominio_16 {
            get {
                return ((string)(this["dominio_16"]));
            }
            set {
                this["dominio_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Utilizar consultas SQL")]
        public string checkBoxSQL_16 {
            get {
                return ((string)(this["checkBoxSQL_16"]));
            }
            set {
                this["checkBoxSQL_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Iniciar el lector de noticias con el Nucleo.NET")]
        public string checkBoxListener_16 {
            get {
                return ((string)(this["checkBoxListener_16"]));
            }
            set {
                this["checkBoxListener_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Optimizar configuración gráfica para Terminal Server")]
        public string checkBoxGraficos_16 {
            get {
                return ((string)(this["checkBoxGraficos_16"]));
            }
            set {
                this["checkBoxGraficos_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Cancelar")]
        public string cmdCancelar_15 {
            get {
                return ((string)(this["cmdCancelar_15"]));
            }
            set {
                this["cmdCancelar_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Aceptar")]
        public string cmdAceptar_15 {
            get {
                return ((string)(this["cmdAceptar_15"]));
            }
            set {
                this["cmdAceptar_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Seleccionar fichero de configuración existente...")]
        public string cmdactualizar_15 {
            get {
                return ((string)(this["cmdactualizar_15"]));
            }
            set {
                this["cmdactualizar_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Salir de Nucleo.NET")]
        public string bcerrar_13 {
            get {
                return ((string)(this["bcerrar_13"]));
            }
            set {
                this["bcerrar_13"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Minimizar al escritorio")]
        public string bminimizar_13 {
            get {
                return ((string)(this["bminimizar_13"]));
            }
            set {
                this["bminimizar_13"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Maximizar ventana")]
        public string bmaximizar_13 {
            get {
                return ((string)(this["bmaximizar_13"]));
            }
            set {
                this["bmaximizar_13"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Minimizar a la barra de tareas")]
        public string bsystray_13 {
            get {
                return ((string)(this["bsystray_13"]));
            }
            set {
                this["bsystray_13"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Cerrar todas las pestañas")]
        public string children_13 {
            get {
                return ((string)(this["children_13"]));
            }
            set {
                this["children_13"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Estado de la conexión de red")]
        public string imgconexion_13 {
            get {
                return ((string)(this["imgconexion_13"]));
            }
            set {
                this["imgconexion_13"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Notificar error a Fentefen")]
        public string bmail_13 {
            get {
                return ((string)(this["bmail_13"]));
            }
            set {
                this["bmail_13"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bloquear Nucleo.NET")]
        public string bbloquear_13 {
            get {
                return ((string)(this["bbloquear_13"]));
            }
            set {
                this["bbloquear_13"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Salir de Nucleo.NET")]
        public string salirDeNucleoPWDesktopToolStripMenuItem_12 {
            get {
                return ((string)(this["salirDeNucleoPWDesktopToolStripMenuItem_12"]));
            }
            set {
                this["salirDeNucleoPWDesktopToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pág. 1")]
        public string tabPage1_17 {
            get {
                return ((string)(this["tabPage1_17"]));
            }
            set {
                this["tabPage1_17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pág. 2")]
        public string tabPage2_17 {
            get {
                return ((string)(this["tabPage2_17"]));
            }
            set {
                this["tabPage2_17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pág. 3")]
        public string tabPage3_17 {
            get {
                return ((string)(this["tabPage3_17"]));
            }
            set {
                this["tabPage3_17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pág. 4")]
        public string tabPage4_17 {
            get {
                return ((string)(this["tabPage4_17"]));
            }
            set {
                this["tabPage4_17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Botones")]
        public string tpButtons_17 {
            get {
                return ((string)(this["tpButtons_17"]));
            }
            set {
                this["tpButtons_17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Recoger")]
        public string tpCollapse_17 {
            get {
                return ((string)(this["tpCollapse_17"]));
            }
            set {
                this["tpCollapse_17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Colores")]
        public string tpTheme_17 {
            get {
                return ((string)(this["tpTheme_17"]));
            }
            set {
                this["tpTheme_17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MID")]
        public string tpRTL_17 {
            get {
                return ((string)(this["tpRTL_17"]));
            }
            set {
                this["tpRTL_17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Atención")]
        public string C1FormConfiguracion_18 {
            get {
                return ((string)(this["C1FormConfiguracion_18"]));
            }
            set {
                this["C1FormConfiguracion_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("¿Desea guardar los cambios realizados en la configuración?")]
        public string M1FormConfiguracion_18 {
            get {
                return ((string)(this["M1FormConfiguracion_18"]));
            }
            set {
                this["M1FormConfiguracion_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Fichero de configuración Desktop|*.config;")]
        public string C2FormConfiguracion_18 {
            get {
                return ((string)(this["C2FormConfiguracion_18"]));
            }
            set {
                this["C2FormConfiguracion_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Fichero de configuración")]
        public string M2FormConfiguracion_18 {
            get {
                return ((string)(this["M2FormConfiguracion_18"]));
            }
            set {
                this["M2FormConfiguracion_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ruta para almacenar documentos excel")]
        public string C3FormConfiguracion_18 {
            get {
                return ((string)(this["C3FormConfiguracion_18"]));
            }
            set {
                this["C3FormConfiguracion_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Cerrar todas las pestañas de Nucleo.NET")]
        public string C1FormDesktop_18 {
            get {
                return ((string)(this["C1FormDesktop_18"]));
            }
            set {
                this["C1FormDesktop_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Está a punto de cerrar, todas las pestañas de Nucleo.NET. ¿Está seguro de que quie" +
            "re continuar?")]
        public string M1FormDesktop_18 {
            get {
                return ((string)(this["M1FormDesktop_18"]));
            }
            set {
                this["M1FormDesktop_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Conectar al servidor de Nucleo")]
        public string C2FormDesktop_18 {
            get {
                return ((string)(this["C2FormDesktop_18"]));
            }
            set {
                this["C2FormDesktop_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Está a punto de reconectarse al servidor de  Nucleo.NET. ¿Está seguro de que quie" +
            "re continuar?")]
        public string M2FormDesktop_18 {
            get {
                return ((string)(this["M2FormDesktop_18"]));
            }
            set {
                this["M2FormDesktop_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Su e-mail se ha enviado correctamente")]
        public string C3FormDesktop_18 {
            get {
                return ((string)(this["C3FormDesktop_18"]));
            }
            set {
                this["C3FormDesktop_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Su e-mail se ha enviado correctamente, en breve un operario de Fentefen se pondrá en co" +
            "ntacto con usted para solucionar el problema.")]
        public string M3FormDesktop_18 {
            get {
                return ((string)(this["M3FormDesktop_18"]));
            }
            set {
                this["M3FormDesktop_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Salir de Nucleo.NET")]
        public string C1SalirDeNucleo_18 {
            get {
                return ((string)(this["C1SalirDeNucleo_18"]));
            }
            set {
                this["C1SalirDeNucleo_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Está a punto de cerrar Nucleo.NET. ¿Está seguro de que quiere continuar?")]
        public string M1SalirDeNucleo_18 {
            get {
                return ((string)(this["M1SalirDeNucleo_18"]));
            }
            set {
                this["M1SalirDeNucleo_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Seleccionar idioma...")]
        public string ultraCombo1_19 {
            get {
                return ((string)(this["ultraCombo1_19"]));
            }
            set {
                this["ultraCombo1_19"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Desconectar unidades de red al salir:")]
        public string chbmantenerunidades_16 {
            get {
                return ((string)(this["chbmantenerunidades_16"]));
            }
            set {
                this["chbmantenerunidades_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Permitir inicio de sesión fuera de red")]
        public string chbfueradered_16 {
            get {
                return ((string)(this["chbfueradered_16"]));
            }
            set {
                this["chbfueradered_16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Error al instanciar NucleoInit")]
        public string C1Inicio_18 {
            get {
                return ((string)(this["C1Inicio_18"]));
            }
            set {
                this["C1Inicio_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ATENCION")]
        public string C2Inicio_18 {
            get {
                return ((string)(this["C2Inicio_18"]));
            }
            set {
                this["C2Inicio_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Nucleo.NET ya está en ejecución.")]
        public string M2Inicio_18 {
            get {
                return ((string)(this["M2Inicio_18"]));
            }
            set {
                this["M2Inicio_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Nucleo.NET. Error de inicio")]
        public string C3Inicio_18 {
            get {
                return ((string)(this["C3Inicio_18"]));
            }
            set {
                this["C3Inicio_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Actualmente no dispone de una conexión de red. Verifique la misma y reinténtelo. ")]
        public string M3Inicio_18 {
            get {
                return ((string)(this["M3Inicio_18"]));
            }
            set {
                this["M3Inicio_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ATENCION")]
        public string C1FormLogin_18 {
            get {
                return ((string)(this["C1FormLogin_18"]));
            }
            set {
                this["C1FormLogin_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("¿Desea salir de Nucleo.NET?")]
        public string M1FormLogin_18 {
            get {
                return ((string)(this["M1FormLogin_18"]));
            }
            set {
                this["M1FormLogin_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Actualización de versiones")]
        public string C1ActualizarEjecutableNucleo_18 {
            get {
                return ((string)(this["C1ActualizarEjecutableNucleo_18"]));
            }
            set {
                this["C1ActualizarEjecutableNucleo_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Versión de Nucleo.NET, actualizada satisfactoriamente.")]
        public string M1ActualizarEjecutableNucleo_18 {
            get {
                return ((string)(this["M1ActualizarEjecutableNucleo_18"]));
            }
            set {
                this["M1ActualizarEjecutableNucleo_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Falta por rellenar algún campo obligatorio.")]
        public string M3FormConfiguracion_18 {
            get {
                return ((string)(this["M3FormConfiguracion_18"]));
            }
            set {
                this["M3FormConfiguracion_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selección de idioma predeterminado:")]
        public string lbltextoidiomas_14 {
            get {
                return ((string)(this["lbltextoidiomas_14"]));
            }
            set {
                this["lbltextoidiomas_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Directorio del EXE de Nucleo.NET:")]
        public string lbldirexe_14 {
            get {
                return ((string)(this["lbldirexe_14"]));
            }
            set {
                this["lbldirexe_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Modo de apertura de los ejecutables de Nucleo.NET:")]
        public string lblmodaper_14 {
            get {
                return ((string)(this["lblmodaper_14"]));
            }
            set {
                this["lblmodaper_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Directorio para documentos Excel (XLS):")]
        public string lbldirexcel_14 {
            get {
                return ((string)(this["lbldirexcel_14"]));
            }
            set {
                this["lbldirexcel_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Número máximo de pestañas simultáneas: (1-99)")]
        public string lblnummaxpes_14 {
            get {
                return ((string)(this["lblnummaxpes_14"]));
            }
            set {
                this["lblnummaxpes_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Usuario")]
        public string user_14 {
            get {
                return ((string)(this["user_14"]));
            }
            set {
                this["user_14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string añadir_15 {
            get {
                return ((string)(this["añadir_15"]));
            }
            set {
                this["añadir_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string añadirtodos_15 {
            get {
                return ((string)(this["añadirtodos_15"]));
            }
            set {
                this["añadirtodos_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string quitar_15 {
            get {
                return ((string)(this["quitar_15"]));
            }
            set {
                this["quitar_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string quitartodos_15 {
            get {
                return ((string)(this["quitartodos_15"]));
            }
            set {
                this["quitartodos_15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Actualizar modulo Nucleo.NET")]
        public string C1ActualizarModulo_18 {
            get {
                return ((string)(this["C1ActualizarModulo_18"]));
            }
            set {
                this["C1ActualizarModulo_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Está a punto de actualizar el modulo de Nucleo.NET. ¿Está seguro de que quiere con" +
            "tinuar?")]
        public string M1ActualizarModulo_18 {
            get {
                return ((string)(this["M1ActualizarModulo_18"]));
            }
            set {
                this["M1ActualizarModulo_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Está a punto de enviar una notificacioón de error a Fentefen. ¿Está seguro de que q" +
            "uiere continuar?")]
        public string M4FormDesktop_18 {
            get {
                return ((string)(this["M4FormDesktop_18"]));
            }
            set {
                this["M4FormDesktop_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Enviar notificación de error")]
        public string C4FormDesktop_18 {
            get {
                return ((string)(this["C4FormDesktop_18"]));
            }
            set {
                this["C4FormDesktop_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Debe cerrar todas las ventanas antes de salir de Nucleo.NET.")]
        public string M2SalirDeNucleo_18 {
            get {
                return ((string)(this["M2SalirDeNucleo_18"]));
            }
            set {
                this["M2SalirDeNucleo_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ventanas abiertas")]
        public string C2SalirDeNucleo_18 {
            get {
                return ((string)(this["C2SalirDeNucleo_18"]));
            }
            set {
                this["C2SalirDeNucleo_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("El nombre de usuario o contraseña introducidos son incorrectos. Reinténtelo")]
        public string LoginM1_18 {
            get {
                return ((string)(this["LoginM1_18"]));
            }
            set {
                this["LoginM1_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("¡Autentificación incorrecta!")]
        public string LoginC1_18 {
            get {
                return ((string)(this["LoginC1_18"]));
            }
            set {
                this["LoginC1_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("¡Nucleo.NET , ha ocurrido un error!")]
        public string MensajeError1_18 {
            get {
                return ((string)(this["MensajeError1_18"]));
            }
            set {
                this["MensajeError1_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Hay una nueva versión de Nucleo.NET disponible. Cierre la sesión y vuelva a entrar" +
            " para realizar la actualización.")]
        public string M2ActualizarModulo_18 {
            get {
                return ((string)(this["M2ActualizarModulo_18"]));
            }
            set {
                this["M2ActualizarModulo_18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Restaurar diseño inicial")]
        public string restaurarDiseñoInicialToolStripMenuItem_12 {
            get {
                return ((string)(this["restaurarDiseñoInicialToolStripMenuItem_12"]));
            }
            set {
                this["restaurarDiseñoInicialToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Diseño Browse personalizado")]
        public string diseñoBrowsePersonalizadoToolStripMenuItem_12 {
            get {
                return ((string)(this["diseñoBrowsePersonalizadoToolStripMenuItem_12"]));
            }
            set {
                this["diseñoBrowsePersonalizadoToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Guardar el diseño actual")]
        public string guardarElDiseñoActualToolStripMenuItem_12 {
            get {
                return ((string)(this["guardarElDiseñoActualToolStripMenuItem_12"]));
            }
            set {
                this["guardarElDiseñoActualToolStripMenuItem_12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Factor aumento letra Nucleo.NET")]
        public string lblFactorLetraAument_14 {
            get {
                return ((string)(this["lblFactorLetraAument_14"]));
            }
            set {
                this["lblFactorLetraAument_14"] = value;
            }
        }
    }
}
