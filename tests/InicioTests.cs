/*
 * These tests cover startup configuration in the shared Settings.Default. ComprobarConfiguracion
 * reads the launcher XML from TEMP, fills the nucleo table and saves it.
 * XmlConfiguracion.CargarConfiguracionNucleo turns each f_w row into a nucleo row, and
 * AgregarNuevaLinea adds single lines and sets Multiempresa. ActualizarConfiguracionModulo brings
 * an older nucleo table up to the current columns. DefinirTablaNucleo runs first where a fresh
 * table is needed, and TEMP is restored in finally because it belongs to the whole process.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using JALRAZO.Properties;
using Xunit;

namespace JALRAZO.Tests
{
    public class InicioTests
    {
        /// <summary>
        /// The same program path that LoginTests uses.
        /// </summary>
        static readonly string Programa = LoginTests.Programa;

        [Fact]
        public void ArranqueCargaLaConfiguracionDelLanzadorDeTempYLaGuarda()
        {
            string datos = Ayudante.Preparar();
            string temp = Path.Combine(datos, "temp");
            Directory.CreateDirectory(temp);
            // Ruta compuesta como la compone ComprobarConfiguracion: TEMP + "\" + XmlConfig
            string fichero = temp + "\\" + Settings.Default.XmlConfig;
            File.WriteAllText(fichero, "<ds><f_w><RUTA>" + datos + "</RUTA><EJECUTABLE>" + Programa
                + "</EJECUTABLE><EMPRESA>EMPRESA1</EMPRESA></f_w></ds>");
            ConfiguracionTests.Responder(); // si no lo encuentra, se abre FormConfiguracion: se cierra
            string guardado = ConfiguracionTests.Guardado;
            // The earlier saved file is deleted, so the file read afterwards proves this run wrote
            // it.
            File.Delete(guardado);
            string anterior = Environment.GetEnvironmentVariable("TEMP");
            Environment.SetEnvironmentVariable("TEMP", temp);
            try
            {
                // The nucleo table has to be defined before ComprobarConfiguracion fills it.
                Inicio.DefinirTablaNucleo();
                Inicio.ComprobarConfiguracion();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TEMP", anterior);
            }
            Assert.Empty(Ayudante.Mensajes);
            DataRow fila = Assert.Single(Settings.Default.nucleo.Rows.Cast<DataRow>());
            Assert.Equal("nucleofox", fila["nomejec"]);
            Assert.Equal(Programa, fila["ejecnucleo"]);
            Assert.Equal("EMPRESA1", fila["NombreMultiempresa"]);
            // RUTA is stored with a trailing backslash added.
            Assert.Equal(datos + "\\", fila["DirTrabajo"]);
            Assert.False(Settings.Default.Rutas);
            string xml = File.ReadAllText(guardado);
            File.Delete(guardado);
            Assert.Contains("<ejecnucleo>" + Programa + "</ejecnucleo>", xml);
            Assert.Contains("<NombreMultiempresa>EMPRESA1</NombreMultiempresa>", xml);
        }

        [Fact]
        public void CargarConfiguracionNucleoConYSinDirectorioDeSeguridad()
        {
            string datos = Ayudante.Preparar();
            Inicio.DefinirTablaNucleo();
            string fichero = Path.Combine(datos, "lanzador.xml");
            File.WriteAllText(fichero, "<ds><f_w><RUTA>" + datos + "</RUTA><EJECUTABLE>" + Programa + "</EJECUTABLE><EMPRESA>EMPRESA1</EMPRESA></f_w>"
                + "<f_w><DIRSEGURIDAD>/srv/seguro</DIRSEGURIDAD><EJECUTABLE>" + Programa + "</EJECUTABLE><EMPRESA>EMPRESA2</EMPRESA></f_w></ds>");
            // The second f_w row has DIRSEGURIDAD in place of RUTA. That path goes into DirTrabajo
            // and rutadirtrabajo unchanged, with no backslash, and turns on the global
            // DirectorioDeSeguridad flag.
            new XmlConfiguracion().CargarConfiguracionNucleo(fichero);

            Assert.Equal(2, Settings.Default.nucleo.Rows.Count);
            DataRow normal = Settings.Default.nucleo.Rows[0], segura = Settings.Default.nucleo.Rows[1];
            Assert.Equal(datos + "\\", normal["DirTrabajo"]);
            Assert.Equal("EMPRESA1", normal["NombreMultiempresa"]);
            Assert.False((bool)normal["DirectorioSeguridad"]);
            Assert.Equal("/srv/seguro", segura["DirTrabajo"]);
            Assert.Equal("/srv/seguro", segura["rutadirtrabajo"]);
            Assert.Equal("EMPRESA2", segura["NombreMultiempresa"]);
            Assert.True((bool)segura["DirectorioSeguridad"]);
            Assert.True(Settings.Default.DirectorioDeSeguridad);

            // Un fichero sin tabla f_w no añade nada y muestra el error
            File.WriteAllText(fichero, "<ds><otra><RUTA>" + datos + "</RUTA></otra></ds>");
            new XmlConfiguracion().CargarConfiguracionNucleo(fichero);
            // A file without f_w rows leaves the existing two rows and reports the error with the
            // "GuardarConfiguraciónNucleo" title.
            Assert.Equal(2, Settings.Default.nucleo.Rows.Count);
            Assert.StartsWith("GuardarConfiguraciónNucleo|", Ayudante.UltimoMensaje());

            // Con esquema incrustado: una columna xsd:date se lee como texto y una xsd:dateTime sigue siendo fecha
            File.WriteAllText(fichero, "<ds><xsd:schema id=\"ds\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:msdata=\"urn:schemas-microsoft-com:xml-msdata\">"
                + "<xsd:element name=\"ds\" msdata:IsDataSet=\"true\"><xsd:complexType><xsd:choice maxOccurs=\"unbounded\"><xsd:element name=\"f_w\"><xsd:complexType><xsd:sequence>"
                + "<xsd:element name=\"RUTA\" type=\"xsd:string\"/><xsd:element name=\"EJECUTABLE\" type=\"xsd:string\"/><xsd:element name=\"EMPRESA\" type=\"xsd:string\"/>"
                + "<xsd:element name=\"ALTA\" type=\"xsd:date\"/><xsd:element name=\"CAMBIO\" type=\"xsd:dateTime\"/>"
                + "</xsd:sequence></xsd:complexType></xsd:element></xsd:choice></xsd:complexType></xsd:element></xsd:schema>"
                + "<f_w><RUTA>" + datos + "</RUTA><EJECUTABLE>" + Programa + "</EJECUTABLE><EMPRESA>EMPRESA3</EMPRESA><ALTA>2024-01-15</ALTA><CAMBIO>2024-01-15T10:30:00</CAMBIO></f_w></ds>");
            new XmlConfiguracion().CargarConfiguracionNucleo(fichero);
            // The date columns in the schema do not stop loading, and the row is added as the
            // third.
            Assert.Equal(3, Settings.Default.nucleo.Rows.Count);
            Assert.Equal("EMPRESA3", Settings.Default.nucleo.Rows[2]["NombreMultiempresa"]);
        }

        [Fact]
        public void AgregarNuevaLineaQuitaActnucleoYMarcaMultiempresa()
        {
            string datos = Ayudante.Preparar();
            Inicio.DefinirTablaNucleo();
            XmlConfiguracion config = new XmlConfiguracion();
            // A path ending in ACTNUCLEO has that folder dropped, so DirTrabajo becomes the data
            // folder plus a backslash.
            config.AgregarNuevaLinea(Path.Combine(datos, "ACTNUCLEO"), Programa, "");
            Assert.Equal(datos + "\\", Settings.Default.nucleo.Rows[0]["DirTrabajo"]);
            config.AgregarNuevaLinea(datos, Programa, "");
            // Every call adds a row, but Multiempresa turns true only when a line points at a
            // different folder; three calls give three rows.
            Assert.False(Settings.Default.Multiempresa); // misma carpeta: no es multiempresa
            config.AgregarNuevaLinea(Path.Combine(datos, "otra"), Programa, "");
            Assert.True(Settings.Default.Multiempresa);
            Assert.Equal(3, Settings.Default.nucleo.Rows.Count);
        }

        [Fact]
        public void ActualizarConfiguracionModuloMigraUnaTablaAntigua()
        {
            string datos = Ayudante.Preparar();
            string xml = Path.Combine(datos, "nucleoinit.xml");
            File.WriteAllText(xml, File.ReadAllText(xml).Replace(
                "<parametros><ejecutable>NUCLEOFOX</ejecutable><idioma>1</idioma>", "<parametros><ejecutable>NUCLEOFOX</ejecutable><idioma>2</idioma>"));
            // The older table has only these four columns and no DirTrabajo.
            DataTable antigua = new DataTable("nucleo");
            foreach (string c in new[] { "nomejec", "ejecnucleo", "nomempresa" }) antigua.Columns.Add(c);
            antigua.Columns.Add("mostrar", typeof(bool));
            antigua.Rows.Add("nucleofox", Programa, "EMPRESA1", true);
            Settings.Default.nucleo = antigua;
            // The working folder is given without a trailing backslash; the migrated row gets one
            // added.
            Settings.Default.DirTrabajo = datos;

            // como los llama Inicio.ActualizarParametros
            ActualizarConfiguracionModulo modulo = new ActualizarConfiguracionModulo();
            // Columns must exist before the rows are filled, so the two calls run in this order.
            modulo.AgregarColumnasTablaNucleoCongiguracion();
            modulo.LineasTablaNucleoConfiguracion(Inicio.NUCLEO);

            Assert.Empty(Ayudante.Mensajes);
            foreach (string c in new[] { "DirTrabajo", "NombreMultiempresa", "UsuarioMultiempresa", "DirectorioSeguridad", "VisibleMultiempresa" })
                Assert.True(antigua.Columns.Contains(c), c);
            DataRow fila = antigua.Rows[0];
            Assert.Equal(datos + "\\", fila["DirTrabajo"]);
            // The new columns are filled with fixed values: UnidadRedPesistent true, and
            // DirectorioSeguridad and VisibleMultiempresa false.
            Assert.True((bool)fila["UnidadRedPesistent"]);
            Assert.False((bool)fila["DirectorioSeguridad"]);
            Assert.False((bool)fila["VisibleMultiempresa"]);
            // The migration also reads the language from nucleoinit.xml, where it was changed to
            // 2.
            Assert.Equal(2, Settings.Default.Idioma); // idioma del programa según nucleoinit
        }
    }
}
