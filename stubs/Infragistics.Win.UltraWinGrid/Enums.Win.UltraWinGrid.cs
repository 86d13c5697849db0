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
        FilterRow,
        HeaderIcons
    }

    public enum FixedHeaderIndicator
    {
        None,
        Button
    }

    public enum GroupByBoxStyle
    {
        Compact
    }

    public enum GroupByRowExpansionStyle
    {
        Disabled,
        DoubleClick
    }

    public enum GroupByRowInitialExpansionState
    {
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
        LoadOnDemand,
        PreloadRows
    }

    public enum NewBandLoadStyle
    {
        Hide,
        Show
    }

    public enum NewColumnLoadStyle
    {
        Hide,
        Show
    }

    public enum Nullable
    {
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
        ApplyFilters,
        HideFilteredOutRows
    }

    public enum RowFilterMode
    {
        AllRowsInBand
    }

    public enum RowSelectorHeaderStyle
    {
        ColumnChooserButton,
        ExtendFirstColumn,
        SeparateElement
    }

    public enum RowSizing
    {
        AutoFree,
        Fixed
    }

    public enum ScrollBounds
    {
        ScrollToFill,
        ScrollToLastItem
    }

    public enum ScrollStyle
    {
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

    public enum SummaryDisplayAreas
    {
        None,
        BottomFixed,
        GroupByRowsFooter,
        InGroupByRows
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
        Hide,
        Show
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
        SingleBand
    }

    public enum ViewStyleBand
    {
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
