/*
 * Starts the desktop program and picks one of three startup paths from the persisted settings. The
 * COM core object is created first; if that fails, the DLL is registered and the process exits. In
 * the normal path the program enforces a single instance, refreshes and loads the nucleo table,
 * maps network drives, and accepts a user either from a command-line argument that the core
 * validates or through FormLogin, then runs FormDesktop. In the update path it starts an installer
 * copied from the web or from a shared ACTNUCLEO folder. In the security path it hands control to
 * NucleoSecuridad.exe. State is shared through static fields and through Settings.Default, whose
 * flags Actualizar, ActualizarConfig, Rutas and UpdateModuleFromWeb are set at the end of one
 * start to choose what the next start does; errors end up in MostrarMensaje.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using nucleoinit;
using System.DirectoryServices;
using System.IO;
using System.Reflection;
using System.Net;
using System.Diagnostics;
using System.ServiceModel;
using System.Net.NetworkInformation;
using System.Linq;


using System.Data;

namespace JALRAZO
{
    internal class Inicio
    {
        /// <summary>
        /// Main sets this to the trimmed, upper-cased command-line argument once the core accepts
        /// that name without a password.
        /// </summary>
        static public string user;
        static public string pass;
        static public bool TieneEntrar = false;
        /// <summary>
        /// Starts true; Main opens the desktop after the login dialog only if the dialog returns OK
        /// and this flag is still true.
        /// </summary>
        static public bool LoginCorrecto = true;

        /// <summary>
        /// Set by Main when any command-line argument passes the core's passwordless check; when
        /// true, FormLogin is never shown and FormDesktop is run directly.
        /// </summary>
        static public bool UsuarioValidadoSinContraseñaPorObjetoCom = false;

        public static string DirTrabajo = "";

        /// <summary>
        /// Shared helper; every nucleo row with DirectorioEnRed set is passed to it, with its
        /// drive, path, persistence flag and credentials, before that row's folder is read.
        /// </summary>
        static public UnidadesDeRed UDR = new UnidadesDeRed();

        static public string TagDominio = "";


        static public string[] menu0;


        /// <summary>
        /// Held in a static field so the named mutex stays referenced for the whole process; it is
        /// only created when AbrirVariosModulos is false.
        /// </summary>
        static public System.Threading.Mutex MutexInstanciaUnica = null;

        /// <summary>
        /// Assigned first in Main; if construction throws, Main registers nucleoinit.dll and
        /// returns, so all later code that reaches the core can assume this is set.
        /// </summary>
        static public nucleoinit.nucleoinitClass NUCLEO;


        static public GestorActiveDirectory.UsuarioDominioClass AD_User;


        /// <summary>
        /// Entry point. The COM object must exist before anything else, because the startup paths
        /// that follow query it for folder permissions and passwordless user checks.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            try
            {
                // If the COM class cannot be created, the catch shows the error, silently runs
                // regsvr32 on nucleoinit.dll from the startup folder, waits for it and returns;
                // the user has to start the program again after registration.
                NUCLEO = new nucleoinit.nucleoinitClass();
            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, JALRAZO.Properties.IdomaSettings.Default.C1Inicio_18 + " NucleoInit.DLL");
                System.Diagnostics.Process proc = new System.Diagnostics.Process();

                // regsvr32 receives the path of nucleoinit.dll in the executable's own folder.
                System.Diagnostics.ProcessStartInfo my_ProcessStartInfo = new System.Diagnostics.ProcessStartInfo(
                "regsvr32.exe", "\"" + System.Windows.Forms.Application.StartupPath + "\\nucleoinit.dll");
                // Hidden window, no shell and redirected streams, so registration runs without a
                // visible console.
                my_ProcessStartInfo.CreateNoWindow = true;
                my_ProcessStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                my_ProcessStartInfo.UseShellExecute = false;
                my_ProcessStartInfo.RedirectStandardInput = true;
                my_ProcessStartInfo.RedirectStandardError = true;
                my_ProcessStartInfo.RedirectStandardOutput = true;
                proc.StartInfo = my_ProcessStartInfo;
                proc.Start();
                // Polls HasExited until regsvr32 ends, so the handle is closed and Main returns
                // only after registration has finished.
                while (!proc.HasExited)
                {
                }
                proc.Close();
                return;

            }

            // These two calls must come before any form is created;
            // SetCompatibleTextRenderingDefault throws once a window exists, which is why the
            // settings upgrade and every dialog come later.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            //put an event handler to catch exceptions in the message queue
            System.Windows.Forms.Application.ThreadException +=
            new ThreadExceptionEventHandler(Inicio.WorkerThreadHandler2);
            //call setunhandledexceptionMode to catch exceptions outside the message queue
            System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);


            // Runs once per install: the flag is cleared and saved at the end of this block, so
            // later starts skip the upgrade.
            if (JALRAZO.Properties.Settings.Default.UpgradeSettings2)
            {
                // Upgrade pulls values from the previous version's settings. copyLastUserConfig
                // then copies config folders on disk, and Reload re-reads them so the in-memory
                // values match the copied files.
                JALRAZO.Properties.Settings.Default.Upgrade();
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                var currentVersion = assembly.GetName().Version; //In AssemblyName class
                                                                 //to copy the properties of the most recent  
                                                                 //user config file of previous version  
                                                                 //of the app to the properties  
                                                                 //of the current app version
                copyLastUserConfig(currentVersion);
                // Reload must come after the copy, or the following Save would write the pre-copy
                // values back over the copied file.
                JALRAZO.Properties.Settings.Default.Reload();
                JALRAZO.Properties.Settings.Default.UpgradeSettings2 = false;
                JALRAZO.Properties.Settings.Default.Save();
                // The other two settings classes are reloaded as well, because the copied user
                // config files also hold their sections.
                JALRAZO.Properties.IdomaSettings.Default.Reload();
                JALRAZO.Properties.TextoFiltrosSettings.Default.Reload();
            }


            try
            {
                Process CurrentProcess = Process.GetCurrentProcess();

                // The main startup runs when DirectorioDeSeguridad is off, when the process user
                // name differs from the USERNAME variable, or when the user is NUCLEOPW. Otherwise
                // control passes to NucleoSecuridad.exe with no arguments. If USERNAME is unset,
                // the ToString call throws and the outer catch reports it.
                if (
                    !JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad ||
                    !Environment.UserName.Equals(Environment.GetEnvironmentVariable("USERNAME").ToString()) ||
                    Environment.UserName.ToString().Trim().ToUpper().Equals("NUCLEOPW")
                    )
                {
                    // en el caso de no terner nada instalado en directorio de caso neceario                  
                    bool SePermiteCrearDirectoriosEnDominio = false;
                    // Receives the raw core answer for the first qualifying folder; the update
                    // routine later splits it on "#DESKTOP#" into domain, user and password.
                    string ArgumentosSecurity = "";

                    // Only during an update: scans rows in order for the first folder whose admin
                    // answer carries real domain data, and stops at that row.
                    if (JALRAZO.Properties.Settings.Default.Actualizar && JALRAZO.Properties.Settings.Default.nucleo != null)
                    {
                        try
                        {

                            foreach (DataRow item in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                            {
                                // Each row is tried on its own, so a row with missing columns or a
                                // failing core call is skipped and the scan goes on.
                                try
                                {
                                    string DirTrabajoLocal = item["DirTrabajo"].ToString();

                                    bool DirectorioEnRed = (bool)item["DirectorioEnRed"];

                                    // The same rule appears three times in Main: when both the row
                                    // flag and the global DirectorioDeSeguridad setting are on and
                                    // rutadirtrabajo is not empty, rutadirtrabajo plus a trailing
                                    // backslash replaces DirTrabajo as the folder to use.
                                    if ((bool)item["DirectorioSeguridad"] && JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !item["rutadirtrabajo"].ToString().Equals(""))
                                    {
                                        DirTrabajoLocal = item["rutadirtrabajo"].ToString() + "\\";
                                    }

                                    // The core answer is turned into a string so the separator
                                    // checks below can run on it.
                                    string PermiteDominio = NUCLEO.dame_usuario_admin(DirTrabajoLocal).ToString();

                                    // An answer such as "DOM#DESKTOP#usr#DESKTOP#pwd" qualifies.
                                    // "#DESKTOP##DESKTOP#", with every field empty, is rejected,
                                    // and so is the same text in lower case or with surrounding
                                    // spaces, because it is upper-cased and trimmed before the
                                    // comparison.
                                    if (PermiteDominio.Contains("#DESKTOP#") && !PermiteDominio.ToUpper().Trim().Equals("#DESKTOP##DESKTOP#"))
                                    {

                                        SePermiteCrearDirectoriosEnDominio = true;
                                        ArgumentosSecurity = PermiteDominio;
                                        break;
                                    }

                                }
                                catch
                                {
                                }
                            }

                        }
                        catch
                        {
                        }
                    }


                    // Actualizar false means normal startup; true sends control to the update
                    // routine in the else branch.
                    if (!JALRAZO.Properties.Settings.Default.Actualizar)
                    {
                        // solo si no estamos en proceso de actualizacion
                        try
                        {

                            if (!JALRAZO.Properties.Settings.Default.AbrirVariosModulos)
                            {
                                 // The mutex is named and owned at creation; creadoNuevo comes
                                 // back false when another process already holds it, and then this
                                 // start shows a warning and returns.
                                 MutexInstanciaUnica = new System.Threading.Mutex(true, "JALRAZO.exe", out bool creadoNuevo);

                                if (!creadoNuevo)
                                {
                                    MessageBox.Show(JALRAZO.Properties.IdomaSettings.Default.M2Inicio_18,
                                JALRAZO.Properties.IdomaSettings.Default.C2Inicio_18,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.DefaultDesktopOnly);
                                    return;
                                }
                            }

                            // PARA CONTROLAR LOS MENSAJES EN EL SPLASH DE INICIO
                            System.Windows.Forms.Application.DoEvents();


                            // ACTULIZAR EL FICHERO ACTUALIZARCONFIG SI SE DETECTA QUE EL EJECUTABLE ES MAS MODERNO
                            try
                            {
                                // Reads the file behind the running assembly to get its last write
                                // time.
                                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                                FileVersionInfo FileValues = FileVersionInfo.GetVersionInfo(assembly.Location);
                                FileInfo fi = new FileInfo(FileValues.FileName);


                                // An executable written after FechaActualizacion sets
                                // ActualizarConfig. The stored time then moves to one minute from
                                // now, later than the file's time, so the same executable does not
                                // trigger this again on the next start. The new values are
                                // persisted by the Save inside ActualizarParametros.
                                if (fi.LastWriteTime > JALRAZO.Properties.Settings.Default.FechaActualizacion)
                                {
                                    JALRAZO.Properties.Settings.Default.ActualizarConfig = true;
                                    JALRAZO.Properties.Settings.Default.FechaActualizacion = DateTime.Now.AddMinutes(1);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure here is only reported; startup carries on with the
                                // current flags.
                                MessageBox.Show(ex.Message, "ActualizarConfig");
                            }


                            // ACTUALIZAR PARAMETROS
                            if (JALRAZO.Properties.Settings.Default.ActualizarConfig)
                            {
                                // ActualizarParametros clears Rutas and ActualizarConfig and saves
                                // them, so the Rutas block just below is skipped when this has
                                // run.
                                ActualizarParametros();
                            }


                            // SINO NOS FALTAN CONFIGURACIONES LAS CARGAMOS
                            if (JALRAZO.Properties.Settings.Default.Rutas)
                            {
                                // The order matters: DefinirTablaNucleo makes sure the nucleo
                                // table and its columns exist before ComprobarConfiguracion loads
                                // rows into it. ComprobarConfiguracion clears Rutas when it
                                // finishes normally.
                                DefinirTablaNucleo();
                                ComprobarConfiguracion();
                            }



                            // Drives are mapped before the network check. Unlike the loop below, a
                            // failure here is not caught per row, so it ends this startup through
                            // the catch at the bottom of this branch.
                            foreach (DataRow item in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                            {
                                bool DirectorioEnRed = (bool)item["DirectorioEnRed"];
                                if (DirectorioEnRed)
                                {
                                    UDR.ConectarUnidadDeRed(item["UnidadRed"].ToString(), (bool)item["DirectorioEnRed"], item["rutadirtrabajo"].ToString(), (bool)item["UnidadRedPesistent"], item["UsuarioRed"].ToString(), item["ContraseñaRed"].ToString());
                                }
                            }


                            // Control de aceso a la red
                            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() && !JALRAZO.Properties.Settings.Default.InicioSesionSinRed)
                            {
                                // With no network and InicioSesionSinRed off, only this message is
                                // shown; no form is run and Main returns.
                                MessageBox.Show(JALRAZO.Properties.IdomaSettings.Default.M3Inicio_18,JALRAZO.Properties.IdomaSettings.Default.C3Inicio_18);
                            }
                            else
                            {

                                // Maps the drives again, but reports a failing row and continues
                                // with the next one.
                                foreach (DataRow item in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                                {
                                    try
                                    {
                                        bool DirectorioEnRed = (bool)item["DirectorioEnRed"];
                                        if (DirectorioEnRed)
                                        {
                                            UDR.ConectarUnidadDeRed(item["UnidadRed"].ToString(), (bool)item["DirectorioEnRed"], item["rutadirtrabajo"].ToString(), (bool)item["UnidadRedPesistent"], item["UsuarioRed"].ToString(), item["ContraseñaRed"].ToString());
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                        // Error text adds the module file that contains the
                                        // failing method.
                                        string ErrDetalles = ex.Message + "    Dll: " + ex.TargetSite.Module.FullyQualifiedName;
                                        MostrarMensaje(ErrDetalles, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ex.TargetSite.Name + "  -  " + ex.TargetSite.ToString(), false, ex);
                                    }
                                }



                                // COMPROBAR Si EL USUARIO ES VALIDO SIN CONTRASEÑA x metodo de objeto com

                                // LO VALIDAMOS POR CONTROL DE OBJETO COM
                                foreach (string usuarioObjetoCom in args)
                                {
                                    // For each argument, every row's folder is asked in turn. An
                                    // answer that is empty after trimming means the user is
                                    // accepted, and the first acceptance ends both loops.
                                    foreach (DataRow item in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                                    {
                                        DirectoryInfo DirNucleo = new DirectoryInfo(item["DirTrabajo"].ToString());

                                        if ((bool)item["DirectorioSeguridad"] && JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !item["rutadirtrabajo"].ToString().Equals(""))
                                        {
                                            //llamada a funcion individual de nucleo del directorio 
                                            DirNucleo = new DirectoryInfo(item["rutadirtrabajo"].ToString() + "\\");
                                        }

                                        // The argument is trimmed and upper-cased before being
                                        // sent, so the check does not depend on its case.
                                        string RespuestaAutenticacion = NUCLEO.autentificardesktopusuariosincontraseña(DirNucleo.FullName, usuarioObjetoCom.Trim().ToUpper()).ToString();
                                        if (RespuestaAutenticacion.Trim().Equals(""))
                                        {
                                            user = usuarioObjetoCom.Trim().ToUpper().ToString();
                                            // Stored in the settings object but not saved here.
                                            JALRAZO.Properties.Settings.Default.Usuario = usuarioObjetoCom.Trim().ToUpper().ToString();
                                            UsuarioValidadoSinContraseñaPorObjetoCom = true;
                                            break;
                                        }
                                    }

                                    // Exits the argument loop once the inner loop has accepted a
                                    // user.
                                    if (UsuarioValidadoSinContraseñaPorObjetoCom)
                                    {
                                        break;
                                    }
                                }



                                // COMROBARCION DE INGRESO

                                if (!UsuarioValidadoSinContraseñaPorObjetoCom)
                                {
                                    // ingreso mediante login
                                    if (new FormLogin().ShowDialog() == DialogResult.OK && LoginCorrecto)
                                    {
                                        // The language table is loaded only on the login path; the
                                        // path that accepts a user from an argument opens
                                        // FormDesktop without this step.
                                        CompilarMultilenguajeIdoma compilarMultiIdioma = new CompilarMultilenguajeIdoma();
                                        compilarMultiIdioma.CargarTablaIdioma();

                                        // Both branches open the same form; the administrator
                                        // branch tests LoginCorrecto again, which the enclosing
                                        // condition has already required.
                                        if (JALRAZO.Properties.Settings.Default.Administrador)
                                        {
                                            if (LoginCorrecto)

                                            { Application.Run(new FormDesktop()); }

                                        }
                                        else
                                        { Application.Run(new FormDesktop()); }
                                    }
                                }
                                else
                                {
                                    // Application.Run blocks until the desktop form closes, after
                                    // which Main returns.
                                    FormDesktop FD = new FormDesktop();
                                    Application.Run(FD);
                                }


                            }



                        }
                        catch (Exception err)
                        {

                            // Any failure in the normal startup ends up here; TargetSite supplies
                            // the module, method name and signature for the report.
                            string ErrDetalles = err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName;
                            MostrarMensaje(ErrDetalles, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
                        }
                    }
                    else
                    {
                        // RUTINA DE ACTUALIZAR
                        FormActualizar FAct = new FormActualizar();
                        // Shown non-modally so it stays visible while the update steps run; it is
                        // closed after them.
                        FAct.Show();


                        // Stays true unless the core supplied a domain user different from the
                        // current Windows user.
                        bool InicioNormal = true;

                        string PermiteDominioPerfil = "";
                        string UsuarioDominio = "";
                        string ContUsuarioDominio = "";

                        if (SePermiteCrearDirectoriosEnDominio)
                        {
                            string[] Separador = { "#DESKTOP#" };
                            // Splits into at most three parts: "DOM#DESKTOP#usr#DESKTOP#pw" gives
                            // "DOM", "usr" and "pw". Any further separators stay inside the third
                            // part. The length checks leave missing fields as empty strings.
                            string[] valores = ArgumentosSecurity.Split(Separador, 3, System.StringSplitOptions.None);
                            if (valores.Length > 0)
                            {
                                PermiteDominioPerfil = valores[0].ToString().Trim();
                            }
                            if (valores.Length > 1)
                            {
                                UsuarioDominio = valores[1].ToString().Trim();
                            }
                            if (valores.Length > 2)
                            {
                                ContUsuarioDominio = valores[2].ToString().Trim();
                            }
                            // Compared case-insensitively after trimming; a mismatch sends control
                            // to the security program instead of the installer.
                            if (!Environment.UserName.ToUpper().Trim().Equals(UsuarioDominio.ToUpper().Trim())) { InicioNormal = false; }
                        }


                        // On this branch the full core answer is passed as the argument and no
                        // flags are reset, so Actualizar stays true for the next start.
                        if (!InicioNormal && JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad)
                        {
                            IniciarNucleoSegurirad(ArgumentosSecurity);
                        }
                        else
                        {

                            // ACTUALIZAR POR WEB 
                            try
                            {
                                // Path of the installer copy in the temp folder; it stays empty if
                                // no copy is made.
                                string ActFile = "";

                                if (JALRAZO.Properties.Settings.Default.UpdateModuleFromWeb)
                                {
                                    // ACTUALIZAR DESDE INTERNET                    
                                    DirectoryInfo TMPDIR = new DirectoryInfo(System.IO.Path.GetTempPath());

                                    if (TMPDIR.Exists)
                                    {
                                        // The file name comes from NombreModuloDesktop, which
                                        // DefinirTablaNucleo and ActualizarParametros set to the
                                        // installer's name.
                                        ActFile = System.IO.Path.Combine(TMPDIR.FullName, JALRAZO.Properties.Settings.Default.NombreModuloDesktop);
                                        FileInfo ActFileInfo = new FileInfo(ActFile);

                                        try
                                        {
                                            // Any earlier copy is removed before downloading into
                                            // the same path.
                                            if (ActFileInfo.Exists)
                                            {
                                                System.IO.File.Delete(ActFileInfo.FullName);
                                            }

                                            WebClient Client = new WebClient();
                                            // DownloadFile blocks until the file is written and
                                            // throws on failure, which leads to the catch that
                                            // reports the error and resets the update flags.
                                            Client.DownloadFile("https://descargas.example/JalraZoMsi/" + JALRAZO.Properties.Settings.Default.NombreModuloDesktop, ActFileInfo.FullName);

                                            Process PInfoDesktop = new Process();
                                            // Unless replaced below, the downloaded installer file
                                            // itself is started.
                                            PInfoDesktop.StartInfo.FileName = ActFile;
                                            // When the domain user and password are both present
                                            // and NucleoEjecutables.exe exists next to the
                                            // program, that helper is started under those
                                            // credentials instead. The installer path is passed
                                            // with spaces replaced by "#DESKTOP#", so
                                            // "...\Nucleo.NET Setup.msi" arrives as the single
                                            // argument "...\Nucleo.NET#DESKTOP#Setup.msi".
                                            if (!UsuarioDominio.Equals("") && !ContUsuarioDominio.Equals(""))
                                            {
                                                FileInfo fi2 = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\NucleoEjecutables.exe");
                                                if (fi2.Exists)
                                                {
                                                    PInfoDesktop.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\NucleoEjecutables.exe";

                                                    PInfoDesktop.StartInfo.Arguments = ActFile.Replace(" ", "#DESKTOP#");
                                                    PInfoDesktop.StartInfo.UserName = UsuarioDominio;
                                                    string password = ContUsuarioDominio;
                                                    System.Security.SecureString sec_pass = new System.Security.SecureString();
                                                    // StartInfo.Password takes a SecureString, so the
                                                    // plain password is appended to one character by
                                                    // character.
                                                    foreach (char c in password) { sec_pass.AppendChar(c); }
                                                    PInfoDesktop.StartInfo.Password = sec_pass;
                                                    PInfoDesktop.StartInfo.Domain = PermiteDominioPerfil;
                                                    // Starting a process with explicit credentials
                                                    // requires UseShellExecute to be false.
                                                    PInfoDesktop.StartInfo.UseShellExecute = false;
                                                }
                                            }
                                            // Start does not wait; the installer runs on its own
                                            // while Main resets the flags and closes the update
                                            // form.
                                            PInfoDesktop.Start();
                                        }
                                        catch (Exception err)
                                        {
                                            // Builds the same frame-by-frame detail that
                                            // MostrarMensaje adds: file, method and position for
                                            // each stack frame.
                                            String err2 = err.Message + " ";

                                            StackTrace st = new StackTrace(err, true);
                                            foreach (StackFrame frame in st.GetFrames())
                                            {
                                                err2 += " Fichero: " + frame.GetFileName() +
                                                " metodo: " + frame.GetMethod().Name +
                                                " Line: " + frame.GetFileLineNumber() +
                                                " Column: " + frame.GetFileColumnNumber() + "\\";
                                            }


                                            MessageBox.Show(err2 + " https://descargas.example/JalraZoMsi/" + JALRAZO.Properties.Settings.Default.NombreModuloDesktop + " - " + ActFileInfo.FullName, "Error en Client.DownloadFile");

                                            // After a failed download the flags are cleared and
                                            // ActualizarConfig is set, so the next start takes the
                                            // normal path and refreshes the configuration instead
                                            // of trying the download again.
                                            JALRAZO.Properties.Settings.Default.Actualizar = false;
                                            JALRAZO.Properties.Settings.Default.UpdateModuleFromWeb = false;
                                            JALRAZO.Properties.Settings.Default.ActualizarConfig = true;
                                            JALRAZO.Properties.Settings.Default.Save();
                                        }


                                    }
                                }
                                else
                                {
                                    // ACTUALIZAR DESDE DIRECTORIO COMPARTIDO
                                    DirectoryInfo TMPDIR = new DirectoryInfo(System.IO.Path.GetTempPath());
                                    if (TMPDIR.Exists)
                                    {
                                        // Shared-folder update: each row's drive is mapped and its
                                        // folder resolved as in the normal path, then the folder
                                        // is searched for an ACTNUCLEO subfolder that holds the
                                        // installer.
                                        foreach (DataRow item in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                                        {
                                            bool DirectorioEnRed = (bool)item["DirectorioEnRed"];
                                            if (DirectorioEnRed)
                                            {
                                                UDR.ConectarUnidadDeRed(item["UnidadRed"].ToString(), (bool)item["DirectorioEnRed"], item["rutadirtrabajo"].ToString(), (bool)item["UnidadRedPesistent"], item["UsuarioRed"].ToString(), item["ContraseñaRed"].ToString());
                                            }

                                            DirectoryInfo DirNucleo = new DirectoryInfo(item["DirTrabajo"].ToString());

                                            if ((bool)item["DirectorioSeguridad"] && JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !item["rutadirtrabajo"].ToString().Equals(""))
                                            {
                                                //llamada a funcion individual de nucleo del directorio 
                                                DirNucleo = new DirectoryInfo(item["rutadirtrabajo"].ToString() + "\\");
                                            }

                                            // GetDirectories throws when the folder does not
                                            // exist; that ends the whole update in the catch
                                            // below, which resets the flags.
                                            DirectoryInfo[] ListaDir_Act = DirNucleo.GetDirectories("ACTNUCLEO");
                                            if (ListaDir_Act.Length > 0)
                                            {
                                                FileInfo origenExe = new FileInfo(ListaDir_Act[0].FullName + "\\" + JALRAZO.Properties.Settings.Default.NombreModuloDesktop);
                                                FileInfo destinoExe = new FileInfo(TMPDIR.FullName + "\\" + JALRAZO.Properties.Settings.Default.NombreModuloDesktop);

                                                // && binds before ||, so the copy happens when the
                                                // source exists and the temp copy is missing, or
                                                // when the source is newer than the temp copy. A
                                                // missing file reports a fixed earliest time, so a
                                                // missing source is never treated as newer.
                                                if (origenExe.Exists && !destinoExe.Exists
                                                    ||
                                                    origenExe.LastWriteTime > destinoExe.LastWriteTime
                                                    )
                                                {
                                                    ActFile = destinoExe.FullName;
                                                    // Overwrites the older temp copy before it is
                                                    // started.
                                                    System.IO.File.Copy(origenExe.FullName, destinoExe.FullName, true);

                                                    Process PInfoDesktop = new Process();
                                                    PInfoDesktop.StartInfo.FileName = ActFile;
                                                    if (!UsuarioDominio.Equals("") && !ContUsuarioDominio.Equals(""))
                                                    {
                                                        FileInfo fi2 = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\NucleoEjecutables.exe");
                                                        if (fi2.Exists)
                                                        {
                                                            PInfoDesktop.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\NucleoEjecutables.exe";

                                                            PInfoDesktop.StartInfo.Arguments = ActFile.Replace(" ", "#DESKTOP#");
                                                            PInfoDesktop.StartInfo.UserName = UsuarioDominio;
                                                            string password = ContUsuarioDominio;
                                                            System.Security.SecureString sec_pass = new System.Security.SecureString();
                                                            foreach (char c in password) { sec_pass.AppendChar(c); }
                                                            PInfoDesktop.StartInfo.Password = sec_pass;
                                                            PInfoDesktop.StartInfo.Domain = PermiteDominioPerfil;
                                                            PInfoDesktop.StartInfo.UseShellExecute = false;
                                                        }
                                                    }
                                                    PInfoDesktop.Start();





                                                    // Only the first row that produces a fresh copy has
                                                    // its installer started; later rows are not
                                                    // examined.
                                                    break;
                                                }
                                            }

                                        }


                                    }
                                }



                                // Reached after either branch, including a download failure whose
                                // catch did not rethrow. Update mode is switched off and
                                // ActualizarConfig is set, so the next start runs normally and
                                // calls ActualizarParametros.
                                JALRAZO.Properties.Settings.Default.Actualizar = false;
                                JALRAZO.Properties.Settings.Default.UpdateModuleFromWeb = false;
                                JALRAZO.Properties.Settings.Default.ActualizarConfig = true;
                                JALRAZO.Properties.Settings.Default.Save();

                            }
                            catch (Exception err)
                            {
                                // The same flag reset is made on failure, so a broken update does
                                // not repeat on every start.
                                JALRAZO.Properties.Settings.Default.Actualizar = false;
                                JALRAZO.Properties.Settings.Default.UpdateModuleFromWeb = false;
                                JALRAZO.Properties.Settings.Default.ActualizarConfig = true;
                                JALRAZO.Properties.Settings.Default.Save();

                                string ErrDetalles = err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName;
                                MostrarMensaje(ErrDetalles, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
                            }



                        }





                        // The update form closes and Main ends; an installer already started keeps
                        // running as a separate process.
                        FAct.Close();


                    }




                }
                else
                {
                    // Security mode with the same user name: NucleoSecuridad.exe is started with
                    // no arguments and this process ends.
                    IniciarNucleoSegurirad("");
                }

            





        }
        catch (Exception err)
        {
            // Catches failures outside the inner handlers, such as the USERNAME read or the
            // security hand-off, and reports them the same way.
            string ErrDetalles = err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName;
            MostrarMensaje(ErrDetalles, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
        }
    }

    /// <summary>
    /// Registered in Main for exceptions raised on the UI thread; it shows the message together
    /// with the module, namespace, stack trace and source.
    /// </summary>
    public static void WorkerThreadHandler2(object sender, ThreadExceptionEventArgs t)
    {
        try
        {
            // Building this text reads TargetSite and its type; if any of that throws, for example
            // when TargetSite is null, the catch shows the exception's full ToString instead.
            System.Windows.Forms.MessageBox.Show(t.Exception.Message + t.Exception.TargetSite.Module.Name.ToString() + "   " + t.Exception.TargetSite.ReflectedType.Namespace.ToString() + "   error: " + t.Exception.StackTrace + "   error: " + t.Exception.Source, "WorkerThreadHandler-Nucleo.NET - " + t.Exception.TargetSite.Name);
        }
        catch (Exception err)
        {
            System.Windows.Forms.MessageBox.Show(err.Message + " Error:" + err.ToString(), "Error WorkerThreadHandler2");
        }
    }

    /// <summary>
    /// Starts NucleoSecuridad.exe only if it exists at the relative name, which resolves against
    /// the current working directory. The process's working folder is set to the file's folder, and
    /// the call does not wait for the process to finish.
    /// </summary>
    public static void IniciarNucleoSegurirad(string argumentos)
    {
        try
        {
            FileInfo Ficheroseguridad = new FileInfo("NucleoSecuridad.exe");
            if (Ficheroseguridad.Exists)
            {
                System.Diagnostics.Process ProcessSecurity = new System.Diagnostics.Process();
                ProcessSecurity.StartInfo.FileName = "NucleoSecuridad.exe";
                // Blank or whitespace-only arguments are not passed, so the security program then
                // starts with none.
                if (!argumentos.Trim().Equals(""))
                {
                    ProcessSecurity.StartInfo.Arguments = argumentos;
                }
                ProcessSecurity.StartInfo.WorkingDirectory = Ficheroseguridad.Directory.FullName;
                ProcessSecurity.Start();
            }
        }
        catch (Exception err)
        {
            string ErrDetalles = err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName;
            MostrarMensaje(ErrDetalles, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
        }
    }


    /// <summary>
    /// Metodo para comprobar si el archivo de configuracion se encuentra instalado o no
    /// </summary>
    public static void ComprobarConfiguracion()
    {
        // Searches for a configuration in this order and stops at the first hit: XmlConfig in
        // TEMP, then in WINDIR, then in CommonAppDataPath, then any file starting with
        // "NucleoPWDesktopConfig", then any file starting with "Nucleo" under the folder two
        // levels above it. These five sources are used only while Citrix is false and are saved
        // into CommonAppDataPath. When Citrix is true, the USERPROFILE and CommonAppDataPath
        // copies are only loaded. If nothing is found, the configuration form is shown.
        try
        {
            // COMPROBACION EN LA CARPETA TEMP
            DirectoryInfo Dirinfo = new DirectoryInfo(Environment.GetEnvironmentVariable("TEMP"));
                String CAD = Dirinfo + "\\" + JALRAZO.Properties.Settings.Default.XmlConfig;

                // Files in TEMP and WINDIR are read with CargarConfiguracionNucleo, while the
                // CommonAppDataPath and shared files below use CargarConfiguracion.
                if (File.Exists(CAD) && !JALRAZO.Properties.Settings.Default.Citrix)
                {
                    XmlConfiguracion ConfignucleoFTEMP = new XmlConfiguracion();
                    ConfignucleoFTEMP.CargarConfiguracionNucleo(CAD);
                    // Writes the loaded data, together with the nucleo table, into the common
                    // application data folder.
                    ConfignucleoFTEMP.GuardarConfiguración(JALRAZO.Properties.Settings.Default.nucleo, System.Windows.Forms.Application.CommonAppDataPath.ToString());
                }
                else
                {
                    // COMPROBACION EN WINDOWS
                    Dirinfo = new DirectoryInfo(Environment.GetEnvironmentVariable("WINDIR"));
                    CAD = Dirinfo + "\\" + JALRAZO.Properties.Settings.Default.XmlConfig;

                    if (File.Exists(CAD) && !JALRAZO.Properties.Settings.Default.Citrix)
                    {
                        XmlConfiguracion ConfignucleoFTEMP = new XmlConfiguracion();
                        ConfignucleoFTEMP.CargarConfiguracionNucleo(CAD);
                        ConfignucleoFTEMP.GuardarConfiguración(JALRAZO.Properties.Settings.Default.nucleo, System.Windows.Forms.Application.CommonAppDataPath.ToString());
                    }
                    else
                    {

                        if (File.Exists(Application.CommonAppDataPath + "\\" + JALRAZO.Properties.Settings.Default.XmlConfig) && !JALRAZO.Properties.Settings.Default.Citrix)
                        {
                            XmlConfiguracion Configadmin = new XmlConfiguracion();
                            Configadmin.CargarConfiguracion(Application.CommonAppDataPath + "\\" + JALRAZO.Properties.Settings.Default.XmlConfig);
                            Configadmin.GuardarConfiguración(JALRAZO.Properties.Settings.Default.nucleo, System.Windows.Forms.Application.CommonAppDataPath.ToString());
                        }
                        else
                        {
                            DirectoryInfo Dirinfo2 = new DirectoryInfo(Application.CommonAppDataPath);
                            // CommonAppDataPath ends in a product and version folder, so
                            // Parent.Parent is the folder above the product, searched recursively;
                            // the first file returned is used.
                            FileInfo[] SharedFile = Dirinfo2.Parent.Parent.GetFiles("NucleoPWDesktopConfig*", System.IO.SearchOption.AllDirectories);

                            if (SharedFile.Length > 0 && !JALRAZO.Properties.Settings.Default.Citrix)
                            {
                                XmlConfiguracion Configadmin = new XmlConfiguracion();
                                Configadmin.CargarConfiguracion(SharedFile[0].FullName);
                                Configadmin.GuardarConfiguración(JALRAZO.Properties.Settings.Default.nucleo, System.Windows.Forms.Application.CommonAppDataPath.ToString());
                            }
                            else
                            {
                                // A wider name pattern is used as the last shared fallback before
                                // the per-user Citrix checks.
                                FileInfo[] SharedFile2 = Dirinfo2.Parent.Parent.GetFiles("Nucleo*", System.IO.SearchOption.AllDirectories);

                                if (SharedFile2.Length > 0 && !JALRAZO.Properties.Settings.Default.Citrix)
                                {
                                    XmlConfiguracion Configadmin = new XmlConfiguracion();
                                    Configadmin.CargarConfiguracion(SharedFile2[0].FullName);
                                    Configadmin.GuardarConfiguración(JALRAZO.Properties.Settings.Default.nucleo, System.Windows.Forms.Application.CommonAppDataPath.ToString());
                                }
                                else
                                {
                                    DirectoryInfo Dirinfo3 = new DirectoryInfo(Environment.GetEnvironmentVariable("USERPROFILE"));
                                    String CAD2 = Dirinfo3 + "\\" + JALRAZO.Properties.Settings.Default.XmlConfig;

                                    // This check and the next apply only when Citrix is true; the
                                    // file is loaded but not saved to common application data.
                                    if (File.Exists(CAD2) && JALRAZO.Properties.Settings.Default.Citrix)
                                    {
                                        XmlConfiguracion ConfignucleoFTEMP = new XmlConfiguracion();
                                        ConfignucleoFTEMP.CargarConfiguracionNucleo(CAD2);
                                    }
                                    else
                                    {
                                        DirectoryInfo Dirinfo4 = new DirectoryInfo(Application.CommonAppDataPath);
                                        String CAD3 = Dirinfo4 + "\\" + JALRAZO.Properties.Settings.Default.XmlConfig;

                                        if (File.Exists(CAD3) && JALRAZO.Properties.Settings.Default.Citrix)
                                        {
                                            XmlConfiguracion ConfignucleoFTEMP = new XmlConfiguracion();
                                            ConfignucleoFTEMP.CargarConfiguracionNucleo(CAD3);

                                        }
                                        else
                                        {
                                            // Reached when no source matches; the configuration
                                            // form is shown with the value 50.
                                            FormConfiguracion.ShowSplash(50);
                                        }
                                    }
                                }
                            }
                        }


                    }
                }

                // Rutas is cleared even when only the configuration form was shown, so Main does
                // not run this search again on later starts.
                JALRAZO.Properties.Settings.Default.Rutas = false;
                JALRAZO.Properties.Settings.Default.Save();


        }
        catch (Exception err)
        {
            string ErrDetalles = err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName;
            MostrarMensaje(ErrDetalles, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
            // On error the configuration form is shown, and Rutas stays set, so the search runs
            // again on the next start.
            FormConfiguracion.ShowSplash(50);
        }

    }

    /// <summary>
    /// Metodo para definir los datos de la tabla de rutas y las agrega si es necesario al archivo de configuracion
    /// </summary>
    public static void DefinirTablaNucleo()
    {

        // Builds the nucleo table schema only when the table is null. An existing table is left as
        // it is; ActualizarParametros adds newer columns to it through its own helper.
        try
        {

            if (JALRAZO.Properties.Settings.Default.nucleo == null)
            {
                // agregamos las columnas nuevas de la tabla
                JALRAZO.Properties.Settings.Default.nucleo = new System.Data.DataTable("nucleo");
                // Type.GetType with the full type name gives the same type as typeof(string).
                System.Data.DataColumn dataColumnNomejec = new System.Data.DataColumn("nomejec", System.Type.GetType("System.String"));
                System.Data.DataColumn dataColumnEjecnucleo = new System.Data.DataColumn("ejecnucleo", System.Type.GetType("System.String"));
                System.Data.DataColumn dataColumnNomempresa = new System.Data.DataColumn("nomempresa", System.Type.GetType("System.String"));
                System.Data.DataColumn dataColumnMostrar = new System.Data.DataColumn("mostrar", System.Type.GetType("System.Boolean"));
                // The boolean columns get defaults because Main casts them directly with (bool); a
                // new row without a value would otherwise hold DBNull, and that cast would throw.
                dataColumnMostrar.DefaultValue = true;

                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnNomejec);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnEjecnucleo);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnNomempresa);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnMostrar);


                System.Data.DataColumn dataColumnDirTrabajo = new System.Data.DataColumn("DirTrabajo", System.Type.GetType("System.String"));
                System.Data.DataColumn dataColumnUnidadRed = new System.Data.DataColumn("UnidadRed", System.Type.GetType("System.String"));
                // Main reads this column by this exact spelling, so renaming it here would break
                // every lookup of the column.
                System.Data.DataColumn dataColumnUnidadRedPersistemt = new System.Data.DataColumn("UnidadRedPesistent", System.Type.GetType("System.Boolean"));
                dataColumnUnidadRedPersistemt.DefaultValue = true;

                System.Data.DataColumn dataColumnDirectorioEnRed = new System.Data.DataColumn("DirectorioEnRed", System.Type.GetType("System.Boolean"));
                dataColumnDirectorioEnRed.DefaultValue = false;
                System.Data.DataColumn dataColumnUsuarioRed = new System.Data.DataColumn("UsuarioRed", System.Type.GetType("System.String"));

                // Main reads the stored network password by this column name when mapping drives.
                System.Data.DataColumn dataColumnContraseñaRed = new System.Data.DataColumn("ContraseñaRed", System.Type.GetType("System.String"));
                System.Data.DataColumn dataColumnrutadirtrabajo = new System.Data.DataColumn("rutadirtrabajo", System.Type.GetType("System.String"));
                System.Data.DataColumn dataColumnMantenerUnidadRed = new System.Data.DataColumn("MantenerUnidadRed", System.Type.GetType("System.Boolean"));
                dataColumnMantenerUnidadRed.DefaultValue = true;
                System.Data.DataColumn dataColumnMostrarInforme = new System.Data.DataColumn("MostrarInforme", System.Type.GetType("System.Boolean"));
                dataColumnMostrarInforme.DefaultValue = false;
                System.Data.DataColumn dataColumnLanzarEjecutablee = new System.Data.DataColumn("LanzarEjecutable", System.Type.GetType("System.String"));
                System.Data.DataColumn dataColumnNombreMultiempresa = new System.Data.DataColumn("NombreMultiempresa", System.Type.GetType("System.String"));

                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnDirTrabajo);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnUnidadRed);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnUnidadRedPersistemt);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnDirectorioEnRed);

                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnUsuarioRed);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnContraseñaRed);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnrutadirtrabajo);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnMantenerUnidadRed);

                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnMostrarInforme);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnLanzarEjecutablee);
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnNombreMultiempresa);

                System.Data.DataColumn dataColumnUsuarioMultiempresa = new System.Data.DataColumn("UsuarioMultiempresa", System.Type.GetType("System.String"));
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnUsuarioMultiempresa);

                System.Data.DataColumn dataColumnDirectorioSeguridad = new System.Data.DataColumn("DirectorioSeguridad", System.Type.GetType("System.Boolean"));
                dataColumnDirectorioSeguridad.DefaultValue = false;
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnDirectorioSeguridad);

                System.Data.DataColumn dataColumnVisibleMultiempresa = new System.Data.DataColumn("VisibleMultiempresa", System.Type.GetType("System.Boolean"));
                dataColumnVisibleMultiempresa.DefaultValue = false;
                JALRAZO.Properties.Settings.Default.nucleo.Columns.Add(dataColumnVisibleMultiempresa);                

                // Saved right after creation so the schema persists even if a later startup step
                // fails.
                JALRAZO.Properties.Settings.Default.Save();


            }

            // Set on every call, whether or not the table existed; the update routine builds the
            // installer path from it, and the Save in ComprobarConfiguracion persists it.
            JALRAZO.Properties.Settings.Default.NombreModuloDesktop = "Nucleo.NET Setup.msi";



        }
        catch (Exception err)
        {
            string ErrDetalles = err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName;
            MostrarMensaje(ErrDetalles, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
        }

    }



    /// <summary>
    /// Rutina para actualizar el archivo de configuración del .exe del modulo principal
    /// </summary>
    public static void ActualizarParametros()
    {

        // Runs when ActualizarConfig is set. It makes sure the table is loaded, upgrades its
        // columns and rows through ActualizarConfiguracionModulo, then resets the flags and saves
        // all three settings classes.
        try
        {

            ActualizarConfiguracionModulo ActualizarConfigModulo = new ActualizarConfiguracionModulo();


            // Without a table the column upgrade would have nothing to act on, so the schema is
            // built and a configuration is loaded first.
            if (JALRAZO.Properties.Settings.Default.nucleo == null)
            {
                DefinirTablaNucleo();
                ComprobarConfiguracion();
            }


            // PROGRAMACION DE MODIFICACIONES DE PARAMETROS - ACTUALIZAR_CONFIG
            //para cada versioner la tabla de nucleo actualizada
            ActualizarConfigModulo.AgregarColumnasTablaNucleoCongiguracion();
            // The row update gets the COM core object, which must already exist; Main creates it
            // before this can run.
            ActualizarConfigModulo.LineasTablaNucleoConfiguracion(NUCLEO);

            // Cleared here and saved below, so Main skips its own DefinirTablaNucleo and
            // ComprobarConfiguracion step right after this method returns.
            JALRAZO.Properties.Settings.Default.Rutas = false;


            try
            {
                // Any failure in this call is ignored, so it cannot stop the settings update.
                MobillingClient Cliente = new MobillingClient();
                Cliente.RegistrarContenedor("", true, false);
            }
            catch
            {

            }

            JALRAZO.Properties.Settings.Default.NombreModuloDesktop = "Nucleo.NET Setup.msi";

            //Esta solo por si acaso se actualiza config y actualizarsoftware y nos olvidamos de poner esta a false
            JALRAZO.Properties.Settings.Default.ActualizarConfig = false;

            // Reset to "Normal" on every configuration update.
            JALRAZO.Properties.Settings.Default.TamañoNucleo = "Normal";
            // All three settings classes are saved, so the flags and values set above persist for
            // the next start.
            JALRAZO.Properties.Settings.Default.Save();
            JALRAZO.Properties.IdomaSettings.Default.Save();
            JALRAZO.Properties.TextoFiltrosSettings.Default.Save();


        }
        catch (Exception err)
        {
            string ErrDetalles = err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName;
            MostrarMensaje(ErrDetalles, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
        }
    }

    /// <summary>
    /// Crear los datos iniciales que necesita Nucleo para establecer la informacion del usuario guardada en el fichero de configuracion
    /// </summary>
    /// <param name="currentVersion"></param>
    private static void copyLastUserConfig(Version currentVersion)
    {
        // The user config path has the form parent folder, version folder, user.config. The method
        // picks the most recently created sibling of the parent folder and copies its whole tree
        // into the parent, overwriting files with the same relative path. Any failure is swallowed
        // and the current config is left as it is.
        try
        {
            // ruta completa del fichero de configuración, incluida la versión. con lo cual primero obtengo el directorio de esa versión concreta y segundo, utilizo el directorio padre, quitandole la version del numero
            DirectoryInfo currentVersionConfigFileDir = new FileInfo(System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath).Directory;
            // Directory is null only for a path without a folder part; nothing is copied then.
            if (currentVersionConfigFileDir == null)
            {
                return;
            }

            // if user config folder not exist, create it  
            if (!currentVersionConfigFileDir.Exists)
            {
                // Created so the folder chain exists before the copy writes into its parent.
                Directory.CreateDirectory(currentVersionConfigFileDir.FullName);
            }

            // Excludes the current parent folder by name, then takes the newest remaining folder
            // by creation time; the result is null when there is none.
            var lastVersionConfigDir = currentVersionConfigFileDir.Parent.Parent.GetDirectories()
                .Where(dir => dir.Name != currentVersionConfigFileDir.Parent.Name)
                .OrderByDescending(dir => dir.CreationTime)
                .FirstOrDefault();

            // si el directorio de configuracion no existe NO HACE NADA copyLastUserConfig
            if (lastVersionConfigDir != null)
            {
                // Copies into the parent, not the version folder, so each source version folder
                // lands beside the current one.
                CopyAll(lastVersionConfigDir.FullName, currentVersionConfigFileDir.Parent.FullName);
            }
            // yp no hay ficheros de configuraciones se mantiene el fichero de configuracion que tenemos actualmente
        }
        catch (Exception)
        {
        }
    }

    /// copia todo lo que se encuentra en el directorio SourcePath al directorio DestinationPath
    private static void CopyAll(string SourcePath, string DestinationPath)
    {
        //Now Create all of the directories  
        string[] lstrDirectories = Directory.GetDirectories(SourcePath, "*.*", SearchOption.AllDirectories);
        // Recreates every subfolder first so the file copies below always have a target folder;
        // the two phases run in sequence, and the items within each phase run in parallel.
        System.Threading.Tasks.Parallel.ForEach(lstrDirectories, dirPath =>
        {
            // Replace swaps every occurrence of SourcePath in the string: with source S, "S\1.0"
            // becomes "D\1.0" under destination D.
            Directory.CreateDirectory(dirPath.Replace(SourcePath, DestinationPath));
        });

        //Copy all the files  
        String[] lstrFiles = Directory.GetFiles(SourcePath, "*.*", SearchOption.AllDirectories);
        // Files overwrite existing ones at the mapped path, so the source folder's copies always
        // win.
        System.Threading.Tasks.Parallel.ForEach(lstrFiles, newPath =>
        {
            File.Copy(newPath, newPath.Replace(SourcePath, DestinationPath), true);
        });
    }

    /// <summary>
    /// Muestra los mensajes de error
    /// </summary>
    /// <param name="msj"></param>
    /// <param name="title"></param>
    public static void MostrarMensaje(string msj, string title, bool cerrar, Exception ex)
    {
        // Appends each stack frame's file, method and position to the message. Any failure while
        // reading frames is ignored, so the dialog is still shown.
        try
        {
            if (ex != null)
            {
                StackTrace st = new StackTrace(ex, true);
                foreach (StackFrame frame in st.GetFrames())
                {
                    msj += " Fichero: " + frame.GetFileName() +
                    " metodo: " + frame.GetMethod().Name +
                    " Line: " + frame.GetFileLineNumber() +
                    " Column: " + frame.GetFileColumnNumber() + "\\";
                }
            }
        }
        catch
        {

        }


        try
        {
            // Shown with the Question icon; the cerrar argument is not read here.
            System.Windows.Forms.MessageBox.Show(msj, title, MessageBoxButtons.OK, MessageBoxIcon.Question);

        }
        catch (Exception)
        {
            // If the dialog itself throws, the method calls itself again with text rebuilt from
            // ex.
            MostrarMensaje(ex.Message + "    Dll: " + ex.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ex.TargetSite.Name + "  -  " + ex.TargetSite.ToString(), false, ex);
        }
    }

    /// <summary>
    /// XML-serialised container with a list of IERSSCONFIG entries and four text fields that start
    /// empty rather than null.
    /// </summary>
    [Serializable()]
    public class ConfigRssXml
    {
        public List<IERSSCONFIG> results;
        public string RUTA = string.Empty;
        public string nombre = string.Empty;
        public string email = string.Empty;
        public string EMPRESA = string.Empty;
    }

    public sealed class ManagerRSS
    {
        /// <summary>
        /// Serialises the object to pfilename, creating or overwriting the file. Errors are
        /// reported through the outer class's MostrarMensaje, which this nested class can call
        /// directly, and are not rethrown.
        /// </summary>
        public static void Save(ConfigRssXml query, string pfilename)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer _xs = new System.Xml.Serialization.XmlSerializer(typeof(ConfigRssXml));
                using (StreamWriter writer = new StreamWriter(pfilename))
                    _xs.Serialize(writer, query);
            }
            catch (Exception err)
            {
                MostrarMensaje(err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
            }
        }


    }

    [Serializable()]
    public class IERSSCONFIG
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild instances.
        /// </summary>
        public IERSSCONFIG() { }
        /// <summary>
        /// Stores all six values as given; every field is a string, including the sizes and times.
        /// </summary>
        public IERSSCONFIG(string _url, string _size, string _lastAccessTime, string _lastModifiedTime, string _expireTime, string _filename)
        {
            url = _url;
            size = _size;
            lastAccessTime = _lastAccessTime;
            lastModifiedTime = _lastModifiedTime;
            expireTime = _expireTime;
            filename = _filename;
        }

        public string url;
        public string size;
        public string lastAccessTime;
        public string lastModifiedTime;
        public string expireTime;
        public string filename;
    }

    /// <summary>
    /// Shared static list that starts empty.
    /// </summary>
    public static List<CambiarPassWord> PassCall = new List<CambiarPassWord>();

    //idioma mundial
    public static int Idioma = 1;

    public static Multiidioma MI = new Multiidioma();
}
}
