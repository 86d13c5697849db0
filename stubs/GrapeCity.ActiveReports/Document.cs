// Stand-in for the section-report library's document model: the rows a report printed (texts and pictures), the printer
// settings and the drawing types (image, font) its controls take.
using System;
using System.Collections.Generic;
using System.IO;

// The viewer stand-in lays out and prints pages with the document's page settings.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GrapeCity.ActiveReports.Viewer.Win")]

namespace GrapeCity.ActiveReports.Document
{
    public class Zelle
    {
        /// <summary>Left and top within its row, in inches.</summary>
        public float X { get; set; }
        public float Y { get; set; }
        /// <summary>Width of a control that does not grow (its text is cut there), else 0.</summary>
        public float Breite { get; set; }
        public string Text { get; set; }
        /// <summary>A picture's image (PNG, JPEG or BMP), drawn into its cell of Breite x Höhe (text null), else null.</summary>
        public byte[] Bild { get; set; }
        public float Höhe { get; set; }
        public SectionReportModel.SizeModes BildModus { get; set; }
        public SectionReportModel.PictureAlignment BildAusrichtung { get; set; }

        /// <summary>
        /// Where an image of this size stands, in inches within its row: stretched over the cell, else zoomed
        /// into it (its proportions kept; the stand-in clips no larger image) at the picture's alignment.
        /// </summary>
        public System.Drawing.RectangleF BildRechteck(double pBildBreite, double pBildHöhe)
        {
            if (BildModus == SectionReportModel.SizeModes.Stretch) return new System.Drawing.RectangleF(X, Y, Breite, Höhe);
            float f = (float)Math.Min(Breite / pBildBreite, Höhe / pBildHöhe), b = (float)pBildBreite * f, h = (float)pBildHöhe * f;
            var a = BildAusrichtung;
            float ax = a == SectionReportModel.PictureAlignment.Center ? 0.5F : a == SectionReportModel.PictureAlignment.TopRight || a == SectionReportModel.PictureAlignment.BottomRight ? 1 : 0;
            float ay = a == SectionReportModel.PictureAlignment.Center ? 0.5F : a == SectionReportModel.PictureAlignment.BottomLeft || a == SectionReportModel.PictureAlignment.BottomRight ? 1 : 0;
            return new System.Drawing.RectangleF(X + (Breite - b) * ax, Y + (Höhe - h) * ay, b, h);
        }
    }

    /// <summary>One printed section instance (or the part of it above or below a sub report's rows).</summary>
    public class Zeile
    {
        public List<Zelle> Zellen { get; } = new List<Zelle>();
        /// <summary>Height in inches.</summary>
        public float Höhe { get; set; }
        public bool NeueSeite { get; set; }
    }

    public class Printer
    {
        public string PrinterName { get; set; } = "";
        public global::GrapeCity.ActiveReports.Printing.PaperKind PaperKind { get; set; }
    }

    public class SectionDocument : IDisposable
    {
        public string Name { get; set; }
        public Printer Printer { get; set; } = new Printer();
        /// <summary>Rows of the page header, repeated on every page.</summary>
        public List<Zeile> Kopf { get; } = new List<Zeile>();
        /// <summary>Rows of the report body.</summary>
        public List<Zeile> Zeilen { get; } = new List<Zeile>();
        /// <summary>Rows of the page footer, repeated on every page.</summary>
        public List<Zeile> Fuss { get; } = new List<Zeile>();
        internal PageSettings Seite { get; set; } = new PageSettings();

        /// <summary>The body rows cut into pages of the given body height in inches (page breaks kept).</summary>
        public List<List<Zeile>> Seiten(float pHöhe)
        {
            var lSeiten = new List<List<Zeile>> { new List<Zeile>() };
            float lBelegt = 0;
            foreach (Zeile z in Zeilen)
            {
                if (lSeiten[lSeiten.Count - 1].Count > 0 && lBelegt + z.Höhe > pHöhe) { lSeiten.Add(new List<Zeile>()); lBelegt = 0; }
                lSeiten[lSeiten.Count - 1].Add(z);
                lBelegt += z.Höhe;
                if (z.NeueSeite) { lSeiten.Add(new List<Zeile>()); lBelegt = 0; }
            }
            if (lSeiten.Count > 1 && lSeiten[lSeiten.Count - 1].Count == 0) lSeiten.RemoveAt(lSeiten.Count - 1);
            return lSeiten;
        }

        public void Dispose() { }
    }
}

namespace GrapeCity.ActiveReports.Document.Drawing
{
    public class Image
    {
        public Image(byte[] pBytes) { Bytes = pBytes; }
        public byte[] Bytes { get; }

        /// <summary>The image in the whole stream (also one just written, standing at its end).</summary>
        public static Image FromStream(Stream pStream)
        {
            if (pStream.CanSeek) pStream.Position = 0;
            var ms = new MemoryStream();
            pStream.CopyTo(ms);
            return new Image(ms.ToArray());
        }

        public static explicit operator Image(System.Drawing.Image pBild)
        {
            if (pBild == null) return null;
            var ms = new MemoryStream();
            pBild.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            return new Image(ms.ToArray());
        }
    }

    public class Font
    {
        public Font(string pName, float pGrösse) { Name = pName; Size = pGrösse; }
        public string Name { get; }
        public float Size { get; }
    }
}
