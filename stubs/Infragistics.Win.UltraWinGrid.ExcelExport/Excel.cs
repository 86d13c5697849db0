// Stand-in for the WinForms control library (namespaces Infragistics.Documents.Excel and
// Infragistics.Win.UltraWinGrid.ExcelExport), built on System.Windows.Forms: a small workbook model
// that saves a real spreadsheet file (Office Open XML .xlsx for Excel2007, else SpreadsheetML XML),
// and the grid exporter that fills it from a grid's visible rows and columns. A picture in a cell is
// saved as that picture (PNG) anchored to its cell in the .xlsx.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Documents.Excel
{
    /// <summary>Text of a cell comment.</summary>
    public partial class FormattedString
    {
        public FormattedString(string unformattedString) { UnformattedString = unformattedString; }
        public string UnformattedString { get; set; }
        public override string ToString() { return UnformattedString; }
    }

    public partial class WorksheetCellComment
    {
        public FormattedString Text { get; set; }
        public string Author { get; set; }
    }

    public partial class WorksheetCell
    {
        public object Value { get; set; }
        public WorksheetCellComment Comment { get; set; }
    }

    public partial class WorksheetRow
    {
        private readonly SortedDictionary<int, WorksheetCell> mZellen = new SortedDictionary<int, WorksheetCell>();
        internal WorksheetRow(int index) { Index = index; }
        public int Index { get; private set; }
        public WorksheetCellCollection Cells { get { return new WorksheetCellCollection(this); } }
        internal WorksheetCell Zelle(int i) { WorksheetCell c; if (!mZellen.TryGetValue(i, out c)) mZellen[i] = c = new WorksheetCell(); return c; }
        internal IEnumerable<KeyValuePair<int, WorksheetCell>> Zellen { get { return mZellen; } }
        public void SetCellValue(int columnIndex, object value) { Zelle(columnIndex).Value = value; }
        public object GetCellValue(int columnIndex) { return Zelle(columnIndex).Value; }
        public void SetCellComment(int columnIndex, WorksheetCellComment comment) { Zelle(columnIndex).Comment = comment; }
        public WorksheetCellComment GetCellComment(int columnIndex) { return Zelle(columnIndex).Comment; }
    }

    public partial class WorksheetCellCollection
    {
        private readonly WorksheetRow mRow;
        internal WorksheetCellCollection(WorksheetRow r) { mRow = r; }
        public WorksheetCell this[int index] { get { return mRow.Zelle(index); } }
    }

    public partial class WorksheetRowCollection
    {
        private readonly SortedDictionary<int, WorksheetRow> mZeilen = new SortedDictionary<int, WorksheetRow>();
        public WorksheetRow this[int index] { get { WorksheetRow r; if (!mZeilen.TryGetValue(index, out r)) mZeilen[index] = r = new WorksheetRow(index); return r; } }
        internal IEnumerable<WorksheetRow> Alle { get { return mZeilen.Values; } }
    }

    public partial class Worksheet
    {
        internal Worksheet(string name, Workbook workbook) { Name = name; Workbook = workbook; }
        public Workbook Workbook { get; private set; }
        public string Name { get; set; }
        public WorksheetRowCollection Rows { get; } = new WorksheetRowCollection();
        /// <summary>The widths (pixels) of the columns given one, e.g. by the grid exporter from the grid's columns.</summary>
        internal readonly Dictionary<int, int> mBreiten = new Dictionary<int, int>();
    }

    public partial class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> mListe = new List<Worksheet>();
        private readonly Workbook mWorkbook;
        internal WorksheetCollection(Workbook wb) { mWorkbook = wb; }
        public Worksheet Add(string name) { var w = new Worksheet(name, mWorkbook); mListe.Add(w); return w; }
        public int Count { get { return mListe.Count; } }
        public Worksheet this[int index] { get { return mListe[index]; } }
        public Worksheet this[string name] { get { return mListe.FirstOrDefault(w => w.Name == name); } }
        public IEnumerator<Worksheet> GetEnumerator() { return mListe.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A workbook; <see cref="Save(string)"/> writes it as a real spreadsheet file.</summary>
    public partial class Workbook
    {
        /// <summary>
        /// The parameterless constructor here starts the workbook in the Excel2007 (.xlsx) format,
        /// while the library's parameterless Workbook starts in the Excel97To2003 format.
        /// </summary>
        public Workbook() : this(WorkbookFormat.Excel2007) { }
        public Workbook(WorkbookFormat format) { CurrentFormat = format; Worksheets = new WorksheetCollection(this); }
        public WorkbookFormat CurrentFormat { get; private set; }
        public WorksheetCollection Worksheets { get; private set; }
        public void SetCurrentFormat(WorkbookFormat format) { CurrentFormat = format; }

        public void Save(string fileName)
        {
            using (var s = File.Create(fileName)) Save(s);
        }
        public void Save(Stream stream)
        {
            if (Worksheets.Count == 0) Worksheets.Add("Sheet1");
            // Every format other than Excel2007 is written here as SpreadsheetML text in UTF-8,
            // whereas the library writes the binary .xls format for Excel97To2003.
            if (CurrentFormat == WorkbookFormat.Excel2007) SchreibeXlsx(stream);
            else { var b = Encoding.UTF8.GetBytes(SpreadsheetMl()); stream.Write(b, 0, b.Length); }
        }

        private static string X(string s) { return SecurityElement.Escape(s ?? ""); }
        private static string Spalte(int i) { var s = ""; i++; while (i > 0) { int m = (i - 1) % 26; s = (char)('A' + m) + s; i = (i - 1) / 26; } return s; }
        private static bool IstZahl(object v) { return v is byte || v is short || v is int || v is long || v is float || v is double || v is decimal || v is ushort || v is uint || v is ulong || v is sbyte; }

        /// <summary>
        /// Cell comments never reach the .xlsx written here and show up only in the SpreadsheetML
        /// output, while the library saves cell comments in both formats.
        /// </summary>
        private void SchreibeXlsx(Stream pZiel)
        {
            using (var zip = new ZipArchive(pZiel, ZipArchiveMode.Create, true))
            {
                Action<string, string> teil = (name, inhalt) =>
                {
                    using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(inhalt);
                };
                var ct = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>");
                var wb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>");
                var rels = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">");
                var lMedien = new Dictionary<string, int>(); // a picture's PNG (Base64) -> n of its part xl/media/bildn.png
                for (int i = 0; i < Worksheets.Count; i++)
                {
                    int n = i + 1;
                    ct.Append("<Override PartName=\"/xl/worksheets/sheet" + n + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                    wb.Append("<sheet name=\"" + X(Worksheets[i].Name) + "\" sheetId=\"" + n + "\" r:id=\"rId" + n + "\"/>");
                    rels.Append("<Relationship Id=\"rId" + n + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet" + n + ".xml\"/>");
                    var lBilder = new List<Tuple<int, int, Image>>();
                    teil("xl/worksheets/sheet" + n + ".xml", BlattXml(Worksheets[i], lBilder));
                    if (lBilder.Count == 0) continue;
                    // the sheet's pictures: a drawing with one picture per cell, anchored at the cell (as wide as its
                    // column, else Excel's default 64 pixels, 20 pixels high: the sheet gives its rows that height),
                    // scaled down into it keeping its aspect ratio and centred
                    ct.Append("<Override PartName=\"/xl/drawings/drawing" + n + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.drawing+xml\"/>");
                    teil("xl/worksheets/_rels/sheet" + n + ".xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/drawing\" Target=\"../drawings/drawing" + n + ".xml\"/></Relationships>");
                    var dr = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><xdr:wsDr xmlns:xdr=\"http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">");
                    var lVerwendet = new SortedSet<int>();
                    for (int k = 0; k < lBilder.Count; k++)
                    {
                        var lBild = lBilder[k].Item3;
                        byte[] b;
                        using (var ms = new MemoryStream()) { lBild.Save(ms, ImageFormat.Png); b = ms.ToArray(); }
                        string png = Convert.ToBase64String(b);
                        int m;
                        if (!lMedien.TryGetValue(png, out m))
                        {
                            lMedien[png] = m = lMedien.Count + 1;
                            if (m == 1) ct.Append("<Default Extension=\"png\" ContentType=\"image/png\"/>");
                            using (var s = zip.CreateEntry("xl/media/bild" + m + ".png").Open()) s.Write(b, 0, b.Length);
                        }
                        lVerwendet.Add(m);
                        int lBreite;
                        if (!Worksheets[i].mBreiten.TryGetValue(lBilder[k].Item1, out lBreite)) lBreite = 64;
                        double lMaß = Math.Min(1, Math.Min((double)lBreite / lBild.Width, 20.0 / lBild.Height));
                        long cx = (long)(lBild.Width * lMaß * 9525), cy = (long)(lBild.Height * lMaß * 9525);
                        dr.Append("<xdr:oneCellAnchor><xdr:from><xdr:col>" + lBilder[k].Item1 + "</xdr:col><xdr:colOff>" + (lBreite * 9525 - cx) / 2 + "</xdr:colOff><xdr:row>" + lBilder[k].Item2 + "</xdr:row><xdr:rowOff>" + (20 * 9525 - cy) / 2 + "</xdr:rowOff></xdr:from><xdr:ext cx=\"" + cx + "\" cy=\"" + cy + "\"/>"
                            + "<xdr:pic><xdr:nvPicPr><xdr:cNvPr id=\"" + (k + 2) + "\" name=\"Bild " + (k + 1) + "\"/><xdr:cNvPicPr/></xdr:nvPicPr><xdr:blipFill><a:blip r:embed=\"rId" + m + "\"/><a:stretch><a:fillRect/></a:stretch></xdr:blipFill><xdr:spPr><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></xdr:spPr></xdr:pic><xdr:clientData/></xdr:oneCellAnchor>");
                    }
                    teil("xl/drawings/drawing" + n + ".xml", dr.Append("</xdr:wsDr>").ToString());
                    teil("xl/drawings/_rels/drawing" + n + ".xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                        + string.Concat(lVerwendet.Select(m => "<Relationship Id=\"rId" + m + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/image\" Target=\"../media/bild" + m + ".png\"/>")) + "</Relationships>");
                }
                rels.Append("<Relationship Id=\"rId" + (Worksheets.Count + 1) + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/></Relationships>");
                ct.Append("</Types>");
                wb.Append("</sheets></workbook>");
                teil("[Content_Types].xml", ct.ToString());
                teil("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                teil("xl/workbook.xml", wb.ToString());
                teil("xl/_rels/workbook.xml.rels", rels.ToString());
                teil("xl/styles.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><numFmts count=\"2\"><numFmt numFmtId=\"164\" formatCode=\"dd.mm.yyyy hh:mm\"/><numFmt numFmtId=\"165\" formatCode=\"dd.mm.yyyy\"/></numFmts><fonts count=\"2\"><font><sz val=\"11\"/><name val=\"Calibri\"/></font><font><b/><sz val=\"11\"/><name val=\"Calibri\"/></font></fonts><fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill></fills><borders count=\"1\"><border><left/><right/><top/><bottom/><diagonal/></border></borders><cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs><cellXfs count=\"4\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\"/><xf numFmtId=\"164\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyNumberFormat=\"1\"/><xf numFmtId=\"0\" fontId=\"1\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyFont=\"1\"/><xf numFmtId=\"165\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyNumberFormat=\"1\"/></cellXfs></styleSheet>");
            }
        }

        /// <summary>The sheet's XML; its cells' pictures (column, row, picture) go to pBilder, for its drawing. A column given a
        /// width (pixels) gets it in Excel's unit (characters of 7 pixels, after 5 pixels of margin); a date without a
        /// time of day is shown as a date.</summary>
        private static string BlattXml(Worksheet w, List<Tuple<int, int, Image>> pBilder)
        {
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheetFormatPr defaultRowHeight=\"15\"/>"
                + (w.mBreiten.Count > 0 ? "<cols>" + string.Concat(w.mBreiten.OrderBy(p => p.Key).Select(p => "<col min=\"" + (p.Key + 1) + "\" max=\"" + (p.Key + 1) + "\" width=\"" + Math.Round((p.Value - 5) / 7.0, 2).ToString(CultureInfo.InvariantCulture) + "\" customWidth=\"1\"/>")) + "</cols>" : "") + "<sheetData>");
            foreach (var r in w.Rows.Alle)
            {
                sb.Append("<row r=\"" + (r.Index + 1) + "\">");
                foreach (var p in r.Zellen)
                {
                    var v = p.Value.Value;
                    if (v == null || v is DBNull) continue;
                    string adr = Spalte(p.Key) + (r.Index + 1);
                    // A string in row 0 is saved bold whenever the sheet has further rows, which
                    // the library's workbook does not do on its own, since it saves each cell only
                    // with the format it was given.
                    int stil = r.Index == 0 && w.Rows.Alle.Count() > 1 && v is string ? 2 : 0;
                    if (v is Image lBild) pBilder.Add(Tuple.Create(p.Key, r.Index, lBild));
                    else if (v is bool b) sb.Append("<c r=\"" + adr + "\" t=\"b\"><v>" + (b ? 1 : 0) + "</v></c>");
                    else if (IstZahl(v)) sb.Append("<c r=\"" + adr + "\"><v>" + Convert.ToString(v, CultureInfo.InvariantCulture) + "</v></c>");
                    else if (v is DateTime d) sb.Append("<c r=\"" + adr + "\" s=\"" + (d.TimeOfDay == TimeSpan.Zero ? 3 : 1) + "\"><v>" + d.ToOADate().ToString(CultureInfo.InvariantCulture) + "</v></c>");
                    else sb.Append("<c r=\"" + adr + "\" t=\"inlineStr\"" + (stil > 0 ? " s=\"2\"" : "") + "><is><t xml:space=\"preserve\">" + X(Convert.ToString(v, CultureInfo.CurrentCulture)) + "</t></is></c>");
                }
                sb.Append("</row>");
            }
            sb.Append("</sheetData>" + (pBilder.Count > 0 ? "<drawing r:id=\"rId1\"/>" : "") + "</worksheet>");
            return sb.ToString();
        }

        private string SpreadsheetMl()
        {
            var sb = new StringBuilder("<?xml version=\"1.0\"?><?mso-application progid=\"Excel.Sheet\"?><Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            foreach (var w in Worksheets)
            {
                sb.Append("<Worksheet ss:Name=\"" + X(w.Name) + "\"><Table>");
                foreach (var r in w.Rows.Alle)
                {
                    sb.Append("<Row ss:Index=\"" + (r.Index + 1) + "\">");
                    foreach (var p in r.Zellen)
                    {
                        var v = p.Value.Value;
                        string typ = v is bool ? "Boolean" : IstZahl(v) ? "Number" : v is DateTime ? "DateTime" : "String";
                        string text = v is DateTime d ? d.ToString("s") : v is bool b ? (b ? "1" : "0") : Convert.ToString(v, CultureInfo.InvariantCulture);
                        sb.Append("<Cell ss:Index=\"" + (p.Key + 1) + "\"><Data ss:Type=\"" + typ + "\">" + X(text) + "</Data>");
                        if (p.Value.Comment?.Text != null) sb.Append("<Comment><Data>" + X(p.Value.Comment.Text.UnformattedString) + "</Data></Comment>");
                        sb.Append("</Cell>");
                    }
                    sb.Append("</Row>");
                }
                sb.Append("</Table></Worksheet>");
            }
            sb.Append("</Workbook>");
            return sb.ToString();
        }
    }
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    using Infragistics.Documents.Excel;

    public class CellExportingEventArgs : CancelEventArgs
    {
        public CellExportingEventArgs(UltraGridRow row, UltraGridColumn column, object value, Worksheet sheet, int rowIndex, int columnIndex)
        {
            GridRow = row; GridColumn = column; Value = value; CurrentWorksheet = sheet; CurrentRowIndex = rowIndex; CurrentColumnIndex = columnIndex;
        }
        public UltraGridRow GridRow { get; private set; }
        public UltraGridColumn GridColumn { get; private set; }
        public object Value { get; set; }
        public Worksheet CurrentWorksheet { get; private set; }
        public Workbook Workbook { get { return CurrentWorksheet?.Workbook; } }
        public int CurrentRowIndex { get; private set; }
        public int CurrentColumnIndex { get; private set; }
    }
    public delegate void CellExportingEventHandler(object sender, CellExportingEventArgs e);

    /// <summary>Exports a grid's visible rows and columns into a workbook.</summary>
    public partial class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) : this() { container?.Add(this); }
        public event CellExportingEventHandler CellExporting;

        public Workbook Export(UltraGrid grid, string fileName) { return Export(grid, fileName, WorkbookFormat.Excel2007); }
        public Workbook Export(UltraGrid grid, string fileName, WorkbookFormat format)
        {
            var wb = new Workbook(format);
            Export(grid, wb);
            wb.Save(fileName);
            return wb;
        }
        public Workbook Export(UltraGrid grid, Workbook workbook)
        {
            var ws = workbook.Worksheets.Count > 0 ? workbook.Worksheets[0] : workbook.Worksheets.Add("Sheet1");
            return Export(grid, ws);
        }
        public Workbook Export(UltraGrid grid, Worksheet worksheet)
        {
            UltraGridColumn[] lSpalten;
            var lKöpfe = grid.DruckSpalten(out lSpalten);
            // the columns as wide as the grid's (as its print lays them out), not narrower than Excel's default
            for (int i = 0; i < lKöpfe.Length; i++) { worksheet.Rows[0].SetCellValue(i, lKöpfe[i]); worksheet.mBreiten[i] = Math.Max(64, lSpalten[i].Width > 0 ? lSpalten[i].Width : 100); }
            int z = 1;
            // Only the grid's top-level rows that are not hidden are exported, and only as plain
            // values. The library's exporter also writes the rows of child bands and carries over
            // the grid's cell and header appearances.
            foreach (var r in grid.Rows.Where(x => !x.Hidden))
            {
                for (int i = 0; i < lSpalten.Length; i++)
                {
                    var c = lSpalten[i];
                    var zelle = r.Cells[c];
                    object v = zelle.Value;
                    if (v != null && !(v is System.Drawing.Image) && (c.ValueList != null || zelle.ValueList != null || !(v is IConvertible) || v.GetType().IsEnum)) v = zelle.Text;
                    var a = new CellExportingEventArgs(r, c, v, worksheet, z, i);
                    CellExporting?.Invoke(this, a);
                    if (a.Cancel) continue;
                    worksheet.Rows[z].SetCellValue(i, a.Value);
                }
                z++;
            }
            return worksheet.Workbook;
        }
    }
}
