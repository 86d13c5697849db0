/*
 * Writes a report to PDF through the ActiveReports PdfExport, either to a file path or to a
 * stream. Each call creates its own exporter and sets the highest image quality and the
 * application name in the PDF options before exporting the report's Document.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte;
using GrapeCity.ActiveReports.Data;
using System.IO;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common;
using GrapeCity.ActiveReports.Export.Word.Section;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Exportroutine eines Berichts ins PDF Format
    /// </summary>
    internal class BerichtExporterPDF : IBerichtExport
    {

        public void Export(IBericht pBericht, string pDateiname)
        {
            PdfExport export = new PdfExport();
            export.ImageQuality = ImageQuality.Highest;
            export.Options.Application = "TimeSafe Zeiterfassung";

            // The cast needs pBericht to be a SectionReport; any other IBericht throws
            // InvalidCastException before anything is written.
            export.Export(((GrapeCity.ActiveReports.SectionReport)pBericht).Document, pDateiname);

        }

        /// <summary>
        /// The stream overload uses the same exporter settings as the file overload, so both
        /// produce the same PDF content.
        /// </summary>
        public void Export(IBericht pBericht, Stream pDaten)
        {

            PdfExport export = new PdfExport();
            export.ImageQuality = ImageQuality.Highest;
            export.Options.Application = "TimeSafe Zeiterfassung";

            export.Options.Application = "TimeSafe Zeiterfassung";
            export.Export(((GrapeCity.ActiveReports.SectionReport)pBericht).Document, pDaten);

        }
    }




}
