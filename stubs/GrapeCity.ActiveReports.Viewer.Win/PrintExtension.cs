// Stand-in for the section-report library's printing of a document (PrintExtension.Print with the
// viewer's PrintingSettings): prints the document's pages through System.Drawing.Printing, after the
// standard print dialog when asked.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Viewer.Win;
using GrapeCity.Viewer.Common;

namespace GrapeCity.Viewer.Common
{
    [Flags]
    public enum PrintingSettings
    {
        ShowPrintDialog = 1,
        UseStandardDialog = 8
    }
}

namespace GrapeCity.ActiveReports
{
    public static class PrintExtension
    {
        /// <summary>Prints the document's pages; false when the print dialog was cancelled.</summary>
        public static bool Print(this SectionDocument pDokument, PrintingSettings pEinstellungen)
        {
            var lAufbau = new SeitenAufbau(pDokument);
            using (var lDruck = new PrintDocument())
            {
                lDruck.DocumentName = pDokument.Name ?? "";
                lDruck.DefaultPageSettings.Landscape = lAufbau.Quer;
                // Only the standard dialog exists here, so UseStandardDialog changes nothing.
                if ((pEinstellungen & PrintingSettings.ShowPrintDialog) != 0)
                {
                    using (var lDialog = new PrintDialog { Document = lDruck, UseEXDialog = true })
                    {
                        if (lDialog.ShowDialog() != DialogResult.OK) return false;
                    }
                }
                int lSeite = 0;
                lDruck.BeginPrint += (s, e) => lSeite = 0;
                lDruck.PrintPage += (s, e) =>
                {
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    lAufbau.Zeichne(e.Graphics, lSeite);
                    lSeite++;
                    e.HasMorePages = lSeite < lAufbau.Seiten.Count;
                };
                lDruck.Print();
                return true;
            }
        }
    }
}
