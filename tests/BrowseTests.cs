/*
 * Drives the grid browse that the desktop shows when the child program sends messages 1, 2, 801,
 * 802 and 803, plus messages 3 and 4 that reload favourites and rename the tree root. Each test
 * logs JUAN in, launches the program inside an MDI child through ConHijo, and then calls
 * RecibirMensaje with a leading character and fields separated by #DESKTOP#. The grid inside the
 * child's GridNucleo control is reached by name, and keys and mouse clicks are simulated on its
 * inner control. Whatever the browse sends back is read from DSKNET.prg in TEMP, and programs it
 * launches are checked through Escritorio.EsperarLog.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using JALRAZO.Properties;
using Xunit;

namespace JALRAZO.Tests
{
    public class BrowseTests
    {
        /// <summary>
        /// Separator between the fields of every message body.
        /// </summary>
        const string D = "#DESKTOP#";
        /// <summary>
        /// Line that every command sent back ends with, as each Enviado check expects.
        /// </summary>
        const string Intro = "\r\nKeyboard '{ENTER}'";
        /// <summary>
        /// File in TEMP where the browse's reply to the program lands; Enviado reads it.
        /// </summary>
        static readonly string Prg = Path.Combine(Path.GetTempPath(), "DSKNET.prg");

        static string Exe { get { return Path.Combine(Ayudante.Raiz, "stubs", "NucleoFox", "nucleofox"); } }

        /// <summary>Escritorio de JUAN con la ventana hija del programa activa.</summary>
        static FormDesktop ConHijo(string datos)
        {
            FormDesktop f = Escritorio.Entrar(datos, "JUAN", "1234");
            string error = "";
            // Launches the program with menu '#V1#1#JUAN' for company EMPRESA1, passing the data
            // folder with a trailing backslash; the launch must succeed or every browse test fails
            // here.
            Assert.True(new LanzarEjecutableNucleo().LanzarExe("#V1#1#JUAN", f, "Clientes", Exe, ref error, datos + "\\", false, "EMPRESA1"));
            return f;
        }

        static Brow Browse(FormDesktop f)
        {
            // Both helpers look controls up by name on the active MDI child, so they must be
            // called while the program's window is active.
            return (Brow)f.ActiveMdiChild.Controls["GridNucleo"];
        }

        static UltraGrid Grid(FormDesktop f)
        {
            return (UltraGrid)f.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"];
        }

        /// <summary>Tabla con columnas "NOMBRE" (texto), "NOMBRE#" (entero) o "NOMBRE?" (lógica) y sus filas.</summary>
        static DataTable Tabla(string nombre, string columnas, params object[][] filas)
        {
            DataTable t = new DataTable(nombre);
            foreach (string c in columnas.Split(','))
                t.Columns.Add(c.TrimEnd('#', '?'), c.EndsWith("#") ? typeof(int) : c.EndsWith("?") ? typeof(bool) : typeof(string));
            // Each row array must list its values in column order.
            foreach (object[] fila in filas) t.Rows.Add(fila);
            return t;
        }

        static DataTable Clientes()
        {
            return Tabla("clientes", "CODIGO#,NOMBRE,FECHA,CIF", new object[] { 7, "Ana", "2024-01-15", "B1" }, new object[] { 42, "Luis", "2023-12-31", "B2" });
        }

        /// <summary>DataSet XML con esquema, en texto o, con fichero, en ese fichero.</summary>
        static string Xml(DataTable t, string fichero = null)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            // With a file name the XML goes to disk and the path is returned, the form messages
            // 801 to 803 take; otherwise the XML text itself is returned for embedding in messages
            // 1 and 2.
            if (fichero != null)
            {
                ds.WriteXml(fichero, XmlWriteMode.WriteSchema);
                return fichero;
            }
            StringWriter sw = new StringWriter();
            ds.WriteXml(sw, XmlWriteMode.WriteSchema);
            return sw.ToString();
        }

        /// <summary>Mensaje de los tipos 1 y 2: columnas, variable, campos, programa;proceso;idioma;usuario, carpeta, datos.</summary>
        static string Mensaje(string columnas, string variable, string campos, string usuario, string datos, string xml)
        {
            // The leading 'X' comes before the first field; for example columns 'CODIGO=Código',
            // variable 'M.CLI' and spec '3.CODIGO' produce
            // 'XCODIGO=Código#DESKTOP#M.CLI#DESKTOP#3.CODIGO#DESKTOP#NUCLEOFOX;CLIENTES;1;PEDRO#DESKTOP#'
            // followed by the folder and XML.
            return "X" + columnas + D + variable + D + campos + D + "NUCLEOFOX;CLIENTES;1;" + usuario + D + datos + D + xml;
        }

        /// <summary>Lo que DSKNET.prg recibe con la acción (null si nada).</summary>
        static string Enviado(Action accion)
        {
            // Deleting first makes a null result mean the action sent nothing.
            File.Delete(Prg);
            accion();
            // Read with Encoding.Default so accented text compares as written.
            return File.Exists(Prg) ? File.ReadAllText(Prg, Encoding.Default) : null;
        }

        static void Tecla(UltraGrid g, Keys k)
        {
            Control interna = g.Controls[0];
            // The key code goes as a window message to the grid's inner control and through its
            // PreProcessMessage, so the key is handled as a real key press.
            Message m = Message.Create(interna.Handle, 0x100, (IntPtr)(int)k, IntPtr.Zero);
            interna.PreProcessMessage(ref m);
        }

        static void Raton(UltraGrid g, string evento, string columna, int fila)
        {
            // The grid's first child is a DataGridView; its protected OnCellClick or
            // OnCellDoubleClick is invoked by reflection with the column index and row, as a mouse
            // click would raise it.
            DataGridView interna = (DataGridView)g.Controls[0];
            typeof(DataGridView).GetMethod(evento, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(interna, new object[] { new DataGridViewCellEventArgs(interna.Columns[columna].Index, fila) });
        }

        [Fact]
        public void BrowseMuestraLasFilasYDevuelveLaElegidaConIntroDobleClicYEscape()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = ConHijo(datos);
            try
            {
                // For the Luis row the widths 6, 10 and 8 of the field spec give '    42', 'Luis
                // ' and '20231231', joined into the single quoted value.
                f.RecibirMensaje(1, Mensaje("CODIGO=Código,NOMBRE=Nombre", "M.CLI", "6.CODIGO.N+10.NOMBRE+8.FECHA.D", "PEDRO", datos, Xml(Clientes())));
                UltraGrid g = Grid(f);
                Assert.Equal(2, g.Rows.Count);
                Assert.Equal("Código", g.DisplayLayout.Bands[0].Columns["CODIGO"].Header.Caption);
                g.ActiveRow = g.Rows[1];
                // N a la derecha en su ancho, D sin guiones, el resto a la izquierda
                Assert.Equal("Store '    42Luis      20231231' to M.CLI" + Intro, Enviado(() => Tecla(g, Keys.Enter)));
                // Choosing a row hides the browse rather than removing it.
                Assert.False(Browse(f).Visible);

                // la misma rejilla se vuelve a usar: doble clic como Intro
                f.RecibirMensaje(1, Mensaje("CODIGO=Código,NOMBRE=Nombre", "M.OTRO", "3.CODIGO.N", "PEDRO", datos, Xml(Clientes())));
                // A second type 1 message reuses the hidden grid and shows it again.
                Assert.Same(g, Grid(f));
                Assert.True(Browse(f).Visible);
                // The double click lands on NOMBRE, but the reply still follows the field spec:
                // '3.CODIGO.N' turns 7 into '  7'.
                Assert.Equal("Store '  7' to M.OTRO" + Intro, Enviado(() => Raton(g, "OnCellDoubleClick", "NOMBRE", 0)));

                // un apóstrofo del dato no cierra el literal
                f.RecibirMensaje(1, Mensaje("NOMBRE=Nombre", "M.NOM", "6.NOMBRE", "PEDRO", datos, Xml(Tabla("clientes", "NOMBRE", new object[] { "O'Neil" }))));
                g.ActiveRow = g.Rows[0];
                // The quote closes the literal, CHR(39) is concatenated in its place and a new
                // literal opens for the rest.
                Assert.Equal("Store 'O'+CHR(39)+'Neil' to M.NOM" + Intro, Enviado(() => Tecla(g, Keys.Enter)));

                // sin filas, Escape deja la variable vacía
                f.RecibirMensaje(1, Mensaje("CODIGO=Código", "M.VACIO", "3.CODIGO.N", "PEDRO", datos, Xml(Tabla("clientes", "CODIGO#"))));
                // With no rows, Escape still sends a Store, with an empty literal.
                Assert.Equal("Store '' to M.VACIO" + Intro, Enviado(() => Tecla(Grid(f), Keys.Escape)));
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void FiltroDeColumnasOrdenaTitulaYAplicaLasMarcas()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = ConHijo(datos);
            try
            {
                DataTable t = Tabla("t", "CODIGO#,NOMBRE,VER,CIF,ACTIVO?,OTRA", new object[] { 1, "A", "v", "c", false, "o" }, new object[] { 2, "B", "v", "c", false, "o" });
                // Entries are 'KEY=Caption:flag', split by commas or CRLF, and their order sets
                // the visible position; the asserts map E to editable, B to read-only, C to
                // button, H to hidden and K to check box, and unlisted columns such as OTRA are
                // hidden.
                f.RecibirMensaje(1, Mensaje("NOMBRE=Nombre:E,CODIGO=Código:B\r\nVER=Ver:C,CIF=Cif:H,ACTIVO=Activo:K", "M.X", "3.CODIGO", "PEDRO", datos, Xml(t)));
                ColumnsCollection c = Grid(f).DisplayLayout.Bands[0].Columns;
                // NOMBRE is listed first, so it takes position 0 and CODIGO position 1.
                Assert.Equal(new[] { 1, 0, 2, 3, 4 }, new[] { "CODIGO", "NOMBRE", "VER", "CIF", "ACTIVO" }.Select(k => c[k].Header.VisiblePosition));
                Assert.Equal("Nombre|AllowEdit", c["NOMBRE"].Header.Caption + "|" + c["NOMBRE"].CellActivation);
                Assert.Equal("Código|NoEdit", c["CODIGO"].Header.Caption + "|" + c["CODIGO"].CellActivation);
                Assert.Equal(ColumnStyle.Button, c["VER"].Style);
                Assert.True(c["CIF"].Hidden);
                Assert.True(c["OTRA"].Hidden);
                Assert.False(c["NOMBRE"].Hidden);
                Assert.Equal(ColumnStyle.CheckBox, c["ACTIVO"].Style);
                Assert.Equal(Activation.AllowEdit, c["ACTIVO"].CellActivation);
                Brow b = Browse(f);
                // A check box column makes the select and deselect menu items available; select
                // sets ACTIVO true on every row.
                Assert.True(b.seleccionarTSMI.Available && b.desactivarTSMI.Available);
                b.seleccionarTSMI.PerformClick();
                Assert.All(Grid(f).Rows, r => Assert.Equal(true, r.Cells["ACTIVO"].Value));
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void TipoDosDevuelveElRegistroYEnModoEdicionLaTabla()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = ConHijo(datos);
            try
            {
                DataTable t = Tabla("t", "rec_no#,NOMBRE", new object[] { 5, "Ana" }, new object[] { 9, "Luis" });
                // Type 2 sends the value unquoted and names the variable after the field: for row
                // 9 the reply is 'Store 9 to M.rec_no', not M.CLI.
                f.RecibirMensaje(2, Mensaje("rec_no=Reg,NOMBRE=Nombre:E", "M.CLI", "3.rec_no", "PEDRO", datos, Xml(t)));
                UltraGrid g = Grid(f);
                g.ActiveRow = g.Rows[1];
                Assert.Equal("Store 9 to M.rec_no" + Intro, Enviado(() => Tecla(g, Keys.Enter)));

                t = Tabla("t", "rec_no#,NOMBRE", new object[] { 5, "Ana" });
                // Variable '-1' switches to edit mode: cells edit on click, and Escape returns the
                // whole table as schema XML prefixed with '#'.
                f.RecibirMensaje(2, Mensaje("rec_no=Reg,NOMBRE=Nombre:E", "-1", "3.rec_no", "PEDRO", datos, Xml(t)));
                Assert.Equal(CellClickAction.EditAndSelectText, g.DisplayLayout.Override.CellClickAction);
                g.ActiveCell = g.Rows[0].Cells["NOMBRE"];
                g.ActiveCell.Value = "Ana María";
                string enviado = Enviado(() => Tecla(g, Keys.Escape));
                Assert.StartsWith("#<", enviado);
                Assert.EndsWith(Intro, enviado);
                DataSet vuelta = new DataSet();
                // Drops the leading '#' and the trailing Intro before reading the XML back with
                // its schema.
                vuelta.ReadXml(new StringReader(enviado.Substring(1, enviado.Length - 1 - Intro.Length)), XmlReadMode.ReadSchema);
                Assert.Equal("Ana María", vuelta.Tables[0].Rows[0]["NOMBRE"]);
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void ModoEdicionConCasillasIntroPasaDeCeldaYEscapeDevuelveLaTabla()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = ConHijo(datos);
            try
            {
                DataTable t = Tabla("t", "rec_no#,NOMBRE,ACTIVO?,CIF", new object[] { 5, "Ana", false, "B1" });
                f.RecibirMensaje(2, Mensaje("rec_no=Reg,NOMBRE=Nombre:E,ACTIVO=Activo:K,CIF=Cif:E", "-1", "3.rec_no", "PEDRO", datos, Xml(t)));
                UltraGrid g = Grid(f);
                g.ActiveCell = g.Rows[0].Cells["NOMBRE"];
                // Intro solo pasa a la celda siguiente: nada se envía y el browse sigue abierto con su menú
                Assert.Null(Enviado(() => Tecla(g, Keys.Enter)));
                // Enter moved from NOMBRE to the next listed column, ACTIVO.
                Assert.Equal("ACTIVO", g.ActiveCell.Column.Key);
                Assert.True(Browse(f).Visible && Browse(f).seleccionarTSMI.Available);

                // In edit mode only Escape returns the table and hides the browse.
                string enviado = Enviado(() => Tecla(g, Keys.Escape));
                Assert.StartsWith("#<", enviado);
                Assert.False(Browse(f).Visible);
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void DisenoGuardadoDelUsuarioSeAplicaSobreElFiltro()
        {
            string datos = Ayudante.Preparar();
            // el diseño de los datos de ejemplo no está en el formato del sustituto de la rejilla: uno que sí
            string xml = Path.Combine(datos, "nucleoinit.xml");
            string texto = File.ReadAllText(xml);
            // Only the text between <layout> and </layout> is replaced (8 is the length of
            // '<layout>'), escaped so the layout is stored as text inside that element.
            int desde = texto.IndexOf("<layout>") + 8;
            File.WriteAllText(xml, texto.Substring(0, desde) + System.Security.SecurityElement.Escape(
                "<diseno><columna clave=\"NOMBRE\" titulo=\"Nombre del cliente\" ancho=\"220\" posicion=\"0\" /><columna clave=\"CIF\" oculta=\"false\" /></diseno>")
                + texto.Substring(texto.IndexOf("</layout>")));
            FormDesktop f = ConHijo(datos);
            try
            {
                const string columnas = "CODIGO=Código,NOMBRE=Nombre,CIF=CIF:H";
                f.RecibirMensaje(1, Mensaje(columnas, "M.CLI", "3.CODIGO", "PEDRO", datos, Xml(Clientes())));
                ColumnsCollection c = Grid(f).DisplayLayout.Bands[0].Columns;
                // PEDRO has no saved layout, so the filter's caption and hidden flag apply and
                // diseñocargado stays false.
                Assert.False(Browse(f).diseñocargado);
                Assert.Equal("Nombre", c["NOMBRE"].Header.Caption);
                Assert.True(c["CIF"].Hidden);

                // For JUAN the saved layout loads and overrides the filter: new caption, width
                // 220, position 0, and CIF shown despite its ':H'.
                f.RecibirMensaje(1, Mensaje(columnas, "M.CLI", "3.CODIGO", "JUAN", datos, Xml(Clientes())));
                c = Grid(f).DisplayLayout.Bands[0].Columns;
                Assert.True(Browse(f).diseñocargado);
                Assert.Equal("Nombre del cliente|220|0", c["NOMBRE"].Header.Caption + "|" + c["NOMBRE"].Width + "|" + c["NOMBRE"].Header.VisiblePosition);
                Assert.False(c["CIF"].Hidden);
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void Browse801MaestroDetalleLanzaLaFilaConIntroYSeCierraConEscape()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = ConHijo(datos);
            try
            {
                // Both tables go to files in the data folder; the assert below shows the browse
                // deletes them after reading.
                string maestro = Xml(Tabla("f_w1", "CODIGO#,NOMBRE,EXE,MENU", new object[] { 7, "Ana", Exe, "#V1#7#" }, new object[] { 8, "Luis", Exe, "#V1#8#" }), Path.Combine(datos, "m.xml"));
                string detalle = Xml(Tabla("f_w2", "CODIGO#,LINEA", new object[] { 7, "l1" }), Path.Combine(datos, "d.xml"));
                Form hijo = f.ActiveMdiChild;
                // Fields after the master file: master columns, detail file, detail columns, the
                // linking key, the columns holding the program and the menu, then program,
                // process, language, user and data folder.
                f.RecibirMensaje(801, "X" + maestro + D + "NOMBRE=Nombre,CODIGO=Código" + D + detalle + D + "LINEA=Línea" + D + "CODIGO" + D + "EXE" + D + "MENU"
                    + D + "NUCLEOFOX" + D + "ARTICULOS" + D + "1" + D + "JUAN" + D + datos);
                UltraGrid g = Grid(f);
                // The detail table becomes a second band, and EXE is hidden in the master band.
                Assert.Equal(2, g.DisplayLayout.Bands.Count);
                Assert.Equal("Línea", g.DisplayLayout.Bands[1].Columns["LINEA"].Header.Caption);
                Assert.True(g.DisplayLayout.Bands[0].Columns["EXE"].Hidden);
                Assert.Equal(2, g.Rows.Count);
                Assert.False(File.Exists(maestro) || File.Exists(detalle));

                g.ActiveRow = g.Rows[1];
                // Enter on the Luis row launches that row's EXE with its MENU value, logged as the
                // data folder followed by '#V1#8#'.
                Tecla(g, Keys.Enter);
                Assert.Contains(datos + " #V1#8#\n", Escritorio.EsperarLog(datos, "#V1#8#"));
                // The launched program opens a second MDI child.
                Assert.Equal(2, f.MdiChildren.Length);

                hijo.Activate();
                // Escape on the 801 grid removes its GridNucleo control from the first child
                // instead of hiding it.
                Tecla(g, Keys.Escape);
                Assert.Empty(hijo.Controls.Find("GridNucleo", false));
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void Browse802DevuelveLaFilaYElBotonDeCeldaLanzaElPrograma()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = ConHijo(datos);
            try
            {
                string fichero = Xml(Tabla("f_w1", "CODIGO#,NOMBRE,ejec_nu,pop_menu,dirtrabajo", new object[] { 7, "Ana", Exe, "#V1#9#JUAN", datos + "\\" }), Path.Combine(datos, "a.xml"));
                // After the file come the columns, a detail path with no detail columns, key
                // CODIGO, empty program and menu columns, the process fields, then field spec,
                // reply variable, an empty field and the flag variable that Escape sets false.
                string resto = D + "CODIGO=Código,NOMBRE=Nombre:B,pop_menu=Abrir:C" + D + Path.Combine(datos, "no.xml") + D + D + "CODIGO" + D + D
                    + D + "NUCLEOFOX" + D + "ARTICULOS" + D + "1" + D + "JUAN" + D + datos + D + "3.CODIGO.N+6.NOMBRE" + D + "M.ART" + D + D + "M.OK";
                f.RecibirMensaje(802, "X" + fichero + resto);
                UltraGrid g = Grid(f);
                Assert.Equal(1, g.Rows.Count);
                Assert.Equal(ColumnStyle.Button, g.DisplayLayout.Bands[0].Columns["pop_menu"].Style);
                g.ActiveRow = g.Rows[0];
                // '3.CODIGO.N+6.NOMBRE' gives '  7' and 'Ana   ', quoted together.
                Assert.Equal("Store '  7Ana   ' to M.ART" + Intro, Enviado(() => Tecla(g, Keys.Enter)));

                // un apóstrofo del dato no cierra el literal; Escape cancela
                fichero = Xml(Tabla("f_w1", "CODIGO#,NOMBRE,ejec_nu,pop_menu,dirtrabajo", new object[] { 7, "O'Neil", Exe, "#V1#9#JUAN", datos + "\\" }), Path.Combine(datos, "a.xml"));
                f.RecibirMensaje(802, "X" + fichero + resto);
                g.ActiveRow = g.Rows[0];
                Assert.Equal("Store '  7O'+CHR(39)+'Neil' to M.ART" + Intro, Enviado(() => Tecla(g, Keys.Enter)));
                // A fresh table is written to the same path before the third message.
                f.RecibirMensaje(802, "X" + Xml(Tabla("f_w1", "CODIGO#,NOMBRE,ejec_nu,pop_menu,dirtrabajo", new object[] { 7, "Ana", Exe, "#V1#9#JUAN", datos + "\\" }), fichero) + resto);
                g.ActiveRow = g.Rows[0];
                Assert.Equal("Store '' to M.ART;store .F. to M.OK" + Intro, Enviado(() => Tecla(g, Keys.Escape)));

                // Clicking the pop_menu button cell launches the row's ejec_nu with its pop_menu
                // value, opening a second child.
                Raton(g, "OnCellClick", "pop_menu", 0);
                Assert.Contains(datos + " #V1#9#JUAN\n", Escritorio.EsperarLog(datos, "#V1#9#JUAN"));
                Assert.Equal(2, f.MdiChildren.Length);
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void Browse803RecortaLasCeldasYLanzaElMenuConLaClave()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = ConHijo(datos);
            try
            {
                string fichero = Path.Combine(datos, "p.xml");
                // Plain XML without a schema: each <p> element becomes a row and its children
                // become the columns.
                File.WriteAllText(fichero, "<pedidos><p><CODIGO>7</CODIGO><NOMBRE>  Ana  </NOMBRE></p><p><CODIGO>8</CODIGO><NOMBRE>Luis</NOMBRE></p></pedidos>");
                // Type 803 fields: file, columns, key column, program, menu prefix and data
                // folder, then program name, process, language and user.
                f.RecibirMensaje(803, "X" + fichero + D + "NOMBRE=Nombre,CODIGO=Código" + D + "CODIGO" + D + Exe + D + "#V1#5#" + D + datos
                    + D + "NUCLEOFOX" + D + "PEDIDOS" + D + "1" + D + "JUAN");
                UltraGrid g = Grid(f);
                // Spaces around '  Ana  ' are trimmed from the cell value.
                Assert.Equal("Ana", g.Rows[0].Cells["NOMBRE"].Value);
                Assert.Equal(0, g.DisplayLayout.Bands[0].Columns["NOMBRE"].Header.VisiblePosition);
                Assert.False(File.Exists(fichero));
                g.ActiveRow = g.Rows[0];
                Tecla(g, Keys.Enter);
                // The menu sent is the prefix '#V1#5#' with the row's key 7 appended.
                Assert.Contains(datos + " #V1#5#7\n", Escritorio.EsperarLog(datos, "#V1#5#7"));
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void MensajesDeRecargaDeFavoritosYCambioDeNombreDelArbol()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = Escritorio.Entrar(datos, "JUAN", "1234");
            try
            {
                Settings.Default.Usuario = "MARIA";
                // Message 3 reloads the favourites for the user now in Settings.Default.Usuario,
                // here MARIA.
                f.RecibirMensaje(3, "");
                Assert.Equal("Listado de facturas", DesktopTests.Textos(Escritorio.Favoritos(f).Nodes[0].Nodes));
                // After message 4 the root node takes the last field, EMP1, as its name and the
                // second, 'Empresa Uno', as its text.
                f.RecibirMensaje(4, "EMPRESA1" + D + "Empresa Uno" + D + "EMPRESA1" + D + "EMP1");
                TreeNode raiz = Escritorio.Arbol(f).TreeNucleo.Nodes[0];
                Assert.Equal("EMP1|Empresa Uno", raiz.Name + "|" + raiz.Text);
            }
            finally { Escritorio.Cerrar(f); }
        }

        [Fact]
        public void MensajeMalFormadoXmlRotoYFicheroQueFaltaMuestranElError()
        {
            string datos = Ayudante.Preparar();
            FormDesktop f = ConHijo(datos);
            try
            {
                // A body with too few fields shows the Browse error under MensajeError1_18 and
                // adds no grid.
                f.RecibirMensaje(1, "Xsolo una parte");
                Assert.Contains(Escritorio.Mensajes(), m => m.StartsWith(IdomaSettings.Default.MensajeError1_18 + "-Browse  -  "));
                Assert.Empty(f.ActiveMdiChild.Controls.Find("GridNucleo", false));

                string error = Path.Combine(Path.GetTempPath(), "ErrorXml.txt");
                // Unreadable XML is written to ErrorXml.txt in TEMP and that path is shown; the
                // grid is still created, with no rows.
                f.RecibirMensaje(1, Mensaje("CODIGO=Código", "M.CLI", "3.CODIGO", "PEDRO", datos, "<roto"));
                Assert.Contains("|Error: " + error, Escritorio.Mensajes());
                Assert.Equal("<roto", File.ReadAllText(error));
                Assert.Equal(0, Grid(f).Rows.Count);

                string falta = Path.Combine(datos, "falta.xml");
                // A missing master file in an 801 message ends in the new-window error naming that
                // file.
                f.RecibirMensaje(801, "X" + falta + D + "A=A" + D + falta + D + D + "CODIGO" + D + "EXE" + D + "MENU" + D + "P" + D + "Q" + D + "1" + D + "JUAN" + D + datos);
                Assert.Contains(Escritorio.Mensajes(), m => m.StartsWith("Error al intentar abrir una nueva ventana|") && m.Contains(falta));
            }
            finally { Escritorio.Cerrar(f); }
        }
    }
}
