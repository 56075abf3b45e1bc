/*
 * Looks in the working directory of each enabled row of the nucleo settings table for an ACTNUCLEO
 * subfolder that holds newer staged copies of an executable and of a desktop module. For the
 * executable, ActualizadorNucleo compares write times and hands the copy to UpdateExe on a new
 * thread. For the module, ActualizarModulo only sets the Actualizar setting and shows a notice.
 * ExeWatcher installs file watchers whose Changed events reach CambioExe and CopiarModuloDesktop.
 * The shared _MainForm.actualizando flag is set before the copy thread starts and cleared when it
 * ends, and _MainForm must be assigned before any method runs.
 */
using System;
using System.IO;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace JALRAZO
{
   class ActualizarEjecutableNucleo
    {
        /// <summary>
        /// Supplies the actualizando flag and the notifyNucleo tray icon; every method dereferences
        /// it, so it must be set before the first call.
        /// </summary>
        public FormDesktop _MainForm;

        /// <summary>
        /// Stops at the first enabled row whose staged executable is newer than the installed one;
        /// later rows are not checked here because UpdateExe walks every row itself.
        /// </summary>
        public void ActualizadorNucleo()
        {
           
            try
            {
                // Skips the scan while an earlier copy is still running.
                if (!_MainForm.actualizando)
                {
                    foreach (DataRow dr in global::JALRAZO.Properties.Settings.Default.nucleo.Rows)
                    {
                        if ((Boolean)dr["mostrar"])
                        {
                            string directoriotemp = dr["DirTrabajo"].ToString();
                            Boolean enred = (Boolean)dr["DirectorioEnRed"];

                            // DirTrabajo is replaced by rutadirtrabajo plus a backslash only when
                            // the row flag and the global DirectorioDeSeguridad setting are both
                            // true and the path is non-empty.
                            if (((Boolean)dr["DirectorioSeguridad"]) && global::JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !dr["rutadirtrabajo"].ToString().Equals(""))
                            {
                                directoriotemp = dr["rutadirtrabajo"].ToString() + "\\";


                            }



                            DirectoryInfo di = new DirectoryInfo(directoriotemp);

                            // A pattern without wildcards matches only the subfolder named
                            // ACTNUCLEO, so a positive length means index 0 is that folder; a
                            // missing working directory throws and lands in the catch.
                            DirectoryInfo[] actualizacion = di.GetDirectories("ACTNUCLEO");
                            if (actualizacion.Length > 0)
                            {
                                FileInfo filenucleoact = new FileInfo(actualizacion[0].FullName + "\\" + dr["nomejec"].ToString());
                                FileInfo filenucleo = new FileInfo(dr["ejecnucleo"].ToString());
                                // An absent file reports the earliest possible write time, so a
                                // staged file with no installed counterpart counts as newer, while
                                // a missing staged file never does.
                                if (filenucleoact.LastWriteTime > filenucleo.LastWriteTime)
                                {
                                    // Set before the thread starts so that a concurrent scan or
                                    // watcher event sees it at once; UpdateExe clears it.
                                    _MainForm.actualizando = true;
                                    new Thread(new ThreadStart(this.UpdateExe)).Start();

                                    break;
                                }
                               
                            }


                        }

               
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ActualizadorNucleo");
                // Clears the flag in case it was set before the failure, so later scans are not
                // blocked.
                _MainForm.actualizando = false;
            }

        }

        /// <summary>
        /// Runs on its own thread and copies every newer staged executable over its installed path
        /// while the progress form is shown, then pauses, closes the form and shows a localized
        /// completion message.
        /// </summary>
        public void UpdateExe()
        {
            try
            {
                FormActualizar mfActualizar = new FormActualizar();
                mfActualizar.Show();

                foreach (DataRow dr in global::JALRAZO.Properties.Settings.Default.nucleo.Rows)
                {
                    if ((Boolean)dr["mostrar"])
                    {
                        string directoriotemp = dr["DirTrabajo"].ToString();
                        Boolean enred = (Boolean)dr["DirectorioEnRed"];
                        if (((Boolean)dr["DirectorioSeguridad"]) && global::JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !dr["rutadirtrabajo"].ToString().Equals(""))
                        {
                            directoriotemp = dr["rutadirtrabajo"].ToString() + "\\";


                        }

                        DirectoryInfo di = new DirectoryInfo(directoriotemp);
                        DirectoryInfo[] actualizacion = di.GetDirectories("ACTNUCLEO");
                        if (actualizacion.Length > 0)
                        {
                            FileInfo filenucleoact = new FileInfo(actualizacion[0].FullName + "\\" + dr["nomejec"].ToString());
                            FileInfo filenucleo = new FileInfo(dr["ejecnucleo"].ToString());
                            if (filenucleoact.LastWriteTime > filenucleo.LastWriteTime)
                            {
                                // Overwrites the installed file; if it is locked, the exception
                                // skips the remaining rows and the completion message, and only
                                // the error is shown.
                                System.IO.File.Copy(actualizacion[0].FullName + "\\" + dr["nomejec"].ToString(), filenucleo.FullName, true);

                            }
                        }
                    }
                }

                // The 3000 ms pause keeps the progress form on screen for a moment even when the
                // copies finish instantly.
                System.Threading.Thread.Sleep(3000);
                mfActualizar.Close();
                System.Windows.Forms.MessageBox.Show(global::JALRAZO.Properties.IdomaSettings.Default.M1ActualizarEjecutableNucleo_18,
                    global::JALRAZO.Properties.IdomaSettings.Default.C1ActualizarEjecutableNucleo_18, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ActualizarEjecutableNucleo UpdateExe");
            }
            // Sits outside the try, so the flag is cleared after both success and failure.
            _MainForm.actualizando = false;

        }

        /// <summary>
        /// Each enabled row with an ACTNUCLEO folder gets two watchers on that folder that react
        /// only to last-write changes: one for the row's executable name, routed to CambioExe, and
        /// one for the NombreModuloDesktop file, routed to CopiarModuloDesktop. Calling this again
        /// adds another pair, and each change is then reported once per pair.
        /// </summary>
        public void ExeWatcher()
        {
            try
            {
                foreach (DataRow dr in global::JALRAZO.Properties.Settings.Default.nucleo.Rows)
                {
                    if ((Boolean)dr["mostrar"])
                    {

                        string directoriotemp = dr["DirTrabajo"].ToString();
                        Boolean enred = (Boolean)dr["DirectorioEnRed"];
                        if (((Boolean)dr["DirectorioSeguridad"]) && global::JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !dr["rutadirtrabajo"].ToString().Equals(""))
                        {
                            directoriotemp = dr["rutadirtrabajo"].ToString() + "\\";


                        }



                        DirectoryInfo di = new DirectoryInfo(directoriotemp);
                        DirectoryInfo[] actualizacion = di.GetDirectories("ACTNUCLEO");
                        if (actualizacion.Length > 0)
                        {
                            // This is already known to be true from the outer check, so the
                            // executable watcher is always created alongside the module watcher.
                            if ((Boolean)dr["mostrar"])
                            {
                                FileSystemWatcher fswexe = new FileSystemWatcher();
                                fswexe.Path = actualizacion[0].FullName;
                                fswexe.Filter = dr["nomejec"].ToString();
                                fswexe.IncludeSubdirectories = false;
                                fswexe.NotifyFilter = System.IO.NotifyFilters.LastWrite;
                                fswexe.Changed += new System.IO.FileSystemEventHandler(this.CambioExe);
                                fswexe.EnableRaisingEvents = true;
                            }

                            FileSystemWatcher fswmodd = new FileSystemWatcher();
                            fswmodd.Path = actualizacion[0].FullName;
                            fswmodd.Filter = global::JALRAZO.Properties.Settings.Default.NombreModuloDesktop;
                            fswmodd.IncludeSubdirectories = false;
                            fswmodd.NotifyFilter = System.IO.NotifyFilters.LastWrite;
                            fswmodd.Changed += new System.IO.FileSystemEventHandler(this.CopiarModuloDesktop);
                            fswmodd.EnableRaisingEvents = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Exe Watcher");
            }

        }

        /// <summary>
        /// Ignores which file changed and rescans all rows. For each row whose staged executable
        /// exists, it waits one second and then tries to open the file with no sharing. The open
        /// only succeeds once the writer has released the file, and only then is the five-second
        /// balloon shown. A failed open is swallowed, so no notice appears for that event; a later
        /// Changed event may succeed.
        /// </summary>
        public void CambioExe(object sender, System.IO.FileSystemEventArgs e)
        {
            try
            {

                // While a copy is in progress, writes seen by the watcher are ignored entirely.
                if (!_MainForm.actualizando)
                {
                    foreach (DataRow dr in global::JALRAZO.Properties.Settings.Default.nucleo.Rows)
                    {
                        if ((Boolean)dr["mostrar"])
                        {

                            string directoriotemp = dr["DirTrabajo"].ToString();
                            Boolean enred = (Boolean)dr["DirectorioEnRed"];
                            if (((Boolean)dr["DirectorioSeguridad"]) && global::JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !dr["rutadirtrabajo"].ToString().Equals(""))
                            {
                                directoriotemp = dr["rutadirtrabajo"].ToString() + "\\";


                            }



                            DirectoryInfo di = new DirectoryInfo(directoriotemp);
                            DirectoryInfo[] actualizacion = di.GetDirectories("ACTNUCLEO");
                            if (actualizacion.Length > 0)
                            {
                                FileInfo filenucleoact = new FileInfo(actualizacion[0].FullName + "\\" + dr["nomejec"].ToString());
                                FileInfo filenucleo = new FileInfo(dr["ejecnucleo"].ToString());
                                if (System.IO.File.Exists(filenucleoact.FullName))
                                {
                                    try
                                    {
                                        Thread.Sleep(1000);
                                        FileStream myFile = System.IO.File.Open(filenucleoact.FullName, FileMode.Open, FileAccess.Read, FileShare.None);
                                        myFile.Close();

                                        string Tooltitle = "Nucleo.NET";
                                        string Toolmessage = global::JALRAZO.Properties.IdomaSettings.Default.M2ActualizarModulo_18;
                                        _MainForm.notifyNucleo.ShowBalloonTip(5000, Tooltitle, Toolmessage, System.Windows.Forms.ToolTipIcon.Warning);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the scan onto a new thread so that directory access does not block the caller;
        /// failures to start the thread are ignored.
        /// </summary>
        public void LanzarActualizardor()
        {

            try
            {
                new Thread(new ThreadStart(this.ActualizadorNucleo)).Start();
            }
            catch { }
        }

        /// <summary>
        /// Starts the module check on a new thread, the same way LanzarActualizardor does for the
        /// executable.
        /// </summary>
        public void LanzarActualizadorModulo()
        {

            try
            {
                new Thread(new ThreadStart(this.ActualizarModulo)).Start();
            }
            catch { }
        }



        /// <summary>
        /// Returns from the watcher's event thread at once by handing the work to a new thread; one
        /// save can raise several Changed events, and each one starts its own ActualizarModulo run.
        /// </summary>
        public void CopiarModuloDesktop(object sender, System.IO.FileSystemEventArgs e)
        {
            try
            {
                new System.Threading.Thread(new System.Threading.ThreadStart(this.ActualizarModulo)).Start();
            }
            catch { }
        }

        /// <summary>
        /// Compares the staged module with the file of the same name in the user temp folder. No
        /// file is copied here: the request is carried by the Actualizar and UpdateModuleFromWeb
        /// settings, which are saved before the balloon is shown.
        /// </summary>
        public void ActualizarModulo()
        {

            try
            {

                foreach (DataRow dr in global::JALRAZO.Properties.Settings.Default.nucleo.Rows)
                {
                    if ((Boolean)dr["mostrar"])
                    {

                        string directoriotemp = dr["DirTrabajo"].ToString();
                        Boolean enred = (Boolean)dr["DirectorioEnRed"];
                        if (((Boolean)dr["DirectorioSeguridad"]) && global::JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !dr["rutadirtrabajo"].ToString().Equals(""))
                        {
                            directoriotemp = dr["rutadirtrabajo"].ToString() + "\\";


                        }



                        DirectoryInfo di = new DirectoryInfo(directoriotemp);
                        DirectoryInfo[] actualizacion = di.GetDirectories("ACTNUCLEO");
                        if (actualizacion.Length > 0)
                        {


                            // GetTempPath returns a path that ends with a separator, so the
                            // FullName used below already has one before the extra backslash is
                            // added.
                            DirectoryInfo tempdir = new DirectoryInfo(Path.GetTempPath());
                            if (tempdir.Parent.Exists && File.Exists(actualizacion[0].FullName + "\\" + global::JALRAZO.Properties.Settings.Default.NombreModuloDesktop))
                            {
                                FileInfo modacteve = new FileInfo(actualizacion[0].FullName + "\\" + global::JALRAZO.Properties.Settings.Default.NombreModuloDesktop);
                                FileInfo modacttemp = new FileInfo(tempdir.FullName + "\\" + global::JALRAZO.Properties.Settings.Default.NombreModuloDesktop);
                                // If the temp copy is absent, its write time is the earliest
                                // possible, so the first comparison alone would pass; the Exists
                                // test stops any flag from being set in that case.
                                if (modacteve.LastWriteTime > modacttemp.LastWriteTime && modacttemp.Exists)
                                {
                                    try
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                        // The one-second wait and an open with no sharing make
                                        // sure the file is no longer being written; if the open
                                        // fails, the empty catch leaves the settings unchanged.
                                        FileStream myFile = System.IO.File.Open(modacteve.FullName, FileMode.Open, FileAccess.Read, FileShare.None);
                                        myFile.Close();
                                      
                                        global::JALRAZO.Properties.Settings.Default.Actualizar = true;
                                        global::JALRAZO.Properties.Settings.Default.UpdateModuleFromWeb = false;
                                        // Persists the two flags so that they are still set after
                                        // a restart.
                                        global::JALRAZO.Properties.Settings.Default.Save();
                                        string Tooltitle = "Nucleo.NET";
                                        string Toolmessage = global::JALRAZO.Properties.IdomaSettings.Default.M2ActualizarModulo_18;
                                        _MainForm.notifyNucleo.ShowBalloonTip(5000, Tooltitle, Toolmessage, System.Windows.Forms.ToolTipIcon.Warning);
                                    }
                                    catch
                                    {
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the inner try, such as a missing working directory, end the scan
                // of all remaining rows and are shown with this caption.
                MessageBox.Show(ex.Message, "Copiar Modulo Desktop");
            }
        }


    }
}
