// Stand-in for Infragistics.Win.UltraWinGrid.UltraCombo (Infragistics grid library): a control holding a ComboBox
// that lists the rows of the bound table by its first text column. Choosing an entry (also by setting the inner
// ComboBox's SelectedIndex) raises RowSelected with that row.
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraCombo : Control, ISupportInitialize
    {
        private readonly ComboBox lista;
        private readonly List<DataRow> filas = new List<DataRow>();

        public UltraCombo()
        {
            lista = new ComboBox();
            lista.Dock = DockStyle.Fill;
            lista.SelectedIndexChanged += delegate
            {
                int indice = lista.SelectedIndex;
                if (indice >= 0 && indice < filas.Count && RowSelected != null && DisplayLayout.Bands.Count > 0)
                    RowSelected(this, new RowSelectedEventArgs(new UltraGridRow(DisplayLayout.Bands[0], filas[indice], indice, null)));
            };
            Controls.Add(lista);
            DisplayLayout = new UltraGridLayout(null);
        }

        public event RowSelectedEventHandler RowSelected;

        public UltraGridLayout DisplayLayout { get; private set; }
        /// <summary>
        /// BorderStyle is only stored here and never reaches the inner ComboBox, so the border
        /// looks the same for every value, unlike Infragistics, which draws the chosen style.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }

        public override string Text
        {
            get { return lista == null ? base.Text : lista.Text; }
            set { if (lista == null) base.Text = value; else lista.Text = value; }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            DataTable tabla = dataSource as DataTable;
            if (dataSource is DataSet)
                tabla = string.IsNullOrEmpty(dataMember) ? ((DataSet)dataSource).Tables[0] : ((DataSet)dataSource).Tables[dataMember];
            DisplayLayout.Construir(tabla);

            string texto = lista.Text;
            filas.Clear();
            lista.Items.Clear();
            if (tabla != null && tabla.Columns.Count > 0)
            {
                DataColumn mostrada = tabla.Columns[0];
                foreach (DataColumn dc in tabla.Columns)
                    if (dc.DataType == typeof(string))
                    {
                        mostrada = dc;
                        break;
                    }
                foreach (DataRow fila in tabla.Rows)
                {
                    filas.Add(fila);
                    lista.Items.Add(fila[mostrada].ToString());
                }
            }
            lista.Text = texto;
        }

        /// <summary>
        /// Both do nothing in this stub, so settings made between them take effect at once, while
        /// Infragistics holds back its initialization until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
