// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinGrid), built on
// System.Windows.Forms: the grid control. It shows band 0 of its data source in a DataGridView in
// virtual mode; the layout model (columns, captions, formats, value lists, activation, sorting,
// selection) and the events the programs handle map onto the DataGridView's own.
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
    public abstract partial class UltraGridBase : Control, ISupportInitialize
    {
        protected readonly DataGridView mView;
        private readonly Label mCaption;
        /// <summary>Shown for an empty image cell (Mono draws its error image for null).</summary>
        private static readonly Image sKeinBild = new Bitmap(1, 1);
        private UltraGridLayout mLayout;
        private readonly RowsCollection mRows;
        private readonly Selected mSelected;
        private object mDataSource;
        private string mDataMember = "";
        private IBindingList mBindingList;
        private List<UltraGridRow> mAnzeige = new List<UltraGridRow>();
        private List<UltraGridColumn> mSpalten = new List<UltraGridColumn>();
        private int mUnterdrücke;
        private int mUpdateTiefe;
        private bool mAnzeigeAufgeschoben;
        private bool mInInit;
        private bool mBindungAusstehend;
        private bool mResetAusstehend;
        private UltraGridRow mLetzteAktiveZeile;
        private readonly ToolTip mToolTip = new ToolTip { ShowAlways = true };

        protected UltraGridBase()
        {
            mLayout = new UltraGridLayout(this);
            mRows = new RowsCollection(this);
            mSelected = new Selected(this);
            mView = new GridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                RowHeadersWidth = 24,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                // Tab goes to the next cell (the grid's default tab navigation), not to the next control.
                StandardTab = false,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                Angekreuzt = BeiAngekreuzt,
                Zeichnen = InitialisiereAngezeigte,
                Drücken = BeiMausDrücken,
                Taste = BeiTaste,
            };
            mCaption = new Label { Dock = DockStyle.Top, Visible = false, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
            mFilterZeile = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false, BackColor = SystemColors.Info };
            Controls.Add(mView);
            Controls.Add(mFilterZeile);
            Controls.Add(mCaption);
            mView.Scroll += (s, e) => PlatziereFilter();
            mView.ColumnWidthChanged += (s, e) => PlatziereFilter();
            mView.ColumnDisplayIndexChanged += (s, e) => PlatziereFilter();
            mView.RowHeadersWidthChanged += (s, e) => PlatziereFilter();
            mView.SizeChanged += (s, e) => PlatziereFilter();
            mView.CellValueNeeded += BeiCellValueNeeded;
            mView.CellValuePushed += BeiCellValuePushed;
            mView.CellFormatting += BeiCellFormatting;
            mView.CellPainting += BeiCellPainting;
            mView.CellClick += BeiCellClick;
            mView.CellDoubleClick += BeiCellDoubleClick;
            mView.SelectionChanged += BeiSelectionChanged;
            mView.CurrentCellChanged += BeiCurrentCellChanged;
            mView.RowValidating += BeiRowValidating;
            mView.ColumnHeaderMouseClick += BeiHeaderClick;
            mView.ColumnWidthChanged += (s, e) =>
            {
                if (mUnterdrücke > 0 || !(e.Column.Tag is UltraGridColumn c)) return;
                mUnterdrücke++;
                try { c.Width = e.Column.Width; }
                finally { mUnterdrücke--; }
            };
            mView.ColumnDisplayIndexChanged += (s, e) =>
            {
                if (mUnterdrücke > 0 || !(e.Column.Tag is UltraGridColumn c)) return;
                mUnterdrücke++;
                try { foreach (DataGridViewColumn dc in mView.Columns) if (dc.Tag is UltraGridColumn x) x.Header.VisiblePosition = dc.DisplayIndex; }
                finally { mUnterdrücke--; }
            };
            mView.CellBeginEdit += BeiCellBeginEdit;
            mView.CellValidating += (s, e) =>
            {
                if (mUnterdrücke > 0 || !mView.IsCurrentCellInEditMode || BeforeExitEditMode == null) return;
                var a = new BeforeExitEditModeEventArgs(false, false);
                BeforeExitEditMode(this, a);
                if (a.Cancel) e.Cancel = true;
            };
            mView.CellEndEdit += (s, e) => AfterExitEditMode?.Invoke(this, EventArgs.Empty);
            // The default update mode writes the row when the grid loses the focus; the DataGridView writes nothing then.
            mView.Leave += (s, e) =>
            {
                if (FindForm() != null && (UpdateMode == UpdateMode.Default || UpdateMode == UpdateMode.OnRowChangeOrLostFocus || UpdateMode == UpdateMode.OnCellChangeOrLostFocus)) UpdateData();
            };
            mView.CurrentCellDirtyStateChanged += BeiDirty;
            mView.DataError += (s, e) => { e.ThrowException = false; };
            mView.CellMouseEnter += BeiToolTip;
            mView.MouseDown += (s, e) => OnMouseDown(Übersetze(e));
            mView.MouseUp += (s, e) => OnMouseUp(Übersetze(e));
            mView.MouseMove += (s, e) => OnMouseMove(Übersetze(e));
            mView.MouseClick += (s, e) => OnMouseClick(Übersetze(e));
            mView.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Übersetze(e));
            mView.MouseEnter += (s, e) => OnMouseEnter(e);
            mView.MouseLeave += (s, e) => OnMouseLeave(e);
            mView.Click += (s, e) => OnClick(e);
            mView.DoubleClick += (s, e) => OnDoubleClick(e);
            mView.KeyDown += (s, e) => OnKeyDown(e);
            mView.KeyUp += (s, e) => OnKeyUp(e);
            mView.KeyPress += (s, e) => OnKeyPress(e);
            mView.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            mView.DragOver += (s, e) => OnDragOver(e);
            mView.DragDrop += (s, e) => OnDragDrop(e);
            mView.DragEnter += (s, e) => OnDragEnter(e);
            Size = new Size(300, 200);
        }

        private class GridView : DataGridView
        {
            public GridView()
            {
                DoubleBuffered = true;
                // Mono shows the columns from the one under the scroll bar's value: at the end of its range (the width beyond the view)
                // the last column stays cut off, and a first column wider than that range never rolls away. The library's scroll bar
                // reaches the last column: the view rolls on to the column that begins at the value or after it.
                HorizontalScrollBar.Scroll += (s, e) =>
                {
                    int x = 0, i = 0;
                    // The left arrow goes back to the column before the value (Mono's by the width of the first one shown, which skips
                    // narrower ones or, rolled on again, stands): the value is that column's beginning.
                    if (e.Type == ScrollEventType.SmallDecrement)
                    {
                        for (; i < ColumnCount && x + Columns[i].Width < HorizontalScrollBar.Value; i++) x += Columns[i].Width;
                        Rollstand = new[] { e.NewValue = x, i };
                        return;
                    }
                    for (; i < ColumnCount && x < e.NewValue; i++) x += Columns[i].Width;
                    if (x > e.NewValue) Rollstand = new[] { x, i };
                };
            }
            // Mono toggles a check box cell (click or Space) here and never raises CurrentCellDirtyStateChanged.
            public Action Angekreuzt, Zeichnen;
            public Func<MouseEventArgs, bool> Drücken;
            public Func<Keys, bool> Taste;
            protected override void OnPaint(PaintEventArgs e) { Zeichnen(); base.OnPaint(e); }
            // Mono sets the current cell and the selection for any button.
            protected override void OnMouseDown(MouseEventArgs e) { if (Drücken(e)) base.OnMouseDown(e); }
            protected override void OnCellContentClick(DataGridViewCellEventArgs e) { base.OnCellContentClick(e); if (CurrentCell is DataGridViewCheckBoxCell c && !c.ReadOnly) Angekreuzt(); }
            // Enter ends the edit and stays on its row (the library maps no move to it); Mono's goes on to the next row.
            protected override bool ProcessDataGridViewKey(KeyEventArgs e) { if (Taste(e.KeyData)) return true; if (e.KeyData != Keys.Enter) return base.ProcessDataGridViewKey(e); EndEdit(); return true; }
            // Mono scrolls to the first column when rows come into it without a current cell, and to the current cell whenever one
            // is set. Its OnResize takes the scroll bar's position over, but scrolls no further than the columns it showed allow:
            // it is repeated until the first column shown is the one shown before (or stands).
            public int[] Rollstand
            {
                get { return new[] { HorizontalScrollBar.Value, ErsteSpalte }; }
                set
                {
                    if (value[0] == HorizontalScrollBar.Value) return;
                    HorizontalScrollBar.Value = Math.Min(value[0], HorizontalScrollBar.Maximum);
                    for (int n = -1, i = 0; ErsteSpalte != value[1] && ErsteSpalte != n && i < ColumnCount; i++) { n = ErsteSpalte; OnResize(EventArgs.Empty); }
                }
            }
            private int ErsteSpalte { get { return HitTest(RowHeadersVisible ? RowHeadersWidth + 1 : 1, 1).ColumnIndex; } }
        }

        private UltraGridCell mVorAktiviert;
        /// <summary>Whether the DataGridView takes a mouse button pressed on it (else only MouseDown is raised). The right button changes
        /// neither the active cell nor the selection. Where the grid selects cells, a click activates its cell before it selects,
        /// and a click whose activation is cancelled selects nothing.</summary>
        private bool BeiMausDrücken(MouseEventArgs e)
        {
            // Mono focuses a clicked control only while its form holds the focus (not after the focused control went with its
            // panel): a left click focuses the grid, as the library's does.
            if (e.Button == MouseButtons.Left && !mView.ContainsFocus) mView.Focus();
            var h = mView.HitTest(e.X, e.Y);
            var z = e.Button == MouseButtons.Left && h.Type == DataGridViewHitTestType.Cell && mSpalten.Any(c => c.CellClickAction == CellClickAction.CellSelect) ? ZelleBei(h.RowIndex, h.ColumnIndex) : null;
            var a = new CancelableCellEventArgs(z);
            if (z != null && BeforeCellActivate != null && EventManager.AllEventsEnabled) BeforeCellActivate(this, a);
            mVorAktiviert = z;
            // Mono selects the row of a clicked row selector but leaves it inactive; the library activates it.
            if (e.Button == MouseButtons.Left && h.Type == DataGridViewHitTestType.RowHeader) AktiviereZeile(h.RowIndex);
            if (e.Button != MouseButtons.Right && !a.Cancel) return true;
            // the DataGridView raises no MouseDown then, on which the grid's tool tip hides (as the library's does on a press)
            mToolTip.Active = false; mToolTip.Active = true;
            OnMouseDown(Übersetze(e));
            return false;
        }
        /// <summary>Keys the library maps to rows (Mono's move to cells): Home and End activate the first and last row where rows
        /// are selected by a click (no active cell), Down the first row where none is active.</summary>
        private bool BeiTaste(Keys k)
        {
            if (k == Keys.Down && mView.CurrentCell == null) return AktiviereZeile(0);
            if ((k != Keys.Home && k != Keys.End) || mView.CurrentCell == null || mView.SelectionMode != DataGridViewSelectionMode.FullRowSelect) return false;
            return AktiviereZeile(k == Keys.Home ? 0 : mView.RowCount - 1);
        }
        /// <summary>Activates a shown row as the user does: its selection raises the selection events.</summary>
        private bool AktiviereZeile(int i)
        {
            if (i < 0 || i >= mView.RowCount || mView.ColumnCount == 0) return false;
            try { mView.CurrentCell = mView.Rows[i].Cells[mView.CurrentCell?.ColumnIndex ?? 0]; }
            catch (InvalidOperationException) { }
            return true;
        }
        private MouseEventArgs Übersetze(MouseEventArgs e)
        {
            var p = PointToClient(mView.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        // ================================================================== public surface

        public UltraGridLayout DisplayLayout { get { return mLayout; } }
        public RowsCollection Rows { get { NachReset(); return mRows; } }
        public Selected Selected { get { return mSelected; } }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        /// <summary>
        /// In this stub the draw filter is only stored and never called. The library passes each
        /// element it draws to the draw filter, so the filter can change or take over that drawing.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }
        public bool SyncWithCurrencyManager { get; set; } = true;
        public GridEventManager EventManager { get; } = new GridEventManager();
        public RowScrollRegion ActiveRowScrollRegion { get { return DisplayLayout.RowScrollRegions[0]; } }
        public UpdateMode UpdateMode { get; set; }
        public override ContextMenuStrip ContextMenuStrip { get { return base.ContextMenuStrip; } set { base.ContextMenuStrip = value; mView.ContextMenuStrip = value; } }
        public override string Text { get { return mCaption.Text; } set { mCaption.Text = value; base.Text = value; } }
        public override Font Font { get { return base.Font; } set { base.Font = value; mView.Font = value; } }
        public new bool Focus() { return mView.Focus(); }
        public override bool Focused { get { return base.Focused || mView.Focused || mView.ContainsFocus; } }

        public object DataSource
        {
            get { return mDataSource; }
            set { SetDataBinding(value, mDataMember); }
        }
        public string DataMember
        {
            get { return mDataMember; }
            set { SetDataBinding(mDataSource, value); }
        }
        public void SetDataBinding(object dataSource, string dataMember)
        {
            SetDataBinding(dataSource, dataMember, false);
        }
        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns)
        {
            SetDataBinding(dataSource, dataMember, hideNewColumns, false);
        }
        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns, bool hideNewBands)
        {
            if (mBindingList != null) mBindingList.ListChanged -= BeiListChanged;
            mDataSource = dataSource;
            mDataMember = dataMember ?? "";
            mBindingList = null;
            if (hideNewColumns) mLayout.NewColumnLoadStyle = NewColumnLoadStyle.Hide;
            if (mInInit) { mBindungAusstehend = true; return; }
            Binde(true);
        }
        /// <summary>Binds again to the current data source.</summary>
        public void DataBind() { if (!mInInit) Binde(true); }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e) { if (EventManager.AllEventsEnabled) InitializeLayout?.Invoke(this, e); }
        protected virtual void OnInitializeRow(InitializeRowEventArgs e) { if (EventManager.AllEventsEnabled) { e.Row.mInitialisiert = true; InitializeRow?.Invoke(this, e); } }
        /// <summary>A row not initialized while the events were off is initialized when it is first shown.</summary>
        private void InitialisiereAngezeigte()
        {
            var lOffen = mAnzeige.Where(r => !r.mInitialisiert).ToList();
            if (lOffen.Count == 0 || mUnterdrücke > 0 || !EventManager.AllEventsEnabled) return;
            mUnterdrücke++;
            try { foreach (var r in lOffen) OnInitializeRow(new InitializeRowEventArgs(r, false)); }
            finally { mUnterdrücke--; }
            ZeigeAn();
        }

        public void BeginInit() { mInInit = true; OnBeginInit(); }
        public void EndInit() { OnEndInit(); }
        protected virtual void OnBeginInit() { }
        protected virtual void OnEndInit()
        {
            mInInit = false;
            if (mBindungAusstehend) { mBindungAusstehend = false; Binde(true); }
            else BaueSpalten();
        }
        public void BeginUpdate() { mUpdateTiefe++; }
        public void EndUpdate() { EndUpdate(true); }
        // The end of an update paints again; the rows are shown anew only where it held that back (as during an edit's commit).
        public void EndUpdate(bool invalidate) { if (mUpdateTiefe > 0 && --mUpdateTiefe == 0) { if (mAnzeigeAufgeschoben) ZeigeAn(); else if (invalidate) mView.Invalidate(); } }
        public bool IsUpdating { get { return mUpdateTiefe > 0; } }
        public void SuspendRowSynchronization() { mUpdateTiefe++; }
        public void ResumeRowSynchronization() { EndUpdate(); }

        /// <summary>Commits the edit in progress to the data source.</summary>
        public void UpdateData()
        {
            if (mView.IsCurrentCellInEditMode) mView.EndEdit();
            foreach (var r in mRows.Where(r => r.mGeändert).ToList()) SchreibeZeile(r);
        }
        public void ResetDisplayLayout() { mLayout = new UltraGridLayout(this); Binde(true); }

        // ================================================================== binding

        private void Binde(bool pLayoutInitialisieren)
        {
            IList lListe = null;
            PropertyDescriptorCollection lProps = null;
            if (mDataSource != null)
            {
                try
                {
                    lListe = DatenQuellenHilfe.Liste(mDataSource, mDataMember);
                    lProps = DatenQuellenHilfe.Eigenschaften(mDataSource, mDataMember);
                }
                catch (Exception) { lListe = null; }
            }
            if (mBindingList == null && lListe is IBindingList bl) { mBindingList = bl; mBindingList.ListChanged += BeiListChanged; }
            var lBand = mLayout.Bands[0];
            if (lProps != null)
            {
                lBand.Eigenschaften = lProps;
                foreach (var c in lBand.Columns) c.mEigenschaft = null;
                int lKindBand = 1;
                foreach (PropertyDescriptor pd in lProps)
                {
                    if (IstListe(pd.PropertyType))
                    {
                        // A property that holds a list only adds a hidden band in this stub, and
                        // that band's rows are never built or shown: only band 0 appears, flat.
                        // The library shows such child rows under each parent row.
                        if (mLayout.Bands.Count <= lKindBand) mLayout.Bands.Add(new UltraGridBand(pd.Name, 0) { Hidden = true });
                        lKindBand++;
                        continue;
                    }
                    var lSpalte = lBand.Columns.FirstOrDefault(c => string.Equals(c.Key, pd.Name, StringComparison.OrdinalIgnoreCase));
                    if (lSpalte == null)
                    {
                        lSpalte = new UltraGridColumn(pd.Name) { Hidden = mLayout.NewColumnLoadStyle == NewColumnLoadStyle.Hide, mAusQuelle = true };
                        lSpalte.Header.VisiblePosition = lBand.Columns.Count;
                        lBand.Columns.Add(lSpalte);
                    }
                    lSpalte.mEigenschaft = pd;
                }
                // A column made for a property of the source goes with it, as the control library's bound columns do.
                foreach (var c in lBand.Columns.Where(c => c.mAusQuelle && c.mEigenschaft == null).ToList()) lBand.Columns.Remove(c);
            }
            LadeZeilen(lListe);
            if (pLayoutInitialisieren)
            {
                mUnterdrücke++;
                try { OnInitializeLayout(new InitializeLayoutEventArgs(mLayout)); }
                finally { mUnterdrücke--; }
            }
            foreach (var r in mRows.ToList()) OnInitializeRow(new InitializeRowEventArgs(r, false));
            BaueSpalten();
        }
        private static bool IstListe(Type t)
        {
            return t != typeof(string) && t != typeof(byte[]) && typeof(IEnumerable).IsAssignableFrom(t);
        }
        private void LadeZeilen(IList pListe)
        {
            var lAlt = mRows.mListe.ToDictionary(r => r.ListObject ?? new object(), r => r, new ReferenzVergleich());
            mRows.mListe.Clear();
            if (pListe != null)
            {
                var lBand = mLayout.Bands[0];
                for (int i = 0; i < pListe.Count; i++)
                {
                    var o = pListe[i];
                    UltraGridRow r;
                    if (o != null && lAlt.TryGetValue(o, out r) && r.Band == lBand) { r.ListIndex = i; }
                    else r = new UltraGridRow(this, lBand, o, i);
                    mRows.mListe.Add(r);
                }
            }
            Sortiere();
        }
        private class ReferenzVergleich : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
        private void BeiListChanged(object sender, ListChangedEventArgs e)
        {
            if (mUnterdrücke > 0 && e.ListChangedType == ListChangedType.ItemChanged) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
            {
                var r = mRows.GetRowWithListIndex(e.NewIndex);
                if (r != null) { AktualisiereZeile(r, true); return; }
            }
            var lAktiv = ActiveRow;
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
            { Binde(false); var lNeu = Behalten(lAktiv); ZeigeAn(lNeu == lAktiv ? lAktiv : null); if (lNeu != lAktiv) SetzeAktiv(lNeu, null); return; }
            var lNeue = new HashSet<UltraGridRow>();
            var lListe = mBindingList as IList;
            var lVorher = new HashSet<object>(mRows.Select(r => r.ListObject).Where(o => o != null));
            LadeZeilen(lListe);
            foreach (var r in mRows.ToList())
                if (r.ListObject == null || !lVorher.Contains(r.ListObject)) OnInitializeRow(new InitializeRowEventArgs(r, false));
            // Read again after its reset (sender null), a list the reset found filled activates no row anew: the code may have taken it since.
            var lZiel = Behalten(lAktiv, e.ListChangedType == ListChangedType.Reset && (sender != null || lVorher.Count == 0));
            ZeigeAn(lZiel == lAktiv ? lAktiv : null);
            // A row activated in step with the currency manager raises the activation events, as the user's activation does;
            // so does an active row that went with no row to take over.
            if (lZiel != lAktiv) SetzeAktiv(lZiel, null);
            if (lZiel == null && lAktiv != null && FindForm() != null && EventManager.AllEventsEnabled) AfterRowActivate?.Invoke(this, EventArgs.Empty);
            // A list may be filled silently after its reset: it is read again once later (next row access, idle or handle creation).
            if (e.ListChangedType == ListChangedType.Reset && sender != null) { mResetAusstehend = true; if (IsHandleCreated) BeginInvoke((Action)NachReset); }
        }
        /// <summary>In step with the currency manager, whose position a new list of its source keeps: an active row whose object left
        /// the list hands the activation to the row now at its list position; without one, a reset list activates its first row.</summary>
        private UltraGridRow Behalten(UltraGridRow r, bool pReset = false)
        {
            if (!SyncWithCurrencyManager || mRows.mListe.Contains(r) || (r == null && !pReset)) return r;
            return mRows.GetRowWithListIndex(r == null ? 0 : Math.Min(r.ListIndex, mRows.mListe.Count - 1));
        }
        private void NachReset() { if (mResetAusstehend && mBindingList != null) { mResetAusstehend = false; BeiListChanged(null, new ListChangedEventArgs(ListChangedType.Reset, -1)); } }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); NachReset(); }

        // ================================================================== display

        private UltraGridBand Band0 { get { return mLayout.Bands[0]; } }
        private T Override<T>(Func<UltraGridOverride, T> f) { return Band0.Wert(f); }

        internal void LayoutGeändert() { if (mUnterdrücke == 0 && !mInInit) BaueSpalten(); }
        internal void ZeilenGeändert() { if (mUnterdrücke == 0 && !mInInit) ZeigeAn(); }
        /// <summary>Activation, click action or AllowUpdate set after the columns were built: the shown columns take it.</summary>
        internal void BearbeitungGeändert() { foreach (DataGridViewColumn dc in mView.Columns) if (dc.Tag is UltraGridColumn c) dc.ReadOnly = !IstBearbeitbar(c); }

        private bool IstBearbeitbar(UltraGridColumn c)
        {
            if (Override(o => o.AllowUpdate) == DefaultableBoolean.False) return false;
            if (c.CellActivation != Activation.AllowEdit) return false;
            var lKlick = c.CellClickAction != CellClickAction.Default ? c.CellClickAction : Override(o => o.CellClickAction);
            if (lKlick == CellClickAction.RowSelect || lKlick == CellClickAction.CellSelect) return false;
            if (c.mEigenschaft != null && c.mEigenschaft.IsReadOnly) return false;
            return true;
        }
        private static bool IstBool(UltraGridColumn c)
        {
            var t = System.Nullable.GetUnderlyingType(c.DataType) ?? c.DataType;
            return (t == typeof(bool) && c.ValueList == null && c.Style != ColumnStyle.DropDownList && c.Style != ColumnStyle.DropDownValidate) || c.Style == ColumnStyle.CheckBox;
        }

        /// <summary>Builds the DataGridView columns from band 0's visible columns.</summary>
        private void BaueSpalten()
        {
            if (mInInit) return;
            mUnterdrücke++;
            try
            {
                var lAktiv = ActiveRow;
                mView.SuspendLayout();
                if (mView.IsCurrentCellInEditMode) mView.CancelEdit();
                // New columns are shown from the first: Mono would paint from the first column shown before, gone with its columns.
                ((GridView)mView).Rollstand = new[] { 0, 0 };
                mView.Rows.Clear();
                mView.Columns.Clear();
                var lBand = Band0;
                // A column of a list property is a child band's (chaptered), not a column of cells.
                mSpalten = lBand.Columns.Where(c => !c.Hidden && !(lBand.Eigenschaften?.Find(c.Key, true) is PropertyDescriptor p && IstListe(p.PropertyType))).OrderBy(c => c.Header.VisiblePosition).ThenBy(c => c.Index).ToList();
                foreach (var c in mSpalten)
                {
                    DataGridViewColumn dc;
                    bool lBearbeitbar = IstBearbeitbar(c);
                    if (IstBool(c)) dc = new DataGridViewCheckBoxColumn { ThreeState = System.Nullable.GetUnderlyingType(c.DataType) != null };
                    else if (c.ValueList is ValueList vl && lBearbeitbar)
                    {
                        var cc = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, FlatStyle = FlatStyle.Flat };
                        FülleAuswahl(cc.Items, vl);
                        dc = cc;
                    }
                    else if (c.Style == ColumnStyle.Image || typeof(Image).IsAssignableFrom(c.DataType)) dc = new DataGridViewImageColumn { ValuesAreIcons = false, DefaultCellStyle = { NullValue = null } };
                    else dc = new DataGridViewTextBoxColumn();
                    dc.Name = c.Key;
                    dc.HeaderText = c.Header.Caption ?? c.Key;
                    dc.Width = c.Width > 0 ? c.Width : 100;
                    if (c.MinWidth > 0) dc.MinimumWidth = Math.Max(2, c.MinWidth);
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = !lBearbeitbar;
                    dc.Frozen = false;
                    dc.Tag = c;
                    if (!string.IsNullOrEmpty(c.Header.ToolTipText)) dc.ToolTipText = c.Header.ToolTipText;
                    c.CellAppearance?.WendeAn(dc.DefaultCellStyle, Font);
                    c.Header.Appearance?.WendeAn(dc.HeaderCell.Style, Font);
                    dc.HeaderCell.SortGlyphDirection = c.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending : c.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
                    mView.Columns.Add(dc);
                }
                if (mLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns) mView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                else
                {
                    mView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    if (mLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn && mView.Columns.Count > 0)
                        mView.Columns[mView.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                mView.RowHeadersVisible = Override(o => o.RowSelectors) != DefaultableBoolean.False;
                mView.ColumnHeadersVisible = lBand.ColHeadersVisible;
                mView.AllowUserToOrderColumns = Override(o => o.AllowColMoving) != AllowColMoving.NotAllowed;
                mView.AllowUserToResizeColumns = Override(o => o.AllowColSizing) != AllowColSizing.None;
                var lKlick = Override(o => o.CellClickAction);
                // Cells are selected where a column asks for it (CellSelect); without row selection the cell selection type says how many.
                mView.SelectionMode = lKlick == CellClickAction.Edit || lKlick == CellClickAction.EditAndSelectText || lKlick == CellClickAction.CellSelect || mSpalten.Any(c => c.CellClickAction == CellClickAction.CellSelect)
                    ? DataGridViewSelectionMode.RowHeaderSelect : DataGridViewSelectionMode.FullRowSelect;
                var lTyp = Override(o => o.SelectTypeRow == SelectType.None ? o.SelectTypeCell : o.SelectTypeRow);
                mView.MultiSelect = lTyp == SelectType.Extended || lTyp == SelectType.ExtendedAutoDrag || lTyp == SelectType.Default;
                mView.EditMode = lKlick == CellClickAction.Edit || lKlick == CellClickAction.EditAndSelectText ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
                var lAppearance = mLayout.Appearance;
                if (!lAppearance.BackColor.IsEmpty) mView.BackgroundColor = lAppearance.BackColor;
                Override(o => o.HeaderAppearance)?.WendeAn(mView.ColumnHeadersDefaultCellStyle, Font);
                var lAlt = Override(o => o.RowAlternateAppearance);
                if (lAlt != null && !lAlt.BackColor.IsEmpty) mView.AlternatingRowsDefaultCellStyle.BackColor = lAlt.BackColor;
                var lSel = Override(o => o.SelectedRowAppearance);
                if (lSel != null && !lSel.BackColor.IsEmpty) mView.DefaultCellStyle.SelectionBackColor = lSel.BackColor;
                if (lSel != null && !lSel.ForeColor.IsEmpty) mView.DefaultCellStyle.SelectionForeColor = lSel.ForeColor;
                if (Override(o => o.RowSelectorWidth) > 0) mView.RowHeadersWidth = Math.Max(4, Override(o => o.RowSelectorWidth));
                if (Override(o => o.DefaultRowHeight) > 0) mView.RowTemplate.Height = Override(o => o.DefaultRowHeight);
                mCaption.Visible = mLayout.CaptionVisible == DefaultableBoolean.True;
                BaueFilterZeile();
                mView.ResumeLayout();
                ZeigeAn(lAktiv);
            }
            finally { mUnterdrücke--; }
        }

        /// <summary>The texts of a value list's items for a combo cell, after an empty one.</summary>
        private static void FülleAuswahl(DataGridViewComboBoxCell.ObjectCollection pItems, ValueList pListe)
        {
            pItems.Clear();
            pItems.Add("");
            foreach (var i in pListe.SortierteEinträge()) if (!pItems.Contains(i.DisplayText)) pItems.Add(i.DisplayText);
        }

        /// <summary>Sets the DataGridView rows from the visible rows, keeping active row and selection.</summary>
        private void ZeigeAn() { ZeigeAn(ActiveRow); }
        private void ZeigeAn(UltraGridRow pAktiv)
        {
            if (mUpdateTiefe > 0 || mInInit) { mAnzeigeAufgeschoben |= mUpdateTiefe > 0; return; }
            mAnzeigeAufgeschoben = false;
            mUnterdrücke++;
            // The rows are shown anew with the columns scrolled as they were (as the control library keeps them).
            var lStand = ((GridView)mView).Rollstand;
            try
            {
                var lSelektiert = SelektierteZeilen();
                var lZellen = mView.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? new List<UltraGridCell>() : SelektierteZellen();
                if (mView.IsCurrentCellInEditMode) mView.CancelEdit();
                mAnzeige = mRows.Where(r => !r.Hidden && BestehtFilter(r)).ToList();
                mView.Rows.Clear();
                if (mView.Columns.Count > 0) mView.RowCount = mAnzeige.Count;
                mView.ClearSelection();
                if (pAktiv != null && mAnzeige.Contains(pAktiv)) SetzeAktiv(pAktiv, null);
                else if (mView.Columns.Count > 0 && mAnzeige.Count > 0) mView.CurrentCell = null;
                // Activating a row does not select it: the selection is set back as it was.
                mView.ClearSelection();
                foreach (var r in lSelektiert) { int i = mAnzeige.IndexOf(r); if (i >= 0) mView.Rows[i].Selected = true; }
                foreach (var z in lZellen) SelektiereZelle(z, true);
                mLetzteAktiveZeile = ActiveRow;
                ((GridView)mView).Rollstand = lStand;
                mView.Invalidate();
            }
            finally { mUnterdrücke--; }
        }

        internal void AktualisiereZeile(UltraGridRow r, bool pInitializeRow)
        {
            if (pInitializeRow)
            {
                mUnterdrücke++;
                try { OnInitializeRow(new InitializeRowEventArgs(r, true)); }
                finally { mUnterdrücke--; }
            }
            int i = mAnzeige.IndexOf(r);
            if (r.Hidden == (i >= 0)) { ZeigeAn(); return; }
            if (i >= 0 && i < mView.RowCount) mView.InvalidateRow(i);
        }
        internal void AktualisiereAlle(bool pInitializeRow, bool pNeuLaden)
        {
            if (pNeuLaden) { LadeZeilen(DatenQuellenHilfe.Liste(mDataSource, mDataMember)); }
            if (pInitializeRow)
            {
                mUnterdrücke++;
                try { foreach (var r in mRows.ToList()) OnInitializeRow(new InitializeRowEventArgs(r, true)); }
                finally { mUnterdrücke--; }
            }
            ZeigeAn();
        }
        public override void Refresh() { if (mView.Columns.Count != mSpalten.Count) BaueSpalten(); else mView.Invalidate(); base.Refresh(); }

        private UltraGridRow ZeileBei(int pIndex) { return pIndex >= 0 && pIndex < mAnzeige.Count ? mAnzeige[pIndex] : null; }
        private UltraGridColumn SpalteBei(int pIndex) { return pIndex >= 0 && pIndex < mView.Columns.Count ? mView.Columns[pIndex].Tag as UltraGridColumn : null; }
        private UltraGridCell ZelleBei(int pZeile, int pSpalte)
        {
            var r = ZeileBei(pZeile); var c = SpalteBei(pSpalte);
            return r == null || c == null ? null : r.Cells[c];
        }

        private void BeiCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var z = ZelleBei(e.RowIndex, e.ColumnIndex);
            if (z == null) return;
            var dc = mView.Columns[e.ColumnIndex];
            var v = z.Value;
            if (dc is DataGridViewCheckBoxColumn) e.Value = v == null || v is DBNull ? (object)(((DataGridViewCheckBoxColumn)dc).ThreeState ? CheckState.Indeterminate : CheckState.Unchecked) : Convert.ToBoolean(v);
            else if (dc is DataGridViewImageColumn) e.Value = v as Image ?? sKeinBild;
            else e.Value = z.Text;
        }
        private void BeiCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var z = ZelleBei(e.RowIndex, e.ColumnIndex);
            if (z == null) return;
            object lNeu = e.Value;
            try
            {
                if (lNeu is CheckState cs) lNeu = cs == CheckState.Indeterminate ? null : (object)(cs == CheckState.Checked);
                var lListe = z.ValueList ?? z.Column.ValueList;
                if (lListe != null && lNeu is string s)
                {
                    int i = -1;
                    lNeu = s.Length == 0 ? null : lListe.GetValue(s, ref i) ?? s;
                }
                var lZiel = z.Column.DataType;
                lNeu = UltraGridRow.Konvertiere(lNeu is string t && t.Length == 0 && lZiel != typeof(string) ? null : lNeu, lZiel);
            }
            catch (Exception ex)
            {
                MeldeFehler(z, e.Value, ex);
                return;
            }
            if (ValueList.GleicherWert(lNeu, z.Value)) return;
            if (!VorZellÄnderung(z, lNeu)) { mView.InvalidateCell(e.ColumnIndex, e.RowIndex); return; }
            try
            {
                mUnterdrücke++;
                z.Setze(lNeu, false);
            }
            catch (Exception ex) { MeldeFehler(z, lNeu, ex); return; }
            finally { mUnterdrücke--; }
            AfterCellUpdate?.Invoke(this, new CellEventArgs(z));
            mUnterdrücke++;
            try { OnInitializeRow(new InitializeRowEventArgs(z.Row, true)); }
            finally { mUnterdrücke--; }
            if (UpdateMode == UpdateMode.OnCellChangeOrLostFocus || UpdateMode == UpdateMode.OnCellChange) SchreibeZeile(z.Row);
        }
        internal bool VorZellÄnderung(UltraGridCell z, object pNeu) { var a = new BeforeCellUpdateEventArgs(z, pNeu); BeforeCellUpdate?.Invoke(this, a); return !a.Cancel; }
        private void MeldeFehler(UltraGridCell z, object pWert, Exception ex)
        {
            var a = new CellDataErrorEventArgs(false);
            CellDataError?.Invoke(this, a);
            if (!a.RaiseErrorEvent) return;
            var ea = new ErrorEventArgs(ErrorType.Data, ex.Message, new DataErrorInfo(ex, pWert, z.Row, z, DataErrorSource.CellUpdate, ex.Message));
            Error?.Invoke(this, ea);
            if (!ea.Cancel) MessageBox.Show(FindForm(), ea.ErrorText, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void BeiCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var r = ZeileBei(e.RowIndex); var c = SpalteBei(e.ColumnIndex);
            if (r == null || c == null) return;
            Override(o => o.RowAppearance)?.WendeAn(e.CellStyle, Font);
            if (r.HatAppearance) r.Appearance.WendeAn(e.CellStyle, Font);
            UltraGridCell z;
            if (r.Cells.HatZelle(c, out z) && z.HatAppearance) z.Appearance.WendeAn(e.CellStyle, Font);
            if (z != null && z.WirksameAktivierung() == Activation.Disabled || r.Activation == Activation.Disabled) e.CellStyle.ForeColor = SystemColors.GrayText;
        }
        /// <summary>A cell's background image under its text, stretched over the cell or tiled (a selected cell shows the selection).</summary>
        private void BeiCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var r = ZeileBei(e.RowIndex); var c = SpalteBei(e.ColumnIndex);
            UltraGridCell z;
            if (r == null || c == null || !r.Cells.HatZelle(c, out z) || !z.HatAppearance || !(z.Appearance.ImageBackground is Image i) || (e.State & DataGridViewElementStates.Selected) != 0) return;
            e.PaintBackground(e.ClipBounds, false);
            var b = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
            if (z.Appearance.ImageBackgroundStyle == ImageBackgroundStyle.Tiled) using (var t = new TextureBrush(i)) { t.TranslateTransform(b.X, b.Y); e.Graphics.FillRectangle(t, b); }
            else e.Graphics.DrawImage(i, b);
            e.PaintContent(e.ClipBounds);
            e.Handled = true;
        }
        /// <summary>Mono's DataGridView shows no cell tool tip (it never asks CellToolTipTextNeeded): the cell's or row's text goes on the grid's own ToolTip as the mouse enters the cell (ShowAlways: without a window manager Mono knows no active form and shows no other tip).</summary>
        private void BeiToolTip(object sender, DataGridViewCellEventArgs e)
        {
            var r = ZeileBei(e.RowIndex); var c = SpalteBei(e.ColumnIndex);
            mToolTip.SetToolTip(mView, null);
            if (r == null) return;
            UltraGridCell z;
            if (c != null && r.Cells.HatZelle(c, out z) && !string.IsNullOrEmpty(z.ToolTipText)) mToolTip.SetToolTip(mView, z.ToolTipText);
            else if (!string.IsNullOrEmpty(r.ToolTipText)) mToolTip.SetToolTip(mView, r.ToolTipText);
        }
        private void BeiCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var z = ZelleBei(e.RowIndex, e.ColumnIndex);
            if (z == null || z.WirksameAktivierung() != Activation.AllowEdit) { e.Cancel = true; return; }
            var a = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, a);
            if (a.Cancel) { e.Cancel = true; return; }
            // The drop-down offers the value list's current items (a list is often filled after the columns were built).
            if (mView.CurrentCell is DataGridViewComboBoxCell zc && (z.ValueList ?? z.Column.ValueList) is ValueList vl) FülleAuswahl(zc.Items, vl);
            AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
        }
        private void BeiDirty(object sender, EventArgs e)
        {
            var cc = mView.CurrentCell;
            if (cc == null) return;
            var z = ZelleBei(cc.RowIndex, cc.ColumnIndex);
            if (z == null) return;
            if (mView.IsCurrentCellDirty && (cc is DataGridViewCheckBoxCell || cc is DataGridViewComboBoxCell)) mView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            CellChange?.Invoke(this, new CellEventArgs(z));
        }
        /// <summary>A check box ticked: CellChange while the cell still holds its old value (an edit in progress), then the tick is committed.</summary>
        private void BeiAngekreuzt()
        {
            var cc = mView.CurrentCell;
            var z = cc == null ? null : ZelleBei(cc.RowIndex, cc.ColumnIndex);
            if (z == null) return;
            CellChange?.Invoke(this, new CellEventArgs(z));
            mView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        private void BeiCellClick(object sender, DataGridViewCellEventArgs e)
        {
            var z = ZelleBei(e.RowIndex, e.ColumnIndex);
            if (z != null) ClickCell?.Invoke(this, new ClickCellEventArgs(z));
            // A column whose own click action is Edit takes its editable cell into edit mode on one click, also where the grid's is not.
            if (z != null && (z.Column.CellClickAction == CellClickAction.Edit || z.Column.CellClickAction == CellClickAction.EditAndSelectText)
                && mView.CurrentCell != null && mView.CurrentCell.ColumnIndex == e.ColumnIndex && !mView.CurrentCell.ReadOnly && !mView.IsCurrentCellInEditMode)
                mView.BeginEdit(z.Column.CellClickAction == CellClickAction.EditAndSelectText);
        }
        private void BeiCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var r = ZeileBei(e.RowIndex);
            if (r == null) return;
            var z = ZelleBei(e.RowIndex, e.ColumnIndex);
            if (z != null) DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(z));
            DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(r, z == null ? RowArea.RowSelector : RowArea.Cell));
        }
        // Selection changes made by code (selecting, clearing, activating) raise no selection event, only the user's do.
        private int mCodeAuswahl;
        private void BeiSelectionChanged(object sender, EventArgs e)
        {
            if (mUnterdrücke > 0 || mCodeAuswahl > 0 || !EventManager.AllEventsEnabled) return;
            // In this stub the type reported is always UltraGridRow, even when the user's change
            // selected cells. The library reports the kind of item whose selection changed, for
            // example UltraGridCell for a cell selection.
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
        }
        private DataGridViewCell mLetzteZelle;
        // Mono rebinds a grid whose binding context changes (its panel taken off or put back on the form) and moves its current
        // cell: no activation for its panel then (its rows may belong to a disposed context).
        protected override void OnBindingContextChanged(EventArgs e) { mUnterdrücke++; try { base.OnBindingContextChanged(e); } finally { mUnterdrücke--; } }
        // Mono clears the rows of a grid being disposed, which changes its selection: no events for it.
        protected override void Dispose(bool disposing) { mUnterdrücke++; base.Dispose(disposing); }
        private void BeiCurrentCellChanged(object sender, EventArgs e)
        {
            if (mUnterdrücke > 0 || FindForm() == null) return;
            var lNeu = ActiveCell;
            var lVorAktiviert = mVorAktiviert;
            mVorAktiviert = null;
            if (lNeu != null && lNeu != lVorAktiviert && BeforeCellActivate != null && EventManager.AllEventsEnabled)
            {
                var ca = new CancelableCellEventArgs(lNeu);
                BeforeCellActivate(this, ca);
                if (ca.Cancel && mLetzteZelle != null && mLetzteZelle.DataGridView == mView)
                {
                    mUnterdrücke++;
                    try { mView.CurrentCell = mLetzteZelle; } catch (Exception) { }
                    finally { mUnterdrücke--; }
                    return;
                }
            }
            mLetzteZelle = mView.CurrentCell;
            if (!EventManager.AllEventsEnabled) { mLetzteAktiveZeile = ActiveRow; return; }
            var lAktiv = ActiveRow;
            if (lAktiv != mLetzteAktiveZeile && mLetzteAktiveZeile != null && mLetzteAktiveZeile.mGeändert && !SchreibeZeile(mLetzteAktiveZeile))
            {
                // The row update was cancelled: the old row stays active.
                var lAlt = mLetzteAktiveZeile;
                BeginInvoke((Action)(() => SetzeAktiv(lAlt, null)));
                return;
            }
            if (lAktiv != mLetzteAktiveZeile)
            {
                if (lAktiv != null) BeforeRowActivate?.Invoke(this, new RowEventArgs(lAktiv));
                mLetzteAktiveZeile = lAktiv;
                AfterRowActivate?.Invoke(this, EventArgs.Empty);
            }
            // A cell activated (not the active cell taken away, e.g. ActiveRow = null).
            if (lNeu != null) AfterCellActivate?.Invoke(this, EventArgs.Empty);
        }
        private void BeiRowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (mUnterdrücke > 0) return;
            var r = ZeileBei(e.RowIndex);
            if (r != null && r.mGeändert && !SchreibeZeile(r)) e.Cancel = true;
        }
        internal bool SchreibeZeile(UltraGridRow r)
        {
            if (!r.mGeändert) return true;
            var a = new CancelableRowEventArgs(r);
            BeforeRowUpdate?.Invoke(this, a);
            if (a.Cancel) return false;
            r.mGeändert = false;
            foreach (var z in r.Cells.Where(z => z.DataChanged)) z.DataChanged = false;
            (r.ListObject as IEditableObject)?.EndEdit();
            AfterRowUpdate?.Invoke(this, new RowEventArgs(r));
            return true;
        }
        internal bool LöscheZeilen(UltraGridRow[] pZeilen, bool pFragen)
        {
            if (pFragen && MessageBox.Show(FindForm(), "Delete " + pZeilen.Length + " row(s)?", "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
            var lListe = DatenQuellenHilfe.Liste(mDataSource, mDataMember);
            foreach (var r in pZeilen)
            {
                if (lListe != null && !lListe.IsReadOnly && !lListe.IsFixedSize && r.ListObject != null) lListe.Remove(r.ListObject);
                mRows.mListe.Remove(r);
            }
            ZeigeAn();
            AfterRowsDeleted?.Invoke(this, EventArgs.Empty);
            return true;
        }

        // ================================================================== filter row

        private readonly Panel mFilterZeile;
        private readonly Dictionary<UltraGridColumn, string> mFilter = new Dictionary<UltraGridColumn, string>();

        /// <summary>Whether a row passes the texts typed into the filter row.</summary>
        internal bool BestehtFilter(UltraGridRow r)
        {
            if (mFilter.Count == 0 || !mFilterZeile.Visible) return true;
            var lOperator = Override(o => o.FilterOperatorDefaultValue);
            foreach (var p in mFilter)
            {
                if (string.IsNullOrEmpty(p.Value) || !mSpalten.Contains(p.Key)) continue;
                var t = r.Cells[p.Key].Text ?? "";
                bool ok;
                switch (lOperator)
                {
                    case FilterOperatorDefaultValue.StartsWith: ok = t.StartsWith(p.Value, StringComparison.CurrentCultureIgnoreCase); break;
                    case FilterOperatorDefaultValue.Equals: ok = string.Equals(t, p.Value, StringComparison.CurrentCultureIgnoreCase); break;
                    // Any default operator other than StartsWith and Equals tests here whether the
                    // typed text appears anywhere in the cell's display text, ignoring case. The
                    // library applies the chosen operator itself, so a comparison such as
                    // greater-than works on the cell value, not on a substring.
                    default: ok = t.IndexOf(p.Value, StringComparison.CurrentCultureIgnoreCase) >= 0; break;
                }
                if (!ok) return false;
            }
            return true;
        }

        /// <summary>A text box per visible column above the rows, when row filtering with a filter row is on.</summary>
        private void BaueFilterZeile()
        {
            bool lAn = Override(o => o.AllowRowFiltering) == DefaultableBoolean.True && Override(o => o.FilterUIType) == FilterUIType.FilterRow;
            foreach (Control c in mFilterZeile.Controls.Cast<Control>().ToList()) c.Dispose();
            mFilterZeile.Controls.Clear();
            mFilterZeile.Visible = lAn;
            if (!lAn) return;
            foreach (var c in mSpalten)
            {
                var lSpalte = c;
                string lWert;
                var t = new TextBox { Tag = c, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Text = mFilter.TryGetValue(c, out lWert) ? lWert : "" };
                t.TextChanged += (s, e) => { mFilter[lSpalte] = t.Text; ZeigeAn(); };
                mFilterZeile.Controls.Add(t);
            }
            PlatziereFilter();
        }
        private void PlatziereFilter()
        {
            if (!mFilterZeile.Visible) return;
            foreach (Control t in mFilterZeile.Controls)
            {
                int i = mSpalten.IndexOf(t.Tag as UltraGridColumn);
                if (i < 0 || i >= mView.Columns.Count) { t.Visible = false; continue; }
                var r = mView.GetColumnDisplayRectangle(i, false);
                t.Visible = r.Width > 0;
                if (r.Width > 0) t.SetBounds(r.X, 0, r.Width, mFilterZeile.Height);
            }
        }
        /// <summary>Clears the texts of the filter row.</summary>
        public void LöscheFilter() { mFilter.Clear(); BaueFilterZeile(); ZeigeAn(); }

        // ================================================================== sorting

        private void BeiHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            var c = SpalteBei(e.ColumnIndex);
            if (c == null || c.SortIndicator == SortIndicator.Disabled) return;
            var lAktion = Override(o => o.HeaderClickAction);
            if (lAktion == HeaderClickAction.Select) return;
            var lBand = Band0;
            bool lMulti = lAktion == HeaderClickAction.SortMulti && (ModifierKeys & Keys.Control) == Keys.Control;
            var lNeu = new SortedColumnsCollection(lBand, lMulti ? lBand.SortedColumns.Liste : lBand.SortedColumns.Where(x => x.IsGroupByColumn));
            bool lAbsteigend = c.SortIndicator == SortIndicator.Ascending;
            // The new sort list: the clicked column with its toggled direction.
            var lSortAlt = lBand.SortedColumns.Liste.ToDictionary(x => x, x => x.SortIndicator);
            lNeu.Liste.Remove(c);
            lNeu.Liste.Add(c);
            c.SetzeSortierung(lAbsteigend ? SortIndicator.Descending : SortIndicator.Ascending);
            var a = new BeforeSortChangeEventArgs(lBand, lNeu);
            // Handlers see the band's current state through e.Band.SortedColumns.
            c.SetzeSortierung(lSortAlt.ContainsKey(c) ? lSortAlt[c] : SortIndicator.None);
            var lRichtung = lAbsteigend ? SortIndicator.Descending : SortIndicator.Ascending;
            BeforeSortChange?.Invoke(this, a);
            if (a.Cancel) return;
            foreach (var x in lBand.SortedColumns.Liste.ToList()) if (!lNeu.Liste.Contains(x)) { lBand.SortedColumns.Liste.Remove(x); x.SetzeSortierung(SortIndicator.None); }
            lBand.SortedColumns.Liste.Clear();
            foreach (var x in lNeu.Liste)
            {
                lBand.SortedColumns.Liste.Add(x);
                x.SetzeSortierung(x == c ? (lNeu.Liste.Contains(c) ? lRichtung : SortIndicator.None) : (x.SortIndicator == SortIndicator.None ? SortIndicator.Ascending : x.SortIndicator));
            }
            SortierungGeändert();
        }
        internal void SortierungGeändert()
        {
            if (mUnterdrücke > 0 && mView.Columns.Count == 0) return;
            Sortiere();
            foreach (DataGridViewColumn dc in mView.Columns)
            {
                var c = dc.Tag as UltraGridColumn;
                if (c != null) dc.HeaderCell.SortGlyphDirection = c.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending : c.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
            }
            ZeigeAn();
        }
        private void Sortiere()
        {
            var lSortierung = mLayout.Bands.Count == 0 ? new List<UltraGridColumn>() : Band0.SortedColumns.Liste.Where(c => c.SortIndicator == SortIndicator.Ascending || c.SortIndicator == SortIndicator.Descending).ToList();
            if (lSortierung.Count == 0) { mRows.mListe.Sort((a, b) => a.ListIndex.CompareTo(b.ListIndex)); return; }
            IOrderedEnumerable<UltraGridRow> q = null;
            foreach (var c in lSortierung)
            {
                var lSpalte = c;
                bool ab = c.SortIndicator == SortIndicator.Descending;
                if (c.SortComparer != null)
                {
                    // A column comparer compares the cells themselves.
                    Func<UltraGridRow, object> kz = r => r.Cells[lSpalte];
                    var lVergleich = new ZellVergleich(c.SortComparer);
                    q = q == null ? (ab ? mRows.mListe.OrderByDescending(kz, lVergleich) : mRows.mListe.OrderBy(kz, lVergleich))
                                  : (ab ? q.ThenByDescending(kz, lVergleich) : q.ThenBy(kz, lVergleich));
                    continue;
                }
                Func<UltraGridRow, object> k = r => Schlüssel(r, lSpalte);
                q = q == null ? (ab ? mRows.mListe.OrderByDescending(k, WertVergleich.Instanz) : mRows.mListe.OrderBy(k, WertVergleich.Instanz))
                              : (ab ? q.ThenByDescending(k, WertVergleich.Instanz) : q.ThenBy(k, WertVergleich.Instanz));
            }
            var lNeu = q.ThenBy(r => r.ListIndex).ToList();
            mRows.mListe.Clear();
            mRows.mListe.AddRange(lNeu);
        }
        private static object Schlüssel(UltraGridRow r, UltraGridColumn c)
        {
            var v = r.LiesWert(c);
            if (c.ValueList != null && v != null && !(v is IComparable)) return c.GibText(v);
            return v;
        }
        private class ZellVergleich : IComparer<object>
        {
            private readonly IComparer mVergleich;
            public ZellVergleich(IComparer v) { mVergleich = v; }
            public int Compare(object a, object b) { return mVergleich.Compare(a, b); }
        }
        private class WertVergleich : IComparer<object>
        {
            public static readonly WertVergleich Instanz = new WertVergleich();
            public int Compare(object a, object b)
            {
                if (a is DBNull) a = null; if (b is DBNull) b = null;
                if (a == null) return b == null ? 0 : -1;
                if (b == null) return 1;
                if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
                if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
                try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
                catch (Exception) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase); }
            }
        }

        // ================================================================== active row / cell, selection

        public UltraGridRow ActiveRow
        {
            get { var cc = mView.CurrentCell; return cc == null ? null : ZeileBei(cc.RowIndex); }
            set
            {
                if (value == ActiveRow) return;
                SetzeAktiv(value, null);
            }
        }
        public UltraGridCell ActiveCell
        {
            get { var cc = mView.CurrentCell; return cc == null ? null : ZelleBei(cc.RowIndex, cc.ColumnIndex); }
            set { SetzeAktiv(value?.Row, value?.Column); }
        }
        private void SetzeAktiv(UltraGridRow r, UltraGridColumn c)
        {
            mCodeAuswahl++;
            try
            {
                if (r == null) { mView.CurrentCell = null; return; }
                int i = mAnzeige.IndexOf(r);
                if (i < 0 || mView.Columns.Count == 0) return;
                int s = c == null ? -1 : mSpalten.IndexOf(c);
                if (s < 0) s = mView.CurrentCell != null ? mView.CurrentCell.ColumnIndex : 0;
                if (s < 0 || s >= mView.Columns.Count) s = 0;
                mView.CurrentCell = mView.Rows[i].Cells[s];
            }
            catch (InvalidOperationException) { }
            finally { mCodeAuswahl--; }
        }
        internal UltraGridRow ErsteSichtbareZeile
        {
            get { int i = mView.FirstDisplayedScrollingRowIndex; return ZeileBei(i); }
            set { int i = mAnzeige.IndexOf(value); if (i >= 0) try { mView.FirstDisplayedScrollingRowIndex = i; } catch (Exception) { } }
        }
        internal void ZeigeZeile(UltraGridRow r)
        {
            int i = mAnzeige.IndexOf(r);
            if (i < 0) return;
            int lAnzahl = mView.DisplayedRowCount(false);
            int lErste = mView.FirstDisplayedScrollingRowIndex;
            if (i < lErste || i >= lErste + lAnzahl) try { mView.FirstDisplayedScrollingRowIndex = i; } catch (Exception) { }
        }
        internal int SichtbarerIndex(UltraGridRow r) { return mAnzeige.IndexOf(r); }
        internal List<UltraGridRow> AngezeigteZeilen()
        {
            int lErste = Math.Max(0, mView.FirstDisplayedScrollingRowIndex);
            int lAnzahl = mView.DisplayedRowCount(true);
            return mAnzeige.Skip(lErste).Take(Math.Max(lAnzahl, 0)).ToList();
        }
        internal UltraGridRow ZeileAmSichtbarenIndex(int i) { return ZeileBei(i); }

        internal List<UltraGridRow> SelektierteZeilen()
        {
            var l = new List<UltraGridRow>();
            foreach (DataGridViewRow r in mView.SelectedRows) { var z = ZeileBei(r.Index); if (z != null) l.Add(z); }
            l.Sort((a, b) => mAnzeige.IndexOf(a).CompareTo(mAnzeige.IndexOf(b)));
            return l;
        }
        internal bool IstZeileSelektiert(UltraGridRow r) { int i = mAnzeige.IndexOf(r); return i >= 0 && i < mView.RowCount && mView.Rows[i].Selected; }
        internal void SelektiereZeile(UltraGridRow r, bool pAn)
        {
            int i = mAnzeige.IndexOf(r);
            if (i < 0 || i >= mView.RowCount) return;
            mCodeAuswahl++;
            try { if (pAn && !mView.MultiSelect) mView.ClearSelection(); mView.Rows[i].Selected = pAn; }
            finally { mCodeAuswahl--; }
        }
        internal List<UltraGridCell> SelektierteZellen()
        {
            var l = new List<UltraGridCell>();
            foreach (DataGridViewCell c in mView.SelectedCells) { var z = ZelleBei(c.RowIndex, c.ColumnIndex); if (z != null) l.Add(z); }
            return l;
        }
        internal bool IstZelleSelektiert(UltraGridCell z)
        {
            int i = mAnzeige.IndexOf(z.Row), s = mSpalten.IndexOf(z.Column);
            return i >= 0 && s >= 0 && i < mView.RowCount && s < mView.ColumnCount && mView.Rows[i].Cells[s].Selected;
        }
        internal void SelektiereZelle(UltraGridCell z, bool pAn)
        {
            int i = mAnzeige.IndexOf(z.Row), s = mSpalten.IndexOf(z.Column);
            mCodeAuswahl++;
            try { if (i >= 0 && s >= 0 && i < mView.RowCount && s < mView.ColumnCount) mView.Rows[i].Cells[s].Selected = pAn; }
            finally { mCodeAuswahl--; }
        }
        internal void LöscheSelektion() { mCodeAuswahl++; try { mView.ClearSelection(); } finally { mCodeAuswahl--; } }
        internal bool IstImEditModus(UltraGridCell z)
        {
            var cc = mView.CurrentCell;
            return cc != null && mView.IsCurrentCellInEditMode && ZelleBei(cc.RowIndex, cc.ColumnIndex) == z;
        }
        internal void PasseSpaltenAn(UltraGridColumn pNur = null)
        {
            // AutoResizeColumn, as Mono's GetPreferredWidth gives 5 pixels
            foreach (DataGridViewColumn dc in mView.Columns)
                if (dc.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill && (pNur == null || dc.Tag == pNur)) mView.AutoResizeColumn(dc.Index, DataGridViewAutoSizeColumnMode.AllCells);
        }

        /// <summary>Carries out a keyboard-style grid action.</summary>
        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                // In this stub EnterEditModeAndDropdown only begins the edit and never opens a
                // drop-down list. In the library it also drops down the cell's list.
                case UltraGridAction.EnterEditModeAndDropdown:
                    return mView.CurrentCell != null && mView.BeginEdit(true);
                case UltraGridAction.ExitEditMode:
                case UltraGridAction.CommitRow:
                    bool ok = !mView.IsCurrentCellInEditMode || mView.EndEdit();
                    if (action == UltraGridAction.CommitRow && ActiveRow != null) ok &= SchreibeZeile(ActiveRow);
                    return ok;
                case UltraGridAction.CloseVisibleEditor:
                    return mView.EndEdit();
                case UltraGridAction.ClearSelectedRows:
                    LöscheSelektion(); return true;
                // In this stub ActivateCell changes nothing and only reports whether a current
                // cell exists. The library activates the cell for this action.
                case UltraGridAction.ActivateCell:
                    return mView.CurrentCell != null;
                case UltraGridAction.NextRow:
                case UltraGridAction.BelowRow:
                    return Bewege(1);
                case UltraGridAction.PrevRow:
                case UltraGridAction.AboveRow:
                    return Bewege(-1);
                case UltraGridAction.FirstRowInGrid:
                    if (mAnzeige.Count == 0) return false; ActiveRow = mAnzeige[0]; return true;
                case UltraGridAction.LastRowInGrid:
                    if (mAnzeige.Count == 0) return false; ActiveRow = mAnzeige[mAnzeige.Count - 1]; return true;
                case UltraGridAction.ToggleRowSel:
                    if (ActiveRow == null) return false; ActiveRow.Selected = !ActiveRow.Selected; return true;
                case UltraGridAction.DeleteRows:
                    var l = SelektierteZeilen().ToArray();
                    return l.Length > 0 && LöscheZeilen(l, true);
                // In this stub every action not listed above does nothing and returns false. The
                // library carries out its full set of grid actions, such as moving between cells
                // or pages.
                default:
                    return false;
            }
        }
        private bool Bewege(int d)
        {
            int i = ActiveRow == null ? -1 : mAnzeige.IndexOf(ActiveRow);
            int n = i + d;
            if (n < 0 || n >= mAnzeige.Count) return false;
            ActiveRow = mAnzeige[n];
            return true;
        }

        // ================================================================== UI elements

        internal UIElement ErzeugeUIElement()
        {
            var lWurzel = new UIElement(null, ClientRectangle, null, this);
            lWurzel.Finder = p =>
            {
                var q = mView.PointToClient(PointToScreen(p));
                var h = mView.HitTest(q.X, q.Y);
                var lRect = Rectangle.Empty;
                switch (h.Type)
                {
                    case DataGridViewHitTestType.Cell:
                        {
                            var z = ZelleBei(h.RowIndex, h.ColumnIndex);
                            if (z == null) return lWurzel;
                            var lZeile = new UIElement(lWurzel, mView.GetRowDisplayRectangle(h.RowIndex, false), z.Row, this) { SelectableItem = z.Row };
                            return new UIElement(lZeile, mView.GetCellDisplayRectangle(h.ColumnIndex, h.RowIndex, false), z, this) { SelectableItem = z };
                        }
                    case DataGridViewHitTestType.RowHeader:
                        {
                            var r = ZeileBei(h.RowIndex);
                            return r == null ? lWurzel : new UIElement(lWurzel, mView.GetRowDisplayRectangle(h.RowIndex, false), r, this) { SelectableItem = r };
                        }
                    case DataGridViewHitTestType.ColumnHeader:
                        {
                            var c = SpalteBei(h.ColumnIndex);
                            return c == null ? lWurzel : new UIElement(lWurzel, mView.GetColumnDisplayRectangle(h.ColumnIndex, false), c.Header, this) { SelectableItem = c.Header };
                        }
                    default:
                        return new UIElement(null, ClientRectangle, null, this);
                }
            };
            return lWurzel;
        }

        // ================================================================== events

        public event CancelableRowEventHandler BeforeRowUpdate;
        public event RowEventHandler AfterRowUpdate;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event CellEventHandler AfterCellUpdate;
        public event CellEventHandler CellChange;
        public event ClickCellEventHandler ClickCell;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event EventHandler AfterRowActivate;
        public event EventHandler AfterCellActivate;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event RowEventHandler BeforeRowActivate;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event BeforeSortChangeEventHandler BeforeSortChange;
        public event EventHandler AfterRowsDeleted;
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterEnterEditMode;
        public event EventHandler AfterExitEditMode;
        public event ErrorEventHandler Error;
        public event CellDataErrorEventHandler CellDataError;
    }

    /// <summary>The grid control.</summary>
    public partial class UltraGrid : UltraGridBase
    {
        public UltraGrid() { }
    }
}
