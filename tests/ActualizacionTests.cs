/*
 * Tests that a newer program in the data folder's ACTNUCLEO folder is copied over the configured
 * one and flags the desktop as updating. They also check that a newer desktop module there marks
 * the pending update only when a copy already sits in TEMP, and how free network drive letters are
 * picked and drives connected. Every test starts from Ayudante.Preparar, and the update tests log
 * in as JUAN first. File modification times are moved an hour either way to make the ACTNUCLEO
 * copy older or newer than now.
 */
using System;
using System.IO;
using JALRAZO.Properties;
using Xunit;

namespace JALRAZO.Tests
{
    // Updates from the ACTNUCLEO folder of the data folder, and network drives.
    public class ActualizacionTests
    {
        // The program builds the paths of ACTNUCLEO with '\'; the files go where those paths point.
        static string EnActnucleo(string datos, string nombre)
        {
            // Creating the folder first makes the returned path valid even when ACTNUCLEO did not
            // exist yet; the name is joined with a literal backslash rather than Path.Combine so
            // the result matches the path the program builds.
            return Directory.CreateDirectory(Path.Combine(datos, "ACTNUCLEO")).FullName + "\\" + nombre;
        }

        [Fact]
        public void ProgramaMasNuevoEnActnucleoSeCopia()
        {
            string datos = Ayudante.Preparar();
            Ayudante.Entrar(datos, "JUAN", "1234");
            string programa = Path.Combine(Directory.CreateDirectory(Path.Combine(datos, "programa")).FullName, "nucleofox");
            File.WriteAllText(programa, "version 1");
            // The first nucleo row's ejecnucleo points at the installed program, which is what the
            // update compares against and overwrites.
            Settings.Default.nucleo.Rows[0]["ejecnucleo"] = programa;
            string nuevo = EnActnucleo(datos, "nucleofox");
            File.WriteAllText(nuevo, "version 2");
            using (FormDesktop escritorio = new FormDesktop())
            {
                ActualizarEjecutableNucleo actualizador = new ActualizarEjecutableNucleo { _MainForm = escritorio };
                // An ACTNUCLEO copy one hour older than now must not start an update, so
                // actualizando stays false.
                File.SetLastWriteTime(nuevo, DateTime.Now.AddHours(-1));
                actualizador.ActualizadorNucleo();
                Assert.False(escritorio.actualizando);

                // One hour ahead makes the copy newer; the update then starts and, when done,
                // shows the caption and message joined by '|' as Ayudante records them.
                File.SetLastWriteTime(nuevo, DateTime.Now.AddHours(1));
                actualizador.ActualizadorNucleo();
                Assert.True(escritorio.actualizando);
                string aviso = IdomaSettings.Default.C1ActualizarEjecutableNucleo_18 + "|" + IdomaSettings.Default.M1ActualizarEjecutableNucleo_18;
                // The copy finishes asynchronously, so the test polls for up to 8000 ms and
                // reports the last message seen if it never arrives.
                Assert.True(Ayudante.Esperar(() => Ayudante.UltimoMensaje() == aviso, 8000), Ayudante.UltimoMensaje());
                Assert.Equal("version 2", File.ReadAllText(programa));
            }
        }

        [Fact]
        public void ModuloDesktopMasNuevoMarcaLaActualizacion()
        {
            string datos = Ayudante.Preparar();
            Ayudante.Entrar(datos, "JUAN", "1234");
            // A fresh GUID in the module name keeps a file left in TEMP by an earlier run from
            // affecting the first check.
            Settings.Default.NombreModuloDesktop = "modulo-" + Guid.NewGuid().ToString("N") + ".msi";
            string enTemp = new DirectoryInfo(Path.GetTempPath()).FullName + "\\" + Settings.Default.NombreModuloDesktop;
            string nuevo = EnActnucleo(datos, Settings.Default.NombreModuloDesktop);
            File.WriteAllText(nuevo, "modulo 2");
            try
            {
                using (FormDesktop escritorio = new FormDesktop())
                {
                    ActualizarEjecutableNucleo actualizador = new ActualizarEjecutableNucleo { _MainForm = escritorio };
                    // Without the module in TEMP there is nothing to compare with.
                    actualizador.ActualizarModulo();
                    Assert.False(Settings.Default.Actualizar);

                    // With the TEMP copy present but the ACTNUCLEO one older, Actualizar must stay
                    // false.
                    File.WriteAllText(enTemp, "modulo 1");
                    File.SetLastWriteTime(nuevo, DateTime.Now.AddHours(-1));
                    actualizador.ActualizarModulo();
                    Assert.False(Settings.Default.Actualizar);

                    // UpdateModuleFromWeb is set beforehand so the test can see that a newer
                    // ACTNUCLEO module both sets Actualizar and clears this flag.
                    Settings.Default.UpdateModuleFromWeb = true;
                    File.SetLastWriteTime(nuevo, DateTime.Now.AddHours(1));
                    actualizador.ActualizarModulo();
                    Assert.True(Settings.Default.Actualizar);
                    Assert.False(Settings.Default.UpdateModuleFromWeb);
                }
            }
            finally
            {
                // The TEMP copy is removed even when an assertion fails, so later runs start
                // without it.
                File.Delete(enTemp);
            }
            // None of the three module checks may have shown a message box.
            Assert.Empty(Ayudante.Mensajes);
        }

        [Fact]
        public void DameUnidadLibrePrefiereP_N_SYLuegoDeZHaciaB()
        {
            Ayudante.Preparar();
            UnidadesDeRed unidades = new UnidadesDeRed();
            string orden = "";
            // Twenty-five calls take every letter once: P, N and S first, then Z down to B
            // skipping those three; only the first character of each result is kept.
            for (int i = 0; i < 25; i++)
                orden += unidades.DameUnidadLibre()[0];
            // Off Windows no drive letter is in use.
            Assert.Equal("PNSZYXWVUTRQOMLKJIHGFEDCB", orden);
            Assert.Empty(Ayudante.Mensajes);
            // A 26th call finds no letter left, returns an empty string and shows the
            // no-free-drive message.
            Assert.Equal("", unidades.DameUnidadLibre());
            Assert.Equal("No dispone de unidades libres|No dispone de ninguna unidad libre en su equipo, desconecte alguna unidad y vuelva a intentarlo.", Ayudante.UltimoMensaje());
        }

        [Fact]
        public void ConectarUnidadDeRedSoloConectaLoQueEstaEnRed()
        {
            Ayudante.Preparar();
            using (FormDesktop escritorio = new FormDesktop())
            {
                UnidadesDeRed unidades = new UnidadesDeRed { _mainForm = escritorio };
                // A path of '/' counts as not being on a network: the call returns true without
                // setting UR or the connection icon.
                Assert.True(unidades.ConectarUnidadDeRed("/", false, @"\\servidor\datos", true, "", ""));
                Assert.Null(unidades.UR);
                Assert.Null(escritorio.imgconexion.BackgroundImage);
                // A drive that cannot be mapped (off Windows no letter exists) clears UR and shows the icon off.
                Assert.False(unidades.ConectarUnidadDeRed(@"P:\", true, @"\\servidor\datos", true, "", ""));
                Assert.Null(unidades.UR);
                Assert.NotNull(escritorio.imgconexion.BackgroundImage);
            }
        }
    }
}
