// Stand-in for the section-report library's page layout of the WinForms viewer and printing: cuts a
// report's Document into pages as the PDF export does (page header and footer on every page) and draws
// a page's rows in points, each text and picture at its place.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GrapeCity.ActiveReports.Document;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    internal class SeitenAufbau
    {
        /// <summary>Row height in points, as in the PDF export.</summary>
        internal const float ZeilenHöhe = 12F;

        private readonly SectionDocument mDokument;

        internal SeitenAufbau(SectionDocument pDokument)
        {
            mDokument = pDokument;
            PageSettings ps = pDokument.Seite ?? new PageSettings();
            Quer = ps.Orientation == global::GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
            Breite = (Quer ? ps.PaperHeight : ps.PaperWidth) * 72F;
            Höhe = (Quer ? ps.PaperWidth : ps.PaperHeight) * 72F;
            Oben = ps.Margins.Top * 72F;
            Links = ps.Margins.Left * 72F;
            Unten = ps.Margins.Bottom * 72F;
            Fuss = pDokument.Fuss.Sum(z => z.Höhe) * 72F;
            Seiten = pDokument.Seiten((Höhe - Oben - Unten - Fuss) / 72F - pDokument.Kopf.Sum(z => z.Höhe));
        }

        internal bool Quer { get; }
        /// <summary>Page width and height in points.</summary>
        internal float Breite { get; }
        internal float Höhe { get; }
        private float Oben { get; }
        private float Links { get; }
        private float Unten { get; }
        private float Fuss { get; }
        /// <summary>The body rows of each page.</summary>
        internal List<List<Zeile>> Seiten { get; }

        /// <summary>Draws page pSeite (from 0) with its top left corner at the origin, in points.</summary>
        internal void Zeichne(Graphics g, int pSeite)
        {
            // The reports' font Arial (or the font the system gives for it), as in the PDF export.
            using (var lSchrift = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.World))
            {
                float y = Oben;
                foreach (Zeile z in mDokument.Kopf) y = Zeichne(g, lSchrift, z, y, pSeite);
                foreach (Zeile z in Seiten[pSeite]) y = Zeichne(g, lSchrift, z, y, pSeite);
                y = Höhe - Unten - Fuss;
                foreach (Zeile z in mDokument.Fuss) y = Zeichne(g, lSchrift, z, y, pSeite);
            }
        }

        private float Zeichne(Graphics g, Font pSchrift, Zeile z, float y, int pSeite)
        {
            foreach (Zelle c in z.Zellen)
            {
                if (c.Bild != null)
                {
                    using (var lBild = Image.FromStream(new System.IO.MemoryStream(c.Bild)))
                    {
                        RectangleF r = c.BildRechteck(lBild.Width, lBild.Height);
                        g.DrawImage(lBild, Links + r.X * 72F, y + r.Y * 72F, r.Width * 72F, r.Height * 72F);
                    }
                    continue;
                }
                string[] lTeile = (c.Text ?? "").Replace("{PageNumber}", (pSeite + 1).ToString()).Replace("{PageCount}", Seiten.Count.ToString())
                    .Replace("\r", "").Split('\n');
                var lVorher = g.Save();
                if (c.Breite > 0) g.IntersectClip(new RectangleF(Links + c.X * 72F, y + c.Y * 72F, c.Breite * 72F, lTeile.Length * ZeilenHöhe));
                for (int i = 0; i < lTeile.Length; i++)
                {
                    g.DrawString(lTeile[i], pSchrift, Brushes.Black, Links + c.X * 72F, y + c.Y * 72F + i * ZeilenHöhe);
                }
                g.Restore(lVorher);
            }
            return y + z.Höhe * 72F;
        }
    }
}
