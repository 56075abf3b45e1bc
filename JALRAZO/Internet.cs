using System;
using System.Web;
using System.Net;

namespace JALRAZO
{
    public class Internet
    {
        WebRequest request;
        WebResponse response;
        /*
         *  Testea la conexion a la url indicada
         * Si la url pertenece a un servidor seguro y solo queda esperar la respuesta despues de haber pedido las contraseñas para entrar,
         * el timeout dice cuantos ms. de espera dejamos Si se pasa de ese tiempo se asume que no hay conexion*/
        public bool DetectarConexion(string LaURL)
        {
            bool LR = true;//Los_Recursos_Internet
            try
            {
                Uri uri = new Uri(LaURL);
                request = WebRequest.Create(uri);
                // 5000 ms; a server that has not answered by then counts as no connection.
                request.Timeout = 5000;
                response = request.GetResponse();
                // The response has already arrived, so aborting only releases the request; closing
                // the stream frees the connection for the next check.
                request.Abort();
                response.GetResponseStream().Close();
                LR = true;
            }
            catch (Exception ex)
            {
                // Any failure, a malformed address included, is reported as no connection.
                LR = false;
            }
            return LR;
        }
        public static object DynamicWebServiceInvoke(string webServiceAsmxUrl, string serviceName, string methodName,
       object[] args, ICredentials WSCredentials)
        {
            try
            {
                //Creamos una WebClient para descargar desde internet
                System.Net.WebClient client = new System.Net.WebClient();
                client.Credentials = WSCredentials;
                //Recuperamos el contenido del fichero en un Stream
                System.IO.Stream stream = client.OpenRead(webServiceAsmxUrl + "?wsdl");

                //Creamos un Service Description importandolo desde el Stream
                System.Web.Services.Description.ServiceDescription serviceDescription;
                using (client)
                using (stream)
                    serviceDescription = System.Web.Services.Description.ServiceDescription.Read(stream);
                System.Web.Services.Description.ServiceDescriptionImporter serviceDescriptionImporter = new System.Web.Services.Description.ServiceDescriptionImporter();
                // Only the SOAP 1.2 bindings of the description are imported; a service without
                // them yields warnings and so a null result.
                serviceDescriptionImporter.ProtocolName = "Soap12"; //Usamos ahora la versión 1.2
                //Añadimos la descripción de servicio al importador
                serviceDescriptionImporter.AddServiceDescription(serviceDescription, null, null);
                //Establecemos las opciones para generar la clase proxy
                serviceDescriptionImporter.Style = System.Web.Services.Description.ServiceDescriptionImportStyle.Client;
                serviceDescriptionImporter.CodeGenerationOptions = System.Xml.Serialization.CodeGenerationOptions.GenerateProperties;
                //Importa la descripción del servicio a un CodeNamespace 
                System.CodeDom.CodeNamespace codeNamespace = new System.CodeDom.CodeNamespace();
                System.CodeDom.CodeCompileUnit codeUnit = new System.CodeDom.CodeCompileUnit();
                codeUnit.Namespaces.Add(codeNamespace);
                //Obtenemos ahora las posibles advertencias
                System.Web.Services.Description.ServiceDescriptionImportWarnings warnings = serviceDescriptionImporter.Import(codeNamespace, codeUnit);
                //Si no hay advertencias continuamos
                if (warnings == 0)
                {
                    System.CodeDom.Compiler.CodeDomProvider provider = System.CodeDom.Compiler.CodeDomProvider.CreateProvider("CSharp");
                    //Establecemos los argumentos del compilador
                    string[] referencias = { "System.dll", 
                   "System.Web.Services.dll", "System.Web.dll", "System.Xml.dll", "System.Data.dll"};
                    System.CodeDom.Compiler.CompilerParameters parameters = new
                   System.CodeDom.Compiler.CompilerParameters(referencias);
                    //Compilamos
                    System.CodeDom.Compiler.CompilerResults results = provider.CompileAssemblyFromDom(parameters, codeUnit);
                    // A nonzero error count, warnings included, aborts the call; the thrown
                    // exception is caught below and becomes a null result.
                    Int16 Errores = (Int16)results.Errors.Count;
                    if (Errores > 0)
                    {
                        throw new Exception("Error Occured calling webservice");
                    }
                    //Recuperamos el ensamblado en tiempo de ejecución
                    System.Reflection.Assembly assembly = results.CompiledAssembly;
                    // 5) ---Creamos una instancia del tipo del ensamblado que de hecho es el WebService---
                    object instance = assembly.CreateInstance(serviceName);
                    //Obtenemos el tipo del proxy
                    Type type = instance.GetType();
                    //Obtenemos los métodos que define	
                    System.Reflection.MethodInfo methodInfo = type.GetMethod(methodName);
                    //asumimos que el Web Service utilizado necesite ciertas credentiales
                    ((System.Web.Services.Protocols.WebClientProtocol)instance).Credentials = WSCredentials;
                    //Y finalmente invocamos al método
                    object returnValue = methodInfo.Invoke(instance, args);

                    return returnValue;

                }
                return null;
            }
            catch (Exception Ex)
            {
                // Every failure, from download to invocation, returns null, the same as a method
                // that returns nothing, so callers cannot tell the two apart.
                return null; ;
            }
        }
    }
}
