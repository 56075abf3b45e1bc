// Stand-in for the COM server NucleoInit.DLL of the company system, as its interop type
// nucleoinit.nucleoinitClass. Every method answers from nucleoinit.xml (a DataSet XML) in the folder
// given as first argument and returns a string; the fields of a reply are joined by "#DESKTOP#".
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace nucleoinit
{
    public class nucleoinitClass
    {
        const string SEP = "#DESKTOP#";

        // Lee nucleoinit.xml de la carpeta; la barra final se quita y '\' vale como separador
        static DataRowCollection Filas(string dir, string tabla)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine((dir ?? "").Replace('\\', '/').TrimEnd('/'), "nucleoinit.xml"));
            return ds.Tables.Contains(tabla) ? ds.Tables[tabla].Rows : new DataTable().Rows;
        }

        static string C(DataRow r, string campo)
        {
            return r.Table.Columns.Contains(campo) ? Convert.ToString(r[campo]).Trim() : "";
        }

        static bool Igual(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        static bool Si(DataRow r, string campo)
        {
            return Igual(C(r, campo), "true") || C(r, campo) == "1";
        }

        // Nombre del programa sin extensión
        static bool MismoPrograma(DataRow r, string campo, string ejecutable)
        {
            return Igual(Path.GetFileNameWithoutExtension(C(r, campo)), Path.GetFileNameWithoutExtension((ejecutable ?? "").Trim()));
        }

        // Usuario*#Empresa#MenusOcultos#Idioma#MenuIdioma#Administrador#ControlTamaño#CambioClave#AvisoClave
        static string Autentificar(string dir, string usuario, string clave, string ejecutable, bool dominio)
        {
            try
            {
                foreach (DataRow r in Filas(dir, "usuarios"))
                    if (MismoPrograma(r, "ejecutable", ejecutable) && Igual(C(r, "usuario"), usuario) && (dominio ? Si(r, "dominio") : Igual(C(r, "clave"), clave)))
                        return string.Join(SEP, new string[] { C(r, "usuario") + (Si(r, "informe") ? "*" : ""), C(r, "empresa"), C(r, "menusocultos"), C(r, "idioma"),
                            C(r, "menuidioma"), C(r, "administrador"), C(r, "controltamano"), C(r, "cambioclave"), C(r, "avisoclave") });
                return "1#ERROR#Usuario o clave incorrectos";
            }
            catch (Exception ex)
            {
                return "1#ERROR#" + ex.Message;
            }
        }

        public object autentificardesktop(string dir, string usuario, string clave, string ejecutable)
        {
            return Autentificar(dir, usuario, clave, ejecutable, false);
        }

        public object autentificardesktopdominio(string dir, string usuario, string clave, string ejecutable)
        {
            return Autentificar(dir, usuario, clave, ejecutable, true);
        }

        // "" cuando el usuario puede entrar sin contraseña
        public object autentificardesktopusuariosincontraseña(string dir, string usuario)
        {
            try
            {
                foreach (DataRow r in Filas(dir, "usuarios"))
                    if (Igual(C(r, "usuario"), usuario) && Si(r, "sinclave"))
                        return "";
                return "1#ERROR#El usuario necesita contraseña";
            }
            catch (Exception ex)
            {
                return "1#ERROR#" + ex.Message;
            }
        }

        // Idioma#DirectorioSeguridad del programa
        public object actualizarparamatros(string dir, string opcion, string ejecutable)
        {
            try
            {
                foreach (DataRow r in Filas(dir, "parametros"))
                    if (MismoPrograma(r, "ejecutable", ejecutable))
                        return C(r, "idioma") + SEP + C(r, "dirseguridad");
                return "1#ERROR#Programa sin parámetros";
            }
            catch (Exception ex)
            {
                return "1#ERROR#" + ex.Message;
            }
        }

        // Dominio#Usuario#Clave del administrador
        public object dame_usuario_admin(string dir)
        {
            try
            {
                foreach (DataRow r in Filas(dir, "admin"))
                    return C(r, "dominio") + SEP + C(r, "usuario") + SEP + C(r, "clave");
                return SEP + SEP;
            }
            catch (Exception ex)
            {
                return "1#ERROR#" + ex.Message;
            }
        }

        // Textos del programa en el idioma, como DataSet XML con su esquema; "" si no hay
        public object tablaidiomas(string dir, string idioma, string programa)
        {
            try
            {
                DataTable t = new DataTable("idiomas");
                t.Columns.Add("programa");
                t.Columns.Add("idioma");
                t.Columns.Add("Texto1");
                t.Columns.Add("Tipo", typeof(int));
                t.Columns.Add("Texto2");
                foreach (DataRow r in Filas(dir, "idiomas"))
                    if (Igual(C(r, "programa"), programa) && Igual(C(r, "idioma"), idioma))
                        t.Rows.Add(C(r, "programa"), C(r, "idioma"), C(r, "Texto1"), int.Parse(C(r, "Tipo")), C(r, "Texto2"));
                if (t.Rows.Count == 0)
                    return "";
                DataSet ds = new DataSet("NewDataSet");
                ds.Tables.Add(t);
                StringWriter sw = new StringWriter();
                using (XmlWriter xw = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    ds.WriteXml(xw, XmlWriteMode.WriteSchema);
                return sw.ToString();
            }
            catch
            {
                return "";
            }
        }

        // Diseño guardado de un browse; "" si no hay
        public object netlayout(string dir, string programa, string proceso, string idioma, string usuario, string opcion)
        {
            try
            {
                foreach (DataRow r in Filas(dir, "layouts"))
                    if (Igual(C(r, "programa"), programa) && Igual(C(r, "proceso"), proceso) && Igual(C(r, "idioma"), idioma) && Igual(C(r, "usuario"), usuario))
                        return C(r, "layout");
                return "";
            }
            catch
            {
                return "";
            }
        }
    }
}
