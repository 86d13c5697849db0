// Stand-in for the Office Excel interop (Microsoft.Office.Interop.Excel): a host program without Excel.
// Workbooks opened from a file hold one worksheet and no pivot tables (the file's content is not read),
// so asking a sheet for a pivot table answers as Excel does for a missing index, with a COMException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPivotTableMissingItems { xlMissingItemsDefault = -1, xlMissingItemsNone = 0, xlMissingItemsMax = 32500 }

    public interface _Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class Application : _Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { Workbooks.Clear(); }
    }

    public class Workbooks : List<_Workbook>
    {
        /// <summary>A new workbook, based on the template file when one is given.</summary>
        public _Workbook Add(object Template = null)
        {
            if (Template is string lDatei && !File.Exists(lDatei)) throw new COMException("'" + lDatei + "' could not be found.");
            var w = new Workbook(Template as string);
            base.Add(w);
            return w;
        }

        public _Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            if (!File.Exists(Filename)) throw new COMException("'" + Filename + "' could not be found.");
            var w = new Workbook(Filename);
            base.Add(w);
            return w;
        }
    }

    public interface _Workbook
    {
        string FullName { get; }
        Sheets Worksheets { get; }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(string pDatei)
        {
            FullName = pDatei;
            Worksheets.Add(new Worksheet { Name = "Tabelle1" });
        }
        public string FullName { get; }
        public Sheets Worksheets { get; } = new Sheets();
    }

    public class Sheets : IEnumerable
    {
        private readonly List<_Worksheet> mBlätter = new List<_Worksheet>();
        internal void Add(_Worksheet pBlatt) { mBlätter.Add(pBlatt); }
        public int Count { get { return mBlätter.Count; } }
        public IEnumerator GetEnumerator() { return mBlätter.GetEnumerator(); }
    }

    public interface _Worksheet
    {
        string Name { get; set; }
        object PivotTables(object Index);
    }

    public class Worksheet : _Worksheet
    {
        internal List<PivotTable> mPivotTabellen = new List<PivotTable>();
        public string Name { get; set; }

        /// <summary>The pivot table with the 1-based index; a missing one raises a COMException.</summary>
        public object PivotTables(object Index)
        {
            int i = Convert.ToInt32(Index);
            if (i < 1 || i > mPivotTabellen.Count) throw new COMException("Unable to get the PivotTables property of the Worksheet class");
            return mPivotTabellen[i - 1];
        }
    }

    public interface PivotTable
    {
        string Name { get; set; }
        int CacheIndex { get; set; }
        PivotCache PivotCache();
        object RefreshTable();
    }

    public interface PivotCache
    {
        bool BackgroundQuery { get; set; }
        XlPivotTableMissingItems MissingItemsLimit { get; set; }
        bool RefreshOnFileOpen { get; set; }
        bool SavePassword { get; set; }
        string Connection { get; set; }
    }
}
