// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinGrid), built on
// System.Windows.Forms: the grid's layout model (layout, bands, columns, headers, override settings),
// its rows and cells, and the event argument types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    // ------------------------------------------------------------------ layout

    /// <summary>Settings that apply to a whole layout or to one band (band values win when set).</summary>
    public partial class UltraGridOverride
    {
        private DefaultableBoolean mAllowUpdate;
        public DefaultableBoolean AllowUpdate { get { return mAllowUpdate; } set { mAllowUpdate = value; BearbeitungGeändert?.Invoke(); } }
        public DefaultableBoolean AllowDelete { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        internal Action Geändert, BearbeitungGeändert;
        private DefaultableBoolean mAllowRowFiltering;
        private FilterUIType mFilterUIType;
        public DefaultableBoolean AllowRowFiltering { get { return mAllowRowFiltering; } set { mAllowRowFiltering = value; Geändert?.Invoke(); } }
        public CellClickAction CellClickAction { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public int DefaultRowHeight { get; set; }
        public int CellPadding { get; set; }
        public int CellSpacing { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public FilterUIType FilterUIType { get { return mFilterUIType; } set { mFilterUIType = value; Geändert?.Invoke(); } }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperandDropDownItems FilterOperandDropDownItems { get; set; }
        public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
        public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public IFilterUIProvider FilterUIProvider { get; set; }
        public DefaultableBoolean NoRowsInDataSourceMessageEnabled { get; set; }
        public string NoRowsInDataSourceMessageText { get; set; }
        public DefaultableBoolean NoVisibleRowsMessageEnabled { get; set; }
        public string NoVisibleRowsMessageText { get; set; }
        public DefaultableBoolean GroupByColumnsHidden { get; set; }
        public string GroupByRowDescriptionMask { get; set; }
        public GroupByRowExpansionStyle GroupByRowExpansionStyle { get; set; }
        public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public TipStyle TipStyleCell { get; set; }
        public TipStyle TipStyleHeader { get; set; }
        public TipStyle TipStyleRowConnector { get; set; }
        public TipStyle TipStyleScroll { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public int ActiveCellBorderThickness { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public AllowGroupMoving AllowGroupMoving { get; set; }
        public AppearanceBase ActiveCellAppearance { get; set; } = new Appearance();
        public AppearanceBase ActiveRowAppearance { get; set; } = new Appearance();
        public AppearanceBase ActiveRowCellAppearance { get; set; } = new Appearance();
        public AppearanceBase CardAreaAppearance { get; set; } = new Appearance();
        public AppearanceBase CellAppearance { get; set; } = new Appearance();
        public AppearanceBase FilterCellAppearance { get; set; } = new Appearance();
        public AppearanceBase FilterRowAppearance { get; set; } = new Appearance();
        public AppearanceBase GroupByRowAppearance { get; set; } = new Appearance();
        public AppearanceBase GroupByRowHotTrackAppearance { get; set; } = new Appearance();
        public AllowColSwapping AllowColSwapping { get; set; }
        public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
        public AppearanceBase RowAlternateAppearance { get; set; } = new Appearance();
        public AppearanceBase RowAppearance { get; set; } = new Appearance();
        public AppearanceBase RowSelectorAppearance { get; set; } = new Appearance();
        public AppearanceBase SelectedRowAppearance { get; set; } = new Appearance();
        public AppearanceBase SelectedCellAppearance { get; set; } = new Appearance();
        public AppearanceBase TemplateAddRowAppearance { get; set; } = new Appearance();
        public AppearanceBase SummaryFooterAppearance { get; set; } = new Appearance();
        public AppearanceBase SummaryValueAppearance { get; set; } = new Appearance();
    }

    /// <summary>The group-by area above a grid.</summary>
    public partial class GroupByBox
    {
        public bool Hidden { get; set; } = true;
        public string Prompt { get; set; }
        public GroupByBoxStyle Style { get; set; }
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase BandLabelAppearance { get; set; } = new Appearance();
        public AppearanceBase PromptAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>Display layout of a grid: bands, shared settings, value lists.</summary>
    public partial class UltraGridLayout
    {
        internal UltraGridBase mGrid;
        public UltraGridLayout() { Bands = new BandsCollection(this); BandsSerializer = new BandsSerializerCollection(this); }
        internal UltraGridLayout(UltraGridBase pGrid) : this() { mGrid = pGrid; Override.Geändert = () => mGrid?.LayoutGeändert(); Override.BearbeitungGeändert = () => mGrid?.BearbeitungGeändert(); }
        public UltraGridBase Grid { get { return mGrid; } }
        public BandsCollection Bands { get; private set; }
        public BandsSerializerCollection BandsSerializer { get; private set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        private AppearanceBase mAppearance;
        public AppearanceBase Appearance { get { return mAppearance ?? (mAppearance = new Appearance()); } set { mAppearance = value; mGrid?.LayoutGeändert(); } }
        public AppearanceBase CaptionAppearance { get; set; } = new Appearance();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public DefaultableBoolean CaptionVisible { get { return mCaptionVisible; } set { mCaptionVisible = value; mGrid?.LayoutGeändert(); } }
        private DefaultableBoolean mCaptionVisible;
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public NewBandLoadStyle NewBandLoadStyle { get; set; }
        public NewColumnLoadStyle NewColumnLoadStyle { get; set; }
        public LoadStyle LoadStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public int MaxBandDepth { get; set; }
        public int InterBandSpacing { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public int MaxColScrollRegions { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public Color RowConnectorColor { get; set; }
        public AutoFitStyle AutoFitStyle { get { return mAutoFit; } set { mAutoFit = value; mGrid?.LayoutGeändert(); } }
        private AutoFitStyle mAutoFit;
        public bool UseFixedHeaders { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public UIElement UIElement { get { return mGrid?.ErzeugeUIElement(); } }
        public RowScrollRegionsCollection RowScrollRegions { get { return new RowScrollRegionsCollection(mGrid); } }
        /// <summary>Copies bands and settings from another layout.</summary>
        public void CopyFrom(UltraGridLayout pQuelle) { }
        /// <summary>
        /// Both arguments are ignored here: the stub hands the work to the grid's own column
        /// fitting whatever autoSizeType says, while the library uses sizeHiddenColumns and the
        /// PerformAutoSizeType to choose which columns and rows are measured.
        /// </summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType) { mGrid?.PasseSpaltenAn(); }
    }

    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }

    public partial class EmptyRowSettings
    {
        public bool ShowEmptyRows { get; set; }
        public EmptyRowStyle Style { get; set; }
    }
    public enum EmptyRowStyle { AlignWithDataRows, HideRowSelector, PrefixWithEmptyCell, ExtendFirstCell, ExtendRowSelector }

    public partial class RowScrollRegion
    {
        private readonly UltraGridBase mGrid;
        internal RowScrollRegion(UltraGridBase g) { mGrid = g; }
        /// <summary>Index of the first shown row.</summary>
        public int ScrollPosition
        {
            get { var r = FirstRow; return r == null ? 0 : r.VisibleIndex; }
            set { if (mGrid != null) mGrid.ErsteSichtbareZeile = mGrid.ZeileAmSichtbarenIndex(Math.Max(0, value)); }
        }
        public UltraGridRow FirstRow { get { return mGrid?.ErsteSichtbareZeile; } set { if (mGrid != null) mGrid.ErsteSichtbareZeile = value; } }
        public void ScrollRowIntoView(UltraGridRow row) { mGrid?.ZeigeZeile(row); }
        /// <summary>The rows currently shown.</summary>
        public VisibleRow[] VisibleRows { get { return mGrid == null ? new VisibleRow[0] : mGrid.AngezeigteZeilen().Select(r => new VisibleRow(r)).ToArray(); } }
    }
    /// <summary>A row shown in a scroll region.</summary>
    public partial class VisibleRow
    {
        internal VisibleRow(UltraGridRow r) { Row = r; }
        public UltraGridRow Row { get; private set; }
    }

    public partial class RowScrollRegionsCollection : IEnumerable<RowScrollRegion>
    {
        private readonly RowScrollRegion mEine;
        internal RowScrollRegionsCollection(UltraGridBase g) { mEine = new RowScrollRegion(g); }
        /// <summary>
        /// Every index gives the same single region and Count is always 1 in this stub, whereas the
        /// library can hold several row scroll regions (up to MaxRowScrollRegions) and throws for
        /// an index outside the collection.
        /// </summary>
        public RowScrollRegion this[int index] { get { return mEine; } }
        public int Count { get { return 1; } }
        public IEnumerator<RowScrollRegion> GetEnumerator() { yield return mEine; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class BandsCollection : SubObjectsCollection<UltraGridBand>
    {
        private readonly UltraGridLayout mLayout;
        internal BandsCollection(UltraGridLayout l) { mLayout = l; }
        public UltraGridLayout Layout { get { return mLayout; } }
        protected override void OnItemAdded(UltraGridBand item) { item.mLayout = mLayout; item.Override.Geändert = () => mLayout.mGrid?.LayoutGeändert(); item.Override.BearbeitungGeändert = () => mLayout.mGrid?.BearbeitungGeändert(); }
        public override UltraGridBand this[int index]
        {
            get
            {
                // A grid not yet bound still has its root band.
                while (index >= mItems.Count && index == 0) Add(new UltraGridBand("Band 0", -1));
                return mItems[index];
            }
            set { base[index] = value; }
        }
    }

    /// <summary>The designer's way to add bands to a layout.</summary>
    public partial class BandsSerializerCollection
    {
        private readonly UltraGridLayout mLayout;
        internal BandsSerializerCollection(UltraGridLayout l) { mLayout = l; }
        public void Add(UltraGridBand band) { mLayout.Bands.Add(band); }
        public void AddRange(UltraGridBand[] bands) { foreach (var b in bands) Add(b); }
        public void Clear() { mLayout.Bands.Clear(); }
    }

    /// <summary>Header of a band.</summary>
    public partial class BandHeader
    {
        public string Caption { get; set; }
        public AppearanceBase Appearance { get; set; } = new Appearance();
    }

    /// <summary>One level of the data: its columns and settings.</summary>
    public partial class UltraGridBand : KeyedSubObjectBase
    {
        internal UltraGridLayout mLayout;
        public UltraGridBand() : this("Band 0", -1) { }
        public UltraGridBand(string key, int parentIndex) : base(key)
        {
            ParentIndex = parentIndex;
            Columns = new ColumnsCollection(this);
            SortedColumns = new SortedColumnsCollection(this);
            Groups = new GroupsCollection(this);
        }
        public int ParentIndex { get; private set; }
        public UltraGridLayout Layout { get { return mLayout; } }
        public int Index { get { return mLayout == null ? 0 : mLayout.Bands.IndexOf(this); } }
        public ColumnsCollection Columns { get; private set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
        public GroupsCollection Groups { get; private set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public BandHeader Header { get; } = new BandHeader();
        public bool Hidden { get; set; }
        public bool HeaderVisible { get; set; }
        public bool ColHeadersVisible { get; set; } = true;
        public bool CardView { get; set; }
        public string AddButtonCaption { get; set; }
        public SummarySettingsCollection Summaries { get; } = new SummarySettingsCollection();
        public string SummaryFooterCaption { get; set; }
        public UltraGridBand ParentBand { get { return ParentIndex < 0 || mLayout == null ? null : mLayout.Bands[ParentIndex]; } }
        internal PropertyDescriptorCollection Eigenschaften;

        /// <summary>Effective value of an override setting: band first, then layout.</summary>
        internal T Wert<T>(Func<UltraGridOverride, T> f)
        {
            var lBand = f(Override);
            if (!EqualityComparer<T>.Default.Equals(lBand, default(T)) || mLayout == null) return lBand;
            return f(mLayout.Override);
        }
        /// <summary>
        /// As on the layout, both arguments are ignored in this stub, unlike the library, which
        /// honours the hidden-column flag and the PerformAutoSizeType.
        /// </summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType) { mLayout?.mGrid?.PasseSpaltenAn(); }
        public void ClearGroupByColumns() { foreach (var c in SortedColumns.Where(c => c.IsGroupByColumn).ToList()) SortedColumns.Remove(c); }
    }

    public partial class SummarySettings : KeyedSubObjectBase { }

    /// <summary>Position of a column in the row-layout mode (kept, not used for display).</summary>
    public partial class RowLayoutColumnInfo
    {
    }

    public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
    public partial class SummarySettingsCollection : SubObjectsCollection<SummarySettings> { }

    /// <summary>A column group of a band.</summary>
    public partial class UltraGridGroup : KeyedSubObjectBase
    {
        public UltraGridGroup() { }
        public UltraGridGroup(string key, int id) : base(key) { }
        public GroupHeader Header { get; } = new GroupHeader();
        public bool Hidden { get; set; }
        public int Width { get; set; }
        public UltraGridBand Band { get; internal set; }
    }
    public partial class GroupHeader : HeaderBase { }
    public partial class GroupsCollection : SubObjectsCollection<UltraGridGroup>
    {
        private readonly UltraGridBand mBand;
        internal GroupsCollection(UltraGridBand b) { mBand = b; }
        protected override void OnItemAdded(UltraGridGroup item) { item.Band = mBand; }
        public UltraGridGroup Add(string key) { var g = new UltraGridGroup(key, Count); Add(g); return g; }
        public UltraGridGroup Add(string key, string caption) { var g = Add(key); g.Header.Caption = caption; return g; }
    }

    public abstract partial class HeaderBase
    {
        private string mCaption;
        private int mVisiblePosition;
        public string Caption { get { return mCaption; } set { mCaption = value; Geändert(); } }
        public int VisiblePosition { get { return mVisiblePosition; } set { mVisiblePosition = value; Geändert(); } }
        internal virtual void Geändert() { }
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public string ToolTipText { get; set; }
        public bool Fixed { get; set; }
        public bool Enabled { get; set; } = true;
        public int Height { get; set; }
    }

    /// <summary>Header of a column.</summary>
    public partial class ColumnHeader : HeaderBase
    {
        internal ColumnHeader(UltraGridColumn c) { Column = c; }
        internal override void Geändert() { Column?.Band?.Layout?.mGrid?.LayoutGeändert(); }
        public UltraGridColumn Column { get; private set; }
        public UltraGridBand Band { get { return Column.Band; } }
    }

    public partial class ColumnsCollection : SubObjectsCollection<UltraGridColumn>
    {
        private readonly UltraGridBand mBand;
        internal ColumnsCollection(UltraGridBand b) { mBand = b; }
        public UltraGridBand Band { get { return mBand; } }
        protected override void OnItemAdded(UltraGridColumn item)
        {
            item.Band = mBand;
            if (item.mDesignerSortierung == SortIndicator.Ascending || item.mDesignerSortierung == SortIndicator.Descending)
            {
                // The designer's sorted columns, kept in their sort order.
                mBand.SortedColumns.Add(item, item.mDesignerSortierung == SortIndicator.Descending, item.IsGroupByColumn);
                mBand.SortedColumns.Liste.Sort((a, b) => a.mDesignerSortIndex.CompareTo(b.mDesignerSortIndex));
            }
        }
        public UltraGridColumn Add(string key) { var c = new UltraGridColumn(key); Add(c); return c; }
        public UltraGridColumn Add(string key, string caption) { var c = Add(key); c.Header.Caption = caption; return c; }
        public void AddRange(object[] columns) { foreach (UltraGridColumn c in columns) Add(c); }
        public void ClearUnbound() { foreach (var c in this.Where(c => !c.IsBound).ToList()) Remove(c); }
        public override UltraGridColumn this[string key]
        {
            get
            {
                var c = Find(key);
                if (c == null) throw new ArgumentException("Key not found: " + key, "key");
                return c;
            }
        }
    }

    /// <summary>One column of a band: data property, header, format, value list and activation.</summary>
    public partial class UltraGridColumn : KeyedSubObjectBase, IUIElementContextSource
    {
        internal bool mPositionGesetzt;
        internal PropertyDescriptor mEigenschaft;
        internal bool mAusQuelle;
        public UltraGridColumn() : this("") { }
        public UltraGridColumn(string key) : base(key) { Header = new ColumnHeader(this); }
        public UltraGridColumn(string key, int id) : this(key) { }
        public UltraGridColumn(string key, int groupIndex, bool? hidden) : this(key) { if (hidden.HasValue) Hidden = hidden.Value; }
        /// <summary>Designer form: a column that is sorted (at position sortIndex) or grouped by.</summary>
        public UltraGridColumn(string key, int groupIndex, bool? hidden, int sortIndex, SortIndicator sortIndicator, bool isGroupByColumn) : this(key, groupIndex, hidden)
        {
            mDesignerSortierung = sortIndicator; mDesignerSortIndex = sortIndex; IsGroupByColumn = isGroupByColumn;
        }
        public UltraGridColumn(string key, int groupIndex, bool? hidden, int id, int level, int sortIndex) : this(key, groupIndex, hidden) { Level = level; }
        public UltraGridColumn(string key, int groupIndex, bool? hidden, int id, int level, int a, int sortIndex, SortIndicator sortIndicator, bool isGroupByColumn)
            : this(key, groupIndex, hidden, sortIndex, sortIndicator, isGroupByColumn) { Level = level; }
        internal SortIndicator mDesignerSortierung;
        internal int mDesignerSortIndex;
        public UltraGridBand Band { get; internal set; }
        public ColumnHeader Header { get; private set; }
        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
        public bool IsBound { get { return mEigenschaft != null; } }
        public string PropertyDescriptorName { get { return mEigenschaft?.Name; } }
        public PropertyDescriptor PropertyDescriptor { get { return mEigenschaft; } }
        private bool mHidden;
        public bool Hidden { get { return mHidden; } set { mHidden = value; Geändert(); } }
        private int mWidth;
        public int Width { get { return mWidth; } set { mWidth = value; Geändert(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public string Format { get; set; }
        public IFormatProvider FormatInfo { get; set; }
        public IValueList ValueList { get; set; }
        private Activation mCellActivation;
        public Activation CellActivation { get { return mCellActivation; } set { mCellActivation = value; Band?.Layout?.mGrid?.BearbeitungGeändert(); } }
        private CellClickAction mCellClickAction;
        public CellClickAction CellClickAction { get { return mCellClickAction; } set { mCellClickAction = value; Band?.Layout?.mGrid?.BearbeitungGeändert(); } }
        public AppearanceBase CellAppearance { get; set; } = new Appearance();
        public AppearanceBase CellButtonAppearance { get; set; } = new Appearance();
        public ColumnStyle Style { get; set; }
        public Nullable Nullable { get; set; }
        public string NullText { get; set; }
        public string MaskInput { get; set; }
        public int MaxLength { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public bool TabStop { get; set; } = true;
        public object DefaultCellValue { get; set; }
        public Control EditorComponent { get; set; }
        public object Editor { get; set; }
        public UltraGridGroup Group { get; set; }
        public int Level { get; set; }
        private Type mDataType;
        public Type DataType { get { return mDataType ?? mEigenschaft?.PropertyType ?? typeof(string); } set { mDataType = value; } }
        public bool IsGroupByColumn { get; internal set; }
        /// <summary>True for list (child band) columns; the stand-in shows those as bands, never as columns.</summary>
        public bool IsChaptered { get { return false; } }
        public char PromptChar { get; set; } = '_';
        public UltraGridLayout Layout { get { return Band?.Layout; } }
        /// <summary>Compares two cells of this column for sorting.</summary>
        public IComparer SortComparer { get; set; }
        private RowLayoutColumnInfo mRowLayoutColumnInfo;
        public RowLayoutColumnInfo RowLayoutColumnInfo { get { return mRowLayoutColumnInfo ?? (mRowLayoutColumnInfo = new RowLayoutColumnInfo()); } }
        private SortIndicator mSortIndicator;
        public SortIndicator SortIndicator
        {
            get { return mSortIndicator; }
            set
            {
                mSortIndicator = value;
                if (Band == null) return;
                if (value == SortIndicator.Ascending || value == SortIndicator.Descending)
                {
                    if (!Band.SortedColumns.Contains(this)) Band.SortedColumns.Add(this, value == SortIndicator.Descending);
                }
                else if (Band.SortedColumns.Contains(this) && !IsGroupByColumn) Band.SortedColumns.Remove(this);
                Band.Layout?.mGrid?.SortierungGeändert();
            }
        }
        internal void SetzeSortierung(SortIndicator s) { mSortIndicator = s; }
        public void PerformAutoResize() { Band?.Layout?.mGrid?.PasseSpaltenAn(this); }
        /// <summary>
        /// The PerformAutoSizeType is dropped in this stub and the column is fitted the same way
        /// for every value, unlike the library, which measures only visible rows or all rows of the
        /// band as asked.
        /// </summary>
        public void PerformAutoResize(PerformAutoSizeType t) { PerformAutoResize(); }
        public void ResetCellAppearance() { CellAppearance = new Appearance(); }
        private void Geändert() { Band?.Layout?.mGrid?.LayoutGeändert(); }
        object IUIElementContextSource.GetContext(Type type) { return type != null && type.IsInstanceOfType(Band) ? Band : null; }

        /// <summary>Text of a value in this column: value list text, custom formatter, format, or null text.</summary>
        public string GibText(object pWert)
        {
            if (pWert == null || pWert is DBNull) return NullText ?? "";
            if (ValueList != null)
            {
                int i = -1;
                var t = ValueList.GetText(pWert, ref i);
                if (t != null) return t;
            }
            // A custom formatter of the format info formats the value, with or without a format string.
            if (FormatInfo?.GetFormat(typeof(ICustomFormatter)) is ICustomFormatter cf) return cf.Format(Format, pWert, FormatInfo);
            if (!string.IsNullOrEmpty(Format) && pWert is IFormattable f)
            {
                try { return f.ToString(Format, FormatInfo ?? CultureInfo.CurrentCulture); } catch (FormatException) { }
            }
            if (pWert is bool b) return b ? "True" : "False";
            return Convert.ToString(pWert, CultureInfo.CurrentCulture);
        }
        public Activation WirksameAktivierung()
        {
            return CellActivation;
        }
    }

    /// <summary>Sort (and group-by) columns of a band.</summary>
    public partial class SortedColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand mBand;
        private readonly List<UltraGridColumn> mListe = new List<UltraGridColumn>();
        internal SortedColumnsCollection(UltraGridBand b) { mBand = b; }
        internal SortedColumnsCollection(UltraGridBand b, IEnumerable<UltraGridColumn> l) : this(b) { mListe.AddRange(l); }
        public int Count { get { return mListe.Count; } }
        public UltraGridColumn this[int index] { get { return mListe[index]; } }
        public UltraGridColumn this[string key] { get { return mListe.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public object[] All { get { return mListe.Cast<object>().ToArray(); } }
        public int Add(UltraGridColumn column, bool descending) { return Add(column, descending, false); }
        public int Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            if (!mListe.Contains(column)) mListe.Add(column);
            column.SetzeSortierung(descending ? SortIndicator.Descending : SortIndicator.Ascending);
            column.IsGroupByColumn = groupBy;
            return mListe.IndexOf(column);
        }
        public void Add(string key, bool descending) { var c = mBand.Columns[key]; Add(c, descending); }
        public void Add(string key, bool descending, bool groupBy) { var c = mBand.Columns[key]; Add(c, descending, groupBy); }
        public void Remove(UltraGridColumn column) { if (mListe.Remove(column)) { column.SetzeSortierung(SortIndicator.None); column.IsGroupByColumn = false; } }
        public void Remove(string key) { var c = this[key]; if (c != null) Remove(c); }
        public void Clear() { foreach (var c in mListe.ToList()) Remove(c); }
        public int IndexOf(string key) { return mListe.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public int IndexOf(UltraGridColumn column) { return mListe.IndexOf(column); }
        public bool Contains(UltraGridColumn column) { return mListe.Contains(column); }
        public bool Exists(string key) { return IndexOf(key) >= 0; }
        public void RefreshSort(bool regroup) { mBand.Layout?.mGrid?.SortierungGeändert(); }
        internal List<UltraGridColumn> Liste { get { return mListe; } }
        public IEnumerator<UltraGridColumn> GetEnumerator() { return mListe.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // ------------------------------------------------------------------ rows and cells

    /// <summary>A row of the grid: its list object and cells.</summary>
    public partial class UltraGridRow : IUIElementContextSource
    {
        internal readonly UltraGridBase mGrid;
        internal readonly Dictionary<UltraGridColumn, object> mUngebunden = new Dictionary<UltraGridColumn, object>();
        internal bool mGeändert, mInitialisiert;
        internal UltraGridRow(UltraGridBase pGrid, UltraGridBand pBand, object pListObject, int pListIndex)
        {
            mGrid = pGrid; Band = pBand; ListObject = pListObject; ListIndex = pListIndex;
            Cells = new CellsCollection(this);
        }
        public UltraGridBand Band { get; private set; }
        public object ListObject { get; internal set; }
        public int ListIndex { get; internal set; }
        public int Index { get { return mGrid == null ? ListIndex : mGrid.Rows.IndexOf(this); } }
        public int VisibleIndex { get { return mGrid == null ? -1 : mGrid.SichtbarerIndex(this); } }
        public CellsCollection Cells { get; private set; }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
        public string Description { get; set; }
        private bool mHidden;
        public bool Hidden { get { return mHidden; } set { if (mHidden == value) return; mHidden = value; mGrid?.ZeilenGeändert(); } }
        public bool IsFilteredOut { get { return mGrid != null && !mGrid.BestehtFilter(this); } }
        public bool Expanded { get; set; } = true;
        public Activation Activation { get; set; }
        public int Height { get; set; }
        private Appearance mAppearance;
        public Appearance Appearance { get { return mAppearance ?? (mAppearance = new Appearance()); } set { mAppearance = value; } }
        public AppearanceBase RowSelectorAppearance { get; set; } = new Appearance();
        public AppearanceBase CellAppearance { get; set; } = new Appearance();
        internal bool HatAppearance { get { return mAppearance != null; } }
        /// <summary>
        /// These row-type flags are fixed values in this stub: every row counts as a data row and
        /// never as a filter, group-by, add or template add row. In the library they reflect the
        /// row's real kind, for example true for IsGroupByRow on the rows the grid creates when
        /// columns are grouped.
        /// </summary>
        public bool IsDataRow { get { return true; } }
        public bool IsFilterRow { get { return false; } }
        public bool IsGroupByRow { get { return false; } }
        public bool IsAddRow { get { return false; } }
        public bool IsTemplateAddRow { get { return false; } }
        public bool IsActiveRow { get { return mGrid != null && mGrid.ActiveRow == this; } }
        public bool DataChanged { get { return mGeändert; } }
        /// <summary>
        /// Always null in this stub, since its rows have no parent, whereas the library gives the
        /// owning row for a row of a child band.
        /// </summary>
        public UltraGridRow ParentRow { get { return null; } }
        public bool Selected
        {
            get { return mGrid != null && mGrid.IstZeileSelektiert(this); }
            set { mGrid?.SelektiereZeile(this, value); }
        }
        public void Activate() { if (mGrid != null) mGrid.ActiveRow = this; }
        public void Refresh() { mGrid?.AktualisiereZeile(this, false); }
        public void Refresh(RefreshRow action) { mGrid?.AktualisiereZeile(this, action == RefreshRow.FireInitializeRow || action == RefreshRow.ReloadData); }
        public bool Update() { return mGrid == null || mGrid.SchreibeZeile(this); }
        public void CancelUpdate() { mGeändert = false; mGrid?.AktualisiereZeile(this, false); }
        public bool Delete() { return Delete(true); }
        public bool Delete(bool displayPrompt) { return mGrid != null && mGrid.LöscheZeilen(new[] { this }, displayPrompt); }
        public void ExpandAll() { Expanded = true; }
        public void CollapseAll() { Expanded = false; }
        public object GetCellValue(UltraGridColumn column) { return Cells[column].Value; }
        public object GetCellValue(string key) { return Cells[key].Value; }
        public string GetCellText(UltraGridColumn column) { return Cells[column].Text; }
        public bool HasCell(string key) { return Band.Columns.Exists(key); }
        public bool HasCell(UltraGridColumn column) { return column != null && Band.Columns.Contains(column); }
        object IUIElementContextSource.GetContext(Type type) { return type != null && type.IsInstanceOfType(Band) ? Band : null; }

        internal object LiesWert(UltraGridColumn c)
        {
            if (c.mEigenschaft != null && ListObject != null)
            {
                try { return c.mEigenschaft.GetValue(ListObject); } catch (Exception) { return null; }
            }
            object v; return mUngebunden.TryGetValue(c, out v) ? v : c.DefaultCellValue;
        }
        internal void SchreibeWert(UltraGridColumn c, object pWert)
        {
            if (c.mEigenschaft != null && ListObject != null && !c.mEigenschaft.IsReadOnly)
            {
                c.mEigenschaft.SetValue(ListObject, Konvertiere(pWert, c.mEigenschaft.PropertyType));
            }
            else mUngebunden[c] = pWert;
        }
        internal static object Konvertiere(object pWert, Type pZiel)
        {
            if (pWert == null || pWert is DBNull)
                return pZiel.IsValueType && System.Nullable.GetUnderlyingType(pZiel) == null ? Activator.CreateInstance(pZiel) : null;
            var lTyp = System.Nullable.GetUnderlyingType(pZiel) ?? pZiel;
            if (lTyp.IsInstanceOfType(pWert)) return pWert;
            if (pWert is string s)
            {
                if (s.Length == 0 && (System.Nullable.GetUnderlyingType(pZiel) != null || !pZiel.IsValueType)) return null;
                return TypeDescriptor.GetConverter(lTyp).ConvertFromString(null, CultureInfo.CurrentCulture, s);
            }
            if (lTyp.IsEnum) return Enum.ToObject(lTyp, pWert);
            return Convert.ChangeType(pWert, lTyp, CultureInfo.CurrentCulture);
        }
    }

    public enum RefreshRow { RefreshDisplay, FireInitializeRow, ReloadData }

    public partial class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow mRow;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> mZellen = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow r) { mRow = r; }
        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell c;
                if (!mZellen.TryGetValue(column, out c)) { c = new UltraGridCell(mRow, column); mZellen[column] = c; }
                return c;
            }
        }
        public UltraGridCell this[string key] { get { return this[mRow.Band.Columns[key]]; } }
        public UltraGridCell this[int index] { get { return this[mRow.Band.Columns[index]]; } }
        public int Count { get { return mRow.Band.Columns.Count; } }
        public bool Exists(string key) { return mRow.Band.Columns.Exists(key); }
        internal bool HatZelle(UltraGridColumn c, out UltraGridCell z) { return mZellen.TryGetValue(c, out z); }
        public IEnumerator<UltraGridCell> GetEnumerator() { return mRow.Band.Columns.Select(c => this[c]).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A cell: value, shown text, appearance and activation.</summary>
    public partial class UltraGridCell : IUIElementContextSource
    {
        internal UltraGridCell(UltraGridRow r, UltraGridColumn c) { Row = r; Column = c; }
        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public UltraGridBand Band { get { return Row.Band; } }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
        public bool Hidden { get; set; }
        public IValueList ValueList { get; set; }
        public Activation Activation { get; set; }
        public object OriginalValue { get; internal set; }
        public bool DataChanged { get; internal set; }
        private Appearance mAppearance;
        public Appearance Appearance { get { return mAppearance ?? (mAppearance = new Appearance()); } set { mAppearance = value; } }
        public AppearanceBase ButtonAppearance { get; set; } = new Appearance();
        internal bool HatAppearance { get { return mAppearance != null; } }
        public object Value
        {
            get { return Row.LiesWert(Column); }
            set { SetValue(value, false); }
        }
        public bool SetValue(object value, bool storeInUndoStatck) { return SetValue(value, storeInUndoStatck, false); }
        public bool SetValue(object value, bool storeInUndoStatck, bool fireInitializeRow)
        {
            // Set by code as by the user, the value passes BeforeCellUpdate first, which may refuse it.
            return (Row.mGrid == null || Row.mGrid.VorZellÄnderung(this, value)) && Setze(value, fireInitializeRow);
        }
        internal bool Setze(object value, bool fireInitializeRow)
        {
            OriginalValue = Row.LiesWert(Column);
            Row.SchreibeWert(Column, value);
            DataChanged = true;
            Row.mGeändert = true;
            Row.mGrid?.AktualisiereZeile(Row, fireInitializeRow);
            return true;
        }
        public string Text
        {
            get
            {
                var v = Value;
                if (ValueList != null && v != null) { int i = -1; var t = ValueList.GetText(v, ref i); if (t != null) return t; }
                return Column.GibText(v);
            }
        }
        public bool Selected
        {
            get { return Row.mGrid != null && Row.mGrid.IstZelleSelektiert(this); }
            set { Row.mGrid?.SelektiereZelle(this, value); }
        }
        public bool IsActiveCell { get { return Row.mGrid != null && Row.mGrid.ActiveCell == this; } }
        public bool IsInEditMode { get { return Row.mGrid != null && Row.mGrid.IstImEditModus(this); } }
        public void Activate() { if (Row.mGrid != null) Row.mGrid.ActiveCell = this; }
        public void Refresh() { Row.mGrid?.AktualisiereZeile(Row, false); }
        public void CancelUpdate() { DataChanged = false; }
        public string SelText { get; set; }
        public int Width { get { return Column.Width > 0 ? Column.Width : 100; } }
        /// <summary>
        /// An empty body in this stub: nothing is selected. The library selects all the text of the
        /// cell while it is in edit mode.
        /// </summary>
        public void SelectAll() { }
        /// <summary>The editor control that edits this cell (the column's editor component).</summary>
        public Control EditorComponentResolved { get { return Column.EditorComponent; } }
        public Activation WirksameAktivierung()
        {
            Activation a = Activation;
            if (Row.Activation > a) a = Row.Activation;
            if (Column.CellActivation > a) a = Column.CellActivation;
            return a;
        }
        object IUIElementContextSource.GetContext(Type type)
        {
            if (type == null) return this;
            if (type.IsInstanceOfType(Row)) return Row;
            if (type.IsInstanceOfType(Column)) return Column;
            if (type.IsInstanceOfType(Row.Band)) return Row.Band;
            return null;
        }
    }

    /// <summary>The rows of a band, in display (sort) order.</summary>
    public partial class RowsCollection : IEnumerable<UltraGridRow>
    {
        internal readonly List<UltraGridRow> mListe = new List<UltraGridRow>();
        private readonly UltraGridBase mGrid;
        internal RowsCollection(UltraGridBase g) { mGrid = g; }
        public int Count { get { return mListe.Count; } }
        public int VisibleRowCount { get { return mListe.Count(r => !r.Hidden); } }
        public UltraGridRow this[int index] { get { return mListe[index]; } }
        public UltraGridBand Band { get { return mGrid.DisplayLayout.Bands[0]; } }
        public UltraGridRow[] All { get { return mListe.ToArray(); } }
        public int IndexOf(UltraGridRow row) { return mListe.IndexOf(row); }
        public bool Contains(UltraGridRow row) { return mListe.Contains(row); }
        public UltraGridRow GetRowWithListIndex(int listIndex) { return mListe.FirstOrDefault(r => r.ListIndex == listIndex); }
        /// <summary>
        /// includeFilteredOutRows is ignored in this stub and filtered-out rows are matched as
        /// well, unlike the library, which uses the flag to decide whether such rows can be
        /// returned.
        /// </summary>
        public UltraGridRow GetRowWithListIndex(int listIndex, bool includeFilteredOutRows) { return GetRowWithListIndex(listIndex); }
        public UltraGridRow GetRowAtVisibleIndex(int visibleIndex) { return mGrid.ZeileAmSichtbarenIndex(visibleIndex); }
        /// <summary>
        /// The row types and bands passed in are ignored in this stub: a copy of all root rows is
        /// returned. The library enumerates only rows of the requested GridRowType, within the
        /// given bands when those are passed.
        /// </summary>
        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowTypes) { return mListe.ToList(); }
        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowTypes, UltraGridBand band, UltraGridBand b2) { return mListe.ToList(); }
        public UltraGridRow[] GetFilteredInNonGroupByRows() { return mListe.Where(r => !r.Hidden).ToArray(); }
        public UltraGridRow[] GetAllNonGroupByRows() { return mListe.ToArray(); }
        public void Refresh(RefreshRow action) { mGrid.AktualisiereAlle(action == RefreshRow.FireInitializeRow || action == RefreshRow.ReloadData, action == RefreshRow.ReloadData); }
        /// <summary>
        /// The recursive flag is ignored here, unlike the library, where it also refreshes the rows
        /// of child bands.
        /// </summary>
        public void Refresh(RefreshRow action, bool recursive) { Refresh(action); }
        /// <summary>
        /// ExpandAll and CollapseAll have empty bodies in this stub, so no row's Expanded changes.
        /// In the library they expand or collapse the rows, and with recursive set their
        /// descendants too.
        /// </summary>
        public void ExpandAll(bool recursive) { }
        public void CollapseAll(bool recursive) { }
        public void Clear() { mListe.Clear(); }
        /// <summary>
        /// TemplateAddRow and FilterRow are always null in this stub, whereas the library returns
        /// those special rows when the band's settings show a template add row or a filter row.
        /// </summary>
        public UltraGridRow TemplateAddRow { get { return null; } }
        public UltraGridRow FilterRow { get { return null; } }
        public IEnumerator<UltraGridRow> GetEnumerator() { return mListe.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    [Flags]
    public enum GridRowType { DataRow = 1, GroupByRow = 2 }

    /// <summary>The selected rows, cells and columns of a grid.</summary>
    public partial class Selected
    {
        internal Selected(UltraGridBase g) { Rows = new SelectedRowsCollection(g); Cells = new SelectedCellsCollection(g); Columns = new SelectedColsCollection(); }
        public SelectedRowsCollection Rows { get; private set; }
        public SelectedCellsCollection Cells { get; private set; }
        public SelectedColsCollection Columns { get; private set; }
    }

    public partial class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGridBase mGrid;
        internal SelectedRowsCollection(UltraGridBase g) { mGrid = g; }
        private List<UltraGridRow> Liste { get { return mGrid.SelektierteZeilen(); } }
        public int Count { get { return Liste.Count; } }
        public UltraGridRow this[int index] { get { return Liste[index]; } }
        public object[] All { get { return Liste.Cast<object>().ToArray(); } }
        public void Add(UltraGridRow row) { mGrid.SelektiereZeile(row, true); }
        public void AddRange(UltraGridRow[] rows) { foreach (var r in rows) Add(r); }
        public void Remove(UltraGridRow row) { mGrid.SelektiereZeile(row, false); }
        public void Clear() { mGrid.LöscheSelektion(); }
        public bool Contains(UltraGridRow row) { return Liste.Contains(row); }
        public int IndexOf(UltraGridRow row) { return Liste.IndexOf(row); }
        public IEnumerator<UltraGridRow> GetEnumerator() { return Liste.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class SelectedCellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridBase mGrid;
        internal SelectedCellsCollection(UltraGridBase g) { mGrid = g; }
        private List<UltraGridCell> Liste { get { return mGrid.SelektierteZellen(); } }
        public int Count { get { return Liste.Count; } }
        public UltraGridCell this[int index] { get { return Liste[index]; } }
        public object[] All { get { return Liste.Cast<object>().ToArray(); } }
        public void Add(UltraGridCell cell) { mGrid.SelektiereZelle(cell, true); }
        public void Remove(UltraGridCell cell) { mGrid.SelektiereZelle(cell, false); }
        public void Clear() { mGrid.LöscheSelektion(); }
        public bool Contains(UltraGridCell cell) { return Liste.Contains(cell); }
        public IEnumerator<UltraGridCell> GetEnumerator() { return Liste.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class SelectedColsCollection : IEnumerable<ColumnHeader>
    {
        /// <summary>
        /// Nothing ever adds to this list in this stub, so Selected.Columns stays empty even when
        /// column headers are clicked, unlike the library, where column selection fills it.
        /// </summary>
        private readonly List<ColumnHeader> mListe = new List<ColumnHeader>();
        public int Count { get { return mListe.Count; } }
        public ColumnHeader this[int index] { get { return mListe[index]; } }
        public void Clear() { mListe.Clear(); }
        public IEnumerator<ColumnHeader> GetEnumerator() { return mListe.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
