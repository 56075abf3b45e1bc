namespace JALRAZO
{
    partial class FormConfiguracion
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfiguracion));
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.grididiomabrow = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkMostrarMarcoVentana = new System.Windows.Forms.CheckBox();
            this.lbltextoidiomas = new System.Windows.Forms.Label();
            this.ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.rutaexe = new System.Windows.Forms.ListBox();
            this.btnborrar = new System.Windows.Forms.Button();
            this.lbldirexcel = new System.Windows.Forms.Label();
            this.btnrutaexcel = new System.Windows.Forms.Button();
            this.txtRutaExcelç = new System.Windows.Forms.TextBox();
            this.tamañoexe = new System.Windows.Forms.ComboBox();
            this.lblmodaper = new System.Windows.Forms.Label();
            this.lbldirexe = new System.Windows.Forms.Label();
            this.btexenucleo = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkAbrirVariosModulos = new System.Windows.Forms.CheckBox();
            this.chkmostrarplugin = new System.Windows.Forms.CheckBox();
            this.checkDirSeguridad = new System.Windows.Forms.CheckBox();
            this.chbmantenerunidades = new System.Windows.Forms.CheckBox();
            this.multiempresa = new System.Windows.Forms.CheckBox();
            this.dominio = new System.Windows.Forms.CheckBox();
            this.checkBoxSQL = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chbclosetab = new System.Windows.Forms.CheckBox();
            this.chbfueradered = new System.Windows.Forms.CheckBox();
            this.lblnummaxpes = new System.Windows.Forms.Label();
            this.checkBoxGraficos = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.grid = new System.Windows.Forms.DataGridView();
            this.gridvarios = new System.Windows.Forms.DataGridView();
            this.cmdactualizar = new System.Windows.Forms.Button();
            this.grididiomabrow.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridvarios)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAceptar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cmdAceptar.ForeColor = System.Drawing.Color.Black;
            this.cmdAceptar.Location = new System.Drawing.Point(367, 251);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(86, 25);
            this.cmdAceptar.TabIndex = 5;
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.UseVisualStyleBackColor = false;
            this.cmdAceptar.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancelar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cmdCancelar.ForeColor = System.Drawing.Color.Black;
            this.cmdCancelar.Location = new System.Drawing.Point(464, 251);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(86, 25);
            this.cmdCancelar.TabIndex = 5;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.UseVisualStyleBackColor = false;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // grididiomabrow
            // 
            this.grididiomabrow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grididiomabrow.Controls.Add(this.tabPage1);
            this.grididiomabrow.Controls.Add(this.tabPage2);
            this.grididiomabrow.Controls.Add(this.tabPage3);
            this.grididiomabrow.Controls.Add(this.tabPage4);
            this.grididiomabrow.Location = new System.Drawing.Point(2, 4);
            this.grididiomabrow.Name = "grididiomabrow";
            this.grididiomabrow.SelectedIndex = 0;
            this.grididiomabrow.Size = new System.Drawing.Size(550, 235);
            this.grididiomabrow.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkMostrarMarcoVentana);
            this.tabPage1.Controls.Add(this.lbltextoidiomas);
            this.tabPage1.Controls.Add(this.ultraCombo1);
            this.tabPage1.Controls.Add(this.rutaexe);
            this.tabPage1.Controls.Add(this.btnborrar);
            this.tabPage1.Controls.Add(this.lbldirexcel);
            this.tabPage1.Controls.Add(this.btnrutaexcel);
            this.tabPage1.Controls.Add(this.txtRutaExcelç);
            this.tabPage1.Controls.Add(this.tamañoexe);
            this.tabPage1.Controls.Add(this.lblmodaper);
            this.tabPage1.Controls.Add(this.lbldirexe);
            this.tabPage1.Controls.Add(this.btexenucleo);
            this.tabPage1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(542, 209);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Pág. 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkMostrarMarcoVentana
            // 
            this.chkMostrarMarcoVentana.AutoSize = true;
            this.chkMostrarMarcoVentana.Location = new System.Drawing.Point(17, 100);
            this.chkMostrarMarcoVentana.Name = "chkMostrarMarcoVentana";
            this.chkMostrarMarcoVentana.Size = new System.Drawing.Size(184, 17);
            this.chkMostrarMarcoVentana.TabIndex = 37;
            this.chkMostrarMarcoVentana.Text = "Mostrar el marco de la ventana";
            this.chkMostrarMarcoVentana.UseVisualStyleBackColor = true;
            this.chkMostrarMarcoVentana.CheckedChanged += new System.EventHandler(this.chkMostrarMarcoVentana_CheckedChanged);
            // 
            // lbltextoidiomas
            // 
            this.lbltextoidiomas.AutoSize = true;
            this.lbltextoidiomas.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbltextoidiomas.ForeColor = System.Drawing.Color.Black;
            this.lbltextoidiomas.Location = new System.Drawing.Point(14, 171);
            this.lbltextoidiomas.Name = "lbltextoidiomas";
            this.lbltextoidiomas.Size = new System.Drawing.Size(198, 13);
            this.lbltextoidiomas.TabIndex = 36;
            this.lbltextoidiomas.Text = "Selección de idioma predeterminado:";
            // 
            // ultraCombo1
            // 
            this.ultraCombo1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo1.DisplayLayout.Appearance = appearance1;
            this.ultraCombo1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraCombo1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraCombo1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraCombo1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraCombo1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraCombo1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraCombo1.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraCombo1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraCombo1.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraCombo1.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraCombo1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraCombo1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraCombo1.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraCombo1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraCombo1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraCombo1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraCombo1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ultraCombo1.Location = new System.Drawing.Point(229, 166);
            this.ultraCombo1.Name = "ultraCombo1";
            this.ultraCombo1.Size = new System.Drawing.Size(203, 23);
            this.ultraCombo1.TabIndex = 35;
            this.ultraCombo1.Text = "Idiomas disponibles...";
            this.ultraCombo1.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.ultraCombo1_RowSelected);
            // 
            // rutaexe
            // 
            this.rutaexe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rutaexe.FormattingEnabled = true;
            this.rutaexe.Location = new System.Drawing.Point(229, 14);
            this.rutaexe.Name = "rutaexe";
            this.rutaexe.Size = new System.Drawing.Size(203, 41);
            this.rutaexe.TabIndex = 24;
            // 
            // btnborrar
            // 
            this.btnborrar.BackColor = System.Drawing.Color.Gainsboro;
            this.btnborrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnborrar.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.btnborrar.ForeColor = System.Drawing.Color.Black;
            this.btnborrar.Location = new System.Drawing.Point(438, 38);
            this.btnborrar.Name = "btnborrar";
            this.btnborrar.Size = new System.Drawing.Size(81, 20);
            this.btnborrar.TabIndex = 21;
            this.btnborrar.Text = "Eliminar";
            this.btnborrar.UseVisualStyleBackColor = false;
            this.btnborrar.Click += new System.EventHandler(this.btnborrar_Click);
            // 
            // lbldirexcel
            // 
            this.lbldirexcel.AutoSize = true;
            this.lbldirexcel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbldirexcel.ForeColor = System.Drawing.Color.Black;
            this.lbldirexcel.Location = new System.Drawing.Point(14, 131);
            this.lbldirexcel.Name = "lbldirexcel";
            this.lbldirexcel.Size = new System.Drawing.Size(208, 13);
            this.lbldirexcel.TabIndex = 22;
            this.lbldirexcel.Text = "Directorio para documentos Excel (XLS):";
            // 
            // btnrutaexcel
            // 
            this.btnrutaexcel.BackColor = System.Drawing.Color.Gainsboro;
            this.btnrutaexcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrutaexcel.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.btnrutaexcel.ForeColor = System.Drawing.Color.Black;
            this.btnrutaexcel.Location = new System.Drawing.Point(438, 131);
            this.btnrutaexcel.Name = "btnrutaexcel";
            this.btnrutaexcel.Size = new System.Drawing.Size(81, 20);
            this.btnrutaexcel.TabIndex = 21;
            this.btnrutaexcel.Text = "Seleccionar...";
            this.btnrutaexcel.UseVisualStyleBackColor = false;
            this.btnrutaexcel.Click += new System.EventHandler(this.btnrutaexcel_Click);
            // 
            // txtRutaExcelç
            // 
            this.txtRutaExcelç.BackColor = System.Drawing.Color.White;
            this.txtRutaExcelç.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRutaExcelç.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.txtRutaExcelç.Location = new System.Drawing.Point(229, 131);
            this.txtRutaExcelç.Name = "txtRutaExcelç";
            this.txtRutaExcelç.ReadOnly = true;
            this.txtRutaExcelç.Size = new System.Drawing.Size(203, 22);
            this.txtRutaExcelç.TabIndex = 20;
            // 
            // tamañoexe
            // 
            this.tamañoexe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tamañoexe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tamañoexe.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tamañoexe.FormattingEnabled = true;
            this.tamañoexe.Items.AddRange(new object[] {
            "Minimizado",
            "Normal"});
            this.tamañoexe.Location = new System.Drawing.Point(306, 72);
            this.tamañoexe.Name = "tamañoexe";
            this.tamañoexe.Size = new System.Drawing.Size(126, 21);
            this.tamañoexe.TabIndex = 10;
            this.tamañoexe.SelectedIndexChanged += new System.EventHandler(this.tamañoexe_SelectedIndexChanged);
            // 
            // lblmodaper
            // 
            this.lblmodaper.AutoSize = true;
            this.lblmodaper.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblmodaper.ForeColor = System.Drawing.Color.Black;
            this.lblmodaper.Location = new System.Drawing.Point(14, 72);
            this.lblmodaper.Name = "lblmodaper";
            this.lblmodaper.Size = new System.Drawing.Size(276, 13);
            this.lblmodaper.TabIndex = 18;
            this.lblmodaper.Text = "Modo de apertura de los ejecutables de Nucleo.NET:";
            // 
            // lbldirexe
            // 
            this.lbldirexe.AutoSize = true;
            this.lbldirexe.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbldirexe.ForeColor = System.Drawing.Color.Black;
            this.lbldirexe.Location = new System.Drawing.Point(14, 16);
            this.lbldirexe.Name = "lbldirexe";
            this.lbldirexe.Size = new System.Drawing.Size(178, 13);
            this.lbldirexe.TabIndex = 16;
            this.lbldirexe.Text = "Directorio del EXE de Nucleo.NET:";
            // 
            // btexenucleo
            // 
            this.btexenucleo.BackColor = System.Drawing.Color.Gainsboro;
            this.btexenucleo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btexenucleo.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.btexenucleo.ForeColor = System.Drawing.Color.Black;
            this.btexenucleo.Location = new System.Drawing.Point(438, 16);
            this.btexenucleo.Name = "btexenucleo";
            this.btexenucleo.Size = new System.Drawing.Size(81, 20);
            this.btexenucleo.TabIndex = 8;
            this.btexenucleo.Text = "Seleccionar...";
            this.btexenucleo.UseVisualStyleBackColor = false;
            this.btexenucleo.Click += new System.EventHandler(this.btexenucleo_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chkAbrirVariosModulos);
            this.tabPage2.Controls.Add(this.chkmostrarplugin);
            this.tabPage2.Controls.Add(this.checkDirSeguridad);
            this.tabPage2.Controls.Add(this.chbmantenerunidades);
            this.tabPage2.Controls.Add(this.multiempresa);
            this.tabPage2.Controls.Add(this.dominio);
            this.tabPage2.Controls.Add(this.checkBoxSQL);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(542, 209);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Pág. 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chkAbrirVariosModulos
            // 
            this.chkAbrirVariosModulos.AutoSize = true;
            this.chkAbrirVariosModulos.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAbrirVariosModulos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAbrirVariosModulos.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chkAbrirVariosModulos.Location = new System.Drawing.Point(17, 140);
            this.chkAbrirVariosModulos.Name = "chkAbrirVariosModulos";
            this.chkAbrirVariosModulos.Size = new System.Drawing.Size(234, 17);
            this.chkAbrirVariosModulos.TabIndex = 39;
            this.chkAbrirVariosModulos.Text = "Permitir abrir varias ventas de Nucleo.NET";
            this.chkAbrirVariosModulos.UseVisualStyleBackColor = true;
            this.chkAbrirVariosModulos.CheckedChanged += new System.EventHandler(this.chkAbrirVariosModulos_CheckedChanged);
            // 
            // chkmostrarplugin
            // 
            this.chkmostrarplugin.AutoSize = true;
            this.chkmostrarplugin.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkmostrarplugin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkmostrarplugin.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chkmostrarplugin.Location = new System.Drawing.Point(17, 116);
            this.chkmostrarplugin.Name = "chkmostrarplugin";
            this.chkmostrarplugin.Size = new System.Drawing.Size(177, 17);
            this.chkmostrarplugin.TabIndex = 38;
            this.chkmostrarplugin.Text = "Mostrar plugin en Nucleo.NET";
            this.chkmostrarplugin.UseVisualStyleBackColor = true;
            this.chkmostrarplugin.CheckedChanged += new System.EventHandler(this.chkmostrarplugin_CheckedChanged);
            // 
            // checkDirSeguridad
            // 
            this.checkDirSeguridad.AutoSize = true;
            this.checkDirSeguridad.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkDirSeguridad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkDirSeguridad.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.checkDirSeguridad.Location = new System.Drawing.Point(17, 92);
            this.checkDirSeguridad.Name = "checkDirSeguridad";
            this.checkDirSeguridad.Size = new System.Drawing.Size(181, 17);
            this.checkDirSeguridad.TabIndex = 37;
            this.checkDirSeguridad.Text = "Activar directorio de seguridad";
            this.checkDirSeguridad.UseVisualStyleBackColor = true;
            this.checkDirSeguridad.CheckedChanged += new System.EventHandler(this.checkDirSeguridad_CheckedChanged);
            // 
            // chbmantenerunidades
            // 
            this.chbmantenerunidades.AutoSize = true;
            this.chbmantenerunidades.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbmantenerunidades.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbmantenerunidades.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chbmantenerunidades.Location = new System.Drawing.Point(17, 44);
            this.chbmantenerunidades.Name = "chbmantenerunidades";
            this.chbmantenerunidades.Size = new System.Drawing.Size(212, 17);
            this.chbmantenerunidades.TabIndex = 35;
            this.chbmantenerunidades.Text = "Desconectar unidades de red al salir:";
            this.chbmantenerunidades.UseVisualStyleBackColor = true;
            this.chbmantenerunidades.CheckedChanged += new System.EventHandler(this.chbmantenerunidades_CheckedChanged);
            // 
            // multiempresa
            // 
            this.multiempresa.AutoSize = true;
            this.multiempresa.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.multiempresa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.multiempresa.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.multiempresa.Location = new System.Drawing.Point(17, 68);
            this.multiempresa.Name = "multiempresa";
            this.multiempresa.Size = new System.Drawing.Size(169, 17);
            this.multiempresa.TabIndex = 33;
            this.multiempresa.Text = "Activar opción Multiempresa";
            this.multiempresa.UseVisualStyleBackColor = true;
            this.multiempresa.CheckedChanged += new System.EventHandler(this.multiempresa_CheckedChanged);
            // 
            // dominio
            // 
            this.dominio.AutoSize = true;
            this.dominio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dominio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dominio.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dominio.Location = new System.Drawing.Point(17, 16);
            this.dominio.Name = "dominio";
            this.dominio.Size = new System.Drawing.Size(331, 17);
            this.dominio.TabIndex = 32;
            this.dominio.Text = "Usar autentificación de dominio (Usuario actual del sistema)";
            this.dominio.UseVisualStyleBackColor = true;
            this.dominio.CheckedChanged += new System.EventHandler(this.dominio_CheckedChanged);
            // 
            // checkBoxSQL
            // 
            this.checkBoxSQL.AutoSize = true;
            this.checkBoxSQL.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.checkBoxSQL.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSQL.Location = new System.Drawing.Point(404, 185);
            this.checkBoxSQL.Name = "checkBoxSQL";
            this.checkBoxSQL.Size = new System.Drawing.Size(136, 17);
            this.checkBoxSQL.TabIndex = 4;
            this.checkBoxSQL.Text = "Utilizar consultas SQL";
            this.checkBoxSQL.UseVisualStyleBackColor = true;
            this.checkBoxSQL.Visible = false;
            this.checkBoxSQL.CheckedChanged += new System.EventHandler(this.checkBoxSQL_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.chbclosetab);
            this.tabPage3.Controls.Add(this.chbfueradered);
            this.tabPage3.Controls.Add(this.lblnummaxpes);
            this.tabPage3.Controls.Add(this.checkBoxGraficos);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(542, 209);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Pág. 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // chbclosetab
            // 
            this.chbclosetab.AutoSize = true;
            this.chbclosetab.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbclosetab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbclosetab.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chbclosetab.ForeColor = System.Drawing.Color.Black;
            this.chbclosetab.Location = new System.Drawing.Point(271, 106);
            this.chbclosetab.Name = "chbclosetab";
            this.chbclosetab.Size = new System.Drawing.Size(68, 17);
            this.chbclosetab.TabIndex = 21;
            this.chbclosetab.Text = "CloseTab";
            this.chbclosetab.UseVisualStyleBackColor = true;
            this.chbclosetab.CheckedChanged += new System.EventHandler(this.chbclosetab_CheckedChanged);
            // 
            // chbfueradered
            // 
            this.chbfueradered.AutoSize = true;
            this.chbfueradered.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbfueradered.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbfueradered.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chbfueradered.ForeColor = System.Drawing.Color.Black;
            this.chbfueradered.Location = new System.Drawing.Point(129, 79);
            this.chbfueradered.Name = "chbfueradered";
            this.chbfueradered.Size = new System.Drawing.Size(211, 17);
            this.chbfueradered.TabIndex = 20;
            this.chbfueradered.Text = "Permitir inicio de sesión fuera de red";
            this.chbfueradered.UseVisualStyleBackColor = true;
            this.chbfueradered.CheckedChanged += new System.EventHandler(this.chbfueradered_CheckedChanged);
            // 
            // lblnummaxpes
            // 
            this.lblnummaxpes.AutoSize = true;
            this.lblnummaxpes.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblnummaxpes.ForeColor = System.Drawing.Color.Black;
            this.lblnummaxpes.Location = new System.Drawing.Point(19, 14);
            this.lblnummaxpes.Name = "lblnummaxpes";
            this.lblnummaxpes.Size = new System.Drawing.Size(253, 13);
            this.lblnummaxpes.TabIndex = 19;
            this.lblnummaxpes.Text = "Número máximo de pestañas simultáneas: (1-99)";
            // 
            // checkBoxGraficos
            // 
            this.checkBoxGraficos.AutoSize = true;
            this.checkBoxGraficos.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxGraficos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxGraficos.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.checkBoxGraficos.ForeColor = System.Drawing.Color.Black;
            this.checkBoxGraficos.Location = new System.Drawing.Point(49, 51);
            this.checkBoxGraficos.Name = "checkBoxGraficos";
            this.checkBoxGraficos.Size = new System.Drawing.Size(291, 17);
            this.checkBoxGraficos.TabIndex = 7;
            this.checkBoxGraficos.Text = "Optimizar configuración gráfica para Terminal Server";
            this.checkBoxGraficos.UseVisualStyleBackColor = true;
            this.checkBoxGraficos.CheckedChanged += new System.EventHandler(this.checkBoxGraficos_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.grid);
            this.tabPage4.Controls.Add(this.gridvarios);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(542, 209);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Pág. 4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // grid
            // 
            this.grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(542, 209);
            this.grid.TabIndex = 2;
            // 
            // gridvarios
            // 
            this.gridvarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridvarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridvarios.Location = new System.Drawing.Point(0, 0);
            this.gridvarios.Name = "gridvarios";
            this.gridvarios.Size = new System.Drawing.Size(542, 209);
            this.gridvarios.TabIndex = 1;
            // 
            // cmdactualizar
            // 
            this.cmdactualizar.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdactualizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdactualizar.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.cmdactualizar.ForeColor = System.Drawing.Color.Black;
            this.cmdactualizar.Location = new System.Drawing.Point(2, 251);
            this.cmdactualizar.Name = "cmdactualizar";
            this.cmdactualizar.Size = new System.Drawing.Size(265, 25);
            this.cmdactualizar.TabIndex = 19;
            this.cmdactualizar.Text = "Seleccionar fichero de configuración existente...";
            this.cmdactualizar.UseVisualStyleBackColor = false;
            this.cmdactualizar.Click += new System.EventHandler(this.cmdactualizar_Click);
            // 
            // FormConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 285);
            this.ControlBox = false;
            this.Controls.Add(this.grididiomabrow);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdactualizar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormConfiguracion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración inicial de Nucleo.NET";
            this.Load += new System.EventHandler(this.FormConfiguracion_Load);
            this.grididiomabrow.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridvarios)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        

        private System.Windows.Forms.Button cmdAceptar;
        private System.Windows.Forms.Button cmdCancelar;
        private System.Windows.Forms.TabControl grididiomabrow;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblmodaper;
        private System.Windows.Forms.Label lbldirexe;
        private System.Windows.Forms.ComboBox tamañoexe;
        private System.Windows.Forms.Button btexenucleo;
        private System.Windows.Forms.Button cmdactualizar;
        private System.Windows.Forms.CheckBox checkBoxSQL;
        private System.Windows.Forms.Label lbldirexcel;
        private System.Windows.Forms.Button btnrutaexcel;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView gridvarios;
        private System.Windows.Forms.Button btnborrar;
        private System.Windows.Forms.ListBox rutaexe;
        private System.Windows.Forms.TextBox txtRutaExcelç;
        private System.Windows.Forms.CheckBox checkBoxGraficos;
        private System.Windows.Forms.CheckBox dominio;
        private System.Windows.Forms.Label lblnummaxpes;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.CheckBox multiempresa;
        private System.Windows.Forms.CheckBox chbmantenerunidades;
        private System.Windows.Forms.CheckBox chbfueradered;
        private System.Windows.Forms.Label lbltextoidiomas;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo1;
        private System.Windows.Forms.CheckBox checkDirSeguridad;
        private System.Windows.Forms.CheckBox chkmostrarplugin;
        private System.Windows.Forms.CheckBox chbclosetab;
        private System.Windows.Forms.CheckBox chkMostrarMarcoVentana;
        private System.Windows.Forms.CheckBox chkAbrirVariosModulos;
    }
}
