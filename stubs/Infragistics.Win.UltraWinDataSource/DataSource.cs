// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinDataSource), built on
// System.Windows.Forms data binding: an in-memory data source whose band columns define the row
// properties and whose rows are a bindable list (IBindingList + ITypedList).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>A column of a data source band.</summary>
    public partial class UltraDataColumn : KeyedSubObjectBase
    {
        public UltraDataColumn() { }
        public UltraDataColumn(string key) : base(key) { }
        public Type DataType { get; set; } = typeof(string);
        public object DefaultValue { get; set; }
        public UltraDataBand Band { get; internal set; }
        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
    }

    public partial class UltraDataColumnsCollection : SubObjectsCollection<UltraDataColumn>
    {
        private readonly UltraDataBand mBand;
        internal UltraDataColumnsCollection(UltraDataBand b) { mBand = b; }
        protected override void OnItemAdded(UltraDataColumn item) { item.Band = mBand; mBand.Quelle?.SpaltenGeändert(); }
        protected override void OnItemRemoved(UltraDataColumn item) { mBand.Quelle?.SpaltenGeändert(); }
        public UltraDataColumn Add(string key) { return Add(key, typeof(string)); }
        public UltraDataColumn Add(string key, Type dataType) { var c = new UltraDataColumn(key) { DataType = dataType ?? typeof(string) }; Add(c); return c; }
        public void AddRange(object[] columns) { foreach (UltraDataColumn c in columns) Add(c); }
    }

    /// <summary>The band (table) of a data source.</summary>
    public partial class UltraDataBand : KeyedSubObjectBase
    {
        internal UltraDataSource Quelle;
        internal UltraDataBand(UltraDataSource q) : base("Band 0") { Quelle = q; Columns = new UltraDataColumnsCollection(this); }
        public UltraDataColumnsCollection Columns { get; private set; }
    }

    /// <summary>A row of a data source: one value per band column.</summary>
    public partial class UltraDataRow
    {
        private readonly Dictionary<UltraDataColumn, object> mWerte = new Dictionary<UltraDataColumn, object>();
        internal UltraDataRowsCollection mListe;
        internal UltraDataRow(UltraDataRowsCollection l) { mListe = l; }
        public UltraDataBand Band { get { return mListe.Band; } }
        public int Index { get { return mListe.IndexOf(this); } }
        public object Tag { get; set; }
        public object GetCellValue(UltraDataColumn column)
        {
            object v; return mWerte.TryGetValue(column, out v) ? v : column.DefaultValue;
        }
        public object GetCellValue(string key) { return GetCellValue(Band.Columns[key]); }
        public object GetCellValue(int index) { return GetCellValue(Band.Columns[index]); }
        public void SetCellValue(UltraDataColumn column, object value)
        {
            mWerte[column] = value is DBNull ? null : value;
            mListe.MeldeÄnderung(this);
        }
        public void SetCellValue(string key, object value) { SetCellValue(Band.Columns[key], value); }
        public void SetCellValue(int index, object value) { SetCellValue(Band.Columns[index], value); }
        public object this[string key] { get { return GetCellValue(key); } set { SetCellValue(key, value); } }
        public object this[int index] { get { return GetCellValue(index); } set { SetCellValue(index, value); } }
        public object this[UltraDataColumn column] { get { return GetCellValue(column); } set { SetCellValue(column, value); } }
    }

    /// <summary>Property of a data row for one band column.</summary>
    internal class SpaltenEigenschaft : PropertyDescriptor
    {
        private readonly UltraDataColumn mSpalte;
        public SpaltenEigenschaft(UltraDataColumn c) : base(c.Key, null) { mSpalte = c; }
        public override Type ComponentType { get { return typeof(UltraDataRow); } }
        public override bool IsReadOnly { get { return false; } }
        public override Type PropertyType { get { return mSpalte.DataType ?? typeof(object); } }
        public override bool CanResetValue(object component) { return false; }
        public override object GetValue(object component) { return ((UltraDataRow)component).GetCellValue(mSpalte); }
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { ((UltraDataRow)component).SetCellValue(mSpalte, value); }
        public override bool ShouldSerializeValue(object component) { return false; }
    }

    /// <summary>The rows of a data source; a bindable list.</summary>
    public partial class UltraDataRowsCollection : IBindingList, ITypedList, IEnumerable<UltraDataRow>
    {
        private readonly List<UltraDataRow> mZeilen = new List<UltraDataRow>();
        private readonly UltraDataSource mQuelle;
        private int mStumm;
        internal UltraDataRowsCollection(UltraDataSource q) { mQuelle = q; }
        public UltraDataBand Band { get { return mQuelle.Band; } }
        public event ListChangedEventHandler ListChanged;
        private void Melde(ListChangedType t, int i) { if (mStumm == 0) ListChanged?.Invoke(this, new ListChangedEventArgs(t, i)); }
        internal void MeldeÄnderung(UltraDataRow r) { Melde(ListChangedType.ItemChanged, mZeilen.IndexOf(r)); }
        internal void MeldeSchema() { Melde(ListChangedType.PropertyDescriptorChanged, -1); }

        public int Count { get { return mZeilen.Count; } }
        public UltraDataRow this[int index] { get { return mZeilen[index]; } }
        public UltraDataRow Add() { var r = new UltraDataRow(this); mZeilen.Add(r); Melde(ListChangedType.ItemAdded, mZeilen.Count - 1); return r; }
        public UltraDataRow Add(object[] cellValues)
        {
            var r = new UltraDataRow(this);
            mStumm++;
            try { for (int i = 0; i < cellValues.Length && i < Band.Columns.Count; i++) r.SetCellValue(i, cellValues[i]); }
            finally { mStumm--; }
            mZeilen.Add(r);
            Melde(ListChangedType.ItemAdded, mZeilen.Count - 1);
            return r;
        }
        public UltraDataRow Insert(int index) { var r = new UltraDataRow(this); mZeilen.Insert(index, r); Melde(ListChangedType.ItemAdded, index); return r; }
        public void Remove(UltraDataRow row) { int i = mZeilen.IndexOf(row); if (i >= 0) RemoveAt(i); }
        public void RemoveAt(int index) { mZeilen.RemoveAt(index); Melde(ListChangedType.ItemDeleted, index); }
        public void Clear() { mZeilen.Clear(); Melde(ListChangedType.Reset, -1); }
        public void SetCount(int count)
        {
            mStumm++;
            try { while (mZeilen.Count > count) mZeilen.RemoveAt(mZeilen.Count - 1); while (mZeilen.Count < count) mZeilen.Add(new UltraDataRow(this)); }
            finally { mStumm--; }
            Melde(ListChangedType.Reset, -1);
        }
        public int IndexOf(UltraDataRow row) { return mZeilen.IndexOf(row); }
        public IEnumerator<UltraDataRow> GetEnumerator() { return mZeilen.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        // ITypedList
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return new PropertyDescriptorCollection(Band.Columns.Select(c => (PropertyDescriptor)new SpaltenEigenschaft(c)).ToArray());
        }
        public string GetListName(PropertyDescriptor[] listAccessors) { return Band.Key; }

        // IBindingList / IList
        public bool AllowNew { get { return mQuelle.AllowAdd; } }
        /// <summary>
        /// ReadOnly on the data source is never consulted in this stub, so AllowEdit and IsReadOnly
        /// always report an editable list. In Infragistics, setting ReadOnly blocks edits to the
        /// rows.
        /// </summary>
        public bool AllowEdit { get { return true; } }
        public bool AllowRemove { get { return mQuelle.AllowDelete; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return false; } }
        public bool SupportsSorting { get { return false; } }
        public bool IsSorted { get { return false; } }
        public PropertyDescriptor SortProperty { get { return null; } }
        public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
        public object AddNew() { return Add(); }
        public void AddIndex(PropertyDescriptor property) { }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        public int Find(PropertyDescriptor property, object key) { return -1; }
        public void RemoveIndex(PropertyDescriptor property) { }
        public void RemoveSort() { }
        object IList.this[int index] { get { return mZeilen[index]; } set { throw new NotSupportedException(); } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        int IList.Add(object value) { var r = value as UltraDataRow ?? new UltraDataRow(this); mZeilen.Add(r); Melde(ListChangedType.ItemAdded, mZeilen.Count - 1); return mZeilen.Count - 1; }
        bool IList.Contains(object value) { return mZeilen.Contains(value as UltraDataRow); }
        int IList.IndexOf(object value) { return mZeilen.IndexOf(value as UltraDataRow); }
        void IList.Insert(int index, object value) { mZeilen.Insert(index, (UltraDataRow)value); Melde(ListChangedType.ItemAdded, index); }
        void IList.Remove(object value) { Remove(value as UltraDataRow); }
        public void CopyTo(Array array, int index) { ((ICollection)mZeilen).CopyTo(array, index); }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
    }

    /// <summary>In-memory data source for grids and combos.</summary>
    public partial class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        public UltraDataSource() { Band = new UltraDataBand(this); Rows = new UltraDataRowsCollection(this); }
        public UltraDataSource(IContainer container) : this() { container?.Add(this); }
        public UltraDataBand Band { get; private set; }
        public UltraDataRowsCollection Rows { get; private set; }
        public bool AllowAdd { get; set; } = true;
        public bool AllowDelete { get; set; } = true;
        public bool ReadOnly { get; set; }
        internal void SpaltenGeändert() { Rows?.MeldeSchema(); }
        public bool ContainsListCollection { get { return false; } }
        public IList GetList() { return Rows; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
