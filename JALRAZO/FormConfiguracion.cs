/*
 * Edits the application's settings in a modal dialog. FormConfiguracion_Load copies the values in
 * JALRAZO.Properties.Settings.Default into the controls. Most handlers then write each change
 * straight back into that in-memory settings object, so it is the state the whole form shares.
 * Accept asks for confirmation, saves the settings and closes the dialog, while Cancel reloads the
 * settings from storage and closes it. The executables are kept in the `nucleo` DataTable setting
 * and are shown both in the `rutaexe` list box and in `grid`. ShowSplash opens the form and keeps
 * it in the static `Instancia`, and the Accept and Cancel handlers close the form through that
 * field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace JALRAZO
{
    public partial class FormConfiguracion : System.Windows.Forms.Form
    {
        #region ************************Declaraciones Globales*********************************************
        public bool actualizando = false;
        #endregion

        #region Constructor
            public FormConfiguracion()
            {
                InitializeComponent();
                // The form's Controls collection and its trimmed Name are passed to Inicio.MI
                // here, so InitializeComponent must run first. Otherwise the collection would
                // still be empty when the call runs.
                Inicio.MI.CambiarIdioma(Controls, Name.Trim());
                // Controls added to the form after construction are passed to the same Inicio.MI
                // object through this handler.
                ControlAdded += new System.Windows.Forms.ControlEventHandler(Inicio.MI.NuevosControles);
            }//FormConfiguracion()
        #endregion

        #region ShowSplash(int fadeinTime) // Show Splash
            /// <summary>
            /// Refers to the dialog while it is shown. Both button1_Click and cmdCancelar_Click
            /// call Close on this field, so the form only closes that way when ShowSplash created
            /// it.
            /// </summary>
            public static FormConfiguracion Instancia = null;
            /// <summary>
            /// Returns only after the dialog has closed, because ShowDialog is modal. Any exception
            /// from building or showing the form is shown in a message box.
            /// </summary>
            public static bool ShowSplash(int fadeinTime)
            {

                bool ret = true;
                try
                {
                    //Si la instancia es null, creamos una nueva
                    Instancia = null;
                    // The assignment just above makes this test true on every call, so each call
                    // builds and shows a new form.
                    if (Instancia == null)
                    {
                        Instancia = new FormConfiguracion();
                        Instancia.ShowDialog();
                        // A form shown with ShowDialog is hidden, not disposed, when it closes. It
                        // is therefore disposed explicitly once ShowDialog returns.
                        Instancia.Dispose();
                        Application.DoEvents();
                    }
                }
                catch (Exception Exec)
                {
                    MessageBox.Show(Exec.Message, "FormComfiguración");
                }
                return ret;
            }// ShowSplash(int fadeinTime)
        #endregion

        #region FormConfiguracion_Load
            /// <summary>
            /// cmdactualizar_Click also calls this method directly with null arguments, so it must
            /// not use sender or e. Every step is inside one try block, so the first exception
            /// skips all the steps after it and its message is shown.
            /// </summary>
            private void FormConfiguracion_Load(object sender, System.EventArgs e)
            {
                try
                {
                    //cargamos los data de todos los objetos de la forma
                    //Cargamos las rutas de los EXE de Nucleo.NET
                    foreach (DataRow Row in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                    {

                        // Entries loaded here show the full executable path followed by " ; ".
                        // Entries added later by btexenucleo_Click show only the file name. The
                        // method only appends, so a caller must clear the list before loading it
                        // again.
                        rutaexe.Items.Add(Row["ejecnucleo"].ToString() + " ; ");
                    }

                    //Cargamos el modo de apertura y las opciones
                    tamañoexe.Text = JALRAZO.Properties.Settings.Default.TamañoNucleo;
                    // Setting Checked to a new value raises CheckedChanged. The matching handler
                    // then writes the same value back to its setting, so loading the form leaves
                    // the settings unchanged.
                    chbclosetab.Checked = JALRAZO.Properties.Settings.Default.CloseTab;
                    checkBoxSQL.Checked = JALRAZO.Properties.Settings.Default.ConsultaSQL;
                    checkBoxGraficos.Checked = JALRAZO.Properties.Settings.Default.Graficos;
                    chkmostrarplugin.Checked = JALRAZO.Properties.Settings.Default.MostrarPlugin;
                    dominio.Checked = JALRAZO.Properties.Settings.Default.AutentificacionDominio;
                    multiempresa.Checked = JALRAZO.Properties.Settings.Default.Multiempresa;
                    chbmantenerunidades.Checked = JALRAZO.Properties.Settings.Default.DesconectaUnidadesRedSalir;
                    chbfueradered.Checked = JALRAZO.Properties.Settings.Default.InicioSesionSinRed;
                    checkDirSeguridad.Checked = JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad;
                    chkMostrarMarcoVentana.Checked = JALRAZO.Properties.Settings.Default.MostrarMarcoVentana;
                    chkAbrirVariosModulos.Checked = JALRAZO.Properties.Settings.Default.AbrirVariosModulos;

                    // After Trim, only "Normal" selects item 1. Any other value, including
                    // "Minimized", selects item 0 ("Minimizado"). The selection raises
                    // tamañoexe_SelectedIndexChanged, which rewrites TamañoNucleo.
                    switch (JALRAZO.Properties.Settings.Default.TamañoNucleo.Trim())
                    {
                        case "Normal":
                            tamañoexe.SelectedItem = tamañoexe.Items[1];
                            break;
                        default:
                            tamañoexe.SelectedItem = tamañoexe.Items[0];
                            break;
                    }
                    
                    // The grid is bound to the same DataTable as the setting. Rows added by
                    // btexenucleo_Click or cleared by btnborrar_Click therefore show up in the
                    // grid without further code.
                    grid.DataSource = JALRAZO.Properties.Settings.Default.nucleo;

                    // A non-empty setting is shown as it is. When the setting is empty, a folder
                    // named "Documentos Desktop" is looked for in the parent of the startup
                    // directory. For example, C:\App\bin leads to C:\App\Documentos Desktop. Only
                    // the text box is filled in that case, and the setting stays empty until
                    // btnrutaexcel_Click sets it.
                    if (!JALRAZO.Properties.Settings.Default.RutaExcel.Equals(""))
                    {
                        txtRutaExcelç.Text = JALRAZO.Properties.Settings.Default.RutaExcel;
                    }
                    else
                    {
                        // Sacamos la ruta otra vez
                        // Sacamos la carpeta de instalacion, comprobamos su existencia y asignamos la url completa
                        DirectoryInfo CarpetaInstalacion = Directory.GetParent(Application.StartupPath);
                        DirectoryInfo[] dir2 = CarpetaInstalacion.GetDirectories("Documentos Desktop");

                        if (dir2.Length > 0)
                        {
                            txtRutaExcelç.Text = dir2[0].FullName;
                        }
                    
                    }

                    //Cargamos el combo con los idiomas disponibles
                    string[] idioma;
                    // The table is placed inside a DataSet because SetDataBinding below takes a
                    // data source and a member name, and the table's name serves as that member.
                    DataSet DataSetIdioma = new DataSet();
                    DataTable dtidioma = new DataTable("dtIdoma");
                    DataSetIdioma.Tables.Add(dtidioma);
                    
                    DataColumn IdCol = new DataColumn("Idioma", System.Type.GetType("System.String"));
                    dtidioma.Columns.Add(IdCol);

                    DataColumn IdColCod = new DataColumn("Codigo", System.Type.GetType("System.Int32"));
                    dtidioma.Columns.Add(IdColCod);
                    
                    // ListaIdiomas holds entries separated by '#', each written as "code,name".
                    // For example, "1,Español#2,English" gives the rows (Español, 1) and (English,
                    // 2). An entry with no comma, such as the empty piece after a trailing '#',
                    // fails at idioma[1]. A code that is not numeric fails in int.Parse. Either
                    // error ends the load through the catch.
                    string[] tokens = JALRAZO.Properties.Settings.Default.ListaIdiomas.Split('#');
                    //creamos las filas
                    foreach (string valor in tokens)
                    {
                        idioma = valor.Split(",".ToCharArray());
                        DataRow FilaIdioma = dtidioma.NewRow();
                        FilaIdioma["Idioma"] = idioma[1].ToString();
                        FilaIdioma["Codigo"] = int.Parse(idioma[0].ToString());
                        dtidioma.Rows.Add(FilaIdioma);
                    }
                    ultraCombo1.SetDataBinding(dtidioma.DataSet, dtidioma.TableName);

                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }

            }//FormConfiguracion_Load(object sender, System.EventArgs e)
        #endregion

        #region btexenucleo_Click(object sender, System.EventArgs e)
            /// <summary>
            /// Shows a file dialog and then a folder dialog, and neither result is checked. A
            /// cancelled file dialog leaves FileName empty, and a cancelled folder dialog leaves
            /// SelectedPath empty. Either empty path makes the FileInfo or DirectoryInfo
            /// constructor throw, so the message is shown and no row is added.
            /// </summary>
            private void btexenucleo_Click(object sender, System.EventArgs e)
            {
                //Seleccionamos el EXE de Nucleo.NET
                try
                {
                    
                     OpenFileDialog dlgFile = new OpenFileDialog();

                    // Filtro para ejecutables
                    dlgFile.Filter = "Ejecutables predeterminadas Desktop|*.exe;";
                    dlgFile.Title = "Seleccione";
                    dlgFile.RestoreDirectory = true;

                    dlgFile.ShowDialog();

                    //Sacamos el nombre del EXE que ha elegido
                    FileInfo INombreFICHA = new FileInfo(dlgFile.FileName);
                    // NewRow gives a detached row with the schema of the setting's table. Each
                    // column name written below must exist in that table, or the assignment
                    // throws.
                    DataRow rEXE = JALRAZO.Properties.Settings.Default.nucleo.NewRow();
                    rEXE["nomejec"] = INombreFICHA.Name;
                    rEXE["ejecnucleo"] = dlgFile.FileName;
                    rEXE["NombreMultiempresa"] = INombreFICHA.Name;
                    //Ponemos el directorio de tralajo de la ficha  
                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                    folderDialog.Description = "nucleo";
                    folderDialog.ShowDialog();
                    // Stores the chosen folder with a trailing separator, so D:\Datos becomes
                    // D:\Datos\. The UNC branch below replaces this value.
                    rEXE["DirTrabajo"] = folderDialog.SelectedPath + Path.DirectorySeparatorChar;

                    //Comprobamos si el directorio es válido
                    DirectoryInfo DirConfiguracion = new DirectoryInfo(folderDialog.SelectedPath);
                    //comprobamos si estamos en red, o en ip fija
                    // directorio de red para disco VHD
                    if (DirConfiguracion.FullName.StartsWith(@"\"))
                    {
                        rEXE["DirectorioEnRed"] = true;
                        rEXE["rutadirtrabajo"] = DirConfiguracion.FullName;
                        //Le damos la letra de unidad persistente o no persistente
                        rEXE["DirTrabajo"] = Inicio.UDR.DameUnidadLibre() + "\\";
                        rEXE["UnidadRedPesistent"] = true; //llamamos persistente porque así nos evitamos lo que hay en la función de arriba
                    }
                    else
                    {
                        // A path with a drive letter is checked through its root, for example
                        // "Z:\". On a network drive, the root is stored in UnidadRed and the UNC
                        // name of that root alone is stored in rutadirtrabajo. A subfolder below
                        // the root is therefore kept only in DirTrabajo.
                        DriveInfo DriveInfoSelec = new DriveInfo(DirConfiguracion.Root.Name);

                        if (DriveInfoSelec.DriveType.Equals(DriveType.Network))
                        {
                            rEXE["UnidadRed"] = DirConfiguracion.Root.Name;
                            UNC nombreUNC = new UNC();
                            string UNCpath = nombreUNC.GetUNCName(DirConfiguracion.Root.Name);
                            rEXE["rutadirtrabajo"] = UNCpath.TrimEnd('\\');
                        }

                        // A local drive sets DirectorioEnRed to false and writes neither UnidadRed
                        // nor rutadirtrabajo. UnidadRedPesistent is set to true in both branches.
                        if (DriveInfoSelec.DriveType.Equals(DriveType.Network))
                        {
                            rEXE["DirectorioEnRed"] = true;

                        }
                        else
                        {
                            rEXE["DirectorioEnRed"] = false;
                        }
                        rEXE["UnidadRedPesistent"] = true;
                    }

                    // The row joins the table, and its entry the list, only after every field is
                    // set, so an exception above leaves both unchanged.
                    JALRAZO.Properties.Settings.Default.nucleo.Rows.Add(rEXE);
                    rutaexe.Items.Add(INombreFICHA.Name);

                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }


            }//btexenucleo_Click(object sender, System.EventArgs e)
        #endregion

        #region button1_Click(object sender, System.EventArgs e) //Guardar ini
            /// <summary>
            /// Saving needs at least one executable in the list and a non-blank opening mode;
            /// otherwise the message M3 is shown. If the user answers No, the dialog stays open and
            /// the edits remain in memory. The handlers have already copied every edit into
            /// Settings.Default, so one Save stores all of them.
            /// </summary>
            private void button1_Click(object sender, System.EventArgs e)
            {
                //Guardamos las rutas que tiene guardadas en settings
                try
                {
                    if (rutaexe.Items.Count > 0 && tamañoexe.Text.Trim() != "")
                    {
                        //Mensaje de salida
                        string salida3 = JALRAZO.Properties.IdomaSettings.Default.M1FormConfiguracion_18;
                        string caption3 = JALRAZO.Properties.IdomaSettings.Default.C1FormConfiguracion_18;

                        if (MessageBox.Show(salida3, caption3, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // Rutas is set to false before Save, so it is stored together with the
                            // other values.
                            JALRAZO.Properties.Settings.Default.Rutas = false;
                            //Guardamos los datos
                            JALRAZO.Properties.Settings.Default.Save();
                            // The language and filter-text settings objects are saved as well, in
                            // the same step as the main settings.
                            JALRAZO.Properties.IdomaSettings.Default.Save();
                            JALRAZO.Properties.TextoFiltrosSettings.Default.Save();
                            
                            //Si no estamos en Citrix, creamos el XMLde configuración
                            if (!JALRAZO.Properties.Settings.Default.Citrix)
                            {
                                //Creamos XML que lee Lanzadera para guardar indicadores de la última sesión de Nucleo.NET
                                XmlConfiguracion ConfXML = new XmlConfiguracion();
                                // The XML is built from the `nucleo` table and written under the
                                // common application-data path. This step is skipped when the
                                // Citrix setting is true.
                                ConfXML.GuardarConfiguración(JALRAZO.Properties.Settings.Default.nucleo, Application.CommonAppDataPath.ToString());
                            }

                            //Cerramos la ventana
                            if (Instancia != null)
                            {
                                // Close makes ShowDialog in ShowSplash return, and ShowSplash then
                                // disposes the form.
                                Instancia.Close();
                            }
                            
                            
                        }
                        
                    }
                    else
                    {
                        MessageBox.Show(JALRAZO.Properties.IdomaSettings.Default.M3FormConfiguracion_18, "Nucleo.NET");
                    }


                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }

                
            }//button1_Click(object sender, System.EventArgs e)
        #endregion

        #region cmdCancelar_Click(object sender, System.EventArgs e)
            private void cmdCancelar_Click(object sender, System.EventArgs e)
            {
                //Cerramos la ventana--------------------------------------------------------------
                try
                {
                    // The settings are read again from storage, so the edits made in this dialog
                    // and not saved are discarded.
                    JALRAZO.Properties.Settings.Default.Reload();
                    // Closes through the same path as Accept, but asks no question first. The list
                    // box and grid still show the discarded rows until the form closes.
                    if (Instancia != null)
                    {
                        Instancia.Close();
                    }
                    
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }
                

            }//cmdCancelar_Click(object sender, System.EventArgs e)
        #endregion

        #region txtNumPestañas_ValueChanged(object sender, System.EventArgs e)
            private void txtNumPestañas_ValueChanged(object sender, System.EventArgs e)
            {
               
            }//txtNumPestañas_ValueChanged(object sender, System.EventArgs e)
        #endregion

        #region tamañoexe_SelectedIndexChanged(object sender, System.EventArgs e)
            /// <summary>
            /// Maps the displayed item to the stored value. "Normal" is stored as "Normal", and any
            /// other text, including "Minimizado", is stored as "Minimized". The stored value is
            /// therefore English while the combo items are Spanish, and FormConfiguracion_Load maps
            /// it back by testing only for "Normal".
            /// </summary>
            private void tamañoexe_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                try
                {
                    switch (tamañoexe.Text.Trim())
                    {
                        case "Normal":
                            JALRAZO.Properties.Settings.Default.TamañoNucleo="Normal";
                            break;
                        default:
                            JALRAZO.Properties.Settings.Default.TamañoNucleo="Minimized";
                            break;
                    }
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }

            }//tamañoexe_SelectedIndexChanged(object sender, System.EventArgs e)
        #endregion

        #region cmdactualizar_Click(object sender, System.EventArgs e)
            /// <summary>
            /// Overwrites JALRAZO.exe.config in the startup directory with the chosen file, then
            /// refreshes the form from it. A cancelled dialog leaves FileName empty, so File.Exists
            /// is false and nothing changes.
            /// </summary>
            private void cmdactualizar_Click(object sender, System.EventArgs e)
            {
                //Seleccionamos el XML de configuración que podamos tener por ahí--------------------------------------------------
                try
                {
                    
                    OpenFileDialog dlgFile = new OpenFileDialog();

                    // The filter and title come from the language settings. A filter that is not
                    // in valid "text|pattern" form makes the assignment throw, and the message is
                    // shown.
                    dlgFile.Filter = JALRAZO.Properties.IdomaSettings.Default.C2FormConfiguracion_18;
                    dlgFile.Title = JALRAZO.Properties.IdomaSettings.Default.M2FormConfiguracion_18;
                    dlgFile.RestoreDirectory = true;

                    dlgFile.ShowDialog();

                    if (File.Exists(dlgFile.FileName))
                    {
                        //Aplicamos el XML seleccionado
                        File.Copy(dlgFile.FileName, Application.StartupPath +  "\\JALRAZO.exe.config", true  );
                        
                        // Reload must come before the load below, so that the load reads the
                        // settings again instead of the values kept in memory.
                        JALRAZO.Properties.Settings.Default.Reload();

                        //Recargamos nuevamente la ventana
                        rutaexe.Items.Clear();
                        // The list box is cleared first because the load only appends to it. The
                        // load also rebinds the grid and the language combo, and it sets every
                        // check box again.
                        FormConfiguracion_Load(null, null);
                    }
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }

                //Fin seleccionar fichero--------------------------------------------------------------------------------------------

            }//cmdactualizar_Click(object sender, System.EventArgs e)
        #endregion

        #region checkBoxSQL_CheckedChanged(object sender, System.EventArgs e)// checkBoxSQL
            /// <summary>
            /// The designer hides this check box, so in practice only FormConfiguracion_Load
            /// changes it. Writing back the value Checked already has raises no new CheckedChanged
            /// event, so the handler does not call itself again.
            /// </summary>
            private void checkBoxSQL_CheckedChanged(object sender, System.EventArgs e)// checkBoxSQL
            {
                //Controlamos la casilla ConsultaSQL
                try
                {
                    if (checkBoxSQL.Checked == true)
                    {
                        JALRAZO.Properties.Settings.Default.ConsultaSQL = true;
                        checkBoxSQL.Checked = true;
                    }
                    else
                    {
                        JALRAZO.Properties.Settings.Default.ConsultaSQL = false;
                        checkBoxSQL.Checked = false;
                    }
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }

            }//checkBoxSQL_CheckedChanged(object sender, System.EventArgs e)
        #endregion

        #region checkBoxGraficos_CheckedChanged(object sender, System.EventArgs e)
            /// <summary>
            /// Like the other check box handlers, this one changes only the in-memory setting. The
            /// value is stored only when Accept saves, and Cancel's Reload drops it.
            /// </summary>
            private void checkBoxGraficos_CheckedChanged(object sender, System.EventArgs e)
            {
                try
                {
                    JALRAZO.Properties.Settings.Default.Graficos = checkBoxGraficos.Checked;
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }
                

            }//checkBoxGraficos_CheckedChanged(object sender, System.EventArgs e)
        #endregion

        #region btnrutaexcel_Click(object sender, System.EventArgs e)
            private void btnrutaexcel_Click(object sender, System.EventArgs e)
            {
                //Ruta de los documentos que deja en excel la aplicación
                //----------------------------------------------------------------------------
                
                try
                {
                     // A cancelled folder dialog leaves both the setting and the text box
                     // unchanged.
                     FolderBrowserDialog DlgRuta = new FolderBrowserDialog();
                    DlgRuta.Description = JALRAZO.Properties.IdomaSettings.Default.C3FormConfiguracion_18;
                    // The setting keeps a trailing backslash while the text box shows the path
                    // without it. Cancelling the dialog changes neither.
                    if (DlgRuta.ShowDialog() == DialogResult.OK)
                    {
                        JALRAZO.Properties.Settings.Default.RutaExcel = DlgRuta.SelectedPath + "\\";
                        txtRutaExcelç.Text = DlgRuta.SelectedPath;
                    }


                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }



            }//btnrutaexcel_Click(object sender, System.EventArgs e)
        #endregion

        #region dominio_CheckedChanged(object sender, System.EventArgs e) //Check box de autentificación por dominio
            /// <summary>
            /// Copies the state of the check box straight into AutentificacionDominio. The value is
            /// stored only when Accept saves.
            /// </summary>
            private void dominio_CheckedChanged(object sender, System.EventArgs e)
            {
                try
                {
                    JALRAZO.Properties.Settings.Default.AutentificacionDominio = dominio.Checked;
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }

            }//dominio_CheckedChanged(object sender, System.EventArgs e)
        #endregion

        #region btnborrar_Click(object sender, System.EventArgs e) //Borrar ejecutables
            /// <summary>
            /// Removes every executable, not just the selected one, from both the list box and the
            /// table, so the two stay in step. The bound grid empties as well. With the list empty,
            /// Accept refuses to save until an executable is added again.
            /// </summary>
            private void btnborrar_Click(object sender, System.EventArgs e)
            {
                try
                {
                    rutaexe.Items.Clear();
                    JALRAZO.Properties.Settings.Default.nucleo.Rows.Clear();
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }

            }//btnborrar_Click(object sender, System.EventArgs e)
        #endregion

        #region multiempresa_CheckedChanged(object sender, System.EventArgs e) //checkBox multiempresa
            /// <summary>
            /// Copies the check box into Multiempresa. The value is stored only when Accept saves,
            /// and Cancel's Reload drops it.
            /// </summary>
            private void multiempresa_CheckedChanged(object sender, System.EventArgs e)
            {
                try
                {
                    JALRAZO.Properties.Settings.Default.Multiempresa = multiempresa.Checked;
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }

            }//multiempresa_CheckedChanged(object sender, System.EventArgs e)
        #endregion

        #region ultraCombo1_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
            /// <summary>
            /// Reads the integer code from the Codigo cell of the selected row. A value that is not
            /// numeric throws in int.Parse, and the message is shown.
            /// </summary>
            private void ultraCombo1_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
            {
                //Guardamos y cambiamos el idioma
                try
                {
                    int codigo = int.Parse(e.Row.Cells["Codigo"].Value.ToString());
                    
                    JALRAZO.Properties.Settings.Default.Idioma = codigo;
                    // This handler saves right away, unlike the other handlers. The Save also
                    // stores every edit made earlier in this dialog, so Cancel's Reload can no
                    // longer undo those edits.
                    JALRAZO.Properties.Settings.Default.Save();
                    CompilarMultilenguajeIdoma cm = new CompilarMultilenguajeIdoma();
                    cm.CargarTablaIdioma();
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }


            }//ultraCombo1_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        #endregion

        #region chbmantenerunidades_CheckedChanged(object sender, System.EventArgs e) // Comprobamos que queremos desconectar las unidades de red al salir
            /// <summary>
            /// When the box is checked, DesconectaUnidadesRedSalir is true, which matches the
            /// "Desconectar" label even though the control's name says "mantener".
            /// </summary>
            private void chbmantenerunidades_CheckedChanged(object sender, System.EventArgs e)
            {
                try
                {
                    JALRAZO.Properties.Settings.Default.DesconectaUnidadesRedSalir = chbmantenerunidades.Checked;
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }


            }
        #endregion

        #region chbfueradered_CheckedChanged(object sender, System.EventArgs e) //Inicio de sesión sin estar en red
            /// <summary>
            /// Copies the check box into InicioSesionSinRed. The value is stored only when Accept
            /// saves.
            /// </summary>
            private void chbfueradered_CheckedChanged(object sender, System.EventArgs e)
            {
                try
                {
                    JALRAZO.Properties.Settings.Default.InicioSesionSinRed = chbfueradered.Checked;
                }
                catch (Exception exce)
                {
                    MessageBox.Show(exce.Message, "Form Comfiguración");
                }

            }//chbfueradered_CheckedChanged(object sender, System.EventArgs e)
        #endregion

        #region checkDirSeguridad_CheckedChanged(object sender, System.EventArgs e) //Creación directorio de seguridad
        /// <summary>
        /// Copies the check box into DirectorioDeSeguridad. The value is stored only when Accept
        /// saves, and Cancel's Reload drops it.
        /// </summary>
        private void checkDirSeguridad_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad = checkDirSeguridad.Checked;
            }
            catch (Exception exce)
            {
                MessageBox.Show(exce.Message, "Form Comfiguración");
            }
            
        }
        #endregion

        #region chkmostrarplugin_CheckedChanged(object sender, System.EventArgs e) //Mostrar plugin
        /// <summary>
        /// Copies the check box into MostrarPlugin. The value is stored only when Accept saves.
        /// </summary>
        private void chkmostrarplugin_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                JALRAZO.Properties.Settings.Default.MostrarPlugin = chkmostrarplugin.Checked;
            }
            catch (Exception exce)
            {
                MessageBox.Show(exce.Message, "Form Comfiguración");
            }
           
        }
        #endregion

        #region chbclosetab_CheckedChanged(object sender, System.EventArgs e)
        /// <summary>
        /// Copies the check box into CloseTab. FormConfiguracion_Load also raises this handler when
        /// it sets the box from the stored value.
        /// </summary>
        private void chbclosetab_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                JALRAZO.Properties.Settings.Default.CloseTab = chbclosetab.Checked;
            }
            catch (Exception exce)
            {
                MessageBox.Show(exce.Message, "Form Comfiguración");
            }
            
        }
        #endregion

        #region chkMostrarMarcoVentana_CheckedChanged(object sender, System.EventArgs e) //Mostrar el borde de la ventana
        /// <summary>
        /// Copies the check box into MostrarMarcoVentana. The value is stored only when Accept
        /// saves, or earlier if a language is selected.
        /// </summary>
        private void chkMostrarMarcoVentana_CheckedChanged(object sender, System.EventArgs e)
        {
            JALRAZO.Properties.Settings.Default.MostrarMarcoVentana = chkMostrarMarcoVentana.Checked;
        }
        #endregion

        #region chkAbrirVariosModulos_CheckedChanged(object sender, System.EventArgs e)
        /// <summary>
        /// Copies the check box into AbrirVariosModulos. Like the other toggles, the value stays in
        /// memory until Accept saves it or Cancel reloads the settings.
        /// </summary>
        private void chkAbrirVariosModulos_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                JALRAZO.Properties.Settings.Default.AbrirVariosModulos = chkAbrirVariosModulos.Checked;
            }
            catch (Exception exce)
            {
                MessageBox.Show(exce.Message, "Form Comfiguración");
            }
        }
        #endregion
    }//FormConfiguracion : System.Windows.Forms.Form
}//JALRAZO
