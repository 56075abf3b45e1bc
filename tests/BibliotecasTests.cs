using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Printing;
using JALRAZO.Properties;
using Xunit;

namespace JALRAZO.Tests
{
    // The statements the files send to the Visual FoxPro provider (stubs/VfpOleDb), through the code that sends
    // them, and the printing delegates of the Infragistics library.
    public class BibliotecasTests
    {
        // The records of a DBF table as text, deleted ones included.
        static string[] Registros(string tabla)
        {
            byte[] b = File.ReadAllBytes(tabla);
            int cabecera = BitConverter.ToUInt16(b, 8), largo = BitConverter.ToUInt16(b, 10);
            return Enumerable.Range(0, BitConverter.ToInt32(b, 4)).Select(i => Encoding.GetEncoding(1252).GetString(b, cabecera + i * largo, largo)).ToArray();
        }

        [Fact]
        public void LoginWebDaElCifDeLaEmpresaVisible()
        {
            string datos = Ayudante.Preparar();
            // a program just configured is shown until a login says otherwise: the first start's registration reads its CIF
            Ayudante.ConfigurarNucleo(datos);
            Assert.Equal("B12345678", new LoginWebFentefen().LoginWeb());
            Assert.True(Ayudante.Entrar("JUAN", "1234"));
            LoginWebFentefen web = new LoginWebFentefen();
            Assert.Equal("B12345678", web.LoginWeb());
            Assert.Equal("EMPRESA1 S.L.", web.empresa);
            Settings.Default.nucleo.Rows[0]["mostrar"] = false;
            Assert.Equal("", new LoginWebFentefen().LoginWeb());
        }

        [Fact]
        public void AgregarControlesGuardaCadaTextoNuevoUnaVezPorIdioma()
        {
            string datos = Ayudante.Preparar();
            Ayudante.ConfigurarNucleo(datos);
            string winet = Path.Combine(datos, "winet.dbf");
            int antes = Registros(winet).Length;
            string actual = Environment.CurrentDirectory;
            // It also appends a settings snippet to C:\CONTROLESNET.txt (a Windows path: under MONO_IOMAP its write fails and
            // shows its message; without it the file lands in the current folder).
            Environment.CurrentDirectory = datos;
            try
            {
                using (Label etiqueta = new Label { Name = "lblPrueba", Text = "Texto de prueba" })
                {
                    Inicio.MI.AgregarControles(etiqueta, "FormPrueba");
                    Inicio.MI.AgregarControles(etiqueta, "FormPrueba");
                }
            }
            finally
            {
                Environment.CurrentDirectory = actual;
            }
            string[] nuevos = Registros(winet).Skip(antes).ToArray();
            Assert.Equal(6, nuevos.Length);
            Assert.All(nuevos, r => Assert.Contains("lblPrueba", r));
            Assert.All(nuevos, r => Assert.Contains("Texto de prueba", r));
            Assert.All(nuevos, r => Assert.Contains("FormPrueba", r));
            // Programa C10, Mensaje N5, Idioma N2, Tipo N2: one row per language 1 to 6, type 14 (label).
            Assert.Equal("1 2 3 4 5 6", string.Join(" ", nuevos.Select(r => r.Substring(16, 2).Trim())));
            Assert.All(nuevos, r => Assert.Equal(" JALRAZO       0", r.Substring(0, 16)));
            Assert.All(nuevos, r => Assert.Equal("14", r.Substring(18, 2)));
        }

        [Fact]
        public void MenuVacioDejaFueraLaEmpresa()
        {
            string datos = Ayudante.Preparar();
            Ayudante.Entrar(datos, "JUAN", "1234");
            using (FileStream f = new FileStream(Path.Combine(datos, "wmenu.dbf"), FileMode.Open))
            {
                f.Position = 4;
                f.Write(new byte[4], 0, 4);
            }
            using (FormDesktop escritorio = new FormDesktop())
            using (TreeNPW arbol = new TreeNPW(escritorio))
            {
                Assert.True(arbol.CrearConexion());
                Assert.Empty(arbol.TreeNucleo.Nodes);
                Assert.Empty(escritorio.MenuDesktopSuperior.Items);
            }
            Assert.Empty(Ayudante.Mensajes);
        }

        [Fact]
        public void ProcessEntry32TieneElTamanoDelNativo()
        {
            // PROCESSENTRY32: nine fields, one of them pointer-sized, then szExeFile of MAX_PATH (260) chars,
            // so a name of 259 comes back whole.
            Assert.Equal(IntPtr.Size == 8 ? 304 : 296, Marshal.SizeOf(typeof(ProcessEntry32)));
            IntPtr nativo = Marshal.AllocHGlobal(304);
            try
            {
                byte[] nombre = Encoding.ASCII.GetBytes(new string('a', 259) + "\0");
                Marshal.Copy(nombre, 0, IntPtr.Add(nativo, Marshal.OffsetOf(typeof(ProcessEntry32), "ExeFilename").ToInt32()), nombre.Length);
                Assert.Equal(259, ((ProcessEntry32)Marshal.PtrToStructure(nativo, typeof(ProcessEntry32))).ExeFilename.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(nativo);
            }
        }

        [Fact]
        public void DelegadosDeImpresionRecibenSusArgumentos()
        {
            object recibido = null;
            PrintingEventHandler imprimiendo = (s, e) => recibido = e;
            PrintingEventArgs impresion = new PrintingEventArgs();
            imprimiendo(this, impresion);
            Assert.Same(impresion, recibido);
            PageSetupDialogDisplayingEventHandler pagina = (s, e) => recibido = s;
            pagina(this, new PageSetupDialogDisplayingEventArgs());
            Assert.Same(this, recibido);
        }
    }
}
