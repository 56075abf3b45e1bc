// Stand-in for the layout part of Infragistics.Win.UltraWinGrid (Infragistics grid library): UltraGridLayout,
// UltraGridOverride, the bands and their columns. Band 0 is the bound table, band 1 the child table of its first
// relation (columns only). The columns of band 0 drive the DataGridView columns of UltraGrid; appearance,
// filter and scrolling settings are kept as plain values.
//
// Layout XML read by LoadFromXml (the stand-in's own format; the saved layouts of the sample data use it):
//
//   <diseno>
//     <columna clave="codigo" oculta="false" ancho="80" posicion="0" titulo="Código" />
//     <columna clave="nombre" ancho="250" posicion="1" titulo="Nombre" />
//     <columna banda="1" clave="linea" oculta="true" />
//   </diseno>
//
// The root element may have any name; every "columna" element below it is read. clave is the column key
// (case-insensitive); banda (default 0) the band index; oculta (true/false) hides the column; ancho is the width
// in pixels; posicion the visible position (applied in ascending order); titulo the header caption. Any attribute
// but clave may be left out and keeps the current value; columns missing from the grid are skipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridLayout
    {
        internal readonly UltraGrid Grid;

        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            Override = new UltraGridOverride(grid);
            Bands = new BandsCollection();
            BandsSerializer = new BandsCollection();
            GroupByBox = new GroupByBox();
        }

        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; private set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public UltraGridOverride Override { get; private set; }
        public BandsCollection Bands { get; private set; }
        // Bands given before binding; kept only.
        public BandsCollection BandsSerializer { get; private set; }

        // Builds the bands of a table. Columns whose band and key match those of the previous binding keep
        // their settings, so a grid rebound to the same kind of data keeps its layout.
        internal void Construir(DataTable tabla)
        {
            List<UltraGridBand> previas = Bands.Lista.ToList();
            Bands.Lista.Clear();
            if (tabla == null)
                return;
            Bands.Lista.Add(new UltraGridBand(tabla, previas.Count > 0 ? previas[0] : null));
            if (tabla.ChildRelations.Count > 0)
                Bands.Lista.Add(new UltraGridBand(tabla.ChildRelations[0].ChildTable, previas.Count > 1 ? previas[1] : null));
        }

        public void LoadFromXml(Stream stream)
        {
            XmlDocument documento = new XmlDocument();
            documento.XmlResolver = null;
            documento.Load(stream);
            List<KeyValuePair<UltraGridColumn, int>> posiciones = new List<KeyValuePair<UltraGridColumn, int>>();
            foreach (XmlElement nodo in documento.DocumentElement.GetElementsByTagName("columna"))
            {
                int banda = nodo.HasAttribute("banda") ? XmlConvert.ToInt32(nodo.GetAttribute("banda")) : 0;
                string clave = nodo.GetAttribute("clave");
                if (banda < 0 || banda >= Bands.Count || !Bands[banda].Columns.Exists(clave))
                    continue;
                UltraGridColumn columna = Bands[banda].Columns[clave];
                if (nodo.HasAttribute("oculta"))
                    columna.Hidden = XmlConvert.ToBoolean(nodo.GetAttribute("oculta"));
                if (nodo.HasAttribute("ancho"))
                    columna.Width = XmlConvert.ToInt32(nodo.GetAttribute("ancho"));
                if (nodo.HasAttribute("titulo"))
                    columna.Header.Caption = nodo.GetAttribute("titulo");
                if (nodo.HasAttribute("posicion"))
                    posiciones.Add(new KeyValuePair<UltraGridColumn, int>(columna, XmlConvert.ToInt32(nodo.GetAttribute("posicion"))));
            }
            foreach (KeyValuePair<UltraGridColumn, int> p in posiciones.OrderBy(p => p.Value))
                p.Key.Header.VisiblePosition = p.Value;
        }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class UltraGridOverride
    {
        private readonly UltraGrid grid;
        private CellClickAction cellClickAction;
        private DefaultableBoolean rowSelectors;

        internal UltraGridOverride(UltraGrid grid)
        {
            this.grid = grid;
        }

        // On the layout of a grid these two act on the shown grid (see UltraGrid.AplicarOverride).
        public CellClickAction CellClickAction
        {
            get { return cellClickAction; }
            set { cellClickAction = value; if (grid != null) grid.AplicarOverride(); }
        }
        public DefaultableBoolean RowSelectors
        {
            get { return rowSelectors; }
            set { rowSelectors = value; if (grid != null) grid.AplicarOverride(); }
        }

        public GroupByRowExpansionStyle GroupByRowExpansionStyle { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public ShowExpansionIndicator ExpansionIndicator { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public int CellPadding { get; set; }
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        internal readonly List<UltraGridBand> Lista = new List<UltraGridBand>();

        public int Count { get { return Lista.Count; } }
        public UltraGridBand this[int index] { get { return Lista[index]; } }
        public int IndexOf(UltraGridBand band) { return Lista.IndexOf(band); }
        public void Add(UltraGridBand band) { Lista.Add(band); }
        public IEnumerator<UltraGridBand> GetEnumerator() { return Lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection();
            Override = new UltraGridOverride(null);
            ColHeadersVisible = true;
        }

        internal UltraGridBand(DataTable tabla, UltraGridBand previa) : this(tabla.TableName, -1)
        {
            bool misma = previa != null && previa.Key == Key;
            if (misma)
            {
                Override = previa.Override;
                ColHeadersVisible = previa.ColHeadersVisible;
            }
            foreach (DataColumn dc in tabla.Columns)
            {
                UltraGridColumn columna = new UltraGridColumn(this, dc);
                if (misma && previa.Columns.Exists(dc.ColumnName))
                    columna.CopiarDe(previa.Columns[dc.ColumnName]);
                Columns.Lista.Add(columna);
            }
        }

        public string Key { get; private set; }
        public ColumnsCollection Columns { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public bool ColHeadersVisible { get; set; }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        internal readonly List<UltraGridColumn> Lista = new List<UltraGridColumn>();

        public int Count { get { return Lista.Count; } }
        public UltraGridColumn this[int index] { get { return Lista[index]; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn columna = Buscar(key);
                if (columna == null)
                    throw new ArgumentException("Columna no encontrada: " + key);
                return columna;
            }
        }
        public bool Exists(string key) { return Buscar(key) != null; }
        public IEnumerator<UltraGridColumn> GetEnumerator() { return Lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        private UltraGridColumn Buscar(string key)
        {
            return Lista.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class UltraGridColumnHeader
    {
        private readonly UltraGridColumn columna;
        private string caption;
        internal int Posicion;

        internal UltraGridColumnHeader(UltraGridColumn columna, string caption, int posicion)
        {
            this.columna = columna;
            this.caption = caption;
            Posicion = posicion;
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; if (columna.Mostrada != null) columna.Mostrada.HeaderText = value; }
        }

        // The display index of the shown column: setting it moves the column there and shifts the others.
        public int VisiblePosition
        {
            get { return columna.Mostrada != null && columna.Mostrada.DataGridView != null ? columna.Mostrada.DisplayIndex : Posicion; }
            set
            {
                Posicion = value;
                DataGridViewColumn mostrada = columna.Mostrada;
                if (mostrada == null || mostrada.DataGridView == null)
                    return;
                List<DataGridViewColumn> orden = mostrada.DataGridView.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
                orden.Remove(mostrada);
                orden.Insert(Math.Max(0, Math.Min(value, orden.Count)), mostrada);
                Ordenar(orden);
            }
        }

        // Puts the columns of a DataGridView in the given display order by moving each to the end in turn. Mono
        // does not shift the other columns when a DisplayIndex is set, it re-sorts them (ties in any order), so
        // there each goes past the last index instead; .NET refuses an index beyond the last one.
        internal static void Ordenar(List<DataGridViewColumn> orden)
        {
            int fin = Type.GetType("Mono.Runtime") != null ? int.MaxValue : orden.Count - 1;
            foreach (DataGridViewColumn c in orden)
                c.DisplayIndex = fin;
        }
    }

    public class UltraGridColumn
    {
        private readonly DataColumn dato;
        private bool hidden;
        private int width = 100;
        private Activation cellActivation;
        private ColumnStyle style;
        // The DataGridView column that shows this column (band 0 of an UltraGrid only).
        internal DataGridViewColumn Mostrada;

        internal UltraGridColumn(UltraGridBand band, DataColumn dato)
        {
            this.dato = dato;
            Band = band;
            Header = new UltraGridColumnHeader(this, dato.Caption, dato.Ordinal);
        }

        public UltraGridBand Band { get; private set; }
        public string Key { get { return dato.ColumnName; } }
        public int Index { get { return dato.Ordinal; } }
        public Type DataType { get { return dato.DataType; } }
        // -1 when the table gives no maximum length.
        public int MaxLength { get { return dato.MaxLength; } }
        public UltraGridColumnHeader Header { get; private set; }
        public string MaskInput { get; set; }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; if (Mostrada != null) Mostrada.Visible = !value; }
        }

        public int Width
        {
            get { return Mostrada != null ? Mostrada.Width : width; }
            set { width = value; if (Mostrada != null) Mostrada.Width = Math.Max(value, Mostrada.MinimumWidth); }
        }

        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; if (Mostrada != null) Mostrada.ReadOnly = value != Activation.AllowEdit; }
        }

        // CheckBox and Button change the kind of the shown column.
        public ColumnStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                if (Mostrada == null || Mostrada.DataGridView == null)
                    return;
                DataGridView rejilla = Mostrada.DataGridView;
                int indice = Mostrada.Index;
                List<DataGridViewColumn> orden = rejilla.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
                int posicion = orden.IndexOf(Mostrada);
                rejilla.Columns.RemoveAt(indice);
                Mostrada = CrearMostrada();
                rejilla.Columns.Insert(indice, Mostrada);
                orden[posicion] = Mostrada;
                UltraGridColumnHeader.Ordenar(orden);
            }
        }

        internal void CopiarDe(UltraGridColumn otra)
        {
            hidden = otra.hidden;
            width = otra.Width;
            cellActivation = otra.cellActivation;
            style = otra.style;
            MaskInput = otra.MaskInput;
            Header.Caption = otra.Header.Caption;
            Header.Posicion = otra.Header.VisiblePosition;
        }

        internal DataGridViewColumn CrearMostrada()
        {
            DataGridViewColumn columna;
            if (style == ColumnStyle.Button)
                columna = new DataGridViewButtonColumn();
            else if (style == ColumnStyle.CheckBox || (style == ColumnStyle.Default && dato.DataType == typeof(bool)))
                columna = new DataGridViewCheckBoxColumn();
            else
                columna = new DataGridViewTextBoxColumn();
            columna.Name = Key;
            columna.DataPropertyName = Key;
            columna.HeaderText = Header.Caption;
            columna.Visible = !hidden;
            columna.Width = Math.Max(width, columna.MinimumWidth);
            columna.ReadOnly = cellActivation != Activation.AllowEdit;
            return columna;
        }
    }
}
