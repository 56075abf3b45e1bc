/*
 * These tests cover language loading. CargarTablaIdioma fills IdomaSettings with the texts for the
 * logged-in user's language and sends entries with Tipo above 29 to TextoFiltrosSettings, which
 * CambiarIdiomaBrowse then passes to the grid customizer. CambiarIdioma sets each control's text
 * from the key "<name>_<type>", and a key ending in "__<screen>" takes priority on that screen.
 * IdomaSettings is shared by the whole process, so every test restores its default values in
 * finally.
 */
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRAZO.Properties;
using MT.WindowsUI.NavigationPane;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>Los textos de IdomaSettings a sus valores por defecto (Ayudante.Preparar no los toca).</summary>
    internal static class Textos
    {
        public static void Restaurar()
        {
            // Each property is set back to its declared default value, which undoes both loaded
            // texts and the test's own assignments.
            foreach (SettingsProperty p in IdomaSettings.Default.Properties)
                IdomaSettings.Default[p.Name] = p.DefaultValue;
        }
    }

    public class IdiomaTests
    {
        [Fact]
        public void CargarTablaIdiomaPoneLosTextosDelIdiomaDelUsuario()
        {
            string datos = Ayudante.Preparar();
            Textos.Restaurar();
            try
            {
                Ayudante.ConfigurarNucleo(datos);
                Assert.True(Ayudante.Entrar("MARIA", "ABCD"));
                // MARIA's language is the English one, so the loaded texts are English.
                new CompilarMultilenguajeIdoma().CargarTablaIdioma();
                Assert.Equal("Accept", IdomaSettings.Default.cmdAceptar_15);
                Assert.Equal("Wrong authentication!", IdomaSettings.Default.LoginC1_18);
                // A new login form already shows the loaded text, so forms read IdomaSettings when
                // they are built.
                using (FormLogin login = new FormLogin())
                    Assert.Equal("Accept", login.Controls.Find("cmdAceptar", true)[0].Text);

                // Logging in as JUAN and loading again overwrites the English texts with Spanish
                // ones.
                Assert.True(Ayudante.Entrar("JUAN", "1234"));
                new CompilarMultilenguajeIdoma().CargarTablaIdioma();
                Assert.Equal("Aceptar", IdomaSettings.Default.cmdAceptar_15);
                Assert.Equal("¡Autentificación incorrecta!", IdomaSettings.Default.LoginC1_18);
                Assert.Empty(Ayudante.Mensajes);
            }
            finally
            {
                Textos.Restaurar();
            }
        }

        [Fact]
        public void TextosDeTipoMayorQue29VanALosFiltrosDelBrowse()
        {
            string datos = Ayudante.Preparar();
            string xml = Path.Combine(datos, "nucleoinit.xml");
            // Adds an idiomas row before <layouts> with Tipo 35, which falls in the filter range.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("<layouts>",
                "<idiomas><programa>JALRAZO</programa><idioma>1</idioma><Texto1>FiltroTodos</Texto1><Tipo>35</Tipo><Texto2>(Todos)</Texto2></idiomas><layouts>"));
            // TextoFiltrosSettings no trae textos: se le añade uno, como hace AñadirControl con IdomaSettings
            SettingsProperty filtro = new SettingsProperty("FiltroTodos") { PropertyType = typeof(string), DefaultValue = "" };
            // Both the property and its value are added; the two are removed in finally so other
            // tests do not see the extra text.
            TextoFiltrosSettings.Default.Properties.Add(filtro);
            TextoFiltrosSettings.Default.PropertyValues.Add(new SettingsPropertyValue(filtro));
            try
            {
                Ayudante.ConfigurarNucleo(datos);
                Assert.True(Ayudante.Entrar("JUAN", "1234"));
                new CompilarMultilenguajeIdoma().CargarTablaIdioma();
                Assert.Equal("(Todos)", TextoFiltrosSettings.Default["FiltroTodos"]);
                Assert.Equal("Aceptar", IdomaSettings.Default.cmdAceptar_15); // los de tipo < 29 siguen cargándose

                // Pushes the filter texts into the Infragistics string customizer, where the grid
                // filter looks them up.
                Inicio.MI.CambiarIdiomaBrowse();
                Assert.Equal("(Todos)", Infragistics.Win.UltraWinGrid.Resources.Customizer.GetCustomizedString("FiltroTodos"));
            }
            finally
            {
                TextoFiltrosSettings.Default.PropertyValues.Remove("FiltroTodos");
                TextoFiltrosSettings.Default.Properties.Remove("FiltroTodos");
                Textos.Restaurar();
            }
        }

        [Fact]
        public void CambiarIdiomaTraduceCadaTipoDeControl()
        {
            Ayudante.Preparar();
            // The suffix gives the control kind, read off the expected results: 11 navigate-bar
            // button, 12 menu item, 14 label, 15 button, 16 check box, 17 tab page, 19 UltraCombo.
            foreach (string c in new[] { "favoritos_11", "arbol_12", "favoritos_12", "enlacetutorial_12", "label1_14", "cmdAceptar_15", "dominio_16", "tabPage2_17", "ultraCombo1_19", "label2_14" })
                IdomaSettings.Default[c] = "T-" + c;
            // las entradas grabadas para una pantalla ("<nombre>_<tipo>__<pantalla>") van antes que las generales, solo en esa pantalla
            string[] dePantalla = { "label1_14__Prueba", "label2_14__Prueba" };
            foreach (string c in dePantalla)
            {
                SettingsProperty p = new SettingsProperty(c) { PropertyType = typeof(string), DefaultValue = "P-" + c };
                IdomaSettings.Default.Properties.Add(p);
                IdomaSettings.Default.PropertyValues.Add(new SettingsPropertyValue(p));
            }
            try
            {
                using (Form f = new Form())
                using (ContextMenuStrip contextual = new ContextMenuStrip())
                {
                    // "x" has no entry, so its text must stay "igual".
                    Label etiqueta = new Label { Name = "label1" }, sinClave = new Label { Name = "x", Text = "igual" };
                    Panel panel = new Panel();
                    panel.Controls.AddRange(new Control[] { etiqueta, sinClave });
                    ToolStripMenuItem arbol = new ToolStripMenuItem { Name = "arbol" }, sub = new ToolStripMenuItem { Name = "favoritos" },
                        tras = new ToolStripMenuItem { Name = "enlacetutorial" };
                    arbol.DropDownItems.Add(sub);
                    MenuStrip menu = new MenuStrip();
                    menu.Items.Add(arbol);
                    // A leading separator checks that an item with no key does not stop the rest
                    // of the strip from being translated.
                    contextual.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), tras });
                    TabControl pestañas = new TabControl();
                    TabPage pagina = new TabPage { Name = "tabPage2" };
                    pestañas.TabPages.Add(pagina);
                    NavigateBarButton navegar = new NavigateBarButton { Name = "favoritos" };
                    Control[] otros = { new Button { Name = "cmdAceptar" }, new CheckBox { Name = "dominio" }, new UltraCombo { Name = "ultraCombo1" } };
                    f.Controls.AddRange(new Control[] { panel, menu, pestañas, navegar });
                    f.Controls.AddRange(otros);

                    // A single call on the form's controls must reach panel children, submenu
                    // items and tab pages.
                    Inicio.MI.CambiarIdioma(f.Controls, "Prueba");
                    Inicio.MI.CambiarIdioma(contextual, "Prueba"); // con un separador delante

                    // label1 gets the Prueba-only "P-" value in place of the general "T-" one.
                    Assert.Equal(new[] { "P-label1_14__Prueba", "igual", "T-arbol_12", "T-favoritos_12", "T-enlacetutorial_12", "T-tabPage2_17",
                        "T-favoritos_11", "T-cmdAceptar_15", "T-dominio_16", "T-ultraCombo1_19" },
                        new[] { etiqueta.Text, sinClave.Text, arbol.Text, sub.Text, tras.Text, pagina.Text, navegar.Caption, otros[0].Text, otros[1].Text, otros[2].Text });
                }
                // los controles que se añaden a un formulario ya abierto también se traducen
                using (FormLogin login = new FormLogin())
                {
                    // label2 also has a Prueba entry, but the login form gets the general "T-"
                    // text, so a screen entry applies only on its own screen.
                    Label nueva = new Label { Name = "label2" };
                    login.Controls.Add(nueva);
                    Assert.Equal("T-label2_14", nueva.Text);
                }
            }
            finally
            {
                // The screen-specific properties are removed as well as reset, so no later test
                // finds them.
                foreach (string c in dePantalla)
                {
                    IdomaSettings.Default.PropertyValues.Remove(c);
                    IdomaSettings.Default.Properties.Remove(c);
                }
                Textos.Restaurar();
            }
        }
    }
}
