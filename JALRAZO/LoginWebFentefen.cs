/*
 * Reads the company record for this installation by walking the rows of the nucleo settings table.
 * For each row marked mostrar, it opens a Visual FoxPro OLE DB connection on that row's working
 * directory and reads the wkemp.dbf record with Cod_emp 1, stopping at the first non-blank Cif.
 * LoginWeb returns that Cif, LoginHub returns the company name, and both leave the name in
 * empresa.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
namespace JALRAZO
{
    class LoginWebFentefen
    {
        /// <summary>
        /// Only written when a directory yields a wkemp record, so it keeps its value from earlier
        /// calls otherwise.
        /// </summary>
        public string empresa = "";
        public string LoginWeb()
        {        
            string cif = "";                                 
            DataTable wkemp = new DataTable("WMENUS");            
            foreach (DataRow r in JALRAZO.Properties.Settings.Default.nucleo.Rows)
          {
            if ((bool)r["mostrar"])
            {               
                string DirTrabajo = r["DirTrabajo"].ToString();
                bool DirectorioEnRed = (bool)r["DirectorioEnRed"];
                                
                // The rutadirtrabajo path replaces DirTrabajo only when the row flag, the global
                // setting and a non-empty path all hold.
                if (((bool)r["DirectorioSeguridad"]) && (JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad) && (r["rutadirtrabajo"].ToString() != ""))
                    DirTrabajo = r["rutadirtrabajo"].ToString() + "\\";
                OleDbConnection conn = new OleDbConnection("Provider=VFPOLEDB.1;Data Source ='" + DirTrabajo + "'");
                conn.Open();
                int Cod_emp = 1;
                OleDbDataAdapter DataAdaptergt = new OleDbDataAdapter("SELECT * FROM wkemp.dbf where Cod_emp=" + Cod_emp, conn);
                // Each directory is read into an empty table, so Rows[0] is its own record.
                wkemp.Clear();
                try
                {
                    DataAdaptergt.Fill(wkemp);
                }
                finally
                {
                    conn.Close();
                }

                if (wkemp.Rows.Count > 0)
                {
                    empresa = wkemp.Rows[0]["Des_emp"].ToString().ToUpper().Trim();
                    cif = wkemp.Rows[0]["Cif"].ToString().ToUpper().Trim();
                    // A blank Cif moves on to the next directory, so empresa can end up holding a
                    // name whose Cif was blank.
                    if (!cif.Equals("")) break;
                }

                
            }
          }
            // Empty when no shown directory has a non-blank Cif.
            return cif;
        }


        public string LoginHub()
        {            
            string cif = "";
            DataTable wkemp = new DataTable("WMENUS");
            foreach (DataRow r in JALRAZO.Properties.Settings.Default.nucleo.Rows)
            {
                if ((bool)r["mostrar"])
                {
                    string DirTrabajo = r["DirTrabajo"].ToString();
                    bool DirectorioEnRed = (bool)r["DirectorioEnRed"];
                    if (((bool)r["DirectorioSeguridad"]) && (JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad) && (r["rutadirtrabajo"].ToString() != ""))
                        DirTrabajo = r["rutadirtrabajo"].ToString() + "\\";
                    OleDbConnection conn = new OleDbConnection("Provider=VFPOLEDB.1;Data Source ='" + DirTrabajo + "'");
                    conn.Open();
                    int Cod_emp = 1;
                    OleDbDataAdapter DataAdaptergt = new OleDbDataAdapter("SELECT * FROM wkemp.dbf where Cod_emp=" + Cod_emp, conn);
                    wkemp.Clear();
                    try
                    {
                        DataAdaptergt.Fill(wkemp);
                    }
                    finally
                    {
                        conn.Close();
                    }
                    // Directories without a Cod_emp 1 record leave empresa and cif untouched.
                    if (wkemp.Rows.Count == 0) continue;
                    empresa = wkemp.Rows[0]["Des_emp"].ToString().ToUpper().Trim();
                    cif = wkemp.Rows[0]["Cif"].ToString().ToUpper().Trim();
                  if (!cif.Equals("")) break;

                }
            }
            // Unlike LoginWeb, this returns a name even when every Cif was blank. For example, two
            // directories with blank Cif return the second one's name.
            return empresa;
        }
    }
}
