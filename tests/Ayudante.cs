// Test helpers: a watcher that answers every message box once it is shown, records its text and
// cancels it if it is still open 10 s later, settings back to their defaults, and a private copy of
// the sample company data folder.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JALRAZO.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALRAZO.Tests
{
    public static class Ayudante
    {
        /// <summary>Texts of the message boxes closed since the last Preparar, as "caption|text".</summary>
        public static readonly List<string> Mensajes = new List<string>();
        /// <summary>The button the next message boxes are answered with.</summary>
        public static DialogResult Respuesta = DialogResult.OK;
        static Thread vigilante;

        public static string Raiz
        {
            get
            {
                DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(d.FullName, "stubs", "datos"))) d = d.Parent;
                return d.FullName;
            }
        }

        /// <summary>Settings at their defaults, no message recorded, answer OK; returns a private copy of stubs/datos.</summary>
        public static string Preparar()
        {
            Vigilar();
            lock (Mensajes) Mensajes.Clear();
            Respuesta = DialogResult.OK;
            foreach (SettingsProperty p in Settings.Default.Properties)
                Settings.Default[p.Name] = p.DefaultValue == null || p.PropertyType == typeof(System.Data.DataTable) ? null
                    : TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString((string)p.DefaultValue);
            Inicio.menu0 = null;
            Inicio.PassCall.Clear();
            Inicio.NUCLEO = new nucleoinit.nucleoinitClass();
            string datos = Path.Combine(Path.GetTempPath(), "jalrazo-pruebas", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(datos);
            foreach (string f in Directory.GetFiles(Path.Combine(Raiz, "stubs", "datos")))
                File.Copy(f, Path.Combine(datos, Path.GetFileName(f)));
            return datos;
        }

        /// <summary>A nucleo table with one row for the sample program in the given data folder, as the start builds it.</summary>
        public static void ConfigurarNucleo(string datos)
        {
            Inicio.DefinirTablaNucleo();
            new XmlConfiguracion().AgregarNuevaLinea(datos, Path.Combine(Raiz, "stubs", "NucleoFox", "nucleofox"), "");
        }

        /// <summary>FormLogin.Login() with the user and password typed into the form.</summary>
        public static bool Entrar(string usuario, string clave)
        {
            using (FormLogin login = new FormLogin())
            {
                login.Controls.Find("txtLogin", true)[0].Text = usuario;
                login.Controls.Find("txtPassword", true)[0].Text = clave;
                return login.Login();
            }
        }

        /// <summary>The nucleo row of the sample program in the data folder and a right login of the user.</summary>
        public static void Entrar(string datos, string usuario, string clave)
        {
            ConfigurarNucleo(datos);
            Assert.True(Entrar(usuario, clave));
        }

        /// <summary>Waits up to ms for the condition, running the window messages meanwhile (BackgroundWorker events come through them).</summary>
        public static bool Esperar(Func<bool> condicion, int ms = 10000)
        {
            for (DateTime fin = DateTime.Now.AddMilliseconds(ms); DateTime.Now < fin; Thread.Sleep(100))
            {
                Application.DoEvents();
                if (condicion()) return true;
            }
            return condicion();
        }

        public static string UltimoMensaje()
        {
            lock (Mensajes) return Mensajes.Count == 0 ? null : Mensajes[Mensajes.Count - 1];
        }

        static void Vigilar()
        {
            if (vigilante != null) return;
            FieldInfo texto = typeof(MessageBox).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
                .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            vigilante = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(50);
                    try
                    {
                        List<Form> abiertas = new List<Form>();
                        foreach (Form f in Application.OpenForms) abiertas.Add(f);
                        foreach (Form f in abiertas)
                        {
                            if (f == null || f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                            if (f.Tag == null)
                            {
                                f.Tag = DateTime.Now;
                                lock (Mensajes) Mensajes.Add(f.Text + "|" + texto.GetValue(f));
                                DialogResult r = Respuesta;
                                f.BeginInvoke((MethodInvoker)(() => f.DialogResult = r));
                            }
                            else if (DateTime.Now - (DateTime)f.Tag > TimeSpan.FromSeconds(10))
                            {
                                // still open 10 s after the answer: cancelled, and recorded so the test fails
                                f.Tag = DateTime.Now;
                                lock (Mensajes) Mensajes.Add(f.Text + "|sin cerrar: cancelado");
                                f.BeginInvoke((MethodInvoker)(() => f.DialogResult = DialogResult.Cancel));
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            });
            vigilante.IsBackground = true;
            vigilante.Start();
        }
    }
}
