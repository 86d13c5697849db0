// Stand-in for the Office Excel interop (Microsoft.Office.Interop.Excel): a host program without Excel.
// A workbook opened from a file (an Office Open XML package) holds that file's sheets and their pivot tables, each with
// its cache's connection; asking a sheet for a missing pivot table index answers, as Excel does, with a COMException.
// Nothing is calculated or shown: a refresh of a pivot table leaves it as it is.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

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
            if (pDatei == null)
            {
                Worksheets.Add(new Worksheet { Name = "Tabelle1" });
                return;
            }
            using (ZipArchive lPaket = ZipFile.OpenRead(pDatei))
            {
                const string lMappenTeil = "xl/workbook.xml";
                XElement lMappe = Lies(lPaket, lMappenTeil);
                // connection id -> connection string, pivot cache id -> cache (over its connection)
                var lVerbindungen = Beziehungen(lPaket, lMappenTeil, "/connections").SelectMany(t => Lies(lPaket, t).Elements(H + "connection"))
                    .ToDictionary(c => (string)c.Attribute("id"), c => (string)c.Element(H + "dbPr")?.Attribute("connection"));
                var lCaches = new Dictionary<string, PivotCacheInfo>();
                foreach (XElement c in lMappe.Descendants(H + "pivotCache"))
                {
                    XElement lQuelle = Lies(lPaket, Beziehungen(lPaket, lMappenTeil, null, (string)c.Attribute(R + "id")).Single()).Element(H + "cacheSource");
                    string lVerbindungsId = (string)lQuelle?.Attribute("connectionId");
                    lCaches[(string)c.Attribute("cacheId")] = new PivotCacheInfo { Connection = lVerbindungsId != null && lVerbindungen.ContainsKey(lVerbindungsId) ? lVerbindungen[lVerbindungsId] : null };
                }
                foreach (XElement lEintrag in lMappe.Descendants(H + "sheet"))
                {
                    var lBlatt = new Worksheet { Name = (string)lEintrag.Attribute("name") };
                    string lBlattTeil = Beziehungen(lPaket, lMappenTeil, null, (string)lEintrag.Attribute(R + "id")).Single();
                    foreach (string lPivotTeil in Beziehungen(lPaket, lBlattTeil, "/pivotTable"))
                    {
                        XElement lPivot = Lies(lPaket, lPivotTeil);
                        string lCacheId = (string)lPivot.Attribute("cacheId");
                        lBlatt.mPivotTabellen.Add(new PivotTableInfo { Name = (string)lPivot.Attribute("name"), CacheIndex = int.Parse(lCacheId), mCache = lCaches[lCacheId] });
                    }
                    Worksheets.Add(lBlatt);
                }
            }
        }

        private static readonly XNamespace H = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        private static XElement Lies(ZipArchive pPaket, string pTeil)
        {
            ZipArchiveEntry lEintrag = pPaket.GetEntry(pTeil);
            if (lEintrag == null) return new XElement("leer");
            using (Stream lStrom = lEintrag.Open()) return XDocument.Load(lStrom).Root;
        }

        /// <summary>The parts a part refers to, chosen by the relationship's type ending or by its id.</summary>
        private static IEnumerable<string> Beziehungen(ZipArchive pPaket, string pTeil, string pTypEnde, string pId = null)
        {
            string lOrdner = pTeil.Substring(0, pTeil.LastIndexOf('/') + 1);
            return Lies(pPaket, lOrdner + "_rels/" + pTeil.Substring(lOrdner.Length) + ".rels").Elements()
                .Where(b => pId != null ? (string)b.Attribute("Id") == pId : ((string)b.Attribute("Type")).EndsWith(pTypEnde))
                .Select(b => Uri.UnescapeDataString(new Uri(new Uri("http://paket/" + lOrdner), (string)b.Attribute("Target")).AbsolutePath.Substring(1)));
        }
        public string FullName { get; }
        public Sheets Worksheets { get; } = new Sheets();
    }

    /// <summary>
    /// Only enumeration and Count are offered; unlike Excel's Sheets, there is no indexer, so
    /// sheets are found by iterating and matching on Name.
    /// </summary>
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

    internal class PivotTableInfo : PivotTable
    {
        internal PivotCacheInfo mCache;
        public string Name { get; set; }
        public int CacheIndex { get; set; }
        public PivotCache PivotCache() { return mCache; }
        public object RefreshTable() { return true; }
    }

    /// <summary>
    /// Only Connection is read from the file; the other settings start at false and
    /// xlMissingItemsNone whatever the workbook holds, and setting them changes nothing.
    /// </summary>
    internal class PivotCacheInfo : PivotCache
    {
        public bool BackgroundQuery { get; set; }
        public XlPivotTableMissingItems MissingItemsLimit { get; set; }
        public bool RefreshOnFileOpen { get; set; }
        public bool SavePassword { get; set; }
        public string Connection { get; set; }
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
