// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinGrid), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation
    {
        AllowEdit,
        ActivateOnly,
        NoEdit,
        Disabled
    }

    public enum AllowAddNew
    {
        Default,
        FixedAddRowOnBottom,
        FixedAddRowOnTop,
        No,
        TemplateOnBottom,
        Yes
    }

    public enum AllowColMoving
    {
        Default,
        NotAllowed,
        WithinBand
    }

    public enum AllowColSizing
    {
        Default,
        None,
        Free,
        Synchronized
    }

    public enum AllowGroupMoving
    {
        Default,
        NotAllowed
    }

    public enum AutoFitStyle
    {
        None,
        ExtendLastColumn,
        ResizeAllColumns
    }

    public enum CellClickAction
    {
        Default,
        CellSelect,
        Edit,
        EditAndSelectText,
        RowSelect
    }

    public enum CellDisplayStyle
    {
        Default,
        PlainText
    }

    public enum ColumnAutoSizeMode
    {
        None
    }

    public enum ColumnStyle
    {
        Default,
        CheckBox,
        Date,
        DropDownList,
        DropDownValidate,
        Image
    }

    public enum FilterClearButtonLocation
    {
        Default,
        Cell,
        CellLeft,
        Hidden,
        LeftOfOperator,
        Merged,
        Row,
        RowAndBandHeaders,
        RowAndCell,
        RowAndCellButtons,
        RowAndFilterCell,
        RowAreaClearButton,
        SortIndicator,
        WithOperand
    }

    public enum FilterEvaluationTrigger
    {
        Default,
        OnCellValueChange
    }

    public enum FilterOperandStyle
    {
        Default,
        CombinedWithEditor,
        Combo,
        Disabled,
        DisplayItemsAndCustom,
        DisplayText,
        DropDownList,
        Edit,
        None,
        SortedList,
        TextualRepresentation,
        UseColumnEditor
    }

    public enum FilterOperatorDefaultValue
    {
        None,
        Contains,
        DefaultRowFilterComparisonOperator,
        Equals,
        StartsWith
    }

    public enum FilterOperatorLocation
    {
        Default,
        Hidden,
        WithOperand
    }

    public enum FilterUIType
    {
        Default,
        HeaderIcons,
        FilterRow
    }

    public enum FixedHeaderIndicator
    {
        None,
        Button
    }

    public enum GroupByBoxStyle
    {
        Default,
        Compact
    }

    public enum GroupByRowExpansionStyle
    {
        Default,
        Disabled,
        DoubleClick
    }

    public enum GroupByRowInitialExpansionState
    {
        Default,
        Expanded
    }

    public enum HeaderClickAction
    {
        Default,
        Select,
        SortSingle,
        SortMulti,
        ExternalSortSingle,
        ExternalSortMulti
    }

    public enum LoadStyle
    {
        Default,
        LoadOnDemand,
        PreloadRows
    }

    public enum NewBandLoadStyle
    {
        Default,
        Show,
        Hide
    }

    public enum NewColumnLoadStyle
    {
        Default,
        Show,
        Hide
    }

    public enum Nullable
    {
        Automatic,
        DBNull,
        Disallow,
        Empty,
        EmptyString,
        NotAllowed,
        Nothing,
        Null,
        SetDefaultValue
    }

    public enum RowConnectorStyle
    {
        None,
        Dotted,
        Solid
    }

    public enum RowFilterAction
    {
        Default,
        ApplyFilters,
        HideFilteredOutRows
    }

    public enum RowFilterMode
    {
        Default,
        AllRowsInBand
    }

    public enum RowSelectorHeaderStyle
    {
        Default,
        ColumnChooserButton,
        ExtendFirstColumn,
        SeparateElement
    }

    public enum RowSizing
    {
        Default,
        AutoFree,
        Fixed
    }

    public enum ScrollBounds
    {
        Default,
        ScrollToFill,
        ScrollToLastItem
    }

    public enum ScrollStyle
    {
        Default,
        Deferred,
        Immediate
    }

    public enum SelectType
    {
        Default,
        None,
        Single,
        Extended,
        SingleAutoDrag,
        ExtendedAutoDrag
    }

    public enum SortIndicator
    {
        None,
        Ascending,
        Descending,
        Disabled
    }

    [System.Flags]
    public enum SummaryDisplayAreas
    {
        None = 0,
        BottomFixed = 1,
        GroupByRowsFooter = 2,
        InGroupByRows = 4
    }

    public enum SupportDataErrorInfo
    {
        CellsAndRows,
        CellsOnly,
        RowsAndCells,
        RowsOnly
    }

    public enum TipStyle
    {
        Default,
        Show,
        Hide
    }

    public enum UltraComboStyle
    {
        Default,
        DropDown,
        DropDownList
    }

    public enum UltraGridAction
    {
        ActivateCell,
        ClearSelectedRows,
        CloseVisibleEditor,
        CommitRow,
        EnterEditMode,
        EnterEditModeAndDropdown,
        ExitEditMode,
        NextRow,
        PrevRow,
        BelowRow,
        AboveRow,
        FirstRowInGrid,
        LastRowInGrid,
        ToggleRowSel,
        DeleteRows,
        NextCell,
        PrevCell,
        UndoCell,
        UndoRow
    }

    public enum UpdateMode
    {
        Default,
        OnCellChange,
        OnCellChangeOrLostFocus,
        OnRowChange,
        OnRowChangeOrLostFocus,
        OnUpdate
    }

    public enum ViewStyle
    {
        Default,
        SingleBand
    }

    public enum ViewStyleBand
    {
        Default,
        OutlookGroupBy,
        Vertical
    }

    [System.Flags]
    public enum FilterOperandDropDownItems
    {
        Default = 0,
        None = 1,
        All = 2,
        CellValues = 4
    }
}
