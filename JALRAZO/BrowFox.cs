/*
 * Shows a data browse inside the active MDI child and returns the chosen row to the caller as
 * command text. Browse splits an incoming message on "#DESKTOP#", loads the data part into a
 * DataSet from inline XML, an XML file or a FoxPro table, binds it to a "GridNucleo" Brow panel,
 * and applies column rules through FiltroColumnas and a saved layout. It also stores the
 * return-field list and target variable on the active FormChild. The ValorGrid handlers, with
 * their double-click wrappers, read those values back from the active child and send command text
 * to CrearPrgParaFox. They then hide the panel, return focus to the hosted window and detach
 * themselves. MIBROW, ColumnasCheck and MostrarSeleccionarDeseleccionar carry state from Browse
 * and FiltroColumnas to the handlers and menu clicks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;
using System.Data.OleDb;
using System.Collections;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace JALRAZO
{
    /// <summary>
    /// One instance holds the state of the latest browse. Browse must run before the key,
    /// double-click and menu handlers, because they use MIBROW and the check-column list that it
    /// sets up.
    /// </summary>
    public class BrowFox
    {        
        /// <summary>
        /// Must be assigned before Browse is called. Every path, including the error handlers,
        /// reaches the active MDI child and the messaging through it.
        /// </summary>
        public FormDesktop _mainForm;
        /// <summary>
        /// Target variable from the second message part. "-1" selects the editable mode, and "0" or
        /// "" means no value is stored back.
        /// </summary>
        private string VariableDestino = "";
        public string Programa = "";  // Nombre Programa
        public string Proceso = "";   // Nombre Proceso
        public string Idioma = "";    // Idioma Formulario
        public string Usuario = "";   // Usuario
        public string DirTrabajo = "";  // Directorio de trabajo
        /// <summary>
        /// The Brow panel that the latest Browse found or created. FiltroColumnas, ValorGrid,
        /// ValorGrid2 and the menu clicks all change its menu items and grid.
        /// </summary>
        private Brow MIBROW;
        /// <summary>
        /// Keys of the "K" columns, joined by ";". For example, two check columns "sel" and "ok"
        /// give "sel;ok", which the toggle and select-all code split again.
        /// </summary>
        private string ColumnasCheck = "";
        /// <summary>
        /// Set to true by FiltroColumnas when a "K" column is found. ValorGrid and ValorGrid2 read
        /// it to hide the select menu items and undo the grid settings.
        /// </summary>
        bool MostrarSeleccionarDeseleccionar;
        #region AbrirFoxPro
        /// <summary>
        /// Win32 call that brings a window to the front. The handlers use it to return focus to the
        /// hosted application's window after the browse closes.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);           
        #endregion        
        /// <summary>
        /// Returns the bound grid, or null after an error message. The message is one leading
        /// character followed by parts separated by "#DESKTOP#".
        /// </summary>
        public UltraGrid Browse(string MensajeRecibido)
        {
            string[] EntradasColumnas;
            UltraGrid Mitabla = null;
            try
            {
                // The first character of the message is dropped and the rest is trimmed. For
                // example, "#cols#DESKTOP#..." starts at "cols".
                string Camposxml = MensajeRecibido.Substring(1).ToString().Trim();

                // The text is split into at most six parts, so any later "#DESKTOP#" stays inside
                // the last part. The parts are: columns, target, return fields,
                // "program;process;language;user", working directory and data. The data is read
                // from the last piece. With fewer than five parts, the indexing below throws and
                // the outer catch returns null.
                string[] DatosTrabajo = Camposxml.Split(new string[] { "#DESKTOP#" }, 6, StringSplitOptions.None);
                Camposxml = DatosTrabajo[DatosTrabajo.Length - 1].ToString();                
                DataSet Ds = new DataSet();


                VariableDestino = DatosTrabajo[1];
                // The return fields are joined with "+". For example, "10.codigo + 8.fecha.D"
                // becomes "10.codigo" and "8.fecha.D" after trimming.
                string CadenaCamposDevolver = DatosTrabajo[2].ToString();
                string[] ListaCamposDevolver = CadenaCamposDevolver.Split("+".ToCharArray());

                // The list's single element is the string[] of field specs. ValorGrid takes it
                // back as the first item of the active child's NucleoLista.
                ArrayList MIARRAY = new ArrayList();

                MIARRAY.Add(new string[ListaCamposDevolver.Length]);

                int pos = 0;
                foreach (string s in ListaCamposDevolver)
                {
                    ((string[])MIARRAY[0])[pos] = s.Trim();
                    pos++;
                }

                // If the data part is not the path of an existing file, it is parsed as inline XML
                // with an embedded schema.
                if (!File.Exists(Camposxml))
                {
                    try
                    {
                        // Declaring xsd:date as xsd:string makes date columns load as text.
                        // ReadSchema still applies the other declared types.
                        Camposxml = Camposxml.ToString().Replace("xsd:date", "xsd:string");
                        XmlDataDocument xmldata = new XmlDataDocument();
                        // With no resolver, external references in the document are not fetched
                        // while it loads.
                        xmldata.XmlResolver = null;
                        xmldata.LoadXml(Camposxml.ToString());
                        XmlNodeReader xnr;
                        xnr = new XmlNodeReader(xmldata);
                        Ds.ReadXml(xnr, System.Data.XmlReadMode.ReadSchema);
                        xnr.Close();
                    }
                    catch
                    {
                        // If parsing fails, the raw text is written to ErrorXml.txt in the temp
                        // folder, replacing any earlier copy, and its path is shown. The DataSet
                        // stays empty, and a blank table is added below so the grid still opens.
                        try
                        {
                            if (File.Exists(Path.Combine(Path.GetTempPath(), "ErrorXml.txt")))
                            { File.Delete(Path.Combine(Path.GetTempPath(), "ErrorXml.txt")); }

                            FileInfo archivoerror = new FileInfo(Path.Combine(Path.GetTempPath(), "ErrorXml.txt"));
                            StreamWriter escritor = archivoerror.CreateText();
                            escritor.Write(Camposxml);
                            escritor.Close();
                            MessageBox.Show("Error: " + archivoerror.FullName);
                        }
                        catch (Exception Exc)
                        {
                            MessageBox.Show(Exc.Message, "ErrorXml.txt");
                        }
                    }
                }
                else
                {
                    try
                    {
                        // An existing file ending in ".xml" (any case) is read as XML. Any other
                        // file is opened as a FoxPro table.
                        Ds.Tables.Clear();

                        if (Camposxml.Trim().ToUpper().EndsWith(".XML"))
                        {
                            StreamReader lector = new StreamReader(Camposxml);
                            string sMessage = lector.ReadToEnd().Replace("xsd:date", "xsd:string");
                            lector.Close();

                            XmlDataDocument xmldata = new XmlDataDocument();
                            xmldata.XmlResolver = null;
                            xmldata.LoadXml(sMessage);
                            XmlNodeReader xnr;
                            xnr = new XmlNodeReader(xmldata);
                            Ds.ReadXml(xnr, System.Data.XmlReadMode.ReadSchema);
                            xnr.Close();
                        }
                        else
                        {
                            DirectoryInfo MIRUTA = new DirectoryInfo(Camposxml);
                            DataTable Tabla1 = new DataTable();

                            // The Visual FoxPro OLE DB provider is used with the file's folder as
                            // the data source. The file name, with quotes removed, is used as the
                            // table name in the SELECT.
                            OleDbConnection Conection1 = new OleDbConnection("Provider=VFPOLEDB.1;Data Source ='" + MIRUTA.Parent.FullName + "'");
                            Conection1.Open();
                            OleDbDataAdapter CMD1 = new OleDbDataAdapter("SELECT * FROM '" + MIRUTA.Name.Replace("'", "") + "'", Conection1);
                            // The finally block closes the connection even when Fill throws. The
                            // exception still reaches the catch below.
                            try { CMD1.Fill(Tabla1); }
                            finally { Conection1.Close(); }

                            Ds.Tables.Add(Tabla1);
                        }

                        // The source file is deleted once it has loaded. If loading throws first,
                        // this line is skipped, the file stays and the error is shown.
                        File.Delete(Camposxml);
                    }
                    catch (Exception Exc)
                    {
                        _mainForm.MostrarMensaje(Exc.Message, "Error al intentar abrir una nueva ventana", false, Exc);
                    }
                }

                #region cargarcolumnas
                // The first part holds the column spec that FiltroColumnas reads. It is entries
                // separated by commas of the form "key=caption[:type]".
                EntradasColumnas = DatosTrabajo[0].Split(",".ToCharArray());
                string[] Lista = new string[EntradasColumnas.Length];

                // Guarantees that Tables[0] exists for the binding below, for example after a
                // failed XML parse or an empty file.
                if (Ds.Tables.Count <= 0)
                {
                    DataTable Tabla = new DataTable();
                    Ds.Tables.Add(Tabla);
                }

                // If the active child already has a GridNucleo panel, it is reused and rebound.
                // Otherwise a new Brow is created, added and docked to fill the child.
                if (_mainForm.ActiveMdiChild.Controls.Find("GridNucleo", false).Length > 0)
                {
                    MIBROW = (_mainForm.ActiveMdiChild.Controls["GridNucleo"] as Brow);
                    Mitabla = (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid);
                    // BeginUpdate is paired with the EndUpdate after the layout load, or with the
                    // one in the outer catch when an exception comes in between.
                    Mitabla.BeginUpdate();
                    // The table name is used as the data member. The handlers later look the table
                    // up again from DataSource and DataMember.
                    Mitabla.SetDataBinding(Ds, Ds.Tables[0].ToString());
                    (_mainForm.ActiveMdiChild as FormChild).NucleoLista = MIARRAY;
                    (_mainForm.ActiveMdiChild as FormChild).NucleoDato = VariableDestino;
                    // Column rules are applied only when binding produced a band. Columns missing
                    // from the spec end up hidden.
                    if (Mitabla.DisplayLayout.Bands.Count > 0)
                    {
                        FiltroColumnas(Mitabla.DisplayLayout.Bands[0], DatosTrabajo[0]);
                    }
                    _mainForm.ActiveMdiChild.Controls["GridNucleo"].BringToFront();
                    _mainForm.ActiveMdiChild.Controls["GridNucleo"].Show();
                }
                else
                {
                    // The new panel receives the main form and this instance. Its grid is found
                    // through the child control named "GridBrowse".
                    MIBROW = new Brow(_mainForm, this);
                    Mitabla = (MIBROW.Controls["GridBrowse"] as UltraGrid);
                    Mitabla.BeginUpdate();
                    MIBROW.Name = "GridNucleo";
                    MIBROW.rec = 1;
                    UltraGridBand UGB = new UltraGridBand("", -1);
                    Mitabla.DisplayLayout.BandsSerializer.Add(UGB);
                    Mitabla.DataSource = Ds;
                    Mitabla.DataMember = Ds.Tables[0].ToString();
                    // Added to the active child before docking and showing, so that Fill docking
                    // sizes it to that child.
                    _mainForm.ActiveMdiChild.Controls.Add(MIBROW);                    
                    (_mainForm.ActiveMdiChild as FormChild).NucleoLista = MIARRAY;
                    (_mainForm.ActiveMdiChild as FormChild).NucleoDato = VariableDestino;
                    MIBROW.Dock = DockStyle.Fill;
                    if (Mitabla.DisplayLayout.Bands.Count > 0)
                    {
                        FiltroColumnas(Mitabla.DisplayLayout.Bands[0], DatosTrabajo[0]);
                    }
                    MIBROW.Focus();
                    MIBROW.BringToFront();
                    MIBROW.Show();
                }
                #endregion
                #region programa, proceso, directorio de trabajo                
                string[] Separadores = new string[] { ";" };
                string[] Parametros;
                // Split into at most four parts, so a user value keeps any further ";". For
                // example, "P1;PR2;ES;u1" gives program P1, process PR2, language ES and user u1.
                // Fewer than four parts throws into the outer catch.
                Parametros = DatosTrabajo[3].Split(Separadores, 4, StringSplitOptions.None);
                Programa = Parametros[0];  // Nombre Programa
                Proceso = Parametros[1];   // Nombre Proceso
                Idioma = Parametros[2];    // Idioma formulario
                Usuario = Parametros[3];   // Usuario
                DirTrabajo = DatosTrabajo[4];  // Directorio de trabajo
                                
                // The returned text is loaded as a grid layout unless it is blank or starts with
                // "1#". In either of those cases, diseñocargado stays false.
                string DiseñoGuardado = Inicio.NUCLEO.netlayout(this.DirTrabajo, this.Programa, this.Proceso, this.Idioma, this.Usuario, "").ToString();
                if (!DiseñoGuardado.Trim().Equals("") && !DiseñoGuardado.Trim().StartsWith("1#"))
                {
                    // The layout string is written into a memory stream and flushed, and the
                    // position is reset to 0 so that LoadFromXml reads from the start.
                    MemoryStream stream = new MemoryStream();
                    StreamWriter writer = new StreamWriter(stream);
                    writer.Write(DiseñoGuardado);
                    writer.Flush();
                    stream.Position = 0;
                    Mitabla.DisplayLayout.LoadFromXml(stream);
                    MIBROW.diseñocargado = true;
                }
                else
                {
                    MIBROW.diseñocargado = false;
                }
                // Ends the update opened above, so the binding, column rules and layout are drawn
                // at once.
                Mitabla.EndUpdate();
                #endregion
                #region solodevolver
                // Editable mode: a click edits the cell and changes are kept until the row is
                // updated. KeyUp is attached for Delete and row movement, and row selectors are
                // hidden.
                if (VariableDestino == "-1")
                {
                    Mitabla.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
                    Mitabla.UpdateMode = UpdateMode.OnUpdate;
                    Mitabla.KeyUp += new KeyEventHandler(this.KeyUp);
                    Mitabla.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False; 
                    foreach (string Mascara in Lista)
                    {
                        if (Mascara != null && Mascara != "")
                        {
                            string[] PartesMascara = Mascara.Split((":").ToCharArray());
                            Mitabla.DisplayLayout.Bands[0].Columns[PartesMascara[0].ToString()].MaskInput = PartesMascara[1].ToString().ToLower().Replace('.', ',');
                        }
                    }
                }
                #endregion
                return Mitabla;
            }
            catch (Exception e)
            {
                // EndUpdate is called only if a grid was reached before the failure. The message
                // names the module and method where the exception started.
                if (Mitabla != null) Mitabla.EndUpdate();
                _mainForm.MostrarMensaje(e.Message + "    Dll: " + e.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + e.TargetSite.Name + "  -  " + e.TargetSite.ToString(), false, e);
                return null;
            }
        }
        /// <summary>
        /// Applies a column spec such as "codigo=Código:B,precio=Precio:E" to the band. The list
        /// order becomes the display order, the text after "=" becomes the caption, and the type
        /// letter sets edit or style. Every column not named is hidden.
        /// </summary>
        public void FiltroColumnas(UltraGridBand UGB, string CadenaFiltro)
        {
            try
            {
                // CRLF counts as a separator, like ",". Double and single quotes are removed from
                // the whole spec before it is split.
                string SCamposVisibles = CadenaFiltro.Replace("\r\n", ",").Replace("\"", "").Replace("'", "");
                DataTable Filtro_DataTable = new DataTable();
                DataColumn auxColumn1, auxColumn2, auxColumn3;
                auxColumn1 = new DataColumn("dc1", System.Type.GetType("System.String"));
                auxColumn2 = new DataColumn("dc2", System.Type.GetType("System.String"));
                auxColumn3 = new DataColumn("dc3", System.Type.GetType("System.String"));
                Filtro_DataTable.Columns.Add(auxColumn1);
                Filtro_DataTable.Columns.Add(auxColumn2);
                Filtro_DataTable.Columns.Add(auxColumn3);
                DataColumn[] cols1 = new DataColumn[1];
                cols1[0] = Filtro_DataTable.Columns["dc1"];
                // A primary key on the column key lets Rows.Find look up each grid column and
                // rejects a second entry with the same key. Lookups ignore case, because
                // CaseSensitive keeps its default of false.
                Filtro_DataTable.PrimaryKey = cols1;
                string[] Campos;
                Campos = SCamposVisibles.Split((",").ToCharArray());
                foreach (string Campo in Campos)
                {
                    string[] Campos2;
                    string[] Campos3;
                    string var = Campo;
                    string tipo = "";
                    try
                    {
                        // The split on ":" comes before the split on "=", so a caption cannot
                        // contain ":". For example, "a=b:c:d" gives key a, caption b and type C.
                        Campos2 = Campo.Split((":").ToCharArray());
                        if (Campos2.Length > 1)
                        {
                            var = Campos2[0].ToString().Trim();
                            tipo = Campos2[1].ToString().Trim().ToUpper();
                        }
                        // Only the first two pieces of the "=" split are used. For example,
                        // "a=b=c" gives caption "b".
                        Campos3 = var.Split("=".ToCharArray());
                        // An entry without "=" throws here and is skipped by the empty catch. A
                        // repeated column name is refused by the primary key and skipped the same
                        // way, so its first entry counts.
                        DataRow dr = Filtro_DataTable.Rows.Add(new object[] { Campos3[0].Trim(), Campos3[1].Trim(), tipo });

                        if (UGB.Columns.Exists(Campos3[0].Trim()))
                        {
                            // The display position is the entry's row index. For example, the
                            // third accepted entry gets position 2, and skipped entries use no
                            // position.
                            UGB.Columns[Campos3[0].Trim()].Header.VisiblePosition = Filtro_DataTable.Rows.IndexOf(dr);
                        }
                    }
                    catch { }
                }

                foreach (UltraGridColumn columna in UGB.Columns)
                {
                    // Type letters: E makes the cell editable, B read-only, C a button, H hidden,
                    // and K an editable checkbox whose key is recorded. Any other letter, or none,
                    // only sets the caption.
                    DataRow item = Filtro_DataTable.Rows.Find(columna.Key);
                    if (item != null)
                    {
                        if (item["dc3"].ToString().Equals("E"))
                        {
                            columna.CellActivation = Activation.AllowEdit;
                        }
                        else if (item["dc3"].ToString().Equals("B"))
                        {
                            columna.CellActivation = Activation.NoEdit;
                        }
                        else if (item["dc3"].ToString().Equals("C"))
                        {
                            columna.Style = ColumnStyle.Button;
                        }
                        else if (item["dc3"].ToString().Equals("H"))
                        {
                            columna.Hidden = true;
                        }
                        else if (item["dc3"].ToString().Equals("K"))
                        {
                            columna.CellActivation = Activation.AllowEdit;
                            columna.Style = ColumnStyle.CheckBox;
                            MostrarSeleccionarDeseleccionar = true;
                            if (ColumnasCheck.Equals(""))
                            { ColumnasCheck = columna.Key; }
                            else
                            { ColumnasCheck = ColumnasCheck + ";" + columna.Key; }
                        }

                        columna.Header.Caption = item["dc2"].ToString();
                    }
                    else
                    {
                        columna.Hidden = true;
                    }
                }

                // For check columns, shows the select and deselect menu items and wires them.
                // Group rows then expand on one click, and one click starts editing so a single
                // click toggles a checkbox.
                if (MostrarSeleccionarDeseleccionar)
                {
                    //Asociar los eventos a los MenuItems
                    MIBROW.seleccionarTSMI.Visible = true;
                    MIBROW.desactivarTSMI.Visible = true;
                    MIBROW.seleccionarTSMI.Click += new EventHandler(seleccionarTSMI_Click);
                    MIBROW.desactivarTSMI.Click += new EventHandler(desactivarTSMI_Click);

                    //Hacer que agrupe con un click porque con 2 no es posible activar los checks                   
                    MIBROW.GridBrowse.DisplayLayout.Override.GroupByRowExpansionStyle = GroupByRowExpansionStyle.SingleClick;

                    //Al hacer click se activa la edición Tambien al hacer click en los checks
                    MIBROW.GridBrowse.DisplayLayout.Override.CellClickAction =CellClickAction.EditAndSelectText;
                    
                }
            }
            catch (Exception e)
            {
                _mainForm.MostrarMensaje(e.Message, "¡Lanzar tarea, ha ocurrido un error!-" + e.TargetSite.Name, false, e);
            }
        }
        /// <summary>
        /// Double-clicking a data row acts like pressing Enter in ValorGrid. This is skipped for
        /// filter rows, group-by rows and the editable mode "-1".
        /// </summary>
        public void ValorGridRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (e.Row.IsFilterRow == false && e.Row.IsGroupByRow == false)
                    if (!VariableDestino.Equals("-1"))
                    {
                        KeyPressEventArgs KP = new KeyPressEventArgs((char)Keys.Enter);
                        ValorGrid(sender, KP);
                    }
            }
            catch (Exception E1)
            {
                _mainForm.MostrarMensaje(E1.Message + "    Dll: " + E1.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + E1.TargetSite.Name + "  -  " + E1.TargetSite.ToString(), false, E1);
            }
        }
        /// <summary>
        /// Double-clicking a group-by row toggles every check column in each of its rows and
        /// commits each row. Double-clicking a data row acts like Escape in ValorGrid2.
        /// </summary>
        public void ValorGridRow2(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // si es fila de agrupado cambiar valor de los check
                if (e.Row.IsGroupByRow)
                {
                    foreach (UltraGridRow row in ((UltraGridGroupByRow)e.Row).Rows)
                    {
                        // With no check columns recorded, the split gives one empty key. Indexing
                        // the cell then throws, and the catch shows the error.
                        string[] columnas = ColumnasCheck.Split((";").ToCharArray());
                        foreach (string columna in columnas)
                        {
                            // Only a value equal to true becomes false. False and DBNull both
                            // become true.
                            if (row.Cells[columna].Value.Equals(true))
                            { row.Cells[columna].Value = false; }
                            else
                            { row.Cells[columna].Value = true; }
                        }
                        row.Update();
                    }
                }
                else
                {
                    if (e.Row.IsFilterRow == false && e.Row.IsGroupByRow == false)
                        if (!VariableDestino.Equals("-1"))
                        {
                            KeyPressEventArgs KP = new KeyPressEventArgs((char)Keys.Escape);
                            ValorGrid2(sender, KP);
                        }
                }
            }
            catch (Exception E1)
            {
                _mainForm.MostrarMensaje(E1.Message + "    Dll: " + E1.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + E1.TargetSite.Name + "  -  " + E1.TargetSite.ToString(), false, E1);
            }
        }
        /// <summary>
        /// Runs only for Enter or Escape. It reads the grid again from the active child's
        /// GridNucleo panel, not from MIBROW, and checks its bound table for rows.
        /// </summary>
        public void ValorGrid(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Escape)
                {
                    #region coger valores
                    if (((DataSet)(_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).DataSource).Tables[(_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).DataMember].Rows.Count > 0)
                    {
                        string CadenaEnviarValor = "";
                        string campo1 = "";
                        string CadenaEnviarValorAux = "";

                        UltraGridRow MIROW = (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).ActiveRow;
                        if (MIROW != null && MIROW.IsFilterRow == false && MIROW.IsGroupByRow == false)
                        {
                            // Rows with ejec_nu, pop_menu and dirtrabajo columns are menu entries.
                            // Escape disposes the panel and sends only ENTER. Enter launches the
                            // entry through LanzarExe. This branch neither hides the panel nor
                            // detaches the handlers.
                            if (MIROW.Band.Columns.Exists("ejec_nu") && MIROW.Band.Columns.Exists("pop_menu") && MIROW.Band.Columns.Exists("dirtrabajo"))
                            {
                                if (e.KeyChar == (char)Keys.Escape)
                                {
                                    if (_mainForm.ActiveMdiChild.Controls.Find("GridNucleo", false).Length > 0)
                                    {
                                        _mainForm.ActiveMdiChild.Controls["GridNucleo"].Dispose();
                                    }
                                    _mainForm.CrearPrgParaFox("Keyboard '{ENTER}'");
                                    return;
                                }

                                // The launcher is created on first use and kept on the main form,
                                // so later launches reuse it.
                                if (_mainForm.LEN == null)
                                {
                                    _mainForm.LEN = new LanzarEjecutableNucleo();
                                }

                                UltraGrid grid = (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid);
                                string titulventana = "";
                                string empresa = "";
                                string ElError = "";
                                if (_mainForm.ActiveMdiChild.Text.Contains(":"))
                                {
                                    // For example, the title "EMP :Ventas" passes "Ventas" as the
                                    // window title. ":" is at index 4, so the company is
                                    // Substring(0, 3), which gives "EMP".
                                    titulventana = _mainForm.ActiveMdiChild.Text.Substring(_mainForm.ActiveMdiChild.Text.IndexOf(":") + 1);
                                    // The window title is read as "company :name". The company
                                    // is the text before the character that comes ahead of ":",
                                    // and a title starting with ":" makes Substring throw.
                                    empresa = _mainForm.ActiveMdiChild.Text.Substring(0, _mainForm.ActiveMdiChild.Text.IndexOf(":") - 1);
                                }
                                else
                                {
                                    titulventana = _mainForm.ActiveMdiChild.Text;
                                    empresa = "";
                                }

                                _mainForm.LEN.LanzarExe("\"" + (grid.ActiveRow.Cells["pop_menu"].Value).ToString() + "\"", _mainForm, titulventana, (grid.ActiveRow.Cells["ejec_nu"].Value).ToString(), ref ElError, (grid.ActiveRow.Cells["dirtrabajo"].Value).ToString(), true, empresa);
                            }
                            else
                            {
                                // Builds one fixed-width string from the return-field specs in the
                                // form "width.column[.type]", in list order.
                                if ((_mainForm.ActiveMdiChild as FormChild).NucleoDato != "0" && (_mainForm.ActiveMdiChild as FormChild).NucleoDato != "" && MIROW != null)
                                {
                                    // The return-field array stored by Browse is the first item of
                                    // NucleoLista. MoveNext is needed before Current can be read.
                                    IEnumerator EnumeradorLista = (_mainForm.ActiveMdiChild as FormChild).NucleoLista.GetEnumerator();
                                    EnumeradorLista.MoveNext();

                                    string[] CamposDevolver = (string[])EnumeradorLista.Current;
                                    foreach (string CampoDevolver in CamposDevolver)
                                    {
                                        string[] PartesCampo = CampoDevolver.Trim().Split((".").ToCharArray());
                                        try
                                        {
                                            // A field with no "." or a bad width shows a message
                                            // and adds nothing.
                                            campo1 = PartesCampo[1];
                                            CadenaEnviarValorAux = (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).ActiveRow.Cells[PartesCampo[1]].Value.ToString();
                                            // Type N pads on the left to the width, so
                                            // "5.importe.N" with "12.5" gives " 12.5". Type D
                                            // removes dashes and trims, ignoring the width. Other
                                            // types pad on the right, so "6.cod" with "A1" gives
                                            // "A1    ". Padding never shortens a longer value.
                                            if (PartesCampo.Length > 2 && PartesCampo[2].ToString().Trim().ToUpper().Equals("N"))
                                            {
                                                CadenaEnviarValorAux = CadenaEnviarValorAux.PadLeft(int.Parse(PartesCampo[0].ToString()), ' ');
                                            }
                                            else if (PartesCampo.Length > 2 && PartesCampo[2].ToString().Trim().ToUpper().Equals("D"))
                                            {
                                                CadenaEnviarValorAux = CadenaEnviarValorAux.ToString().Replace("-", "").Trim();
                                            }
                                            else
                                            {
                                                CadenaEnviarValorAux = CadenaEnviarValorAux.PadRight(int.Parse(PartesCampo[0].ToString()), ' ');
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            System.Windows.Forms.MessageBox.Show(ex.Message + "  Columna:" + campo1, "ValorGrid");
                                            CadenaEnviarValorAux = "";
                                        }
                                        CadenaEnviarValor += CadenaEnviarValorAux;
                                    }
                                    // The joined fixed-width values are stored in the target
                                    // variable, followed by a simulated ENTER. A "'" in a value
                                    // is written as CHR(39) so it cannot end the quoted literal.
                                    _mainForm.CrearPrgParaFox("Store '" + CadenaEnviarValor.Replace("'", "'+CHR(39)+'") + "' to " + (_mainForm.ActiveMdiChild as FormChild).NucleoDato.ToString() + "#DSKNET#Keyboard '{ENTER}'");
                                }
                                else if ((_mainForm.ActiveMdiChild as FormChild).NucleoDato != "0" && (_mainForm.ActiveMdiChild as FormChild).NucleoDato != "")
                                {
                                    _mainForm.CrearPrgParaFox("Store '' to " + (_mainForm.ActiveMdiChild as FormChild).NucleoDato.ToString() + "#DSKNET#Keyboard '{ENTER}'");
                                }

                                // The panel is hidden and kept, not disposed, so the next Browse
                                // finds GridNucleo and rebinds it.
                                _mainForm.ActiveMdiChild.Controls["GridNucleo"].SendToBack();
                                _mainForm.ActiveMdiChild.Controls["GridNucleo"].Hide();

                                // If the active child is "Hijo" and its first control hosts an
                                // application, that application's window is brought to the front
                                // again.
                                if (_mainForm.ActiveMdiChild.Name.Trim() == "Hijo" && _mainForm.ActiveMdiChild.Controls.Count > 0 && _mainForm.ActiveMdiChild.Controls[0].Name.Trim() == "ApplicationControl")
                                {
                                    BrowFox.SetForegroundWindow((_mainForm.ActiveMdiChild.Controls["ApplicationControl"] as AppControl.ApplicationControl).appWin);
                                }
                                (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).KeyPress -= new KeyPressEventHandler(this.ValorGrid);
                                (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).DoubleClickRow -= new DoubleClickRowEventHandler(this.ValorGridRow);
                            }
                        }

                        // Undoes the check-column setup: hides the menu items, detaches their
                        // handlers, and restores normal group-by expansion and click selection.
                        if (MostrarSeleccionarDeseleccionar)
                        {
                            MIBROW.seleccionarTSMI.Visible = false;
                            MIBROW.desactivarTSMI.Visible = false;
                            MIBROW.seleccionarTSMI.Click -= new EventHandler(seleccionarTSMI_Click);
                            MIBROW.desactivarTSMI.Click -= new EventHandler(desactivarTSMI_Click);
                            MIBROW.GridBrowse.DisplayLayout.Override.GroupByRowExpansionStyle = GroupByRowExpansionStyle.Default;
                            MIBROW.GridBrowse.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
                        }
                    }
                    else
                    {
                        // With an empty table, the target gets a blank value, or only ENTER is
                        // sent when there is no target. The panel is then hidden in the same way
                        // as above.
                        if ((_mainForm.ActiveMdiChild as FormChild).NucleoDato != "0" && (_mainForm.ActiveMdiChild as FormChild).NucleoDato != "")
                        {
                            _mainForm.CrearPrgParaFox("Store '' to " + (_mainForm.ActiveMdiChild as FormChild).NucleoDato.ToString() + "#DSKNET#Keyboard '{ENTER}'");
                        }
                        else
                        {
                            _mainForm.CrearPrgParaFox("Keyboard '{ENTER}'");
                        }
                        _mainForm.ActiveMdiChild.Controls["GridNucleo"].SendToBack();
                        _mainForm.ActiveMdiChild.Controls["GridNucleo"].Hide();

                        if (_mainForm.ActiveMdiChild.Name.Trim() == "Hijo" && _mainForm.ActiveMdiChild.Controls.Count > 0 && _mainForm.ActiveMdiChild.Controls[0].Name.Trim() == "ApplicationControl")
                        {
                            BrowFox.SetForegroundWindow((_mainForm.ActiveMdiChild.Controls["ApplicationControl"] as AppControl.ApplicationControl).appWin);
                        }
                        (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).KeyPress -= new KeyPressEventHandler(this.ValorGrid);
                        (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).DoubleClickRow -= new DoubleClickRowEventHandler(this.ValorGridRow);
                    }
                    #endregion
                }
            }
            catch (Exception E1)
            {
                _mainForm.MostrarMensaje(E1.Message + "    Dll: " + E1.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + E1.TargetSite.Name + "  -  " + E1.TargetSite.ToString(), false, E1);
            }
        }
        /// <summary>
        /// Variant of ValorGrid for the editable mode and the record-number return. Enter in
        /// editable mode moves across cells. Escape sends the whole table, or stores rec_no for
        /// other targets.
        /// </summary>
        public void ValorGrid2(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Escape)
                {
                    #region coger valores
                    if (((DataSet)(_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).DataSource).Tables[(_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).DataMember].Rows.Count > 0)
                    {
                        UltraGridRow MIROW = (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).ActiveRow;
                        if (MIROW != null && MIROW.IsFilterRow == false && MIROW.IsGroupByRow == false)
                        {
                            // Escape, or any click mode other than edit, skips this block and goes
                            // on to the return or close logic below.
                            if ((sender as UltraGrid).DisplayLayout.Override.CellClickAction == CellClickAction.EditAndSelectText && e.KeyChar == (char)Keys.Enter)
                            {
                                // Enter moves to the next column while one exists, and the browse
                                // stays open. On the last column it does nothing.
                                if ((sender as UltraGrid).ActiveCell != null && (sender as UltraGrid).ActiveRow.Cells.Count - 1 > (sender as UltraGrid).ActiveCell.Column.Index)
                                {
                                    // If the current cell is being edited, the next cell is made
                                    // active and put into edit mode. Otherwise the next cell is
                                    // edited only if it allows editing.
                                    if ((sender as UltraGrid).ActiveCell.IsInEditMode && (sender as UltraGrid).ActiveCell.CanEnterEditMode)
                                    {
                                        (sender as UltraGrid).ActiveCell = (sender as UltraGrid).ActiveRow.Cells[(sender as UltraGrid).ActiveCell.Column.Index + 1];
                                        (sender as UltraGrid).PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        (sender as UltraGrid).ActiveCell.SelectAll();
                                    }
                                    else
                                    {
                                        (sender as UltraGrid).ActiveCell = (sender as UltraGrid).ActiveRow.Cells[(sender as UltraGrid).ActiveCell.Column.Index + 1];
                                        if ((sender as UltraGrid).ActiveCell.CanEnterEditMode)
                                        {
                                            (sender as UltraGrid).PerformAction(UltraGridAction.EnterEditMode, false, false);
                                            (sender as UltraGrid).ActiveCell.SelectAll();
                                        }
                                    }
                                    return;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // Editable mode with Escape. If the active cell is selected and
                                // not being edited, the whole first table, with its schema, is
                                // sent after "#", followed by ENTER.
                                if ((sender as UltraGrid).DisplayLayout.Override.CellClickAction == CellClickAction.EditAndSelectText && (_mainForm.ActiveMdiChild as FormChild).NucleoDato == "-1")
                                {
                                    if ((sender as UltraGrid).ActiveCell != null && (sender as UltraGrid).ActiveCell.IsInEditMode == false && (sender as UltraGrid).ActiveCell.Selected == true)
                                    {
                                        if (((sender as UltraGrid).DataSource as DataSet).Tables.Count > 0)
                                        {
                                            TextWriter Salvartabla = new StringWriter();
                                            ((sender as UltraGrid).DataSource as DataSet).Tables[0].WriteXml(Salvartabla, XmlWriteMode.WriteSchema, true);

                                            string Envio = "#" + Salvartabla.ToString() + "#DSKNET#Keyboard '{ENTER}'";

                                            _mainForm.CrearPrgParaFox(Envio);
                                        }
                                    }
                                    else
                                    {
                                        // A cell whose column has a mask is selected and the
                                        // method returns without sending. This leaves the panel
                                        // open and the handlers attached.
                                        if ((sender as UltraGrid).ActiveCell != null && (sender as UltraGrid).ActiveCell.Column.MaskInput != null)
                                        {
                                            (sender as UltraGrid).ActiveCell.Selected = true;
                                            return;
                                        }
                                        else
                                        {
                                            TextWriter Salvartabla = new StringWriter();
                                            ((sender as UltraGrid).DataSource as DataSet).Tables[0].WriteXml(Salvartabla, XmlWriteMode.WriteSchema, true);

                                            string Envio = "#" + Salvartabla.ToString() + "#DSKNET#Keyboard '{ENTER}'";

                                            _mainForm.CrearPrgParaFox(Envio);
                                        }
                                    }
                                }
                                else if ((_mainForm.ActiveMdiChild as FormChild).NucleoDato != "0" && (_mainForm.ActiveMdiChild as FormChild).NucleoDato != "")
                                {
                                    string Valorcampo = "";
                                    try
                                    {
                                        Valorcampo = (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).ActiveRow.Cells["rec_no"].Value.ToString();
                                    }
                                    catch { }

                                    _mainForm.CrearPrgParaFox("Store " + Valorcampo + " to " + "M.rec_no#DSKNET#Keyboard '{ENTER}'");
                                }
                                else
                                {
                                    _mainForm.CrearPrgParaFox("Keyboard '{ENTER}'");
                                }

                                // This runs after every send branch of the Escape or non-edit
                                // path, but not after the early returns above.
                                _mainForm.ActiveMdiChild.Controls["GridNucleo"].SendToBack();
                                _mainForm.ActiveMdiChild.Controls["GridNucleo"].Hide();

                                if (_mainForm.ActiveMdiChild.Name.Trim() == "Hijo" && _mainForm.ActiveMdiChild.Controls.Count > 0 && _mainForm.ActiveMdiChild.Controls[0].Name.Trim() == "ApplicationControl")
                                {
                                    BrowFox.SetForegroundWindow((_mainForm.ActiveMdiChild.Controls["ApplicationControl"] as AppControl.ApplicationControl).appWin);
                                }
                                (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).KeyPress -= new KeyPressEventHandler(this.ValorGrid2);
                                (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).DoubleClickRow -= new DoubleClickRowEventHandler(this.ValorGridRow2);
                            }
                            if (MostrarSeleccionarDeseleccionar)
                            {
                                // When checkbox columns exist, a blank value is stored again after
                                // the main send, except in edit mode, whose send is the table.
                                if ((_mainForm.ActiveMdiChild as FormChild).NucleoDato != "0" && (_mainForm.ActiveMdiChild as FormChild).NucleoDato != "" && (_mainForm.ActiveMdiChild as FormChild).NucleoDato != "-1")
                                {
                                    _mainForm.CrearPrgParaFox("Store '' to " + (_mainForm.ActiveMdiChild as FormChild).NucleoDato.ToString() + "#DSKNET#Keyboard '{ENTER}'");
                                }
                                MIBROW.seleccionarTSMI.Visible = false;
                                MIBROW.desactivarTSMI.Visible = false;                            
                                MIBROW.seleccionarTSMI.Click -= new EventHandler(seleccionarTSMI_Click);
                                MIBROW.desactivarTSMI.Click -= new EventHandler(desactivarTSMI_Click);                            
                                MIBROW.GridBrowse.DisplayLayout.Override.GroupByRowExpansionStyle = GroupByRowExpansionStyle.Default;
                                MIBROW.GridBrowse.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
                            }
                        }
                    }
                    else
                    {
                        // With an empty table, this variant only hides the panel, restores focus
                        // and detaches its handlers. It sends no command.
                        _mainForm.ActiveMdiChild.Controls["GridNucleo"].SendToBack();
                        _mainForm.ActiveMdiChild.Controls["GridNucleo"].Hide();

                        if (_mainForm.ActiveMdiChild.Name.Trim() == "Hijo" && _mainForm.ActiveMdiChild.Controls.Count > 0 && _mainForm.ActiveMdiChild.Controls[0].Name.Trim() == "ApplicationControl")
                        {
                            BrowFox.SetForegroundWindow((_mainForm.ActiveMdiChild.Controls["ApplicationControl"] as AppControl.ApplicationControl).appWin);
                        }
                        (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).KeyPress -= new KeyPressEventHandler(this.ValorGrid2);
                        (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).DoubleClickRow -= new DoubleClickRowEventHandler(this.ValorGridRow2);
                    }
                    #endregion
                }
            }
            catch (Exception E1)
            {
                _mainForm.MostrarMensaje(E1.Message + "    Dll: " + E1.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + E1.TargetSite.Name + "  -  " + E1.TargetSite.ToString(), false, E1);
            }
        }
        public void KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete in a decimal cell being edited sets it to 0. Up and Down
                // move to the same column in the next row and start editing it.
                if ((sender as UltraGrid).ActiveCell != null && e.KeyValue == (int)Keys.Delete && (sender as UltraGrid).ActiveCell.Column.DataType.FullName.Contains("Decimal") && (sender as UltraGrid).ActiveCell.IsInEditMode == true)
                { (sender as UltraGrid).ActiveCell.Value = 0; }
                if ((sender as UltraGrid).ActiveCell != null && e.KeyValue == (int)Keys.Up)
                {
                    // Up works only above the first row. At index 0 nothing happens, and otherwise
                    // the same column one row up becomes active and, if allowed, starts editing.
                    int fila=(sender as UltraGrid).ActiveRow.Index;
                    if (fila > 0)
                    {
                        (sender as UltraGrid).ActiveCell = (sender as UltraGrid).Rows[fila - 1].Cells[(sender as UltraGrid).ActiveCell.Column];
                        if ((sender as UltraGrid).ActiveCell.CanEnterEditMode)
                        {
                            (sender as UltraGrid).PerformAction(UltraGridAction.EnterEditMode, false, false);
                            (sender as UltraGrid).ActiveCell.SelectAll();
                        }
                    }
                }
                if ((sender as UltraGrid).ActiveCell != null && e.KeyValue == (int)Keys.Down)
                {
                    int fila = (sender as UltraGrid).ActiveRow.Index;
                    // Down stops at the last row. For example, with 5 rows and the active index at
                    // 4, 4 + 1 <= 4 is false, so the cell stays.
                    if (fila + 1 <= (sender as UltraGrid).Rows.Count - 1)
                    {
                        (sender as UltraGrid).ActiveCell = (sender as UltraGrid).Rows[fila + 1].Cells[(sender as UltraGrid).ActiveCell.Column];
                        if ((sender as UltraGrid).ActiveCell.CanEnterEditMode)
                        {
                            (sender as UltraGrid).PerformAction(UltraGridAction.EnterEditMode, false, false);
                            (sender as UltraGrid).ActiveCell.SelectAll();
                        }
                    }
                }
            }
            catch (Exception E1)
            {
                _mainForm.MostrarMensaje(E1.Message + "    Dll: " + E1.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + E1.TargetSite.Name + "  -  " + E1.TargetSite.ToString(), false, E1);
            }
        }
        public void KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+C copies the active cell's displayed text, not its raw value. Passing true
                // keeps the data on the clipboard after the application exits.
                if (e.Control == true && e.KeyCode == Keys.C && (sender as UltraGrid).ActiveCell != null)
                {
                    Clipboard.SetDataObject((sender as UltraGrid).ActiveCell.Text, true);
                }
            }
            catch (Exception E1)
            {
                _mainForm.MostrarMensaje(E1.Message + "    Dll: " + E1.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + E1.TargetSite.Name + "  -  " + E1.TargetSite.ToString(), false, E1);
            }
        }
        void seleccionarTSMI_Click(object sender, EventArgs e)
        {
            try
            {
                // All rows that pass the current filter, taken from inside any group-by rows, get
                // every check column set to true and are committed one by one.
                UltraGridRow[] MIROW = MIBROW.GridBrowse.Rows.GetFilteredInNonGroupByRows();
                foreach (UltraGridRow Mirow in MIROW)
                {
                    string[] columnas = ColumnasCheck.Split((";").ToCharArray());
                    foreach (string columna in columnas)
                    {                        
                        Mirow.Cells[columna].Value = true;
                    }                   
                    Mirow.Update();
                }
            }
            catch (Exception x1)
			{
                System.Windows.Forms.MessageBox.Show(x1.Message, "Seleccionar click");    
			}
        }
        void desactivarTSMI_Click(object sender, EventArgs e)
        {            
            // Same as seleccionarTSMI_Click but sets the check columns to false, and has no catch
            // of its own.
            UltraGridRow[] MIROW = MIBROW.GridBrowse.Rows.GetFilteredInNonGroupByRows();
            foreach (UltraGridRow Mirow in MIROW)
            {                
                string[] columnas = ColumnasCheck.Split((";").ToCharArray());
                foreach (string columna in columnas)
                {
                    Mirow.Cells[columna].Value = false; 
                }
                Mirow.Update();
            }
        }        
        /// <summary>
        /// Public entry to the Win32 foreground call for a window handle that the caller provides.
        /// </summary>
        public void Setfore(IntPtr handle)
        {
            SetForegroundWindow(handle);
        }
    }
}
