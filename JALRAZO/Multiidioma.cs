/*
 * Translates the visible texts of Windows Forms controls from keyed settings, and records
 * untranslated control texts in a table in each working directory. CambiarIdioma walks a control
 * tree, children before the control itself. Each supported control asks LineaTextoMultiidioma for
 * its text by a key built from its name, a numeric type code and the screen name, and
 * NuevosControles runs the same walk for controls added later. AgregarControles goes the other
 * way: DameTipoControl and DameTextoControl supply the code and current text, and the
 * four-argument overload inserts missing rows into winet.dbf for language codes 1 to 6 and appends
 * a settings-property block to a text file. The type codes link both paths: 11 navigation button,
 * 12 menu item, 14 label, 15 button, 16 check box, 17 tab page, 19 UltraCombo.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Net.Mail;

namespace JALRAZO
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of forms; the only outside state it
    /// writes is Inicio.Idioma, the control texts and the grid resource strings.
    /// </summary>
    class Multiidioma
    {
        // Cambio de idioma textos pantalla
        public void CambiarIdioma(Control C, string pantalla)
        {
            // Any exception while translating this control is swallowed, so a failing control
            // keeps its current text and the caller goes on.
            try
            {
                if (C.Controls.Count > 0)
                {
                    // Children go first through the collection overload, which calls back into
                    // this method for each child, so the whole tree below C is covered; a TabPage
                    // reached this way is not in the type list below and gets its text only
                    // through its TabControl's branch.
                    CambiarIdioma(C.Controls, pantalla);
                }

                // Only these types get their own text; any other control acts purely as a
                // container here, and only its children change.
                if (C is MT.WindowsUI.NavigationPane.NavigateBarButton || C is MenuStrip || C is ContextMenuStrip || C is Label || C is Button || C is CheckBox || C is TabControl || C is Infragistics.Win.UltraWinGrid.UltraCombo)
                {
                    if (C is MT.WindowsUI.NavigationPane.NavigateBarButton)
                    {
                        // An empty result means no setting was found or its value is empty, and in
                        // both cases the current caption is kept; every branch below follows the
                        // same rule.
                        string devuelto = LineaTextoMultiidioma(C.Name, 11, pantalla);
                        if (!devuelto.Equals(""))
                        {
                            ((MT.WindowsUI.NavigationPane.NavigateBarButton)C).Caption = devuelto;
                        }
                    }
                    else

                        if (C is MenuStrip)
                        {
                            MenuStrip TSM = (MenuStrip)C;
                            // Separators and other non-menu top-level items are skipped.
                            foreach (ToolStripItem TSI in TSM.Items)
                            {
                                if (TSI is ToolStripMenuItem)
                                    CambiarIdiomaToolStripMenuItem((ToolStripMenuItem)TSI, pantalla);
                            }
                        }
                        else

                            if (C is ContextMenuStrip)
                            {
                                ContextMenuStrip TSM = (ContextMenuStrip)C;
                                // As in the MenuStrip branch, this loop checks each item's type,
                                // so separators are skipped and later items are still translated.
                                for (int i = 0; i < TSM.Items.Count; i++)
                                {
                                    if (TSM.Items[i] is ToolStripMenuItem)
                                    {
                                        ToolStripMenuItem TSI = (ToolStripMenuItem)TSM.Items[i];
                                        // Each item recurses into its own drop-down items and uses
                                        // code 12, the same as top-level MenuStrip items.
                                        CambiarIdiomaToolStripMenuItem(TSI, pantalla);
                                    }
                                }
                            }
                            else

                                if (C is Label)
                                {
                                    // Labels use code 14, so lblCliente on FrmClientes tries
                                    // lblCliente_14__FrmClientes first, then lblCliente_14.
                                    string devuelto = LineaTextoMultiidioma(C.Name, 14, pantalla);
                                    if (!devuelto.Equals(""))
                                    {
                                        ((Label)C).Text = devuelto;
                                    }

                                }
                                else

                                    if (C is Button)
                                    {
                                        // Buttons use code 15, looked up the same way as labels.
                                        string devuelto = LineaTextoMultiidioma(C.Name, 15, pantalla);
                                        if (!devuelto.Equals(""))
                                        {
                                            ((Button)C).Text = devuelto;
                                        }
                                    }
                                    else

                                        if (C is CheckBox)
                                        {
                                            // Check boxes use code 16.
                                            string devuelto = LineaTextoMultiidioma(C.Name, 16, pantalla);
                                            if (!devuelto.Equals(""))
                                            {
                                                ((CheckBox)C).Text = devuelto;
                                            }

                                        }
                                        else

                                            if (C is TabControl)
                                            {
                                                TabControl TC = (TabControl)C;
                                                foreach (TabPage TP in TC.TabPages)
                                                {
                                                    // Each page is looked up by its own name with code
                                                    // 17; the TabControl has no key of its own, and only
                                                    // its pages are translated.
                                                    string devuelto = LineaTextoMultiidioma(TP.Name, 17, pantalla);
                                                    if (!devuelto.Equals(""))
                                                    {
                                                        TP.Text = devuelto;
                                                    }
                                                }
                                            }
                                            else

                                                if (C is Infragistics.Win.UltraWinGrid.UltraCombo)
                                                {
                                                    // UltraCombo uses code 19, and the looked-up string
                                                    // replaces what the box currently shows in Text.
                                                    string devuelto = LineaTextoMultiidioma(C.Name, 19, pantalla);
                                                    if (!devuelto.Equals(""))
                                                    {
                                                        ((Infragistics.Win.UltraWinGrid.UltraCombo)C).Text = devuelto;
                                                    }
                                                }

                }

            }
            catch (Exception )
            {
            }

        }

        //Cambiar textos pantalla Tool Strip
        public void CambiarIdiomaToolStripMenuItem(ToolStripMenuItem TSI, string pantalla)
        {
            // Recursion goes through the whole drop-down tree, deepest items first, before this
            // item's own text is set; separators and other non-menu entries in a drop-down are
            // skipped.
            try
            {

                if (TSI.DropDownItems.Count > 0)
                {
                    for (int i = 0; i < TSI.DropDownItems.Count; i++)
                    {
                        if (TSI.DropDownItems[i] is ToolStripMenuItem)
                        {
                            ToolStripMenuItem TSII = (ToolStripMenuItem)TSI.DropDownItems[i];
                            CambiarIdiomaToolStripMenuItem(TSII, pantalla);
                        }
                    }
                }
       
                // Menu items at every depth use code 12, so two items with the same Name on one
                // screen share one translation.
                string devuelto = LineaTextoMultiidioma(TSI.Name, 12, pantalla);
                if (!devuelto.Equals(""))
                {
                    TSI.Text = devuelto;
                }
            }
            catch (Exception)
            {
            }
        }

        // Buscar una linea de cambio de textos
        public string LineaTextoMultiidioma(string nombre, int tipo, string pantalla)
        {
            // Returns "" for an empty name, for a null name (its Equals call throws into the outer
            // catch), for a missing setting and for a setting whose value is null; callers read ""
            // as leave the text unchanged.
            try
            {
                if (!nombre.Equals(""))
                {
                    try
                    {
                        // The key is "<control name>_<type code>", for example a label named
                        // lblCliente becomes "lblCliente_14"; an entry recorded for the screen,
                        // "lblCliente_14__FrmClientes", is taken first. A missing key throws, and
                        // the throw is swallowed here so the caller gets "" and keeps the caption.
                        string clave = nombre + "_" + tipo.ToString().Trim();
                        // The Properties indexer returns null for an unknown name instead of
                        // throwing, so this test picks the screen-specific key; with pantalla
                        // empty the probe is lblCliente_14__, and when no such property exists the
                        // lookup falls back to lblCliente_14.
                        if (JALRAZO.Properties.IdomaSettings.Default.Properties[clave + "__" + pantalla] != null)
                            clave = clave + "__" + pantalla;
                        return JALRAZO.Properties.IdomaSettings.Default[clave].ToString();
                    }
                    catch (Exception )
                    {
                    }
                }
            }
            catch 
            {
            }
            return "";

        }

        // Cambio de idioma en textos de pantalla
        public void CambiarIdioma(Control.ControlCollection c, string pantalla)
        {
            try
            {
                // Inicio.Idioma is set to 1 each time a collection is walked, including at every
                // nested level, before any child is translated.
                Inicio.Idioma = 1;
                try
                {
                    foreach (Control child in c)
                    {
                       // Each child goes back through the single-control overload, which recurses
                       // again, so the two overloads together reach every level of the tree.
                       CambiarIdioma(child, pantalla);
                    }
                }
                catch (Exception ) { }
            }
            catch (Exception ) { }
           
        }

        //Evento lanzado cuando se añade un control a una pantalla
        public void NuevosControles(object sender, ControlEventArgs e)
        {
            // Its signature fits a ControlAdded handler: the added control and its whole subtree
            // are translated with the name of the form it sits on.
            try
            {
                String pantalla = "";
                // A control added before it is placed on a form has no form, so pantalla stays "" and
                // only the keys without a screen apply.
                Form formpant = e.Control.FindForm();
                if (formpant != null)
                {
                    // The form name is trimmed so that it matches the __<screen> suffix that
                    // LineaTextoMultiidioma builds.
                    pantalla = formpant.Name.Trim();
                }
                CambiarIdioma(e.Control, pantalla);
            }
            catch (Exception ) { }
        }


        // Mensajería al cliente
        public void MostrarMensaje(string msj, string title, bool cerrar)
        {
            // The message is shown with an OK button and a question icon; if showing it throws, a
            // second box shows the exception text instead.
            try
            {
                //Se muestra el mensaje
                MessageBox.Show(msj, title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message, "¡Nucleo.NET , ha ocurrido un error! - MostrarMensaje");
            }
        }


        // Cambio de idioma en textos de browse
        public void CambiarIdiomaBrowse()
        {
            try
            {
                // The customizer comes from the static Resources class, so the strings set here
                // apply to the grid component as a whole rather than to one grid.
                Infragistics.Shared.ResourceCustomizer CustomizadorIdiomas = Infragistics.Win.UltraWinGrid.Resources.Customizer;
             
                // Each TextoFiltrosSettings property is used as a pair: its name is the resource
                // string to override and its value is the replacement text. The try is the whole
                // loop body, so an entry that is null or cannot be set skips only that entry.
                foreach (SettingsPropertyValue nombre_var in Properties.TextoFiltrosSettings.Default.PropertyValues)
              
             
                    try
                {
                    CustomizadorIdiomas.SetCustomizedString(nombre_var.Name.ToString(), nombre_var.PropertyValue.ToString());
                }
                catch 
                { }
            }
            catch 
            { 
            }                       
        }


        // Funcion para agregar los control y sus texto a la base de datos
        public void AgregarControles(Control c, string texto3)
        {
            // Records one control; containers are handled inside DameTipoControl, which records
            // their menu items or tab pages itself and returns 0 so that the container is not
            // recorded.
            try
            {
                int tipo = DameTipoControl(c, texto3);
                String texto = DameTextoControl(c);
                // Code 0 marks an unsupported type or a container already handled, so nothing is
                // written.
                if (!tipo.Equals(0))
                {
                    AgregarControles(tipo, c.Name.ToString().Trim(), texto, texto3);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Agregar controles idioma"); }
        }

        // Funcion para agregar los control y sus texto a la base de datos
        public void AgregarControles(ToolStripMenuItem TSMI, string texto3)
        {
            try
            {
                // Menu items always get code 12, the code CambiarIdiomaToolStripMenuItem looks up,
                // so the zero check below always passes; only this item is recorded, and its
                // drop-down items are not visited here.
                int tipo = 12;
                String texto = TSMI.Text;
                if (!tipo.Equals(0))
                {
                    AgregarControles(tipo, TSMI.Name.ToString().Trim(), texto, texto3);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Agregar controles idioma"); }

        }

        // Funcion para agregar los control y sus texto a la base de datos
        public void AgregarControles(int tipo, string texto1, string texto2, string texto3)
        {

            // texto1 is the control name, texto2 its current text and texto3 the screen name; with
            // the type code they make up the key that LineaTextoMultiidioma later reads, and a
            // blank name writes nothing.
            try
            {
                if (!texto1.Trim().Equals(""))
                {
                    // Each row of the nucleo table names one working directory, and each is
                    // updated on its own; an exception shows a message and skips the remaining
                    // rows.
                    foreach (DataRow row in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                    {
                        // Reset for each directory so that the text file is written only where at
                        // least one row was actually inserted.
                        bool creofichero = false;
                      // Obtengo la ruta para poder posicionar los ficheros a utilizar
                      string Ruta = row["DirTrabajo"].ToString();
                      bool EnRed = (bool)row["DirectorioEnRed"];
                      // rutadirtrabajo replaces DirTrabajo only when the row flag
                      // DirectorioSeguridad and the application setting DirectorioDeSeguridad are
                      // both true and the path is not empty; that path gets a trailing backslash,
                      // while DirTrabajo is used as stored.
                      if ((bool)row["DirectorioSeguridad"] == true)
                      {
                        if (JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad == true)
                        {
                          if (!row["rutadirtrabajo"].ToString().Equals(""))
                          {
                            Ruta = row["rutadirtrabajo"].ToString() + "\\";
                          }
                        }
                      }
                      // The Visual FoxPro OLE DB provider treats the directory as the database, so
                      // winet.dbf below is a table file inside Ruta.
                      OleDbConnection myConnection = new OleDbConnection("Provider=VFPOLEDB.1;Data Source ='" + Ruta + "'");
                      myConnection.Open();
                      // The finally closes the connection even when a query or an insert throws,
                      // before the exception reaches the outer catch.
                      try
                      {
                        string programa = "JALRAZO";
                        int codigo = 0;
                        int mensaje = 0;
                        string valor1 = "";
                        string valor2 = "";
                        // Codes 1 to 6 are language codes, and each gets its own row; only missing
                        // ones are inserted, so if languages 1 to 3 already exist for this
                        // control, rows 4, 5 and 6 are added and creofichero becomes true.
                        for (int i = 1; i < 7; i++)
                        {
                            codigo = i;
                            DataTable dt = new DataTable();
                            // OLE DB binds parameters by position to the ? marks, not by name, so
                            // the AddWithValue calls must stay in the same order as the
                            // placeholders.
                            OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM winet.dbf where Programa=? and Idioma=? and Tipo=? and Texto1=? order by Idioma", myConnection);
                            da.SelectCommand.Parameters.AddWithValue("@programa", programa);
                            da.SelectCommand.Parameters.AddWithValue("@idioma", codigo);
                            da.SelectCommand.Parameters.AddWithValue("@tipo", tipo);
                            da.SelectCommand.Parameters.AddWithValue("@texto1", texto1);
                            da.Fill(dt);
                            if (dt.Rows.Count == 0)
                            {
                                // Each new row stores the control's current text in Texto2 for its
                                // language, with Mensaje 0 and empty Valor1 and Valor2, so every
                                // language starts out with the present text.
                                OleDbCommand datos = new OleDbCommand("INSERT INTO winet.dbf (Programa, Mensaje, Idioma, Tipo, Texto1, Texto2,Texto3,Valor1,Valor2) VALUES (?,?,?,?,?,?,?,?,?)", myConnection);
                                datos.Parameters.AddWithValue("@programa", programa);
                                datos.Parameters.AddWithValue("@mensaje", mensaje);
                                datos.Parameters.AddWithValue("@idioma", codigo);
                                datos.Parameters.AddWithValue("@tipo", tipo);
                                datos.Parameters.AddWithValue("@texto1", texto1);
                                datos.Parameters.AddWithValue("@texto2", texto2);
                                datos.Parameters.AddWithValue("@texto3", texto3);
                                datos.Parameters.AddWithValue("@valor1", valor1);
                                datos.Parameters.AddWithValue("@valor2", valor2);
                                datos.ExecuteNonQuery();
                                creofichero = true;
                            }
                        }
                      }
                      finally
                      {
                        myConnection.Close();
                      }
                        // Guarda las váriables en formato diccionario de idomas en el programa
                        if (creofichero)
                        {
                            // The block goes to a fixed file, once for each directory that
                            // received inserts, so when several directories needed rows the same
                            // property block is appended more than once.
                            string ruta = "C:\\CONTROLESNET.txt";
                            StreamWriter Escribe;
                            if (!File.Exists(ruta))
                            {
                                Escribe = File.CreateText(ruta);
                            }
                            else
                            {
                                Escribe = File.AppendText(ruta);
                            }
                            // These lines form a user-scoped settings property whose default value
                            // is the control's current text.
                            Escribe.WriteLine("[global::System.Configuration.UserScopedSettingAttribute()]");
                            Escribe.WriteLine("[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]");
                            Escribe.WriteLine("[global::System.Configuration.DefaultSettingValueAttribute('" + texto2.Trim() + "')]");
                            // The generated property name is "<name>_<type>__<screen>", for
                            // example lblCliente_14__FrmClientes, the key LineaTextoMultiidioma
                            // takes first on that screen.
                            Escribe.WriteLine("public string " + texto1.Trim() + "_" + tipo.ToString() + "__" + texto3.Trim() + " { ");
                            Escribe.WriteLine("     get {");
                            Escribe.WriteLine("         return ((string)(this['" + texto1.Trim() + "_" + tipo.ToString() + "__" + texto3.Trim() + "']));");
                            Escribe.WriteLine("     }");
                            Escribe.WriteLine("     set {");
                            Escribe.WriteLine("         this['" + texto1.Trim() + "_" + tipo.ToString() + "__" + texto3.Trim() + "'] = value; ");
                            Escribe.WriteLine("     }");
                            Escribe.WriteLine("} \r\n");
                            Escribe.Close();
                        }

                }
            }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Agregar controles"); }
        }


        // Funcion para obtener el tipo de control
        public int DameTipoControl(Control C, string pantalla)
        {
            // Returns the type code for translatable controls and 0 otherwise; for a MenuStrip,
            // ContextMenuStrip or TabControl it records their items or pages as a side effect and
            // still returns 0.
            int tipo = 0;
            try
            {

                if (C is MT.WindowsUI.NavigationPane.NavigateBarButton)
                {
                    return 11;
                }
                else

                    if (C is MenuStrip)
                    {
                        MenuStrip TSM = (MenuStrip)C;
                        // As in CambiarIdioma, non-menu top-level items are skipped.
                        foreach (ToolStripItem TSI in TSM.Items)
                        {
                            if (TSI is ToolStripMenuItem)
                                AgregarControles((ToolStripMenuItem)TSI, pantalla);
                        }
                    }
                    else

                        if (C is ContextMenuStrip)
                        {
                            ContextMenuStrip TSM = (ContextMenuStrip)C;
                            for (int i = 0; i < TSM.Items.Count; i++)
                            {
                                if (TSM.Items[i] is ToolStripMenuItem)
                                {
                                    ToolStripMenuItem TSI = (ToolStripMenuItem)TSM.Items[i];
                                    // Context menu items are recorded one at a time with code 12,
                                    // like MenuStrip items; separators are skipped.
                                    AgregarControles(TSI, pantalla);
                                }
                            }
                        }
                        else

                            if (C is Label)
                            {
                                return 14;
                            }
                            else

                                if (C is Button)
                                {
                                    return 15;
                                }
                                else

                                    if (C is CheckBox)
                                    {
                                        return 16;
                                    }
                                    else

                                        if (C is TabControl)
                                        {
                                            TabControl TC = (TabControl)C;
                                            foreach (TabPage TP in TC.TabPages)
                                            {
                                                // Each page goes back through AgregarControles,
                                                // which calls this method again and gets code 17
                                                // from the TabPage branch below.
                                                AgregarControles(TP, pantalla);
                                            }
                                        }
                                        else

                                            if (C is TabPage)
                                            {
                                                // A TabPage gets 17 here, the same code
                                                // CambiarIdioma uses when it translates pages
                                                // through their TabControl.
                                                return 17;
                                            }
                                            else

                                                if (C is Infragistics.Win.UltraWinGrid.UltraCombo)
                                                {
                                                    return 19;
                                                }


            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Agregar controles texto"); }
            // Reached for containers, for unsupported types and after an exception, and all of
            // these give 0.
            return tipo;
        }

        // Funcion para obtener el texto de un control
        public string DameTextoControl(Control C)
        {
            // Reads the current text under the same type tests as DameTipoControl; containers
            // return "" because their items are recorded separately, and unsupported types also
            // give "".
            string devuelto = "";
            try
            {

                if (C is MT.WindowsUI.NavigationPane.NavigateBarButton)
                {
                    // The navigation button's text is read from Caption, the same property
                    // CambiarIdioma writes.
                    devuelto = ((MT.WindowsUI.NavigationPane.NavigateBarButton)C).Caption;
                }
                else

                    if (C is MenuStrip)
                    {
                        devuelto = "";
                    }
                    else

                        if (C is ContextMenuStrip)
                        {
                            devuelto = "";
                        }
                        else

                            if (C is Label)
                            {
                                devuelto = ((Label)C).Text;
                            }
                            else

                                if (C is Button)
                                {
                                    devuelto = ((Button)C).Text;
                                }
                                else

                                    if (C is CheckBox)
                                    {
                                        devuelto = ((CheckBox)C).Text;
                                    }
                                    else

                                        if (C is TabControl)
                                        {
                                            devuelto = "";
                                        }
                                        else

                                            if (C is TabPage)
                                            {
                                                devuelto = ((TabPage)C).Text;
                                            }
                                            else

                                                if (C is Infragistics.Win.UltraWinGrid.UltraCombo)
                                                {
                                                    devuelto = ((Infragistics.Win.UltraWinGrid.UltraCombo)C).Text;
                                                }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Agregar controles dame texto"); }
            return devuelto;
        }


    }
}
