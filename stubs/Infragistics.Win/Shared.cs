// Stand-in for the WinForms control library (namespace Infragistics.Shared), built on System.Windows.Forms:
// the shared base classes of the library's sub-objects and collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Shared
{
    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);

    /// <summary>Describes a property change of a sub-object.</summary>
    public class PropChangeInfo
    {
        public PropChangeInfo(object source, object propId, PropChangeInfo trigger)
        {
            Source = source; PropId = propId; Trigger = trigger;
        }
        public object Source { get; private set; }
        public object PropId { get; private set; }
        public PropChangeInfo Trigger { get; private set; }
        public PropChangeInfo FindPropId(object propId)
        {
            for (var p = this; p != null; p = p.Trigger)
                if (Equals(p.PropId, propId)) return p;
            return null;
        }
        public PropChangeInfo FindTrigger(object source)
        {
            for (var p = this; p != null; p = p.Trigger)
                if (p.Source == source) return p;
            return null;
        }
    }

    /// <summary>Base of the library's sub-objects (appearances, columns, tools, ...).</summary>
    public abstract partial class SubObjectBase : IDisposable
    {
        public object Tag { get; set; }
        public string ForceApplyResources { get; set; }
        public event SubObjectPropChangeEventHandler SubObjectPropChanged;
        protected virtual void NotifyPropChange(object propId, PropChangeInfo trigger = null)
        {
            SubObjectPropChanged?.Invoke(new PropChangeInfo(this, propId, trigger));
        }
        public bool Disposed { get; private set; }
        public virtual void Dispose() { Disposed = true; }
    }

    public abstract partial class KeyedSubObjectBase : SubObjectBase
    {
        protected KeyedSubObjectBase() { }
        protected KeyedSubObjectBase(string key) { Key = key; }
        public virtual string Key { get; set; }
        public override string ToString() { return Key ?? base.ToString(); }
    }

    /// <summary>
    /// List of sub-objects, reachable by position and (for keyed items) by key; enumerable for LINQ.
    /// </summary>
    public partial class SubObjectsCollection<T> : IList<T>, IList where T : class
    {
        protected readonly List<T> mItems = new List<T>();
        public event EventHandler CollectionChanged;
        protected void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }

        public int Count { get { return mItems.Count; } }
        public virtual T this[int index] { get { return mItems[index]; } set { mItems[index] = value; OnChanged(); } }
        public virtual T this[string key]
        {
            get
            {
                var lItem = Find(key);
                if (lItem == null) throw new ArgumentException("Key not found: " + key, "key");
                return lItem;
            }
        }
        protected virtual string KeyOf(T item) { return (item as KeyedSubObjectBase)?.Key; }
        protected T Find(string key)
        {
            foreach (var i in mItems) if (string.Equals(KeyOf(i), key, StringComparison.OrdinalIgnoreCase)) return i;
            return null;
        }
        public bool Exists(string key) { return Find(key) != null; }
        public virtual int Add(T item) { mItems.Add(item); OnItemAdded(item); OnChanged(); return mItems.Count - 1; }
        protected virtual void OnItemAdded(T item) { }
        protected virtual void OnItemRemoved(T item) { }
        public void AddRange(IEnumerable items) { foreach (var o in items) Add((T)o); }
        public virtual void Insert(int index, T item) { mItems.Insert(index, item); OnItemAdded(item); OnChanged(); }
        public virtual bool Remove(T item) { var r = mItems.Remove(item); if (r) { OnItemRemoved(item); OnChanged(); } return r; }
        public void Remove(string key) { var i = Find(key); if (i != null) Remove(i); }
        public void RemoveAt(int index) { Remove(mItems[index]); }
        public virtual void Clear() { foreach (var i in mItems.ToList()) OnItemRemoved(i); mItems.Clear(); OnChanged(); }
        public bool Contains(T item) { return mItems.Contains(item); }
        public int IndexOf(T item) { return mItems.IndexOf(item); }
        public int IndexOf(string key) { var i = Find(key); return i == null ? -1 : mItems.IndexOf(i); }
        public object[] All { get { return mItems.Cast<object>().ToArray(); } set { Clear(); AddRange(value); } }
        public void CopyTo(T[] array, int arrayIndex) { mItems.CopyTo(array, arrayIndex); }
        public IEnumerator<T> GetEnumerator() { return mItems.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return mItems.GetEnumerator(); }
        bool ICollection<T>.IsReadOnly { get { return false; } }
        void ICollection<T>.Add(T item) { Add(item); }
        // IList (non-generic) for data binding and designer code
        int IList.Add(object value) { return Add((T)value); }
        bool IList.Contains(object value) { return Contains(value as T); }
        int IList.IndexOf(object value) { return IndexOf(value as T); }
        void IList.Insert(int index, object value) { Insert(index, (T)value); }
        void IList.Remove(object value) { Remove(value as T); }
        object IList.this[int index] { get { return this[index]; } set { this[index] = (T)value; } }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)mItems).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
    }

    /// <summary>Holds texts that replace the library's built-in UI strings.</summary>
    public class ResourceCustomizer
    {
        /// <summary>
        /// In this stub, texts are only stored here and handed back by GetCustomizedString, while
        /// the library's controls show them in place of their built-in strings.
        /// </summary>
        private readonly Dictionary<string, string> mTexte = new Dictionary<string, string>();
        public void SetCustomizedString(string name, string customizedText) { mTexte[name] = customizedText; }
        public string GetCustomizedString(string name) { string s; return mTexte.TryGetValue(name, out s) ? s : null; }
        public void ResetCustomizedString(string name) { mTexte.Remove(name); }
        public void ResetAllCustomizedStrings() { mTexte.Clear(); }
    }
}
