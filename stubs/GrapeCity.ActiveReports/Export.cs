// Stand-in for the section-report library's PDF and RTF exports: they write the rows a report printed
// (page header, body, page footer with page numbers) as a simple PDF (PDFsharp, each text and picture at
// its place) or RTF document (texts only).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GrapeCity.ActiveReports.Document;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    public enum ImageQuality { Lowest, Medium, Highest }

    public class PdfExportOptions
    {
        public string Application { get; set; }
        public string Title { get; set; }
    }

    public class PdfExport
    {
        private const double ZeilenHöhe = 12;
        public ImageQuality ImageQuality { get; set; }
        public PdfExportOptions Options { get; } = new PdfExportOptions();

        public void Export(SectionDocument pDokument, string pDateiname)
        {
            using (var fs = File.Create(pDateiname)) Export(pDokument, fs);
        }

        public void Export(SectionDocument pDokument, Stream pZiel)
        {
            SchriftSuche.Registriere();
            PageSettings ps = pDokument.Seite;
            bool lQuer = ps.Orientation == global::GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
            double lBreite = (lQuer ? ps.PaperHeight : ps.PaperWidth) * 72, lHöhe = (lQuer ? ps.PaperWidth : ps.PaperHeight) * 72;
            double lOben = ps.Margins.Top * 72, lLinks = ps.Margins.Left * 72, lUnten = ps.Margins.Bottom * 72;
            float lFuss = pDokument.Fuss.Sum(z => z.Höhe);
            List<List<Zeile>> lSeiten = pDokument.Seiten((float)(lHöhe - lOben - lUnten) / 72 - pDokument.Kopf.Sum(z => z.Höhe) - lFuss);

            var lPdf = new PdfDocument();
            lPdf.Info.Title = Options.Title ?? pDokument.Name ?? "";
            lPdf.Info.Creator = Options.Application ?? "";
            var lSchrift = new XFont(SchriftSuche.Familie, 9);
            for (int n = 0; n < lSeiten.Count; n++)
            {
                PdfPage lSeite = lPdf.AddPage();
                lSeite.Width = XUnit.FromPoint(lBreite);
                lSeite.Height = XUnit.FromPoint(lHöhe);
                using (XGraphics g = XGraphics.FromPdfPage(lSeite))
                {
                    double y = lOben;
                    foreach (Zeile z in pDokument.Kopf) y = Zeichne(g, lSchrift, z, lLinks, y, n + 1, lSeiten.Count);
                    foreach (Zeile z in lSeiten[n]) y = Zeichne(g, lSchrift, z, lLinks, y, n + 1, lSeiten.Count);
                    y = lHöhe - lUnten - lFuss * 72;
                    foreach (Zeile z in pDokument.Fuss) y = Zeichne(g, lSchrift, z, lLinks, y, n + 1, lSeiten.Count);
                }
            }
            lPdf.Save(pZiel, false);
        }

        private static double Zeichne(XGraphics g, XFont f, Zeile z, double pLinks, double y, int pSeite, int pSeiten)
        {
            foreach (Zelle c in z.Zellen)
            {
                if (c.Bild != null)
                {
                    using (XImage lBild = XImage.FromStream(new MemoryStream(c.Bild)))
                    {
                        System.Drawing.RectangleF r = c.BildRechteck(lBild.PixelWidth, lBild.PixelHeight);
                        g.DrawImage(lBild, pLinks + r.X * 72, y + r.Y * 72, r.Width * 72, r.Height * 72);
                    }
                    continue;
                }
                string[] lTeile = Texte.SeitenText(c.Text, pSeite, pSeiten).Replace("\r", "").Split('\n');
                g.Save();
                if (c.Breite > 0) g.IntersectClip(new XRect(pLinks + c.X * 72, y + c.Y * 72, c.Breite * 72, lTeile.Length * ZeilenHöhe));
                for (int i = 0; i < lTeile.Length; i++)
                {
                    g.DrawString(lTeile[i], f, XBrushes.Black, pLinks + c.X * 72, y + c.Y * 72 + (i + 1) * ZeilenHöhe - 3);
                }
                g.Restore();
            }
            return y + z.Höhe * 72;
        }
    }

    internal static class Texte
    {
        internal static string SeitenText(string pText, int pSeite, int pSeiten)
        {
            return (pText ?? "").Replace("{PageNumber}", pSeite.ToString()).Replace("{PageCount}", pSeiten.ToString());
        }
    }

    /// <summary>Finds a TrueType font on the machine for PDFsharp (which needs a font resolver off Windows).</summary>
    internal class SchriftSuche : IFontResolver
    {
        internal const string Familie = "Report Sans";
        private static readonly object sSperre = new object();
        private static byte[] sNormal, sFett;

        internal static void Registriere()
        {
            lock (sSperre)
            {
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new SchriftSuche();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            return new FontResolverInfo(bold ? "fett" : "normal");
        }

        public byte[] GetFont(string faceName)
        {
            lock (sSperre)
            {
                if (sNormal == null)
                {
                    var lKandidaten = new List<string>();
                    foreach (string d in new[] { "/usr/share/fonts", "/usr/local/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) })
                    {
                        if (!string.IsNullOrEmpty(d) && Directory.Exists(d)) lKandidaten.AddRange(Directory.GetFiles(d, "*.ttf", SearchOption.AllDirectories));
                    }
                    // The reports' font Arial, else its metric twin Liberation Sans, so texts fit their controls' widths.
                    string lNormal = lKandidaten.Find(p => Path.GetFileName(p).Equals("arial.ttf", StringComparison.OrdinalIgnoreCase))
                        ?? lKandidaten.Find(p => Path.GetFileName(p).Equals("LiberationSans-Regular.ttf", StringComparison.OrdinalIgnoreCase))
                        ?? lKandidaten.Find(p => Path.GetFileName(p).Equals("DejaVuSans.ttf", StringComparison.OrdinalIgnoreCase))
                        ?? (lKandidaten.Count > 0 ? lKandidaten[0] : null);
                    if (lNormal == null) throw new InvalidOperationException("No TrueType font found for the PDF export.");
                    string lFett = lKandidaten.Find(p => Path.GetFileName(p).Equals("DejaVuSans-Bold.ttf", StringComparison.OrdinalIgnoreCase)) ?? lNormal;
                    sNormal = File.ReadAllBytes(lNormal);
                    sFett = File.ReadAllBytes(lFett);
                }
                return faceName == "fett" ? sFett : sNormal;
            }
        }
    }
}

namespace GrapeCity.ActiveReports.Export.Word.Section
{
    public class RtfExport
    {
        public void Export(SectionDocument pDokument, string pDateiname)
        {
            using (var fs = File.Create(pDateiname)) Export(pDokument, fs);
        }

        /// <summary>Writes the rows as RTF paragraphs, the cells of a line separated by tabs, a row's lines by line breaks.</summary>
        public void Export(SectionDocument pDokument, Stream pZiel)
        {
            var sb = new StringBuilder();
            sb.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18 ");
            var lAlle = new List<Zeile>(pDokument.Kopf);
            lAlle.AddRange(pDokument.Zeilen);
            lAlle.AddRange(pDokument.Fuss);
            foreach (Zeile z in lAlle)
            {
                List<Zelle> lZellen = z.Zellen.Where(c => c.Bild == null).OrderBy(c => c.Y).ToList();
                for (int i = 0; i < lZellen.Count;)
                {
                    // Cells less than 0.1 inch below the first of a line stand on that line, in the order of X.
                    List<Zelle> lLinie = lZellen.Skip(i).TakeWhile(c => c.Y < lZellen[i].Y + 0.1F).OrderBy(c => c.X).ToList();
                    if (i > 0) sb.Append(@"\line ");
                    for (int j = 0; j < lLinie.Count; j++)
                    {
                        if (j > 0) sb.Append(@"\tab ");
                        Schreibe(sb, lLinie[j].Text.Replace("{PageNumber}", "1").Replace("{PageCount}", "1"));
                    }
                    i += lLinie.Count;
                }
                sb.Append(z.NeueSeite ? "\\page\r\n" : "\\par\r\n");
            }
            sb.Append('}');
            byte[] lBytes = Encoding.ASCII.GetBytes(sb.ToString());
            pZiel.Write(lBytes, 0, lBytes.Length);
            pZiel.Flush();
        }

        private static void Schreibe(StringBuilder sb, string pText)
        {
            foreach (char c in pText)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append(@"\line ");
                else if (c == '\r') continue;
                else if (c > 127) sb.Append(@"\u").Append((int)(short)c).Append('?');
                else sb.Append(c);
            }
        }
    }
}
