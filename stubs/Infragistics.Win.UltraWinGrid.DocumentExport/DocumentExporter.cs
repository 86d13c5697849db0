// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinGrid.DocumentExport),
// built on System.Windows.Forms and PDFsharp: exports a grid's visible rows and columns as a table
// into a real PDF file.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Infragistics.Documents.Reports.Report;
using Infragistics.Win.UltraWinGrid;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    /// <summary>Exports a grid as a PDF table.</summary>
    public partial class UltraGridDocumentExporter : Component
    {
        public UltraGridDocumentExporter() { }
        public UltraGridDocumentExporter(IContainer container) : this() { container?.Add(this); }
        public PageOrientation TargetPaperOrientation { get; set; }

        public void Export(UltraGrid grid, string fileName, GridExportFileFormat fileFormat)
        {
            using (var s = File.Create(fileName)) Export(grid, s, fileFormat);
        }

        /// <summary>
        /// fileFormat is ignored, and this stub always writes a PDF, unlike the library, which also
        /// exports XPS when that format is asked for.
        /// </summary>
        public void Export(UltraGrid grid, Stream stream, GridExportFileFormat fileFormat)
        {
            SystemSchriften.Registriere();
            UltraGridColumn[] lSpalten;
            var lKöpfe = grid.DruckSpalten(out lSpalten);
            var lZeilen = grid.Rows.Where(r => !r.Hidden).ToList();
            using (var doc = new PdfDocument())
            {
                doc.Info.Title = grid.Text;
                var f = new XFont(SystemSchriften.Familie, 8);
                var fb = new XFont(SystemSchriften.Familie, 8, XFontStyleEx.Bold);
                const double lRand = 28;
                const double h = 14;
                var lBreiten = lSpalten.Select(c => (double)Math.Max(20, c.Width > 0 ? c.Width : 100)).ToArray();
                int lNächste = 0;
                do
                {
                    var page = doc.AddPage();
                    page.Size = PdfSharp.PageSize.A4;
                    page.Orientation = TargetPaperOrientation == PageOrientation.Landscape ? PdfSharp.PageOrientation.Landscape : PdfSharp.PageOrientation.Portrait;
                    using (var g = XGraphics.FromPdfPage(page))
                    {
                        double lNutzbar = page.Width.Point - 2 * lRand;
                        double lFaktor = lNutzbar / Math.Max(1, lBreiten.Sum());
                        double y = lRand, x = lRand;
                        for (int i = 0; i < lSpalten.Length; i++)
                        {
                            var r = new XRect(x, y, lBreiten[i] * lFaktor, h);
                            g.DrawRectangle(XPens.Gray, XBrushes.Gainsboro, r);
                            g.DrawString(Kürze(g, lKöpfe[i], fb, r.Width - 4), fb, XBrushes.Black, new XRect(r.X + 2, r.Y, r.Width - 4, r.Height), XStringFormats.CenterLeft);
                            x += r.Width;
                        }
                        y += h;
                        while (lNächste < lZeilen.Count && y + h <= page.Height.Point - lRand)
                        {
                            x = lRand;
                            var z = lZeilen[lNächste++];
                            for (int i = 0; i < lSpalten.Length; i++)
                            {
                                var r = new XRect(x, y, lBreiten[i] * lFaktor, h);
                                g.DrawRectangle(XPens.LightGray, r);
                                g.DrawString(Kürze(g, z.Cells[lSpalten[i]].Text ?? "", f, r.Width - 4), f, XBrushes.Black, new XRect(r.X + 2, r.Y, r.Width - 4, r.Height), XStringFormats.CenterLeft);
                                x += r.Width;
                            }
                            y += h;
                        }
                    }
                } while (lNächste < lZeilen.Count);
                doc.Save(stream, false);
            }
        }

        private static string Kürze(XGraphics g, string s, XFont f, double w)
        {
            if (string.IsNullOrEmpty(s) || w <= 0) return "";
            if (g.MeasureString(s, f).Width <= w) return s;
            while (s.Length > 1 && g.MeasureString(s + "…", f).Width > w) s = s.Substring(0, s.Length - 1);
            return s + "…";
        }
    }

    /// <summary>Font source for PDFsharp: the TrueType fonts installed on the system.</summary>
    internal class SystemSchriften : IFontResolver
    {
        internal const string Familie = "Arial";
        private static readonly object mSperre = new object();
        private static bool mRegistriert;
        internal static void Registriere()
        {
            lock (mSperre)
            {
                if (mRegistriert) return;
                mRegistriert = true;
                try { if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new SystemSchriften(); }
                catch (InvalidOperationException) { }
            }
        }
        private static string Suche(bool fett)
        {
            string[] lKandidaten = fett
                ? new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Bold.ttf", @"C:\Windows\Fonts\arialbd.ttf" }
                : new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf", @"C:\Windows\Fonts\arial.ttf" };
            var lDatei = lKandidaten.FirstOrDefault(File.Exists);
            if (lDatei != null) return lDatei;
            foreach (var d in new[] { "/usr/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) })
                if (!string.IsNullOrEmpty(d) && Directory.Exists(d))
                {
                    var t = Directory.GetFiles(d, "*.ttf", SearchOption.AllDirectories).FirstOrDefault();
                    if (t != null) return t;
                }
            throw new FileNotFoundException("No TrueType font found for the PDF export.");
        }
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "fett" : "normal");
        }
        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Suche(faceName == "fett"));
        }
    }
}
