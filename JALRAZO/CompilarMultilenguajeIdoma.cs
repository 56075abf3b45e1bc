/*
 * Loads translated interface texts for the current language and writes them into two settings
 * stores. CargarTablaIdioma walks the configured working directories in order and takes the first
 * one whose language lookup returns XML. It parses that XML into TablaIdiomas, keyed by Texto1 and
 * Tipo, and then calls both Guardar methods, which read that shared table and so depend on it
 * being loaded first. AñadirControl separately registers a new string setting at run time. Errors
 * are shown in message boxes rather than thrown.
 */
using System;
using System.Xml;
using System.Configuration;

using JALRAZO.Properties;


namespace JALRAZO
{
    internal class CompilarMultilenguajeIdoma
    {
        /// <summary>
        /// Holds the parsed language rows and is replaced on each load; if it is still null, both
        /// Guardar methods fail on Select and show a message box.
        /// </summary>
        public System.Data.DataTable TablaIdiomas;

        /// <summary>
        /// Registers a setting named name at run time, typed as string with texto as its default,
        /// then saves; any exception is shown in a box titled "Cambia idioma" rather than rethrown.
        /// </summary>
        public void AñadirControl(string name, string texto)
        {

            try
            {
                SettingsProperty Ctrlant = new SettingsProperty(name);                // Create the new SettingsProperty object.

                Ctrlant.DefaultValue = texto;
                Ctrlant.IsReadOnly = false;
                Ctrlant.PropertyType = System.Type.GetType("System.String");
                IdomaSettings.Default.Properties.Add(Ctrlant);                        // Add the new setting property to the Settings property collection.
                SettingsPropertyValue Ctrl = new SettingsPropertyValue(Ctrlant);      // Create the new SettingsPropertyValue value.

                IdomaSettings.Default.PropertyValues.Add(Ctrl);                       // Add the new setting property value to the SettingsPropertyValueCollection.
                IdomaSettings.Default.Save();                                             // Save the application configuration.
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Cambia idioma");
            }
        }


        /////
        public void CargarTablaIdioma()
        {

            System.Data.DataSet ds = new System.Data.DataSet();
            NameTable nt = new NameTable();
            // Reset up front, so an earlier table is not kept when no directory supplies texts.
            TablaIdiomas = new System.Data.DataTable();

            try
            {
                // Rows are tried in table order, rows not flagged mostrar are skipped, and the
                // loop stops at the first directory that yields usable text.
                foreach (System.Data.DataRow row in Settings.Default.nucleo.Rows)
                {
                    if (Convert.ToBoolean(row["mostrar"]) == true)
                    {
                        string DirTrabajo = row["DirTrabajo"].ToString();
                        bool DirectorioEnRed = Convert.ToBoolean(row["DirectorioEnRed"]);

                        //Reemplazamos el directorio de trabajo por el del Directorio de Segudad
                        if (Convert.ToBoolean(row["DirectorioSeguridad"]) == true && Settings.Default.DirectorioDeSeguridad == true && !row["rutadirtrabajo"].ToString().Equals(""))
                            DirTrabajo = row["rutadirtrabajo"].ToString() + "\\";


                        // The lookup asks for the current Idioma setting and the "JALRAZO" module;
                        // an empty result, or one starting with "1", counts as no text and the
                        // next row is tried.
                        string strCad = Inicio.NUCLEO.tablaidiomas(DirTrabajo, Settings.Default.Idioma.ToString(), "JALRAZO").ToString();

                        if (strCad != "" && !strCad.StartsWith("1"))
                        {
                            try
                            {
                                XmlNamespaceManager manager = new XmlNamespaceManager(nt);
                                XmlParserContext context = new XmlParserContext(null, manager, null, XmlSpace.None);
                                // XmlNodeType.Element makes the reader parse strCad itself as an
                                // XML fragment, not as a path, and the null resolver keeps
                                // external references from being fetched.
                                XmlTextReader xtr = new XmlTextReader(strCad, XmlNodeType.Element, context);
                                xtr.XmlResolver = null;
                                ds.ReadXml(xtr);
                                if (ds.Tables.Count > 0)
                                {
                                    TablaIdiomas = ds.Tables[0];
                                    // The two-column key needs each Texto1 and Tipo pair to be
                                    // unique; a duplicate throws, the inner catch shows it, the
                                    // break is skipped and the next directory is tried.
                                    TablaIdiomas.PrimaryKey = new System.Data.DataColumn[] { TablaIdiomas.Columns["Texto1"], TablaIdiomas.Columns["Tipo"] };
                                }
                                xtr.Close();
                                ds.Dispose();

                                GuardarConfiguracionIdiomaBrowse();
                                // Split by Tipo: rows above 29 go to filter captions, rows below
                                // 29 to control captions. A row whose Tipo is exactly 29 matches
                                // neither Select and is never stored.
                                GuardarConfiguracionIdiomaControles();

                                break; //En cuanto llego a un directorio que contenga lenguaje salgo del bucle
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, "Cargar tabla idioma");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Cargar tabla idioma");
            }
        }

        public void GuardarConfiguracionIdiomaBrowse()
        {
            try
            {
                // Rows above 29 are stored by trimmed Texto1 alone; e.g. Texto1 "Cliente ", Tipo
                // 30, Texto2 "Customer " sets the filter setting "Cliente" to "Customer". A name
                // with no matching setting throws, and the empty catch skips just that row.
                System.Data.DataRow[] filas = TablaIdiomas.Select("Tipo>29");
                foreach (System.Data.DataRow fila in filas)
                {
                    try
                    {
                        TextoFiltrosSettings.Default[fila["Texto1"].ToString().Trim()] = fila["Texto2"].ToString().Trim();
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                // The caption joins a localized error text with the name and signature of the
                // method that threw.
                System.Windows.Forms.MessageBox.Show(ex.Message, IdomaSettings.Default.MensajeError1_18 + "-" + ex.TargetSite.Name + "  -  " + ex.TargetSite.ToString());
            }
        }

        public void GuardarConfiguracionIdiomaControles()
        {
            try
            {
                System.Data.DataRow[] filas = TablaIdiomas.Select("Tipo<29");
                foreach (System.Data.DataRow fila in filas)
                {
                    try
                    {
                        // Control keys append the Tipo, so Texto1 "btnAceptar" with Tipo 3 sets
                        // the setting "btnAceptar_3", letting one text carry a different caption
                        // for each Tipo.
                        IdomaSettings.Default[fila["Texto1"].ToString().Trim() + "_" + fila["Tipo"].ToString().Trim()] = fila["Texto2"].ToString().Trim();
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, IdomaSettings.Default.MensajeError1_18 + "-" + ex.TargetSite.Name + "  -  " + ex.TargetSite.ToString());
            }
        }
    }
}
