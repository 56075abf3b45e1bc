// Stand-in for the web platform server (FentefenPlatformService.svc, contract IFentefenPlatformService):
// answers any GET with 200 (the page check of Internet.DetectarConexion) and the SOAP 1.1 calls
// RegistryDevice2, RegistryTransaction and GetDeviceConfig. Usage: FentefenPlatform.exe [puerto] (8733).
// Its data is fentefen.xml in the working folder, one element per row, one child element per field:
//   <fentefen>
//     <device><ID_Device/><ID_Company/><ID_Module/><HireDate/>...<URLorEXEx/><DataPathX/><Others/></device>
//     <transaction><ID_Device/><ID_Module/><User/>...<value/><version/></transaction>
//     <config><device>ID_Device</device><module>6</module><key>VERSION</key><value></value></config>
//   </fentefen>
// device: written by RegistryDevice2, one per ID_Device, ID_Module and URLorEXEx (a new call replaces it);
// transaction: appended by RegistryTransaction; config: written by hand or by tests, read by GetDeviceConfig.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace FentefenPlatform
{
    class Servidor
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace Arrays = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
        static readonly XNamespace Datos = "http://schemas.datacontract.org/2004/07/FentefenPlatform";
        const string Contrato = "http://tempuri.org/IFentefenPlatformService/";
        const string Fichero = "fentefen.xml";

        static void Main(string[] args)
        {
            string prefijo = "http://localhost:" + (args.Length > 0 ? args[0] : "8733") + "/";
            HttpListener escucha = new HttpListener();
            escucha.Prefixes.Add(prefijo);
            escucha.Start();
            Console.WriteLine("FentefenPlatform en " + prefijo + ", datos en " + Path.GetFullPath(Fichero));
            // One request at a time, so the calls never write fentefen.xml together.
            while (true)
            {
                HttpListenerContext contexto = escucha.GetContext();
                try
                {
                    if (contexto.Request.HttpMethod == "POST")
                        Responder(contexto, 200, Atender(contexto.Request));
                    else
                        Responder(contexto, 200, new XElement("html", new XElement("body", "FentefenPlatform")));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ERROR: " + ex.Message);
                    Responder(contexto, 500, new XElement(Soap + "Fault",
                        new XElement("faultcode", "s:Client"), new XElement("faultstring", ex.Message)));
                }
            }
        }

        // Runs the operation named by the SOAPAction header and gives the body of the SOAP reply.
        static XElement Atender(HttpListenerRequest peticion)
        {
            string accion = (peticion.Headers["SOAPAction"] ?? "").Trim('"');
            string operacion = accion.StartsWith(Contrato) ? accion.Substring(Contrato.Length) : "";
            XElement parametros;
            using (StreamReader lector = new StreamReader(peticion.InputStream, Encoding.UTF8))
                parametros = XDocument.Parse(lector.ReadToEnd()).Root.Element(Soap + "Body").Element(Tempuri + operacion);
            if (parametros == null)
                throw new Exception("Acción no soportada: " + accion);
            Console.WriteLine(operacion);

            XDocument datos = File.Exists(Fichero) ? XDocument.Load(Fichero) : new XDocument(new XElement("fentefen"));
            object resultado;
            switch (operacion)
            {
                case "RegistryDevice2":
                    XElement equipo = Fila("device", parametros);
                    datos.Root.Elements("device").Where(d => Campo(d, "ID_Device") == Campo(equipo, "ID_Device")
                        && Campo(d, "ID_Module") == Campo(equipo, "ID_Module")
                        && Campo(d, "URLorEXEx") == Campo(equipo, "URLorEXEx")).Remove();
                    datos.Root.Add(equipo);
                    datos.Save(Fichero);
                    resultado = Campo(equipo, "ID_Device");
                    break;
                case "RegistryTransaction":
                    datos.Root.Add(Fila("transaction", parametros));
                    datos.Save(Fichero);
                    resultado = "true";
                    break;
                case "GetDeviceConfig":
                    // DeviceID holds the device id and then the module.
                    string[] id = parametros.Elements(Tempuri + "DeviceID").Elements(Arrays + "string").Select(e => e.Value.Trim()).ToArray();
                    string dispositivo = id.Length > 0 ? id[0] : "";
                    string modulo = id.Length > 1 ? id[1] : "";
                    resultado = new object[] { new XAttribute(XNamespace.Xmlns + "a", Datos.NamespaceName),
                        datos.Root.Elements("config")
                            .Where(c => Campo(c, "device") == dispositivo && Campo(c, "module") == modulo)
                            .Select(c => new XElement(Datos + "ConfigData",
                                new XElement(Datos + "key", (string)c.Element("key") ?? ""),
                                new XElement(Datos + "value", (string)c.Element("value") ?? ""))) };
                    break;
                default:
                    throw new Exception("Acción no soportada: " + accion);
            }
            return new XElement(Tempuri + (operacion + "Response"), new XElement(Tempuri + (operacion + "Result"), resultado));
        }

        // A row of fentefen.xml: one element per parameter of the call, with its text as sent.
        static XElement Fila(string nombre, XElement parametros)
        {
            return new XElement(nombre, parametros.Elements().Select(e => new XElement(e.Name.LocalName, e.Value)));
        }

        static string Campo(XElement fila, string nombre)
        {
            return ((string)fila.Element(nombre) ?? "").Trim();
        }

        // A SOAP reply is wrapped in the envelope; the page of a GET is sent as it is.
        static void Responder(HttpListenerContext contexto, int estado, XElement cuerpo)
        {
            XElement documento = cuerpo.Name == "html" ? cuerpo
                : new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.NamespaceName), new XElement(Soap + "Body", cuerpo));
            byte[] bytes = new UTF8Encoding(false).GetBytes(documento.ToString(SaveOptions.DisableFormatting));
            contexto.Response.StatusCode = estado;
            contexto.Response.ContentType = cuerpo.Name == "html" ? "text/html; charset=utf-8" : "text/xml; charset=utf-8";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }
    }
}
