/*
 * Shows the current user's favourite menu entries for each company in a tree, read from each
 * company's wmenus.dbf through the Visual FoxPro OLE DB provider, and starts the matching program
 * when a leaf is clicked. conexion walks the company rows in the settings, fills the shared TABLAF
 * with every shown company's favourites and calls CargarTreeFavoritos to add one branch per
 * company. The click handler finds the row again by the root's key and the node's key, and builds
 * a launch string from it. LanzarSubApp passes that string to the launcher stored on the main
 * form. The constructor registers RecargaDeDatos with the main form so the whole tree can be
 * rebuilt later.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows;

namespace JALRAZO
{
    public class TreeFavoritos : System.Windows.Forms.UserControl
    {
        
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError=true)]
        private static extern long SetParent(System.IntPtr hWndChild, System.IntPtr hWndNewParent);

        
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindow(System.IntPtr hWnd, int nCmdShow);
        
        private const int SW_SHOW = 5;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TreeView treeView1;

        /// <summary>
        /// Used to report errors, to hold the shared launcher in LEN and to receive the reload
        /// delegate; it is set in the constructor before any of these are used.
        /// </summary>
        public FormDesktop _mainForm;
        public bool capturado;

        private FormChild FormChildX;
        private string tit;
        private string tit2;

        private System.Data.DataSet myDataSetF = new System.Data.DataSet();
        /// <summary>
        /// Holds the favourite rows of all shown companies together; conexion clears and refills
        /// it, CargarTreeFavoritos filters it by company and the click handler looks rows up in it
        /// by key.
        /// </summary>
        private System.Data.DataTable TABLAF = new System.Data.DataTable("WMENUS");
        /// <summary>
        /// Lives as long as the control, so the images loaded on the first load are kept across
        /// reloads.
        /// </summary>
        private System.Windows.Forms.ImageList il = new System.Windows.Forms.ImageList();


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       
        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(231)))));
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Margin = new System.Windows.Forms.Padding(0);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(145, 150);
            this.treeView1.TabIndex = 0;
            this.treeView1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView1_DrawNode);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // TreeFavoritos
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.AutoScrollMinSize = new System.Drawing.Size(10, 10);
            this.Controls.Add(this.treeView1);
            this.Name = "TreeFavoritos";
            this.Size = new System.Drawing.Size(145, 150);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Order matters: _mainForm is assigned before conexion, whose error path reports through
        /// it, and the reload delegate is registered only after the first load. An exception in any
        /// step shows a plain message box and skips the steps after it.
        /// </summary>
        public TreeFavoritos(FormDesktop MainForm)
        {
            try
            {
                this._mainForm = MainForm;
                this.InitializeComponent();
                Inicio.MI.CambiarIdioma(this.Controls, this.Name.Trim());
                this.ControlAdded += new ControlEventHandler(Inicio.MI.NuevosControles);
                conexion();
                _mainForm.DelegadoRecargaTreeFavoritos = RecargaDeDatos;

            }
            catch (Exception exError)
            {
                System.Windows.Forms.MessageBox.Show(exError.Message, "TreeFavoritos");
            }
        }

        /// <summary>
        /// Rebuilds the tree and TABLAF from scratch. For each company row with mostrar set, it
        /// opens that company's data directory, appends that user's favourites to TABLAF and adds
        /// the company's branch. Rows from earlier companies stay in TABLAF, so each branch is
        /// filtered by Menu0. A failure stops the loop, so only earlier companies keep their
        /// branches.
        /// </summary>
        public void conexion()
        {
            try
            {
                treeView1.Nodes.Clear();
                TABLAF.Rows.Clear();
                OleDbDataAdapter myTableAdapterF;
                OleDbConnection myConnection;

                foreach (DataRow drempresas in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                {
                    if ((bool)drempresas["mostrar"])
                    {
                        // The trimmed path gets a trailing backslash: DirTrabajo " C:\Datos "
                        // gives C:\Datos\.
                        string strPath = drempresas["DirTrabajo"].ToString().Trim() + "\\";
                        bool Mismored;
                        Mismored = (bool)drempresas["DirectorioEnRed"];

                        // rutadirtrabajo replaces the working directory only when the company flag
                        // and the global setting are both on and the path is not empty; unlike
                        // DirTrabajo it is not trimmed.
                        if ((bool)drempresas["DirectorioSeguridad"] && Properties.Settings.Default.DirectorioDeSeguridad && !drempresas["rutadirtrabajo"].ToString().Equals(""))
                        {
                            strPath = drempresas["rutadirtrabajo"].ToString() + "\\";
                        }
                        myConnection = new OleDbConnection("Provider=VFPOLEDB.1;Data Source ='" + strPath + "'");
                        myConnection.Open();

                        string empresa = drempresas["nomempresa"].ToString().Trim();
                        // The user is trimmed and upper-cased before the query, so stored Usuario
                        // values match only in that form.
                        string usuario = Properties.Settings.Default.Usuario.Trim().ToUpper();
                        // OLE DB matches ? placeholders by position and not by name, so the
                        // company must be added before the user. Only rows with Linea above zero
                        // come back, ordered by Codigo.
                        OleDbCommand myCommandF = new OleDbCommand("SELECT * FROM wmenus.dbf where Menu0=? and Usuario=? having Linea>0 order by Codigo", myConnection);
                        myCommandF.Parameters.AddWithValue("@empresa", empresa);
                        myCommandF.Parameters.AddWithValue("@usuario", usuario);
                        myTableAdapterF = new OleDbDataAdapter(myCommandF);
                        // The connection is closed even when Fill throws; the exception then goes
                        // to the outer catch.
                        try
                        {
                            myTableAdapterF.Fill(TABLAF);
                        }
                        finally
                        {
                            myConnection.Close();
                        }
                        // The label prefers NombreMultiempresa and falls back to the untrimmed
                        // nomempresa, while the node key stays the trimmed name used as Menu0.
                        string nombremostrar = "";
                        if (drempresas["NombreMultiempresa"].ToString().Equals(""))
                        {
                            nombremostrar = drempresas["nomempresa"].ToString();
                        }
                        else
                        {
                            nombremostrar = drempresas["NombreMultiempresa"].ToString();
                        }
                        CargarTreeFavoritos(empresa, nombremostrar);
                    }
                }
                // Menu0 and Codigo become the key only after every company's rows are loaded. The
                // click handler's Rows.Find depends on it; each company numbers its own entries, so
                // the same Codigo may appear under several shown companies.
                TABLAF.PrimaryKey = new DataColumn[] { TABLAF.Columns["Menu0"], TABLAF.Columns["Codigo"] };


            }
            catch (Exception exError)
            {
                this._mainForm.MostrarMensaje(exError.Message, "¡Nucleo.NET, ha ocurrido un error2!", false, exError);
            }
        }
        /// <summary>
        /// Adds a root keyed by the company name and one child per favourite, keyed by Codigo so
        /// the click handler can find the row again. BeginUpdate and EndUpdate wrap the additions
        /// so the tree redraws once.
        /// </summary>
        public void CargarTreeFavoritos(string empresa, string nombremostrar)
        {
            try
            {
                this.treeView1.BeginUpdate();
                il.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
                // The five images are added on the first call only; the indices 1 and 2 used for
                // the nodes point at them.
                if (il.Images.Count == 0)
                {
                    il.Images.Add(new Bitmap(Properties.Resources.img_archivo_seleccionado));
                    il.Images.Add(new Bitmap(Properties.Resources.img_archivo1));
                    il.Images.Add(new Bitmap(Properties.Resources.img_carpeta_sin_hijos));
                    il.Images.Add(new Bitmap(Properties.Resources.img_archivo1));
                    il.Images.Add(new Bitmap(Properties.Resources.img_carpeta_con_hijos));
                }
                // The size is set after the images are added; each one is shown at 14 by 13
                // pixels.
                il.ImageSize = new System.Drawing.Size(14, 13);
                treeView1.ImageList = il;
                string codigo;
                string descrip;
                TreeNode arbol;

                arbol = this.treeView1.Nodes.Add(empresa, nombremostrar, 1);
                // Single quotes are doubled for the DataTable filter syntax: a company named
                // O'Neil becomes 'O''Neil'.
                DataRow[] rows = TABLAF.Select("Menu0='" + empresa.Replace("'", "''") + "'");

                foreach (DataRow drfavorito in rows)
                {
                    // Compares with the upper-cased setting, the same value the query used.
                    if (drfavorito["Usuario"].ToString().Trim() == Properties.Settings.Default.Usuario.ToString().Trim().ToUpper())
                    {
                        codigo = drfavorito["Codigo"].ToString().Trim();
                        descrip = drfavorito["Descrip"].ToString().Trim();
                        // Entries with empty text and the two exit entries are left out of the
                        // tree, but they stay in TABLAF.
                        if (descrip != "" && descrip.Trim() != "Salir" && descrip.Trim() != "Salir a Windows")
                        {
                            arbol.Nodes.Add(codigo, descrip, 2);
                        }
                    }
                }
                treeView1.EndUpdate();

                // Only the first root is expanded, so with several companies the later branches
                // stay collapsed after each load.
                treeView1.Nodes[0].Expand();

            }
            catch (Exception exError)
            {
                this._mainForm.MostrarMensaje(exError.Message, "¡Nucleo.NET, ha ocurrido un error4!", false, exError);
            }
        }

        /// <summary>
        /// Returns true when the launch succeeds. On false, ElError holds either the launcher's
        /// message or the caught exception's text. The launcher is created on first use and kept in
        /// _mainForm.LEN, so later launches reuse that same instance.
        /// </summary>
        private bool LanzarSubApp(string parametros, ref string ElError, string titulventana, string exe, string ruta, bool DirectorioEnred, string empresa)
        {
            ElError = "";
            bool result = true;
            try
            {
                if (_mainForm.LEN == null)
                {
                    _mainForm.LEN = new LanzarEjecutableNucleo();
                }
                if (!_mainForm.LEN.LanzarExe(parametros, _mainForm, titulventana, exe, ref ElError, ruta, DirectorioEnred, empresa))
                {
                    result = false;
                }
            }
            catch (Exception exError)
            {
                ElError = exError.Message;
                result = false;
            }
            return result;
        }

        //dibuja el arbol manualmente para poder dar el aspecto deseado
        private void treeView1_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            // Each node's text is drawn in bold 10-pixel Segoe UI. The font objects are created
            // and disposed for every node painted, and any drawing exception is swallowed inside
            // the handler.
            try
            {
                System.Drawing.FontFamily ff = new System.Drawing.FontFamily("Segoe UI");
                System.Drawing.Font fuente = new System.Drawing.Font(ff, 10, FontStyle.Bold, GraphicsUnit.Pixel);
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                e.Graphics.DrawString(e.Node.Text, fuente, Brushes.Black, e.Bounds.X, e.Bounds.Top);

                if (e.Node.IsSelected == true)
                {
                    Brush brochaColorTextoSelec = new SolidBrush(Color.Black);
                    Brush brochaColorFondoSelec = new SolidBrush(Color.FromArgb(242, 244, 231));
                    // The fill uses the tree's own background colour and covers the text drawn
                    // above, so a selected node shows only the copy drawn 2 pixels to the left.
                    e.Graphics.FillRectangle(brochaColorFondoSelec, e.Bounds);
                    e.Graphics.DrawString(e.Node.Text, fuente, brochaColorTextoSelec, e.Bounds.Left-2, e.Bounds.Top);
                    brochaColorTextoSelec.Dispose();
                    brochaColorFondoSelec.Dispose();
                }
                fuente.Dispose();
                ff.Dispose();
            }
            catch { }
        }


        //cuando se da click sobre le arbol
        private void treeView1_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // Roots and nodes with children do nothing. For a leaf, the handler finds the
            // favourite's row and builds the launch string. It then finds the matching shown
            // company in the settings to work out the program, path, display name and user for the
            // launch.
            try
            {

                string lanza = "";
                string Arg_Menu = e.Node.Text;

                string numeronodos = e.Node.Nodes.Count.ToString(); //comprueba cuantos hijos tiene
                int largo = this.TABLAF.Rows.Count;

               string ElError = "";

               string clave = e.Node.Name;

                // Acts only on leaf nodes under a company root; the root's key is the entry's
                // Menu0.
                if (numeronodos == "0" && e.Node.Parent != null) //comprueba que no tenga hijos y no sea el nodo principal
                {
                    // Find uses the primary key set at the end of conexion, so the values must
                    // follow its column order, Menu0 then Codigo.
                    DataRow drenc = TABLAF.Rows.Find(new object[] { e.Node.Parent.Name, clave });
                    string numero_menu_encontrado;
                    string numero_linea_encon;

                    numero_menu_encontrado = drenc["Menu2"].ToString().Trim();
                    numero_linea_encon = drenc["Linea"].ToString().Trim();
                    // With Menu2 5 and Linea 3 this gives #5#3#; the user name is appended to it
                    // at launch.
                    lanza = "#" + numero_menu_encontrado + "#" + numero_linea_encon + "#";
                   
                    string PR_SIS="";

                    // Every settings row whose trimmed nomempresa matches and that has mostrar set
                    // starts its own launch.
                    foreach (DataRow drempresas in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                    {
                        if (drempresas["nomempresa"].ToString().Trim() == drenc["Menu0"].ToString().Trim() && (bool)drempresas["mostrar"])
                        {
                           PR_SIS= drempresas["ejecnucleo"].ToString();
                            string Ruta_Programa = drempresas["DirTrabajo"].ToString();
                            bool Mismored;
                            Mismored = (bool)drempresas["DirectorioEnRed"];

                            if ((bool)drempresas["DirectorioSeguridad"] && Properties.Settings.Default.DirectorioDeSeguridad && !drempresas["rutadirtrabajo"].ToString().Equals(""))
                            {
                                // Here the alternate path gets a trailing backslash, while
                                // DirTrabajo is passed untrimmed and without one.
                                Ruta_Programa = drempresas["rutadirtrabajo"].ToString() + "\\";
                            }
                            
                            string empresa = "";
                            if (drempresas["NombreMultiempresa"].ToString().Equals(""))
                            {
                                empresa = drempresas["nomempresa"].ToString();
                            }
                            else
                            {
                                empresa = drempresas["NombreMultiempresa"].ToString();
                            }
                            


                            // With Multiempresa on and a per-company user set, that user replaces
                            // the global one. The global user is passed as stored, not upper-cased
                            // as it is when loading.
                            string usuario = "";
                            if (Properties.Settings.Default.Multiempresa && !drempresas["UsuarioMultiempresa"].ToString().Trim().Equals(""))
                            {
                                usuario = drempresas["UsuarioMultiempresa"].ToString().Trim();
                            }
                            else
                            {
                                usuario = Properties.Settings.Default.Usuario;
                            }

                            if (!lanza.Equals("") && !this.LanzarSubApp(lanza + usuario, ref ElError, Arg_Menu, PR_SIS, Ruta_Programa, Mismored, empresa))
                            {
                                _mainForm.MostrarMensaje(ElError, "¡Nucleo.NET, ha ocurrido un error!", false, null);
                            }

                        }
                    }

                }
            }
            catch (Exception exError)
            {
                this._mainForm.MostrarMensaje(exError.Message, "¡Nucleo.NET, ha ocurrido un error3!", false, exError);
            }
        }

        /// <summary>
        /// Rebuilds the tree and TABLAF from the settings through conexion; errors that conexion
        /// does not catch itself are reported here.
        /// </summary>
        public void RecargaDeDatos(string dato1, string dato2, string dato3, string dato4)
        {
            try
            {
                treeView1.Nodes.Clear();
                conexion();
            }
            catch (Exception exError)
            {
                this._mainForm.MostrarMensaje(exError.Message, "¡Nucleo.NET, ha ocurrido un error3!", false, exError);
            }
        }
    }
}
