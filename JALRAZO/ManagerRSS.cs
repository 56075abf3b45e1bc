/*
 * Saves RSS configuration to a file. Save uses XmlSerializer to write a ConfigRssXml, which holds
 * a list of IERSSCONFIG entries and a DataTable named f_w, replacing any existing file. Any error
 * is shown in a message box and not thrown.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Net.Http;
using System.Collections.Generic;
using Microsoft.AspNet.SignalR.Client;
using System.Data;

namespace JALRAZO {
    [Serializable]
    public class ConfigRssXml {

        /// <summary>
        /// XmlSerializer leaves a null list out of the output.
        /// </summary>
        public List<IERSSCONFIG> results;
        public DataTable f_w = new DataTable("f_w");
    }

    public sealed class ManagerRSS {

        public void Save(ConfigRssXml query, string pfilename) {
            try {
                // Serializar
                XmlSerializer serializador = new XmlSerializer(typeof(ConfigRssXml));
                using (StreamWriter escritorFichero = new StreamWriter(pfilename))
                    serializador.Serialize(escritorFichero, query);

            }
            catch (Exception X) {
                MessageBox.Show(X.Message, "InicioConfiguraciónRss");
            }

        }

    }

    [Serializable]
    public class   IERSSCONFIG {

        public String url; 
		public String size; 
		public String lastAccessTime;
		public String lastModifiedTime;
        public String expireTime;
        public String filename;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create entries when it
        /// reads them back.
        /// </summary>
        public IERSSCONFIG()
        {
        }

        public IERSSCONFIG(String _url,String _size, String _lastAccessTime, String _lastModifiedTime, String _expireTime, String _filename)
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
