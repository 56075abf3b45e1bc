// Stand-in for the event args, handlers and enums of Infragistics.Win.UltraWinGrid (Infragistics grid library).
// The enums hold the values the callers set; most are kept as plain values (see UltraGridLayout.cs).
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class ClickCellEventArgs : EventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }

    public class RowSelectedEventArgs : EventArgs
    {
        public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    // RowSelect selects whole rows, EditAndSelectText edits a cell as soon as it is entered.
    public enum CellClickAction { Default, CellSelect, EditAndSelectText, RowSelect }
    public enum UpdateMode { Default, OnUpdate }
    // Only AllowEdit leaves the column editable.
    public enum Activation { AllowEdit, NoEdit, Disabled }
    public enum ColumnStyle { Default, CheckBox, Button }
    /// <summary>
    /// UltraGridAction holds only EnterEditMode here, while the library's enum lists many more grid
    /// actions, such as moving between cells and rows.
    /// </summary>
    public enum UltraGridAction { EnterEditMode }
    public enum GroupByRowExpansionStyle { Default, SingleClick }
    public enum FilterUIType { Default, FilterRow }
    public enum FilterOperandStyle { Default, Combo }
    public enum FilterOperatorDefaultValue { Default, Contains }
    public enum ShowExpansionIndicator { Default, CheckOnExpand }
    public enum AllowColSizing { Default }
    public enum AllowColSwapping { Default }
    public enum HeaderClickAction { Default, SortMulti }
    public enum ScrollBounds { Default, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum ViewStyleBand { Default, OutlookGroupBy }
}
