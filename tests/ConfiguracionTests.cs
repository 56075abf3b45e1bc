/*
 * Tests the configuration form by invoking its private click handlers through reflection, while a
 * background thread answers the file and folder dialogs those handlers open. Responder loads a
 * queue of paths and starts the watcher thread once; every 50 ms the thread closes a visible modal
 * FormConfiguracion.Instancia and marshals Contestar onto each visible DialogForm. Contestar fills
 * in the next path and presses the dialog's button. Pulsar clears Cancelados, calls a handler and
 * fails if any dialog had to be cancelled. The tests then check Settings.Default, the program list
 * and the XML saved under the common application data folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JALRAZO.Properties;
using Xunit;

namespace JALRAZO.Tests
{
    public class ConfiguracionTests
    {
        static readonly string Programa = LoginTests.Programa;
        /// <summary>
        /// Accept writes the configuration XML to this path; tests delete it before and after
        /// checking.
        /// </summary>
        internal static readonly string Guardado = Application.CommonAppDataPath + "\\" + Settings.Default.XmlConfig;
        const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Paths are taken in order, one per dialog; the test thread and the dialog threads share
        /// the queue, so every access locks it.
        /// </summary>
        static readonly Queue<string> Elecciones = new Queue<string>();
        /// <summary>Por diálogo: cuándo se vio mostrado por primera vez y cuándo se contestó por última vez.</summary>
        static readonly Dictionary<Form, DateTime> Vistos = new Dictionary<Form, DateTime>(), Contestados = new Dictionary<Form, DateTime>();
        /// <summary>Diálogos que seguían abiertos 10 s después de mostrarse y se cancelaron; Pulsar falla si hay alguno.</summary>
        static readonly List<string> Cancelados = new List<string>();
        /// <summary>
        /// Started once and kept for the whole run; being a background thread it does not keep the
        /// process alive.
        /// </summary>
        static Thread vigilante;

        /// <summary>Cada diálogo de fichero o carpeta de Mono (CommonDialog+DialogForm) se contesta, una vez
        /// mostrado, con la siguiente ruta, y otra vez cada segundo mientras siga abierto; sin ruta, o si algo
        /// falla, se cancela. Si sigue abierto 10 s después de mostrarse, se cancela y se anota: nunca queda
        /// abierto. También cierra la configuración que abre FormConfiguracion.ShowSplash (modal).</summary>
        internal static void Responder(params string[] rutas)
        {
            lock (Elecciones)
            {
                // Replacing the queue drops answers left over from a previous test.
                Elecciones.Clear();
                foreach (string r in rutas) Elecciones.Enqueue(r);
            }
            // The thread reads the queue on every pass, so a later call only needs to refill it.
            if (vigilante != null) return;
            vigilante = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(50);
                    try
                    {
                        FormConfiguracion modal = FormConfiguracion.Instancia;
                        if (modal != null && modal.Visible)
                            modal.BeginInvoke((MethodInvoker)modal.Close);
                        // OpenForms is copied to a list before looping; any exception on a pass is
                        // swallowed so the loop keeps running.
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            if (f != null && f.GetType().Name == "DialogForm" && f.Visible)
                                f.BeginInvoke((MethodInvoker)(() => Contestar(f)));
                    }
                    catch (Exception)
                    {
                    }
                }
            });
            vigilante.IsBackground = true;
            vigilante.Start();
        }

        /// <summary>En el hilo del diálogo: lo contesta en cuanto su botón se puede pulsar, o lo cancela
        /// si sigue abierto 10 s después de mostrarse.</summary>
        static void Contestar(Form f)
        {
            lock (Elecciones)
            {
                DateTime visto, contestado;
                if (!f.Visible) return;
                // A dialog's first sighting is stored; a pass more than 10 s after that cancels it
                // and records its title.
                if (!Vistos.TryGetValue(f, out visto)) Vistos[f] = visto = DateTime.Now;
                if (DateTime.Now - visto > TimeSpan.FromSeconds(10))
                {
                    Cancelados.Add(f.Text);
                    f.DialogResult = DialogResult.Cancel;
                    return;
                }
                // A dialog answered less than a second ago is left alone, giving the click already
                // made time to close it.
                if (Contestados.TryGetValue(f, out contestado) && DateTime.Now - contestado < TimeSpan.FromSeconds(1)) return;
                try
                {
                    // The Mono dialog's private owner field leads to the FileDialog or
                    // FolderBrowserDialog and then to its private button.
                    object dialogo = f.GetType().GetField("owner", Privado).GetValue(f);
                    bool carpeta = dialogo is FolderBrowserDialog;
                    Button boton = (Button)(carpeta ? typeof(FolderBrowserDialog) : typeof(FileDialog))
                        .GetField(carpeta ? "okButton" : "openSaveButton", Privado).GetValue(dialogo);
                    if (!boton.CanSelect) return; // aún no se puede pulsar: el vigilante vuelve a intentarlo
                    Contestados[f] = DateTime.Now;
                    // The chosen path is kept in Tag, so retries on the same dialog reuse it
                    // instead of taking another from the queue; an empty queue yields ''.
                    if (f.Tag == null) f.Tag = Elecciones.Count > 0 ? Elecciones.Dequeue() : "";
                    string ruta = (string)f.Tag;
                    // An empty path throws into the catch below, which cancels the dialog.
                    if (ruta == "") throw new InvalidOperationException();
                    if (carpeta)
                        ((FolderBrowserDialog)dialogo).SelectedPath = ruta;
                    else
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Privado).GetValue(dialogo)).Text = ruta;
                    boton.PerformClick();
                }
                catch (Exception)
                {
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        }

        static void Pulsar(FormConfiguracion f, string manejador)
        {
            lock (Elecciones) Cancelados.Clear();
            typeof(FormConfiguracion).GetMethod(manejador, Privado).Invoke(f, new object[] { null, EventArgs.Empty });
            // Read under the lock because dialog threads add to Cancelados.
            lock (Elecciones) Assert.True(Cancelados.Count == 0, "Diálogos sin contestar, cancelados: " + string.Join(", ", Cancelados));
        }

        static T Control<T>(Form f, string nombre) where T : Control
        {
            // Searches child controls recursively and takes the first match; throws if none is
            // found.
            return (T)f.Controls.Find(nombre, true)[0];
        }

        [Fact]
        public void AñadirProgramaYAceptarGuardaLaConfiguracionYElXml()
        {
            string datos = Ayudante.Preparar();
            Textos.Restaurar(); // Aceptar guarda también IdomaSettings
            Inicio.DefinirTablaNucleo();
            File.Delete(Guardado);
            using (FormConfiguracion f = new FormConfiguracion())
            {
                f.Show();
                // The file dialog gets the program and the folder dialog is cancelled, so no row
                // may be added.
                Responder(Programa, ""); // sin carpeta de trabajo no se añade nada
                Pulsar(f, "btexenucleo_Click");
                Assert.Equal(0, Settings.Default.nucleo.Rows.Count);
                Assert.Empty(Control<ListBox>(f, "rutaexe").Items);
                Responder(Programa, datos);
                Pulsar(f, "btexenucleo_Click");
                DataRow fila = Assert.Single(Settings.Default.nucleo.Rows.Cast<DataRow>());
                Assert.Equal(Programa, fila["ejecnucleo"]);
                // The working folder is stored with a trailing directory separator.
                Assert.Equal(datos + Path.DirectorySeparatorChar, fila["DirTrabajo"]);
                // The list shows only the program's file name.
                Assert.Equal("nucleofox", Assert.Single(Control<ListBox>(f, "rutaexe").Items.Cast<object>()));

                // Yes answers the confirmation Accept asks for; the save notice is then the last
                // message.
                Ayudante.Respuesta = DialogResult.Yes;
                Pulsar(f, "button1_Click");
            }
            Assert.Equal(IdomaSettings.Default.C1FormConfiguracion_18 + "|" + IdomaSettings.Default.M1FormConfiguracion_18, Ayudante.UltimoMensaje());
            Assert.False(Settings.Default.Rutas);
            string xml = File.ReadAllText(Guardado);
            File.Delete(Guardado);
            Assert.Contains("<ejecnucleo>" + Programa + "</ejecnucleo>", xml);
            Assert.Contains("<DirTrabajo>" + datos + Path.DirectorySeparatorChar + "</DirTrabajo>", xml);
        }

        [Fact]
        public void BorrarTodoVaciaLaListaYAceptarSinProgramasAvisa()
        {
            Ayudante.ConfigurarNucleo(Ayudante.Preparar());
            File.Delete(Guardado);
            using (FormConfiguracion f = new FormConfiguracion())
            {
                f.Show();
                ListBox lista = Control<ListBox>(f, "rutaexe");
                // A configured program appears as its path followed by ' ; '.
                Assert.Equal(Programa + " ; ", Assert.Single(lista.Items.Cast<object>()));

                Ayudante.Respuesta = DialogResult.No; // sin confirmar no se guarda nada
                Pulsar(f, "button1_Click");
                // With confirmation refused, Rutas stays true and no XML is written.
                Assert.True(Settings.Default.Rutas);
                Assert.False(File.Exists(Guardado));

                Pulsar(f, "btnborrar_Click");
                Assert.Empty(lista.Items);
                Assert.Equal(0, Settings.Default.nucleo.Rows.Count);
                Pulsar(f, "button1_Click");
                // Accept with no programs shows this warning instead of saving.
                Assert.Equal("Nucleo.NET|" + IdomaSettings.Default.M3FormConfiguracion_18, Ayudante.UltimoMensaje());
            }
        }

        [Fact]
        public void CancelarDescartaLosCambiosSinGuardar()
        {
            Ayudante.ConfigurarNucleo(Ayudante.Preparar());
            // Saving first gives Cancel a stored state to return to.
            Settings.Default.Save();
            using (FormConfiguracion f = new FormConfiguracion())
            {
                f.Show();
                Control<CheckBox>(f, "multiempresa").Checked = true;
                Pulsar(f, "btnborrar_Click");
                Pulsar(f, "cmdCancelar_Click");
            }
            Assert.False(Settings.Default.Multiempresa);
            Assert.Equal(Programa, Assert.Single(Settings.Default.nucleo.Rows.Cast<DataRow>())["ejecnucleo"]);
        }

        [Fact]
        public void OpcionesIdiomaYCarpetaExcel()
        {
            string datos = Ayudante.Preparar();
            Textos.Restaurar();
            try
            {
                Ayudante.ConfigurarNucleo(datos);
                Assert.True(Ayudante.Entrar("JUAN", "1234"));
                Settings.Default.CloseTab = true;
                Settings.Default.TamañoNucleo = "Minimized";
                Settings.Default.RutaExcel = "/srv/excel";
                using (FormConfiguracion f = new FormConfiguracion())
                {
                    f.Show();
                    Assert.True(Control<CheckBox>(f, "chbclosetab").Checked);
                    // The stored 'Minimized' is displayed as 'Minimizado'.
                    Assert.Equal("Minimizado", Control<ComboBox>(f, "tamañoexe").Text);
                    Assert.Equal("/srv/excel", Control<TextBox>(f, "txtRutaExcelç").Text);

                    Control<CheckBox>(f, "multiempresa").Checked = true;
                    // Checkbox and combo changes reach Settings at once; index 1 of the size combo
                    // is 'Normal'.
                    Control<ComboBox>(f, "tamañoexe").SelectedIndex = 1;
                    Assert.True(Settings.Default.Multiempresa);
                    Assert.Equal("Normal", Settings.Default.TamañoNucleo);

                    Responder(datos);
                    Pulsar(f, "btnrutaexcel_Click");
                    // The chosen folder is stored with a trailing backslash, while the text box
                    // shows it without.
                    Assert.Equal(datos + "\\", Settings.Default.RutaExcel);
                    Assert.Equal(datos, Control<TextBox>(f, "txtRutaExcelç").Text);
                    Responder(""); // cancelar la carpeta la deja como estaba
                    Pulsar(f, "btnrutaexcel_Click");
                    Assert.Equal(datos + "\\", Settings.Default.RutaExcel);

                    // elegir English en el combo de idiomas cambia el idioma y carga sus textos
                    ((ComboBox)Control<Control>(f, "ultraCombo1").Controls[0]).SelectedIndex = 1;
                    Assert.Equal(2, Settings.Default.Idioma);
                    Assert.Equal("Accept", IdomaSettings.Default.cmdAceptar_15);
                }
                Assert.Empty(Ayudante.Mensajes);
            }
            finally
            {
                // Texts are restored even when an assertion fails, because choosing English
                // replaced them.
                Textos.Restaurar();
            }
        }
    }
}
