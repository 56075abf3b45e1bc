// Stand-in for Infragistics.Win.UltraWinGrid.UltraGrid (Infragistics grid library): a control holding a
// DataGridView bound to band 0 (a table of the DataSet). The events come from the inner grid and are raised by
// the UltraGrid itself (sender is the UltraGrid):
//   KeyPress  - Enter gives '\r' and Escape (char)27, caught in ProcessCmdKey of the inner grid or of its editing
//               control (after ending the edit, so the value is in the table); other keys as the inner grid gets
//               them. A test can send a WM_KEYDOWN through PreProcessMessage of Controls[0] (the inner grid).
//   KeyDown/KeyUp - those of the inner grid and of its editing control.
//   DoubleClickRow - CellDoubleClick of the inner grid on a data row.
//   ClickCell - CellClick on a data row; ClickCellButton too when the column's Style is Button.
//   InitializeLayout, then InitializeRow for each row - on every binding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : Control
    {
        private readonly Rejilla rejilla;
        private object dataSource;
        private string dataMember = "";
        internal DataView Vista;

        public UltraGrid()
        {
            rejilla = new Rejilla(this);
            rejilla.Dock = DockStyle.Fill;
            rejilla.AutoGenerateColumns = false;
            rejilla.AllowUserToAddRows = false;
            rejilla.AllowUserToDeleteRows = false;
            rejilla.MultiSelect = false;
            rejilla.BindingContext = new BindingContext();
            rejilla.KeyDown += ReenviarKeyDown;
            rejilla.KeyUp += ReenviarKeyUp;
            rejilla.KeyPress += ReenviarKeyPress;
            rejilla.EditingControlShowing += delegate(object s, DataGridViewEditingControlShowingEventArgs e)
            {
                e.Control.KeyDown -= ReenviarKeyDown;
                e.Control.KeyUp -= ReenviarKeyUp;
                e.Control.KeyPress -= ReenviarKeyPress;
                e.Control.KeyDown += ReenviarKeyDown;
                e.Control.KeyUp += ReenviarKeyUp;
                e.Control.KeyPress += ReenviarKeyPress;
            };
            rejilla.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0 && e.RowIndex < Rows.Count && DoubleClickRow != null)
                    DoubleClickRow(this, new DoubleClickRowEventArgs(Rows[e.RowIndex]));
            };
            rejilla.CellClick += delegate(object s, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex < 0 || e.RowIndex >= Rows.Count || e.ColumnIndex < 0)
                    return;
                UltraGridCell celda = Rows[e.RowIndex].Cells[rejilla.Columns[e.ColumnIndex].Name];
                if (ClickCell != null)
                    ClickCell(this, new ClickCellEventArgs(celda));
                if (celda.Column.Style == ColumnStyle.Button && ClickCellButton != null)
                    ClickCellButton(this, new CellEventArgs(celda));
            };
            // Values the column cannot show are left as they are instead of opening a dialog.
            rejilla.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            Controls.Add(rejilla);
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
        }

        public event DoubleClickRowEventHandler DoubleClickRow;
        public event ClickCellEventHandler ClickCell;
        public event CellEventHandler ClickCellButton;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;

        public UltraGridLayout DisplayLayout { get; private set; }
        public RowsCollection Rows { get; private set; }
        /// <summary>
        /// UpdateMode is only stored in this stub and nothing reads it, whereas Infragistics uses
        /// it to decide when edits are written to the data source; here edits reach the table when
        /// TerminarEdicion or UltraGridRow.Update runs.
        /// </summary>
        public UpdateMode UpdateMode { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Enlazar(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; Enlazar(); }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember ?? "";
            Enlazar();
        }

        /// <summary>
        /// Only layout is suspended here, so the inner grid can still repaint between BeginUpdate
        /// and EndUpdate, while Infragistics stops painting the grid until EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            rejilla.SuspendLayout();
        }

        public void EndUpdate()
        {
            rejilla.ResumeLayout();
            rejilla.Invalidate();
        }

        public UltraGridRow ActiveRow
        {
            get { return rejilla.CurrentCell == null || rejilla.CurrentCell.RowIndex >= Rows.Count ? null : Rows[rejilla.CurrentCell.RowIndex]; }
            set
            {
                if (value == null)
                {
                    rejilla.CurrentCell = null;
                    return;
                }
                DataGridViewColumn columna = rejilla.CurrentCell != null && rejilla.Columns[rejilla.CurrentCell.ColumnIndex].Visible
                    ? rejilla.Columns[rejilla.CurrentCell.ColumnIndex]
                    : rejilla.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (columna != null)
                    rejilla.CurrentCell = rejilla[columna.Index, value.Index];
            }
        }

        public UltraGridCell ActiveCell
        {
            get
            {
                UltraGridRow fila = ActiveRow;
                return fila == null ? null : fila.Cells[rejilla.Columns[rejilla.CurrentCell.ColumnIndex].Name];
            }
            set { rejilla.CurrentCell = value == null ? null : rejilla[value.Column.Mostrada.Index, value.Row.Index]; }
        }

        /// <summary>
        /// Only EnterEditMode is carried out in this stub, and only with a current cell; every
        /// other action does nothing and gives false, unlike Infragistics, which performs actions
        /// such as moving to the next row or leaving edit mode; shift and control are ignored here.
        /// </summary>
        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            return action == UltraGridAction.EnterEditMode && rejilla.CurrentCell != null && rejilla.BeginEdit(true);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            rejilla.Focus();
        }

        internal DataGridView Interna { get { return rejilla; } }

        // Ends the edit of the current cell and hands the current row to the table.
        internal void TerminarEdicion()
        {
            if (rejilla.IsCurrentCellInEditMode)
                rejilla.EndEdit();
            if (rejilla.DataSource != null)
                rejilla.BindingContext[rejilla.DataSource].EndCurrentEdit();
        }

        internal void AplicarOverride()
        {
            CellClickAction accion = DisplayLayout.Override.CellClickAction;
            rejilla.SelectionMode = accion == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            rejilla.EditMode = accion == CellClickAction.EditAndSelectText ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
            rejilla.RowHeadersVisible = DisplayLayout.Override.RowSelectors != DefaultableBoolean.False;
        }

        private void Enlazar()
        {
            DataTable tabla = null;
            if (dataSource is DataSet)
            {
                DataSet ds = (DataSet)dataSource;
                tabla = dataMember.Length == 0 ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[dataMember];
            }
            else if (dataSource is DataTable)
                tabla = (DataTable)dataSource;

            // The shown order is kept for a rebinding to the same kind of table.
            if (DisplayLayout.Bands.Count > 0)
                foreach (UltraGridColumn columna in DisplayLayout.Bands[0].Columns)
                    columna.Header.Posicion = columna.Header.VisiblePosition;
            rejilla.DataSource = null;
            rejilla.Columns.Clear();
            DisplayLayout.Construir(tabla);
            Vista = tabla == null ? null : tabla.DefaultView;
            if (tabla == null)
                return;

            UltraGridBand banda = DisplayLayout.Bands[0];
            foreach (UltraGridColumn columna in banda.Columns)
            {
                columna.Mostrada = columna.CrearMostrada();
                rejilla.Columns.Add(columna.Mostrada);
            }
            List<UltraGridColumn> orden = new List<UltraGridColumn>(banda.Columns);
            orden.Sort((a, b) => a.Header.Posicion != b.Header.Posicion ? a.Header.Posicion.CompareTo(b.Header.Posicion) : a.Index.CompareTo(b.Index));
            UltraGridColumnHeader.Ordenar(orden.ConvertAll(c => c.Mostrada));
            rejilla.DataSource = Vista;
            AplicarOverride();

            if (InitializeLayout != null)
                InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
            if (InitializeRow != null)
                for (int i = 0; i < Rows.Count; i++)
                    InitializeRow(this, new InitializeRowEventArgs(Rows[i]));
        }

        private void ReenviarKeyDown(object sender, KeyEventArgs e) { OnKeyDown(e); }
        private void ReenviarKeyUp(object sender, KeyEventArgs e) { OnKeyUp(e); }
        private void ReenviarKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r' && e.KeyChar != (char)Keys.Escape)
                OnKeyPress(e);
        }

        // Enter and Escape, which the inner grid would use itself: they end the edit and become a KeyPress.
        internal void TeclaFinal(char tecla)
        {
            TerminarEdicion();
            OnKeyPress(new KeyPressEventArgs(tecla));
        }

        private class Rejilla : DataGridView
        {
            private readonly UltraGrid duenio;

            public Rejilla(UltraGrid duenio)
            {
                this.duenio = duenio;
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == Keys.Enter || keyData == Keys.Escape)
                {
                    duenio.TeclaFinal(keyData == Keys.Enter ? '\r' : (char)Keys.Escape);
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;

        internal RowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return grid == null || grid.Vista == null ? 0 : grid.Vista.Count; } }

        public UltraGridRow this[int index]
        {
            // Each read builds a new UltraGridRow, so two reads of the same row give different
            // objects and Expanded set on one is not seen on the next, while Infragistics keeps
            // one row object for each data row.
            get { return new UltraGridRow(grid.DisplayLayout.Bands[0], grid.Vista[index].Row, index, grid); }
        }

        // Every data row: the stand-in makes no filter or group-by rows.
        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            UltraGridRow[] filas = new UltraGridRow[Count];
            for (int i = 0; i < filas.Length; i++)
                filas[i] = this[i];
            return filas;
        }

        public IEnumerator<UltraGridRow> GetEnumerator() { return ((IEnumerable<UltraGridRow>)GetFilteredInNonGroupByRows()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridRow
    {
        internal readonly DataRow Fila;
        internal readonly UltraGrid Grid;

        internal UltraGridRow(UltraGridBand band, DataRow fila, int index, UltraGrid grid)
        {
            Band = band;
            Fila = fila;
            Index = index;
            Grid = grid;
            Cells = new CellsCollection(this);
        }

        public UltraGridBand Band { get; private set; }
        public int Index { get; private set; }
        public CellsCollection Cells { get; private set; }
        public bool IsFilterRow { get { return false; } }
        public virtual bool IsGroupByRow { get { return false; } }
        // Child rows are not shown, so no row expands; Expanded is kept only.
        public bool IsExpandable { get { return false; } }
        public bool Expanded { get; set; }
        public bool IsExpanded { get { return Expanded; } }

        // Ends the edit: the values written are committed to the table.
        public void Update()
        {
            if (Grid != null)
                Grid.TerminarEdicion();
            if (Fila.RowState != DataRowState.Detached)
                Fila.EndEdit();
        }
    }

    // Never made by the stand-in (there is no group-by).
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGridBand band, DataRow fila, int index) : base(band, fila, index, null)
        {
            Rows = new RowsCollection(null);
        }

        public override bool IsGroupByRow { get { return true; } }
        public RowsCollection Rows { get; private set; }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow fila;

        internal CellsCollection(UltraGridRow fila)
        {
            this.fila = fila;
        }

        public int Count { get { return fila.Band.Columns.Count; } }
        public UltraGridCell this[int index] { get { return new UltraGridCell(fila, fila.Band.Columns[index]); } }
        public UltraGridCell this[string key] { get { return new UltraGridCell(fila, fila.Band.Columns[key]); } }
        public UltraGridCell this[UltraGridColumn column] { get { return new UltraGridCell(fila, column); } }

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            foreach (UltraGridColumn columna in fila.Band.Columns)
                yield return new UltraGridCell(fila, columna);
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public UltraGridBand Band { get { return Column.Band; } }

        // Reads and writes the bound row (DBNull for an empty value).
        public object Value
        {
            get { return Row.Fila[Column.Key]; }
            set
            {
                Row.Fila[Column.Key] = value ?? DBNull.Value;
                if (IsInEditMode)
                    Row.Grid.Interna.RefreshEdit();
            }
        }

        // The text shown in the cell.
        public string Text
        {
            get
            {
                DataGridViewCell celda = Mostrada;
                object texto = celda != null ? celda.FormattedValue : Value;
                return texto == null ? "" : texto.ToString();
            }
        }

        public bool IsInEditMode
        {
            get { return Mostrada != null && Row.Grid.Interna.IsCurrentCellInEditMode && Row.Grid.Interna.CurrentCell == Mostrada; }
        }

        public bool CanEnterEditMode
        {
            get { return Column.CellActivation == Activation.AllowEdit && !Column.Hidden; }
        }

        public bool Selected
        {
            get { return Mostrada != null && Mostrada.Selected; }
            set { if (Mostrada != null) Mostrada.Selected = value; }
        }

        public void SelectAll()
        {
            TextBoxBase texto = IsInEditMode ? Row.Grid.Interna.EditingControl as TextBoxBase : null;
            if (texto != null)
                texto.SelectAll();
        }

        private DataGridViewCell Mostrada
        {
            get
            {
                if (Row.Grid == null || Column.Mostrada == null || Column.Mostrada.DataGridView == null || Row.Index >= Row.Grid.Interna.Rows.Count)
                    return null;
                return Row.Grid.Interna[Column.Mostrada.Index, Row.Index];
            }
        }
    }
}
