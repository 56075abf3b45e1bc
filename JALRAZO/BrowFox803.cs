/*
 * Shows a record list sent by another process as a grid in the active MDI child and launches a
 * program for the chosen row. Browse splits a message on "#DESKTOP#", loads the rows from an XML
 * file, and either rebinds the existing grid control or builds a new one, applying a column filter
 * and a saved layout. InitializeRow and InitializeLayout are attached to each new grid. ValorGrid,
 * ValorGridRow and ValorClickCell take grid event arguments, and ValorGrid reads the grid in the
 * active MDI child and the fields Browse stored, so Browse must run first. Each Browse call
 * overwrites those fields, so one instance keeps only the latest message's values.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System.Runtime.InteropServices;

namespace JALRAZO
{
    public class BrowFox803
    {
        /// <summary>
        /// Desktop form that owns the MDI children; every method reaches the grid or reports errors
        /// through it, so it must be set before any call.
        /// </summary>
        public FormDesktop _mainForm;
        /// <summary>
        /// Programa, Proceso, Idioma and Usuario come from message fields 6 to 9 and, with the
        /// working directory, select the saved grid layout.
        /// </summary>
        public string Programa = "";
        public string Proceso = "";
        public string Idioma = "";
        public string Usuario = "";
        public string DirTrabajo = "";
        /// <summary>
        /// Message fields 3, 4, 5 and 2; on Enter, ValorGrid builds the launch argument from
        /// MenuNucleo plus the value of column NombreColumna and passes EjecutableNucleo and
        /// DirTrabajoN with it.
        /// </summary>
        private string EjecutableNucleo = "";
        private string MenuNucleo = "";
        private string DirTrabajoN = "";
        private string NombreColumna = "";

        /// <summary>
        /// Win32 call used by Setfore to bring a window to the front by its handle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Returns the grid bound to the new data, or null when an exception reaches the outer
        /// catch after being reported.
        /// </summary>
        public UltraGrid Browse(string MensajeRecibido)
        {
            try
            {
                // The first character is dropped and the rest split into at most 12 parts: 0 the
                // XML file, 1 the column filter, 2 the key column, 3 to 5 executable, menu prefix
                // and working directory, 6 to 9 the layout keys. Because of the limit, any further
                // separators stay inside the twelfth part.
                string subMensaje = MensajeRecibido.Substring(1).ToString().Trim();
                string[] campos = subMensaje.Split(new string[] { "#DESKTOP#" }, 12, StringSplitOptions.None);
                DataSet datos = new DataSet();
                try
                {
                    datos.Tables.Clear();
                    // The XML file is read into the DataSet and then deleted, so each file serves
                    // one call; if reading throws, the file is left in place.
                    datos.ReadXml(campos[0]);
                    //borramos el archivo temporal
                    File.Delete(campos[0]);
                    //Asignación de variables recibidas
                    EjecutableNucleo = campos[3];
                    MenuNucleo = campos[4];
                    DirTrabajoN = campos[5];
                    NombreColumna = campos[2];
                    Programa = campos[6];
                    Proceso = campos[7];
                    Idioma = campos[8];
                    Usuario = campos[9];
                    DirTrabajo= DirTrabajoN;
                }
                catch (System.Exception e)
                {
                    // Failures here, such as a message with too few fields, are reported and
                    // execution goes on, so the grid is bound to whatever the DataSet holds and
                    // fields not reached keep their previous values.
                    _mainForm.MostrarMensaje(e.Message, "Error al intentar abrir una nueva ventana", false, e);
                }
                UltraGrid tmpGridB = null;
                
                // When the active MDI child already holds the control named GridNucleo, its grid
                // is only rebound: handlers attached at creation stay in place, and the filter and
                // saved layout are not applied again.
                if (_mainForm.ActiveMdiChild.Controls.Find("GridNucleo", false).Length > 0)
                {
                    tmpGridB = _mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid;
                    // BeginUpdate and EndUpdate bracket the rebinding so the grid is not repainted
                    // midway.
                    tmpGridB.BeginUpdate();
                    tmpGridB.DataSource = datos;
                    _mainForm.ActiveMdiChild.Controls["GridNucleo"].BringToFront();
                    _mainForm.ActiveMdiChild.Controls["GridNucleo"].Show();
                    tmpGridB.EndUpdate();
                    
                }
                else
                {
                    // The new control is named GridNucleo so later Browse calls and ValorGrid find
                    // it by that name.
                    Brow tmpBrow = new Brow(_mainForm, this);
                    tmpGridB = tmpBrow.Controls["GridBrowse"] as UltraGrid;
                    // Handlers are attached before the data source is set so that binding raises
                    // InitializeLayout and InitializeRow through them.
                    tmpGridB.InitializeRow += new InitializeRowEventHandler(InitializeRow);
                    tmpGridB.InitializeLayout += new InitializeLayoutEventHandler(InitializeLayout);
                    tmpGridB.BeginUpdate();
                    tmpBrow.Name = "GridNucleo";
                    tmpBrow.rec = 1;

                    UltraGridBand newBand = new UltraGridBand("", -1);
                    tmpGridB.DisplayLayout.BandsSerializer.Add(newBand);

                    tmpGridB.DataSource = datos;
                    _mainForm.ActiveMdiChild.Controls.Add(tmpBrow);
                    tmpBrow.Dock = DockStyle.Fill;
                    // The filter runs only when binding produced a band and field 1 is not blank;
                    // otherwise every column stays visible.
                    if (tmpGridB.DisplayLayout.Bands.Count > 0 && !campos[1].Trim().Equals(""))
                    {
                        FiltroColumnas(tmpGridB.DisplayLayout.Bands[0], campos[1]);
                    }
                    //variable de diseño de la grid 
                    string DiseñoGuardado = Inicio.NUCLEO.netlayout(DirTrabajoN, Programa, Proceso, Idioma, Usuario, "").ToString();
                    // A non-blank layout string from netlayout is loaded after the filter, so its
                    // settings are applied over those FiltroColumnas set; diseñocargado records
                    // whether one was loaded.
                    if (!DiseñoGuardado.Trim().Equals(""))
                    {
                        // After writing and flushing, the stream position is reset to 0, since
                        // LoadFromXml reads from the current position and would otherwise find
                        // nothing.
                        MemoryStream cachedataGrid = new MemoryStream();
                        StreamWriter sw = new StreamWriter(cachedataGrid);
                        sw.Write(DiseñoGuardado);
                        sw.Flush();
                        cachedataGrid.Position = 0;
                        tmpGridB.DisplayLayout.LoadFromXml(cachedataGrid);
                        tmpBrow.diseñocargado = true;
                    }
                    else
                    {
                        tmpBrow.diseñocargado = false;
                    }
                    //hasta aqui diseño variable grid
                    
                    tmpBrow.Focus();
                    tmpBrow.BringToFront();
                    tmpBrow.Show();
                    tmpGridB.EndUpdate();
                }
                return tmpGridB;
            }
            catch (System.Exception e)
            {
                // The message adds the module path, name and signature of the method that threw.
                _mainForm.MostrarMensaje(e.Message + "    Dll: " + e.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + e.TargetSite.Name + "  -  " + e.TargetSite.ToString(), false, e);
                return null;
            }
        }

        /// <summary>
        /// Parses a list of "key=caption" entries, each with an optional ":type", into a table
        /// keyed on column key, then orders, captions and types the matching grid columns and hides
        /// all others. Example: "COD=Código:B\r\nNOM=Nombre" becomes "COD=Código:B,NOM=Nombre"; COD
        /// gets position 0, caption Código and NoEdit, NOM position 1 and caption Nombre, and every
        /// other column is hidden.
        /// </summary>
        public void FiltroColumnas(UltraGridBand UGB, string CadenaFiltro)
        {
            try
            {
                //CREAMOS LA TABLA PARA FILTRAR EN LAS COLUMNAS
                string tmpECadenaFiltro = CadenaFiltro.Replace("\r\n", ",").Replace("\"", "").Replace("'", "");
                DataTable dtCol = new DataTable();
                DataColumn col = new DataColumn("dc1", System.Type.GetType("System.String"));
                DataColumn col2 = new DataColumn("dc2", System.Type.GetType("System.String"));
                DataColumn col3 = new DataColumn("dc3", System.Type.GetType("System.String"));
                dtCol.Columns.Add(col);
                dtCol.Columns.Add(col2);
                dtCol.Columns.Add(col3);
                dtCol.PrimaryKey = new DataColumn[] { dtCol.Columns["dc1"] };
                // Quotes and apostrophes were removed above and every comma splits entries, so
                // captions cannot contain commas.
                string[] tmpCads = tmpECadenaFiltro.Split(",".ToCharArray());
                foreach (string tmpEC in tmpCads)
                {
                    //Aqui creamos la tabla hija para simular la estructura de nucleo
                    string tmpCad = tmpEC;
                    try
                    {
                        string tipo = "";
                        // The type is the text after the first colon, anything after a second
                        // colon is ignored, and an entry without a colon gets an empty type.
                        string[] tmpCad2 = tmpEC.Split(":".ToCharArray());
                        if (tmpCad2.Length > 1)
                        {
                            tmpCad = tmpCad2[0].ToString().Trim();
                            tipo = tmpCad2[1].ToString().Trim().ToUpper();
                        }
                        string[] partes = tmpCad.Split("=".ToCharArray());
                        // An entry without "=" throws on the second index and is skipped by the
                        // empty catch, so it neither takes a position nor keeps its column
                        // visible. A column named again throws on the primary key, so only its
                        // first entry counts.
                        DataRow drc = dtCol.Rows.Add(new object[] { partes[0].Trim(), partes[1].Trim(), tipo });
                        // The visible position is the entry's row index, so columns appear in list
                        // order.
                        if (UGB.Columns.Exists(partes[0].Trim()))
                            UGB.Columns[partes[0].Trim()].Header.VisiblePosition = dtCol.Rows.IndexOf(drc);
                    }
                    catch
                    {
                    }
                }
                //Asociamos las columnas del dataset con las columnas del grid
                foreach (UltraGridColumn ic in UGB.Columns)
                {
                    DataRow dr = dtCol.Rows.Find(ic.Key);
                    if (dr != null)
                    {
                        // Type E allows editing, B makes cells read-only and C shows cells as
                        // buttons; any other type leaves activation and style unchanged, though
                        // the caption is still replaced.
                        if (dr["dc3"].ToString().Equals("E"))
                            ic.CellActivation = Activation.AllowEdit;
                        else if (dr["dc3"].ToString().Equals("B"))
                            ic.CellActivation = Activation.NoEdit;
                        else if (dr["dc3"].ToString().Equals("C"))
                            ic.Style = ColumnStyle.Button;
                        ic.Header.Caption = dr["dc2"].ToString();
                    }
                    else
                    {
                        ic.Hidden = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                _mainForm.MostrarMensaje(e.Message, "¡Lanzar tarea, ha ocurrido un error!-" + e.TargetSite.Name, false, e);
            }
        }

        /// <summary>
        /// Clicking any cell of an expandable row toggles whether its child rows are shown.
        /// </summary>
        public void ValorClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                if (e.Cell.Row.IsExpandable)
                {
                    if (e.Cell.Row.IsExpanded)
                    {
                        e.Cell.Row.Expanded = false;
                    }
                    else
                    {
                        e.Cell.Row.Expanded = true;
                    }
                }
            }
            catch (Exception ez)
            {
                _mainForm.MostrarMensaje(ez.Message + "    Dll: " + ez.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ez.TargetSite.Name + "  -  " + ez.TargetSite.ToString(), false, ez);
            }
        }

        #region Selección registro doble clic o intro con el mouse o el teclado
        /// <summary>
        /// A double click on a data row becomes an Enter key press so ValorGrid handles it the same
        /// way; filter and group-by rows are ignored.
        /// </summary>
        public void ValorGridRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (!e.Row.IsFilterRow && !e.Row.IsGroupByRow)
                {
                    KeyPressEventArgs ezq = new KeyPressEventArgs((char)Keys.Enter);
                    ValorGrid(sender, ezq);
                }
            }
            catch (Exception ez)
            {
                _mainForm.MostrarMensaje(ez.Message + "    Dll: " + ez.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ez.TargetSite.Name + "  -  " + ez.TargetSite.ToString(), false, ez);
            }
        }

        /// <summary>
        /// Acts on the active row of the grid in the active MDI child, not on sender, and only when
        /// that row is a data row; Enter launches the program for it and Escape closes the grid.
        /// </summary>
        public void ValorGrid(object sender, KeyPressEventArgs e)
        {
            try
            {
                var tmpActiveRow = (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid).ActiveRow;
                if (tmpActiveRow != null && !tmpActiveRow.IsFilterRow && !tmpActiveRow.IsGroupByRow)
                {
                    // Enter creates the main form's launcher on first use and reuses it
                    // afterwards.
                    if (e.KeyChar == (char)Keys.Enter)
                    {
                        //ejecutamos el diseño de Nucleo
                        if (_mainForm.LEN == null)
                            _mainForm.LEN = new LanzarEjecutableNucleo();
                        string titulventana = "";
                        string empresa = "";
                        string ElError = "";
                        // A title such as "EMP1 : Ventas" gives titulventana " Ventas", leading
                        // space included, and empresa "EMP1"; a title without ":" is used whole
                        // with no company.
                        if (_mainForm.ActiveMdiChild.Text.Contains(":"))
                        {
                            titulventana = _mainForm.ActiveMdiChild.Text.Substring(_mainForm.ActiveMdiChild.Text.IndexOf(":") + 1);
                            // The company is the text before ":" minus one more character,
                            // which assumes titles look like "company : title". A title starting with
                            // ":" makes the length -1 and throws.
                            empresa = _mainForm.ActiveMdiChild.Text.Substring(0, _mainForm.ActiveMdiChild.Text.IndexOf(":") - 1);
                        }
                        else
                        {
                            titulventana = _mainForm.ActiveMdiChild.Text;
                            empresa = "";
                        }
                        // The launch argument is MenuNucleo followed by the value of the column
                        // named in field 2; a null value throws and is reported below.
                        _mainForm.LEN.LanzarExe(MenuNucleo + tmpActiveRow.Cells[NombreColumna].Value.ToString(), _mainForm, titulventana, EjecutableNucleo, ref ElError, DirTrabajoN, true, empresa);
                    }
                    else if (e.KeyChar == (char)Keys.Escape)
                    {
                        //si el formulario tiene como control un browse nucleo el cerrarse el formulario cierra el BrowseFox803, el resto cierran el formulario
                        if (_mainForm.ActiveMdiChild.Controls.Find("GridNucleo", false).Length > 0)
                        {
                            // Disposing the control also removes it from the child's controls, so
                            // the next Browse builds a new grid with filter and layout.
                            _mainForm.ActiveMdiChild.Controls["GridNucleo"].Dispose();
                        }
                    }
                }
            }
            catch (Exception ez)
            {
                _mainForm.MostrarMensaje(ez.Message + "    Dll: " + ez.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ez.TargetSite.Name + "  -  " + ez.TargetSite.ToString(), false, ez);

            }
        }
        #endregion

        /// <summary>
        /// Each cell value is replaced by its trimmed string form, so "ABC   " shows as "ABC" and
        /// DBNull becomes an empty string; a null value throws, as there is no catch here.
        /// </summary>
        public void InitializeRow(object sender, InitializeRowEventArgs e)
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in e.Row.Cells)
            {
                cell.Value = cell.Value.ToString().Trim();
            }
        }

        #region New browfox Nucleo 1.0.0.3
        /// <summary>
        /// Only the first band gets a filter row with drop-down operands and Contains as the
        /// default operator; child bands lose column headers and filtering. The layout-wide
        /// expansion, sizing and swapping settings are the same for every band and are set again on
        /// each pass.
        /// </summary>
        public void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout Layoutl = e.Layout;
            foreach (UltraGridBand UGB in Layoutl.Bands)
            {
                if (!((sender as UltraGrid).DisplayLayout.Bands).IndexOf(UGB).Equals(0))
                {
                    UGB.ColHeadersVisible = false;
                    UGB.Override.AllowRowFiltering = DefaultableBoolean.False;
                }
                else
                {
                    UGB.Override.AllowRowFiltering = DefaultableBoolean.True;
                    UGB.Override.FilterUIType = FilterUIType.FilterRow;
                    UGB.Override.FilterOperandStyle = FilterOperandStyle.Combo;
                    UGB.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                }
                Layoutl.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                Layoutl.Override.AllowColSizing = AllowColSizing.Default;
                Layoutl.Override.AllowColSwapping = AllowColSwapping.Default;
            }
        }
        #endregion New Nucleo

        /// <summary>
        /// Brings the window with the given handle to the foreground through the Win32 call
        /// declared above.
        /// </summary>
        public void Setfore(IntPtr handle)
        {
            SetForegroundWindow(handle);
        }

    }
}
