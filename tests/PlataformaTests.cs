/*
 * Drives the web platform client against a local server process on port 8733 and checks the rows
 * that the server keeps in fentefen.xml in its working folder. ServidorPlataforma starts one
 * process for the whole class, and the PlataformaTests constructor deletes the data file before
 * every test. GuardarConfig writes a config row for the client to read, and Filas reads rows back.
 * Results arrive after the client calls return, so checks poll with Ayudante.Esperar.
 * LoginWebTests reads the company tax id straight from the data folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using JALRAZO.Properties;
using Xunit;

namespace JALRAZO.Tests
{
    // The stand-in server (stubs/FentefenPlatform) in a private folder, one for the whole class: a server stopped and
    // started again between tests could leave the next test a kept-alive connection to the stopped one.
    public class ServidorPlataforma : IDisposable
    {
        /// <summary>
        /// A new GUID per fixture gives each class run its own empty folder for the server's data
        /// file.
        /// </summary>
        public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "jalrazo-pruebas", "servidor-" + Guid.NewGuid().ToString("N"));
        readonly Process servidor;

        public ServidorPlataforma()
        {
            Directory.CreateDirectory(Carpeta);
            // The working directory is the folder where the tests later read and write
            // fentefen.xml.
            servidor = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FentefenPlatform.exe") + "\"")
            { WorkingDirectory = Carpeta, UseShellExecute = false, RedirectStandardOutput = true });
            // Polls for up to 15000 ms until a plain GET gets an answer.
            bool contesta = Ayudante.Esperar(() => ResponderGet("http://localhost:8733/"), 15000);
            if (!contesta || servidor.HasExited) Dispose(); // xunit no llama a Dispose si el constructor falla
            Assert.True(contesta, "el servidor no contesta en el puerto 8733");
            // An answer with the process already gone means another process answered on the port.
            Assert.False(servidor.HasExited, "el puerto 8733 está ocupado por otro proceso");
        }

        public void Dispose()
        {
            // Errors are ignored, for example when the process has already exited or Dispose was
            // already called from the constructor.
            try { servidor.Kill(); servidor.WaitForExit(5000); } catch (Exception) { }
        }

        static bool ResponderGet(string url)
        {
            try
            {
                WebRequest r = WebRequest.Create(url);
                // A one-second limit per attempt keeps each poll short within the overall wait.
                r.Timeout = 1000;
                // Any successful response counts; an error status or a refused connection throws
                // and reports no answer.
                using (r.GetResponse()) return true;
            }
            catch (Exception) { return false; }
        }
    }

    // The web platform, against the stand-in server, whose data each test starts empty.
    public class PlataformaTests : IClassFixture<ServidorPlataforma>
    {
        readonly string carpetaServidor;

        public PlataformaTests(ServidorPlataforma servidor)
        {
            carpetaServidor = servidor.Carpeta;
            // xunit builds a new instance for every test, so each test starts without server data;
            // File.Delete does nothing when the file is missing.
            File.Delete(Path.Combine(carpetaServidor, "fentefen.xml"));
        }

        XElement[] Filas(string nombre)
        {
            string f = Path.Combine(carpetaServidor, "fentefen.xml");
            // A missing or half-written file reads as no rows, so a polling condition simply
            // retries.
            try { return File.Exists(f) ? XDocument.Load(f).Root.Elements(nombre).ToArray() : new XElement[0]; }
            catch (Exception) { return new XElement[0]; }
        }

        void GuardarConfig(string dispositivo, string valor)
        {
            // A single config row for the device with module 6 and the key " version " with its
            // spaces; the tests vary only the value.
            new XDocument(new XElement("fentefen", new XElement("config", new XElement("device", dispositivo),
                new XElement("module", "6"), new XElement("key", " version "), new XElement("value", valor))))
                .Save(Path.Combine(carpetaServidor, "fentefen.xml"));
        }

        [Fact]
        public void RegistrarContenedorDaDeAltaElEquipoYLosFicherosGrandes()
        {
            string datos = Ayudante.Preparar();
            Ayudante.Entrar(datos, "JUAN", "1234");
            Assert.True(Settings.Default.ControlTamañoFicheros);
            Settings.Default.ModuleVersion = "7.1";
            string cpu = new ProcessCPU().GetCPUID();
            Assert.NotEqual("", cpu);
            string grande = Path.Combine(datos, "historico.dat");
            try
            {
                // CreateNew fails if the file exists, and SetLength gives the file its size
                // without writing data.
                using (FileStream f = new FileStream(grande, FileMode.CreateNew)) f.SetLength(1932735284);
                new MobillingClient().RegistrarContenedor("JUAN", true, false);
                // Waits for the device row, the file notice and the size check switching itself
                // off; on failure the message gives row counts and shown messages.
                Assert.True(Ayudante.Esperar(() => Filas("device").Length > 0 && Filas("transaction").Length > 0 && !Settings.Default.ControlTamañoFicheros),
                    Filas("device").Length + " equipos, " + Filas("transaction").Length + " avisos; mensajes: " + string.Join(" / ", Ayudante.Mensajes));
            }
            finally
            {
                // Removes the large file even when the wait fails.
                File.Delete(grande);
            }
            XElement equipo = Filas("device").Single();
            Assert.Equal(cpu, (string)equipo.Element("ID_Device"));
            Assert.Equal("JUAN", (string)equipo.Element("User"));
            Assert.Equal("B12345678", (string)equipo.Element("CIF"));
            Assert.Equal(Environment.OSVersion.VersionString, (string)equipo.Element("OSx"));
            // Architecture#cores#clock Mhz#page size Mb#screen#machine.
            Assert.Matches("^" + Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE") + "#" + Environment.ProcessorCount + @"#\d+Mhz#" + Environment.SystemPageSize
                + "Mb#" + Screen.PrimaryScreen.Bounds.Width + "x" + Screen.PrimaryScreen.Bounds.Height + "#" + Regex.Escape(Environment.MachineName) + "$", (string)equipo.Element("DeviceModelx"));
            Assert.Equal("7.1", (string)equipo.Element("Versionx"));
            Assert.Equal("nucleofox", (string)equipo.Element("URLorEXEx"));
            Assert.Equal(Settings.Default.nucleo.Rows[0]["DirTrabajo"].ToString(), ((string)equipo.Element("DataPathX")).Trim());
            Assert.Equal("Standalone", (string)equipo.Element("Others"));
            XElement aviso = Filas("transaction").Single();
            Assert.Equal(grande, (string)aviso.Element("Attachments"));
            // Size in KB by integer division: 1932735284 / 1024 = 1887436, dropping the remainder
            // of 820.
            Assert.Equal((1932735284L / 1024).ToString(), (string)aviso.Element("value"));
            // The notice's User field holds the company, not the user name.
            Assert.Equal("EMPRESA1", (string)aviso.Element("User"));
            Assert.Empty(Ayudante.Mensajes);

            // Without RegistrarVersion the version goes empty; the size check ran once and is off now.
            new MobillingClient().RegistrarContenedor("JUAN", false, false);
            // The same device row is updated to an empty version rather than a second row being
            // added, and no new file notice appears because the size check is off.
            Assert.True(Ayudante.Esperar(() => Filas("device").Any(d => (string)d.Element("Versionx") == "")));
            Assert.Single(Filas("device"));
            Assert.Single(Filas("transaction"));
        }

        [Fact]
        public void GetModuleConfigConVersionVaciaMarcaLaActualizacion()
        {
            Ayudante.Preparar();
            string cpu = new ProcessCPU().GetCPUID();
            using (FormDesktop escritorio = new FormDesktop())
            {
                GuardarConfig(cpu, "2.0");
                new MobillingClient().GetModuleConfig(escritorio);
                // A condition that never holds makes Esperar wait its full 1500 ms, so a late
                // update would still be caught.
                Ayudante.Esperar(() => false, 1500);
                Assert.False(Settings.Default.Actualizar);

                // A blank version value must set both update flags.
                GuardarConfig(cpu, " ");
                new MobillingClient().GetModuleConfig(escritorio);
                Assert.True(Ayudante.Esperar(() => Settings.Default.Actualizar && Settings.Default.UpdateModuleFromWeb));
            }
        }

        [Fact]
        public void SinConexionNoSeEnviaNada()
        {
            string datos = Ayudante.Preparar();
            Ayudante.Entrar(datos, "JUAN", "1234");
            GuardarConfig(new ProcessCPU().GetCPUID(), "");
            // Nothing listens on port 1, so every request fails.
            Settings.Default.PaginaWeb = "http://localhost:1/";
            using (FormDesktop escritorio = new FormDesktop())
            {
                new MobillingClient().GetModuleConfig(escritorio);
                new MobillingClient().RegistrarContenedor("JUAN", true, false);
                // The size check switches itself off even when nothing can be sent.
                Assert.True(Ayudante.Esperar(() => !Settings.Default.ControlTamañoFicheros, 5000));
                // Extra wait so any late request would have time to show up before the checks
                // below.
                Ayudante.Esperar(() => false, 1500);
            }
            Assert.Empty(Filas("device"));
            Assert.False(Settings.Default.Actualizar);
            Assert.Empty(Ayudante.Mensajes);
        }
    }

    // The company tax id read from the data folders; no server needed.
    public class LoginWebTests
    {
        [Fact]
        public void LoginWebSigueEnLaCarpetaSiguienteSiLaPrimeraNoTieneCif()
        {
            string vacia = Ayudante.Preparar(), datos = Ayudante.Preparar();
            // Replacements keep the same length, 13 characters for the name and 9 for the tax id,
            // so the record's fixed-width fields are not shifted.
            Escritorio.Cambiar(Path.Combine(vacia, "wkemp.dbf"), "EMPRESA1 S.L.", "VACIA S.L.   ");
            Escritorio.Cambiar(Path.Combine(vacia, "wkemp.dbf"), "B12345678", "         ");
            Ayudante.ConfigurarNucleo(vacia);
            // The second folder, with the tax id intact, is appended as the next row.
            new XmlConfiguracion().AgregarNuevaLinea(datos, Path.Combine(Ayudante.Raiz, "stubs", "NucleoFox", "nucleofox"), "");
            LoginWebFentefen web = new LoginWebFentefen();
            // LoginWeb skips the folder with a blank tax id, returns the next one's and stores
            // that folder's company name in empresa.
            Assert.Equal("B12345678", web.LoginWeb());
            Assert.Equal("EMPRESA1 S.L.", web.empresa);
            Assert.Equal("EMPRESA1 S.L.", new LoginWebFentefen().LoginHub());
        }
    }
}
