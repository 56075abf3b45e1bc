/*
 * Keeps the nucleo settings table up to date and then uses nucleoinit to choose each row's work
 * folder. AgregarColumnasTablaNucleoCongiguracion must run first, because
 * LineasTablaNucleoConfiguracion reads DirTrabajo, DirectorioEnRed, DirectorioSeguridad,
 * rutadirtrabajo and nomejec by name. If any of these columns is missing, every row fails inside
 * its own catch and nothing changes. Both methods work on Properties.Settings.Default: the first
 * copies its single network values into the new per-row columns, and the second writes Idioma and
 * DirectorioDeSeguridad back. The Netapi32 imports are used only for the domain check in the
 * second method.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace JALRAZO
{
    /// <summary>
    /// Migrates the columns of the nucleo settings table, and sets the language and fills each row's
    /// secure folder from nucleoinit. Nothing here calls Save, so changes stay in memory.
    /// </summary>
    class ActualizarConfiguracionModulo
    {
        /// <summary>
        /// Agregar campos en tabla Nucleo de configuracion
        /// </summary>
        public void AgregarColumnasTablaNucleoCongiguracion()
        {
            try
            {

                // Only DirTrabajo is checked before all eleven columns below are added. If it
                // already exists, the whole block is skipped. If it is absent while one of the
                // other ten exists, Add throws, the catch shows the message, and only the columns
                // added before that one remain.
                if (!Properties.Settings.Default.nucleo.Columns.Contains("DirTrabajo"))
                {
                    System.Data.DataColumn _dirTrabajo = new System.Data.DataColumn("DirTrabajo", System.Type.GetType("System.String"));

                    System.Data.DataColumn _unidadRed = new System.Data.DataColumn("UnidadRed", System.Type.GetType("System.String"));

                    System.Data.DataColumn _unidadRedPersistente = new System.Data.DataColumn("UnidadRedPesistent", System.Type.GetType("System.Boolean"));
                    _unidadRedPersistente.DefaultValue = true;

                    System.Data.DataColumn _DirectorioEnRed = new System.Data.DataColumn("DirectorioEnRed", System.Type.GetType("System.Boolean"));
                    _DirectorioEnRed.DefaultValue = false;

                    System.Data.DataColumn _UsuarioRed = new System.Data.DataColumn("UsuarioRed", System.Type.GetType("System.String"));

                    System.Data.DataColumn _ContraseñaRed = new System.Data.DataColumn("ContraseñaRed", System.Type.GetType("System.String"));

                    System.Data.DataColumn _rutadirtrabajo = new System.Data.DataColumn("rutadirtrabajo", System.Type.GetType("System.String"));

                    System.Data.DataColumn _MantenerConexionVivaUnidadRed = new System.Data.DataColumn("MantenerUnidadRed", System.Type.GetType("System.Boolean"));
                    _MantenerConexionVivaUnidadRed.DefaultValue = true;

                    System.Data.DataColumn _MostrarInforme = new System.Data.DataColumn("MostrarInforme", System.Type.GetType("System.Boolean"));
                    _MostrarInforme.DefaultValue = false;

                    System.Data.DataColumn _lanzarEjecutable = new System.Data.DataColumn("LanzarEjecutable", System.Type.GetType("System.String"));

                    System.Data.DataColumn _nombre = new System.Data.DataColumn("NombreMultiempresa", System.Type.GetType("System.String"));

                    Properties.Settings.Default.nucleo.Columns.Add(_dirTrabajo);
                    Properties.Settings.Default.nucleo.Columns.Add(_unidadRed);
                    Properties.Settings.Default.nucleo.Columns.Add(_unidadRedPersistente);
                    Properties.Settings.Default.nucleo.Columns.Add(_DirectorioEnRed);
                    Properties.Settings.Default.nucleo.Columns.Add(_UsuarioRed);
                    Properties.Settings.Default.nucleo.Columns.Add(_ContraseñaRed);
                    Properties.Settings.Default.nucleo.Columns.Add(_rutadirtrabajo);
                    Properties.Settings.Default.nucleo.Columns.Add(_MantenerConexionVivaUnidadRed);
                    Properties.Settings.Default.nucleo.Columns.Add(_MostrarInforme);
                    Properties.Settings.Default.nucleo.Columns.Add(_lanzarEjecutable);
                    Properties.Settings.Default.nucleo.Columns.Add(_nombre);

                    // Existing rows get the values of the matching settings, so their
                    // configuration carries over into the new columns. MostrarInforme,
                    // LanzarEjecutable and NombreMultiempresa are not copied and keep their column
                    // defaults.
                    foreach (System.Data.DataRow item in Properties.Settings.Default.nucleo.Rows)
                    {
                        // A trailing backslash is appended, so a DirTrabajo setting of C:\Trabajo
                        // is stored in the row as C:\Trabajo\.
                        item["DirTrabajo"] = Properties.Settings.Default.DirTrabajo + "\\";
                        item["UnidadRed"] = Properties.Settings.Default.UnidadRed;
                        item["UnidadRedPesistent"] = Properties.Settings.Default.UnidadRedPesistent;
                        item["DirectorioEnRed"] = Properties.Settings.Default.DirectorioEnRed;
                        item["UsuarioRed"] = Properties.Settings.Default.UsuarioRed;
                        item["ContraseñaRed"] = Properties.Settings.Default.ContraseñaRed;
                        item["rutadirtrabajo"] = Properties.Settings.Default.rutadirtrabajo;
                        item["MantenerUnidadRed"] = Properties.Settings.Default.MantenerUnidadRed;

                    }
                }

                // Each later column has its own check, so repeated calls never add it twice,
                // whatever happened to the block above.
                if (!Properties.Settings.Default.nucleo.Columns.Contains("UsuarioMultiempresa"))
                {
                    System.Data.DataColumn _usuarioMultiempresa = new System.Data.DataColumn("UsuarioMultiempresa", System.Type.GetType("System.String"));
                    Properties.Settings.Default.nucleo.Columns.Add(_usuarioMultiempresa);
                }


                //ACtivar o desactivar el direcotrio
                if (!Properties.Settings.Default.nucleo.Columns.Contains("DirectorioSeguridad"))
                {
                    // With the default of false, rows keep using DirTrabajo until
                    // LineasTablaNucleoConfiguracion switches the secure folder on for them.
                    System.Data.DataColumn _directorioSeguridad = new System.Data.DataColumn("DirectorioSeguridad", System.Type.GetType("System.Boolean"));
                    _directorioSeguridad.DefaultValue = false;
                    Properties.Settings.Default.nucleo.Columns.Add(_directorioSeguridad);

                }




                //ACtivar o desactivar el acceso a la multiempresa


                if (!Properties.Settings.Default.nucleo.Columns.Contains("VisibleMultiempresa"))
                {
                    System.Data.DataColumn _visibleMultiempresa = new System.Data.DataColumn("VisibleMultiempresa", System.Type.GetType("System.Boolean"));
                    _visibleMultiempresa.DefaultValue = false;
                    Properties.Settings.Default.nucleo.Columns.Add(_visibleMultiempresa);
                }

            }catch(Exception e){
                System.Windows.Forms.MessageBox.Show(e.Message,"AgregarColumnasTablaNucleoCongiguracion");
            }

        }

        /// <summary>
        /// For each nucleo row, sends the row's work folder and executable name to
        /// NUCLEO.actualizarparamatros. It then reads the language and an optional secure folder
        /// from the reply.
        /// </summary>
        public void LineasTablaNucleoConfiguracion(nucleoinit.nucleoinitClass NUCLEO)
        {
            try
            {

                string dir_nucleo;
                bool directorioEnRed;
                string clausula;
                string[] separar;
                string EXENombre;
                string informe;
                bool EnDominio;
                
               
                //Recorremos las lineas de Nucleo
                foreach (System.Data.DataRow fila in Properties.Settings.Default.nucleo.Rows)
                {

                    // Any exception in one row, such as a missing column, a failed cast or an
                    // unparsable language number, is swallowed and the loop moves on to the next
                    // row.
                    try
                    {
                        dir_nucleo =  fila["DirTrabajo"].ToString();


                        directorioEnRed = (bool)fila["DirectorioEnRed"];

                        //comparamos con el directorio seguro que esta activo 
                        if (((bool)fila["DirectorioSeguridad"]) && Properties.Settings.Default.DirectorioDeSeguridad && !fila["rutadirtrabajo"].ToString().Equals(""))
                        {
                            // The secure folder replaces DirTrabajo only when three conditions
                            // hold: the row flag is set, the global DirectorioDeSeguridad setting
                            // is set, and rutadirtrabajo is not empty. The backslash is added here
                            // because the folder is stored trimmed and without one.
                            dir_nucleo = fila["rutadirtrabajo"].ToString()+ "\\";
                           
                        }




                        //comparamos la clausula con en fichero ejecutable
                        clausula = fila["nomejec"].ToString();

                        //comparamos poniendo la clausula en mayuscula
                        separar = clausula.Split(".".ToCharArray());

                        //copiamos el nombre del ejecutable en mayuscula para compararlo
                        EXENombre = separar[0].ToUpper().Trim();

                        //ejecutamos la funcion en la dll:nucleoinitClass para obtener el idioma y en el controlador
                        informe = System.Convert.ToString(NUCLEO.actualizarparamatros(dir_nucleo, "", EXENombre));



                        //Si contiene algun caracter ejecutamos sino es que no hay error y hemos encontrado su validez
                        if (!informe.ToUpper().Contains("ERROR"))
                        {
                            
                            //creamos el separador para luego capturar la resupesta del servidor
                            string[] dosElementos = { "#DESKTOP#" };

                            //concatenamos la respuesta en dos elementos
                            string[] dato = informe.Split(dosElementos, 2, StringSplitOptions.None);

                            //de la respuesta capturamos el idioma
                            Properties.Settings.Default.Idioma = int.Parse(dato[0].ToString());


                            // At this point the reply has no ERROR text, in any case. It has been
                            // split at its first #DESKTOP#: for example, 2#DESKTOP#X:\Datos gives
                            // Idioma 2 and X:\Datos. A reply without the marker gives a single
                            // element. The executable name sent was nomejec up to its first dot,
                            // upper-cased and trimmed, so nucleo.exe becomes NUCLEO.
                            EnDominio=false;


                            //Verificamos si se está en un dominio microsoft.
                            ActualizarConfiguracionModulo.NetJoinStatus status = ActualizarConfiguracionModulo.NetJoinStatus.NetSetupUnknownStatus;
                            IntPtr pDomain = IntPtr.Zero;
                            // Passing null as the server queries the local computer. The buffer
                            // returned in pDomain is released straight away, whatever the result
                            // code.
                            int result = NetGetJoinInformation(null, out pDomain, out status);
                            if (pDomain != IntPtr.Zero)
                            {
                                NetApiBufferFree(pDomain);
                            }
                            if (result == ErrorSuccess)
                            {
                                // Only NetSetupDomainName counts as being in a domain. Workgroup,
                                // unjoined and unknown statuses give false.
                                if (status == ActualizarConfiguracionModulo.NetJoinStatus.NetSetupDomainName)
                                {
                                    EnDominio = true;
                                }
                                else
                                {
                                    EnDominio = false;
                                }
                            }
                            else
                            {
                                // If the query itself fails, the machine is treated as being in a
                                // domain, so a folder in the reply is still applied.
                                EnDominio = true;
                            }

                            //Si el directorio del devuelve el sistema no es nulo ni vacio habilitamos su uso y pasamos el valor a variable silenciosa
                            if (dato.Length > 1 && !dato[1].ToString().Trim().Equals("") && EnDominio!=false)
                            {
                                //Sobscribimos las variables con la silenciosa
                                fila["DirectorioSeguridad"] = true;
                                // The row takes the folder from the reply and the global flag is
                                // switched on. On the next call, the check before the nucleoinit
                                // request therefore sends this folder instead of DirTrabajo.
                                fila["rutadirtrabajo"] = dato[1].ToString().Trim();
                                Properties.Settings.Default.DirectorioDeSeguridad = true;


                            }
                            else
                            {
                                // A reply with no folder or a blank one, or a machine outside a
                                // domain, turns off only this row's flag. rutadirtrabajo and the
                                // global DirectorioDeSeguridad keep their values.
                                fila["DirectorioSeguridad"] = false;
                            }

                        }
                    }catch
                    {}

                }

            }
            catch (Exception ex)
            {
                // Only errors outside the per-row handling reach here, for example failing to read
                // the nucleo table itself.
                System.Windows.Forms.MessageBox.Show(ex.Message, "LineasTablaNucleoConfiguracion");

            }


        }



        /// <summary>
        /// Win32 call that reports whether the computer is joined to a domain, to a workgroup or to
        /// neither. The name buffer it returns must be released with NetApiBufferFree.
        /// </summary>
        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int NetGetJoinInformation(string server, out IntPtr domain, out NetJoinStatus status);

        [DllImport("Netapi32.dll")]
        public static extern int NetApiBufferFree(IntPtr Buffer);

        /// <summary>
        /// Values follow the order of the Win32 NETSETUP_JOIN_STATUS enumeration, starting at 0, so
        /// the integer written by the native call maps directly onto these names.
        /// </summary>
        public enum NetJoinStatus
        {
            NetSetupUnknownStatus = 0,
            NetSetupUnjoined,
            NetSetupWorkgroupName,
            NetSetupDomainName
        }
        /// <summary>
        /// Return code that Netapi32 uses for success.
        /// </summary>
        public const int ErrorSuccess = 0;
    }
}
