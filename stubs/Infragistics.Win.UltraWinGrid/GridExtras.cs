// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinGrid), built on
// System.Windows.Forms: the grid's resource customizer, printing (a plain table drawn on a
// PrintDocument), adding rows, and the grid-style combo (on the combo editor).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The grid assembly's customizable UI texts.</summary>
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
        internal static string Text(string pName, string pStandard) { return Customizer.GetCustomizedString(pName) ?? pStandard; }
    }

    [Flags]
    public enum RowPropertyCategories { None = 0, Appearance = 1, Expanded = 2, Hidden = 4, Height = 8, Description = 16, All = 31 }

    public partial class LogicalPageLayoutInfo
    {
        public int FitWidthToPages { get; set; }
        public string PageHeader { get; set; }
        public string PageFooter { get; set; }
    }

    public partial class PrintPreviewSettings
    {
        public double Zoom { get; set; }
        public string DialogCaption { get; set; }
        public int DialogLeft { get; set; }
        public int DialogTop { get; set; }
        public int DialogWidth { get; set; }
        public int DialogHeight { get; set; }
    }

    public class CancelablePrintEventArgs : CancelEventArgs
    {
        public CancelablePrintEventArgs(PrintDocument document, UltraGridLayout layout) { PrintDocument = document; PrintLayout = layout; }
        public PrintDocument PrintDocument { get; private set; }
        public UltraGridLayout PrintLayout { get; private set; }
        public LogicalPageLayoutInfo DefaultLogicalPageLayoutInfo { get; } = new LogicalPageLayoutInfo();
    }
    public delegate void InitializePrintEventHandler(object sender, CancelablePrintEventArgs e);

    public class CancelablePrintPreviewEventArgs : CancelablePrintEventArgs
    {
        public CancelablePrintPreviewEventArgs(PrintDocument document, UltraGridLayout layout) : base(document, layout) { }
        public PrintPreviewSettings PrintPreviewSettings { get; } = new PrintPreviewSettings();
    }
    public delegate void InitializePrintPreviewEventHandler(object sender, CancelablePrintPreviewEventArgs e);

    partial class UltraGridBand
    {
        /// <summary>Adds a new item to the bound list and returns its row.</summary>
        public UltraGridRow AddNew() { return mLayout?.mGrid?.NeueZeile(); }
    }

    partial class UltraGridBase
    {
        public event InitializePrintEventHandler InitializePrint;
        public event InitializePrintPreviewEventHandler InitializePrintPreview;

        internal UltraGridRow NeueZeile()
        {
            var lListe = DatenQuellenHilfe.Liste(DataSource, DataMember);
            if (lListe == null) return null;
            object lNeu;
            if (lListe is IBindingList bl && bl.AllowNew) lNeu = bl.AddNew();
            else
            {
                var t = ListBindingHelper.GetListItemType(lListe);
                lNeu = Activator.CreateInstance(t);
                lListe.Add(lNeu);
            }
            var r = Rows.FirstOrDefault(x => ReferenceEquals(x.ListObject, lNeu));
            if (r == null) { DataBind(); r = Rows.FirstOrDefault(x => ReferenceEquals(x.ListObject, lNeu)); }
            if (r != null) ActiveRow = r;
            return r;
        }

        public void Print() { Print(DisplayLayout, new PrintDocument(), RowPropertyCategories.All); }
        public void Print(UltraGridLayout layout, PrintDocument document) { Print(layout, document, RowPropertyCategories.All); }
        public void Print(UltraGridLayout layout, PrintDocument document, RowPropertyCategories categories)
        {
            var a = new CancelablePrintEventArgs(document, layout);
            InitializePrint?.Invoke(this, a);
            if (a.Cancel) return;
            RichteDruckEin(document, a.DefaultLogicalPageLayoutInfo);
            document.Print();
        }
        public void PrintPreview() { PrintPreview(DisplayLayout, new PrintDocument(), RowPropertyCategories.All); }
        public void PrintPreview(UltraGridLayout layout, PrintDocument document) { PrintPreview(layout, document, RowPropertyCategories.All); }
        public void PrintPreview(UltraGridLayout layout, PrintDocument document, RowPropertyCategories categories)
        {
            var a = new CancelablePrintPreviewEventArgs(document, layout);
            InitializePrintPreview?.Invoke(this, a);
            if (a.Cancel) return;
            RichteDruckEin(document, a.DefaultLogicalPageLayoutInfo);
            var s = a.PrintPreviewSettings;
            using (var d = new PrintPreviewDialog { Document = document })
            {
                if (!string.IsNullOrEmpty(s.DialogCaption)) d.Text = s.DialogCaption;
                if (s.DialogWidth > 0 && s.DialogHeight > 0)
                {
                    d.StartPosition = FormStartPosition.Manual;
                    d.Bounds = new Rectangle(s.DialogLeft, s.DialogTop, s.DialogWidth, s.DialogHeight);
                }
                // Mono's print dialog, on OK, wraps the document's controller in a status-dialog one, which Mono's
                // preview keeps (so it prints to the printer and shows no page); its print button (tag 0) only
                // writes "do print here". A plain controller lets the preview put its own; the button prints.
                document.PrintController = new StandardPrintController();
                d.Controls.OfType<ToolBar>().Single().ButtonClick += (o, e) =>
                {
                    if (Equals(e.Button.Tag, 0)) { document.PrintController = new StandardPrintController(); document.Print(); }
                };
                // Mono's preview draws each page on a bitmap of the paper's upright size: a landscape page is
                // previewed on the paper turned.
                document.QueryPageSettings += (o, e) =>
                {
                    var p = e.PageSettings;
                    if (document.PrintController.IsPreview && p.Landscape) { p.PaperSize = new PaperSize(p.PaperSize.PaperName, p.PaperSize.Height, p.PaperSize.Width); p.Landscape = false; }
                };
                d.ShowDialog(FindForm());
            }
        }

        /// <summary>The visible columns and rows as text, for printing and export.</summary>
        public string[] DruckSpalten(out UltraGridColumn[] pSpalten)
        {
            pSpalten = DisplayLayout.Bands[0].Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ThenBy(c => c.Index).ToArray();
            return pSpalten.Select(c => c.Header.Caption ?? c.Key).ToArray();
        }

        private void RichteDruckEin(PrintDocument pDokument, LogicalPageLayoutInfo pInfo)
        {
            UltraGridColumn[] lSpalten;
            var lKöpfe = DruckSpalten(out lSpalten);
            var lZeilen = Rows.Where(r => !r.Hidden).ToList();
            int lNächste = 0;
            pDokument.BeginPrint += (s, e) => lNächste = 0;
            pDokument.PrintPage += (s, e) =>
            {
                var g = e.Graphics;
                var b = e.MarginBounds;
                // Mono's printer graphics puts text drawn in hundredths of an inch at 100/72 of its place (and clips
                // it to its rectangle, so none shows), enlarges point-sized fonts by 96/72 and ignores PageScale:
                // drawn in points scaled to hundredths of an inch, with fonts sized in pixels (8 pt at 96 dpi) and
                // rows by their 96-dpi height, the printed page is the previewed one. One graphics serves all pages.
                if (!pDokument.PrintController.IsPreview) { g.PageUnit = GraphicsUnit.Point; g.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0); }
                using (var f = new Font(Font.FontFamily, 8f * 96 / 72, GraphicsUnit.Pixel))
                using (var fb = new Font(Font.FontFamily, 8f * 96 / 72, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    float h = f.GetHeight() + 4;
                    // the header row is as high as its captions' most lines (e.g. weekday and date)
                    float hk = fb.GetHeight() * lKöpfe.Aggregate(1, (m, k) => Math.Max(m, k.Split('\n').Length)) + 4;
                    var lBreiten = lSpalten.Select(c => (float)Math.Max(20, c.Width > 0 ? c.Width : 100)).ToArray();
                    float lSumme = lBreiten.Sum();
                    float lFaktor = pInfo.FitWidthToPages == 1 || lSumme > b.Width ? b.Width / Math.Max(1f, lSumme) : 1f;
                    float y = b.Top, x = b.Left;
                    for (int i = 0; i < lSpalten.Length; i++)
                    {
                        var r = new RectangleF(x, y, lBreiten[i] * lFaktor, hk);
                        g.FillRectangle(Brushes.Gainsboro, r);
                        g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                        g.DrawString(lKöpfe[i], fb, Brushes.Black, r, new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                        x += r.Width;
                    }
                    y += hk;
                    while (lNächste < lZeilen.Count && y + h <= b.Bottom)
                    {
                        x = b.Left;
                        var z = lZeilen[lNächste++];
                        for (int i = 0; i < lSpalten.Length; i++)
                        {
                            var r = new RectangleF(x, y, lBreiten[i] * lFaktor, h);
                            g.DrawRectangle(Pens.LightGray, r.X, r.Y, r.Width, r.Height);
                            // a picture (e.g. a day's state) is printed fitted into its cell, centred, keeping its aspect ratio
                            if (z.Cells[lSpalten[i]].Value is Image lBild)
                            {
                                float lMaß = Math.Min(r.Width / lBild.Width, r.Height / lBild.Height);
                                g.DrawImage(lBild, r.X + (r.Width - lBild.Width * lMaß) / 2, r.Y + (r.Height - lBild.Height * lMaß) / 2, lBild.Width * lMaß, lBild.Height * lMaß);
                            }
                            else g.DrawString(z.Cells[lSpalten[i]].Text, f, Brushes.Black, r, new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                            x += r.Width;
                        }
                        y += h;
                    }
                }
                e.HasMorePages = lNächste < lZeilen.Count;
            };
        }
    }

    /// <summary>Combo that lists the rows of a data source; built on the combo editor.</summary>
    public partial class UltraCombo : UltraComboEditor
    {
        public UltraCombo() { }
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public DefaultableBoolean AllowNull { get { return Nullable ? DefaultableBoolean.True : DefaultableBoolean.False; } set { Nullable = value != DefaultableBoolean.False; } }
        public new UltraComboStyle DropDownStyle
        {
            get { return base.DropDownStyle == Infragistics.Win.DropDownStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown; }
            set { base.DropDownStyle = value == UltraComboStyle.DropDownList ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown; }
        }
        /// <summary>The list object of the selected row.</summary>
        public object SelectedRowListObject { get { return SelectedItem?.Tag; } }
    }
}
