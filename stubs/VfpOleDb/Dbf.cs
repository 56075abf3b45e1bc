// Stand-in for the table engine of the Visual FoxPro OLE DB provider (VFPOLEDB.1), used by OleDb.cs off Windows.
// Reads and appends DBF tables (dBase III / Visual FoxPro layout, code page 1252; fields C, N, F, L, D, I) and runs
// only the statements JALRAZO sends:
//   SELECT * | MAX(c) FROM t [WHERE c=v [AND c=v ...]] [HAVING c>v] [ORDER BY c]
//   INSERT INTO t (c, ...) VALUES (v, ...)
// where v is ?, a number or a quoted text.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    class CampoDbf
    {
        public string Nombre;
        public char Tipo;
        public int Posicion, Largo, Decimales;

        public Type TipoNet
        {
            get
            {
                switch (Tipo)
                {
                    case 'N': case 'F': return typeof(decimal);
                    case 'L': return typeof(bool);
                    case 'D': return typeof(DateTime);
                    case 'I': return typeof(int);
                    default: return typeof(string);
                }
            }
        }
    }

    class TablaDbf
    {
        /// <summary>
        /// Text is always read and written as code page 1252 in this stub, whatever code page the
        /// table header marks, while the Visual FoxPro provider converts with the table's own code
        /// page.
        /// </summary>
        static readonly Encoding Codigo = Encoding.GetEncoding(1252);
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public List<CampoDbf> Campos = new List<CampoDbf>();
        string ruta;
        byte[] datos;
        int largoCabecera, largoRegistro;

        // The table is the file of that name in the folder, with or without ".dbf", case ignored.
        public TablaDbf(string carpeta, string nombre)
        {
            nombre = nombre.Trim('\'', '"', ' ');
            ruta = Directory.GetFiles(carpeta).FirstOrDefault(f => Path.GetFileName(f).Equals(nombre, StringComparison.OrdinalIgnoreCase))
                ?? Directory.GetFiles(carpeta).FirstOrDefault(f => Path.GetFileName(f).Equals(nombre + ".dbf", StringComparison.OrdinalIgnoreCase));
            if (ruta == null)
                throw new FileNotFoundException("File '" + nombre + "' does not exist.");
            using (FileStream f = new FileStream(ruta, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                datos = new byte[f.Length];
                f.Read(datos, 0, datos.Length);
            }
            largoCabecera = BitConverter.ToUInt16(datos, 8);
            largoRegistro = BitConverter.ToUInt16(datos, 10);
            // 32-byte field descriptors after the 32-byte header, up to 0x0D; a record starts with its deleted flag.
            for (int p = 32, posicion = 1; p + 32 <= largoCabecera && datos[p] != 0x0D; p += 32)
            {
                CampoDbf c = new CampoDbf { Nombre = Encoding.ASCII.GetString(datos, p, 11).Split('\0')[0].Trim().ToLower(), Tipo = (char)datos[p + 11], Posicion = posicion, Largo = datos[p + 16], Decimales = datos[p + 17] };
                posicion += c.Largo;
                Campos.Add(c);
            }
        }

        public int Indice(string nombre)
        {
            int i = Campos.FindIndex(c => c.Nombre.Equals(nombre, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw new InvalidOperationException("SQL: Column '" + nombre.ToUpper() + "' is not found.");
            return i;
        }

        // Records not flagged deleted ('*'), their values in field order.
        public IEnumerable<object[]> Registros()
        {
            int total = Math.Min(BitConverter.ToInt32(datos, 4), (datos.Length - largoCabecera) / largoRegistro);
            for (int i = 0; i < total; i++)
            {
                int r = largoCabecera + i * largoRegistro;
                if (datos[r] != '*')
                    yield return Campos.Select(c => Leer(r + c.Posicion, c)).ToArray();
            }
        }

        object Leer(int p, CampoDbf c)
        {
            string texto = Codigo.GetString(datos, p, c.Largo);
            switch (c.Tipo)
            {
                case 'N': case 'F':
                    return texto.Trim() == "" ? 0m : decimal.Parse(texto, NumberStyles.Float, Inv);
                case 'L':
                    return "TtYy".IndexOf(texto[0]) >= 0;
                case 'D':
                    return texto.Trim() == "" ? (object)DBNull.Value : DateTime.ParseExact(texto, "yyyyMMdd", Inv);
                case 'I':
                    return BitConverter.ToInt32(datos, p);
                // Any other field type, such as a memo (M), comes back as the raw text of its
                // bytes in the record, while the provider returns the field's value, for a memo
                // its text from the memo file.
                default:
                    return texto;
            }
        }

        // Appends a record (fields not given stay blank) and raises the record count of the header.
        public void Agregar(List<string> columnas, List<object> valores)
        {
            byte[] registro = Enumerable.Repeat((byte)' ', largoRegistro).ToArray();
            foreach (CampoDbf c in Campos)
            {
                int i = columnas.IndexOf(c.Nombre);
                Escribir(i < 0 ? null : valores[i], c).CopyTo(registro, c.Posicion);
            }
            // Only the DBF file is written: a structural index (.cdx) is not updated and the
            // last-update date in the header is kept, unlike the Visual FoxPro provider, which
            // maintains both on insert.
            using (FileStream f = new FileStream(ruta, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                byte[] cuenta = new byte[4];
                f.Position = 4;
                f.Read(cuenta, 0, 4);
                int total = BitConverter.ToInt32(cuenta, 0);
                f.Position = largoCabecera + (long)total * largoRegistro;
                f.Write(registro, 0, registro.Length);
                f.WriteByte(0x1A);
                f.Position = 4;
                f.Write(BitConverter.GetBytes(total + 1), 0, 4);
            }
        }

        byte[] Escribir(object valor, CampoDbf c)
        {
            if (c.Tipo == 'I')
                return BitConverter.GetBytes(valor == null ? 0 : Convert.ToInt32(valor));
            string texto = "";
            if (valor != null && !(valor is DBNull))
            {
                if (c.Tipo == 'N' || c.Tipo == 'F')
                {
                    texto = Convert.ToDecimal(valor, Inv).ToString("F" + c.Decimales, Inv).PadLeft(c.Largo);
                    if (texto.Length > c.Largo)
                        throw new OverflowException("Numeric overflow. Data was lost.");
                }
                else if (c.Tipo == 'L')
                    texto = Convert.ToBoolean(valor) ? "T" : "F";
                else if (c.Tipo == 'D')
                    texto = Convert.ToDateTime(valor).ToString("yyyyMMdd", Inv);
                else
                    texto = Convert.ToString(valor, Inv);
            }
            return Codigo.GetBytes(texto.PadRight(c.Largo).Substring(0, c.Largo));
        }
    }

    class SentenciaVfp
    {
        List<string> piezas;
        int actual;
        Queue<object> parametros;

        // Runs one statement on the tables of the folder: a SELECT gives its rows, an INSERT gives null.
        public static DataTable Ejecutar(string carpeta, string sql, IEnumerable<object> parametros)
        {
            SentenciaVfp s = new SentenciaVfp();
            s.piezas = Regex.Matches(sql, @"'[^']*'|""[^""]*""|\w[\w.]*|\S").Cast<Match>().Select(m => m.Value).ToList();
            s.parametros = new Queue<object>(parametros);
            return s.Ejecutar(carpeta);
        }

        bool Es(string palabra)
        {
            if (actual < piezas.Count && piezas[actual].Equals(palabra, StringComparison.OrdinalIgnoreCase))
            {
                actual++;
                return true;
            }
            return false;
        }

        void Espera(string palabra)
        {
            if (!Es(palabra))
                throw new InvalidOperationException("Syntax error.");
        }

        string Siguiente()
        {
            if (actual >= piezas.Count)
                throw new InvalidOperationException("Syntax error.");
            return piezas[actual++];
        }

        object Valor()
        {
            string v = Siguiente();
            if (v == "?")
                return parametros.Dequeue();
            if (v[0] == '\'' || v[0] == '"')
                return v.Substring(1, v.Length - 2);
            return decimal.Parse(v, CultureInfo.InvariantCulture);
        }

        DataTable Ejecutar(string carpeta)
        {
            TablaDbf tabla;
            if (Es("INSERT"))
            {
                Espera("INTO");
                tabla = new TablaDbf(carpeta, Siguiente());
                List<string> columnas = new List<string>();
                Espera("(");
                do columnas.Add(tabla.Campos[tabla.Indice(Siguiente())].Nombre); while (Es(","));
                Espera(")");
                Espera("VALUES");
                Espera("(");
                List<object> valores = new List<object>();
                do valores.Add(Valor()); while (Es(","));
                Espera(")");
                Terminar();
                if (valores.Count != columnas.Count)
                    throw new InvalidOperationException("Must specify additional parameters.");
                tabla.Agregar(columnas, valores);
                return null;
            }
            Espera("SELECT");
            string maximo = null;
            if (!Es("*"))
            {
                Espera("MAX");
                Espera("(");
                maximo = Siguiente();
                Espera(")");
            }
            Espera("FROM");
            tabla = new TablaDbf(carpeta, Siguiente());
            // WHERE and HAVING (no GROUP BY) both filter the records: columna, operador, valor.
            List<Tuple<int, string, object>> condiciones = new List<Tuple<int, string, object>>();
            if (Es("WHERE"))
                Condiciones(tabla, condiciones);
            if (Es("HAVING"))
                Condiciones(tabla, condiciones);
            int orden = -1;
            if (Es("ORDER"))
            {
                Espera("BY");
                orden = tabla.Indice(Siguiente());
            }
            Terminar();
            IEnumerable<object[]> filas = tabla.Registros().Where(r => condiciones.All(c => !(r[c.Item1] is DBNull) && (c.Item2 == "=" ? Comparar(r[c.Item1], c.Item3) == 0 : Comparar(r[c.Item1], c.Item3) > 0)));
            if (orden >= 0)
                filas = filas.OrderBy(r => r[orden], Comparer<object>.Create(Comparar));
            DataTable resultado = new DataTable();
            if (maximo != null)
            {
                int i = tabla.Indice(maximo);
                resultado.Columns.Add("max_" + tabla.Campos[i].Nombre, tabla.Campos[i].TipoNet);
                object mayor = DBNull.Value;
                foreach (object[] r in filas)
                    if (Comparar(r[i], mayor) > 0)
                        mayor = r[i];
                resultado.Rows.Add(mayor);
                return resultado;
            }
            foreach (CampoDbf c in tabla.Campos)
                resultado.Columns.Add(c.Nombre, c.TipoNet);
            foreach (object[] r in filas)
                resultado.Rows.Add(r);
            return resultado;
        }

        void Condiciones(TablaDbf tabla, List<Tuple<int, string, object>> condiciones)
        {
            do
            {
                int columna = tabla.Indice(Siguiente());
                string operador = Siguiente();
                if (operador != "=" && operador != ">")
                    throw new InvalidOperationException("Syntax error.");
                condiciones.Add(Tuple.Create(columna, operador, Valor()));
            }
            while (Es("AND"));
        }

        void Terminar()
        {
            if (actual < piezas.Count)
                throw new InvalidOperationException("Command contains unrecognized phrase/keyword.");
        }

        // Texts compare without their trailing blanks, as Visual FoxPro does; nulls go first.
        static int Comparar(object a, object b)
        {
            if (a is DBNull || b is DBNull)
                return (a is DBNull ? 0 : 1) - (b is DBNull ? 0 : 1);
            if (a is string)
                return string.CompareOrdinal(((string)a).TrimEnd(), Convert.ToString(b, CultureInfo.InvariantCulture).TrimEnd());
            if (a is bool)
                return ((bool)a).CompareTo(Convert.ToBoolean(b));
            if (a is DateTime)
                return ((DateTime)a).CompareTo(Convert.ToDateTime(b));
            return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
        }
    }
}
