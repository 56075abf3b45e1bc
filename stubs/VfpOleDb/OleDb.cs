// Stand-in for System.Data.OleDb (OleDbConnection, OleDbCommand, OleDbDataAdapter) with the Visual FoxPro
// provider VFPOLEDB.1, which Mono does not implement. Compiled into JALRAZO only off Windows. The Data Source
// is the folder of the DBF tables; Dbf.cs reads them and runs the statements.
using System.Collections.Generic;
using System.IO;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal string Carpeta;

        // "Provider=VFPOLEDB.1;Data Source ='<carpeta>'": Windows separators become '/', the trailing ones go.
        public OleDbConnection(string cadena)
        {
            foreach (string parte in cadena.Split(';'))
            {
                string[] clave = parte.Split(new char[] { '=' }, 2);
                if (clave.Length == 2 && clave[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    Carpeta = clave[1].Trim().Trim('\'', '"').Replace('\\', '/').TrimEnd('/');
            }
        }

        public void Open()
        {
            if (!Directory.Exists(Carpeta))
                throw new DirectoryNotFoundException("Invalid path or file name.");
        }

        public void Close()
        {
        }
    }

    // The '?' of the statement take the values in the order they were added; the names are not used.
    public class OleDbParameterCollection : List<object>
    {
        public void AddWithValue(string nombre, object valor)
        {
            Add(valor);
        }
    }

    public class OleDbCommand
    {
        private string sql;
        private OleDbConnection conexion;

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string sql, OleDbConnection conexion)
        {
            this.sql = sql;
            this.conexion = conexion;
        }

        internal DataTable Consultar()
        {
            return SentenciaVfp.Ejecutar(conexion.Carpeta, sql, Parameters);
        }

        public int ExecuteNonQuery()
        {
            Consultar();
            return 1;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public OleDbDataAdapter(OleDbCommand orden)
        {
            SelectCommand = orden;
        }

        public OleDbDataAdapter(string sql, OleDbConnection conexion) : this(new OleDbCommand(sql, conexion))
        {
        }

        // Missing columns are added; rows go in through LoadDataRow, so a table with a primary key has its
        // rows with the same key updated instead of added twice.
        public int Fill(DataTable tabla)
        {
            DataTable leida = SelectCommand.Consultar();
            foreach (DataColumn columna in leida.Columns)
                if (!tabla.Columns.Contains(columna.ColumnName))
                    tabla.Columns.Add(columna.ColumnName, columna.DataType);
            foreach (DataRow fila in leida.Rows)
            {
                object[] valores = new object[tabla.Columns.Count];
                foreach (DataColumn columna in leida.Columns)
                    valores[tabla.Columns.IndexOf(columna.ColumnName)] = fila[columna];
                tabla.LoadDataRow(valores, true);
            }
            return leida.Rows.Count;
        }
    }
}
