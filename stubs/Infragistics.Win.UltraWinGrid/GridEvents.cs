// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinGrid), built on
// System.Windows.Forms: the grid's event argument and handler types.
using System;
using System.ComponentModel;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Switches the grid's events off and on.</summary>
    public partial class GridEventManager
    {
        public bool AllEventsEnabled { get; set; } = true;
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
        public UltraGridRow Row { get; private set; }
        public bool ReInitialize { get; private set; }
    }
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);

    public enum RowArea { Cell, RowSelector, Other }
    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row, RowArea rowArea) { Row = row; RowArea = rowArea; }
        public UltraGridRow Row { get; private set; }
        public RowArea RowArea { get; private set; }
    }
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class ClickCellEventArgs : CellEventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) : base(cell) { }
    }
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

    public class DoubleClickCellEventArgs : CellEventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { }
    }
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

    public class BeforeCellUpdateEventArgs : CancelableCellEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) : base(cell) { NewValue = newValue; }
        public object NewValue { get; private set; }
    }
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool forceExit, bool cancellingEditOperation) { ForceExit = forceExit; CancellingEditOperation = cancellingEditOperation; }
        public bool ForceExit { get; private set; }
        public bool CancellingEditOperation { get; private set; }
    }
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

    public class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs(Type type) { Type = type; }
        public Type Type { get; private set; }
    }
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    public class BeforeSelectChangeEventArgs : CancelEventArgs
    {
        public BeforeSelectChangeEventArgs(Type type, Selected newSelections) { Type = type; NewSelections = newSelections; }
        public Type Type { get; private set; }
        public Selected NewSelections { get; private set; }
    }
    public delegate void BeforeSelectChangeEventHandler(object sender, BeforeSelectChangeEventArgs e);

    public class BeforeSortChangeEventArgs : CancelEventArgs
    {
        public BeforeSortChangeEventArgs(UltraGridBand band, SortedColumnsCollection sortedColumns) { Band = band; SortedColumns = sortedColumns; }
        public UltraGridBand Band { get; private set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
    }
    public delegate void BeforeSortChangeEventHandler(object sender, BeforeSortChangeEventArgs e);

    public enum ErrorType { Generic, Data, MultiCellOperation, Printing, Export }

    public class DataErrorInfo
    {
        public DataErrorInfo(Exception exception, object invalidValue, UltraGridRow row, UltraGridCell cell, DataErrorSource source, string errorText)
        {
            Exception = exception; InvalidValue = invalidValue; Row = row; Cell = cell; Source = source; ErrorText = errorText;
        }
        public Exception Exception { get; private set; }
        public object InvalidValue { get; private set; }
        public UltraGridRow Row { get; private set; }
        public UltraGridCell Cell { get; private set; }
        public DataErrorSource Source { get; private set; }
        public string ErrorText { get; private set; }
    }
    public enum DataErrorSource { Unspecified, CellUpdate, RowUpdate, RowAdd, RowDelete }

    public class ErrorEventArgs : CancelEventArgs
    {
        public ErrorEventArgs(ErrorType errorType, string errorText, DataErrorInfo dataErrorInfo) { ErrorType = errorType; ErrorText = errorText; DataErrorInfo = dataErrorInfo; }
        public ErrorType ErrorType { get; private set; }
        public string ErrorText { get; set; }
        public DataErrorInfo DataErrorInfo { get; private set; }
    }
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public class CellDataErrorEventArgs : EventArgs
    {
        public CellDataErrorEventArgs(bool forceExit) { ForceExit = forceExit; RaiseErrorEvent = true; RestoreOriginalValue = true; StayInEditMode = true; }
        public bool ForceExit { get; private set; }
        public bool RaiseErrorEvent { get; set; }
        public bool RestoreOriginalValue { get; set; }
        public bool StayInEditMode { get; set; }
    }
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
}
