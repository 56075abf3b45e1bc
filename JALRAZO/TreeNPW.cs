/*
 * Builds a navigation tree of menu entries read from each company's Visual FoxPro data folder,
 * fills the desktop's top menu bar from the first company that loads, and starts external programs
 * when a leaf entry is clicked. On Load, IniciarPantalla calls CrearConexion. CrearConexion walks
 * the company rows of Settings.Default.nucleo, appends each company's wmenu rows to TABLAMENU and
 * its wx9 rows to TABLAWX9, and calls CargarArbol to add that company's root and branches. Tree
 * nodes and menu items keep their TABLAMENU row in Tag. The click handlers read that row, find the
 * matching company row again for its folder and user, and pass a parameter string to LanzarSubApp,
 * which uses the main form's shared LanzarEjecutableNucleo. The main form gets CambiarNombreNodo
 * as a delegate for renaming company roots.
 */
namespace JALRAZO
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using JALRAZO.Properties;

    /// <summary>
    /// Holds TreeNucleo and its image list. It must be built with the desktop form, whose menu bar,
    /// message display and launcher it uses throughout.
    /// </summary>
    public class TreeNPW : UserControl
    {
        /// <summary>
        /// The desktop form that supplies MenuDesktopSuperior, MostrarMensaje, the LEN launcher and
        /// DelegadoTextoTreeNPW; every handler assumes it is set.
        /// </summary>
        public FormDesktop _mainForm;
        /// <summary>
        /// codigo, nombre and submenu are scratch values for the row CargarArbol is processing and
        /// are overwritten on each row.
        /// </summary>
        private string codigo;
        private IContainer components;
        private DataSet myDataSet = new DataSet();
        private string nombre;
        private string submenu;
        /// <summary>
        /// Set by treeview2_NodeMouseClick to the last clicked node, whether or not it is a leaf.
        /// </summary>
        public TreeNode NodoSeleccionado;
        public int ancho;
        /// <summary>
        /// One image list shared by every company's tree and by the menu items. Its images are
        /// added once, at fixed indices 0 to 4.
        /// </summary>
        private ImageList il = new ImageList();
        private Control[] indexboton = new Control[1];
        private Control[] indexboton2 = new Control[1];
        private FormChild FormChildX;
        public int numcolum;
        public int numlineas;
        public int percent2;
        public int rtl;
        [DllImport("user32.dll", SetLastError=true)]
        private static extern long SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        public TreeView TreeNucleo;
        /// <summary>
        /// Collects the wmenu rows of all companies in load order, with Menu0 telling companies
        /// apart. It gets a primary key only after every company has loaded.
        /// </summary>
        public DataTable TABLAMENU = new DataTable("WMENU");
        /// <summary>
        /// Collects the wx9 rows of each loaded company, since every Fill in CrearConexion appends
        /// to it.
        /// </summary>
        public DataTable TABLAWX9 = new DataTable("TABLAWX9");

        /// <summary>
        /// Only wires up the control; no data is read until Load. Controls added later also pass
        /// through Inicio.MI.NuevosControles. A failure here is shown with a plain MessageBox, not
        /// through _mainForm.
        /// </summary>
        public TreeNPW(FormDesktop MainForm)
        {
            try
            {
                this._mainForm = MainForm;
                this.InitializeComponent();
                Inicio.MI.CambiarIdioma(this.Controls, this.Name.Trim());
                this.ControlAdded += new ControlEventHandler(Inicio.MI.NuevosControles);
                this.il.ColorDepth = ColorDepth.Depth32Bit;
                this.il.TransparentColor = Color.Blue;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "TreeNPW");
            }
        }

        /// <summary>
        /// Handles clicks on nested top-menu items built in CargarArbol, whose Tag holds the item's
        /// TABLAMENU row. Only an item with no drop-down children builds parameters, so clicking a
        /// branch item launches nothing.
        /// </summary>
        public void menuup_Click(object sender, EventArgs e)
        {
            try
            {
                string parametros = "";
                string elError = "";
                string titulventana = ((ToolStripMenuItem) sender).Text;
                string numeroHijos = ((ToolStripMenuItem) sender).DropDownItems.Count.ToString();
                DataRow fila = (DataRow) ((ToolStripMenuItem) sender).Tag;
                if (numeroHijos == "0")
                {
                    string destino = fila["Menu2"].ToString().Trim();
                    string linea = fila["Linea"].ToString().Trim();
                    // Parameters take the form "#Menu2#Linea#user", e.g. Menu2 "A1", Linea "5" and
                    // user "U1" give "#A1#5#U1". The user is appended per company, as in the tree
                    // click handler.
                    parametros = "#" + destino + "#" + linea + "#";
                }
                if (!parametros.Equals(""))
                {
                    string exe = "";
                    // Companies are matched on the exact trimmed name against Menu0, without
                    // ignoring case. Each shown company that matches launches; the first failure
                    // is shown and no further company is tried.
                    foreach (DataRow row in Settings.Default.nucleo.Rows)
                    {
                        if ((row["nomempresa"].ToString().Trim() == fila["Menu0"].ToString().Trim()) && ((bool) row["mostrar"]))
                        {
                            exe = row["ejecnucleo"].ToString();
                            string ruta = row["DirTrabajo"].ToString();
                            bool directorioEnred = (bool) row["DirectorioEnRed"];
                            // The working folder is DirTrabajo, unless the company uses the
                            // security folder, the global setting allows it and rutadirtrabajo is
                            // not empty; in that case rutadirtrabajo plus a backslash is used.
                            // Every method here that resolves a company folder uses this same
                            // rule.
                            if (((bool) row["DirectorioSeguridad"]) && (Settings.Default.DirectorioDeSeguridad && !row["rutadirtrabajo"].ToString().Equals("")))
                            {
                                ruta = row["rutadirtrabajo"].ToString() + @"\";
                            }
                            // The company name passed to the launcher is NombreMultiempresa when
                            // set, else nomempresa.
                            string empresa = "";
                            if (row["NombreMultiempresa"].ToString().Equals(""))
                            {
                                empresa = row["nomempresa"].ToString();
                            }
                            else
                            {
                                empresa = row["NombreMultiempresa"].ToString();
                            }
                            // In multi-company mode, a company with its own UsuarioMultiempresa
                            // uses that user; otherwise the trimmed global user is used.
                            string usuario = (Settings.Default.Multiempresa && !row["UsuarioMultiempresa"].ToString().Trim().Equals("")) ? row["UsuarioMultiempresa"].ToString().Trim() : Settings.Default.Usuario.Trim();
                            if (!this.LanzarSubApp(parametros + usuario, ref elError, titulventana, exe, ruta, directorioEnred, empresa))
                            {
                                this._mainForm.MostrarMensaje(elError, "¡Nucleo.NET, ha ocurrido un error!", false, null);
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The message shows the module path and the failing method taken from TargetSite.
                // The other handlers below report errors the same way.
                this._mainForm.MostrarMensaje(exception.Message + "    Dll: " + exception.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + exception.TargetSite.Name + "  -  " + exception.TargetSite.ToString(), false, exception);
            }
        }

        /// <summary>
        /// Runs the whole data load once the control loads. Exceptions that reach this point are
        /// swallowed, so only the messages raised inside the load are shown.
        /// </summary>
        public void TreeNPW_Load(object sender, EventArgs e)
        {
            try
            {
                this.IniciarPantalla();
                ProfessionalColorTable table = new ProfessionalColorTable();
                table.UseSystemColors = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one company's root to TreeNucleo and, when menuup is true, adds its entries to the
        /// desktop top menu bar. niveles holds two arrays sized NivelMax+1: slot 0 keeps the latest
        /// TreeNode seen at each level, slot 1 the latest menu item, so a row at level n hangs
        /// under the latest entry at level n-1. index is the company's position in
        /// Settings.Default.nucleo and selects its list of hidden level-0 names. TABLAMENU must
        /// already hold this company's rows.
        /// </summary>
        public void CargarArbol(int NivelMax, string empresa, bool menuup, string nombremostrar, int index)
        {
            try
            {
                // Repainting is paused until EndUpdate below while many nodes are added.
                this.TreeNucleo.BeginUpdate();
                this.il.ColorDepth = ColorDepth.Depth32Bit;
                // The five images are added for the first company only; the fixed indices 0 to 4
                // point at them.
                if (this.il.Images.Count == 0)
                {
                    this.il.Images.Add(new Bitmap(Properties.Resources.img_archivo_seleccionado));
                    this.il.Images.Add(new Bitmap(Properties.Resources.img_archivo1));
                    this.il.Images.Add(new Bitmap(Properties.Resources.img_carpeta_sin_hijos));
                    this.il.Images.Add(new Bitmap(Properties.Resources.img_archivo1));
                    this.il.Images.Add(new Bitmap(Properties.Resources.img_carpeta_con_hijos));
                }
                this.il.ImageSize = new Size(14, 13);
                this.TreeNucleo.ImageList = this.il;
                // The root's key is the company name from nomempresa and its text the display
                // name. CambiarNombreNodo finds roots by this key.
                TreeNode node = this.TreeNucleo.Nodes.Add(empresa, nombremostrar, 1);
                TreeNode nodoEmpresa = node;
                TreeNode parent = null;
                ArrayList niveles = new ArrayList();
                niveles.Add(new TreeNode[NivelMax + 1]);
                // itemPadre starts as an item attached to no menu, and it receives any separator
                // met before the first nested row.
                ToolStripMenuItem itemPadre = new ToolStripMenuItem();
                itemPadre.BackColor = Color.FromArgb(0xf2, 0xf4, 0xe7);
                niveles.Add(new ToolStripMenuItem[NivelMax + 1]);
                // Quotes in the name are doubled for the filter expression. With no sort and no
                // primary key yet, rows come back in the order they were added, which is the
                // Codigo order of the query in CrearConexion. The level logic needs each parent to
                // come before its children.
                DataRow[] rowArray = this.TABLAMENU.Select("Menu0='" + (empresa ?? "").Replace("'", "''") + "'");
                bool mostrarRama = true;
                foreach (DataRow row in rowArray)
                {
                    // Nivel and Codigo must parse as whole numbers. A non-numeric value throws,
                    // and the catch below ends this company's load, leaving the nodes already
                    // added.
                    long nivel = long.Parse(row["Nivel"].ToString());
                    int imageIndex = 0;
                    this.codigo = row["Codigo"].ToString();
                    this.nombre = row["Descrip"].ToString().Trim();
                    long codigoNumerico = long.Parse(this.codigo);
                    this.submenu = row["Submenu"].ToString().Trim();
                    // Submenu rows use image 2, or image 4 at level 3; all other rows use image 3.
                    // Example: a plain row at level 2 shows image 3.
                    if (this.submenu == "True")
                    {
                        imageIndex = 2;
                        if (nivel == 3L)
                        {
                            imageIndex = 4;
                        }
                    }
                    else
                    {
                        imageIndex = 3;
                    }
                    // Rows named Salir or Salir a Windows are dropped. A row with an empty
                    // description becomes a separator instead of an entry.
                    if ((this.nombre != "") && ((this.nombre.Trim() != "Salir") && (this.nombre.Trim() != "Salir a Windows")))
                    {
                        if (nivel == 0L)
                        {
                            if ((Inicio.menu0 != null) && Inicio.menu0[index].Contains(this.nombre.ToUpper()))
                            {
                                // A level-0 entry listed for this company is hidden. Its whole
                                // branch is skipped until the next level-0 row sets mostrarRama
                                // again. The list is indexed by the company's row in nucleo and
                                // holds upper-case names.
                                mostrarRama = false;
                            }
                            else
                            {
                                // Level-0 entries go directly under the company root and become
                                // the parents for level 1.
                                node = nodoEmpresa.Nodes.Add(this.codigo, this.nombre, imageIndex);
                                node.Tag = row;
                                ((TreeNode[]) niveles[0])[0] = node;
                                // Each level-0 entry becomes a top-level item of the bar. It gets
                                // no click handler, so it only opens its drop-down.
                                if (menuup)
                                {
                                    ToolStripMenuItem subMenu = new ToolStripMenuItem(this.nombre);
                                    subMenu.AutoSize = true;
                                    subMenu.Font = new Font("Segoe UI", 9 + Settings.Default.FactorAumentoLetra, FontStyle.Regular);
                                    subMenu.ForeColor = Color.Black;
                                    this._mainForm.MenuDesktopSuperior.Items.Add(subMenu);
                                    ((ToolStripMenuItem[]) niveles[1])[0] = subMenu;
                                }
                                mostrarRama = true;
                            }
                        }
                        else if (mostrarRama)
                        {
                            TreeNode[] nodosPorNivel = (TreeNode[]) niveles[0];
                            // Example: levels 0,1,2,1,2 put the first level-2 row under the first
                            // level-1 node and the second under the second, both under the same
                            // level-0 node. A level above NivelMax, or a level whose parent slot
                            // was never filled, throws and ends this company's load.
                            parent = nodosPorNivel[nivel - 1L];
                            node = parent.Nodes.Add(this.codigo, this.nombre, imageIndex);
                            node.Tag = row;
                            nodosPorNivel[nivel] = node;
                            if (menuup)
                            {
                                ToolStripMenuItem[] itemsPorNivel = (ToolStripMenuItem[]) niveles[1];
                                // For a level-1 row this is the top-level item stored by the
                                // level-0 branch.
                                itemPadre = itemsPorNivel[nivel - 1L];
                                // The item's Name is the row's Codigo and its Tag the row, which
                                // menuup_Click reads, since Codigo alone repeats across companies.
                                ToolStripMenuItem subItem = new ToolStripMenuItem(this.nombre, this.il.Images[imageIndex], new EventHandler(this.menuup_Click), this.codigo);
                                subItem.Tag = row;
                                subItem.ImageScaling = ToolStripItemImageScaling.None;
                                subItem.BackColor = Color.FromArgb(0xdd, 0xdf, 0xd0);
                                subItem.BackColor = Color.Red;
                                subItem.ForeColor = Color.Green;
                                // Stored so that the next deeper row finds this item as its
                                // parent.
                                itemsPorNivel[nivel] = subItem;
                                itemPadre.DropDownItems.Add(subItem);
                            }
                        }
                    }
                    else if ((this.nombre.Trim() != "Salir") && (this.nombre.Trim() != "Salir a Windows"))
                    {
                        // The separator goes into itemPadre, the parent item of the latest nested
                        // row. This happens whether or not menuup is set and whether or not the
                        // branch is shown.
                        itemPadre.DropDownItems.Add(new ToolStripSeparator());
                    }
                }
                // Slot 0 is pointed at the bar's first item, so CargarVarios adds the wx9 entries
                // under that item.
                if (menuup && this._mainForm.MenuDesktopSuperior.Items.Count > 0)
                {
                    ((ToolStripMenuItem[]) niveles[1])[0] = this._mainForm.MenuDesktopSuperior.Items[0] as ToolStripMenuItem;
                    this.CargarVarios(nodoEmpresa, niveles, itemPadre);
                }
                this.TreeNucleo.EndUpdate();
                FontFamily family = new FontFamily("Segoe UI");
                Font font = new Font(family, 10 + Settings.Default.FactorAumentoLetra, FontStyle.Regular, GraphicsUnit.Pixel);
                this.TreeNucleo.Font = font;
                // Each call expands Nodes[0], the root of the first company added.
                this.TreeNucleo.Nodes[0].Expand();
                // Registered again on every call; the main form uses it to rename company roots.
                this._mainForm.DelegadoTextoTreeNPW = new FormDesktop.CambiarTextoArbol(this.CambiarNombreNodo);
            }
            catch (Exception exception)
            {
                this._mainForm.MostrarMensaje(exception.Message + "    Dll: " + exception.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + exception.TargetSite.Name + "  -  " + exception.TargetSite.ToString(), false, exception);
            }
        }

        private void niv0_MouseOver(object sender, EventArgs e)
        {
            ((ToolStripMenuItem) sender).ForeColor = Color.White;
        }

        private void niv0_MouseLeave(object sender, EventArgs e)
        {
            ((ToolStripMenuItem) sender).ForeColor = Color.FromArgb(0x99, 0x99, 0x99);
        }

        /// <summary>
        /// Appends a separator, then one item per TABLAWX9 row, to the drop-down of the item in
        /// slot 0 of the menu array in niveles. The niv1 argument is replaced by that item at once.
        /// Each item's Name packs the row as "Parametro;Menu", which MenuUpVarios_Click splits.
        /// TABLAWX9 holds only the wx9 rows of the companies loaded so far when CargarArbol calls
        /// this.
        /// </summary>
        public void CargarVarios(TreeNode parentnode1, ArrayList niveles, ToolStripMenuItem niv1)
        {
            try
            {
                ToolStripSeparator separador = new ToolStripSeparator();
                ToolStripMenuItem[] itemsPorNivel = (ToolStripMenuItem[]) niveles[1];
                niv1 = itemsPorNivel[0];
                niv1.DropDownItems.Add(separador);
                foreach (DataRow row in this.TABLAWX9.Rows)
                {
                    // Example: Parametro "P1" and Menu "2" give the Name "P1;2"; every item uses
                    // image 3.
                    ToolStripMenuItem itemVarios = new ToolStripMenuItem(row["Descrip"].ToString().Trim(), this.il.Images[3], new EventHandler(this.MenuUpVarios_Click), row["Parametro"].ToString() + ";" + row["Menu"].ToString());
                    niv1.DropDownItems.Add(itemVarios);
                }
            }
            catch (Exception exception)
            {
                this._mainForm.MostrarMensaje(exception.Message + "    Dll: " + exception.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + exception.TargetSite.Name + "  -  " + exception.TargetSite.ToString(), false, exception);
            }
        }

        /// <summary>
        /// For each shown company, reads the wx0_mas rows whose Usuario is the item's Parametro and
        /// whose Codigo is 402. When there is one, it launches that company's program with the
        /// row's Opcion followed by the user. The Menu part picks the companies, compared in upper
        /// case: 2 only WXMENU2, 3 only CRM, 1 every company with neither name. Example: Name
        /// "P1;3" queries every shown company but launches only for CRM. Failures are shown per
        /// company and the loop goes on.
        /// </summary>
        public void MenuUpVarios_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dataTable = new DataTable();
                string[] partes = ((ToolStripMenuItem) sender).Name.Split(";".ToCharArray());
                string parametros = partes[0];
                foreach (DataRow row in Settings.Default.nucleo.Rows)
                {
                    if ((bool) row["mostrar"])
                    {
                        string ruta = row["DirTrabajo"].ToString();
                        bool directorioEnRed = (bool) row["DirectorioEnRed"];
                        if (((bool) row["DirectorioSeguridad"]) && (Settings.Default.DirectorioDeSeguridad && !row["rutadirtrabajo"].ToString().Equals("")))
                        {
                            ruta = row["rutadirtrabajo"].ToString() + @"\";
                        }
                        string dataSource = ruta + @"\";
                        // The company folder, with a backslash added, is opened as a database
                        // through the Visual FoxPro OLE DB provider.
                        string strConnectionString = "Provider=VFPOLEDB.1;Data Source ='" + dataSource + "'";
                        OleDbConnection connection = new OleDbConnection(strConnectionString);
                        connection.Open();
                        // Only wx0_mas rows with Codigo 402 for the given parameter are read. The
                        // table is emptied for each company, so its first row is this company's.
                        OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM wx0_mas.dbf where Usuario=? and Codigo=402", connection);
                        // OLE DB binds "?" placeholders by position, so the parameter name has no
                        // effect.
                        adapter.SelectCommand.Parameters.AddWithValue("@Usuario", parametros);
                        dataTable.Clear();
                        try
                        {
                            adapter.Fill(dataTable);
                        }
                        finally
                        {
                            connection.Close();
                        }
                        string elError = "";
                        if (dataTable.Rows.Count > 0)
                        {
                            string usuario;
                            if (Settings.Default.Multiempresa && !row["UsuarioMultiempresa"].ToString().Trim().Equals(""))
                            {
                                usuario = row["UsuarioMultiempresa"].ToString().Trim();
                            }
                            else
                            {
                                usuario = Settings.Default.Usuario;
                            }
                            string lanza = dataTable.Rows[0]["Opcion"].ToString().Trim() + usuario;
                            // A Menu part that is not a number throws in int.Parse, and the catch
                            // below ends the loop for all remaining companies.
                            if (((((int.Parse(partes[1]) == 2) && (row["nomempresa"].ToString().ToUpper().Trim() == "WXMENU2")) || ((int.Parse(partes[1]) == 3) && (row["nomempresa"].ToString().ToUpper().Trim() == "CRM"))) || ((int.Parse(partes[1]) == 1) && ((row["nomempresa"].ToString().ToUpper().Trim() != "WXMENU2") && (row["nomempresa"].ToString().ToUpper().Trim() != "CRM")))) && !this.LanzarSubApp(lanza, ref elError, ((ToolStripMenuItem) sender).Text, row["ejecnucleo"].ToString(), ruta, directorioEnRed, row["NombreMultiempresa"].ToString().Equals("") ? row["nomempresa"].ToString() : row["NombreMultiempresa"].ToString()))
                            {
                                this._mainForm.MostrarMensaje(elError, "¡Nucleo.NET, ha ocurrido un error!", false, null);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this._mainForm.MostrarMensaje(exception.Message + "    Dll: " + exception.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + exception.TargetSite.Name + "  -  " + exception.TargetSite.ToString(), false, exception);
            }
        }

        /// <summary>
        /// Loads every shown company in nucleo order. It opens the company folder, appends its
        /// wmenu and wx9 rows, reads the deepest level and builds its tree through CargarArbol. An
        /// error in one company is swallowed and the next company is tried, so the result is false
        /// only when the loop itself or the key setting throws.
        /// </summary>
        public bool CrearConexion()
        {
            bool resultado = true;
            try
            {
                OleDbDataAdapter adapter;
                bool primeraEmpresa = true;
                foreach (DataRow row in Settings.Default.nucleo.Rows)
                {
                    // Declared per company so that the finally block closes it even when a later
                    // step throws.
                    OleDbConnection connection = null;
                    try
                    {
                        if ((bool) row["mostrar"])
                        {
                            string ruta = row["DirTrabajo"].ToString();
                            bool directorioEnRed = (bool) row["DirectorioEnRed"];
                            if (((bool) row["DirectorioSeguridad"]) && (Settings.Default.DirectorioDeSeguridad && !row["rutadirtrabajo"].ToString().Equals("")))
                            {
                                ruta = row["rutadirtrabajo"].ToString() + @"\";
                            }
                            string dataSource = ruta + @"\";
                            string strConnectionString = "Provider=VFPOLEDB.1;Data Source ='" + dataSource + "'";
                            connection = new OleDbConnection(strConnectionString);
                            connection.Open();
                            if ((bool) row["mostrar"])
                            {
                                string empresa = row["nomempresa"].ToString().Trim();
                                // Only this company's rows, ordered by Codigo. Fill appends them
                                // to TABLAMENU after the rows of earlier companies.
                                adapter = new OleDbDataAdapter("SELECT * FROM wmenu.dbf where Menu0=? order by Codigo", connection);
                                adapter.SelectCommand.Parameters.AddWithValue("@Menu0", empresa);
                                adapter.Fill(this.TABLAMENU);
                                // MAX is taken over the whole WMENU table, not just this company.
                                // The arrays are therefore sized for the deepest level in the
                                // table. An empty table gives a null MAX, its parse throws, and
                                // the inner catch skips this company; the finally closes its
                                // connection.
                                adapter = new OleDbDataAdapter("Select MAX(nivel) From WMENU ", connection);
                                DataTable tablaNivelMax = new DataTable();
                                adapter.Fill(tablaNivelMax);
                                adapter = new OleDbDataAdapter("SELECT * FROM wx9.dbf", connection);
                                adapter.Fill(this.TABLAWX9);
                                if (tablaNivelMax.Rows.Count > 0)
                                {
                                    // primeraEmpresa is true only for the first company that gets this far,
                                    // so only that company fills the top menu bar. The rest just
                                    // add tree roots.
                                    this.CargarArbol(int.Parse(tablaNivelMax.Rows[0][0].ToString()), empresa, primeraEmpresa, row["NombreMultiempresa"].ToString().Equals("") ? row["nomempresa"].ToString() : row["NombreMultiempresa"].ToString(), Settings.Default.nucleo.Rows.IndexOf(row));
                                }
                                primeraEmpresa = false;
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (connection != null)
                        {
                            connection.Close();
                        }
                    }
                }
                // Set only after every company has loaded. Each company numbers its own entries,
                // so the key is Menu0 with Codigo; the click handlers take the row from the node's
                // or item's Tag.
                this.TABLAMENU.PrimaryKey = new DataColumn[] { this.TABLAMENU.Columns["Menu0"], this.TABLAMENU.Columns["Codigo"] };
            }
            catch (Exception exception)
            {
                // Reached when the outer loop or the key setting throws. For example, duplicate
                // Menu0 and Codigo pairs in TABLAMENU make the key fail.
                resultado = false;
                this._mainForm.MostrarMensaje(exception.Message + "    Dll: " + exception.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + exception.TargetSite.Name + "  -  " + exception.TargetSite.ToString(), false, exception);
            }
            return resultado;
        }

        /// <summary>
        /// Starts the load and shows a connection error when CrearConexion returns false. Failures
        /// of single companies inside it do not raise this message.
        /// </summary>
        public void IniciarPantalla()
        {
            try
            {
                if (!this.CrearConexion())
                {
                    this._mainForm.MostrarMensaje("Error creando conexión", "Error creando conexión", true, null);
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the parameter string, window title, program, folder, network flag and company
        /// name to the main form's LanzarEjecutableNucleo. It creates that launcher on first use,
        /// so all launches share one instance. ElError is cleared first; the method returns false
        /// with ElError set when LanzarExe reports failure or throws.
        /// </summary>
        public bool LanzarSubApp(string parametros, ref string ElError, string titulventana, string exe, string ruta, bool DirectorioEnred, string empresa)
        {
            ElError = "";
            bool result = true;
            try
            {
                if (this._mainForm.LEN == null)
                {
                    this._mainForm.LEN = new LanzarEjecutableNucleo();
                }
                if (!this._mainForm.LEN.LanzarExe(parametros, this._mainForm, titulventana, exe, ref ElError, ruta, DirectorioEnred, empresa))
                {
                    result = false;
                }
            }
            catch (Exception exception)
            {
                ElError = exception.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Paints node labels, since TreeNucleo uses OwnerDrawText. Text is black Segoe UI at 12
        /// pixels plus FactorAumentoLetra, so a factor of 2 gives 14 pixels. A selected node has
        /// its bounds filled with the control's background color and its trimmed text drawn
        /// underlined on top. Fonts and brushes are created and disposed on each paint, and drawing
        /// errors are swallowed.
        /// </summary>
        public void treeview2_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                FontFamily family = new FontFamily("Segoe UI");
                Font font = new Font(family, 12 + Settings.Default.FactorAumentoLetra, FontStyle.Regular, GraphicsUnit.Pixel);
                Font font2 = new Font(family, 12 + Settings.Default.FactorAumentoLetra, FontStyle.Underline, GraphicsUnit.Pixel);
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.DrawString(e.Node.Text, font, Brushes.Black, e.Bounds.X, e.Bounds.Top);
                if (e.Node.IsSelected)
                {
                    Brush brush = new SolidBrush(Color.Black);
                    Brush brush2 = new SolidBrush(Color.FromArgb(0xf2, 0xf4, 0xe7));
                    e.Graphics.FillRectangle(brush2, e.Bounds);
                    e.Graphics.DrawString(e.Node.Text.Trim(), font2, brush, e.Bounds.Left, e.Bounds.Top);
                    brush.Dispose();
                    brush2.Dispose();
                }
                font.Dispose();
                font2.Dispose();
                family.Dispose();
            }
            catch
            {
            }
        }

        public void colorblanco(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records the clicked node. For a node with no children, it reads the Tag row and launches
        /// the program of each shown company whose nomempresa matches the row's Menu0, ignoring
        /// case. Parameters and user follow the same rules as menuup_Click, and the first failure
        /// is shown and stops the loop. A company root with no entries has a null Tag, so indexing
        /// it throws and the catch shows the error.
        /// </summary>
        public void treeview2_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                string parametros = "";
                string elError = "";
                this.NodoSeleccionado = e.Node;
                string titulventana = e.Node.Text;
                string numeroHijos = e.Node.Nodes.Count.ToString();
                // Only leaf nodes launch. A node's Name is its Codigo and its Tag its TABLAMENU
                // row.
                if (numeroHijos == "0")
                {
                    DataRow row = (DataRow) e.Node.Tag;
                    string destino = row["Menu2"].ToString().Trim();
                    string linea = row["Linea"].ToString().Trim();
                    parametros = "#" + destino + "#" + linea + "#";
                    string exe = "";
                    if (!parametros.Equals(""))
                    {
                        foreach (DataRow filaEmpresa in Settings.Default.nucleo.Rows)
                        {
                            if ((filaEmpresa["nomempresa"].ToString().ToUpper().Trim() == row["Menu0"].ToString().ToUpper().Trim()) && ((bool) filaEmpresa["mostrar"]))
                            {
                                exe = filaEmpresa["ejecnucleo"].ToString();
                                string ruta = filaEmpresa["DirTrabajo"].ToString();
                                bool directorioEnred = (bool) filaEmpresa["DirectorioEnRed"];
                                if (((bool) filaEmpresa["DirectorioSeguridad"]) && (Settings.Default.DirectorioDeSeguridad && !filaEmpresa["rutadirtrabajo"].ToString().Equals("")))
                                {
                                    ruta = filaEmpresa["rutadirtrabajo"].ToString() + @"\";
                                }
                                string empresa = filaEmpresa["NombreMultiempresa"].ToString().Equals("") ? filaEmpresa["nomempresa"].ToString() : filaEmpresa["NombreMultiempresa"].ToString();
                                string usuario = "";
                                if (Settings.Default.Multiempresa && !filaEmpresa["UsuarioMultiempresa"].ToString().Trim().Equals(""))
                                {
                                    usuario = filaEmpresa["UsuarioMultiempresa"].ToString().Trim();
                                }
                                else
                                {
                                    usuario = Settings.Default.Usuario;
                                }
                                if (!this.LanzarSubApp(parametros + usuario, ref elError, titulventana, exe, ruta, directorioEnred, empresa))
                                {
                                    this._mainForm.MostrarMensaje(elError, "¡Nucleo.NET, ha ocurrido un error!", false, null);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this._mainForm.MostrarMensaje(exception.Message + "    Dll: " + exception.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + exception.TargetSite.Name + "  -  " + exception.TargetSite.ToString(), false, exception);
            }
        }

        /// <summary>
        /// Renames company roots. Find with searchAllChildren false looks only at TreeNucleo's
        /// top-level nodes, whose key is the company name. Each match whose trimmed text equals
        /// TextoActual gets the new key and text. Example: old key "A", TextoActual "North",
        /// TextoNuevo "South" and new key "B" turn a root keyed "A" showing "North " into key "B"
        /// showing "South".
        /// </summary>
        public void CambiarNombreNodo(string TextoActual, string TextoNuevo, string NombreNodoViejo, string NombreNodoNuevo)
        {
            try
            {
                TreeNode[] nodeArray = this.TreeNucleo.Nodes.Find(NombreNodoViejo, false);
                foreach (TreeNode node in nodeArray)
                {
                    if (!node.Equals(null) && node.Text.Trim().Equals(TextoActual))
                    {
                        node.Name = NombreNodoNuevo;
                        node.Text = TextoNuevo;
                    }
                }
            }
            catch (Exception exception)
            {
                this._mainForm.MostrarMensaje(exception.Message + "    Dll: " + exception.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + exception.TargetSite.Name + "  -  " + exception.TargetSite.ToString(), false, exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates TreeNucleo so that it fills the control and is anchored to every edge. It sets
        /// owner-drawn text so that treeview2_DrawNode paints the labels, and it wires node clicks
        /// and the control's Load event, which starts the data load.
        /// </summary>
        private void InitializeComponent()
        {
            this.TreeNucleo = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // TreeNucleo
            // 
            this.TreeNucleo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TreeNucleo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(231)))));
            this.TreeNucleo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeNucleo.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TreeNucleo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TreeNucleo.ForeColor = System.Drawing.Color.Black;
            this.TreeNucleo.HideSelection = false;
            this.TreeNucleo.Indent = 18;
            this.TreeNucleo.ItemHeight = 18;
            this.TreeNucleo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.TreeNucleo.Location = new System.Drawing.Point(0, 0);
            this.TreeNucleo.Margin = new System.Windows.Forms.Padding(0);
            this.TreeNucleo.Name = "TreeNucleo";
            this.TreeNucleo.ShowNodeToolTips = true;
            this.TreeNucleo.Size = new System.Drawing.Size(197, 234);
            this.TreeNucleo.TabIndex = 1;
            this.TreeNucleo.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeview2_DrawNode);
            this.TreeNucleo.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeview2_NodeMouseClick);
            // 
            // TreeNPW
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.AutoScrollMinSize = new System.Drawing.Size(10, 10);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(231)))));
            this.Controls.Add(this.TreeNucleo);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(231)))));
            this.Name = "TreeNPW";
            this.Size = new System.Drawing.Size(197, 234);
            this.Load += new System.EventHandler(this.TreeNPW_Load);
            this.ResumeLayout(false);
        }
    }
}
