/*
 * Saves and reloads a list of executables and their working directories, kept in the DataTable
 * Settings.Default.nucleo. GuardarConfiguración wraps a table in IECacheQuery, and Manager.Save
 * writes it with XmlSerializer. CargarConfiguracion reads that format back.
 * CargarConfiguracionNucleo reads a DataSet XML whose rows sit in table "f_w". Both loaders add
 * rows only through AgregarNuevaLinea, AgregarNuevaLineaSeguridadNucleo or Rows.Add, and never
 * clear the table, so loading appends; the settings are saved only by the Settings.Default.Save
 * call at the end of each loader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Serialization;
using JALRAZO.Properties;
using System.Windows.Forms;

namespace JALRAZO
{
    public class XmlConfiguracion
    {
        #region -- GUARDAR

        /// <summary>
        /// The file name comes from the XmlConfig setting and is joined to ruta with a backslash,
        /// so ruta should not end in one. Exceptions thrown here are ignored; write errors are
        /// reported by Manager.Save's own message box.
        /// </summary>
        public void GuardarConfiguración(DataTable nucleo, string ruta)
        {
            string lfichero = "";
            try
            {
                IECacheQuery query = new IECacheQuery();
                query.nucleo = nucleo;
                lfichero = JALRAZO.Properties.Settings.Default.XmlConfig;

                Manager.Save(query, ruta + "\\" + lfichero);
            }
            catch (System.Exception)
            {
            }
        }

        #endregion
        #region == CARGAR

        public void CargarConfiguracion(string fichero)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(IECacheQuery));
                object tmpObject;
                using (StreamReader reader = new StreamReader(fichero))
                    tmpObject = serializer.Deserialize(reader);

                // DirTrabajo is copied to the settings before the branch, so even a file-level
                // entry with an empty path still updates it.
                Settings.Default.DirTrabajo = (tmpObject as IECacheQuery).DirTrabajo;
                Settings.Default.Rutas = false;
                //NIVEL FICHERO
                if ((tmpObject as IECacheQuery).nucleo == null && (tmpObject as IECacheQuery).EjecNucleo != null)
                {
                    // File-level format: there is no table, only one executable, and a row is
                    // added only when DirTrabajo is not empty.
                    if (!(tmpObject as IECacheQuery).DirTrabajo.ToString().Equals(""))
                    {
                        AgregarNuevaLinea((tmpObject as IECacheQuery).DirTrabajo, (tmpObject as IECacheQuery).EjecNucleo, "");
                    }
                }
                else
                {
                    //NIVEL NUCLEO
                    foreach (DataRow dr in (tmpObject as IECacheQuery).nucleo.Rows)
                    {
                        // The presence of a DirTrabajo column marks a full saved row, which is
                        // copied by position through ItemArray, so its column order must match
                        // Settings.Default.nucleo. Other rows keep only ejecnucleo and are rebuilt
                        // against the file-level DirTrabajo.
                        if (dr.Table.Columns.Contains("DirTrabajo"))
                            Settings.Default.nucleo.Rows.Add(dr.ItemArray);
                        else
                            AgregarNuevaLinea((tmpObject as IECacheQuery).DirTrabajo, dr["ejecnucleo"].ToString(), "");
                    }

                    try
                    {
                        Settings.Default.DirTrabajo = (tmpObject as IECacheQuery).DirTrabajo;
                    }
                    catch
                    {
                    }
                }

                Settings.Default.Save();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "GuardarConfiguración");
            }
        }

        public void CargarConfiguracionNucleo(string fichero)
        {
            try
            {
                #region == EXTRAIGO DATOS ==

                DataSet ds = new DataSet("ds");

                TextReader txtReader = new StreamReader(fichero);
                // Every "xsd:date" type in the embedded schema becomes "xsd:string", so date
                // columns load as raw text and ReadXml does not fail on values that are not valid
                // dates; "xsd:dateTime" is left as it is.
                string xmlString = txtReader.ReadToEnd().Replace("\"xsd:date\"", "\"xsd:string\"");
                txtReader.Close();

                NameTable nt = new NameTable();
                XmlNamespaceManager nsmng = new XmlNamespaceManager(nt);
                XmlParserContext context = new XmlParserContext(null, nsmng, null,  XmlSpace.None);
                // The XML is parsed from the edited string, not from the file, so the xsd:date
                // replacement above takes effect.
                XmlTextReader reader = new XmlTextReader(xmlString,  XmlNodeType.Element, context);

                ds.ReadXml(reader);

                // If the document has no "f_w" table, dt is null, and the loop throws into the
                // catch below, which shows the message.
                DataTable dt = ds.Tables["f_w"];

                foreach (DataRow dr in dt.Rows)
                {
                    // Rows with a non-empty DIRSEGURIDAD take the security path. All others use
                    // RUTA, which DirectoryInfo turns into a full path; a relative path resolves
                    // against the process's current directory.
                    if (dr.Table.Columns.Contains("DIRSEGURIDAD") && !dr["DIRSEGURIDAD"].ToString().Equals(""))
                        AgregarNuevaLineaSeguridadNucleo(dr["DIRSEGURIDAD"].ToString(), dr["EJECUTABLE"].ToString(), dr["EMPRESA"].ToString());
                    else
                    {
                        DirectoryInfo directorioCONTAPLUS = new DirectoryInfo(dr["RUTA"].ToString());
                        if (dr.Table.Columns.Contains("EMPRESA") && !dr["EMPRESA"].ToString().Equals(""))
                            AgregarNuevaLinea(directorioCONTAPLUS.FullName, dr["EJECUTABLE"].ToString(), dr["EMPRESA"].ToString());
                        else
                            AgregarNuevaLinea(directorioCONTAPLUS.FullName, dr["EJECUTABLE"].ToString(), "");
                    }
                }

                Settings.Default.Save();

                #endregion
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "GuardarConfiguraciónNucleo");
            }
        }

        #endregion

        #region == FUNCIONES AUXILIARES


        /// <summary>
        /// Stores ruta unchanged in both DirTrabajo and rutadirtrabajo, with no trailing backslash
        /// and no network-drive check. It skips the Multiempresa check but sets the global
        /// DirectorioDeSeguridad flag.
        /// </summary>
        public void AgregarNuevaLineaSeguridadNucleo(string ruta, string ejecutable, string empresa)
        {
            try
            {
                DataRow NuevaFila = Settings.Default.nucleo.NewRow();

                FileInfo FicheroEjecutable = new FileInfo(ejecutable);

                NuevaFila["nomejec"] = FicheroEjecutable.Name;
                NuevaFila["ejecnucleo"] = ejecutable;
                NuevaFila["NombreMultiempresa"] = empresa;


                NuevaFila["DirTrabajo"] = ruta;
                NuevaFila["rutadirtrabajo"] = ruta;


                NuevaFila["DirectorioEnRed"] = false;

                NuevaFila["UnidadRedPesistent"] = true;
                NuevaFila["DirectorioSeguridad"] = true;

                Settings.Default.nucleo.Rows.Add(NuevaFila);

                Settings.Default.DirectorioDeSeguridad = true;
            }
            catch (System.Exception ex) { MessageBox.Show(ex.Message, "Agregar Nuevas Lineas"); }
        }

        /// <summary>
        /// Builds one row from ruta and the executable path, works out local or network placement,
        /// updates the Multiempresa flag, and then appends the row.
        /// </summary>
        public void AgregarNuevaLinea(string ruta, string ejecutable, string empresa)
        {
            try
            {
                DataRow NuevaFila = Settings.Default.nucleo.NewRow();

                FileInfo FicheroEjecutable = new FileInfo(ejecutable);

                NuevaFila["nomejec"] = FicheroEjecutable.Name;
                NuevaFila["ejecnucleo"] = ejecutable;
                NuevaFila["NombreMultiempresa"] = empresa;

                DirectoryInfo Directory = new DirectoryInfo(ruta);
                // The match is case-insensitive and can occur anywhere in the path. For example,
                // "C:\App\ActNucleo" becomes "C:\App", and so does "C:\App\ActNucleo\Bin" become
                // "C:\App\ActNucleo".
                if (Directory.FullName.Trim().ToUpper().Contains("ACTNUCLEO"))
                    Directory = new DirectoryInfo(Directory.Parent.FullName);
                else
                    Directory = new DirectoryInfo(Directory.FullName);

                // A trailing backslash is added, e.g. "C:\App\". The Multiempresa comparison below
                // relies on this exact text.
                NuevaFila["DirTrabajo"] = Directory.FullName + @"\";


                // A path starting with a backslash is treated as UNC. rutadirtrabajo keeps the UNC
                // path, while DirTrabajo and UnidadRed are replaced by the value from
                // Inicio.UDR.DameUnidadLibre.
                if (Directory.FullName.StartsWith(@"\"))
                {
                    NuevaFila["DirectorioEnRed"] = true;
                    NuevaFila["rutadirtrabajo"] = Directory.FullName;

                    string dir = Inicio.UDR.DameUnidadLibre();

                    NuevaFila["DirTrabajo"] = dir;
                    NuevaFila["UnidadRed"] = dir;
                }
                else
                {
                    // For a drive-letter path, a network drive keeps its local DirTrabajo.
                    // UnidadRed becomes the root, e.g. "Z:\", and rutadirtrabajo becomes the UNC
                    // name of that root with any trailing backslashes removed.
                    DriveInfo infoDriver = new DriveInfo(Directory.Root.Name);
                    if (infoDriver.DriveType.Equals(DriveType.Network))
                    {
                        NuevaFila["UnidadRed"] = Directory.Root.Name;

                        UNC unc = new UNC();
                        string np = unc.GetUNCName(Directory.Root.Name);
                        NuevaFila["rutadirtrabajo"] = np.TrimEnd(new char[] { '\\' });
                        NuevaFila["DirectorioEnRed"] = true;
                    }
                    else
                        NuevaFila["DirectorioEnRed"] = false;
                }

                NuevaFila["UnidadRedPesistent"] = true;

                // Comprobar que no sea multiempresa.
                if (!Settings.Default.Multiempresa)
                {
                    // The existing rows are scanned before the new row is added, so the new row is
                    // never compared with itself. For example, "app.exe" already under "C:\A\" and
                    // now added under "D:\B\" sets Multiempresa. Once the flag is true, later
                    // calls skip the scan.
                    foreach (DataRow dr in Settings.Default.nucleo.Rows)
                    {
                        if (FicheroEjecutable.Name.ToUpper().Trim().Equals(dr["nomejec"].ToString().ToUpper().Trim()))
                        {
                            if (!NuevaFila["DirTrabajo"].ToString().Trim().ToUpper().Equals(dr["DirTrabajo"].ToString().ToUpper().Trim()))
                                Settings.Default.Multiempresa = true;
                        }
                    }
                }

                Settings.Default.nucleo.Rows.Add(NuevaFila);
            }
            catch (System.Exception ex) { MessageBox.Show(ex.Message, "Agregar Nuevas Lineas"); }
        }
        #endregion


        /// <summary>
        /// Errors are shown here and not rethrown, so callers cannot tell whether the file was
        /// written.
        /// </summary>
        public sealed class Manager
        {
            public static void Save(IECacheQuery query, string pfilename)
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(IECacheQuery));
                    using (StreamWriter writer = new StreamWriter(pfilename))
                        serializer.Serialize(writer, query);
                }
                catch (System.Exception ex) { MessageBox.Show(ex.Message, "GuardarConfiguración_save"); }
            }
        }

        /// <summary>
        /// XmlSerializer writes the public fields as XML elements. The nucleo DataTable is
        /// serialized with its schema, and it needs a TableName to do so.
        /// </summary>
        [Serializable]
        public class IECacheQuery
        {
            public string DirTrabajo = string.Empty;
            public string UnidadRed = string.Empty;
            public string EjecNucleo = string.Empty;
            public string NomEjec = string.Empty;
            public DataTable nucleo;
            public List<IECacheEntry> results;
        }

        /// <summary>
        /// The parameterless constructor is what XmlSerializer uses to create entries when reading.
        /// Every value, including sizes and times, is kept as a string.
        /// </summary>
        [Serializable]
        public class IECacheEntry
        {
            public string url;
            public string size;
            public string lastAccessTime;
            public string lastModifiedTime;
            public string expireTime;
            public string filename;

            public IECacheEntry() { }
            public IECacheEntry(string _url, string _size, string _lastAccessTime, string _lastModifiedTime, string _expireTime, string _filename)
            {
                url = _url;
                size = _size;
                lastAccessTime = _lastAccessTime;
                lastModifiedTime = _lastModifiedTime;
                expireTime = _expireTime;
                filename = _filename;
            }
        }
    }
}
