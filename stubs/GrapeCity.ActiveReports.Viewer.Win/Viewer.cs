// Stand-in for the section-report library's WinForms viewer (GrapeCity.ActiveReports.Viewer.Win.Viewer):
// shows the pages of a report's Document one below the other (continuous view) on a scrolling surface,
// with a toolbar to print them. The sidebar and multi-page settings are kept as plain properties.
using System;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Viewer.Common;
using GrapeCity.Viewer.Common.Model;
using SectionDocument = GrapeCity.ActiveReports.Document.SectionDocument;

namespace GrapeCity.Viewer.Common.Model
{
    public enum ViewType
    {
        /// <summary>
        /// This stub declares only Continuous, while the library's ViewType also offers other view
        /// modes, such as single-page and multipage views.
        /// </summary>
        Continuous
    }
}

namespace GrapeCity.ActiveReports.Viewer.Win
{
    public class Viewer : UserControl
    {
        private readonly SeitenFläche mFläche;
        private SectionDocument mDokument;
        private int mAktuelleSeite;

        public Viewer()
        {
            mFläche = new SeitenFläche { Dock = DockStyle.Fill };
            Toolbar = new ViewerToolbar(this);
            Controls.Add(mFläche);
            Controls.Add(Toolbar.ToolStrip);
        }

        /// <summary>The document shown; its pages are laid out anew when it is set.</summary>
        public SectionDocument Document
        {
            get { return mDokument; }
            set
            {
                mDokument = value;
                mFläche.Aufbau = value == null ? null : new SeitenAufbau(value);
                mAktuelleSeite = 0;
                Toolbar.Aktualisiere(mFläche.Aufbau?.Seiten.Count ?? 0);
            }
        }

        public ViewerToolbar Toolbar { get; }
        public ViewerSidebar Sidebar { get; } = new ViewerSidebar();

        /// <summary>The page (from 0) scrolled to the top of the view.</summary>
        public int CurrentPage
        {
            get { return mAktuelleSeite; }
            set
            {
                int lSeiten = mFläche.Aufbau?.Seiten.Count ?? 0;
                mAktuelleSeite = Math.Max(0, Math.Min(value, lSeiten - 1));
                if (lSeiten > 0) mFläche.ZeigeSeite(mAktuelleSeite);
            }
        }

        /// <summary>
        /// ViewType is only stored here and never read, so pages are always painted one below the
        /// other; the library's viewer changes its display mode when this property is set.
        /// </summary>
        public ViewType ViewType { get; set; }
        public int MultiplePageCols { get; set; }
        public int MultiplePageRows { get; set; }
        public int PreviewPages { get; set; }
        public bool RepositionPage { get; set; }
    }

    /// <summary>The viewer's toolbar: print button and page count.</summary>
    public class ViewerToolbar
    {
        private readonly ToolStripLabel mSeiten = new ToolStripLabel();

        internal ViewerToolbar(Viewer pViewer)
        {
            ToolStrip = new ToolStrip { Dock = DockStyle.Top };
            var lDrucken = new ToolStripButton("Drucken");
            lDrucken.Click += (s, e) =>
            {
                if (pViewer.Document != null) pViewer.Document.Print(PrintingSettings.ShowPrintDialog | PrintingSettings.UseStandardDialog);
            };
            ToolStrip.Items.Add(lDrucken);
            ToolStrip.Items.Add(mSeiten);
        }

        public ToolStrip ToolStrip { get; }

        internal void Aktualisiere(int pSeiten) { mSeiten.Text = pSeiten > 0 ? "Seiten: " + pSeiten : ""; }
    }

    /// <summary>Settings of the viewer's sidebar panels (no sidebar is shown).</summary>
    public class ViewerSidebar
    {
        public SidebarPanel ParametersPanel { get; } = new SidebarPanel();
        public SidebarPanel SearchPanel { get; } = new SidebarPanel();
        public ThumbnailsPanel ThumbnailsPanel { get; } = new ThumbnailsPanel();
        public SidebarPanel TocPanel { get; } = new SidebarPanel();
        public int Width { get; set; }
    }

    public class SidebarPanel
    {
        public ContextMenu ContextMenu { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Expanded { get; set; }
        public string Text { get; set; }
    }

    public class ThumbnailsPanel : SidebarPanel
    {
        public double Zoom { get; set; }
    }

    /// <summary>Scrolling surface that paints the pages at screen size, one below the other.</summary>
    internal class SeitenFläche : Panel
    {
        private const int Abstand = 10;
        private SeitenAufbau mAufbau;

        internal SeitenFläche()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = Color.DarkGray;
        }

        private float Massstab { get { return 96F / 72F; } }

        internal SeitenAufbau Aufbau
        {
            get { return mAufbau; }
            set
            {
                mAufbau = value;
                AutoScrollPosition = Point.Empty;
                AutoScrollMinSize = value == null ? Size.Empty
                    : new Size((int)(value.Breite * Massstab) + 2 * Abstand, value.Seiten.Count * ((int)(value.Höhe * Massstab) + Abstand) + Abstand);
                Invalidate();
            }
        }

        internal void ZeigeSeite(int pSeite)
        {
            AutoScrollPosition = new Point(0, pSeite * ((int)(mAufbau.Höhe * Massstab) + Abstand));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mAufbau == null) return;
            int lBreite = (int)(mAufbau.Breite * Massstab), lHöhe = (int)(mAufbau.Höhe * Massstab);
            for (int n = 0; n < mAufbau.Seiten.Count; n++)
            {
                var lSeite = new Rectangle(Abstand + AutoScrollPosition.X, Abstand + n * (lHöhe + Abstand) + AutoScrollPosition.Y, lBreite, lHöhe);
                if (!lSeite.IntersectsWith(e.ClipRectangle)) continue;
                e.Graphics.FillRectangle(Brushes.White, lSeite);
                e.Graphics.DrawRectangle(Pens.Black, lSeite);
                var lZustand = e.Graphics.Save();
                e.Graphics.SetClip(lSeite);
                e.Graphics.TranslateTransform(lSeite.X, lSeite.Y);
                e.Graphics.ScaleTransform(Massstab, Massstab);
                mAufbau.Zeichne(e.Graphics, n);
                e.Graphics.Restore(lZustand);
            }
        }
    }
}
