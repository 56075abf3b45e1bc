/*
 * These tests log in against a data folder prepared by Ayudante, build a FormDesktop, and check
 * the company tree, the top menu and the favourites tree that come from the sample menu tables.
 * They also check that picking a leaf, a menu option or a favourite starts the nucleofox program
 * in the right company folder. Escritorio reaches private handlers through reflection and calls
 * them directly to stand in for mouse clicks. A launch is confirmed by polling the nucleofox.log
 * the program writes into its folder, whose lines read "<folder> #<code>#<user>". Every test
 * disposes the MDI children and the desktop in finally, so the next test starts with a new form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JALRAZO.Properties;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>Entrada al escritorio y lanzamientos, compartido con BrowseTests.</summary>
    internal static class Escritorio
    {
        /// <summary>Login del usuario en el programa de ejemplo y el escritorio mostrado.</summary>
        public static FormDesktop Entrar(string datos, string usuario, string clave)
        {
            // The login fills the shared settings that the desktop reads while it is being built,
            // so it has to run before the form is created.
            Ayudante.Entrar(datos, usuario, clave);
            // The user is stored exactly as typed, so the lowercase "juan" test reaches the
            // favourites lookup with its casing intact.
            Settings.Default.Usuario = usuario;
            FormDesktop escritorio = new FormDesktop();
            escritorio.Show();
            // Pumps pending window messages so the work queued by Show has finished before any
            // test reads the tree or the menus.
            Application.DoEvents();
            return escritorio;
        }

        /// <summary>
        /// Reads a private instance field by name. GetField returns null for an unknown name, and
        /// GetValue on that null throws, which fails the calling test.
        /// </summary>
        public static T Campo<T>(object o, string nombre)
        {
            return (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Finds a public or non-public instance method by name and calls it with args. This is how
        /// a handler such as treeView1_NodeMouseClick is fired without a real event.
        /// </summary>
        public static void Invocar(object o, string metodo, params object[] args)
        {
            o.GetType().GetMethod(metodo, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Follows the control names panelArbol and then TreeNPW. A missing name gives null from
        /// the indexer, so any later access to the tree throws.
        /// </summary>
        public static TreeNPW Arbol(FormDesktop f) { return (TreeNPW)f.Controls["panelArbol"].Controls["TreeNPW"]; }

        /// <summary>
        /// The favourites tree is treeView1 inside the TreeFavoritos control, so
        /// Favoritos(f).Parent is the control whose handler Invocar calls.
        /// </summary>
        public static TreeView Favoritos(FormDesktop f) { return (TreeView)f.Controls["panelArbol"].Controls["TreeFavoritos"].Controls["treeView1"]; }

        public static void Clic(TreeNPW arbol, TreeNode nodo)
        {
            // Sends a single left click at 0,0 straight to the tree's handler, so the result does
            // not depend on where the node is drawn on screen.
            arbol.treeview2_NodeMouseClick(arbol.TreeNucleo, new TreeNodeMouseClickEventArgs(nodo, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>Espera (hasta 5 s) a que nucleofox.log de la carpeta tenga la línea y devuelve el log.</summary>
        public static string EsperarLog(string datos, string linea)
        {
            // The program appends to nucleofox.log in its own working folder, so each company
            // folder gets its own log.
            string log = Path.Combine(datos, "nucleofox.log");
            // Polls for up to 5000 ms because the program starts asynchronously and may write the
            // line after the click has returned.
            Ayudante.Esperar(() => File.Exists(log) && File.ReadAllText(log).Contains(linea), 5000);
            // The log is returned even when the line never appeared, so the caller's
            // Assert.Contains reports the real contents; with no log file the result is an empty
            // string.
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        /// <summary>Copia de los mensajes, tomada bajo el cerrojo del vigilante de Ayudante.</summary>
        public static string[] Mensajes()
        {
            // Copying under the same lock keeps the assertion from enumerating the list while the
            // watcher is adding to it.
            lock (Ayudante.Mensajes) return Ayudante.Mensajes.ToArray();
        }

        /// <summary>Cambia en el fichero un texto por otro del mismo largo, byte a byte.</summary>
        public static void Cambiar(string fichero, string de, string a)
        {
            // Code page 28591 maps every byte to exactly one char, so a .dbf file read and written
            // this way keeps every untouched byte. Because the replacement has the same length,
            // record and field offsets do not shift.
            Encoding latin1 = Encoding.GetEncoding(28591);
            File.WriteAllText(fichero, File.ReadAllText(fichero, latin1).Replace(de, a), latin1);
        }

        public static void Cerrar(FormDesktop f)
        {
            // Children are disposed before the parent desktop that holds them.
            foreach (Form hijo in f.MdiChildren) hijo.Dispose();
            f.Dispose();
        }
    }

    public class DesktopTests
    {
        /// <summary>
        /// Joins the node texts with commas, for example "Ventas,Utilidades". An empty collection
        /// gives an empty string.
        /// </summary>
        internal static string Textos(TreeNodeCollection nodos)
        {
            return string.Join(",", nodos.Cast<TreeNode>().Select(n => n.Text));
        }

        static string Textos(ToolStripItemCollection items)
        {
            // Separators are written as "-" so their positions can be asserted, as in
            // "Clientes,Proveedores,-,Facturas,-,Agenda".
            return string.Join(",", items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Text));
        }

        static ToolStripMenuItem Menu(FormDesktop f, string padre, string texto)
        {
            // First throws when either text is missing, which fails the test at this point rather
            // than at a later null.
            return ((ToolStripMenuItem)f.MenuDesktopSuperior.Items.Cast<ToolStripItem>().First(i => i.Text == padre)).DropDownItems
                .OfType<ToolStripMenuItem>().First(i => i.Text == texto);
        }

        [Fact]
        public void EscritorioCargaArbolMenuYFavoritosYLaHojaLanzaElProgramaEnUnaVentanaHija()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = Escritorio.Entrar(datos, "JUAN", "1234");
            try
            {
                TreeNPW arbol = Escritorio.Arbol(f);
                Assert.Equal("EMPRESA1", Textos(arbol.TreeNucleo.Nodes));
                // The first child of EMPRESA1 is the Ventas branch; its Nodes[2] is Facturas,
                // which has two leaves.
                TreeNode ventas = arbol.TreeNucleo.Nodes["EMPRESA1"].Nodes[0];
                Assert.Equal("Ventas,Utilidades", Textos(ventas.Parent.Nodes));
                Assert.Equal("Clientes,Proveedores,Facturas", Textos(ventas.Nodes));
                Assert.Equal("Emitir factura,Listado de facturas", Textos(ventas.Nodes[2].Nodes));
                // The menu table holds only the logged-in company's rows, so asking for EMPRESA2
                // gives none.
                Assert.Empty(arbol.TABLAMENU.Select("Menu0='EMPRESA2'"));
                Assert.Equal("Ventas,Utilidades", Textos(f.MenuDesktopSuperior.Items));
                Assert.Equal("Clientes,Proveedores,-,Facturas,-,Agenda", Textos(((ToolStripMenuItem)f.MenuDesktopSuperior.Items[0]).DropDownItems));
                TreeView favoritos = Escritorio.Favoritos(f);
                Assert.Equal("EMPRESA1", Textos(favoritos.Nodes));
                Assert.Equal("Clientes,Emitir factura", Textos(favoritos.Nodes[0].Nodes));

                // Clicking the leaf Clientes makes the program log its code V1#1 for JUAN in the
                // company folder.
                Escritorio.Clic(arbol, ventas.Nodes[0]);
                Assert.Contains(datos + " #V1#1#JUAN\n", Escritorio.EsperarLog(datos, "#V1#1#JUAN"));
                // The launch also opens exactly one MDI child, titled "<company> : <option>".
                Assert.Equal("EMPRESA1 : Clientes", Assert.Single(f.MdiChildren).Text);
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void MenuSuperiorFavoritoYVariosLanzanElPrograma()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = Escritorio.Entrar(datos, "JUAN", "1234");
            try
            {
                // Proveedores from the top menu logs code V1#2, which shows the menu launches the
                // same way the tree does.
                Menu(f, "Ventas", "Proveedores").PerformClick();
                Assert.Contains(datos + " #V1#2#JUAN\n", Escritorio.EsperarLog(datos, "#V1#2#JUAN"));
                TreeView favoritos = Escritorio.Favoritos(f);
                // Favourite Nodes[0].Nodes[1] is "Emitir factura"; clicking it through the
                // TreeFavoritos handler logs code V1#3.
                Escritorio.Invocar(favoritos.Parent, "treeView1_NodeMouseClick", favoritos,
                    new TreeNodeMouseClickEventArgs(favoritos.Nodes[0].Nodes[1], MouseButtons.Left, 1, 0, 0));
                Assert.Contains(datos + " #V1#3#JUAN\n", Escritorio.EsperarLog(datos, "#V1#3#JUAN"));
                // Agenda is looked up across every top-menu drop-down, since it sits after a
                // separator under Ventas.
                ToolStripMenuItem agenda = f.MenuDesktopSuperior.Items.OfType<ToolStripMenuItem>()
                    .SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == "Agenda");
                agenda.PerformClick();
                Assert.Contains(datos + " #A1#1#JUAN\n", Escritorio.EsperarLog(datos, "#A1#1#JUAN"));
                // Each launch adds one child window, and they are listed in launch order.
                Assert.Equal(new[] { "EMPRESA1 : Proveedores", "EMPRESA1 : Emitir factura", "EMPRESA1 : Agenda" }, f.MdiChildren.Select(h => h.Text));
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void MenuDeNivelCeroOcultoQuedaFueraDelArbolYDelMenu()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = Escritorio.Entrar(datos, "MARIA", "ABCD");
            try
            {
                // For MARIA the hidden level-zero menu is UTILIDADES, so Utilidades must be
                // missing from the tree, the top menu and her favourites.
                Assert.Equal("UTILIDADES", Inicio.menu0[0]);
                TreeNode raiz = Escritorio.Arbol(f).TreeNucleo.Nodes["EMPRESA1"];
                Assert.Equal("Ventas", Textos(raiz.Nodes));
                Assert.Equal("Clientes,Proveedores,Facturas", Textos(raiz.Nodes[0].Nodes));
                Assert.Equal("Ventas", Textos(f.MenuDesktopSuperior.Items));
                Assert.Equal("Listado de facturas", Textos(Escritorio.Favoritos(f).Nodes[0].Nodes));
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void FavoritosConElUsuarioGuardadoEnMinusculas()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = Escritorio.Entrar(datos, "juan", "1234");
            try
            {
                // Favourites stored for JUAN still appear when the user is given as "juan", so the
                // match does not depend on the case of the stored user.
                Assert.Equal("Clientes,Emitir factura", Textos(Escritorio.Favoritos(f).Nodes[0].Nodes));
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void DosEmpresasEnCarpetasPropiasConLosMismosCodigosLanzanCadaUnaLoSuyo()
        {
            // Two separate folders hold the same sample menus, so both companies share the same
            // codes and differ only by folder.
            string otra = Ayudante.Preparar(), datos = Ayudante.Preparar();
            Escritorio.Cambiar(Path.Combine(otra, "nucleoinit.xml"), "<empresa>EMPRESA1<", "<empresa>EMPRESA2<");
            // Changing the text in wmenus.dbf makes every favourite that mentioned EMPRESA1 in
            // that folder belong to EMPRESA2 instead.
            Escritorio.Cambiar(Path.Combine(otra, "wmenus.dbf"), "EMPRESA1", "EMPRESA2"); // favoritos 1, 2 y 4 también en EMPRESA2
            // The Agenda code in the second folder becomes A1#7, so its log can be told apart from
            // the first folder's A1#1.
            Escritorio.Cambiar(Path.Combine(otra, "wx0_mas.dbf"), "#A1#1#", "#A1#7#");
            // The first folder is set up as the main configuration line, and the second folder is
            // added as another line that runs the nucleofox program.
            Ayudante.ConfigurarNucleo(datos);
            new XmlConfiguracion().AgregarNuevaLinea(otra, Path.Combine(Ayudante.Raiz, "stubs", "NucleoFox", "nucleofox"), "");
            // This overload of Entrar takes no folder because the configuration lines are already
            // in place.
            Assert.True(Ayudante.Entrar("JUAN", "1234"));
            Settings.Default.Usuario = "JUAN";
            FormDesktop f = new FormDesktop();
            try
            {
                f.Show();
                Application.DoEvents();
                TreeNPW arbol = Escritorio.Arbol(f);
                Assert.Equal("EMPRESA1,EMPRESA2", Textos(arbol.TreeNucleo.Nodes));
                Assert.Equal("Compras", Textos(arbol.TreeNucleo.Nodes["EMPRESA2"].Nodes)); // Codigo 10, como Ventas de EMPRESA1
                // The Clientes leaf of EMPRESA1 must log only in the first folder, although
                // EMPRESA2 uses the same codes.
                Escritorio.Clic(arbol, arbol.TreeNucleo.Nodes["EMPRESA1"].Nodes[0].Nodes[0]);
                Assert.Contains(datos + " #V1#1#JUAN\n", Escritorio.EsperarLog(datos, "#V1#1#JUAN"));
                TreeView favoritos = Escritorio.Favoritos(f);
                Assert.Equal("EMPRESA1,EMPRESA2", Textos(favoritos.Nodes));
                Assert.Equal("Clientes,Emitir factura", Textos(favoritos.Nodes[1].Nodes));
                // Favourite Nodes[1].Nodes[1] is EMPRESA2's "Emitir factura", so the program must
                // run in the second folder and log V1#3 there.
                Escritorio.Invocar(favoritos.Parent, "treeView1_NodeMouseClick", favoritos,
                    new TreeNodeMouseClickEventArgs(favoritos.Nodes[1].Nodes[1], MouseButtons.Left, 1, 0, 0));
                Assert.Contains(otra + " #V1#3#JUAN\n", Escritorio.EsperarLog(otra, "#V1#3#JUAN"));
                // After a single Agenda click, each folder's log must show that folder's own
                // Agenda code.
                Menu(f, "Ventas", "Agenda").PerformClick();
                Assert.Contains(datos + " #A1#1#JUAN\n", Escritorio.EsperarLog(datos, "#A1#1#JUAN"));
                Assert.Contains(otra + " #A1#7#JUAN\n", Escritorio.EsperarLog(otra, "#A1#7#JUAN"));
                // Neither the launches nor the duplicate codes may produce a message for the user.
                Assert.Empty(Escritorio.Mensajes());
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void EmpresaSinMenuSuperiorCargaSuRaizSinMensaje()
        {
            string datos = Ayudante.Preparar();
            Ayudante.Entrar(datos, "JUAN", "1234");
            // The company name is changed in memory after login, so no menu row matches it.
            Settings.Default.nucleo.Rows[0]["nomempresa"] = "SINMENU"; // ninguna fila de wmenu.dbf es suya
            FormDesktop f = new FormDesktop();
            try
            {
                f.Show();
                Application.DoEvents();
                // The company's root node is still created, even with no menu rows under it.
                Assert.Equal("SINMENU", Assert.Single(Escritorio.Arbol(f).TreeNucleo.Nodes.Cast<TreeNode>()).Name);
                // With no menu rows the top menu stays empty, and no message is shown for it.
                Assert.Empty(f.MenuDesktopSuperior.Items);
                Assert.Empty(Escritorio.Mensajes());
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void ProgramaQueNoArrancaMuestraElErrorSinAbrirVentana()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = Escritorio.Entrar(datos, "JUAN", "1234");
            try
            {
                TreeNPW arbol = Escritorio.Arbol(f);
                string falta = Path.Combine(datos, "NOEXISTE.EXE");
                // The executable path is read from the first configuration row when a launch
                // happens, so changing it now affects the next click.
                Settings.Default.nucleo.Rows[0]["ejecnucleo"] = falta;
                Escritorio.Clic(arbol, arbol.TreeNucleo.Nodes[0].Nodes[0].Nodes[0]);
                // Messages are recorded as "title|text". A missing executable gives the "No se
                // encuentra el ejecutable" text with the full path.
                Assert.Contains("¡Nucleo.NET, ha ocurrido un error!|No se encuentra el ejecutable " + falta, Escritorio.Mensajes());
                // un fichero que existe pero no se puede ejecutar: el error de Process.Start
                Settings.Default.nucleo.Rows[0]["ejecnucleo"] = Path.Combine(datos, "wmenu.dbf");
                // The path now points to a data file that exists, so the error comes from starting
                // the process and must be a different text from the missing-file one.
                Menu(f, "Ventas", "Clientes").PerformClick();
                const string titulo = "¡Nucleo.NET, ha ocurrido un error!|";
                Assert.Contains(Escritorio.Mensajes(), m => m.StartsWith(titulo) && m.Length > titulo.Length && !m.Contains("No se encuentra"));
                // A launch that fails opens no window and leaves no log in the folder.
                Assert.Empty(f.MdiChildren);
                Assert.False(File.Exists(Path.Combine(datos, "nucleofox.log")));
            }
            finally { Escritorio.Cerrar(f); }
        }
    }
}
