/*
 * Opens a catalogue browse inside the active MDI child of the main form, driven by a message whose
 * fields are separated by "#DESKTOP#". Browse loads one or two XML data files into a DataSet and
 * links them through a shared key column. It then either rebinds an existing GridNucleo browse or
 * builds a new Brow control, filters its columns with FiltroColumnas and loads a saved layout.
 * ValorGrid and ValorGridRow read the active row and launch the executable named by two of its
 * cells, using column names that Browse stored, so Browse must run first. Errors are reported
 * through the main form's MostrarMensaje instead of being thrown.
 */
namespace JALRAZO {
    using System;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    using System.Windows.Forms;
    using System.IO;
    using System.Xml;
    using System.Data;
    using MT.WindowsUI;


    public class BrowFox801 {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);


        /// <summary>
        /// Must be set before any method is called; each method reaches the active MDI child and
        /// MostrarMensaje through it.
        /// </summary>
        public FormDesktop _mainForm;

        /// <summary>
        /// Returns the grid that shows the loaded data, or null when the outer try fails. The first
        /// character of the message is dropped before splitting, and at most 12 fields are kept, so
        /// any later "#DESKTOP#" stays inside field 11. Field 0 is the main XML file, 1 the column
        /// filter for band 0, 2 the optional child XML file and 3 the filter for band 1. Field 4 is
        /// the key column shared by f_w1 and f_w2, 5 and 6 are the executable and menu column
        /// names, and 7 to 11 are program, process, language, user and working directory.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid Browse(string MensajeRecibido) {
            try {
                string CADENARECIBE = MensajeRecibido.Substring(1).ToString().Trim();
                string[] CADENA = CADENARECIBE.Split(new string[] {"#DESKTOP#"}, 12, StringSplitOptions.None);
                DataSet m_dsDatosCatalogo = new DataSet();
                m_dsDatosCatalogo.Tables.Clear();


                try {
                    StreamReader m_stFlujoEntrada = new StreamReader(CADENA[0]);
                    // Every "xsd:date" in the inline schema becomes "xsd:string", so date columns
                    // load as plain text and are not parsed as dates.
                    string m_sTextoXML = m_stFlujoEntrada.ReadToEnd().Replace("xsd:date", "xsd:string");
                    m_stFlujoEntrada.Close();
                    XmlDataDocument m_oDocXML = new XmlDataDocument();
                    // With no resolver, external references in the XML are not fetched while
                    // loading.
                    m_oDocXML.XmlResolver = null;
                    m_oDocXML.LoadXml(m_sTextoXML);
                    XmlNodeReader m_oReader = new XmlNodeReader(m_oDocXML);
                    // ReadSchema builds the tables from the schema embedded in the file. Table
                    // f_w1 must be among them, or the key column lookup below throws and the whole
                    // load is reported as an error.
                    m_dsDatosCatalogo.ReadXml(m_oReader, XmlReadMode.ReadSchema);
                    m_oReader.Close();
                    DataColumn[] parentColumns = new DataColumn[1];
                    parentColumns[0] = m_dsDatosCatalogo.Tables["f_w1"].Columns[CADENA[4]];


                    // The data file is deleted only after it has parsed. On any earlier failure it
                    // stays on disk, and EjecutableNucleo and MenuNucleo keep their previous
                    // values.
                    System.IO.File.Delete(CADENA[0]);
                    this.EjecutableNucleo = CADENA[5];
                    this.MenuNucleo = CADENA[6];

                    // The child file is optional. When it is present, its tables are read into the
                    // same DataSet, so f_w2 is added next to f_w1.
                    if (System.IO.File.Exists(CADENA[2])) {
                        m_stFlujoEntrada = new StreamReader(CADENA[2]);
                        string XDatos = m_stFlujoEntrada.ReadToEnd().Replace("xsd:date", "xsd:string");
                        m_stFlujoEntrada.Close();
                        m_oDocXML = new XmlDataDocument();
                        m_oDocXML.XmlResolver = null;
                        m_oDocXML.LoadXml(XDatos);
                        m_oReader = new XmlNodeReader(m_oDocXML);
                        m_dsDatosCatalogo.ReadXml(m_oReader, XmlReadMode.ReadSchema);
                        m_oReader.Close();
                        DataColumn[] childColumns = new DataColumn[1];
                        childColumns[0] = m_dsDatosCatalogo.Tables["f_w2"].Columns[CADENA[4]];
                        // createConstraints is false, so child rows whose key has no parent row
                        // load without a constraint error. The relation still lets the grid show
                        // f_w2 rows under their f_w1 row as a second band.
                        m_dsDatosCatalogo.Relations.Add("f_cod_art", parentColumns, childColumns, false);

                        System.IO.File.Delete(CADENA[2]);

                    }
                }
                catch (Exception ex) {
                    // A failed load is only reported and execution goes on with whatever tables
                    // were read. An empty DataSet then fails when the grid is bound, and null
                    // comes back through the outer catch.
                    _mainForm.MostrarMensaje(ex.Message, "Error al intentar abrir una nueva ventana", false, ex);
                }
                Infragistics.Win.UltraWinGrid.UltraGrid grd = null;

                // An existing GridNucleo browse is reused and only its data binding changes.
                // FiltroColumnas and the saved layout are not applied again, and Programa to
                // DirTrabajo are not updated.
                if (_mainForm.ActiveMdiChild.Controls.Find("GridNucleo", false).Length > 0) {
                    grd = _mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as Infragistics.Win.UltraWinGrid.UltraGrid;
                    grd.BeginUpdate();
                    // Binds to the first table in the DataSet, which is f_w1 only when the schema
                    // lists it first.
                    grd.SetDataBinding(m_dsDatosCatalogo, m_dsDatosCatalogo.Tables[0].ToString());
                    _mainForm.ActiveMdiChild.Controls["GridNucleo"].BringToFront();
                    _mainForm.ActiveMdiChild.Controls["GridNucleo"].Show();
                    grd.EndUpdate();
                }
                else {
                    Brow tbrowse = new Brow(_mainForm, this);
                    grd = tbrowse.Controls["GridBrowse"] as Infragistics.Win.UltraWinGrid.UltraGrid;
                    // BeginUpdate and EndUpdate bracket all the changes, so the grid repaints once
                    // at the end.
                    grd.BeginUpdate();
                    // ValorGrid, the Escape handler and the reuse check above all look the control
                    // up by this name, so it must stay as it is.
                    tbrowse.Name = "GridNucleo";
                    tbrowse.rec = 1;
                    UltraGridBand band0 = new UltraGridBand("", -1);
                    grd.DisplayLayout.BandsSerializer.Add(band0);
                    grd.DataSource = m_dsDatosCatalogo;
                    grd.DataMember = m_dsDatosCatalogo.Tables["f_w1"].TableName;
                    _mainForm.ActiveMdiChild.Controls.Add(tbrowse);
                    tbrowse.Dock = DockStyle.Fill;
                    if (grd.DisplayLayout.Bands.Count > 0) {
                        // Band 0 holds the f_w1 columns. Band 1 exists only when the relation was
                        // added and holds the f_w2 columns. Each band gets its own filter string.
                        FiltroColumnas(grd.DisplayLayout.Bands[0], CADENA[1]);
                    }
                    if (grd.DisplayLayout.Bands.Count > 1 && grd.DisplayLayout.Bands.Count > 0) {
                        FiltroColumnas(grd.DisplayLayout.Bands[1], CADENA[3]);
                    }

                    Programa = CADENA[7];
                    Proceso = CADENA[8];
                    Idioma = CADENA[9];
                    Usuario = CADENA[10];
                    DirTrabajo = CADENA[11];
                    // The result of netlayout is treated as layout XML. Blank text leaves the grid
                    // as FiltroColumnas set it.
                    String xLayout = Inicio.NUCLEO.netlayout(DirTrabajo, Programa, Proceso, Idioma, Usuario, "").ToString();
                    if (!xLayout.Trim().Equals("")) {
                        // The text is written to a memory stream and rewound to position 0,
                        // because LoadFromXml reads from the stream's current position.
                        System.IO.MemoryStream m_memDatos = new System.IO.MemoryStream();
                        System.IO.StreamWriter m_stwWriter = new System.IO.StreamWriter(m_memDatos);
                        m_stwWriter.Write(xLayout);
                        m_stwWriter.Flush();
                        m_memDatos.Position = 0;

                        grd.DisplayLayout.LoadFromXml(m_memDatos);
                        
                        // diseñocargado records on the Brow control whether a saved layout was
                        // applied.
                        tbrowse.diseñocargado = true;
                    }
                    else {
                        tbrowse.diseñocargado = false;
                    }
                    tbrowse.Focus();
                    tbrowse.BringToFront();
                    tbrowse.Show();
                    grd.EndUpdate();
                }
                return grd;
            }
            catch (Exception e) {
                _mainForm.MostrarMensaje(e.Message + "    Dll: " + e.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + e.TargetSite.Name + "  -  " + e.TargetSite.ToString(), false, e);
                return null;
            }
        }

        /// <summary>
        /// Applies a list such as "CODIGO=Código:B,NOMBRE=Nombre:E" to the band. Entries are split
        /// at commas or line breaks, and each has the form name=caption with an optional :type.
        /// Quotes are removed first. Listed columns are reordered, captioned, sized and given the
        /// edit style of their type, and every band column not in the list is hidden. A null filter
        /// is reported and leaves the band unchanged, while an empty one hides every column.
        /// </summary>
        public void FiltroColumnas(UltraGridBand UGB, string CadenaFiltro) {
            try {
                string Cadena = CadenaFiltro.Replace("\r\n", ",").Replace("\"", "").Replace("'", "");
                System.Data.DataTable dt = new DataTable();
                DataColumn dc1 = new DataColumn("dc1", System.Type.GetType("System.String"));
                DataColumn dc2 = new DataColumn("dc2", System.Type.GetType("System.String"));
                DataColumn dc3 = new DataColumn("dc3", System.Type.GetType("System.String"));
                dt.Columns.Add(dc1);
                dt.Columns.Add(dc2);
                dt.Columns.Add(dc3);
                DataColumn[] dca = new DataColumn[1];
                dca[0] = dt.Columns["dc1"];
                // Making the column name the primary key lets Find match grid columns. A second
                // entry with the same name throws at Rows.Add and is skipped like a malformed one.
                dt.PrimaryKey = dca;
                string[] XFiltro = Cadena.Split(",".ToCharArray());
                foreach (string ValorFiltro in XFiltro) {
                    string CADFILTRO = ValorFiltro;

                    try {
                        string tipo = "";
                        // Only the first two ':' parts are used. In "A=B:E" the name part is "A=B"
                        // and the type is "E". Without a ':' the type stays empty.
                        string[] filtros = ValorFiltro.Split(":".ToCharArray());
                        if (filtros.Length > 1) {
                            CADFILTRO = filtros[0].ToString().Trim();
                            tipo = filtros[1].ToString().Trim().ToUpper();
                        }
                        // An entry without '=' makes CAMBIOS[1] throw, and the entry is skipped.
                        // Any text after a second '=' is dropped.
                        string[] CAMBIOS = CADFILTRO.Split("=".ToCharArray());

                        System.Data.DataRow _tr = dt.Rows.Add(new object[] { CAMBIOS[0].Trim(), CAMBIOS[1].Trim() , tipo});
                        if (UGB.Columns.Exists(CAMBIOS[0].Trim())) {
                            // VisiblePosition is the entry's row index among the accepted entries,
                            // so "A=x,B=y" puts A at 0 and B at 1. A listed name that the band
                            // lacks still takes up an index.
                            UGB.Columns[CAMBIOS[0].Trim()].Header.VisiblePosition = dt.Rows.IndexOf(_tr);
                        }
                    }
                    catch {
                    }
                }
                foreach (UltraGridColumn UGC in UGB.Columns) {
                    DataRow _tr;

                    // Find uses the primary key, which ignores case under the DataTable's default
                    // setting, so a list entry "codigo" still matches column CODIGO.
                    _tr = dt.Rows.Find(UGC.Key);
                    if (_tr != null) {

                        // Type E allows editing, B blocks editing and C shows a check box. Any
                        // other type keeps the column's current activation and style.
                        if (_tr["dc3"].ToString().Equals("E")) {
                            UGC.CellActivation = Activation.AllowEdit;
                        }
                        else if (_tr["dc3"].ToString().Equals("B")) {
                            UGC.CellActivation = Activation.NoEdit;
                        }
                        else if (_tr["dc3"].ToString().Equals("C")) {
                            UGC.Style = ColumnStyle.CheckBox;
                        }
                        UGC.Header.Caption = _tr["dc2"].ToString();
                        // The width is ten units per allowed character, capped at 1000. MaxLength
                        // 30 gives 300, and 150 gives 1000. A MaxLength of -1, meaning no limit,
                        // keeps the current width.
                        if (UGC.MaxLength != -1) {
                            if (UGC.MaxLength < 101) {
                                UGC.Width = UGC.MaxLength * 10;
                            }
                            else {
                                UGC.Width = 1000;
                            }
                        }
                    }
                    else {
                        UGC.Hidden = true;
                    }

                }
            }
            catch (Exception e) {
                _mainForm.MostrarMensaje(e.Message, "¡Lanzar tarea, ha ocurrido un error!-" + e.TargetSite.Name, false, e);
            }
        }

        /// <summary>
        /// A double-click on a data row becomes a simulated Return key press, so it takes the same
        /// launch path as the keyboard. Filter and group-by rows are ignored.
        /// </summary>
        public void ValorGridRow(object sender, DoubleClickRowEventArgs e) {
            try {
                if (!e.Row.IsFilterRow && !e.Row.IsGroupByRow) {
                    KeyPressEventArgs k = new KeyPressEventArgs((char)(Keys.Return));
                    ValorGrid(sender, k);
                }
            }
            catch (Exception erg) {
                _mainForm.MostrarMensaje(erg.Message + "    Dll: " + erg.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + erg.TargetSite.Name + "  -  " + erg.TargetSite.ToString(), false, erg);
            }
        }
        public void ValorGrid(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            try {
               
                // The row comes from the GridNucleo grid on the active child and not from sender,
                // so the handler acts on that grid whichever control raised the event.
                UltraGridRow XUGR = (_mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as Infragistics.Win.UltraWinGrid.UltraGrid).ActiveRow;
                if (XUGR != null && !XUGR.IsFilterRow && !XUGR.IsGroupByRow) {
                    if ((System.Windows.Forms.Keys)e.KeyChar == System.Windows.Forms.Keys.Return) {
                        // The launcher is created once and kept on the main form for later
                        // launches.
                        if (_mainForm.LEN == null) {
                            _mainForm.LEN = new LanzarEjecutableNucleo();
                        }
                        string titulventana = "";
                        string empresa = "";
                        string ElError = "";

                        // The window title is split at its first ':' into company and window
                        // title. For "EMPRESA : TITULO" the title is " TITULO", keeping the
                        // leading space.
                        if (_mainForm.ActiveMdiChild.Text.Contains(":")) {
                            titulventana = _mainForm.ActiveMdiChild.Text.Substring(_mainForm.ActiveMdiChild.Text.IndexOf(":") + 1);
                            // The company part stops one character before the ':', dropping the
                            // character just before it, such as a space in "EMPRESA : TITULO". A ':' at
                            // position 0 throws.
                            empresa = _mainForm.ActiveMdiChild.Text.Substring(0, _mainForm.ActiveMdiChild.Text.IndexOf(":") - 1);
                        }
                        else {
                            titulventana = _mainForm.ActiveMdiChild.Text;
                            empresa = "";
                        }
                        // The menu and executable values come from the columns whose names Browse
                        // took from the last message it loaded successfully.
                        _mainForm.LEN.LanzarExe(XUGR.Cells[this.MenuNucleo].Value.ToString(), _mainForm, titulventana, XUGR.Cells[this.EjecutableNucleo].Value.ToString(), ref ElError, DirTrabajo, true, empresa);
                    }
                    else {
                        // Escape disposes the whole GridNucleo browse, so the next Browse call
                        // builds a new one. This branch is only reached when the active row is a
                        // data row.
                        if ((System.Windows.Forms.Keys)e.KeyChar == System.Windows.Forms.Keys.Escape) {
                            if (_mainForm.ActiveMdiChild.Controls.Find("GridNucleo", false).Length > 0) {
                                _mainForm.ActiveMdiChild.Controls["GridNucleo"].Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception er) {
                _mainForm.MostrarMensaje(er.Message + "    Dll: " + er.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + er.TargetSite.Name + "  -  " + er.TargetSite.ToString(), false, er);
            }
        }

        public void ClickCellButton(object sender, CellEventArgs e) {
            try {
                // Only a column whose key is BUTTON1, in any letter case, acts. The path comes
                // from the BUTTON1F cell of the same row. Nothing happens when that column is
                // missing or the file does not exist.
                if (e.Cell.Column.Key.ToUpper().Equals("BUTTON1")) {
                    if (e.Cell.Band.Columns.Exists("BUTTON1F")) {
                        string trutap = e.Cell.Row.Cells["BUTTON1F"].Value.ToString();
                        if (System.IO.File.Exists(trutap)) {
                            System.Diagnostics.Process p = new System.Diagnostics.Process();
                            p.StartInfo.FileName = trutap;
                            p.Start();
                        }
                    }
                }
            }
            catch (Exception ex) {
                _mainForm.MostrarMensaje(ex.Message + "    Dll: " + ex.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ex.TargetSite.Name + "  -  " + ex.TargetSite.ToString(), false, ex);
            }

        }

        /// <summary>
        /// Brings the window with the given handle to the front through user32 SetForegroundWindow.
        /// The returned success flag is ignored.
        /// </summary>
        public void Setfore(IntPtr handle) {
            SetForegroundWindow(handle);
        }
        /// <summary>
        /// Programa through DirTrabajo are filled by Browse only when it builds a new grid, and
        /// they feed the layout lookup. DirTrabajo is also the working directory passed to
        /// LanzarExe.
        /// </summary>
        public string Programa = "";
        public string Proceso = "";
        public string Idioma = "";
        public string Usuario = "";
        public string DirTrabajo = "";
        /// <summary>
        /// These hold column names, not values: ValorGrid reads the active row's cells under these
        /// names.
        /// </summary>
        private string EjecutableNucleo = "";
        private string MenuNucleo = "";
    }
}
