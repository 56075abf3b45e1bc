/*
 * Exercises the login form and the login routine against a data folder from Ayudante.Preparar,
 * then checks what a login leaves in shared static state: the rows of Settings.Default.nucleo, the
 * administrator, file-size and language settings, Inicio's user, hidden menus and recorded
 * password-change requests. Most tests register the folder with ConfigurarNucleo before calling
 * Entrar, so the company rows exist when the login marks them. Later folders are appended as
 * further rows, and the assertions address them by index, so the order of registration matters.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using JALRAZO.Properties;
using Xunit;

namespace JALRAZO.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Executable path used when appending extra company lines and expected as the executable
        /// of the password-change request, so both must be built the same way from Ayudante.Raiz.
        /// </summary>
        internal static readonly string Programa = Path.Combine(Ayudante.Raiz, "stubs", "NucleoFox", "nucleofox");

        /// <summary>
        /// Returns the live row of the shared nucleo table, so each assertion sees what the login
        /// wrote to it.
        /// </summary>
        static DataRow Fila(int i)
        {
            return Settings.Default.nucleo.Rows[i];
        }

        [Fact]
        public void CancelarPreguntaAntesDeCerrar()
        {
            Ayudante.Preparar();
            using (FormLogin login = new FormLogin())
            {
                // Answering No to the confirmation must leave DialogResult at None, so the form
                // stays open; the caption and message joined by "|" prove the question was asked.
                Ayudante.Respuesta = DialogResult.No;
                login.cmdCancelar_Click(null, null);
                Assert.Equal(DialogResult.None, login.DialogResult);
                Assert.Equal(IdomaSettings.Default.C1FormLogin_18 + "|" + IdomaSettings.Default.M1FormLogin_18, Ayudante.UltimoMensaje());
                // Answering Yes closes the form with DialogResult.No rather than Cancel.
                Ayudante.Respuesta = DialogResult.Yes;
                login.cmdCancelar_Click(null, null);
                Assert.Equal(DialogResult.No, login.DialogResult);
            }
        }

        [Fact]
        public void LoginCorrectoMarcaEmpresaInformeAdministradorYControlDeFicheros()
        {
            Ayudante.ConfigurarNucleo(Ayudante.Preparar());
            // Set to 2 beforehand so the later check for 1 proves the login replaced it.
            Settings.Default.Idioma = 2;
            Assert.True(Ayudante.Entrar("juan", "1234"));
            Assert.Empty(Ayudante.Mensajes);
            Assert.Equal("EMPRESA1", Fila(0)["nomempresa"]);
            Assert.Equal("EMPRESA1", Fila(0)["NombreMultiempresa"]);
            Assert.True((bool)Fila(0)["MostrarInforme"]);
            Assert.Equal("nucleofox", Fila(0)["LanzarEjecutable"]);
            Assert.True((bool)Fila(0)["mostrar"]);
            Assert.True(Settings.Default.Administrador);
            Assert.True(Settings.Default.ControlTamañoFicheros);
            Assert.Equal(1, Settings.Default.Idioma);
            // The user was typed in lower case but is stored upper-cased.
            Assert.Equal("JUAN", Inicio.user);
        }

        [Fact]
        public void LoginIncorrectoMuestraElErrorYDevuelveFalse()
        {
            Ayudante.ConfigurarNucleo(Ayudante.Preparar());
            Assert.False(Ayudante.Entrar("JUAN", "9999"));
            // A wrong password shows the login error caption and message as the last message.
            Assert.Equal(IdomaSettings.Default.LoginC1_18 + "|" + IdomaSettings.Default.LoginM1_18, Ayudante.UltimoMensaje());
            Assert.False((bool)Fila(0)["mostrar"]);
            Assert.False(Settings.Default.Administrador);
            // la cuenta fija de administrador no entra sin una clave configurada
            Assert.False(Ayudante.Entrar("ADMINIGARLE", "ADMIN_PASSWORD_PLACEHOLDER"));
            Assert.False(Settings.Default.Administrador);
        }

        [Fact]
        public void LoginDeMariaOcultaSuMenuCambiaIdiomaYPideCambioDeClave()
        {
            string datos = Ayudante.Preparar();
            Ayudante.ConfigurarNucleo(datos);
            Assert.True(Ayudante.Entrar("MARIA", "ABCD"));
            // The first hidden menu of MARIA's company is kept in Inicio.menu0.
            Assert.Equal("UTILIDADES", Inicio.menu0[0]);
            Assert.Equal(2, Settings.Default.Idioma);
            Assert.True((bool)Fila(0)["mostrar"]); // su menuidioma NUCLEOFOX=2 casa con el idioma
            Assert.False((bool)Fila(0)["MostrarInforme"]);
            Assert.False(Settings.Default.Administrador);
            Assert.False(Settings.Default.ControlTamañoFicheros);
            // Exactly one password-change request is recorded, carrying the company, the
            // executable, the parameter string built from the user and the row's working folder.
            CambiarPassWord cambio = Assert.Single(Inicio.PassCall);
            Assert.Equal("EMPRESA1", cambio.Empresa);
            Assert.Equal(Programa, cambio.Ejecutable);
            Assert.Equal("#CLAVE#1#MARIA", cambio.parametros);
            Assert.Equal(Fila(0)["DirTrabajo"], cambio.RutaNucleo);
            Assert.True(cambio.MensajePassword);
        }

        [Fact]
        public void LoginOcultaLaEmpresaPorMenuIdiomaYMarcaLaRepetidaComoMultiempresa()
        {
            string datos = Ayudante.Preparar();
            // With no changes, the copy describes the same company as the original folder.
            string repetida = Copia(datos, "repetida");
            // otra empresa cuyo menuidioma no tiene NUCLEOFOX=2 (el idioma de MARIA)
            string otroIdioma = Copia(datos, "otroidioma", "<empresa>EMPRESA1</empresa><menusocultos>UTILIDADES",
                "<empresa>EMPRESA3</empresa><menusocultos>UTILIDADES", "<menuidioma>NUCLEOFOX=2<", "<menuidioma>NUCLEOFOX=1<");
            // The original folder becomes row 0 and the two copies are appended as rows 1 and 2 in
            // this order, which the indexes below rely on.
            Ayudante.ConfigurarNucleo(datos);
            new XmlConfiguracion().AgregarNuevaLinea(repetida, Programa, "");
            new XmlConfiguracion().AgregarNuevaLinea(otroIdioma, Programa, "");

            Assert.True(Ayudante.Entrar("MARIA", "ABCD"));
            Assert.True((bool)Fila(0)["mostrar"]);
            Assert.False((bool)Fila(0)["VisibleMultiempresa"]);
            // Row 1 repeats row 0's company, so it is hidden and marked VisibleMultiempresa
            // instead.
            Assert.False((bool)Fila(1)["mostrar"]);
            Assert.True((bool)Fila(1)["VisibleMultiempresa"]);
            Assert.Equal("EMPRESA3", Fila(2)["nomempresa"]);
            // Row 2 is a different company whose menuidioma does not match language 2, so it is
            // hidden and not counted as a repeat.
            Assert.False((bool)Fila(2)["mostrar"]);
            Assert.False((bool)Fila(2)["VisibleMultiempresa"]);
        }

        /// <summary>Copia de la carpeta de datos con los cambios (buscar, poner, ...) en su nucleoinit.xml.</summary>
        static string Copia(string datos, string nombre, params string[] cambios)
        {
            // The copy goes into a subfolder of the data folder; GetFiles lists only files, so
            // this subfolder and earlier copies are not copied into it, while File.Copy without
            // overwrite fails if the same name is used twice.
            string carpeta = Path.Combine(datos, nombre);
            Directory.CreateDirectory(carpeta);
            foreach (string f in Directory.GetFiles(datos))
                File.Copy(f, Path.Combine(carpeta, Path.GetFileName(f)));
            string xml = File.ReadAllText(Path.Combine(carpeta, "nucleoinit.xml"));
            // The changes are read as pairs of text to find and its replacement, so they must come
            // in even numbers; Replace changes every occurrence, so the search text must be long
            // enough to hit only the intended spot.
            for (int i = 0; i < cambios.Length; i += 2)
                xml = xml.Replace(cambios[i], cambios[i + 1]);
            File.WriteAllText(Path.Combine(carpeta, "nucleoinit.xml"), xml);
            return carpeta;
        }
    }
}
